using System;
using System.IO;
using System.Drawing;

namespace s11Editor.ResourceEditor
{
    /// <summary>
    /// One entry of a data file: the file it lives in, its ID and type, and where its bytes start
    /// and how many there are.
    /// </summary>
    public class s11Resource
    {
        private string _filepath;
        private int _rid;
        private ResourceType _type;
        private uint _start;
        private uint _length;

        public s11Resource(string filepath, int rid, ResourceType type, uint start, uint length)
        {
            this._filepath = filepath;
            this._rid = rid;
            this._type = type;
            this._start = start;
            this._length = length;
        }

        public string FilePath
        {
            get
            {
                return _filepath;
            }
            set
            {
                _filepath = value;
            }
        }
        public int ID
        {
            get
            {
                return _rid;
            }
        }
        public ResourceType Type
        {
            get
            {
                return _type;
            }
        }
        public virtual uint StartAddress
        {
            get
            {
                return _start;
            }
            set
            {
                _start = value;
            }
        }
        public uint Length
        {
            get
            {
                return _length;
            }
            protected set
            {
                _length = value;
            }
        }

        /// <summary>
        /// Reads the 8-byte header at start, in the layout s11Image.SaveHeader writes, and returns
        /// the image it describes. Its Length counts the header, the pixels and, for 8 bits, the
        /// 1024-byte palette that follows them.
        /// </summary>
        protected static s11Image ReadImageHeader(FileStream fs, uint start)
        {
            fs.Position = start;
            byte[] b = new byte[8];
            fs.Read(b, 0, b.Length);
            Size size = new Size(b[0] + b[1] * 0x100, b[2] + b[3] * 0x100);
            int colorBit = b[4];
            uint length = (uint)(8 + size.Width * size.Height * colorBit / 8);
            if (colorBit == 8)
                length += 0x400;
            return new s11Image(start, length, size, colorBit, b[5] == 1, true);
        }
    }
}
