/*
 * Represents one raw image stored at a byte offset in a resource file, read into a Bitmap and
 * written back from it. GetImage seeks to the start address and skips an optional 8-byte header.
 * It then copies width × height × bits / 8 pixel bytes into a new Bitmap, and for 8-bit images
 * reads the 1024-byte palette that follows. The setters, ReplaceImage and IsChange set a change
 * flag that LoadImage and ClearImage respect, so an edited bitmap is neither reloaded nor
 * disposed. SaveHeader and Save write only while the flag is set, and Save clears it.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace s11Editor.ResourceEditor
{
    public class s11Image
    {
        /// <summary>
        /// Offset of the resource in the file; when _header is set, the pixel bytes begin 8 bytes
        /// later.
        /// </summary>
        private uint _start;
        private uint _length;
        private Size _size = new Size(0,0);
        private int _colorBit;
        private bool _palette;
        /// <summary>
        /// When true, an 8-byte header precedes the pixels; GetImage skips it and SaveHeader writes
        /// it.
        /// </summary>
        private bool _header = true;
        private Bitmap _image;
        /// <summary>
        /// Set by the property setters, ReplaceImage and IsChange; cleared by Save or through
        /// IsChange.
        /// </summary>
        private bool _change;

        public s11Image(uint start, uint length, Size size, int colorBit, bool palette, bool header)
        {
            this._start = start;
            this._length = length;
            this._size = size;
            this._colorBit = colorBit;
            this._palette = palette;
            this._header = header;
        }

        public uint StartAddress
        {
            get
            {
                return _start;
            }
            set
            {
                // Setting a different value marks the image changed; setting the same value leaves
                // the flag alone.
                if (_start != value)
                {
                    _start = value;
                    _change = true;
                }
            }
        }
        public uint Length
        {
            get
            {
                return _length;
            }
            set
            {
                if (_length != value)
                {
                    _length = value;
                    _change = true;
                }
            }
        }
        public Size Size
        {
            get
            {
                return _size;
            }
        }
        public int ColorBit
        {
            get
            {
                return _colorBit;
            }
        }
        public bool Palette
        {
            get
            {
                return _palette;
            }
        }
        public Bitmap Image
        {
            get 
            {
                return _image;
            }
            set
            {
                // Compared by reference, so assigning the same Bitmap again does not mark a
                // change.
                if (_image != value)
                {
                    _image = value;
                    _change = true;
                }
            }
        }
        public bool IsChange
        {
            get
            {
                return _change;
            }
            // Writable so callers can clear or force the flag; forcing it while no image is held
            // still leaves Save and SaveHeader doing nothing.
            set
            {
                _change = value;
            }
        }

        #region 静的メソッド

        // 縮小画像
        public static Bitmap GetThumbnail(Bitmap image, Size thumbnailSize)
        {
            // Only images larger than the box in either dimension are scaled; smaller ones come
            // back as a same-size copy, never as the input object.
            if (image.Width > thumbnailSize.Width || image.Height > thumbnailSize.Height)
            {
                Size size = new Size(0, 0);

                // The longer side is fitted to the box and the other is scaled by integer
                // division: 200×100 into 64×64 gives height 100×64/200 = 32 and width 64, while
                // 50×200 gives width 16 and height 64. A square image takes the else branch.
                if (image.Width > image.Height)
                {
                    size.Height = image.Height * thumbnailSize.Width / image.Width;
                    size.Width = thumbnailSize.Width;
                }
                else
                {
                    size.Width = image.Width * thumbnailSize.Height / image.Height;
                    size.Height = thumbnailSize.Height;
                }
                
                return new Bitmap(image, size);
            }
            else
            {
                return new Bitmap(image);
            }
        }
        // 変換
        public static Bitmap ChangeColorBit(Bitmap image, PixelFormat format)
        {
            // Converts between 8, 24 and 32 bits per pixel by copying raw bytes. It returns the
            // input itself when depths match or the pair is unsupported, such as a target of 8
            // bits. It returns a new Bitmap on success, and null after showing a message on error,
            // so callers must not assume a fresh object.
            int oldPixelSize = System.Drawing.Image.GetPixelFormatSize(image.PixelFormat);
            int newPixelSize = System.Drawing.Image.GetPixelFormatSize(format);
            byte[] oldBitmap, newBitmap;
            BitmapData oldData, newData;

            switch (oldPixelSize)
            {
                case 8:
                case 24:
                case 32:
                    switch (newPixelSize)
                    {
                        case 24:
                        case 32:
                            if (newPixelSize == oldPixelSize)
                                return image;

                            int pixelCount = image.Width * image.Height;
                            // Buffers are sized as pixel count × bytes per pixel (10×10 at 24 bits
                            // gives 300 bytes) and copied as one contiguous block.
                            oldBitmap = new byte[pixelCount * oldPixelSize / 8];
                            newBitmap = new byte[pixelCount * newPixelSize / 8];

                            Bitmap tmp = null;
                            try
                            {
                                oldData = image.LockBits(new Rectangle(0, 0, image.Width, image.Height)
                                    , ImageLockMode.ReadOnly, image.PixelFormat);
                                Marshal.Copy(oldData.Scan0, oldBitmap, 0, oldBitmap.Length);
                                image.UnlockBits(oldData);

                                // Pixels lie in memory as B, G, R and, for 32 bits, A; every
                                // 32-bit output pixel gets alpha 0xFF and is opaque.
                                if (oldPixelSize == 24 && newPixelSize == 32)
                                {
                                    for (int i = 0; i < pixelCount; i++)
                                    {
                                        newBitmap[i * 4] = oldBitmap[i * 3];
                                        newBitmap[i * 4 + 1] = oldBitmap[i * 3 + 1];
                                        newBitmap[i * 4 + 2] = oldBitmap[i * 3 + 2];
                                        newBitmap[i * 4 + 3] = 0xFF;
                                    }
                                }
                                else if (oldPixelSize == 8 && newPixelSize == 32)
                                {
                                    // Each 8-bit value indexes the palette, whose colour is
                                    // expanded into B, G, R bytes; the palette's alpha is not
                                    // carried over.
                                    ColorPalette pal = image.Palette;
                                    for (int i = 0; i < pixelCount; i++)
                                    {
                                        newBitmap[i * 4] = pal.Entries[oldBitmap[i]].B;
                                        newBitmap[i * 4 + 1] = pal.Entries[oldBitmap[i]].G;
                                        newBitmap[i * 4 + 2] = pal.Entries[oldBitmap[i]].R;
                                        newBitmap[i * 4 + 3] = 0xFF;
                                    }
                                }
                                else if (oldPixelSize == 32 && newPixelSize == 24)
                                {
                                    // The fourth byte of each 32-bit pixel, its alpha, is dropped.
                                    for (int i = 0; i < pixelCount; i++)
                                    {
                                        newBitmap[i * 3] = oldBitmap[i * 4];
                                        newBitmap[i * 3 + 1] = oldBitmap[i * 4 + 1];
                                        newBitmap[i * 3 + 2] = oldBitmap[i * 4 + 2];
                                    }
                                }
                                else if (oldPixelSize == 8 && newPixelSize == 24)
                                {
                                    ColorPalette pal = image.Palette;
                                    for (int i = 0; i < pixelCount; i++)
                                    {
                                        newBitmap[i * 3] = pal.Entries[oldBitmap[i]].B;
                                        newBitmap[i * 3 + 1] = pal.Entries[oldBitmap[i]].G;
                                        newBitmap[i * 3 + 2] = pal.Entries[oldBitmap[i]].R;
                                    }
                                }
                                else
                                    return image;

                                // The converted bytes go into a new bitmap of the requested
                                // format; the source is left undisposed.
                                tmp = new Bitmap(image.Width, image.Height, format);
                                newData = tmp.LockBits(new Rectangle(0, 0, tmp.Width, tmp.Height)
                                    , ImageLockMode.WriteOnly, tmp.PixelFormat);
                                Marshal.Copy(newBitmap, 0, newData.Scan0, newBitmap.Length);
                                tmp.UnlockBits(newData);
                            }
                            catch (Exception ex)
                            {
                                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                                tmp = null;
                            }
                            return tmp;
                    }
                    break;
            }
            return image;
        }
        // フォーマット取得
        public static PixelFormat GetPixelFormat(int colorBit)
        {
            // Only 8, 24 and 32 are mapped; any other count yields PixelFormat.Undefined.
            switch (colorBit)
            {
                case 8:
                    return PixelFormat.Format8bppIndexed;
                case 24:
                    return PixelFormat.Format24bppRgb;
                case 32:
                    return PixelFormat.Format32bppArgb;
                default:
                    return PixelFormat.Undefined;
            }
        }

        #endregion

        public void LoadImage(FileStream fs)
        {
            // Reads from the stream unless an edited image is held; an unchanged image is re-read
            // and replaced.
            if (_image == null || !_change)
                _image = GetImage(fs);
        }
        public Bitmap GetImage(FileStream fs)
        {
            // Seeks to the stored start regardless of the current stream position.
            fs.Position = _start;
            if (_header)
                fs.Position += 8;
            PixelFormat format = GetPixelFormat(this._colorBit);
            // For a 64×64 image at 24 bits this is 64 × 64 × 3 = 12288 bytes.
            byte[] bmp = new byte[_size.Width * _size.Height * this._colorBit / 8];
            fs.Read(bmp, 0, bmp.Length);
            Bitmap image = new Bitmap(_size.Width, _size.Height, format);
            BitmapData bmpd = image.LockBits(new Rectangle(0, 0, _size.Width, _size.Height), ImageLockMode.WriteOnly, format);
            Marshal.Copy(bmp, 0, bmpd.Scan0, bmp.Length);
            image.UnlockBits(bmpd);
            if (this._colorBit == 8)
            {
                // The palette follows the pixel data as 256 entries of 4 bytes in R, G, B, A
                // order, the same order Save writes.
                byte[] pal = new byte[1024];
                fs.Read(pal, 0, pal.Length);
                ColorPalette colp = image.Palette;
                for (int i = 0; i < 0x100; i++)
                    colp.Entries[i] = Color.FromArgb(pal[i * 4 + 3], pal[i * 4], pal[i * 4 + 1], pal[i * 4 + 2]);
                // The Palette getter returns a copy, so the edited palette takes effect only once
                // assigned back.
                image.Palette = colp;
            }
            return image;
        }
        public Bitmap GetThumbnail(FileStream fs, Size thumbnailSize)
        {
            // The full-size image is disposed after use; the static overload always returns a new
            // Bitmap, so the result is unaffected.
            using (Bitmap image = GetImage(fs))
            {
                return GetThumbnail(image, thumbnailSize);
            }
        }
        /// <summary>
        /// The replacement must match the stored width, height and bits per pixel exactly, because
        /// Save writes a fixed byte count at the same offset. On mismatch nothing changes and false
        /// is returned. On success the caller's Bitmap is kept itself and later read by Save.
        /// </summary>
        public bool ReplaceImage(Bitmap image)
        {
            // サイズ比較
            if (this._size.Width != image.Width ||
                this._size.Height != image.Height)
                return false;
            // フォーマット比較
            if (this._colorBit != System.Drawing.Image.GetPixelFormatSize(image.PixelFormat))
                return false;
            // 変更
            this._image = image;
            // Marks the change so LoadImage will not overwrite the image and ClearImage will not
            // dispose it.
            this._change = true;
            return true;
        }
        public void SaveImage(string filename)
        {
            if (this._image != null)
            {
                // 8- and 24-bit images are written as BMP and 32-bit images as PNG; any other
                // depth falls back to BMP. The extension is appended to the given name.
                ImageFormat format = ImageFormat.Bmp;
                string ext = ".bmp";
                switch (this._colorBit)
                {
                    case 8:
                        format = ImageFormat.Bmp;
                        ext = ".bmp";
                        break;
                    case 24:
                        format = ImageFormat.Bmp;
                        ext = ".bmp";
                        break;
                    case 32:
                        format = ImageFormat.Png;
                        ext = ".png";
                        break;
                }
                Image.Save(filename + ext, format);
            }
        }
        public void ClearImage()
        {
            // Only an unchanged image is disposed, so edits waiting for Save are kept.
            if (!_change && _image != null) {
                _image.Dispose();
                _image = null;
            }
        }
        /// <summary>
        /// Writes the header only while a changed image exists and _header is set; call it before
        /// Save, because Save clears the flag and this would then do nothing.
        /// </summary>
        public void SaveHeader(FileStream fs, int mag)
        {
            if (_change && _image != null && _header)
            {
                fs.Position = _start;
                byte[] b = new byte[8];
                int rm;
                // Width and height are stored low byte first: width 300 gives DivRem 1 remainder
                // 44, so b[0] = 44 and b[1] = 1.
                b[1] = (byte)Math.DivRem(_size.Width, 0x100, out rm);
                b[0] = (byte)rm;
                b[3] = (byte)Math.DivRem(_size.Height, 0x100, out rm);
                b[2] = (byte)rm;
                // Byte 4 holds the bit depth; byte 5 is 1 for a palette image and 0 otherwise.
                b[4] = (byte)_colorBit;
                if (_palette)
                    b[5] = 1;
                else
                    b[5] = 0;
                // Byte 6 stores mag minus one, so mag 1 is written as 0; byte 7 is always 0.
                mag--;
                b[6] = (byte)mag;
                b[7] = 0;
                fs.Write(b, 0, b.Length);
            }
        }
        public void Save(FileStream fs)
        {
            // Pixels go back to the same offset they were read from, after the header when one is
            // present.
            if (_change && _image != null)
            {
                fs.Position = _start;
                if (_header)
                    fs.Position += 8;
                // The byte count comes from the stored size and depth, not from the bitmap, and is
                // copied as one block from its first scan line.
                byte[] data = new byte[_size.Width * _size.Height * _colorBit / 8];
                BitmapData imgData = _image.LockBits(new Rectangle(0, 0, _size.Width, _size.Height)
                    , ImageLockMode.ReadOnly, _image.PixelFormat);
                Marshal.Copy(imgData.Scan0, data, 0, data.Length);
                _image.UnlockBits(imgData);
                fs.Write(data, 0, data.Length);

                if (_colorBit == 8)
                {
                    byte[] pal = new byte[0x400];
                    // Entries are written R, G, B, A, matching the order GetImage reads.
                    ColorPalette colData = _image.Palette;
                    for (int i = 0; i < 0x100; i++)
                    {
                        pal[i * 4] = colData.Entries[i].R;
                        pal[i * 4 + 1] = colData.Entries[i].G;
                        pal[i * 4 + 2] = colData.Entries[i].B;
                        pal[i * 4 + 3] = colData.Entries[i].A;
                    }
                    fs.Write(pal, 0, pal.Length);
                }
                // Clearing the flag lets ClearImage dispose the bitmap and LoadImage re-read it.
                _change = false;
            }
        }
    }
}
