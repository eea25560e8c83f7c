/*
 * Captures an s11Face as plain values for undo: its middle location, cutin number and type. For
 * each of its three images it also keeps the raw pixel bytes, bit depth and palette. The
 * ISerializable constructor and GetObjectData store and restore these fields under fixed string
 * keys. GetFace builds a new face from them by recreating each bitmap at its fixed size. Images
 * that were absent when captured stay empty arrays with bit depth 0 and are not rebuilt.
 */
using System;
using System.Runtime.Serialization;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
using s11Editor.ResourceEditor;

namespace s11Editor.FaceEditor
{
	/// <summary>
	/// 表情オブジェクトのアンドゥ用にシリアル化したクラス
	/// </summary>
	[Serializable()]
	public class s11SerializedFace : ISerializable
	{
		/// <summary>
		/// 大顔地震座標
		/// </summary>
		private Point _mlocation;

		/// <summary>
		/// アイコン番号
		/// </summary>
		private int _cutin;
		
		/// <summary>
		/// 顔の種類
		/// </summary>
		private FaceType _type;

		/// <summary>
		/// 大顔ビットストリーム
		/// </summary>
		private byte[] _largeImage = new byte[0];

		/// <summary>
		/// 小顔右向ビットストリーム
		/// </summary>
		private byte[] _smallRImage = new byte[0];

		/// <summary>
		/// 小顔左向ビットストリーム
		/// </summary>
		private byte[] _smallLImage = new byte[0];

		/// <summary>
		/// 大顔色情報
		/// </summary>
		private int _largeBit;

		/// <summary>
		/// 小顔右向色情報
		/// </summary>
		private int _smallRBit;

		/// <summary>
		/// 小顔左向色情報
		/// </summary>
		private int _smallLBit;

		/// <summary>
		/// 大顔・小顔右向・小顔左向のパレット（8 ビットの画像のみ）
		/// </summary>
		private int[] _largePalette = new int[0];
		private int[] _smallRPalette = new int[0];
		private int[] _smallLPalette = new int[0];

		/// <summary>
		/// 表情オブジェクトをシリアル化します
		/// </summary>
		/// <param name="face"> 該当表情 </param>
		public s11SerializedFace(s11Face face)
		{
			_mlocation = face.MiddleLocation;
			_cutin = face.CutinNumber;
			_type = face.Type;

			// The images are loaded first so that the snapshot holds pixels even if they had not
			// been read yet; they stay loaded afterwards.
			face.LoadAllImage();
			if(face.LargeImage != null && face.LargeImage.Image != null)
			{
				_largeImage = GetBitmapByteData(face.LargeImage.Image);
				_largeBit = Image.GetPixelFormatSize(face.LargeImage.Image.PixelFormat);
				_largePalette = GetPalette(face.LargeImage.Image);
			}
			if(face.SmallRImage != null && face.SmallRImage.Image != null)
			{
				_smallRImage = GetBitmapByteData(face.SmallRImage.Image);
				_smallRBit = Image.GetPixelFormatSize(face.SmallRImage.Image.PixelFormat);
				_smallRPalette = GetPalette(face.SmallRImage.Image);
			}
			if(face.SmallLImage != null && face.SmallLImage.Image != null)
			{
				_smallLImage = GetBitmapByteData(face.SmallLImage.Image);
				_smallLBit = Image.GetPixelFormatSize(face.SmallLImage.Image.PixelFormat);
				_smallLPalette = GetPalette(face.SmallLImage.Image);
			}
		}

		#region シリアル化用メソッド

		/// <summary>
		/// インスタンスのデシリアル化用メソッド
		/// </summary>
		/// <param name="info"> 各値 </param>
		/// <param name="context"> 呼び出し元 </param>
		public s11SerializedFace(SerializationInfo info, StreamingContext context)
		{ 
			_mlocation = (Point)info.GetValue("mlocation", typeof(Point));
			_cutin = (int)info.GetValue("cutin", typeof(int));
			// The type is stored as an int and cast back, and each key here must match the one
			// used in GetObjectData.
			_type = (FaceType)info.GetValue("type", typeof(int));
			_largeImage = (byte[])info.GetValue("largeImage", typeof(byte[]));
			_smallRImage = (byte[])info.GetValue("smallRImage", typeof(byte[]));
			_smallLImage = (byte[])info.GetValue("smallLImage", typeof(byte[]));
			_largeBit = (int)info.GetValue("largeBit", typeof(int));
			_smallRBit = (int)info.GetValue("smallRBit", typeof(int));
			_smallLBit = (int)info.GetValue("smallLBit", typeof(int));
			_largePalette = (int[])info.GetValue("largePalette", typeof(int[]));
			_smallRPalette = (int[])info.GetValue("smallRPalette", typeof(int[]));
			_smallLPalette = (int[])info.GetValue("smallLPalette", typeof(int[]));
		}
 
