using System;
using System.IO;
using System.Drawing;

namespace s11Editor.ResourceEditor
{
    /// <summary>
    /// One image slot of a face file: an s11Image with its 8-byte header, or an empty slot when
    /// the entry's length is 0. A replacement is held until it is saved.
    /// </summary>
    public class s11SingleImageResource : s11Resource
    {
        private s11Image _image;

        /// <summary>
        /// An empty slot.
        /// </summary>
        public s11SingleImageResource()
            : base("", 0, ResourceType.NONE, 0, 0)
        {
        }

        /// <summary>
        /// Reads only the header at start; the caller puts the stream position back.
        /// </summary>
        public s11SingleImageResource(string filepath, int fid, uint start, uint length, FileStream fs)
            : base(filepath, fid, ResourceType.NONE, start, length)
        {
            if (length > 0)
                _image = ReadImageHeader(fs, start);
        }

        public override uint StartAddress
        {
            get
            {
                return base.StartAddress;
            }
            set
            {
                base.StartAddress = value;
                if (_image != null)
                    _image.StartAddress = value;
            }
        }
        public Bitmap Image
        {
            get
            {
                return _image == null ? null : _image.Image;
            }
        }
        public Size Size
        {
            get
            {
                return _image == null ? new Size(0, 0) : _image.Size;
            }
        }
        public int ColorBit
        {
            get
            {
                return _image == null ? 0 : _image.ColorBit;
            }
        }
        public bool IsChange
        {
            get
            {
                return _image != null && _image.IsChange;
            }
            set
            {
                if (_image != null)
                    _image.IsChange = value;
            }
        }

        /// <summary>
        /// An image is held that the file does not have yet.
        /// </summary>
        private bool HasReplacement
        {
            get
            {
                return _image.IsChange && _image.Image != null;
            }
        }

        public void LoadImage()
        {
            if (_image != null && !HasReplacement)
            {
                using (FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    _image.LoadImage(fs);
                }
            }
        }
        public Bitmap GetImage()
        {
            if (_image == null)
                return null;
            if (HasReplacement)
                return _image.Image;
            using (FileStream fs = new FileStream(FilePath, FileMode.Open, FileAccess.Read, FileShare.Read))
            {
                return _image.GetImage(fs);
            }
        }
        public void ClearImage()
        {
            if (_image != null)
                _image.ClearImage();
        }

        /// <summary>
        /// Takes the bitmap and marks the slot changed. True when its width, height and depth are
        /// the slot's, so the bytes can be written over in place; otherwise the slot takes the new
        /// size and depth and false is returned. A null bitmap leaves the slot empty.
        /// </summary>
        public bool ReplaceImage(Bitmap image)
        {
            if (image == null)
            {
                _image = null;
                Length = 0;
                return false;
            }
            if (_image != null && _image.ReplaceImage(image))
                return true;
            int colorBit = System.Drawing.Image.GetPixelFormatSize(image.PixelFormat);
            _image = new s11Image(StartAddress, Length, image.Size, colorBit, colorBit == 8, true);
            _image.Image = image;
            return false;
        }
        public void SaveImage(string filename)
        {
            if (_image != null)
                _image.SaveImage(filename);
        }

        /// <summary>
        /// Writes the pixels, and an 8-bit image's palette, over the slot at StartAddress.
        /// </summary>
        public void Save(FileStream fs)
        {
            if (_image != null)
                _image.Save(fs);
        }

        /// <summary>
        /// Writes the header and the pixels at StartAddress, and sets Length to the bytes written.
        /// </summary>
        public void SaveWithHeader(FileStream fs)
        {
            if (_image != null)
            {
                _image.SaveHeader(fs, 1);
                _image.Save(fs);
                Length = (uint)(fs.Position - StartAddress);
            }
        }
    }
}
