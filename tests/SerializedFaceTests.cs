/*
 * Copies a face with two of its images set through BinaryFormatter. It checks that the copy,
 * rebuilt under a new ID, keeps its cut-in number, middle location, pixels and palette, and that
 * it leaves the unset image empty.
 */
using System.Drawing;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using s11Editor.FaceEditor;
using Xunit;

namespace s11Editor.Tests
{
    public class SerializedFaceTests
    {
        [Fact]
        public void FaceCopiedThroughSerializationKeepsItsPixels()
        {
            s11Face face = new s11Face(2200, "");
            face.CutinNumber = 12;
            face.MiddleLocation = new Point(5, 6);
            face.ReplaceLargeImage(Pixels.Make(240, 240, 24, 1));
            face.ReplaceSmallRImage(Pixels.Make(64, 80, 8, 2));

            // As the clipboard and a drop from another window carry it.
            BinaryFormatter formatter = new BinaryFormatter();
            MemoryStream stream = new MemoryStream();
            formatter.Serialize(stream, new s11SerializedFace(face));
            // Rewinds the stream so that Deserialize reads from the start of what was just
            // written.
            stream.Position = 0;
            s11Face copy = ((s11SerializedFace)formatter.Deserialize(stream)).GetFace(2205);

            Assert.Equal(2205, copy.FaceID);
            Assert.Equal(12, copy.CutinNumber);
            Assert.Equal(new Point(5, 6), copy.MiddleLocation);
            // Make called with the same arguments regenerates identical bitmaps, so fresh ones
            // serve as the expected values.
            Assert.Equal(Pixels.Bytes(Pixels.Make(240, 240, 24, 1)), Pixels.Bytes(copy.LargeImage.Image));
            Assert.Equal(Pixels.Bytes(Pixels.Make(64, 80, 8, 2)), Pixels.Bytes(copy.SmallRImage.Image));
            Assert.Equal(Pixels.Make(64, 80, 8, 2).Palette.Entries, copy.SmallRImage.Image.Palette.Entries);
            Assert.Null(copy.SmallLImage.Image);
        }
    }
}
