/*
 * Builds bitmaps whose pixel bytes follow i * 7 + seed, and reads any bitmap's pixel bytes back.
 * Tests use this to compare images byte for byte after a round trip.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace s11Editor.Tests
{
    /// <summary>
    /// Bitmaps with known pixels, and their bytes, for comparing what comes back.
    /// </summary>
    static class Pixels
    {
        public static Bitmap Make(int width, int height, int bits, int seed)
        {
            PixelFormat format = bits == 8 ? PixelFormat.Format8bppIndexed : PixelFormat.Format24bppRgb;
            Bitmap image = new Bitmap(width, height, format);
            byte[] data = new byte[width * height * bits / 8];
            for (int i = 0; i < data.Length; i++)
                data[i] = (byte)(i * 7 + seed);
            BitmapData bd = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, format);
            // Copies all the bytes as one block without regard to stride, so each row must be a
            // multiple of four bytes wide; every size the tests use meets this.
            Marshal.Copy(data, 0, bd.Scan0, data.Length);
            image.UnlockBits(bd);
            if (bits == 8)
            {
                ColorPalette pal = image.Palette;
                for (int i = 0; i < 0x100; i++)
                    pal.Entries[i] = Color.FromArgb(255, i, (i + seed) & 0xFF, 255 - i);
                // The Palette getter hands back a copy, so the edited entries take effect only
                // when the palette is assigned back.
                image.Palette = pal;
            }
            return image;
        }

        public static byte[] Bytes(Bitmap image)
        {
            byte[] data = new byte[image.Width * image.Height * Image.GetPixelFormatSize(image.PixelFormat) / 8];
            BitmapData bd = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, image.PixelFormat);
            Marshal.Copy(bd.Scan0, data, 0, data.Length);
            image.UnlockBits(bd);
            return data;
        }
    }
}
