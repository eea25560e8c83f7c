/*
 * Loads every person record from a data file whose bytes 8 to 17 must read KOEI%SAN11 in code page
 * 932, and hands them out filtered by a directory number. The s11PersonFile constructor reads a
 * record count from the header and seeks to the first record at 0x5A. It then builds s11Person
 * objects one after another on the same FileStream; each constructor consumes exactly one
 * fixed-size record and leaves the position at the next. The person objects keep the decoded names
 * and numeric fields in memory, and their name setters re-encode values to the byte width of each
 * field. Any error while opening or reading is shown in a message box instead of being thrown.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace s11Editor.PersonEditor
{
    /// <summary>
    /// Owns the array of persons read at construction; it starts empty, so lookups still work when
    /// the file fails to open or the signature does not match.
    /// </summary>
    public class s11PersonFile
    {
        private string _filepath;
        /// <summary>
        /// Empty rather than null, so GetPersonInDirectory can read Length and return it when
        /// nothing was loaded.
        /// </summary>
        private s11Person[] _person = new s11Person[0];

        /// <summary>
        /// Opens the file read-only and fills _person in file order, so index i holds the i-th
        /// record after offset 0x5A.
        /// </summary>
        public s11PersonFile(string filepath, ProgressPerform progress)
        {
            _filepath = filepath;
            try
            {
                using (FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read))
                {
                    // データ件数取得
                    fs.Position = 0x02;
                    // The byte at offset 2 is read and discarded only to advance the stream, so
                    // the count comes from offset 3.
                    fs.ReadByte();
                    // The count is a single byte, so between 0 and 255 persons are read.
                    int count = fs.ReadByte();
                    byte[] data = new byte[4];
                    // Offsets 4 to 7 form a 32-bit value in the platform's byte order; after this
                    // read the stream is at offset 8, where the signature begins.
                    fs.Read(data, 0, data.Length);
                    UInt32 max = BitConverter.ToUInt32(data, 0);

                    // シグネチャ確認
                    data = new byte[10];
                    fs.Read(data, 0, data.Length);
                    // Code page 932 is Shift-JIS; the ten bytes must match the signature exactly,
                    // with no trimming, or no records are read and _person stays empty.
                    string sig = Encoding.GetEncoding(932).GetString(data);

                    // 人物データ読み込み
                    if (sig == "KOEI%SAN11")
                    {
                        // Records start at 0x5A whatever lies between the end of the signature at
                        // offset 18 and here.
                        fs.Position = 0x5A;
                        _person = new s11Person[count];

                        for (int i = 0; i < count; i++)
                        {
                            // Each s11Person reads exactly 757 bytes, so record i starts at 0x5A +
                            // 757 × i; record 2, for example, starts at 0x5A + 1514 = 0x644.
                            _person[i] = new s11Person(fs, _filepath);
                        }
                    }

                    fs.Close();
                }
            }
            catch (Exception ex)
            {
                // Errors are reported to the user and swallowed, so the object is still
                // constructed and its array may be empty.
                MessageBox.Show(ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
        }
        // 勢力指定で人物取得
        public s11Person[] GetPersonInDirectory(int dir)
        {
            // Zero returns the internal array itself, unfiltered: invalid records are included,
            // and changes to the returned array are visible to this object.
            if (dir == 0)
            {
                return _person;
            }

            // Other values keep only valid persons whose Directory equals dir, in file order; no
            // match gives an empty array, not null.
            System.Collections.ArrayList person = new System.Collections.ArrayList(_person.Length);
            for (int i = 0; i < _person.Length; i++)
            {
                // Directory is not read from the file; it is 0 until set through the property, so
                // before that every nonzero dir returns an empty array.
                if (_person[i].Valid && _person[i].Directory == dir)
                {
                    person.Add(_person[i]);
                }
            }
            // ArrayList.CopyTo fills a typed array sized to the exact match count.
            s11Person[] result = new s11Person[person.Count];
            person.CopyTo(result);
            return result;
        }
    }

    /// <summary>
    /// In-memory copy of one person record, filled once by ReadPerson from the stream position at
    /// construction, in the order the fields appear in the file.
    /// </summary>
    public class s11Person
    {
        private string _filepath;
        /// <summary>
        /// Not part of the record; only the Directory setter changes it.
        /// </summary>
        private int _dir;

        private string _lastname;
        private string _firstname;
        private string _nickname;
        private string _kana;
        private string _nkana;
        private UInt16 _image;
        private byte _sex;
        private UInt16 _appearY;
        private UInt16 _birthY;
        private UInt16 _dethY;
        private byte _cause;
        private UInt16 _family;
        private UInt16 _father;
        private UInt16 _mother;
        private byte _age;
        private UInt16 _spouse;
        private UInt16 _brother;
        private byte _chemistry;
        /// <summary>
        /// Five 16-bit entries each, read from consecutive byte pairs in the basic block.
        /// </summary>
        private UInt16[] _dear = new UInt16[5];
        private UInt16[] _hate = new UInt16[5];
        private byte _group;
        private UInt16 _dept;
        private UInt16 _location;
        private byte _class;
        private byte _rank;
        private UInt16 _boss;
        private byte _loyal;
        private UInt16 _credit;
        private byte _spear;
        private byte _sword;
        private byte _bow;
        private byte _horse;
        private byte _arm;
        private byte _ship;
        private byte _rection;
        private byte _power;
        private byte _integer;
        private byte _politics;
        private byte _charm;
        private byte _rectionG;
        private byte _powerG;
        private byte _integerG;
        private byte _politicsG;
        private byte _charmG;
        private byte _origin;
        private byte _skill;
        private byte _wordwar;
        private byte _bonds;
        private byte _ambition;
        private byte _employ;
        private byte _character;
        private byte _voice;
        private byte _tone;
        private byte _kan;
        private byte _war;
        private byte _local;
        private byte _skelton;
        private byte _3dhead;
        private byte _3dface;
        private byte _3dtop;
        private byte _3dcloak;
        private byte _3darm;
        private byte _3dbottom;
        private byte _3dtemp1;
        private byte _3dback;
        private byte _3dleft;
        private byte _3dright;
        private byte _3dhorse;
        private byte _3dtemp2;
        private byte _wskill;
        private string _history;
        /// <summary>
        /// Two 16-bit entries read from the first four bytes of the block after the description.
        /// </summary>
        private UInt16[] _bbrother = new UInt16[2];
        private string _description;
        private UInt16 _friend;

        /// <summary>
        /// The stream must be positioned at the start of a record; on return it sits at the start
        /// of the next one.
        /// </summary>
        public s11Person(FileStream fs, string filepath)
        {
            _filepath = filepath;
            this.ReadPerson(fs);
        }
        /// <summary>
        /// The record is read as five name fields, four fixed blocks, a 3-byte gap, two long text
        /// fields, a 6-byte block and a 16-byte tail: 53 + (42 + 12 + 28 + 14) + 3 + (501 + 82) + 6
        /// + 16 = 757 bytes.
        /// </summary>
        private void ReadPerson(FileStream fs)
        {
            byte[] data;

            // 名前系
            _lastname = Encoding.GetEncoding(932).GetString(this.GetString(fs, 0x4));
            _firstname = Encoding.GetEncoding(932).GetString(this.GetString(fs, 0x4));
            _nickname = Encoding.GetEncoding(932).GetString(this.GetString(fs, 0x4));
            _kana = Encoding.GetEncoding(932).GetString(this.GetString(fs, 0x18));
            _nkana = Encoding.GetEncoding(932).GetString(this.GetString(fs, 0x0C));
            // 基本系
            data = new byte[0x2A];
            fs.Read(data, 0, data.Length);
            // Fields are packed, and 16-bit values are read in the platform's byte order at
            // unaligned offsets; for example, _appearY starts at 0x03, right after the one-byte
            // _sex.
            _image = BitConverter.ToUInt16(data, 0x00);
            _sex = data[0x02];
            _appearY = BitConverter.ToUInt16(data, 0x03);
            _birthY = BitConverter.ToUInt16(data, 0x05);
            _dethY = BitConverter.ToUInt16(data, 0x07);
            _cause = data[0x09];
            _family = BitConverter.ToUInt16(data, 0x0A);
            _father = BitConverter.ToUInt16(data, 0x0C);
            _mother = BitConverter.ToUInt16(data, 0x0E);
            _age = data[0x10];
            _spouse = BitConverter.ToUInt16(data, 0x11);
            _brother = BitConverter.ToUInt16(data, 0x13);
            _chemistry = data[0x15];
            for (int i = 0; i < 5; i++)
                _dear[i] = BitConverter.ToUInt16(data, 0x16 + i * 2);
            for (int i = 0; i < 5; i++)
                _hate[i] = BitConverter.ToUInt16(data, 0x20 + i * 2);
            // 所属系
            data = new byte[0x0C];
            fs.Read(data, 0, data.Length);
            _group = data[0x00];
            _dept = BitConverter.ToUInt16(data, 0x01);
            _location = BitConverter.ToUInt16(data, 0x03);
            _class = data[0x05];
            _rank = data[0x06];
            _boss = BitConverter.ToUInt16(data, 0x07);
            _loyal = data[0x09];
            // _credit at 0x0A and 0x0B fills the last two bytes of the 12-byte block.
            _credit = BitConverter.ToUInt16(data, 0x0A);
            // 能力系
            data = new byte[0x1C];
            // Every ability field is one byte, so values range from 0 to 255.
            fs.Read(data, 0, data.Length);
            _spear = data[0x00];
            _sword = data[0x01];
            _bow = data[0x02];
            _horse = data[0x03];
            _arm = data[0x04];
            _ship = data[0x05];
            _rection = data[0x06];
            _power = data[0x07];
            _integer = data[0x08];
            _politics = data[0x09];
            _charm = data[0x0A];
            _rectionG = data[0x0B];
            _powerG = data[0x0C];
            _integerG = data[0x0D];
            _politicsG = data[0x0E];
            _charmG = data[0x0F];
            _origin = data[0x10];
            _skill = data[0x11];
            _wordwar = data[0x12];
            _bonds = data[0x13];
            _ambition = data[0x14];
            _employ = data[0x15];
            _character = data[0x16];
            _voice = data[0x17];
            _tone = data[0x18];
            _kan = data[0x19];
            _war = data[0x1A];
            _local = data[0x1B];
            // 画像系
            data = new byte[0x0E];
            fs.Read(data, 0, data.Length);
            _skelton = data[0x00];
            _3dhead = data[0x01];
            _3dface = data[0x02];
            _3dtop = data[0x03];
            _3dcloak = data[0x04];
            _3darm = data[0x05];
            _3dbottom = data[0x06];
            _3dtemp1 = data[0x07];
            _3dback = data[0x08];
            _3dleft = data[0x09];
            _3dright = data[0x0A];
            _3dhorse = data[0x0B];
            _3dtemp2 = data[0x0C];
            _wskill = data[0x0D];
            // 未使用
            fs.Position += 0x03;
            // 経歴系
            _history = Encoding.GetEncoding(932).GetString(this.GetString(fs, 0x1F4));
            // The 500-byte history field and this 81-byte description each carry one extra
            // terminator byte, so together they consume 583 bytes.
            _description = Encoding.GetEncoding(932).GetString(this.GetString(fs, 0x51));
            data = new byte[0x06];
            fs.Read(data, 0, data.Length);
            // The six bytes hold two 16-bit _bbrother entries followed by one 16-bit _friend.
            _bbrother[0] = BitConverter.ToUInt16(data, 0x00);
            _bbrother[1] = BitConverter.ToUInt16(data, 0x02);
            _friend = BitConverter.ToUInt16(data, 0x04);
            // Skips the record's last 16 bytes so the next s11Person starts at its first name
            // field; changing this or any block size shifts every later record.
            fs.Position += 0x10;

        }
        /// <summary>
        /// Returns up to max bytes of a zero-terminated field and advances the stream by max + 1
        /// bytes in both cases. With max 4 and a zero at index 2, three bytes are read and the skip
        /// of 4 − 2 adds two, totalling 5. When no zero appears, four bytes are read and one more
        /// is skipped, also 5.
        /// </summary>
        private byte[] GetString(FileStream fs, int max)
        {
            byte[] buf = new byte[max];
            for (int i = 0; i < max; i++)
            {
                int b = fs.ReadByte();
                if (b == 0)
                {
                    fs.Position += max - i;
                    // Shrinks the buffer to the bytes before the terminator; a zero first byte
                    // gives an empty array and so an empty string.
                    Array.Resize<byte>(ref buf, i);
                    break;
                }
                else
                {
                    buf[i] = (byte)b;
                }
            }
            // After a terminator the buffer is shorter than max, so this extra skip applies only
            // to fields that filled their whole width.
            if (buf.Length == max)
                fs.Position += 1;
            return buf;
        }

        #region プロパティ
        /// <summary>
        /// データファイルパス
        /// </summary>
        public string FilePath
        {
            get { return _filepath; }
            set { _filepath = value; }
        }
        /// <summary>
        /// 勢力動態
        /// </summary>
        public int Directory
        {
            get { return _dir; }
            set { _dir = value; }
        }
        /// <summary>
        /// 有効データ
        /// </summary>
        public bool Valid
        {
            // A record is valid only if both last and first name decoded to non-empty strings;
            // GetString yields an empty string when a field's first byte is zero.
            get { return ((_lastname != "") && (_firstname != "")); }
        }

        /// <summary>
        /// 氏名
        /// </summary>
        public string Name
        {
            // Concatenated without a separator.
            get { return _lastname + _firstname; }
        }
        /// <summary>
        /// 姓
        /// </summary>
        public string LastName
        {
            get
            {
                return _lastname;
            }
            set
            {
                byte[] tmp = Encoding.GetEncoding(932).GetBytes(value);
                // The value is truncated or zero-padded to the 4-byte field width, so a long name
                // can be cut in the middle of a two-byte character; the padding is not kept.
                Array.Resize<byte>(ref tmp, 0x04);
                _lastname = Encoding.GetEncoding(932).GetString(tmp).TrimEnd('\0');
            }
        }
        /// <summary>
        /// 名
        /// </summary>
        public string FirstName
        {
            get
            {
                return _firstname;
            }
            set
            {
                // Same 4-byte limit and trailing-zero trimming as LastName; only the in-memory
                // string changes, not the stream.
                byte[] tmp = Encoding.GetEncoding(932).GetBytes(value);
                Array.Resize<byte>(ref tmp, 0x04);
                _firstname = Encoding.GetEncoding(932).GetString(tmp).TrimEnd('\0');
            }
        }
        /// <summary>
        /// 呼称
        /// </summary>
        public string NickName
        {
            get
            {
                return _nickname;
            }
            set
            {
                // Same 4-byte limit and trimming as LastName.
                byte[] tmp = Encoding.GetEncoding(932).GetBytes(value);
                Array.Resize<byte>(ref tmp, 0x04);
                _nickname = Encoding.GetEncoding(932).GetString(tmp).TrimEnd('\0');
            }
        }
        /// <summary>
        /// 氏名(ふりがな)
        /// </summary>
        public string Kana
        {
            get
            {
                return _kana;
            }
            set
            {
                byte[] tmp = Encoding.GetEncoding(932).GetBytes(value);
                // Limited to 24 bytes, the width ReadPerson reads for this field; a shorter value
                // is zero-padded and the padding trimmed away.
                Array.Resize<byte>(ref tmp, 0x18);
                _kana = Encoding.GetEncoding(932).GetString(tmp).TrimEnd('\0');
            }
        }
        /// <summary>
        /// 呼称(ふりがな)
        /// </summary>
        public string NickKana
        {
            get
            {
                return _nkana;
            }
            set
            {
                byte[] tmp = Encoding.GetEncoding(932).GetBytes(value);
                // 12-byte width, matching the field read by ReadPerson.
                Array.Resize<byte>(ref tmp, 0x0C);
                _nkana = Encoding.GetEncoding(932).GetString(tmp).TrimEnd('\0');
            }
        }

        #endregion
    }

    /// <summary>
    /// Callback shape taking a current value and a maximum; the s11PersonFile constructor accepts
    /// one.
    /// </summary>
    public delegate void ProgressPerform(int value, int max);
}
