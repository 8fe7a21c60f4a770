// Stand-in for GuiUtil's DrawArea, the control that hosts the native OpenGL view. Draw() and
// each paint of the control raise RaisedPaint, where the form draws the view.
using System;
using System.Windows.Forms;

namespace GuiUtil
{
	public class DrawArea : Control
	{
		public event EventHandler RaisedPaint;

		public DrawArea()
		{
			SetStyle(ControlStyles.Selectable, true);
		}

		public void Draw()
		{
			if (RaisedPaint != null) {
				RaisedPaint(this, EventArgs.Empty);
			}
		}

		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);
			Draw();
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			// Takes the focus, so that the wheel reaches this control.
			Focus();
			base.OnMouseDown(e);
		}
	}
}
