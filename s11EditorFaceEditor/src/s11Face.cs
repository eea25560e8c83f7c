using System;
using System.IO;
using System.Drawing;
using System.Drawing.Imaging;
using s11Editor.ResourceEditor;

namespace s11Editor.FaceEditor
{
	/// <summary>
	/// Face の概要の説明です。
	/// </summary>
	public class s11Face
	{
		/// <summary>
		/// FID 
		/// </summary>
		private int _fid;

		/// <summary>
		/// この FACE が変化したかどうかのフラグ
		/// </summary>
		private bool _changed;

		/// <summary>
		/// 大顔の相対座表 あまり意味ない模様
		/// </summary>
		private Point _mLocation = new Point(0, 0);

		/// <summary>
		/// cutin 情報 ここで指定したアイコンがセレフポート上のアイコンになる
		/// </summary>
		private int _cutin = 0x3a;

		/// <summary>
		/// 顔ダインの種類 全部 000
		/// </summary>
		private FaceType _type = FaceType.FACE;

		/// <summary>
		/// 大顔のオブジェクト
		/// </summary>
		private s11SingleImageResource _largeImage = new s11SingleImageResource();

		/// <summary>
		/// 小顔右向きのオブジェクト
		/// </summary>
		private s11SingleImageResource _smallRImage = new s11SingleImageResource();

		/// <summary>
		/// 小顔左向きのオブジェクト
		/// </summary>
		private s11SingleImageResource _smallLImage = new s11SingleImageResource();

		/// <summary>
		/// Constructor of this class
		/// </summary>
		public s11Face(int fid, string filepath)
		{
			_fid = fid;
			SetFilePath(filepath);
		}

		#region exterior methods

		/// <summary>
		/// 管理番号を返す
		/// </summary>
		public int FaceID
		{
			set
			{
				_fid = value;
			}
			get
			{
				return _fid;
			}
		}

		/// <summary>
		/// 大顔の中心位置
		/// </summary>
		public Point MiddleLocation
		{
			set
			{
				_mLocation = value;
			}
			get
			{
				return _mLocation;
			}
		}

		/// <summary>
		/// 大顔選択アイコンの emtms tex ID
		/// </summary>
		public int CutinNumber
		{
			set
			{
				_cutin = value;
			}
			get
			{
				return _cutin;
			}
		}

		/// <summary>
		/// 顔ダインの種類
		/// </summary>
		public FaceType Type
		{
			set
			{
				_type = value;
			}
			get
			{
				return _type;
			}
		}

		/// <summary>
		/// 画像が存在しているかどうか
		/// </summary>
		public bool Exist
		{
			get
			{
				// This returns true only when all three images are loaded, and false otherwise.
				if(_largeImage.Image != null && _smallRImage.Image != null && _smallLImage.Image != null)
					return true;
				return false;
			}
		}

		/// <summary>
		/// 大顔画像情報
		/// </summary>
		public s11SingleImageResource LargeImage
		{
			get
			{
				return _largeImage;
			}
		}

		/// <summary>
		/// 小顔右向画像情報
		/// </summary>
		public s11SingleImageResource SmallRImage
		{
			get
			{
				return _smallRImage;
			}
		}

		/// <summary>
		/// 小顔左向画像情報
		/// </summary>
		public s11SingleImageResource SmallLImage
		{
			get
			{
				return _smallLImage;
			}
		}

		/// <summary>
		/// 画像が置き換えられたかどうか
		/// </summary>
		public bool IsChanged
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
		/// 大顔小顔全体のデータ長を返す
		/// </summary>
		public long Length
		{
			get
			{
				// This is the total data length of the large image and both small images.
				return _largeImage.Length + _smallLImage.Length + _smallRImage.Length;
			}
		}
		#endregion

		#region interior methods

		/// <summary>
		/// 大顔の先頭位置と長さの情報．画像の読み込んでいない
		/// </summary>
		/// <param name="start"> 大顔の先頭位置． </param>
		/// <param name="length"> 大顔の長さ． </param>
		/// <param name="filepath"> 起源の表情ファイルのパス． </param>
		/// <param name="fs"> 起源の表情ファイルストリーム． </param>
		public void GetLargeImageInformation(uint start, uint length, string filepath, FileStream fs)
		{
			// Only the location and length are recorded here. The image itself is read later
			// through LoadImage.
			_largeImage = new s11SingleImageResource(filepath, _fid, start, length, fs);
		}

