/*
 * Round-trips face files on disk through s11FaceFile. Each test writes a sample file of three
 * faces into a fresh temporary folder, reopens it and checks what a save keeps. The tests cover
 * reading back images and face fields, same-size replacements that keep the file length, pasting
 * an empty face, other-size replacements that rewrite the file, and inserting, deleting and moving
 * faces. Pixels are compared with a bitmap made again by Pixels.Make from the same width, height,
 * depth and seed.
 */
using System;
using System.Drawing;
using System.IO;
using s11Editor.FaceEditor;
using s11Editor.ResourceEditor;
using Xunit;

namespace s11Editor.Tests
{
    public class FaceFileTests : IDisposable
    {
        /// <summary>
        /// The GUID gives every test its own folder. xUnit makes a new instance for each test, so
        /// the constructor and Dispose bracket each one.
        /// </summary>
        private readonly string _dir = Path.Combine(Path.GetTempPath(), "facefile" + Guid.NewGuid().ToString("N"));

        public FaceFileTests()
        {
            Directory.CreateDirectory(_dir);
        }

        public void Dispose()
        {
            Directory.Delete(_dir, true);
        }

        /// <summary>
        /// A new file of three faces, as File > New, Add Face and Save As make it: a 24-bit face, an
        /// 8-bit face and a face with no images.
        /// </summary>
        private string WriteSample()
        {
            // The cast picks the constructor that starts an empty file, with no form given.
            s11FaceFile file = new s11FaceFile((MainForm)null);
            for (int i = 0; i < 3; i++)
            {
                s11Face face = file.AddFace();
                // The fields differ per face, so a read-back can tell the faces apart; for
                // example, face 1 gets middle (11, 21) and cut-in 31.
                face.MiddleLocation = new Point(10 + i, 20 + i);
                file.ChangeCutin(face, 30 + i);
                // The third face keeps no images, so its slots stay empty with length 0.
                if (i == 2)
                    continue;
                int bits = i == 0 ? 24 : 8;
                // The seeds differ per image (large i, small right i + 10, small left i + 20), so
                // AssertImage can remake each one and a mix-up would show.
                file.ReplaceLargeImage(face, Pixels.Make(240, 240, bits, i));
                file.ReplaceSmallRImage(face, Pixels.Make(64, 80, bits, i + 10));
                file.ReplaceSmallLImage(face, Pixels.Make(64, 80, bits, i + 20));
            }
            string path = Path.Combine(_dir, "sample.fce");
            Assert.True(file.SaveFile(path, null));
            return path;
        }

        /// <summary>
        /// Checks the size and depth read from the header, then loads the pixels and compares
        /// bytes. For 8 bits it compares the palette too, since equal index bytes can still mean
        /// other colors.
        /// </summary>
        private static void AssertImage(s11SingleImageResource slot, int width, int height, int bits, int seed)
        {
            Assert.Equal(new Size(width, height), slot.Size);
            Assert.Equal(bits, slot.ColorBit);
            slot.LoadImage();
            Bitmap expected = Pixels.Make(width, height, bits, seed);
            Assert.Equal(Pixels.Bytes(expected), Pixels.Bytes(slot.Image));
            if (bits == 8)
                Assert.Equal(expected.Palette.Entries, slot.Image.Palette.Entries);
        }

        [Fact]
        public void SavedFileReadsBackEveryFace()
        {
            s11FaceFile file = new s11FaceFile(WriteSample(), null, null);

            Assert.Equal(3, file.Count);
            // Faces read back are numbered from 2200, so face i has ID 2200 + i.
            Assert.Equal(2200, file.StartNumber);
            for (int i = 0; i < 2; i++)
            {
                s11Face face = file.GetFace(2200 + i);
                Assert.Equal(new Point(10 + i, 20 + i), face.MiddleLocation);
                Assert.Equal(30 + i, face.CutinNumber);
                Assert.Equal(FaceType.FACE, face.Type);
                int bits = i == 0 ? 24 : 8;
                // The thumbnail is read without being kept.
                Assert.Equal(Pixels.Bytes(Pixels.Make(64, 80, bits, i + 20)), Pixels.Bytes(face.SmallLImage.GetImage()));
                Assert.Null(face.SmallLImage.Image);
                AssertImage(face.LargeImage, 240, 240, bits, i);
                AssertImage(face.SmallRImage, 64, 80, bits, i + 10);
                AssertImage(face.SmallLImage, 64, 80, bits, i + 20);
                Assert.True(face.Exist);
            }
            s11Face empty = file.GetFace(2202);
            Assert.False(empty.Exist);
            // A face with no images has length 0, and its slots give null.
            Assert.Equal(0u, empty.Length);
            Assert.Null(empty.LargeImage.GetImage());
        }

