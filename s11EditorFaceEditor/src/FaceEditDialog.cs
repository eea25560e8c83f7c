/*
 * Runs a dialog for editing one face of a parent MainForm: a large picture, a left-facing and a
 * right-facing small picture, a cut-in thumbnail, and a position offset that picks which 160x180
 * part of the large picture shows in the middle view. SetFace loads a face and fills every view,
 * and it must run before the other handlers, since most of them read _face without a null check.
 * Images come in by file dialog, clipboard or drag and drop. Each one passes through a
 * ReplaceDialog confirmation before the picture box is updated and the matching MainForm method
 * receives it. Trim mode cuts a 4:5 window from the large picture into both small pictures. It
 * attaches its own mouse and key handlers to the large box and disables the rest of the form until
 * EndTrimMode.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using s11Editor.ResourceEditor;
using s11Editor.FaceEditor.Properties;

namespace s11Editor.FaceEditor
{
	/// <summary>
	/// 顔編集ウインドウ
	/// </summary>
	public class FaceEditDialog : Form
	{
		#region フィールド
		/// <summary>
		/// 編集中の顔
		/// </summary>
		private s11Face _face;

		/// <summary>
		/// 親ウインドウ
		/// </summary>
		private MainForm _parent;

		/// <summary>
		/// マウスドラッグ中か
		/// </summary>
		private bool _drag;

		/// <summary>
		/// ドラッグ中のマウス座標
		/// </summary>
		private Point _mousePoint;

		/// <summary>
		/// カットインウインドウ
		/// </summary>
		private CutinWindow _cutinWindow;

		/// <summary>
		/// 画像保存形式の文字列リスト
		/// </summary>
		private string[] _saveFilterList;

		/// <summary>
		/// 顔の切り抜きモード
		/// </summary>
		private bool _trimMode;

		/// <summary>
		/// 切り抜く顔が左か
		/// </summary>
		private bool _trimLeft = true;

		/// <summary>
		/// 切り抜き位置
		/// </summary>
		private Point _trimPoint = new Point(0, 0);

		/// <summary>
		/// 切り抜きサイズ
		/// </summary>
		private Size _trimSize = new Size(96, 120);
		#endregion

		#region コンポーネント
		/// <summary>
		/// 必要なデザイナ変数です。
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Controls created in InitializeComponent. A menu item whose name ends in 1 belongs to a
		/// context menu and is the twin of the menu-strip item with the same stem; both twins call
		/// the same private helper.
		/// </summary>
		private System.Windows.Forms.MenuStrip menuStrip;
		private System.Windows.Forms.StatusStrip statusStrip;
		private System.Windows.Forms.ToolStripMenuItem fileFToolStripMenuItem;
		private System.Windows.Forms.PictureBox pictureBoxMiddle;
		private System.Windows.Forms.MenuStrip menuStripSmallR;
		private System.Windows.Forms.ToolStripMenuItem toolStripMenuItemSmallR;
		private System.Windows.Forms.MenuStrip menuStripSmallL;
		private System.Windows.Forms.ToolStripMenuItem smallLtoolStripMenuItem;
		private System.Windows.Forms.ToolStripMenuItem slReplaceToolStripMenuItem;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem slCopyToolStripMenuItem;
		private PictureBox pictureBoxSmallR;
		private PictureBox pictureBoxSmallL;
		private PictureBox pictureBoxLarge;
		private MenuStrip menuStripLarge;
		private ToolStripMenuItem largeToolStripMenuItem;
		private ToolStripMenuItem lReplaceToolStripMenuItem;
		private ToolStripMenuItem lSaveToolStripMenuItem;
		private ToolStripMenuItem lCopyToolStripMenuItem;
		private ToolStripMenuItem lPasteToolStripMenuItem;
		private ToolStripStatusLabel toolStripStatusLabelCutin;
		private MenuStrip menuStripCutin;
		private ToolStripMenuItem toolStripMenuItemCutin;
		private ToolStripMenuItem slTrimToolStripMenuItem;
		private ToolStripMenuItem slSaveToolStripMenuItem;
		private ToolStripMenuItem slPasteToolStripMenuItem;

		/// <summary>
		/// Shows the cut-in thumbnail. A left click opens a full-size preview, and the menu strip
		/// beside it opens the cut-in chooser.
		/// </summary>
		private PictureBox pictureBoxCutin;

		private OpenFileDialog openFileDialog;
		private SaveFileDialog saveFileDialog;
		private ToolStripMenuItem srReplaceToolStripMenuItem;
		private ToolStripMenuItem srTrimToolStripMenuItem;
		private ToolStripMenuItem srSaveToolStripMenuItem;
		private ToolStripSeparator toolStripSeparator2;
		private ToolStripMenuItem srCopyToolStripMenuItem;
		private ToolStripMenuItem srPasteToolStripMenuItem;

		#endregion

		private ToolStripMenuItem viewVToolStripMenuItem;
		private ToolStripMenuItem topMostTToolStripMenuItem;

		private TableLayoutPanel tableLayoutPanel;
		private TextBox textBoxFace;
		private NonFocusButton buttonPreFace;
		private NonFocusButton buttonNextFace;

		private ToolStripSeparator toolStripSeparator3;
		/// <summary>
		/// Holds Trim and Cancel. StartTrimMode makes it pictureBoxLarge's context menu in place of
		/// contextMenuStripLarge, and EndTrimMode puts the normal menu back.
		/// </summary>
		private ContextMenuStrip contextMenuStripTrim;
		private ToolStripMenuItem trimTToolStripMenuItem;
		private ToolStripMenuItem cancelXToolStripMenuItem;
		private ToolStripStatusLabel toolStripStatusLabelLocation;

		private ContextMenuStrip contextMenuStripLarge;
		private ToolStripMenuItem lReplaceToolStripMenuItem1;
		private ToolStripMenuItem lSaveToolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator4;
		private ToolStripMenuItem lCopyToolStripMenuItem1;
		private ToolStripMenuItem lPasteToolStripMenuItem1;

		private ContextMenuStrip contextMenuStripSmallR;
		private ToolStripMenuItem srReplaceToolStripMenuItem1;
		private ToolStripMenuItem srTrimToolStripMenuItem1;
		private ToolStripMenuItem srSaveToolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator6;
		private ToolStripMenuItem srCopyToolStripMenuItem1;
		private ToolStripMenuItem srPasteToolStripMenuItem1;

		private ContextMenuStrip contextMenuStripSmallL;
		private ToolStripMenuItem slReplaceToolStripMenuItem1;
		private ToolStripMenuItem slTrimToolStripMenuItem1;
		private ToolStripMenuItem slSaveToolStripMenuItem1;
		private ToolStripSeparator toolStripSeparator5;
		private ToolStripMenuItem slCopyToolStripMenuItem1;
		private ToolStripMenuItem slPasteToolStripMenuItem1;

		private ToolStripMenuItem saveAllImagesAToolStripMenuItem;

		private ToolStripMenuItem lastLToolStripMenuItem;
		private ToolStripMenuItem nextNToolStripMenuItem;
		private ToolStripSeparator toolStripMenuItem1;
		private ToolStripSeparator toolStripMenuItem2;
		private ToolStripMenuItem exitXToolStripMenuItem;
		private ToolStripMenuItem clearCToolStripMenuItem;


		/// <summary>
		/// Needs the owning MainForm, because every change to a face is passed to it and faces are
		/// looked up through it.
		/// </summary>
		public FaceEditDialog(MainForm parent)
		{
			InitializeComponent();

			_parent = parent;

			// The DragEnter and DragDrop handlers are wired in InitializeComponent, but they only
			// fire once AllowDrop is true on each target box.
			pictureBoxLarge.AllowDrop = true;
			pictureBoxSmallR.AllowDrop = true;
			pictureBoxSmallL.AllowDrop = true;

			// The zoom resource is turned into a cursor so that hovering the thumbnail hints that
			// clicking enlarges it.
			this.pictureBoxCutin.Cursor = new Cursor(Resources.zoom.GetHicon());
			this.TopMost = Settings.Default.FaceEditorTopMost;

			// These fixed positions are set after InitializeComponent and override the locations
			// applied from the form resources.
			menuStripLarge.Location = new Point(253, 57);
			menuStripCutin.Location = new Point(438, 262);
			menuStripSmallL.Location = new Point(79, 310);
			menuStripSmallR.Location = new Point(253, 310);

			openFileDialog.InitialDirectory = Settings.Default.ImageLoadPath;
			saveFileDialog.InitialDirectory = Settings.Default.ImageSavePath;

			// Builds one save-filter entry per installed GDI+ encoder, in the form "Description
			// (ext)|ext|". The upper-cased description goes into _saveFilterList at the same
			// position, so GetSaveFileFormat can map FilterIndex back to a format.
			var enc = System.Drawing.Imaging.ImageCodecInfo.GetImageEncoders();
			string saveFilter = "";
			this._saveFilterList = new string[enc.Length];
			for (int i = 0; i < enc.Length; i++)
			{
				saveFilter += enc[i].FormatDescription + " (" + enc[i].FilenameExtension + ")|" + enc[i].FilenameExtension + "|";
				this._saveFilterList[i] = enc[i].FormatDescription.ToUpper();
			}
			// The catch-all entry comes last, at filter index enc.Length + 1. It has no slot in
			// _saveFilterList, so GetSaveFileFormat falls back to PNG for it.
			saveFilter += "All files(*.*)|*.*";
			this.saveFileDialog.Filter = saveFilter;

			// The load filter is built the same way from the decoders. No parallel list is kept,
			// because Bitmap detects the format from the file itself.
			var dec = System.Drawing.Imaging.ImageCodecInfo.GetImageDecoders();
			string loadFilter = "";
			for (int i = 0; i < dec.Length; i++)
			{
				loadFilter += dec[i].FormatDescription + " (" + dec[i].FilenameExtension + ")|" + dec[i].FilenameExtension + "|";
			}
			loadFilter += "All files(*.*)|*.*";
			this.openFileDialog.Filter = loadFilter;
		}

		/// <summary>
		/// 表示する顔を設定する
		/// </summary>
		/// <param name="face"></param>
		public void SetFace(s11Face face)
		{
			// A null face closes the whole dialog instead of leaving it with nothing to show.
			if (face == null)
			{
				Close();
				return;
			}
			_face = face;
			// Ends trim mode before switching faces. This detaches the trim handlers and
			// re-enables the controls, so a trim frame is never left over a different face.
			if (_trimMode)
			{
				EndTrimMode();
			}
			// Clears any drag in progress, so a mouse held down over the previous face does not
			// move the new one.
			_drag = false;

			// Loads the face's images before its LargeImage, SmallRImage and SmallLImage wrappers
			// are read below. A missing wrapper leaves its box empty.
			_face.LoadAllImage();
			if (_face.LargeImage != null)
			{
				pictureBoxLarge.Image = _face.LargeImage.Image;
			}
			else
			{
				pictureBoxLarge.Image = null;
			}

			if (_face.SmallRImage != null)
			{
				pictureBoxSmallR.Image = _face.SmallRImage.Image;
			}
			else
			{
				pictureBoxSmallR.Image = null;
			}

			if (_face.SmallLImage != null)
			{
				pictureBoxSmallL.Image = _face.SmallLImage.Image;
			}
			else
			{
				pictureBoxSmallL.Image = null;
			}


			this.pictureBoxCutin.Image = _parent.GetCutinThumbnail(_face.CutinNumber);

			// Setting the number raises textBoxFace_TextChanged. At that point _face is already
			// the new face, so the handler finds the same face and does not switch again.
			this.textBoxFace.Text = this._face.FaceID.ToString();
			this.toolStripStatusLabelLocation.Text = "Position : (" + _face.MiddleLocation.X.ToString() + ", " + _face.MiddleLocation.Y.ToString() + ")";
			this.toolStripStatusLabelCutin.Text = "Cut-in : " + _face.CutinNumber.ToString();

			// Repaints the middle view at the new face's MiddleLocation. Its Paint handler reads
			// _face directly and not a picture box image.
			this.pictureBoxMiddle.Invalidate();

			UpdateStatus();
		}

		/// <summary>
		/// 顔番号ラベル
		/// </summary>
		public void UpdateFaceID()
		{
			// Rewrites the number box from the current face. It does nothing while no face has
			// been set.
			if (_face != null)
			{
				this.textBoxFace.Text = _face.FaceID.ToString();
			}
		}

		/// <summary>
		/// 編集中の顔番号を返す
		/// </summary>
		public int FaceID
		{
			get
			{
				// Returns 0 when no face has been set yet.
				if (_face != null)
				{
					return _face.FaceID;
				}
				return 0;
			}
		}

		#region フォーム表示
		private void saveAllImagesAToolStripMenuItem_Click(object sender, EventArgs e)
		{
			if (_face != null)
			{
				// Writes every image of the current face under an images folder beside the
				// executable. The folder is created on first use, and the target path ends in the
				// face number, for example images\12 for face 12.
				DirectoryInfo faceParentDir = new DirectoryInfo(Path.GetDirectoryName(Application.ExecutablePath) + @"\images\");
				if (!faceParentDir.Exists)
				{
					faceParentDir = Directory.CreateDirectory(Path.GetDirectoryName(Application.ExecutablePath) + @"\images\");
				}
				_face.SaveAllImage(Path.Combine(faceParentDir.FullName, _face.FaceID.ToString()));
			}
		}

		private void FaceEditDialog_FormClosing(object sender, FormClosingEventArgs e)
		{
			if (_face != null)
			{
				// Releases the images that SetFace loaded for the face being shown, then saves the
				// top-most choice so the next dialog opens the same way.
				_face.ClearAllImage();
			}
			Settings.Default.FaceEditorTopMost = this.topMostTToolStripMenuItem.Checked;
			Settings.Default.Save();
		}
		#endregion

		#region メニューイベント
		private void topMostTToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The item toggles its own check mark, and the form's TopMost follows it. The value is
			// saved on closing.
			topMostTToolStripMenuItem.Checked = !topMostTToolStripMenuItem.Checked;
			TopMost = topMostTToolStripMenuItem.Checked;
		}
		private void clearCToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Passes the current face number to the parent to clear. Nothing here refreshes the
			// views afterwards.
			_parent.ClearFace(_face.FaceID);
		}
		private void exitXToolStripMenuItem_Click(object sender, EventArgs e)
		{
			Close();
		}
		#endregion

		#region キーボード＆マウスイベント
		/// <summary>
		/// カーソルキーでの大きい顔の表示位置移動
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void FaceEditDialog_KeyDown(object sender, KeyEventArgs e)
		{
			// In trim mode the middle view is disabled and the keys move the trim frame only.
			if (_trimMode)
			{
				return;
			}
			// Arrow keys change MiddleLocation, the source offset of the 160x180 middle view, in
			// the direction opposite to the key, so the picture appears to move with the arrow.
			// Down and Right lower Y or X by 1, and Up and Left raise them. Y stays within 0..60
			// and X within 0..80, which keeps the window inside a 240x240 large image (240-180=60,
			// 240-160=80).
			if (e.KeyCode == Keys.Down)
			{
				// For example, Y=0 with Down gives -1, which is clamped back to 0, so the window
				// stays at the top edge.
				int y = _face.MiddleLocation.Y - 1;
				if (y <= 0)
				{
					y = 0;
				}
				// The new point goes through the parent and is not written to _face here. The
				// parent updates the face, and the status line below reads it back.
				_parent.ChangeMiddlePoint(_face, new Point(_face.MiddleLocation.X, y));
				this.pictureBoxMiddle.Invalidate();
			}
			else if (e.KeyCode == Keys.Up)
			{
				int y = _face.MiddleLocation.Y + 1;
				if (y >= 60)
				{
					y = 60;
				}
				_parent.ChangeMiddlePoint(_face, new Point(_face.MiddleLocation.X, y));
				this.pictureBoxMiddle.Invalidate();
			}
			else if (e.KeyCode == Keys.Right)
			{
				int x = _face.MiddleLocation.X - 1;
				if (x <= 0)
				{
					x = 0;
				}
				_parent.ChangeMiddlePoint(_face, new Point(x, _face.MiddleLocation.Y));
				this.pictureBoxMiddle.Invalidate();
			}
			else if (e.KeyCode == Keys.Left)
			{
				int x = _face.MiddleLocation.X + 1;
				if (x >= 80)
				{
					x = 80;
				}
				_parent.ChangeMiddlePoint(_face, new Point(x, _face.MiddleLocation.Y));
				_parent.AddChangeMark();
				this.pictureBoxMiddle.Invalidate();
			}
			// Runs for every key, including non-arrow keys, so the label always reflects the
			// face's current offset.
			toolStripStatusLabelLocation.Text = "Position : (" + _face.MiddleLocation.X.ToString() + ", " + _face.MiddleLocation.Y.ToString() + ")";
		}

		/// <summary>
		/// 大きい顔を描画
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBoxMiddle_Paint(object sender, PaintEventArgs e)
		{
			var g = e.Graphics;
			// Without a large image nothing is drawn, not even the window overlay.
			if (_face.LargeImage != null && _face.LargeImage.Image != null)
			{
				// Copies a 160x180 source rectangle starting at MiddleLocation, 1:1 in pixels.
				// With an offset of (80,60) it shows x 80..240 and y 60..240, the bottom-right
				// part of a 240x240 image.
				g.DrawImage(_face.LargeImage.Image, new Rectangle(0, 0, 160, 180), _face.MiddleLocation.X, _face.MiddleLocation.Y, 160, 180, GraphicsUnit.Pixel);
				// Resources.window is painted over the face at the same 160x180 size, so it acts
				// as a frame on top of the crop.
				g.DrawImage(Resources.window, 0, 0, 160, 180);
			}
		}

		/// <summary>
		/// 大きい顔の移動のためマウス操作
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBoxMiddle_MouseDown(object sender, MouseEventArgs e)
		{
			// Marks the press point. _drag is shared with the trim-mode drag on the large box, and
			// SetFace clears it.
			this._drag = true;
			this._mousePoint = e.Location;
		}
		private void pictureBoxMiddle_MouseMove(object sender, MouseEventArgs e)
		{
			if (this._drag)
			{
				// Subtracts the mouse delta so the picture follows the cursor. For example, an
				// offset of (40,30) with the mouse moving from (10,10) to (15,12) gives (35,28).
				int x = _face.MiddleLocation.X - (e.X - this._mousePoint.X);
				int y = _face.MiddleLocation.Y - (e.Y - this._mousePoint.Y);
				if (x < 0)
				{
					x = 0;
				}
				else if (x > 80)
				{
					x = 80;
				}
				if (y < 0)
				{
					y = 0;
				}
				else if (y > 60)
				{
					y = 60;
				}

				_parent.ChangeMiddlePoint(_face, new Point(x, y));
				toolStripStatusLabelLocation.Text = "Position : (" + x.ToString() + ", " + y.ToString() + ")";
				// The anchor moves on every event, so each step applies only the movement since
				// the last event. A move clamped at an edge is simply lost.
				this._mousePoint = e.Location;
				pictureBoxMiddle.Invalidate();
			}
		}
		private void pictureBoxMiddle_MouseUp(object sender, MouseEventArgs e)
		{
			this._drag = false;
		}
		#endregion

		#region 大きい顔のメニュー
		/// <summary>
		/// [Large] 画像ドロップ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void largeToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			// Recomputes enablement every time the menu opens, because the clipboard and the
			// picture can change at any time between openings.
			if (Clipboard.GetImage() == null)
			{
				lPasteToolStripMenuItem.Enabled = false;
			}
			else
			{
				lPasteToolStripMenuItem.Enabled = true;
			}
			if (pictureBoxLarge.Image == null)
			{
				lSaveToolStripMenuItem.Enabled = false;
				lCopyToolStripMenuItem.Enabled = false;
			}
			else
			{
				lSaveToolStripMenuItem.Enabled = true;
				lCopyToolStripMenuItem.Enabled = true;
			}
		}
		/// <summary>
		/// [Large] 画像ドロップ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void contextMenuStripLarge_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			// Only Paste is toggled here. Save and Copy stay enabled in the context menu, and
			// their helpers return without doing anything when the box is empty.
			if (Clipboard.GetImage() == null)
			{
				lPasteToolStripMenuItem1.Enabled = false;
			}
			else
			{
				lPasteToolStripMenuItem1.Enabled = true;
			}
		}
		/// <summary>
		/// [Large] 交換
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lReplaceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ReplaceLargeImage();
		}
		private void lReplaceToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			ReplaceLargeImage();
		}
		/// <summary>
		/// [Large] 保存
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lSaveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveLargeImage();
		}
		private void lSaveToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			SaveLargeImage();
		}
		/// <summary>
		/// [Large] コピー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lCopyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CopyLargeImage();
		}
		private void lCopyToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			CopyLargeImage();
		}
		/// <summary>
		/// [Large] ペースト
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lPasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			PasteLargeImage();
		}
		private void lPasteToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			PasteLargeImage();
		}
		/// <summary>
		/// Maps the chosen save filter to an ImageFormat through _saveFilterList. FilterIndex is
		/// 1-based, so entry 1 is list slot 0. An index outside the list, such as the "All files"
		/// entry, or a description not matched below, gives PNG.
		/// </summary>
		private ImageFormat GetSaveFileFormat()
		{
			ImageFormat f = ImageFormat.Png;
			int index = this.saveFileDialog.FilterIndex - 1;
			if (index < 0 || index >= this._saveFilterList.Length)
			{
				return f;
			}
			// The comparisons use the upper-cased encoder FormatDescription strings stored by the
			// constructor.
			if (this._saveFilterList[index] == "BMP")
			{
				f = ImageFormat.Bmp;
			}
			else if (this._saveFilterList[index] == "PNG")
			{
				f = ImageFormat.Png;
			}
			else if (this._saveFilterList[index] == "GIF")
			{
				f = ImageFormat.Gif;
			}
			else if (this._saveFilterList[index] == "TIFF")
			{
				f = ImageFormat.Tiff;
			}
			else if (this._saveFilterList[index] == "JPEG")
			{
				f = ImageFormat.Jpeg;
			}
			else if (this._saveFilterList[index] == "EMF")
			{
				f = ImageFormat.Emf;
			}
			else if (this._saveFilterList[index] == "EXIF")
			{
				f = ImageFormat.Exif;
			}
			else if (this._saveFilterList[index] == "ICO")
			{
				f = ImageFormat.Icon;
			}
			else if (this._saveFilterList[index] == "WMF")
			{
				f = ImageFormat.Wmf;
			}
			return f;
		}
		private void ReplaceLargeImage()
		{
			// Clears any name left from an earlier use so the dialog opens without a preselected
			// file.
			this.openFileDialog.FileName = "";
			if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				// The folder is remembered as soon as the user confirms, even if reading the file
				// then fails.
				Settings.Default.ImageLoadPath = Path.GetDirectoryName(this.openFileDialog.FileName);

				try
				{
					// Bitmap throws on a file it cannot decode. The catch also covers any
					// exception from the confirmation and the parent update inside
					// ReplaceLargeImage(newImage), and it shows the same read error for all of
					// them.
					Bitmap newImage = new Bitmap(this.openFileDialog.FileName);
					ReplaceLargeImage(newImage);
				}
				catch
				{
					MessageBox.Show(this, Resources.ReadImageError, Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		private void ReplaceLargeImage(Bitmap newImage)
		{
			// The current picture may be null for a face that has no large image yet.
			// ReplaceDialog and the conversion step both receive that null.
			Bitmap oldImage = (Bitmap)this.pictureBoxLarge.Image;
			// Shows the old and new images with the 240x240 size. Nothing changes unless the user
			// confirms with OK.
			ReplaceDialog dlg = new ReplaceDialog(oldImage, newImage, new Size(240, 240));
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				if (oldImage != null)
				{
					// Converts the new image to the old image's pixel format, so a replacement
					// keeps the face's existing color depth. When there was no old image, the new
					// image is kept as loaded.
					newImage = s11Image.ChangeColorBit(newImage, oldImage.PixelFormat);
				}
				this.pictureBoxLarge.Image = newImage;
				this.pictureBoxMiddle.Invalidate();
				// Updates the dialog's own box first, then hands the image to the parent, which
				// applies it to the face.
				_parent.ChangeLargeImage(_face, newImage);
			}
		}
		private void SaveLargeImage()
		{
			if (this.pictureBoxLarge.Image != null)
			{
				this.saveFileDialog.FileName = "";
				if (_face != null)
				{
					// Suggests the face number as the file name. The extension comes from the
					// filter chosen in the dialog.
					this.saveFileDialog.FileName = _face.FaceID.ToString();
				}
				if (pictureBoxLarge.Image != null && this.saveFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					Settings.Default.ImageSavePath = Path.GetDirectoryName(this.saveFileDialog.FileName);

					// The format follows the filter the user picked, not the typed extension. For
					// example, naming a file a.jpg while the PNG filter is selected still writes
					// PNG data.
					pictureBoxLarge.Image.Save(this.saveFileDialog.FileName, GetSaveFileFormat());
				}
			}
		}
		private void CopyLargeImage()
		{
			if (this.pictureBoxLarge.Image != null)
			{
				Clipboard.SetImage(this.pictureBoxLarge.Image);
			}
		}
		private void PasteLargeImage()
		{
			// GetImage returns null when the clipboard holds no image, and the paste is then
			// silently skipped.
			Bitmap newImage = (Bitmap)Clipboard.GetImage();
			if (newImage != null)
			{
				ReplaceDialog dlg = new ReplaceDialog((Bitmap)this.pictureBoxLarge.Image, newImage, new Size(240, 240));
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					// A pasted image is stored exactly as it came from the clipboard. Unlike the
					// file route, this path has no ChangeColorBit step.
					this.pictureBoxLarge.Image = newImage;
					this.pictureBoxMiddle.Invalidate();
					_parent.ChangeLargeImage(_face, newImage);
				}
			}
		}
		#endregion

		#region 左向きの顔のメニュー
		/// <summary>
		/// [Left] 画像ドロップ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void smallLtoolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			if (Clipboard.GetImage() == null)
			{
				slPasteToolStripMenuItem.Enabled = false;
			}
			else
			{
				slPasteToolStripMenuItem.Enabled = true;
			}
			if (pictureBoxSmallL.Image == null)
			{
				slSaveToolStripMenuItem.Enabled = false;
				slCopyToolStripMenuItem.Enabled = false;
			}
			else
			{
				slSaveToolStripMenuItem.Enabled = true;
				slCopyToolStripMenuItem.Enabled = true;
			}
			// Trim is offered only when a large image exists, because TrimSmallImage cuts from
			// pictureBoxLarge.Image.
			if (pictureBoxLarge.Image == null)
			{
				slTrimToolStripMenuItem.Enabled = false;
			}
			else
			{
				slTrimToolStripMenuItem.Enabled = true;
			}
		}
		/// <summary>
		/// [Left] 画像ドロップ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void contextMenuStripSmallL_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (Clipboard.GetImage() == null)
			{
				slPasteToolStripMenuItem1.Enabled = false;
			}
			else
			{
				slPasteToolStripMenuItem1.Enabled = true;
			}
		}
		/// <summary>
		/// [Left] 交換
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void slReplaceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ReplaceSmallLImage();
		}
		private void slReplaceToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			ReplaceSmallLImage();
		}
		/// <summary>
		/// [Left] 保存
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void slSaveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveSmallLImage();
		}
		private void slSaveToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			SaveSmallLImage();
		}
		/// <summary>
		/// [Left] コピー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void slCopyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CopySmallLImage();
		}
		private void slCopyToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			CopySmallLImage();
		}
		/// <summary>
		/// [Left] ペースト
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void slPasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			PasteSmallLImage();
		}
		private void slPasteToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			PasteSmallLImage();
		}

		/// <summary>
		/// [Left] 切り抜き
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void slTrimToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// _trimLeft chooses which small picture receives the direct cut. The other small
			// picture gets a mirrored copy of it.
			_trimLeft = true;
			StartTrimMode();
		}
		private void slTrimToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			_trimLeft = true;
			StartTrimMode();
		}

		private void ReplaceSmallLImage()
		{
			this.openFileDialog.FileName = "";
			if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				Settings.Default.ImageLoadPath = Path.GetDirectoryName(this.openFileDialog.FileName);

				try
				{
					Bitmap newImage = new Bitmap(this.openFileDialog.FileName);
					ReplaceSmallLImage(newImage);
				}
				catch
				{
					MessageBox.Show(this, Resources.ReadImageError, Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		private void ReplaceSmallLImage(Bitmap newImage)
		{
			Bitmap oldImage = (Bitmap)this.pictureBoxSmallL.Image;
			// The small pictures use 64x80. This is the same size TrimSmallImage produces, and the
			// size the trim frame's 4:5 ratio matches.
			ReplaceDialog dlg = new ReplaceDialog(oldImage, newImage, new Size(64, 80));
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				if (oldImage != null)
				{
					newImage = s11Image.ChangeColorBit(newImage, oldImage.PixelFormat);
				}
				this.pictureBoxSmallL.Image = newImage;
				this.pictureBoxMiddle.Invalidate();
				_parent.ChangeSmallLImage(_face, newImage);
			}
		}
		private void SaveSmallLImage()
		{
			if (this.pictureBoxSmallL.Image != null)
			{
				this.saveFileDialog.FileName = "";
				if (_face != null)
				{
					this.saveFileDialog.FileName = _face.FaceID.ToString();
				}
				if (pictureBoxSmallL.Image != null && this.saveFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					Settings.Default.ImageSavePath = Path.GetDirectoryName(this.saveFileDialog.FileName);
					pictureBoxSmallL.Image.Save(this.saveFileDialog.FileName, GetSaveFileFormat());
				}
			}
		}
		private void CopySmallLImage()
		{
			if (this.pictureBoxSmallL.Image != null)
			{
				Clipboard.SetImage(this.pictureBoxSmallL.Image);
			}
		}
		private void PasteSmallLImage()
		{
			Bitmap newImage = (Bitmap)Clipboard.GetImage();
			if (newImage != null)
			{
				ReplaceDialog dlg = new ReplaceDialog((Bitmap)this.pictureBoxSmallL.Image, newImage, new Size(64, 80));
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					this.pictureBoxSmallL.Image = newImage;
					this.pictureBoxMiddle.Invalidate();
					_parent.ChangeSmallLImage(_face, newImage);
				}
			}
		}
		#endregion

		#region 右向きの顔のメニュー
		/// <summary>
		/// [Right] 画像ドロップ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void toolStripMenuItemSmallR_DropDownOpening(object sender, EventArgs e)
		{
			if (Clipboard.GetImage() == null)
			{
				srPasteToolStripMenuItem.Enabled = false;
			}
			else
			{
				srPasteToolStripMenuItem.Enabled = true;
			}
			if (pictureBoxSmallR.Image == null)
			{
				srSaveToolStripMenuItem.Enabled = false;
				srCopyToolStripMenuItem.Enabled = false;
			}
			else
			{
				srSaveToolStripMenuItem.Enabled = true;
				srCopyToolStripMenuItem.Enabled = true;
			}
			if (pictureBoxLarge.Image == null)
			{
				srTrimToolStripMenuItem.Enabled = false;
			}
			else
			{
				srTrimToolStripMenuItem.Enabled = true;
			}
		}
		/// <summary>
		/// [Right] 画像ドロップ
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void contextMenuStripSmallR_Opening(object sender, System.ComponentModel.CancelEventArgs e)
		{
			if (Clipboard.GetImage() == null)
			{
				srPasteToolStripMenuItem1.Enabled = false;
			}
			else
			{
				srPasteToolStripMenuItem1.Enabled = true;
			}
		}
		/// <summary>
		/// [Right] 交換
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void srReplaceToolStripMenuItem_Click(object sender, EventArgs e)
		{
			ReplaceSmallRImage();
		}
		private void srReplaceToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			ReplaceSmallRImage();
		}
		/// <summary>
		/// [Right] 保存
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void srSaveToolStripMenuItem_Click(object sender, EventArgs e)
		{
			SaveSmallRImage();
		}
		private void srSaveToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			SaveSmallRImage();
		}
		/// <summary>
		/// [Right] コピー
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void srCopyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			CopySmallRImage();
		}
		private void srCopyToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			CopySmallRImage();
		}
		/// <summary>
		/// [Right] ペースト
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void srPasteToolStripMenuItem_Click(object sender, EventArgs e)
		{
			PasteSmallRImage();
		}
		private void srPasteToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			PasteSmallRImage();
		}
		/// <summary>
		/// [Right] 切り抜き
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void srTrimToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Trimming for the right-facing picture; the left one will receive the mirror.
			_trimLeft = false;
			StartTrimMode();
		}
		private void srTrimToolStripMenuItem1_Click(object sender, EventArgs e)
		{
			_trimLeft = false;
			StartTrimMode();
		}

		/// <summary>
		/// [Right] 交換
		/// </summary>
		private void ReplaceSmallRImage()
		{
			this.openFileDialog.FileName = "";
			if (this.openFileDialog.ShowDialog(this) == DialogResult.OK)
			{
				Settings.Default.ImageLoadPath = Path.GetDirectoryName(this.openFileDialog.FileName);

				try
				{
					Bitmap newImage = new Bitmap(this.openFileDialog.FileName);
					ReplaceSmallRImage(newImage);
				}
				catch
				{
					MessageBox.Show(this, Resources.ReadImageError, Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}
		/// <summary>
		/// [Right] 交換
		/// </summary>
		private void ReplaceSmallRImage(Bitmap newImage)
		{
			Bitmap oldImage = (Bitmap)this.pictureBoxSmallR.Image;
			ReplaceDialog dlg = new ReplaceDialog(oldImage, newImage, new Size(64, 80));
			if (dlg.ShowDialog(this) == DialogResult.OK)
			{
				if (oldImage != null)
				{
					newImage = s11Image.ChangeColorBit(newImage, oldImage.PixelFormat);
				}
				this.pictureBoxSmallR.Image = newImage;
				this.pictureBoxMiddle.Invalidate();
				_parent.ChangeSmallRImage(_face, newImage);
			}
		}
		/// <summary>
		/// [Right] 保存
		/// </summary>
		private void SaveSmallRImage()
		{
			if (this.pictureBoxSmallR.Image != null)
			{
				this.saveFileDialog.FileName = "";
				if (_face != null)
				{
					this.saveFileDialog.FileName = _face.FaceID.ToString();
				}
				if (pictureBoxSmallR.Image != null && this.saveFileDialog.ShowDialog(this) == DialogResult.OK)
				{
					Settings.Default.ImageSavePath = Path.GetDirectoryName(this.saveFileDialog.FileName);
					pictureBoxSmallR.Image.Save(this.saveFileDialog.FileName, GetSaveFileFormat());
				}
			}
		}
		/// <summary>
		/// [Right] コピー
		/// </summary>
		private void CopySmallRImage()
		{
			if (this.pictureBoxSmallR.Image != null)
			{
				Clipboard.SetImage(this.pictureBoxSmallR.Image);
			}
		}
		/// <summary>
		/// [Right] ペースト
		/// </summary>
		private void PasteSmallRImage()
		{
			Bitmap newImage = (Bitmap)Clipboard.GetImage();
			if (newImage != null)
			{
				ReplaceDialog dlg = new ReplaceDialog((Bitmap)this.pictureBoxSmallR.Image, newImage, new Size(64, 80));
				if (dlg.ShowDialog(this) == DialogResult.OK)
				{
					this.pictureBoxSmallR.Image = newImage;
					this.pictureBoxMiddle.Invalidate();
					_parent.ChangeSmallRImage(_face, newImage);
				}
			}
		}
		#endregion

		#region 切り抜きモード
		/// <summary>
		/// 切り抜き窓を拡大
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBoxLarge_MouseWheel(object sender, MouseEventArgs e)
		{
			if (_trimMode)
			{
				// Each wheel notch grows or shrinks the frame by 8x10, which keeps the 64:80
				// ratio. From the default 96x120, one notch up gives 104x130.
				if (e.Delta > 0)
				{
					_trimSize.Width += 8;
					_trimSize.Height += 10;
				}
				else
				{
					_trimSize.Width -= 8;
					_trimSize.Height -= 10;
				}
				// Below the minimum, the frame resets to 64x80. Above a height of 240, it resets
				// to the largest frame, 192x240, and moves to the origin, because a 240-high frame
				// fits only at Y=0. For example, 192x240 plus one notch gives 200x250, which snaps
				// back to 192x240.
				if (_trimSize.Width < 64)
				{
					_trimSize = new Size(64, 80);
				}
				else if (_trimSize.Height > 240)
				{
					_trimSize = new Size(192, 240);
					_trimPoint = new Point(0, 0);
				}
				// After resizing, the frame is pushed back inside the 240x240 area. For example, a
				// frame at X=150 that is 96 wide reaches 246, so X becomes 144.
				if (_trimPoint.X + _trimSize.Width > 240)
				{
					_trimPoint = new Point(240 - _trimSize.Width, _trimPoint.Y);
				}
				if (_trimPoint.Y + _trimSize.Height > 240)
				{
					_trimPoint = new Point(_trimPoint.X, 240 - _trimSize.Height);
				}

				pictureBoxLarge.Invalidate();
			}
		}

		/// <summary>
		/// 切り抜き窓を移動
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBoxLarge_MouseMove(object sender, MouseEventArgs e)
		{
			if (_trimMode)
			{
				// Takes focus on hover so that the arrow keys reach pictureBoxLarge_KeyDown. The
				// box has TabStop off and cannot be tabbed to.
				pictureBoxLarge.Focus();
				if (this._drag)
				{
					// Adds the mouse delta, so the frame follows the cursor. This is the opposite
					// of the middle view, where the offset is subtracted. X stays within
					// 0..240-width and Y within 0..240-height.
					int x = _trimPoint.X + (e.X - this._mousePoint.X);
					int y = _trimPoint.Y + (e.Y - this._mousePoint.Y);
					if (x < 0)
					{
						x = 0;
					}
					else if (x + _trimSize.Width > 240)
					{
						x = 240 - _trimSize.Width;
					}
					if (y < 0)
					{
						y = 0;
					}
					else if (y + _trimSize.Height > 240)
					{
						y = 240 - _trimSize.Height;
					}

					_trimPoint = new Point(x, y);
					this._mousePoint = e.Location;
					pictureBoxLarge.Invalidate();
				}
			}
		}
		private void pictureBoxLarge_MouseDown(object sender, MouseEventArgs e)
		{
			if (_trimMode)
			{
				// Uses the same _drag and _mousePoint as the middle view. The middle view is
				// disabled during trim mode, so the two drags cannot overlap.
				this._drag = true;
				this._mousePoint = e.Location;
			}
		}
		private void pictureBoxLarge_MouseUp(object sender, MouseEventArgs e)
		{
			if (_trimMode)
			{
				this._drag = false;
			}
		}

		/// <summary>
		/// キーボードでの切り抜き窓の移動
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBoxLarge_KeyDown(object sender, KeyEventArgs e)
		{
			if (_trimMode)
			{
				// Moves the frame by one pixel per key press, with the same 240x240 bounds as the
				// mouse drag. The form's own KeyDown handler ignores keys in trim mode, so only
				// the frame moves.
				if (e.KeyCode == Keys.Up)
				{
					_trimPoint.Y -= 1;
					if (_trimPoint.Y < 0)
					{
						_trimPoint.Y = 0;
					}
					pictureBoxLarge.Invalidate();
				}
				else if (e.KeyCode == Keys.Down)
				{
					_trimPoint.Y += 1;
					if (_trimPoint.Y + _trimSize.Height > 240)
					{
						_trimPoint.Y = 240 - _trimSize.Height;
					}
					pictureBoxLarge.Invalidate();
				}
				else if (e.KeyCode == Keys.Left)
				{
					_trimPoint.X -= 1;
					if (_trimPoint.X < 0)
					{
						_trimPoint.X = 0;
					}
					pictureBoxLarge.Invalidate();
				}
				else if (e.KeyCode == Keys.Right)
				{
					_trimPoint.X += 1;
					if (_trimPoint.X + _trimSize.Width > 240)
					{
						_trimPoint.X = 240 - _trimSize.Width;
					}
					pictureBoxLarge.Invalidate();
				}
			}
		}

		/// <summary>
		/// 切り抜き窓を描画
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void pictureBoxLarge_Paint(object sender, PaintEventArgs e)
		{
			if (_trimMode)
			{
				var g = e.Graphics;
				// The white rectangle outlines the area that will be cut. A blue rectangle one
				// pixel outside it keeps the frame visible on both light and dark pictures.
				g.DrawRectangle(Pens.White, new Rectangle(_trimPoint, _trimSize));
				g.DrawRectangle(Pens.Blue, new Rectangle(_trimPoint.X - 1, _trimPoint.Y - 1, _trimSize.Width + 2, _trimSize.Height + 2));
			}
		}

		/// <summary>
		/// 切り抜きを中止
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void cancelXToolStripMenuItem_Click(object sender, EventArgs e)
		{
			EndTrimMode();
		}
		/// <summary>
		/// 切り抜きを実行
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void trimTToolStripMenuItem_Click(object sender, EventArgs e)
		{
			TrimSmallImage();
		}

		/// <summary>
		/// 切り抜きを実行
		/// </summary>
		private void TrimSmallImage()
		{
			// Cuts the trim rectangle out of the large image and scales it to the 64x80 small-face
			// size with bicubic filtering. For example, a 192x240 window shrinks by a factor of 3
			// in each direction. The new bitmap uses the large image's pixel format, or 24 bits
			// when that is indexed, because Graphics cannot draw into an indexed bitmap.
			PixelFormat format = pictureBoxLarge.Image.PixelFormat;
			Bitmap trimmedImage = new Bitmap(64, 80, (format & PixelFormat.Indexed) != 0 ? PixelFormat.Format24bppRgb : format);
			Graphics g = Graphics.FromImage(trimmedImage);
			g.InterpolationMode = System.Drawing.Drawing2D.InterpolationMode.Bicubic;
			g.DrawImage(pictureBoxLarge.Image, new Rectangle(0, 0, 64, 80), _trimPoint.X, _trimPoint.Y, _trimSize.Width, _trimSize.Height, GraphicsUnit.Pixel);
			// Disposing the Graphics ends drawing before trimmedImage is handed to the replace
			// dialogs.
			g.Dispose();

			// The mirror is made from a clone, so trimmedImage itself is not flipped. Each
			// ReplaceSmall* call opens its own confirmation, so the user can accept one side and
			// cancel the other.
			if (_trimLeft)
			{
				ReplaceSmallLImage(trimmedImage);
				Bitmap flippedImage = (Bitmap)trimmedImage.Clone();
				flippedImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
				ReplaceSmallRImage(flippedImage);
			}
			else
			{
				ReplaceSmallRImage(trimmedImage);
				Bitmap flippedImage = (Bitmap)trimmedImage.Clone();
				flippedImage.RotateFlip(RotateFlipType.RotateNoneFlipX);
				ReplaceSmallLImage(flippedImage);
			}
			// Trim mode ends after both confirmations, whether they were accepted or cancelled.
			EndTrimMode();
		}

		/// <summary>
		/// 切り抜きモードへ移行
		/// </summary>
		private void StartTrimMode()
		{
			// The trim handlers are attached here and not in the designer, so the large box reacts
			// to the mouse wheel, drags and keys only while trimming. Its Paint handler stays
			// attached at all times and checks _trimMode instead.
			_trimMode = true;
			pictureBoxLarge.ContextMenuStrip = this.contextMenuStripTrim;
			this.pictureBoxLarge.MouseDown += new MouseEventHandler(this.pictureBoxLarge_MouseDown);
			this.pictureBoxLarge.MouseUp += new MouseEventHandler(this.pictureBoxLarge_MouseUp);
			this.pictureBoxLarge.MouseMove += new MouseEventHandler(this.pictureBoxLarge_MouseMove);
			this.pictureBoxLarge.MouseWheel += new MouseEventHandler(this.pictureBoxLarge_MouseWheel);
			this.pictureBoxLarge.KeyDown += new KeyEventHandler(this.pictureBoxLarge_KeyDown);

			// Disabling navigation, the other views and all menu strips keeps the face from
			// changing during a trim. Because the Trim menus are disabled too, StartTrimMode
			// cannot run twice and attach every handler a second time.
			this.buttonPreFace.Enabled = false;
			this.buttonNextFace.Enabled = false;
			this.textBoxFace.Enabled = false;
			this.pictureBoxMiddle.Enabled = false;
			this.pictureBoxCutin.Enabled = false;
			this.pictureBoxSmallL.Enabled = false;
			this.pictureBoxSmallR.Enabled = false;
			this.menuStripLarge.Enabled = false;
			this.menuStripSmallR.Enabled = false;
			this.menuStripSmallL.Enabled = false;
			this.menuStripCutin.Enabled = false;
			this.menuStrip.Enabled = false;

			this.pictureBoxLarge.Invalidate();
		}
		/// <summary>
		/// 切り抜きモードを終了
		/// </summary>
		private void EndTrimMode()
		{
			_trimMode = false;
			pictureBoxLarge.ContextMenuStrip = this.contextMenuStripLarge;
			// Removing a new delegate instance works because delegates compare equal by target and
			// method. Calls must alternate with StartTrimMode, which SetFace ensures by checking
			// _trimMode first.
			this.pictureBoxLarge.MouseUp -= new MouseEventHandler(this.pictureBoxLarge_MouseUp);
			this.pictureBoxLarge.MouseDown -= new MouseEventHandler(this.pictureBoxLarge_MouseDown);
			this.pictureBoxLarge.MouseMove -= new MouseEventHandler(this.pictureBoxLarge_MouseMove);
			this.pictureBoxLarge.MouseWheel -= new MouseEventHandler(this.pictureBoxLarge_MouseWheel);
			this.pictureBoxLarge.KeyDown -= new KeyEventHandler(this.pictureBoxLarge_KeyDown);

			this.buttonPreFace.Enabled = true;
			this.buttonNextFace.Enabled = true;
			this.textBoxFace.Enabled = true;
			this.pictureBoxMiddle.Enabled = true;
			this.pictureBoxCutin.Enabled = true;
			this.pictureBoxSmallL.Enabled = true;
			this.pictureBoxSmallR.Enabled = true;
			this.menuStripLarge.Enabled = true;
			this.menuStripSmallR.Enabled = true;
			this.menuStripSmallL.Enabled = true;
			this.menuStripCutin.Enabled = true;
			this.menuStrip.Enabled = true;

			this.pictureBoxLarge.Invalidate();
		}
		#endregion

		#region 前後の顔・顔番号ボックス
		/// <summary>
		/// 表示メニュー更新時に顔の存在チェック
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void viewVToolStripMenuItem_DropDownOpening(object sender, EventArgs e)
		{
			// Refreshes the Previous and Next items each time the View menu opens, in case the
			// face range has changed.
			UpdateStatus();
		}
		/// <summary>
		/// 前の顔
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void lastLToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// The button handlers ignore their arguments, so null is passed for both.
			buttonPreFace_Click(null, null);
		}
		/// <summary>
		/// 次の顔
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void nextNToolStripMenuItem_Click(object sender, EventArgs e)
		{
			buttonNextFace_Click(null, null);
		}
		/// <summary>
		/// 次の顔に移動
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonNextFace_Click(object sender, EventArgs e)
		{
			// GetFace returns null past the end of the range, and then nothing happens. Otherwise
			// SetFace reloads the views for the new face.
			s11Face nextFace = _parent.GetFace(_face.FaceID + 1);
			if (nextFace != null)
			{
				SetFace(nextFace);
			}
		}
		/// <summary>
		/// 前の顔に移動
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void buttonPreFace_Click(object sender, EventArgs e)
		{
			s11Face previousFace = _parent.GetFace(_face.FaceID - 1);
			if (previousFace != null)
			{
				SetFace(previousFace);
			}
		}
		/// <summary>
		/// 入力された番号の顔があればその顔を表示する
		/// </summary>
		/// <param name="sender"></param>
		/// <param name="e"></param>
		private void textBoxFace_TextChanged(object sender, EventArgs e)
		{
			// Fires on each keystroke, so typing "12" first tries face 1 and then face 12. Text
			// that does not parse, or a number with no face, leaves the current face shown.
			int faceNumber = -1;
			if (int.TryParse(this.textBoxFace.Text, out faceNumber))
			{
				s11Face face = _parent.GetFace(faceNumber);
				// The face != _face guard stops the re-entry caused when SetFace writes the number
				// back into this box.
				if (face != null && face != _face)
				{
					// Releases the old face's images before the new face's are loaded.
					_face.ClearAllImage();
					SetFace(face);
				}
			}
		}
		/// <summary>
		/// 顔番号から前後ボタンの有効性をチェック
		/// </summary>
		private void UpdateStatus()
		{
			// Next is disabled at GetMaxFaceNumber() - 1 and Previous at GetStartFaceNumber(). For
			// example, with a start of 0 and a maximum of 100, face 99 has no Next and face 0 has
			// no Previous.
			var min = _parent.GetStartFaceNumber();
			var max = _parent.GetMaxFaceNumber() - 1;
			if (_face.FaceID == max)
			{
				this.buttonNextFace.Enabled = false;
				this.nextNToolStripMenuItem.Enabled = false;
			}
			else
			{
				this.buttonNextFace.Enabled = true;
				this.nextNToolStripMenuItem.Enabled = true;
			}

			if (_face.FaceID == min)
			{
				this.buttonPreFace.Enabled = false;
				this.lastLToolStripMenuItem.Enabled = false;
			}
			else
			{
				this.buttonPreFace.Enabled = true;
				this.lastLToolStripMenuItem.Enabled = true;
			}
		}
		#endregion

		#region ドロップ用イベント
		private void pictureBoxLarge_DragEnter(object sender, DragEventArgs e)
		{
			//コントロール内にドラッグされたとき呼ばれる
			//ドロップされたデータがファイルかチェックする
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				//ファイルの場合はCopyを許可する
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				//ファイル以外は受け入れない
				e.Effect = DragDropEffects.None;
			}
		}

		private void pictureBoxLarge_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				// Only a drop of exactly one file is used; a drop of several files is ignored. A
				// file that is not an image throws in the Bitmap constructor and ends in the
				// read-error message.
				string[] fileName = (string[])e.Data.GetData(DataFormats.FileDrop, false);
				if (fileName.Length == 1)
				{
					Bitmap newImage = new Bitmap(fileName[0]);
					if (newImage != null)
					{
						ReplaceLargeImage(newImage);
					}
				}

			}
			catch
			{
				MessageBox.Show(this, Resources.ReadImageError, Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void pictureBoxSmallL_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
		private void pictureBoxSmallL_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				string[] fileName = (string[])e.Data.GetData(DataFormats.FileDrop, false);
				if (fileName.Length == 1)
				{
					Bitmap newImage = new Bitmap(fileName[0]);
					if (newImage != null)
					{
						ReplaceSmallLImage(newImage);
					}
				}

			}
			catch
			{
				MessageBox.Show(this, Resources.ReadImageError, Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}

		private void pictureBoxSmallR_DragEnter(object sender, DragEventArgs e)
		{
			if (e.Data.GetDataPresent(DataFormats.FileDrop))
			{
				e.Effect = DragDropEffects.Copy;
			}
			else
			{
				e.Effect = DragDropEffects.None;
			}
		}
		private void pictureBoxSmallR_DragDrop(object sender, DragEventArgs e)
		{
			try
			{
				string[] fileName = (string[])e.Data.GetData(DataFormats.FileDrop, false);
				if (fileName.Length == 1)
				{
					Bitmap newImage = new Bitmap(fileName[0]);
					if (newImage != null)
					{
						ReplaceSmallRImage(newImage);
					}
				}

			}
			catch
			{
				MessageBox.Show(this, Resources.ReadImageError, Resources.ErrorCaption, MessageBoxButtons.OK, MessageBoxIcon.Error);
			}
		}
		#endregion

		#region カットインウインドウ

		private void toolStripMenuItemCutin_Click(object sender, EventArgs e)
		{
			// A new chooser window is created on every click, starting at the face's current
			// cut-in. It is given this dialog as its owner reference.
			_cutinWindow = new CutinWindow(_face.CutinNumber, _parent.GetCutinList(), this);

			// Places the chooser to the right of the thumbnail and its menu strip, with a 10-pixel
			// gap, at the thumbnail's height.
			Point p = this.PointToScreen(this.pictureBoxCutin.Location);
			Point b = new Point(p.X + this.pictureBoxCutin.Width + this.menuStripCutin.Width + 10, p.Y);
			// The window is kept within the screen width and height. For example, a 1920-wide
			// screen, a start X of 1800 and a window 300 wide give X = 1620.
			if (b.X + _cutinWindow.Width > Screen.GetBounds(this).Width)
			{
				b.X = Screen.GetBounds(this).Width - _cutinWindow.Width;
			}
			if (b.Y + _cutinWindow.Height > Screen.GetBounds(this).Height)
			{
				b.Y = Screen.GetBounds(this).Height - _cutinWindow.Height;
			}
			_cutinWindow.Location = b;
			_cutinWindow.Show();
		}

		public void ChangeCutin(int cid)
		{
			// Applies the cut-in number cid: it shows the thumbnail, has the parent store the
			// number on the current face, and updates the status label.
			this.pictureBoxCutin.Image = this._parent.GetCutinThumbnail(cid);
			this._parent.ChangeCutin(_face, cid);
			this.toolStripStatusLabelCutin.Text = "Cut-in : " + cid.ToString();
		}
		private void pictureBoxCutin_Click(object sender, EventArgs e)
		{
			// A PictureBox click arrives with MouseEventArgs, so the cast gives access to the
			// button. Only a left click opens the preview.
			MouseEventArgs me = (MouseEventArgs)e;
			if (me.Button == MouseButtons.Left)
			{
				// The preview is a borderless 512x512 form with the full cut-in image centered. It
				// opens at the thumbnail's screen position and has no taskbar entry.
				Form view = new Form();
				view.Size = new Size(512, 512);
				view.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
				view.BackgroundImageLayout = ImageLayout.Center;
				view.BackgroundImage = this._parent.GetCutin(_face.CutinNumber);
				view.ShowInTaskbar = false;
				// The preview closes when clicked or when it loses activation, so clicking
				// anywhere else also dismisses it.
				view.Deactivate += new EventHandler(this.view_Deactivate);
				view.Click += new EventHandler(this.view_Click);
				view.StartPosition = FormStartPosition.Manual;
				view.Location = this.PointToScreen(pictureBoxCutin.Location);
				view.Show();
			}
		}

		private void view_Click(object sender, EventArgs e)
		{
			Form view = (Form)sender;
			view.Close();
		}
		private void view_Deactivate(object sender, EventArgs e)
		{
			Form view = (Form)sender;
			view.Close();
		}


		#endregion



		#region Windows フォーム デザイナで生成されたコード

		/// <summary>
		/// 使用中のリソースをすべてクリーンアップします。
		/// </summary>
		/// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
		protected override void Dispose(bool disposing)
		{
			// The components container holds the context menus created with it, so disposing it
			// also disposes those menus.
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を
		/// コード エディタで変更しないでください。
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FaceEditDialog));
			this.menuStrip = new System.Windows.Forms.MenuStrip();
			this.fileFToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.saveAllImagesAToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.clearCToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.exitXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.viewVToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.topMostTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.lastLToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.nextNToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.statusStrip = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabelCutin = new System.Windows.Forms.ToolStripStatusLabel();
			this.toolStripStatusLabelLocation = new System.Windows.Forms.ToolStripStatusLabel();
			this.pictureBoxMiddle = new System.Windows.Forms.PictureBox();
			this.menuStripSmallR = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItemSmallR = new System.Windows.Forms.ToolStripMenuItem();
			this.srReplaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.srTrimToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.srSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
			this.srCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.srPasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStripSmallL = new System.Windows.Forms.MenuStrip();
			this.smallLtoolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.slReplaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.slTrimToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.slSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
			this.slCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.slPasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pictureBoxSmallR = new System.Windows.Forms.PictureBox();
			this.contextMenuStripSmallR = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.srReplaceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.srTrimToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.srSaveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator6 = new System.Windows.Forms.ToolStripSeparator();
			this.srCopyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.srPasteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.pictureBoxSmallL = new System.Windows.Forms.PictureBox();
			this.contextMenuStripSmallL = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.slReplaceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.slTrimToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.slSaveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
			this.slCopyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.slPasteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.pictureBoxLarge = new System.Windows.Forms.PictureBox();
			this.contextMenuStripLarge = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.lReplaceToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.lSaveToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
			this.lCopyToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.lPasteToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStripLarge = new System.Windows.Forms.MenuStrip();
			this.largeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lReplaceToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lSaveToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
			this.lCopyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.lPasteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStripCutin = new System.Windows.Forms.MenuStrip();
			this.toolStripMenuItemCutin = new System.Windows.Forms.ToolStripMenuItem();
			this.pictureBoxCutin = new System.Windows.Forms.PictureBox();
			this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.tableLayoutPanel = new System.Windows.Forms.TableLayoutPanel();
			this.buttonNextFace = new s11Editor.FaceEditor.NonFocusButton();
			this.textBoxFace = new System.Windows.Forms.TextBox();
			this.buttonPreFace = new s11Editor.FaceEditor.NonFocusButton();
			this.contextMenuStripTrim = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.trimTToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.cancelXToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.menuStrip.SuspendLayout();
			this.statusStrip.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMiddle)).BeginInit();
			this.menuStripSmallR.SuspendLayout();
			this.menuStripSmallL.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSmallR)).BeginInit();
			this.contextMenuStripSmallR.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSmallL)).BeginInit();
			this.contextMenuStripSmallL.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLarge)).BeginInit();
			this.contextMenuStripLarge.SuspendLayout();
			this.menuStripLarge.SuspendLayout();
			this.menuStripCutin.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCutin)).BeginInit();
			this.tableLayoutPanel.SuspendLayout();
			this.contextMenuStripTrim.SuspendLayout();
			this.SuspendLayout();
			// 
			// menuStrip
			// 
			this.menuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileFToolStripMenuItem,
            this.viewVToolStripMenuItem});
			resources.ApplyResources(this.menuStrip, "menuStrip");
			this.menuStrip.Name = "menuStrip";
			// 
			// fileFToolStripMenuItem
			// 
			this.fileFToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.saveAllImagesAToolStripMenuItem,
            this.clearCToolStripMenuItem,
            this.toolStripMenuItem2,
            this.exitXToolStripMenuItem});
			this.fileFToolStripMenuItem.Name = "fileFToolStripMenuItem";
			resources.ApplyResources(this.fileFToolStripMenuItem, "fileFToolStripMenuItem");
			// 
			// saveAllImagesAToolStripMenuItem
			// 
			this.saveAllImagesAToolStripMenuItem.Name = "saveAllImagesAToolStripMenuItem";
			resources.ApplyResources(this.saveAllImagesAToolStripMenuItem, "saveAllImagesAToolStripMenuItem");
			this.saveAllImagesAToolStripMenuItem.Click += new System.EventHandler(this.saveAllImagesAToolStripMenuItem_Click);
			// 
			// clearCToolStripMenuItem
			// 
			this.clearCToolStripMenuItem.Name = "clearCToolStripMenuItem";
			resources.ApplyResources(this.clearCToolStripMenuItem, "clearCToolStripMenuItem");
			this.clearCToolStripMenuItem.Click += new System.EventHandler(this.clearCToolStripMenuItem_Click);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			resources.ApplyResources(this.toolStripMenuItem2, "toolStripMenuItem2");
			// 
			// exitXToolStripMenuItem
			// 
			this.exitXToolStripMenuItem.Name = "exitXToolStripMenuItem";
			resources.ApplyResources(this.exitXToolStripMenuItem, "exitXToolStripMenuItem");
			this.exitXToolStripMenuItem.Click += new System.EventHandler(this.exitXToolStripMenuItem_Click);
			// 
			// viewVToolStripMenuItem
			// 
			this.viewVToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.topMostTToolStripMenuItem,
            this.toolStripMenuItem1,
            this.lastLToolStripMenuItem,
            this.nextNToolStripMenuItem});
			this.viewVToolStripMenuItem.Name = "viewVToolStripMenuItem";
			resources.ApplyResources(this.viewVToolStripMenuItem, "viewVToolStripMenuItem");
			this.viewVToolStripMenuItem.DropDownOpening += new System.EventHandler(this.viewVToolStripMenuItem_DropDownOpening);
			// 
			// topMostTToolStripMenuItem
			// 
			this.topMostTToolStripMenuItem.Checked = global::s11Editor.FaceEditor.Properties.Settings.Default.FaceEditorTopMost;
			this.topMostTToolStripMenuItem.Name = "topMostTToolStripMenuItem";
			resources.ApplyResources(this.topMostTToolStripMenuItem, "topMostTToolStripMenuItem");
			this.topMostTToolStripMenuItem.Click += new System.EventHandler(this.topMostTToolStripMenuItem_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			resources.ApplyResources(this.toolStripMenuItem1, "toolStripMenuItem1");
			// 
			// lastLToolStripMenuItem
			// 
			this.lastLToolStripMenuItem.Name = "lastLToolStripMenuItem";
			resources.ApplyResources(this.lastLToolStripMenuItem, "lastLToolStripMenuItem");
			this.lastLToolStripMenuItem.Click += new System.EventHandler(this.lastLToolStripMenuItem_Click);
			// 
			// nextNToolStripMenuItem
			// 
			this.nextNToolStripMenuItem.Name = "nextNToolStripMenuItem";
			resources.ApplyResources(this.nextNToolStripMenuItem, "nextNToolStripMenuItem");
			this.nextNToolStripMenuItem.Click += new System.EventHandler(this.nextNToolStripMenuItem_Click);
			// 
			// statusStrip
			// 
			this.statusStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabelCutin,
            this.toolStripStatusLabelLocation});
			resources.ApplyResources(this.statusStrip, "statusStrip");
			this.statusStrip.Name = "statusStrip";
			this.statusStrip.SizingGrip = false;
			// 
			// toolStripStatusLabelCutin
			// 
			this.toolStripStatusLabelCutin.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabelCutin.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.toolStripStatusLabelCutin.Name = "toolStripStatusLabelCutin";
			this.toolStripStatusLabelCutin.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
			resources.ApplyResources(this.toolStripStatusLabelCutin, "toolStripStatusLabelCutin");
			// 
			// toolStripStatusLabelLocation
			// 
			this.toolStripStatusLabelLocation.BorderSides = System.Windows.Forms.ToolStripStatusLabelBorderSides.Right;
			this.toolStripStatusLabelLocation.BorderStyle = System.Windows.Forms.Border3DStyle.Etched;
			this.toolStripStatusLabelLocation.Name = "toolStripStatusLabelLocation";
			this.toolStripStatusLabelLocation.Padding = new System.Windows.Forms.Padding(4, 0, 4, 0);
			resources.ApplyResources(this.toolStripStatusLabelLocation, "toolStripStatusLabelLocation");
			// 
			// pictureBoxMiddle
			// 
			this.pictureBoxMiddle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxMiddle.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.pictureBoxMiddle, "pictureBoxMiddle");
			this.pictureBoxMiddle.Name = "pictureBoxMiddle";
			this.pictureBoxMiddle.TabStop = false;
			this.pictureBoxMiddle.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMiddle_MouseMove);
			this.pictureBoxMiddle.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMiddle_MouseDown);
			this.pictureBoxMiddle.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxMiddle_Paint);
			this.pictureBoxMiddle.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBoxMiddle_MouseUp);
			// 
			// menuStripSmallR
			// 
			this.menuStripSmallR.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.menuStripSmallR, "menuStripSmallR");
			this.menuStripSmallR.GripMargin = new System.Windows.Forms.Padding(0);
			this.menuStripSmallR.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemSmallR});
			this.menuStripSmallR.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
			this.menuStripSmallR.Name = "menuStripSmallR";
			this.menuStripSmallR.Stretch = false;
			// 
			// toolStripMenuItemSmallR
			// 
			this.toolStripMenuItemSmallR.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripMenuItemSmallR.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.srReplaceToolStripMenuItem,
            this.srTrimToolStripMenuItem,
            this.srSaveToolStripMenuItem,
            this.toolStripSeparator2,
            this.srCopyToolStripMenuItem,
            this.srPasteToolStripMenuItem});
			this.toolStripMenuItemSmallR.Image = global::s11Editor.FaceEditor.Properties.Resources.next;
			this.toolStripMenuItemSmallR.Name = "toolStripMenuItemSmallR";
			this.toolStripMenuItemSmallR.Padding = new System.Windows.Forms.Padding(0);
			resources.ApplyResources(this.toolStripMenuItemSmallR, "toolStripMenuItemSmallR");
			this.toolStripMenuItemSmallR.DropDownOpening += new System.EventHandler(this.toolStripMenuItemSmallR_DropDownOpening);
			// 
			// srReplaceToolStripMenuItem
			// 
			this.srReplaceToolStripMenuItem.Name = "srReplaceToolStripMenuItem";
			resources.ApplyResources(this.srReplaceToolStripMenuItem, "srReplaceToolStripMenuItem");
			this.srReplaceToolStripMenuItem.Click += new System.EventHandler(this.srReplaceToolStripMenuItem_Click);
			// 
			// srTrimToolStripMenuItem
			// 
			this.srTrimToolStripMenuItem.Name = "srTrimToolStripMenuItem";
			resources.ApplyResources(this.srTrimToolStripMenuItem, "srTrimToolStripMenuItem");
			this.srTrimToolStripMenuItem.Click += new System.EventHandler(this.srTrimToolStripMenuItem_Click);
			// 
			// srSaveToolStripMenuItem
			// 
			this.srSaveToolStripMenuItem.Name = "srSaveToolStripMenuItem";
			resources.ApplyResources(this.srSaveToolStripMenuItem, "srSaveToolStripMenuItem");
			this.srSaveToolStripMenuItem.Click += new System.EventHandler(this.srSaveToolStripMenuItem_Click);
			// 
			// toolStripSeparator2
			// 
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			resources.ApplyResources(this.toolStripSeparator2, "toolStripSeparator2");
			// 
			// srCopyToolStripMenuItem
			// 
			this.srCopyToolStripMenuItem.Name = "srCopyToolStripMenuItem";
			resources.ApplyResources(this.srCopyToolStripMenuItem, "srCopyToolStripMenuItem");
			this.srCopyToolStripMenuItem.Click += new System.EventHandler(this.srCopyToolStripMenuItem_Click);
			// 
			// srPasteToolStripMenuItem
			// 
			this.srPasteToolStripMenuItem.Name = "srPasteToolStripMenuItem";
			resources.ApplyResources(this.srPasteToolStripMenuItem, "srPasteToolStripMenuItem");
			this.srPasteToolStripMenuItem.Click += new System.EventHandler(this.srPasteToolStripMenuItem_Click);
			// 
			// menuStripSmallL
			// 
			this.menuStripSmallL.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.menuStripSmallL, "menuStripSmallL");
			this.menuStripSmallL.GripMargin = new System.Windows.Forms.Padding(0);
			this.menuStripSmallL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.smallLtoolStripMenuItem});
			this.menuStripSmallL.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
			this.menuStripSmallL.Name = "menuStripSmallL";
			this.menuStripSmallL.Stretch = false;
			// 
			// smallLtoolStripMenuItem
			// 
			this.smallLtoolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.smallLtoolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slReplaceToolStripMenuItem,
            this.slTrimToolStripMenuItem,
            this.slSaveToolStripMenuItem,
            this.toolStripSeparator1,
            this.slCopyToolStripMenuItem,
            this.slPasteToolStripMenuItem});
			this.smallLtoolStripMenuItem.Image = global::s11Editor.FaceEditor.Properties.Resources.next;
			this.smallLtoolStripMenuItem.Name = "smallLtoolStripMenuItem";
			this.smallLtoolStripMenuItem.Padding = new System.Windows.Forms.Padding(0);
			resources.ApplyResources(this.smallLtoolStripMenuItem, "smallLtoolStripMenuItem");
			this.smallLtoolStripMenuItem.DropDownOpening += new System.EventHandler(this.smallLtoolStripMenuItem_DropDownOpening);
			// 
			// slReplaceToolStripMenuItem
			// 
			this.slReplaceToolStripMenuItem.Name = "slReplaceToolStripMenuItem";
			resources.ApplyResources(this.slReplaceToolStripMenuItem, "slReplaceToolStripMenuItem");
			this.slReplaceToolStripMenuItem.Click += new System.EventHandler(this.slReplaceToolStripMenuItem_Click);
			// 
			// slTrimToolStripMenuItem
			// 
			this.slTrimToolStripMenuItem.Name = "slTrimToolStripMenuItem";
			resources.ApplyResources(this.slTrimToolStripMenuItem, "slTrimToolStripMenuItem");
			this.slTrimToolStripMenuItem.Click += new System.EventHandler(this.slTrimToolStripMenuItem_Click);
			// 
			// slSaveToolStripMenuItem
			// 
			this.slSaveToolStripMenuItem.Name = "slSaveToolStripMenuItem";
			resources.ApplyResources(this.slSaveToolStripMenuItem, "slSaveToolStripMenuItem");
			this.slSaveToolStripMenuItem.Click += new System.EventHandler(this.slSaveToolStripMenuItem_Click);
			// 
			// toolStripSeparator1
			// 
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			resources.ApplyResources(this.toolStripSeparator1, "toolStripSeparator1");
			// 
			// slCopyToolStripMenuItem
			// 
			this.slCopyToolStripMenuItem.Name = "slCopyToolStripMenuItem";
			resources.ApplyResources(this.slCopyToolStripMenuItem, "slCopyToolStripMenuItem");
			this.slCopyToolStripMenuItem.Click += new System.EventHandler(this.slCopyToolStripMenuItem_Click);
			// 
			// slPasteToolStripMenuItem
			// 
			this.slPasteToolStripMenuItem.Name = "slPasteToolStripMenuItem";
			resources.ApplyResources(this.slPasteToolStripMenuItem, "slPasteToolStripMenuItem");
			this.slPasteToolStripMenuItem.Click += new System.EventHandler(this.slPasteToolStripMenuItem_Click);
			// 
			// pictureBoxSmallR
			// 
			this.pictureBoxSmallR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxSmallR.ContextMenuStrip = this.contextMenuStripSmallR;
			resources.ApplyResources(this.pictureBoxSmallR, "pictureBoxSmallR");
			this.pictureBoxSmallR.Name = "pictureBoxSmallR";
			this.pictureBoxSmallR.TabStop = false;
			this.pictureBoxSmallR.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBoxSmallR_DragDrop);
			this.pictureBoxSmallR.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureBoxSmallR_DragEnter);
			// 
			// contextMenuStripSmallR
			// 
			this.contextMenuStripSmallR.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.srReplaceToolStripMenuItem1,
            this.srTrimToolStripMenuItem1,
            this.srSaveToolStripMenuItem1,
            this.toolStripSeparator6,
            this.srCopyToolStripMenuItem1,
            this.srPasteToolStripMenuItem1});
			this.contextMenuStripSmallR.Name = "contextMenuStripSmallR";
			resources.ApplyResources(this.contextMenuStripSmallR, "contextMenuStripSmallR");
			this.contextMenuStripSmallR.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripSmallR_Opening);
			// 
			// srReplaceToolStripMenuItem1
			// 
			this.srReplaceToolStripMenuItem1.Name = "srReplaceToolStripMenuItem1";
			resources.ApplyResources(this.srReplaceToolStripMenuItem1, "srReplaceToolStripMenuItem1");
			this.srReplaceToolStripMenuItem1.Click += new System.EventHandler(this.srReplaceToolStripMenuItem1_Click);
			// 
			// srTrimToolStripMenuItem1
			// 
			this.srTrimToolStripMenuItem1.Name = "srTrimToolStripMenuItem1";
			resources.ApplyResources(this.srTrimToolStripMenuItem1, "srTrimToolStripMenuItem1");
			this.srTrimToolStripMenuItem1.Click += new System.EventHandler(this.srTrimToolStripMenuItem1_Click);
			// 
			// srSaveToolStripMenuItem1
			// 
			this.srSaveToolStripMenuItem1.Name = "srSaveToolStripMenuItem1";
			resources.ApplyResources(this.srSaveToolStripMenuItem1, "srSaveToolStripMenuItem1");
			this.srSaveToolStripMenuItem1.Click += new System.EventHandler(this.srSaveToolStripMenuItem1_Click);
			// 
			// toolStripSeparator6
			// 
			this.toolStripSeparator6.Name = "toolStripSeparator6";
			resources.ApplyResources(this.toolStripSeparator6, "toolStripSeparator6");
			// 
			// srCopyToolStripMenuItem1
			// 
			this.srCopyToolStripMenuItem1.Name = "srCopyToolStripMenuItem1";
			resources.ApplyResources(this.srCopyToolStripMenuItem1, "srCopyToolStripMenuItem1");
			this.srCopyToolStripMenuItem1.Click += new System.EventHandler(this.srCopyToolStripMenuItem1_Click);
			// 
			// srPasteToolStripMenuItem1
			// 
			this.srPasteToolStripMenuItem1.Name = "srPasteToolStripMenuItem1";
			resources.ApplyResources(this.srPasteToolStripMenuItem1, "srPasteToolStripMenuItem1");
			this.srPasteToolStripMenuItem1.Click += new System.EventHandler(this.srPasteToolStripMenuItem1_Click);
			// 
			// pictureBoxSmallL
			// 
			this.pictureBoxSmallL.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxSmallL.ContextMenuStrip = this.contextMenuStripSmallL;
			resources.ApplyResources(this.pictureBoxSmallL, "pictureBoxSmallL");
			this.pictureBoxSmallL.Name = "pictureBoxSmallL";
			this.pictureBoxSmallL.TabStop = false;
			this.pictureBoxSmallL.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBoxSmallL_DragDrop);
			this.pictureBoxSmallL.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureBoxSmallL_DragEnter);
			// 
			// contextMenuStripSmallL
			// 
			this.contextMenuStripSmallL.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.slReplaceToolStripMenuItem1,
            this.slTrimToolStripMenuItem1,
            this.slSaveToolStripMenuItem1,
            this.toolStripSeparator5,
            this.slCopyToolStripMenuItem1,
            this.slPasteToolStripMenuItem1});
			this.contextMenuStripSmallL.Name = "contextMenuStripSmallL";
			resources.ApplyResources(this.contextMenuStripSmallL, "contextMenuStripSmallL");
			this.contextMenuStripSmallL.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripSmallL_Opening);
			// 
			// slReplaceToolStripMenuItem1
			// 
			this.slReplaceToolStripMenuItem1.Name = "slReplaceToolStripMenuItem1";
			resources.ApplyResources(this.slReplaceToolStripMenuItem1, "slReplaceToolStripMenuItem1");
			this.slReplaceToolStripMenuItem1.Click += new System.EventHandler(this.slReplaceToolStripMenuItem1_Click);
			// 
			// slTrimToolStripMenuItem1
			// 
			this.slTrimToolStripMenuItem1.Name = "slTrimToolStripMenuItem1";
			resources.ApplyResources(this.slTrimToolStripMenuItem1, "slTrimToolStripMenuItem1");
			this.slTrimToolStripMenuItem1.Click += new System.EventHandler(this.slTrimToolStripMenuItem1_Click);
			// 
			// slSaveToolStripMenuItem1
			// 
			this.slSaveToolStripMenuItem1.Name = "slSaveToolStripMenuItem1";
			resources.ApplyResources(this.slSaveToolStripMenuItem1, "slSaveToolStripMenuItem1");
			this.slSaveToolStripMenuItem1.Click += new System.EventHandler(this.slSaveToolStripMenuItem1_Click);
			// 
			// toolStripSeparator5
			// 
			this.toolStripSeparator5.Name = "toolStripSeparator5";
			resources.ApplyResources(this.toolStripSeparator5, "toolStripSeparator5");
			// 
			// slCopyToolStripMenuItem1
			// 
			this.slCopyToolStripMenuItem1.Name = "slCopyToolStripMenuItem1";
			resources.ApplyResources(this.slCopyToolStripMenuItem1, "slCopyToolStripMenuItem1");
			this.slCopyToolStripMenuItem1.Click += new System.EventHandler(this.slCopyToolStripMenuItem1_Click);
			// 
			// slPasteToolStripMenuItem1
			// 
			this.slPasteToolStripMenuItem1.Name = "slPasteToolStripMenuItem1";
			resources.ApplyResources(this.slPasteToolStripMenuItem1, "slPasteToolStripMenuItem1");
			this.slPasteToolStripMenuItem1.Click += new System.EventHandler(this.slPasteToolStripMenuItem1_Click);
			// 
			// pictureBoxLarge
			// 
			this.pictureBoxLarge.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxLarge.ContextMenuStrip = this.contextMenuStripLarge;
			resources.ApplyResources(this.pictureBoxLarge, "pictureBoxLarge");
			this.pictureBoxLarge.Name = "pictureBoxLarge";
			this.pictureBoxLarge.TabStop = false;
			this.pictureBoxLarge.DragDrop += new System.Windows.Forms.DragEventHandler(this.pictureBoxLarge_DragDrop);
			this.pictureBoxLarge.Paint += new System.Windows.Forms.PaintEventHandler(this.pictureBoxLarge_Paint);
			this.pictureBoxLarge.DragEnter += new System.Windows.Forms.DragEventHandler(this.pictureBoxLarge_DragEnter);
			// 
			// contextMenuStripLarge
			// 
			this.contextMenuStripLarge.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lReplaceToolStripMenuItem1,
            this.lSaveToolStripMenuItem1,
            this.toolStripSeparator4,
            this.lCopyToolStripMenuItem1,
            this.lPasteToolStripMenuItem1});
			this.contextMenuStripLarge.Name = "contextMenuStripLarge";
			resources.ApplyResources(this.contextMenuStripLarge, "contextMenuStripLarge");
			this.contextMenuStripLarge.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripLarge_Opening);
			// 
			// lReplaceToolStripMenuItem1
			// 
			this.lReplaceToolStripMenuItem1.Name = "lReplaceToolStripMenuItem1";
			resources.ApplyResources(this.lReplaceToolStripMenuItem1, "lReplaceToolStripMenuItem1");
			this.lReplaceToolStripMenuItem1.Click += new System.EventHandler(this.lReplaceToolStripMenuItem1_Click);
			// 
			// lSaveToolStripMenuItem1
			// 
			this.lSaveToolStripMenuItem1.Name = "lSaveToolStripMenuItem1";
			resources.ApplyResources(this.lSaveToolStripMenuItem1, "lSaveToolStripMenuItem1");
			this.lSaveToolStripMenuItem1.Click += new System.EventHandler(this.lSaveToolStripMenuItem1_Click);
			// 
			// toolStripSeparator4
			// 
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			resources.ApplyResources(this.toolStripSeparator4, "toolStripSeparator4");
			// 
			// lCopyToolStripMenuItem1
			// 
			this.lCopyToolStripMenuItem1.Name = "lCopyToolStripMenuItem1";
			resources.ApplyResources(this.lCopyToolStripMenuItem1, "lCopyToolStripMenuItem1");
			this.lCopyToolStripMenuItem1.Click += new System.EventHandler(this.lCopyToolStripMenuItem1_Click);
			// 
			// lPasteToolStripMenuItem1
			// 
			this.lPasteToolStripMenuItem1.Name = "lPasteToolStripMenuItem1";
			resources.ApplyResources(this.lPasteToolStripMenuItem1, "lPasteToolStripMenuItem1");
			this.lPasteToolStripMenuItem1.Click += new System.EventHandler(this.lPasteToolStripMenuItem1_Click);
			// 
			// menuStripLarge
			// 
			this.menuStripLarge.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.menuStripLarge, "menuStripLarge");
			this.menuStripLarge.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.largeToolStripMenuItem});
			this.menuStripLarge.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
			this.menuStripLarge.Name = "menuStripLarge";
			this.menuStripLarge.Stretch = false;
			// 
			// largeToolStripMenuItem
			// 
			this.largeToolStripMenuItem.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.largeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.lReplaceToolStripMenuItem,
            this.lSaveToolStripMenuItem,
            this.toolStripSeparator3,
            this.lCopyToolStripMenuItem,
            this.lPasteToolStripMenuItem});
			this.largeToolStripMenuItem.Image = global::s11Editor.FaceEditor.Properties.Resources.next;
			this.largeToolStripMenuItem.Name = "largeToolStripMenuItem";
			this.largeToolStripMenuItem.Padding = new System.Windows.Forms.Padding(0);
			resources.ApplyResources(this.largeToolStripMenuItem, "largeToolStripMenuItem");
			this.largeToolStripMenuItem.DropDownOpening += new System.EventHandler(this.largeToolStripMenuItem_DropDownOpening);
			// 
			// lReplaceToolStripMenuItem
			// 
			this.lReplaceToolStripMenuItem.Name = "lReplaceToolStripMenuItem";
			resources.ApplyResources(this.lReplaceToolStripMenuItem, "lReplaceToolStripMenuItem");
			this.lReplaceToolStripMenuItem.Click += new System.EventHandler(this.lReplaceToolStripMenuItem_Click);
			// 
			// lSaveToolStripMenuItem
			// 
			this.lSaveToolStripMenuItem.Name = "lSaveToolStripMenuItem";
			resources.ApplyResources(this.lSaveToolStripMenuItem, "lSaveToolStripMenuItem");
			this.lSaveToolStripMenuItem.Click += new System.EventHandler(this.lSaveToolStripMenuItem_Click);
			// 
			// toolStripSeparator3
			// 
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			resources.ApplyResources(this.toolStripSeparator3, "toolStripSeparator3");
			// 
			// lCopyToolStripMenuItem
			// 
			this.lCopyToolStripMenuItem.Name = "lCopyToolStripMenuItem";
			resources.ApplyResources(this.lCopyToolStripMenuItem, "lCopyToolStripMenuItem");
			this.lCopyToolStripMenuItem.Click += new System.EventHandler(this.lCopyToolStripMenuItem_Click);
			// 
			// lPasteToolStripMenuItem
			// 
			this.lPasteToolStripMenuItem.Name = "lPasteToolStripMenuItem";
			resources.ApplyResources(this.lPasteToolStripMenuItem, "lPasteToolStripMenuItem");
			this.lPasteToolStripMenuItem.Click += new System.EventHandler(this.lPasteToolStripMenuItem_Click);
			// 
			// menuStripCutin
			// 
			this.menuStripCutin.BackColor = System.Drawing.SystemColors.Control;
			resources.ApplyResources(this.menuStripCutin, "menuStripCutin");
			this.menuStripCutin.GripMargin = new System.Windows.Forms.Padding(0);
			this.menuStripCutin.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripMenuItemCutin});
			this.menuStripCutin.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Table;
			this.menuStripCutin.Name = "menuStripCutin";
			this.menuStripCutin.Stretch = false;
			// 
			// toolStripMenuItemCutin
			// 
			this.toolStripMenuItemCutin.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
			this.toolStripMenuItemCutin.Image = global::s11Editor.FaceEditor.Properties.Resources.next;
			this.toolStripMenuItemCutin.Name = "toolStripMenuItemCutin";
			this.toolStripMenuItemCutin.Padding = new System.Windows.Forms.Padding(0);
			resources.ApplyResources(this.toolStripMenuItemCutin, "toolStripMenuItemCutin");
			this.toolStripMenuItemCutin.Click += new System.EventHandler(this.toolStripMenuItemCutin_Click);
			// 
			// pictureBoxCutin
			// 
			this.pictureBoxCutin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pictureBoxCutin.Cursor = System.Windows.Forms.Cursors.Hand;
			resources.ApplyResources(this.pictureBoxCutin, "pictureBoxCutin");
			this.pictureBoxCutin.Name = "pictureBoxCutin";
			this.pictureBoxCutin.TabStop = false;
			this.pictureBoxCutin.Click += new System.EventHandler(this.pictureBoxCutin_Click);
			// 
			// tableLayoutPanel
			// 
			resources.ApplyResources(this.tableLayoutPanel, "tableLayoutPanel");
			this.tableLayoutPanel.Controls.Add(this.buttonNextFace, 2, 0);
			this.tableLayoutPanel.Controls.Add(this.textBoxFace, 1, 0);
			this.tableLayoutPanel.Controls.Add(this.buttonPreFace, 0, 0);
			this.tableLayoutPanel.Name = "tableLayoutPanel";
			// 
			// buttonNextFace
			// 
			resources.ApplyResources(this.buttonNextFace, "buttonNextFace");
			this.buttonNextFace.FlatAppearance.BorderSize = 0;
			this.buttonNextFace.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
			this.buttonNextFace.ForeColor = System.Drawing.SystemColors.Control;
			this.buttonNextFace.Image = global::s11Editor.FaceEditor.Properties.Resources.next;
			this.buttonNextFace.Name = "buttonNextFace";
			this.buttonNextFace.UseVisualStyleBackColor = true;
			this.buttonNextFace.Click += new System.EventHandler(this.buttonNextFace_Click);
			// 
			// textBoxFace
			// 
			this.textBoxFace.BackColor = System.Drawing.SystemColors.ControlLightLight;
			this.textBoxFace.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			resources.ApplyResources(this.textBoxFace, "textBoxFace");
			this.textBoxFace.Name = "textBoxFace";
			this.textBoxFace.TextChanged += new System.EventHandler(this.textBoxFace_TextChanged);
			// 
			// buttonPreFace
			// 
			resources.ApplyResources(this.buttonPreFace, "buttonPreFace");
			this.buttonPreFace.FlatAppearance.BorderSize = 0;
			this.buttonPreFace.FlatAppearance.MouseOverBackColor = System.Drawing.SystemColors.Control;
			this.buttonPreFace.ForeColor = System.Drawing.SystemColors.Control;
			this.buttonPreFace.Image = global::s11Editor.FaceEditor.Properties.Resources.back;
			this.buttonPreFace.Name = "buttonPreFace";
			this.buttonPreFace.UseVisualStyleBackColor = true;
			this.buttonPreFace.Click += new System.EventHandler(this.buttonPreFace_Click);
			// 
			// contextMenuStripTrim
			// 
			this.contextMenuStripTrim.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.trimTToolStripMenuItem,
            this.cancelXToolStripMenuItem});
			this.contextMenuStripTrim.Name = "contextMenuStripTrim";
			resources.ApplyResources(this.contextMenuStripTrim, "contextMenuStripTrim");
			// 
			// trimTToolStripMenuItem
			// 
			this.trimTToolStripMenuItem.Name = "trimTToolStripMenuItem";
			resources.ApplyResources(this.trimTToolStripMenuItem, "trimTToolStripMenuItem");
			this.trimTToolStripMenuItem.Click += new System.EventHandler(this.trimTToolStripMenuItem_Click);
			// 
			// cancelXToolStripMenuItem
			// 
			this.cancelXToolStripMenuItem.Name = "cancelXToolStripMenuItem";
			resources.ApplyResources(this.cancelXToolStripMenuItem, "cancelXToolStripMenuItem");
			this.cancelXToolStripMenuItem.Click += new System.EventHandler(this.cancelXToolStripMenuItem_Click);
			// 
			// FaceEditDialog
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tableLayoutPanel);
			this.Controls.Add(this.pictureBoxCutin);
			this.Controls.Add(this.pictureBoxMiddle);
			this.Controls.Add(this.pictureBoxLarge);
			this.Controls.Add(this.statusStrip);
			this.Controls.Add(this.pictureBoxSmallL);
			this.Controls.Add(this.menuStrip);
			this.Controls.Add(this.pictureBoxSmallR);
			this.Controls.Add(this.menuStripCutin);
			this.Controls.Add(this.menuStripLarge);
			this.Controls.Add(this.menuStripSmallL);
			this.Controls.Add(this.menuStripSmallR);
			this.DataBindings.Add(new System.Windows.Forms.Binding("Location", global::s11Editor.FaceEditor.Properties.Settings.Default, "FaceEditorLocation", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Location = global::s11Editor.FaceEditor.Properties.Settings.Default.FaceEditorLocation;
			this.MainMenuStrip = this.menuStrip;
			this.MaximizeBox = false;
			this.Name = "FaceEditDialog";
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FaceEditDialog_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FaceEditDialog_KeyDown);
			this.menuStrip.ResumeLayout(false);
			this.menuStrip.PerformLayout();
			this.statusStrip.ResumeLayout(false);
			this.statusStrip.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxMiddle)).EndInit();
			this.menuStripSmallR.ResumeLayout(false);
			this.menuStripSmallR.PerformLayout();
			this.menuStripSmallL.ResumeLayout(false);
			this.menuStripSmallL.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSmallR)).EndInit();
			this.contextMenuStripSmallR.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxSmallL)).EndInit();
			this.contextMenuStripSmallL.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxLarge)).EndInit();
			this.contextMenuStripLarge.ResumeLayout(false);
			this.menuStripLarge.ResumeLayout(false);
			this.menuStripLarge.PerformLayout();
			this.menuStripCutin.ResumeLayout(false);
			this.menuStripCutin.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBoxCutin)).EndInit();
			this.tableLayoutPanel.ResumeLayout(false);
			this.tableLayoutPanel.PerformLayout();
			this.contextMenuStripTrim.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion
	}
}
