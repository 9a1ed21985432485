using System.Drawing;
using System.Windows.Forms;

namespace SynoRix.Windows.Forms
{
	/// <summary>
	/// UnivListView 的摘要描述。
	/// </summary>
	public class UnivListView : System.Windows.Forms.ListView
	{
		private Color _BorderColor = Color.Blue;

		public UnivListView()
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

				// DrawRectangle covers width + 1 and height + 1 pixels, so one less keeps the right and
				// bottom lines inside the client area.
				g.DrawRectangle(new Pen(_BorderColor), this.ClientRectangle.Left, this.ClientRectangle.Top, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);

				g.Dispose();
			}
		}
	}
}