		/// <summary>
		/// 小顔右向きの先頭位置と長さの情報．画像の読み込んでいない
		/// </summary>
		/// <param name="start"> 小顔右向きの先頭位置． </param>
		/// <param name="length"> 小顔右向きの長さ． </param>
		/// <param name="filepath"> 起源の表情ファイルのパス． </param>
		/// <param name="fs"> 起源の表情ファイルストリーム． </param>
		public void GetSmallRImageInformation(uint start, uint length, string filepath, FileStream fs)
		{
			_smallRImage = new s11SingleImageResource(filepath, _fid, start, length, fs);
		}

		/// <summary>
		/// 小顔左向きの先頭位置と長さの情報．画像の読み込んでいない
		/// </summary>
		/// <param name="start"> 小顔左向きの先頭位置． </param>
		/// <param name="length"> 小顔左向きの長さ． </param>
		/// <param name="filepath"> 起源の表情ファイルのパス． </param>
		/// <param name="fs"> 起源の表情ファイルストリーム． </param>
		public void GetSmallLImageInformation(uint start, uint length, string filepath, FileStream fs)
		{
			_smallLImage = new s11SingleImageResource(filepath, _fid, start, length, fs);
		}

		/// <summary>
		/// 大顔小顔の画像をすべて読み込む
		/// </summary>
		public void LoadAllImage()
		{
			if(_largeImage != null)
				_largeImage.LoadImage();
			if(_smallRImage != null)
				_smallRImage.LoadImage();
			if(_smallLImage != null)
				_smallLImage.LoadImage();
		}

		/// <summary>
		/// 大顔の画像を読み込みます
		/// </summary>
		public void LoadLargeImage()
		{
			if(_largeImage != null)
				_largeImage.LoadImage();
		}

		/// <summary>
		/// 小顔右向きの画像を読み込みます
		/// </summary>
		public void LoadSmallRImage()
		{
			if(_smallRImage != null)
				_smallRImage.LoadImage();
		}

		/// <summary>
		/// 小顔左向きの画像を読み込みます
		/// </summary>
		public void LoadSmallLImage()
		{
			if(_smallLImage != null)
				_smallLImage.LoadImage();
		}

		/// <summary>
		/// 大顔小顔の画像をすべて破棄します
		/// </summary>
		public void ClearAllImage()
		{
			if(_largeImage != null)
				_largeImage.ClearImage();
			if(_smallLImage != null)
				_smallLImage.ClearImage();
			if(_smallRImage != null)
				_smallRImage.ClearImage();
		}

		/// <summary>
		/// 大顔の画像を破棄します
		/// </summary>
		public void ClearLargeImage()
		{
			if(_largeImage != null)
				_largeImage.ClearImage();
		}

		/// <summary>
		/// 小顔右向きの画像を破棄します
		/// </summary>
		public void ClearSmallRImage()
		{
			if(_smallRImage != null)
				_smallRImage.ClearImage();
		}

		/// <summary>
		/// 小顔左向きの画像を破棄します
		/// </summary>
		public void ClearSmallLImage()
		{
			if(_smallLImage != null)
				_smallLImage.ClearImage();
		}

		/// <summary>
		/// 画像長さを確認
		/// </summary>
		/// <param name="face"> 比較対象 </param>
		/// <returns> 同じなら true </returns>
		public bool CheckLength(s11Face face)
		{
			if(!CheckLength(_largeImage, face.LargeImage.Image))
				return false;
			if(!CheckLength(_smallRImage, face.SmallRImage.Image))
				return false;
			if(!CheckLength(_smallLImage, face.SmallLImage.Image))
				return false;
			return true;
		}

		/// <summary>
		/// 画像長さを確認（イメージ指定）
		/// </summary>
		/// <param name="ir"> s11Editor のオブジェクト </param>
		/// <param name="image"> .NET の DrawingNamespace の Bitmap のオブジェクト </param>
		/// <returns> 同じなら true </returns>
		private bool CheckLength(s11SingleImageResource ir, Bitmap image)
		{
			// The lengths count as equal when width, height and bits per pixel all match, because
			// then the encoded size does not change and the data can be written over in place.
			// An absent image has the same length only as an empty slot.
			if(image == null)
				return ir.ColorBit == 0;
			if(ir.Size.Width != image.Width || ir.Size.Height != image.Height || ir.ColorBit != Image.GetPixelFormatSize(image.PixelFormat))
				return false;
			return true;
		}

