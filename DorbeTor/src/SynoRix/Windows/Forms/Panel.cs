/*
 * Panel that, once the base handler has processed message 0xf, draws a one-pixel rectangle in
 * BorderColor (blue unless set) just inside its client area.
 */
using System.Drawing;
using System.Windows.Forms;

namespace SynoRix.Windows.Forms
{
	/// <summary>
	/// Panel 的摘要描述。
	/// </summary>
	public class Panel : System.Windows.Forms.Panel
	{
		private Color _BorderColor = Color.Blue;

		public Panel()
		{
		}

		/// <summary>
		/// Setting the color does not trigger a repaint; the new color appears with the next 0xf
		/// message.
		/// </summary>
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

			if(m.Msg == 0xf) 
			{
				Graphics g = Graphics.FromHwnd(this.Handle);

				g.DrawRectangle(new Pen(_BorderColor), this.ClientRectangle.Left, this.ClientRectangle.Top, this.ClientRectangle.Width - 1, this.ClientRectangle.Height - 1);

				g.Dispose();
			}
		}
	}
}
