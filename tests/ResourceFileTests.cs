/*
 * Writes a resource file of six typed entries, some holding images, and checks which entries
 * s11ResourceFile reads and returns. The file starts with an entry count and a table of 12-byte
 * rows (type, offset, size), followed by the entry bodies in table order. Image turns each bitmap
 * into the byte layout that an image entry holds. Pixels supplies both the bitmaps and the bytes
 * they are compared against.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using s11Editor.ResourceEditor;
using Xunit;

namespace s11Editor.Tests
{
    public class ResourceFileTests : IDisposable
    {
        private readonly string _path = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(_path);
        }

        private static byte[] Image(Bitmap image)
        {
            int bits = System.Drawing.Image.GetPixelFormatSize(image.PixelFormat);
            // The 8-byte header stores width, height and bits per pixel in one byte each, so width
            // and height must stay under 256, as every test size does.
            List<byte> data = new List<byte> { (byte)image.Width, 0, (byte)image.Height, 0, (byte)bits, 0, 0, 0 };
            data.AddRange(Pixels.Bytes(image));
            if (bits == 8)
            {
                // For 8-bit images, the palette follows the pixels as R, G, B, A bytes per entry.
                foreach (Color c in image.Palette.Entries)
                    data.AddRange(new byte[] { c.R, c.G, c.B, c.A });
            }
            return data.ToArray();
        }

        /// <summary>
        /// Writes entries of the given types; an image entry holds the given images.
        /// </summary>
        private void Write(ResourceType[] types, Dictionary<int, Bitmap[]> images)
        {
            List<byte> table = new List<byte>(BitConverter.GetBytes((uint)types.Length));
            List<byte> body = new List<byte>();
            // Bodies start right after the table; with six entries that is at 4 + 72 = 76.
            uint start = (uint)(4 + 12 * types.Length);
            for (int i = 0; i < types.Length; i++)
            {
                // An entry without images gets four zero bytes as its body, while an image entry
                // starts with its image count instead.
                List<byte> data = new List<byte>(new byte[4]);
                if (images.ContainsKey(i))
                {
                    data = new List<byte>(BitConverter.GetBytes((uint)images[i].Length));
                    foreach (Bitmap image in images[i])
                        data.AddRange(Image(image));
                }
                table.AddRange(BitConverter.GetBytes((uint)types[i]));
                table.AddRange(BitConverter.GetBytes(start + (uint)body.Count));
                table.AddRange(BitConverter.GetBytes((uint)data.Count));
                body.AddRange(data);
            }
            table.AddRange(body);
            File.WriteAllBytes(_path, table.ToArray());
        }

        [Fact]
        public void ImagesComeFromTheirEntries()
        {
            ResourceType[] types = { ResourceType.WFTX, ResourceType.WFTX, ResourceType.KOVS, ResourceType.LINK, ResourceType.WFTX, ResourceType.WFTX };
            Dictionary<int, Bitmap[]> images = new Dictionary<int, Bitmap[]>();
            images[0] = new[] { Pixels.Make(4, 4, 24, 0) };
            images[1] = new[] { Pixels.Make(4, 4, 8, 1), Pixels.Make(8, 4, 24, 2) };
            images[4] = new[] { Pixels.Make(200, 100, 24, 4) };
            images[5] = new[] { Pixels.Make(4, 8, 24, 5) };
            Write(types, images);
            List<int> progress = new List<int>();

            s11ResourceFile file = new s11ResourceFile(_path, 1, 4, delegate(int value, int max) { progress.Add(value); });

            // Only entries 1 to 4 are read, and progress reports their positions as 0 to 3.
            Assert.Equal(4, file.Count);
            Assert.Equal(new[] { 0, 1, 2, 3 }, progress);
            // GetImageResource takes an entry's number in the whole file, while ResourceList below
            // is indexed from the first entry read. So ResourceList[1] is entry 2, the KOVS one.
            s11ImageResource two = file.GetImageResource(1);
            Assert.Equal(Pixels.Bytes(images[1][0]), Pixels.Bytes(two.GetImage(0)));
            Assert.Equal(images[1][0].Palette.Entries, two.GetImage(0).Palette.Entries);
            Assert.Equal(Pixels.Bytes(images[1][1]), Pixels.Bytes(two.GetImage(1)));
            Assert.Null(two.GetImage(2));
            Assert.Equal(Pixels.Bytes(images[4][0]), Pixels.Bytes(file.GetImageResource(4).GetImage(0)));
            // To fit 64 x 64, the 200 x 100 image is scaled by 64 / 200 and keeps its shape,
            // giving 64 x 32.
            Assert.Equal(new Size(64, 32), file.GetImageResource(4).GetThumbnail(new Size(64, 64)).Size);
            // Entries outside the range read, or not images, give none.
            Assert.Null(file.GetImageResource(0));
            Assert.Null(file.GetImageResource(5));
            Assert.Null(file.GetImageResource(2));
            Assert.Null(file.GetImageResource(3));
            Assert.IsType<s11MusicResource>(file.ResourceList[1]);
            Assert.Equal(ResourceType.LINK, file.ResourceList[2].Type);

            // Fewer are read where the table ends.
            Assert.Equal(2, new s11ResourceFile(_path, 4, 62, null).Count);
        }
    }
}