		/// <summary>
		/// 大顔の画像を置き換えます
		/// </summary>
		/// <param name="image"> .NET の DrawingNamespace の Bitmap のオブジェクト </param>
		/// <returns> 置き換えに成功したら true が帰る． </returns>
		public bool ReplaceLargeImage(Bitmap image)
		{
			// The face is marked changed even if the resource rejects the image, so that a
			// per-face save still writes it.
			_changed = true;
			return _largeImage.ReplaceImage(image);
		}

		/// <summary>
		/// 小顔左向きの画像を置き換えます
		/// </summary>
		/// <param name="image"> .NET の DrawingNamespace の Bitmap のオブジェクト </param>
		/// <returns> 置き換えに成功したら true が帰る． </returns>
		public bool ReplaceSmallLImage(Bitmap image)
		{
			_changed = true;
			return _smallLImage.ReplaceImage(image);
		}

		/// <summary>
		/// 小顔右向きの画像を置き換えます
		/// </summary>
		/// <param name="image"> .NET の DrawingNamespace の Bitmap のオブジェクト </param>
		/// <returns> 置き換えに成功したら true が帰る． </returns>
		public bool ReplaceSmallRImage(Bitmap image)
		{
			_changed = true;
			return _smallRImage.ReplaceImage(image);
		}

		/// <summary>
		/// すべての画像を保存する
		/// </summary>
		/// <param name="filepath"> 保存先ファイルのパス </param>
		public void SaveAllImage(string filepath)
		{
			if(_largeImage.Image != null)
				_largeImage.SaveImage(filepath + "L");
			if(_smallLImage.Image != null)
				_smallLImage.SaveImage(filepath + "SL");
			if(_smallRImage.Image != null)
				_smallRImage.SaveImage(filepath + "SR");
		}
		#endregion

		#region save methods

		/// <summary>
		/// 大顔小顔の画像を保存する
		/// </summary>
		/// <param name="fs"> 保存先のファイルストリーム </param>
		public void SaveAll(FileStream fs)
		{
			// The images are written at the stream's current position.
			_largeImage.Save(fs);
			_smallRImage.Save(fs);
			_smallLImage.Save(fs);
		}

		/// <summary>
		/// 大顔の画像を保存する
		/// </summary>
		/// <param name="fs"> 保存先のファイルストリーム </param>
		public void SaveLarge(FileStream fs)
		{
			SaveImage(fs, _largeImage);
		}

		/// <summary>
		/// 小顔右向きの画像を保存する
		/// </summary>
		/// <param name="fs"> 保存先のファイルストリーム </param>
		public void SaveSmallR(FileStream fs)
		{
			SaveImage(fs, _smallRImage);
		}

		/// <summary>
		/// 小顔左向きの画像を保存する
		/// </summary>
		/// <param name="fs"> 保存先のファイルストリーム </param>
		public void SaveSmallL(FileStream fs)
		{
			SaveImage(fs, _smallLImage);
		}

		/// <summary>
		/// 大顔小顔の画像の1ブロックに予期される箇所で画像とハンドルのファイルポジションを指定して保存した上で画像を破棄する
		/// </summary>
		/// <param name="fs"> 保存先のファイル </param>
		/// <param name="ir"> どれを保存する？ </param>
		private void SaveImage(FileStream fs, s11SingleImageResource ir)
		{
			// The image's new location is the current write position. This is recorded so the
			// address table can be written afterwards.
			ir.StartAddress = (uint)fs.Position;
			// IsChange is set so the image is written out even if it was never edited.
			ir.IsChange = true;
			ir.SaveWithHeader(fs);
		}

		/// <summary>
		/// 表情ファイル名を書き換える
		/// </summary>
		/// <param name="filepath"> ファイルのパス </param>
		public void SetFilePath(string filepath)
		{
			_largeImage.FilePath = filepath;
			_smallLImage.FilePath = filepath;
			_smallRImage.FilePath = filepath;
		}
		#endregion
	}
}
