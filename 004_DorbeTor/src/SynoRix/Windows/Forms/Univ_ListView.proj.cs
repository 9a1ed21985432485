using System.Drawing;
using System.Windows.Forms;

namespace SynoRix.Windows.Forms
{
	/// <summary>
	/// UnivListView 的摘要描述。
	/// </summary>
	public class _UnivListView : System.Windows.Forms.ListView
	{
		private Color _BorderColor = Color.Blue;

		public _UnivListView()
		{
		}

		public Color BorderColor
		{
			get
			{
				return _BorderColor;
			}
			set
			{
				_BorderColor = value;
			}
		}

		protected override void WndProc(ref System.Windows.Forms.Message m)
		{
			base.WndProc (ref m);

			// 0xf is WM_PAINT; the border is painted after the list view has drawn itself.
			if(m.Msg == 0xf) 
			{
				Graphics g = Graphics.FromHwnd(this.Handle);

				// Here the full width and height are used, so the right and bottom lines fall one
				// pixel outside the client area and are not visible.
				g.DrawRectangle(new Pen(_BorderColor), this.ClientRectangle.Left, this.ClientRectangle.Top, this.ClientRectangle.Width, this.ClientRectangle.Height);

				g.Dispose();
			}
		}
	}
}