		/// <summary>
		/// インスタンスのシリアル化用メソッド
		/// </summary>
		/// <param name="info"> 値の入力先 </param>
		/// <param name="context"> 呼び出し先 </param>
		public void GetObjectData(SerializationInfo info, StreamingContext context)
		{
			info.AddValue("mlocation", _mlocation);
			info.AddValue("cutin", _cutin);
			info.AddValue("type", (int)_type);
			info.AddValue("largeImage", _largeImage);
			info.AddValue("smallRImage", _smallRImage);
			info.AddValue("smallLImage", _smallLImage);
			info.AddValue("largeBit", _largeBit);
			info.AddValue("smallRBit", _smallRBit);
			info.AddValue("smallLBit", _smallLBit);
			info.AddValue("largePalette", _largePalette);
			info.AddValue("smallRPalette", _smallRPalette);
			info.AddValue("smallLPalette", _smallLPalette);
		}
		#endregion

		/// <summary>
		/// シリアル化したオブジェクトから表情を作成します
		/// </summary>
		/// <param name="fid"> 表情ID </param>
		public s11Face GetFace(int fid)
		{
			// The face starts with an empty path. AddFace, InsertFace and ReplaceFace in
			// s11FaceFile set the path when it goes into a file's list.
			s11Face face = new s11Face(fid, "");
			face.MiddleLocation = _mlocation;
			face.CutinNumber = _cutin;
			face.Type = _type;
			// An image is rebuilt only when its byte count matches the fixed size at its bit
			// depth, and any other size is left out. A 240 by 240 large image at 8 bits needs
			// 57600 bytes, and a 64 by 80 small one needs 5120.
			if(_largeImage.Length > 0 && _largeImage.Length == 240 * 240 * _largeBit / 8)
			{
				Bitmap image = GetBitmap(_largeImage, 240, 240, _largeBit, _largePalette);
				// Replacing through s11Face also marks the rebuilt face as changed.
				face.ReplaceLargeImage(image);
			}
			if(_smallRImage.Length > 0 && _smallRImage.Length == 64 * 80 * _smallRBit / 8)
			{
				Bitmap image = GetBitmap(_smallRImage, 64, 80, _smallRBit, _smallRPalette);
				face.ReplaceSmallRImage(image);
			}
			if(_smallLImage.Length > 0 && _smallLImage.Length == 64 * 80 * _smallLBit / 8)
			{
				Bitmap image = GetBitmap(_smallLImage, 64, 80, _smallLBit, _smallLPalette);
				face.ReplaceSmallLImage(image);
			}
			return face;
		}

		/// <summary>
		/// バットマップのバッファのバイト情報を返す
		/// </summary>
		/// <param name="image"> バットマップの元になるImage </param>
		/// <returns> 成功したらバイト列が帰る </returns>
		private byte[] GetBitmapByteData(Bitmap image)
		{
			try{
				// The buffer holds width × height × bits / 8 bytes, copied in one block from the
				// start of the locked pixels, and any exception returns null.
				byte[] data = new byte[image.Width * image.Height * Image.GetPixelFormatSize(image.PixelFormat) / 8];

				BitmapData bitmapData = image.LockBits(new Rectangle(0, 0, image.Width, image.Height), ImageLockMode.ReadOnly, image.PixelFormat);
				Marshal.Copy(bitmapData.Scan0, data, 0, data.Length);
				image.UnlockBits(bitmapData);


				return data;
			}catch{
				return null;
			}
		}

		/// <summary>
		/// パレットの各色を ARGB 値で返す（パレットのない画像は空）
		/// </summary>
		/// <param name="image"> パレットの元になるImage </param>
		private int[] GetPalette(Bitmap image)
		{
			// Bitmaps without an indexed format have no palette entries, which gives an empty
			// array.
			Color[] entries = image.Palette.Entries;
			int[] palette = new int[entries.Length];
			for(int i = 0; i < entries.Length; i++)
				palette[i] = entries[i].ToArgb();
			return palette;
		}

		/// <summary>
		/// バイト情報から Bitmap インスタンスを返す
		/// </summary>
		/// <param name="data"> バイト列 </param>
		/// <param name="width"> 幅 </param>
		/// <param name="height"> 高さ </param>
		/// <param name="bit"> 色情報 </param>
		/// <param name="palette"> 8 ビットの画像のパレット </param>
		/// <returns> 成功したら Bitmap インスタンス </returns>
		private Bitmap GetBitmap(byte[] data, int width, int height, int bit, int[] palette)
		{
			try{
				// s11Image maps the stored bit depth back to a pixel format.
				PixelFormat format = s11Image.GetPixelFormat(bit);
				Bitmap result = new Bitmap(width, height, format);
				BitmapData bitmapData = result.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, format);
				// data.Length bytes go in one block to the start of the locked buffer, the reverse
				// of GetBitmapByteData.
				Marshal.Copy(data, 0, bitmapData.Scan0, data.Length);
				result.UnlockBits(bitmapData);
				if(bit == 8)
				{
					// Palette returns a copy, so its entries are filled and it is assigned back.
					// Only 8-bit images get their palette restored here.
					ColorPalette pal = result.Palette;
					for(int i = 0; i < palette.Length; i++)
						pal.Entries[i] = Color.FromArgb(palette[i]);
					result.Palette = pal;
				}
				return result;
			}catch{
				return null;
			}
		}
	}
}