        [Fact]
        public void SameSizeReplacementIsWrittenInPlace()
        {
            string path = WriteSample();
            // The length before the edits; the save must write over bytes in place without growing
            // or shrinking the file.
            long length = new FileInfo(path).Length;
            s11FaceFile file = new s11FaceFile(path, null, null);

            file.ReplaceLargeImage(file.GetFace(2200), Pixels.Make(240, 240, 24, 99));
            // A pasted face whose images have the sizes and depths of those it replaces.
            s11Face pasted = new s11Face(0, "");
            pasted.ReplaceLargeImage(Pixels.Make(240, 240, 8, 5));
            pasted.ReplaceSmallRImage(Pixels.Make(64, 80, 8, 6));
            pasted.ReplaceSmallLImage(Pixels.Make(64, 80, 8, 7));
            pasted.CutinNumber = 40;
            pasted.MiddleLocation = new Point(3, 4);
            // The cut-in, middle point and type are checked after the reread, which shows that
            // ReplaceFace carries the non-image fields too.
            pasted.Type = FaceType.RESERVED0;
            Assert.True(file.ReplaceFace(pasted, 2201));
            Assert.True(file.Changed);
            // Every replacement matches the slot's size and depth, so a change is recorded without
            // needing a full rewrite.
            Assert.False(file.AllChanged);
            Assert.True(file.SaveFile((ProgressPerform)null));

            Assert.Equal(length, new FileInfo(path).Length);
            // After saving, no change flag is left.
            Assert.False(file.AnyChanged);
            s11FaceFile reread = new s11FaceFile(path, null, null);
            AssertImage(reread.GetFace(2200).LargeImage, 240, 240, 24, 99);
            // The untouched small left image of face 2200 still reads back, so the in-place write
            // touched only the replaced slot.
            AssertImage(reread.GetFace(2200).SmallLImage, 64, 80, 24, 20);
            s11Face face = reread.GetFace(2201);
            Assert.Equal(40, face.CutinNumber);
            Assert.Equal(new Point(3, 4), face.MiddleLocation);
            Assert.Equal(FaceType.RESERVED0, face.Type);
            AssertImage(face.LargeImage, 240, 240, 8, 5);
            AssertImage(face.SmallLImage, 64, 80, 8, 7);
        }

        [Fact]
        public void EmptyFacePastedOverAFaceEmptiesIt()
        {
            string path = WriteSample();
            s11FaceFile file = new s11FaceFile(path, null, null);

            // As Paste hands it over: a copy of the face that has no images.
            s11Face empty = new s11SerializedFace(file.GetFace(2202)).GetFace(2200);
            // No image was restored into the copy.
            Assert.False(empty.IsChanged);
            Assert.True(file.ReplaceFace(empty, 2200));
            // Emptying a face changes its length, so the whole file has to be rewritten.
            Assert.True(file.AllChanged);
            Assert.True(file.SaveFile((ProgressPerform)null));

            s11FaceFile reread = new s11FaceFile(path, null, null);
            Assert.Equal(0u, reread.GetFace(2200).Length);
            // The empty copy came from face 2202, whose cut-in was 32; face 2200 now has that
            // cut-in and length 0.
            Assert.Equal(32, reread.GetFace(2200).CutinNumber);
            // The neighbouring face keeps its 8-bit large image of seed 1 through the rewrite.
            AssertImage(reread.GetFace(2201).LargeImage, 240, 240, 8, 1);
        }

        [Fact]
        public void OtherSizeReplacementRewritesTheFile()
        {
            string path = WriteSample();
            s11FaceFile file = new s11FaceFile(path, null, null);

            // 32x40 at 24 bits matches neither the size nor the depth of this 64x80 8-bit slot.
            // Face 2202 had no large image at all, so both changes force a rewrite.
            file.ReplaceSmallLImage(file.GetFace(2201), Pixels.Make(32, 40, 24, 77));
            file.ReplaceLargeImage(file.GetFace(2202), Pixels.Make(240, 240, 24, 55));
            Assert.True(file.AllChanged);
            Assert.True(file.SaveFile((ProgressPerform)null));

            s11FaceFile reread = new s11FaceFile(path, null, null);
            AssertImage(reread.GetFace(2201).SmallLImage, 32, 40, 24, 77);
            // Images that were not replaced, on the same face and on others, survive the rewrite.
            AssertImage(reread.GetFace(2201).LargeImage, 240, 240, 8, 1);
            AssertImage(reread.GetFace(2202).LargeImage, 240, 240, 24, 55);
            AssertImage(reread.GetFace(2200).SmallRImage, 64, 80, 24, 10);
        }

        [Fact]
        public void InsertDeleteAndMoveKeepIdsInFileOrder()
        {
            s11FaceFile file = new s11FaceFile(WriteSample(), null, null);
            s11Face a = file.GetFace(2200), b = file.GetFace(2201), c = file.GetFace(2202);

            // The new face goes in before the face that had ID 2201.
            s11Face inserted = file.InsertFace(2201);
            Assert.Equal(new[] { a, inserted, b, c }, file.FaceList);

            // Moving the first face to just after the third one.
            Assert.True(file.Rearrange(2200, 2202));
            Assert.Equal(new[] { inserted, b, a, c }, file.FaceList);
            // The reverse move is refused in this arrangement.
            Assert.False(file.Rearrange(2202, 2201));

            // Deleting 2201 removes b, the face now at that position, and later faces move up.
            Assert.True(file.DeleteFace(2201));
            Assert.Equal(new[] { inserted, a, c }, file.FaceList);
            // IDs follow list positions after every insert, move and delete.
            for (int i = 0; i < file.Count; i++)
                Assert.Equal(2200 + i, file.FaceList[i].FaceID);
            Assert.True(file.AllChanged);

            // A new face can't pass the maximum.
            file.Max = 3;
            // Three faces already reach Max, so AddFace gives null.
            Assert.Null(file.AddFace());
        }
    }
}
