/*
 * Shows a fixed, non-resizable dialog whose up-down box starts at the saved faces-per-page setting
 * and accepts 1 to 1000. The caller reads ImageCount after OK; nothing here writes the setting
 * back.
 */
using System.Drawing;
using System.Windows.Forms;
using s11Editor.FaceEditor.Properties;

namespace s11Editor.FaceEditor
{
	/// <summary>
	/// Tools > Options: the number of faces shown on one page.
	/// </summary>
	public class OptionDialog : Form
	{
		private NumericUpDown _imageCount = new NumericUpDown();

		public OptionDialog()
		{
			Label label = new Label();
			label.Text = "Faces per page";
			label.Location = new Point(12, 14);
			label.AutoSize = true;

			_imageCount.Minimum = 1;
			_imageCount.Maximum = 1000;
			// Must follow Minimum and Maximum, because NumericUpDown throws when Value is set
			// outside its range; a saved value outside 1 to 1000 throws here.
			_imageCount.Value = Settings.Default.ViewNumber;
			_imageCount.Location = new Point(120, 12);
			_imageCount.Width = 80;

			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(44, 48);

			Button cancel = new Button();
			cancel.Text = "Cancel";
			cancel.DialogResult = DialogResult.Cancel;
			cancel.Location = new Point(125, 48);

			this.Text = "Options";
			this.ClientSize = new Size(212, 84);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			// Enter presses OK and Escape presses Cancel.
			this.AcceptButton = ok;
			this.CancelButton = cancel;
			this.Controls.AddRange(new Control[] { label, _imageCount, ok, cancel });
		}

		/// <summary>
		/// The number of faces per page chosen.
		/// </summary>
		public int ImageCount
		{
			get
			{
				return (int)_imageCount.Value;
			}
		}
	}
}
