/*
 * Writes a person file into a fresh temporary file and checks what s11PersonFile reads back from
 * it. The header is 0x5A bytes, with the record count in byte 3 and the signature at byte 8; the
 * signature is taken from the reader's own source. Fixed-size records follow the header, built
 * from zero-padded text fields and blank runs. Each test instance gets its own temporary path,
 * which Dispose deletes.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using s11Editor.PersonEditor;
using Xunit;

namespace s11Editor.Tests
{
    public class PersonFileTests : IDisposable
    {
        private readonly string _path = Path.GetTempFileName();

        public void Dispose()
        {
            File.Delete(_path);
        }

        /// <summary>
        /// The signature that s11PersonFile checks, from its source.
        /// </summary>
        private static string Signature()
        {
            // Climbs from the folder the tests run in until it reaches the folder holding
            // s11Editor.sln, so that the source file can be found from there.
            DirectoryInfo dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!File.Exists(Path.Combine(dir.FullName, "s11Editor.sln")))
                dir = dir.Parent;
            string source = File.ReadAllText(Path.Combine(dir.FullName, "s11Editor", "src", "PersonEditor", "s11Person.cs"));
            // Captures the quoted text in the first sig == "..." comparison found in that source.
            return Regex.Match(source, "sig == \"([^\"]+)\"").Groups[1].Value;
        }

        private static void Field(List<byte> data, string text, int max)
        {
            // Encodes the text in code page 932 and pads it with zeros to max + 1 bytes, which
            // leaves room for max bytes and a terminator: "Ann" with max 4 gives 3 bytes plus 2
            // zeros.
            byte[] b = Encoding.GetEncoding(932).GetBytes(text);
            data.AddRange(b);
            data.AddRange(new byte[max + 1 - b.Length]);
        }

        [Fact]
        public void PersonsAreReadRecordAfterRecord()
        {
            string[][] names = { new[] { "Ann", "Lee" }, new[] { "", "" }, new[] { "Bo", "Kimi" } };
            List<byte> data = new List<byte>(new byte[0x5A]);
            data[3] = (byte)names.Length;
            byte[] sig = Encoding.GetEncoding(932).GetBytes(Signature());
            for (int i = 0; i < sig.Length; i++)
                data[8 + i] = sig[i];
            foreach (string[] name in names)
            {
                Field(data, name[0], 4);
                Field(data, name[1], 4);
                Field(data, "", 4);
                Field(data, "", 0x18);
                Field(data, "", 0x0C);
                // Each record adds up to 757 bytes: 53 bytes of name and short fields, 99 blank
                // bytes, 501 bytes of history, then 82 and 22 more.
                data.AddRange(new byte[0x2A + 0x0C + 0x1C + 0x0E + 3]);
                Field(data, "A history", 0x1F4);
                Field(data, "", 0x51);
                data.AddRange(new byte[6 + 0x10]);
            }
            File.WriteAllBytes(_path, data.ToArray());

            s11Person[] persons = new s11PersonFile(_path, null).GetPersonInDirectory(0);

            Assert.Equal(3, persons.Length);
            Assert.Equal("AnnLee", persons[0].Name);
            // The record whose names are both empty still counts toward the length, but it is
            // flagged as invalid.
            Assert.False(persons[1].Valid);
            Assert.True(persons[2].Valid);
            Assert.Equal("BoKimi", persons[2].Name);
        }

        [Fact]
        public void FileWithoutTheSignatureHoldsNoPersons()
        {
            File.WriteAllBytes(_path, new byte[0x5A]);

            s11PersonFile file = new s11PersonFile(_path, null);

            Assert.Empty(file.GetPersonInDirectory(0));
            Assert.Empty(file.GetPersonInDirectory(1));
        }
    }
}
