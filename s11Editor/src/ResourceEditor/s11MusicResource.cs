/*
 * A KOVS-type resource that passes its path, id and byte range to the s11Resource constructor.
 */
using System.Windows.Forms;

namespace s11Editor.ResourceEditor
{
    public class s11MusicResource : s11Resource
    {
        public s11MusicResource(string filepath, int rid, uint start, uint length)
            : base(filepath, rid, ResourceType.KOVS, start, length)
        {
        }
    }
}
