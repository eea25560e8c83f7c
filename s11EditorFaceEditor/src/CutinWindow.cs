using System.Drawing;
using System.Windows.Forms;

namespace s11Editor.FaceEditor
{
	/// <summary>
	/// A borderless window with every cut-in thumbnail, the current one framed. A click on one
	/// hands its number to the edit dialog; any click closes the window, as does losing the focus.
	/// </summary>
	public class CutinWindow : Form
	{
		private const int Columns = 8;
		private const int Cell = 66;

		private int _cid;
		private Bitmap[] _list;
		private FaceEditDialog _parent;

		public CutinWindow(int cid, Bitmap[] list, FaceEditDialog parent)
		{
			_cid = cid;
			_list = list == null ? new Bitmap[0] : list;
			_parent = parent;

			int rows = (_list.Length + Columns - 1) / Columns;
			this.FormBorderStyle = FormBorderStyle.None;
			this.ShowInTaskbar = false;
			this.StartPosition = FormStartPosition.Manual;
			this.BackColor = SystemColors.Window;
			this.DoubleBuffered = true;
			this.ClientSize = new Size(Columns * Cell + 2, rows * Cell + 2);
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			for (int i = 0; i < _list.Length; i++)
			{
				Rectangle cell = GetCell(i);
				if (_list[i] != null)
				{
					e.Graphics.DrawImage(_list[i], cell.X + (cell.Width - _list[i].Width) / 2, cell.Y + (cell.Height - _list[i].Height) / 2, _list[i].Width, _list[i].Height);
				}
				if (i == _cid)
				{
					e.Graphics.DrawRectangle(new Pen(SystemColors.Highlight, 3.0f), cell.X - 1, cell.Y - 1, cell.Width + 1, cell.Height + 1);
				}
			}
			e.Graphics.DrawRectangle(SystemPens.ControlDark, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			base.OnMouseClick(e);
			for (int i = 0; i < _list.Length; i++)
			{
				if (_list[i] != null && GetCell(i).Contains(e.Location))
				{
					_parent.ChangeCutin(i);
					break;
				}
			}
			Close();
		}

		protected override void OnDeactivate(System.EventArgs e)
		{
			base.OnDeactivate(e);
			Close();
		}

		/// <summary>
		/// The 64x64 cell of thumbnail i.
		/// </summary>
		private Rectangle GetCell(int i)
		{
			return new Rectangle(2 + (i % Columns) * Cell, 2 + (i / Columns) * Cell, 64, 64);
		}
	}
}
