/*
 * Loads an indexed face file into an array of s11Face objects, lets the editor add, insert, move,
 * replace, clear and delete faces, and writes the result back. Each face's ID is kept equal to the
 * start ID plus its array index. The file holds a 20-byte header, one 4-byte record per face, a
 * table of start and length pairs for the large images and then for the left and right small
 * images, and the image data. Three flags decide how SaveFile writes. A header-only change is
 * written in place, and changed faces are saved per face in place. Anything that moves data forces
 * a full rewrite through a temporary file.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using s11Editor.ResourceEditor;
using s11Editor.FaceEditor.Properties;

namespace s11Editor.FaceEditor
{
	/// <summary>
	/// s11FaceFile表情ファイルのロードおよびセーブと表情の修正を行うクラスのファイル
	/// </summary>
	public class s11FaceFile
	{
		/// <summary>
		/// 親のMainFormのメンバ．
		/// ファイル読み込み中のステータス表示などに参照
		/// </summary>
		private MainForm _parent;

		/// <summary>
		/// すべての表情が変更されているか
		/// </summary>
		private bool _allChanged;

		/// <summary>
		/// ヘッダが変更されているか
		/// </summary>
		private bool _headerChanged;

		/// <summary>
		/// 一つ以上の表情が変更されているか
		/// </summary>
		private bool _changed;
		
		/// <summary>
		/// 表情ファイルのファイルパス
		/// </summary>
		private string _filepath = "";

		/// <summary>
		/// 表情ファイルの開始ID
		/// </summary>
		private int _start = 2200;

		/// <summary>
		/// 表情ファイルの最大ID
		/// </summary>
		private int _max = 200;

		/// <summary>
		/// 表情のリスト
		/// </summary>
		private s11Face[] _face = new s11Face[0];

		/// <summary>
		/// MainFormのインスタンスを与えて初期化
		/// </summary>
		public s11FaceFile(MainForm parent)
		{
			// Leaves _face empty, with the default start ID 2200 and maximum 200, until faces are
			// added.
			_parent = parent;
		}

		/// <summary>
		/// 表情ファイルのファイルパスおよびMainFormのインスタンスを与えて表情ファイルを初期化
		/// </summary>
		public s11FaceFile(string filepath, MainForm parent, s11Editor.ResourceEditor.ProgressPerform progress)
		{
			_parent = parent;
			_filepath = filepath;

			// filepath からファイルを開く
			using(FileStream fs = new FileStream(filepath, FileMode.Open, FileAccess.Read, FileShare.Read))
			{
				try{
					byte[] data = new byte[4];

					// The first 8 bytes are the fixed marker that SaveHeader writes, so reading
					// starts at offset 8 with the start ID, the face count and the maximum, each a
					// 4-byte integer.
					fs.Position = 8;
					fs.Read(data, 0, 4);
					_start = BitConverter.ToInt32(data, 0);
					fs.Read(data, 0, 4);
					int count = BitConverter.ToInt32(data, 0);
					fs.Read(data, 0, 4);
					_max = BitConverter.ToInt32(data, 0);

					// Loading goes through three passes of count faces each (header records, large
					// entries, small entries), so the progress total is count * 3.
					if(progress != null)
						progress(0, count * 3);

					int pcount = 0;

					_face = new s11Face[count];
					for(int i = 0; i < _face.Length; i++)
					{
						fs.Read(data, 0, 4);
						// Faces are numbered consecutively from the start ID: with a start of
						// 2200, index 3 becomes face 2203.
						_face[i] = new s11Face(_start + i, _filepath);
						// Each header record packs four bytes: X and Y of the middle location, the
						// cutin number and the face type, so each value read here lies between 0
						// and 255.
						_face[i].MiddleLocation = new Point(data[0], data[1]);
						_face[i].CutinNumber = data[2];
						_face[i].Type = (FaceType)data[3];
						if(progress != null)
						{
							progress(pcount, count * 3);
							pcount++;
						}
					}

					// Large-image table: one 8-byte entry per face, start offset first and then
					// length.
					data = new byte[8];
					for(int i = 0; i < _face.Length; i++)
					{
						fs.Read(data, 0, 8);
						// The position is saved and restored around the call because the stream is
						// handed to the image resource, so the next entry is read from the right
						// offset whatever the resource does with the stream.
						long pos = fs.Position;
						_face[i].GetLargeImageInformation(BitConverter.ToUInt32(data, 0), BitConverter.ToUInt32(data, 4), filepath, fs);
						fs.Position = pos;
						if(progress != null)
						{
							progress(pcount, count * 3);
							pcount++;
						}
					}

					// Small-image table: 16 bytes per face, holding the left image's start and
					// length first and then the right image's, the same order SaveFile writes.
					data = new byte[8 * 2];
					for(int i = 0; i < _face.Length; i++)
					{
						fs.Read(data, 0, 16);
						long pos = fs.Position;
						_face[i].GetSmallLImageInformation(BitConverter.ToUInt32(data, 0) ,BitConverter.ToUInt32(data, 4), filepath, fs);
						_face[i].GetSmallRImageInformation(BitConverter.ToUInt32(data, 8) ,BitConverter.ToUInt32(data, 12), filepath, fs);
						fs.Position = pos;
						if(progress != null)
						{
							progress(pcount, count * 3);
							pcount++;
						}
					}
					fs.Close();
				}catch(Exception e){
					// A failure shows the message and leaves the object as far as loading got, so
					// slots allocated but not yet filled stay null in _face.
					MessageBox.Show(e.Message, Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
					fs.Close();
				}
			}
		}

		/// <summary>
		/// 各表情で持っているystm2.s11ファイルパスを修正する
		/// </summary>
		public string FilePath
		{
			set
			{
				// Every face gets the new path as well, because each face keeps its own copy of it
				// in its three image resources.
				_filepath = value;
				foreach(s11Face face in _face)
					face.SetFilePath(_filepath);
			}
			get
			{
				return _filepath;
			}
		}

		/// <summary>
		/// 表情ファイルの開始IDを返すメソッド
		/// </summary>
		public int StartNumber
		{
			get
			{
				return _start;
			}
		}

		/// <summary>
		/// 表情ファイルの最大ID数を設定・返すプロパティ
		/// </summary>
		public int Max
		{
			set
			{
				// Only a real change marks the header dirty, so assigning the current value does
				// not cause a header save.
				if(_max != value)
				{
					_headerChanged = true;
					_max = value;
				}
			}
			get
			{
				return _max;
			}
		}

		/// <summary>
		/// ロードされている表情の数を返す
		/// </summary>
		public int Count
		{
			get
			{
				return _face.Length;
			}
		}

		/// <summary>
		/// 一つ以上の表情が変更されているか
		/// </summary>
		public bool AnyChanged
		{
			get
			{
				// True whenever any of the three save paths in SaveFile has work to do.
				return _changed || _allChanged || _headerChanged;
			}
		}

		/// <summary>
		/// 一つ以上の表情が変更されているかを設定・返すプロパティ
		/// </summary>
		public bool Changed
		{
			set
			{
				_changed = value;
			}
			get
			{
				return _changed;
			}
		}

			/// <summary>
		/// すべての表情が変更されているかを設定・返すプロパティ
		/// </summary>
		public bool AllChanged
		{
			set
			{
				_allChanged = value;
			}
			get
			{
				return _allChanged;
			}
		}

		/// <summary>
		/// ロードされている表情のリスト
		/// </summary>
		public s11Face[] FaceList
		{
			get
			{
				return _face;
			}
		}

		#region 表情の追加・挿入・置き換え・削除メソッド

		/// <summary>
		/// 末尾に空の表情を追加
		/// </summary>
		/// <returns>追加された表情 表情が制限数に達していたらnulが帰る</returns>
		public s11Face AddFace()
		{
			// The array is grown by one and copied. The new face's ID is the start ID plus the old
			// count: with start 2200 and 5 faces, the new face is 2205. A new face changes the
			// file layout, so the whole file must be rewritten.
			if(_face.Length < _max)
			{
				// 新しい表情の要素数分だけ作る
				s11Face[] temp = new s11Face[_face.Length + 1];

				// 古い表情リストをコピー
				Array.Copy(_face, temp, _face.Length);

				// ネーム付けてロード
				temp[_face.Length] = new s11Face(_start + _face.Length, _filepath);

				// 新しい表情リストをロード
				_face = temp;
				_allChanged = true;
				return _face[_face.Length - 1];
			}
			return null;
		}

		/// <summary>
		/// 末尾に新しい表情を追加
		/// </summary>
		/// <param name="face">挿入につかう表情</param>
		/// <returns>置き換えが完了したらtrue．表情が制限数に達していたらfalseが帰る</returns>
		public bool AddFace(s11Face face)
		{
			if(_face.Length < _max)
			{
				// 配列 _face の要素数 + 1 で配列を作る
				s11Face[] temp = new s11Face[_face.Length + 1];

				// 古い表情リストをコピー
				Array.Copy(_face, temp, _face.Length);

				// 新しい表情にパスを付けてからコピー
				face.SetFilePath(_filepath);
				// The passed face is renumbered and pointed at this file's path, so a face built
				// elsewhere, such as from an undo snapshot, takes its place in this list.
				face.FaceID = _start + _face.Length;
				temp[_face.Length] = face;
			
				// 新しい表情リストをロード
				_face = temp;
				_allChanged = true;
				return true;
			}
			return false;
		}

		/// <summary>
		/// 空の表情を挿入する
		/// </summary>
		/// <param name="fid">挿入位置の表情ID</param>
		/// <returns>挿入された表情 表情が制限数に達していたらnulが帰る</returns>
		public s11Face InsertFace(int fid)
		{
			if(_face.Length < _max)
			{
				// fid is turned into an array index, and faces from that index onward shift up by
				// one.
				int i = fid - _start;
				// 新しい表情の要素数分作る
				s11Face[] temp = new s11Face[_face.Length + 1];
					
				// 開始位置までコピー
				Array.Copy(_face, temp, i);

				// その後を係数分コピー
				Array.Copy(_face, i, temp, i + 1, _face.Length - i);

				//  空の表情を係数　ｉ　回目の位置にロード
				temp[i] = new s11Face(fid, _filepath);

				_face = temp;

				// Only the shifted faces need new IDs. With start 2200 and five faces, inserting
				// at 2202 moves old faces 2202 to 2204 to indexes 3 to 5, which renumbers them
				// 2203 to 2205.
				for(int j = i+1; j < _face.Length; j++)
					_face[j].FaceID = _start + j;

				_allChanged = true;
				return _face[i];
			}
			return null;
		}

		/// <summary>
		/// 新しい表情を挿入する
		/// </summary>
		/// <param name="face">挿入につかう表情</param>
		/// <param name="fid">挿入位置の表情ID</param>
		/// <returns>置き換えが完了したらtrue．表情が制限数に達していたらfalseが帰る</returns>
		public bool InsertFace(s11Face face, int fid)
		{
			if(_face.Length < _max)
			{
				int i = fid - _start;
				// 配列 _face の要素数 + 1 で配列を作る
				s11Face[] temp = new s11Face[_face.Length + 1];

				// fid の位置までコピー
				Array.Copy(_face, temp, i);

				// その後を配列分だけコピー
				Array.Copy(_face, i, temp, i + 1, _face.Length - i);

				// 新しい表情にパスを付けてから fid の位置に挿入
				face.SetFilePath(_filepath);
				// The inserted face keeps its old ID until the renumbering loop below, which
				// starts at i so that this face too becomes fid.
				temp[i] = face;

				// 新しい表情リストをロード
				_face = temp;

				// IDを更新
				for(int j = i; j < _face.Length; j++)
					_face[j].FaceID = _start + j;

				_allChanged = true;
				return true;
			}
			return false;
		}

		/// <summary>
		/// 表情を置き換える
		/// </summary>
		/// <param name="face"> 置き換えるための表情 </param>
		/// <param name="fid"> 置き換えられる表情位置 </param>
		/// <returns> 置き換えが完了したらtrue．表情数が足りなかったらfalseが帰る</returns>
		public bool ReplaceFace(s11Face face, int fid)
		{
			int num = fid - _start;
			if(0 <= num && num < _face.Length)
			{
				// If all three new images match the old ones in width, height and bit depth, the
				// data fits in place and only _changed is set. An absent image matches only an
				// empty slot. Otherwise offsets move, and the whole file must be rewritten.
				if(_face[num].CheckLength(face))
					_changed = true;
				else
					_allChanged = true;

				// Images and header values are copied into the existing face object, which keeps
				// its ID. The header is always marked dirty because location, cutin and type are
				// copied too.
				_face[num].ReplaceLargeImage(face.LargeImage.Image);
				_face[num].ReplaceSmallRImage(face.SmallRImage.Image);
				_face[num].ReplaceSmallLImage(face.SmallLImage.Image);
				_face[num].MiddleLocation = face.MiddleLocation;
				_face[num].CutinNumber = face.CutinNumber;
				_face[num].Type = face.Type;
				_face[num].SetFilePath(_filepath);
				_headerChanged = true;

				return true;
			}
			return false;
		}

		/// <summary>
		/// fid 位置の表情を空にする
		/// </summary>
		/// <param name="fid"> 表情位置 </param>
		/// <returns> 置き換えが完了したらtrue．予期されぬ表情位置が与えられたら false が帰る</returns>
		public bool ClearFace(int fid)
		{
			int num = fid - _start;
			if(0 <= num && num < _face.Length)
			{
				// The slot gets a fresh empty face with the same ID, and its image sizes no longer
				// match the file, so a full rewrite is needed.
				_face[num] = new s11Face(num + _start, _filepath);
				_allChanged = true;
				return true;
			}
			return false;
		}

		/// <summary>
		/// 表情を削除する
		/// </summary>
		/// <param name="fid"> 削除する表情位置 </param>
		/// <returns> 削除できたらtrue，予期されぬ表情位置が与えられたら false が帰る</returns>
		public bool DeleteFace(int fid)
		{
			int num = fid - _start;

			// 新しい表情リストの要素数分だけ作る
			s11Face[] temp = new s11Face[_face.Length - 1];

			if(0 <= num && num < _face.Length)
			{
				// 古いリストから新しい表情リストにコピー
				Array.Copy(_face, temp, num);

				// Faces after the deleted one move down one index and take their new slot's ID:
				// deleting 2201 from 2200 to 2203 turns 2202 into 2201 and 2203 into 2202.
				for(int i = num; i < _face.Length - 1; i++)
				{
					temp[i] = _face[i + 1];
					temp[i].FaceID = i + _start;
				}
				// 新しい表情リストをロード
				_face = temp;
				_allChanged = true;
				return true;
			}
			return false;
		}
		#endregion 

		#region 各情報置き換えメソッド
		/// <summary>
		/// 表情IDのオフセットを設定し，IDを更新
		/// </summary>
		/// <param name="start"> 表情IDのオフセット </param>
		public void SetStartID(int start)
		{
			// Changing the start ID renumbers every face so that IDs stay start plus index. The
			// start ID lives only in the header, so no image data needs rewriting.
			if(_start != start)
			{
				_headerChanged = true;
				_start = start; 
				for(int i = 0; i < _face.Length; i++)
				{
					_face[i].FaceID = start + i;
				}
			}
		}

		/// <summary>
		/// IDから表情の情報を取得するメソッド．
		/// </summary>
		/// <param name="fid"> 表情ID </param>
		/// <returns> 表情．予期されぬ表情位置が与えられたら null </returns>
		public s11Face GetFace(int fid)
		{
			int i = fid - _start;
			if(0 <= i && i < _face.Length)
				return _face[i];
			return null;
		}

		#endregion

		#region write to file method

		/// <summary>
		/// 表情を入れ替えるメソッド．
		/// </summary>
		/// <param name="fid1"> 指定した表情のid． </param>
		/// <param name="fid2"> その表情を fid2 - 1 番目に挿入します． -1 の場合は先頭に挿入．</param>
		/// <returns> 入れ替える必要がなかった場合 false．入れ替えできたら true． </returns>
		public bool Rearrange(int fid1, int fid2)
		{
			// Moves face fid1 to the slot right after fid2, so a fid2 of the start ID minus one
			// puts the face first. When fid1 already sits there, that is when fid1 equals fid2 or
			// fid2 + 1, nothing moves.
			int id1 = fid1 - _start;
			int id2 = fid2 - _start;
			if(fid1 == fid2 || fid1 - 1 == fid2)
				return false;
			int i;
			if(fid1 > fid2)
			{
				// Moving toward the front: the faces between the target slot and the old one shift
				// back by one. With faces A B C D from start 0, Rearrange(3, 0) gives A D B C.
				s11Face temp = _face[id1];
				for(i = id1; i > id2 + 1; i--)
				{
					_face[i] = _face[i-1];
					_face[i].FaceID = _start + i;
				}
				_face[id2 + 1] = temp;
				_face[id2 + 1].FaceID = _start + id2 + 1;
			}else{
				// Moving toward the end: the faces after the old slot, up to fid2, shift forward
				// by one, and the face lands at fid2's old index, right after the face that was
				// there. Rearrange(0, 2) on A B C D gives B C A D.
				s11Face temp = _face[id1];
				for(i = id1; i < id2; i++)
				{
					_face[i] = _face[i+1];
					_face[i].FaceID = _start + i;
				}
				_face[id2] = temp;
				_face[id2].FaceID = _start + id2;
			}
			_allChanged = true;
			return true;
		}

		/// <summary>
		/// 指定した表情の大イメージを置き換えるメソッド
		/// </summary>
		/// <param name="face"> 表情 </param>
		/// <param name="newImage"> 置き換える先のイメージ </param>
		public void ReplaceLargeImage( s11Face face, Bitmap newImage )
		{
			// s11Face.ReplaceLargeImage also sets that face's own changed flag, which the in-place
			// save checks. A false result from the image resource sends the next save down the
			// full-rewrite path instead.
			if(face.ReplaceLargeImage(newImage))
				_changed = true;
			else
				_allChanged = true;
		}

		/// <summary>
		/// 指定した表情の小顔（右向き）を置き換えるメソッド
		/// </summary>
		/// <param name="face"> 表情 </param>
		/// <param name="newImage"> 置き換える先のイメージ </param>
		public void ReplaceSmallRImage( s11Face face, Bitmap newImage )
		{
			if(face.ReplaceSmallRImage(newImage))
				_changed = true;
			else
				_allChanged = true;
		}

		/// <summary>
		/// 指定した表情の小顔（左向き）を置き換えるメソッド
		/// </summary>
		/// <param name="face"> 表情 </param>
		/// <param name="newImage"> 置き換える先のイメージ </param>
		public void ReplaceSmallLImage( s11Face face, Bitmap newImage )
		{
			if(face.ReplaceSmallLImage(newImage))
				_changed = true;
			else
				_allChanged = true;
		}

		/// <summary>
		/// マウシ座標を変更するメソッド
		/// </summary>
		/// <param name="face"> 表情 </param>
		/// <param name="loc"> マウスカーソルの座標 </param>
		public void ChangeMiddleLocation(s11Face face, Point loc)
		{
			// Location and cutin live only in the per-face header records, so these edits need
			// only the header rewrite.
			face.MiddleLocation = loc;
			_headerChanged = true;
		}

		/// <summary>
		/// 立ち絵アイコンを変更するメソッド
		/// </summary>
		/// <param name="face"> 表情 </param>
		/// <param name="cid"> 立ち絵IDのインデックス </param>
		public void ChangeCutin(s11Face face, int cid)
		{
			face.CutinNumber = cid;
			_headerChanged = true;
		}

		/// <summary>
		/// ファイルへの保存メソッド
		/// </summary>
		/// <param name="progress"> 保存の進捗を表示するためのデリゲート </param>
		/// <returns> 保存が正常に行われたら true． </returns>
		public bool SaveFile(ProgressPerform progress)
		{
			// 一時的に保存する処理
			if(_allChanged)
			{
				// A full rewrite goes to temp.fce beside the executable first and is copied over
				// the face file only after that write succeeds, so a failed write leaves the
				// original untouched.
				string temp = Path.GetDirectoryName(Application.ExecutablePath) + "\\temp.fce";
				if(SaveFile(temp, progress))
				{
					File.Copy(temp, _filepath, true);
					File.Delete(temp);
					return true;
				}
				return false;
			}
			else
			{
				// 累接で変更の保存
				if(_headerChanged)
				{
					// In this branch the face count matches the file, because adding, inserting
					// and deleting set _allChanged. The header therefore keeps its size and is
					// overwritten from offset 0.
					using (FileStream fs = new FileStream(_filepath, FileMode.Open, FileAccess.Write))
					{
						try{
							SaveHeader(fs);
							fs.Close();
							_headerChanged = false;
						}catch(Exception e){
							MessageBox.Show(e.Message, Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
							fs.Close();
							return false;
						}
					}
				}

				// 各表情の保存
				if(_changed)
				{
					FileStream fs = new FileStream(_filepath, FileMode.Open, FileAccess.Write);
					try{
						if(progress != null)
							progress(0, _face.Length);

						for(int i = 0; i < _face.Length; i++)
						{
							// Only faces whose own IsChanged flag is set are written, each through
							// SaveAll on the same stream.
							if(_face[i].IsChanged)
								_face[i].SaveAll(fs);
							if(progress != null)
								progress(i, _face.Length);
						}
						fs.Close();
						_changed = false;
					}catch(Exception e){
						MessageBox.Show(e.Message, Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						fs.Close();
						return false;
					}
				}
			}
			return true;
		}

		/// <summary>
		/// ファイルへの保存メソッド
		/// </summary>
		/// <param name="filepath"> 保存先のファイルのパス </param>
		/// <param name="progress"> 保存の進捗を表示するためのデリゲート </param>
		/// <returns> 保存が正常に行われたら true． </returns>
		public bool SaveFile(string filepath, ProgressPerform progress)
		{
			// An empty path returns false without writing anything.
			if(filepath != "")
			{
				using (FileStream fs = new FileStream( filepath, FileMode.Create, FileAccess.Write ))
				{
					try{
						if(progress != null)
							progress(0, _face.Length * 4);

						// ヘッダの保存
						SaveHeader(fs);
						// とりせず保存
						byte[] address = new byte[ 8 * 3 * _face.Length ];
						// Zeros reserve the address table, 24 bytes per face: 8 for the large
						// image and 16 for the two small ones. The offsets are known only after
						// the images are written.
						fs.Write(address, 0, address.Length);

						// 顔の保存
						for(int i = 0; i < _face.Length; i++)
						{
							// Each image is loaded just before it is written and cleared right
							// after. SaveImage records the stream position as the image's new
							// start address. All large images come first, then each face's left
							// and right small images.
							_face[i].LoadLargeImage();
							_face[i].SaveLarge( fs );
							_face[i].ClearLargeImage();
							if(progress != null)
								progress(i, _face.Length * 4);
						}

						for(int i = 0; i < _face.Length; i++)
						{
							_face[i].LoadSmallLImage();
							_face[i].SaveSmallL( fs );
							_face[i].ClearSmallLImage();
							_face[i].LoadSmallRImage();
							_face[i].SaveSmallR( fs );
							_face[i].ClearSmallRImage();
							if(progress != null)
								progress(_face.Length + i, _face.Length * 4);
						}

						// 各画像の先頭位置と長さの保存
						fs.Position = 20 + 8 * _face.Length / 2;
						// The position set above is the table start, 20 header bytes plus one
						// 4-byte record per face: with 5 faces that is 20 + 8 * 5 / 2 = 40.
						for(int i = 0; i < _face.Length; i++)
						{
							address = BitConverter.GetBytes(_face[i].LargeImage.StartAddress);
							fs.Write(address, 0, address.Length);

							address = BitConverter.GetBytes(_face[i].LargeImage.Length);
							fs.Write(address, 0, address.Length);
							if(progress != null)
								progress(_face.Length * 2 + i, _face.Length * 4);
						}

						for(int i = 0; i < _face.Length; i++)
						{
							// Small entries follow the large ones, left then right for each face,
							// in the order the constructor reads them.
							address = BitConverter.GetBytes(_face[i].SmallLImage.StartAddress);
							fs.Write(address, 0, address.Length);

							address = BitConverter.GetBytes(_face[i].SmallLImage.Length);
							fs.Write(address, 0, address.Length);

							address = BitConverter.GetBytes(_face[i].SmallRImage.StartAddress);
							fs.Write(address, 0, address.Length);

							address = BitConverter.GetBytes(_face[i].SmallRImage.Length);
							fs.Write(address, 0, address.Length);
							if(progress != null)
								progress(_face.Length * 3 + i, _face.Length * 4);

						}
						fs.Close();
						// The three flags are cleared only after the whole file has been written.
						_allChanged = false;
						_headerChanged = false;
						_changed = false;
					}catch(Exception e){
						MessageBox.Show(e.Message, Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
						fs.Close();
						return false;
					}
					
				}
				return true;
			}
			return false;
		}

		/// <summary>
		/// 表情ファイルのヘッダを保存するメソッド
		/// </summary>
		/// <param name="fs"> ファイルストリーム． </param>
		private void SaveHeader(FileStream fs)
		{
			// The 8-byte marker is followed by the start ID, face count and maximum, making the
			// 20-byte header. The constructor skips the marker by seeking to offset 8.
			byte[] magicnumber = new byte[]{ 0x46, 0x41, 0x43, 0x45, 0x40, 0x00, 0x00, 0x00 };
			fs.Write(magicnumber, 0, magicnumber.Length);

			byte[] data = BitConverter.GetBytes(_start);
			fs.Write(data, 0, data.Length);

			data = BitConverter.GetBytes(_face.Length);
			fs.Write(data, 0, data.Length);

			data = BitConverter.GetBytes(_max);
			fs.Write(data, 0, data.Length);

			data = new byte[4];
			for(int i = 0; i < _face.Length; i++)
			{
				// Values are cast to byte, so anything above 255 keeps only its low 8 bits: a
				// cutin of 300 is stored as 44.
				data[0] = (byte)_face[i].MiddleLocation.X;
				data[1] = (byte)_face[i].MiddleLocation.Y;
				data[2] = (byte)_face[i].CutinNumber;
				data[3] = (byte)_face[i].Type;
				fs.Write(data, 0, data.Length);
			}
		}
		#endregion
	}
}
