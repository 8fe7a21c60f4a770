/*
 * A separate window that shows text handed to SetText in a read-only, fixed-width box that scrolls
 * both ways instead of wrapping, so long generated lines keep their layout.
 */
namespace MaterialViewer {
	using System;
	using System.Drawing;
	using System.Windows.Forms;

	/// <summary>
	/// Shows generated code read-only in a fixed-width font, selectable for copying.
	/// </summary>
	public class FormGeneratedCodeViewer : System.Windows.Forms.Form {
		private System.Windows.Forms.TextBox txtCode;

		public FormGeneratedCodeViewer ()
		{
			txtCode = new System.Windows.Forms.TextBox();
			txtCode.Dock = System.Windows.Forms.DockStyle.Fill;
			txtCode.Multiline = true;
			txtCode.ReadOnly = true;
			txtCode.ScrollBars = System.Windows.Forms.ScrollBars.Both;
			txtCode.WordWrap = false;
			txtCode.Font = new System.Drawing.Font(FontFamily.GenericMonospace, 10F);
			Controls.Add(txtCode);
			ClientSize = new System.Drawing.Size(720, 300);
			Text = "OpenGL";
		}

		public void SetText(string text)
		{
			// Replaces the whole text on each call.
			txtCode.Text = text;
		}
	}

}
