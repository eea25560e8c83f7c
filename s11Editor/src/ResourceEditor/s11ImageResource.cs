using System;
using System.IO;
using System.Drawing;

namespace s11Editor.ResourceEditor
{
    /// <summary>
    /// An image resource of the resource file: a 32-bit image count at its start, then that many
    /// images one after another, each behind its 8-byte header.
    /// </summary>
    public class s11ImageResource : s11Resource
    {
        private s11Image[] _images;

        /// <summary>
        /// Reads the image headers; the pixels are read when an image is asked for.
        /// </summary>
        public s11ImageResource(string filepath, int rid, uint start, uint length, FileStream fs)
            : base(filepath, rid, ResourceType.WFTX, start, length)
        {
            fs.Position = start;
            byte[] data = new byte[4];
            fs.Read(data, 0, data.Length);
            _images = new s11Image[BitConverter.ToUInt32(data, 0)];
            uint pos = start + 4;
            for (int i = 0; i < _images.Length; i++)
            {
                _images[i] = ReadImageHeader(fs, pos);
                pos += _images[i].Length;
            }
        }

        public Bitmap GetImage(int index)
        {
            if (index < 0 || index >= _images.Length)
                return null;
            using (FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return _images[index].GetImage(fs);
            }
        }
        public Bitmap GetThumbnail(Size thumbnailSize)
        {
            if (_images.Length == 0)
                return null;
            using (FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return _images[0].GetThumbnail(fs, thumbnailSize);
            }
        }
    }
}
