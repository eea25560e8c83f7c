using System;
using System.IO;
using System.Windows.Forms;

namespace s11Editor.ResourceEditor
{
    /// <summary>
    /// Reads part of the resource file's table. Layout, all integers little-endian: a 32-bit entry
    /// count N at offset 0, then N entries of 12 bytes from offset 4, each the 32-bit type (the
    /// ResourceType value), start and length; an entry's ID is its index. An image resource holds
    /// a 32-bit image count, then each image's 8-byte header, its pixels without row padding and,
    /// for 8 bits, its 1024-byte palette.
    /// </summary>
    public class s11ResourceFile
    {
        private int _start;
        private s11Resource[] _resource = new s11Resource[0];

        /// <summary>
        /// Reads count entries from entry start on, fewer where the table ends.
        /// </summary>
        public s11ResourceFile(string filepath, int start, int count, ProgressPerform progress)
        {
            _start = start;
            try
            {
                using (FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    byte[] data = new byte[12];
                    fs.Read(data, 0, 4);
                    int max = (int)BitConverter.ToUInt32(data, 0);
                    _resource = new s11Resource[Math.Max(0, Math.Min(count, max - start))];

                    for (int i = 0; i < _resource.Length; i++)
                    {
                        int rid = start + i;
                        fs.Position = 4 + rid * 12;
                        fs.Read(data, 0, data.Length);
                        ResourceType type = (ResourceType)BitConverter.ToUInt32(data, 0);
                        uint s = BitConverter.ToUInt32(data, 4);
                        uint length = BitConverter.ToUInt32(data, 8);

                        switch (type)
                        {
                            case ResourceType.WFTX:
                                _resource[i] = new s11ImageResource(filepath, rid, s, length, fs);
                                break;
                            case ResourceType.KOVS:
                                _resource[i] = new s11MusicResource(filepath, rid, s, length);
                                break;
                            default:
                                _resource[i] = new s11Resource(filepath, rid, type, s, length);
                                break;
                        }
                        if (progress != null)
                            progress(i, count);
                    }
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }

        /// <summary>
        /// The number of entries read.
        /// </summary>
        public int Count
        {
            get
            {
                return _resource.Length;
            }
        }

        /// <summary>
        /// The entries read, the first being entry start.
        /// </summary>
        public s11Resource[] ResourceList
        {
            get
            {
                return _resource;
            }
        }

        /// <summary>
        /// Entry rid when it was read and is an image resource, else null.
        /// </summary>
        public s11ImageResource GetImageResource(int rid)
        {
            int i = rid - _start;
            if (0 <= i && i < _resource.Length)
                return _resource[i] as s11ImageResource;
            return null;
        }
    }
}
