using System.Windows.Forms;

namespace s11Editor.FaceEditor
{
	/// <summary>
	/// A button that does not take the focus when clicked, so the arrow keys stay with the form.
	/// </summary>
	public class NonFocusButton : Button
	{
		public NonFocusButton()
		{
			SetStyle(ControlStyles.Selectable, false);
		}
	}
}
