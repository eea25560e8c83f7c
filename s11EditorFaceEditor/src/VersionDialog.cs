/*
 * Shows a fixed dialog with the name and the update text on two lines of one label, and a single
 * OK button.
 */
using System.Drawing;
using System.Windows.Forms;

namespace s11Editor.FaceEditor
{
	/// <summary>
	/// Help > Version: the program's name and version, and its update date.
	/// </summary>
	public class VersionDialog : Form
	{
		public VersionDialog(string name, string update)
		{
			Label label = new Label();
			label.Text = name + "\n" + update;
			label.Location = new Point(12, 12);
			// The label has a fixed size, so text longer than two lines of 196 pixels is cut off.
			label.Size = new Size(196, 36);

			Button ok = new Button();
			ok.Text = "OK";
			ok.DialogResult = DialogResult.OK;
			ok.Location = new Point(133, 52);

			this.Text = "Version";
			this.ClientSize = new Size(220, 86);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.CenterParent;
			this.AcceptButton = ok;
			// OK is both the accept and the cancel button, so Enter and Escape both close the
			// dialog with DialogResult.OK.
			this.CancelButton = ok;
			this.Controls.AddRange(new Control[] { label, ok });
		}
	}
}
