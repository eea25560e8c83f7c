/*
 * Builds a confirmation form in code with two bordered picture boxes of the given client size,
 * side by side. Each box zooms its bitmap to fit and has a label above it, and OK and Cancel sit
 * at the bottom right. The bitmaps are only shown.
 */
using System.Drawing;
using System.Windows.Forms;

namespace s11Editor.FaceEditor
{
	/// <summary>
	/// Asks before an image is replaced: the current image and the new one side by side. OK
	/// replaces.
	/// </summary>
	public class ReplaceDialog : Form
	{
		public ReplaceDialog(Bitmap oldImage, Bitmap newImage, Size size)
		{
			Label oldLabel = new Label();
			oldLabel.Text = "Current";
			oldLabel.Location = new Point(12, 9);
			oldLabel.AutoSize = true;

			Label newLabel = new Label();
			newLabel.Text = "New";
			// Placed right of the first box: a 12-pixel margin, the box width, then a 12-pixel
			// gap.
			newLabel.Location = new Point(24 + size.Width, 9);
			newLabel.AutoSize = true;

			PictureBox oldBox = new PictureBox();
			oldBox.BorderStyle = BorderStyle.FixedSingle;
			oldBox.Location = new Point(12, 28);
			oldBox.ClientSize = size;
			oldBox.Image = oldImage;
			oldBox.SizeMode = PictureBoxSizeMode.Zoom;

			PictureBox newBox = new PictureBox();
			newBox.BorderStyle = BorderStyle.FixedSingle;
			newBox.Location = new Point(24 + size.Width, 28);
			newBox.ClientSize = size;
			newBox.Image = newImage;
			newBox.SizeMode = PictureBoxSizeMode.Zoom;

			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;

			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;

			// The form is as wide as whichever needs more room: both boxes with their margins and
			// gap, or the two buttons with theirs. For example, a 64x80 size with the default
			// 75-pixel buttons gives max(164, 180) = 180.
			int width = System.Math.Max(36 + size.Width * 2, 2 * cancel.Width + 30);
			// Cancel sits 12 pixels from the right edge with OK 6 pixels to its left, both 12
			// pixels below the boxes (28 + height + 12).
			cancel.Location = new Point(width - 12 - cancel.Width, 40 + size.Height);
			ok.Location = new Point(cancel.Left - 6 - ok.Width, 40 + size.Height);

			this.Text = "Replace";
			// Leaves 12 pixels below the buttons.
			this.ClientSize = new Size(width, 52 + size.Height + ok.Height);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.AcceptButton = ok;
			this.CancelButton = cancel;
			this.Controls.AddRange(new Control[] { oldLabel, newLabel, oldBox, newBox, ok, cancel });
		}
	}
}
