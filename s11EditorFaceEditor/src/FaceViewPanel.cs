using System.Drawing;
using System.Windows.Forms;

namespace s11Editor.FaceEditor
{
	/// <summary>
	/// One face on the image tab: the left small face and the face ID on a panel 64 pixels wide.
	/// </summary>
	public class FaceViewPanel : Panel
	{
		private PictureBox _pictureBox = new PictureBox();
		private Label _faceLabel = new Label();
		private s11Face _face;
		private int _fid;

		public FaceViewPanel()
		{
			_pictureBox.Location = new Point(0, 0);
			_pictureBox.Size = new Size(64, 80);
			_faceLabel.Location = new Point(0, 80);
			_faceLabel.Size = new Size(64, 16);
			_faceLabel.TextAlign = ContentAlignment.MiddleCenter;
			this.Size = new Size(64, 96);
			this.Controls.Add(_pictureBox);
			this.Controls.Add(_faceLabel);
		}

		/// <summary>
		/// The picture box that shows the small face.
		/// </summary>
		public PictureBox PictureBox
		{
			get
			{
				return _pictureBox;
			}
		}

		/// <summary>
		/// The label that shows the face ID.
		/// </summary>
		public Label FaceLabel
		{
			get
			{
				return _faceLabel;
			}
		}

		/// <summary>
		/// The small face shown.
		/// </summary>
		public Bitmap FaceImage
		{
			set
			{
				// A 32-bit copy is shown: Mono's PictureBox draws no 24-bit image when it has no
				// border.
				_pictureBox.Image = value == null ? null : new Bitmap(value);
			}
			get
			{
				return (Bitmap)_pictureBox.Image;
			}
		}

		/// <summary>
		/// The face shown.
		/// </summary>
		public s11Face Face
		{
			set
			{
				_face = value;
			}
			get
			{
				return _face;
			}
		}

		/// <summary>
		/// The face ID shown.
		/// </summary>
		public int FaceID
		{
			set
			{
				_fid = value;
				_faceLabel.Text = value.ToString();
			}
			get
			{
				return _fid;
			}
		}
	}
}
