/*
 * Tests Form1 as a user drives it. Each test shows a real form, reaches controls and the form's
 * view through reflection helpers, acts through On... methods or PerformClick, then checks the
 * view's fields or raw bytes. The byte offsets follow ViewMain's layout: light at 164, object at
 * 388 and the flags from 392 to 398.
 */
using System;
using System.Windows.Forms;
using ColorControl;
using GuiUtil;
using lib_gl;
using MaterialViewer;
using Xunit;
using static Helpers;

public unsafe class Form1ViewTests
{
	[Fact]
	public void OpensWithTheViewAsTheMenuSaysAndTheBarsFromItsMaterial()
	{
		using (Form1 form = ShowForm1()) {
			byte* view = (byte*)View(form);

			// The starting view has a directional light, transparency off, optionals, white base
			// and shadow on, and a pixel shader, with object 0.
			Assert.Equal(new byte[] { 1, 0, 1, 1, 1, 1 }, new[] { view[164], view[392], view[393], view[394], view[397], view[398] });
			Assert.Equal(0, *(int*)(view + 388));
			// Diffuse red 0.8 comes from the view's starting material, so the bars are filled from
			// the view when the form loads.
			Assert.Equal("0.8000", Get<TextBox>(Get<ColorBars>(form, "colorsDiffuse"), "txtRed").Text);
			Assert.Equal("", Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
		}
	}

	[Fact]
	public void ColorBarsMonoButtonsAndShininessWriteTheMaterial()
	{
		using (Form1 form = ShowForm1()) {
			ViewMain* view = View(form);
			ColorBars diffuse = Get<ColorBars>(form, "colorsDiffuse");
			TrackBar diffuseRed = Get<TrackBar>(diffuse, "trkRed");
			// 250 on a bar is 0.25, and the raised Scroll writes it into Diffuse.R.
			diffuseRed.Value = 250;
			Raise(diffuseRed, "OnScroll", EventArgs.Empty);
			Assert.Equal(0.25f, view->Material.Diffuse.R);

			// The mono red button copies 0.25 into blue as well.
			Get<Button>(diffuse, "btnMonoRed").PerformClick();
			Assert.Equal(0.25f, view->Material.Diffuse.B);

			TrackBar shininess = Get<TrackBar>(form, "trkSpecularShininess");
			// The shininess bar counts tenths, so 640 is 64; its text box shows three decimals.
			shininess.Value = 640;
			Raise(shininess, "OnScroll", EventArgs.Empty);
			Assert.Equal("64.000", Get<TextBox>(form, "txtSpecularShininess").Text);
			Assert.Equal(64f, view->Material.Shininess);
		}
	}

	[Fact]
	public void ViewAndObjectItemsMoveTheirChecksAndTheViewBytes()
	{
		using (Form1 form = ShowForm1()) {
			byte* view = (byte*)View(form);
			string[] options = { "MenuItemView_Transparent", "MenuItemView_Optionals", "MenuItemView_WhiteBase", "MenuItemView_ShowShadow" };
			// Each click flips one option: transparency from off to on and the other three from on
			// to off, giving 1, 0, 0, 0.
			foreach (string name in options) {
				Get<ToolStripMenuItem>(form, name).PerformClick();
			}
			Assert.Equal(new byte[] { 1, 0, 0, 0 }, new[] { view[392], view[393], view[394], view[397] });
			Assert.True(Get<ToolStripMenuItem>(form, "MenuItemView_Transparent").Checked);
			Assert.False(Get<ToolStripMenuItem>(form, "MenuItemView_WhiteBase").Checked);

			// Each pick clears its group's other check and writes its own value: 0 for point
			// light, 0 for vertex shader, 2 for torus.
			Get<ToolStripMenuItem>(form, "MenuItemView_PointLight").PerformClick();
			Get<ToolStripMenuItem>(form, "MenuItemViewShader_Vertex").PerformClick();
			Get<ToolStripMenuItem>(form, "MenuItemDrawObject_Torus").PerformClick();
			Assert.Equal(new byte[] { 0, 0 }, new[] { view[164], view[398] });
			Assert.Equal(2, *(int*)(view + 388));
			Assert.False(Get<ToolStripMenuItem>(form, "MenuItemView_DirectionalLight").Checked);
			Assert.False(Get<ToolStripMenuItem>(form, "MenuItemViewShader_Phong").Checked);
			Assert.False(Get<ToolStripMenuItem>(form, "MenuItemDrawObject_Sphere").Checked);
		}
	}

	[Fact]
	public void WheelZoomsByFiftyAndStopsAtTen()
	{
		using (Form1 form = ShowForm1()) {
			ViewMain* view = View(form);
			DrawArea area = Get<DrawArea>(form, "GlDrawAreaMain");
			float start = view->Camera.Distance;

			// Delta -120 is one notch toward the user and adds 50. Twenty notches the other way
			// would take the distance from start + 50 far below zero, so it stops at 10.
			Raise(area, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, -120));
			Assert.Equal(start + 50f, view->Camera.Distance);
			for (int i = 0; i < 20; i++) {
				Raise(area, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 10, 10, 120));
			}
			Assert.Equal(10f, view->Camera.Distance);
		}
	}

	[Fact]
	public void LeftDragTurnsTheCameraAndAPlainMoveDoesNot()
	{
		using (Form1 form = ShowForm1()) {
			ViewMain* view = View(form);
			DrawArea area = Get<DrawArea>(form, "GlDrawAreaMain");

			// The first plain move only records (100, 100). The left drag to (130, 90) turns yaw
			// by 30 and pitch by -10. The last plain move turns nothing.
			Raise(area, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 100, 100, 0));
			Raise(area, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 130, 90, 0));
			Raise(area, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 200, 200, 0));

			Assert.Equal(30f, view->Camera.Yaw);
			Assert.Equal(-10f, view->Camera.Pitch);
		}
	}

	[Fact]
	public void ResizingTheWindowRedrawsAtTheNewSize()
	{
		using (Form1 form = ShowForm1()) {
			ViewMain* view = View(form);
			DrawArea area = Get<DrawArea>(form, "GlDrawAreaMain");
			int paints = 0;
			area.RaisedPaint += delegate { paints++; };

			// The wider form must reach the view's Resize and a paint; the view's Width is then
			// checked against the area's client width.
			form.Width += 100;
			Application.DoEvents();

			Assert.NotEqual(0, paints);
			Assert.Equal(area.ClientSize.Width, view->Width);
		}
	}

	[Fact]
	public void EscapeAndExitAskAndOnlyYesCloses()
	{
		// No using block, because the form is disposed when it closes at the end of the test.
		Form1 form = ShowForm1();
		// The question box itself is swapped for a scripted answer.
		form.FormClosing -= (FormClosingEventHandler)Delegate.CreateDelegate(typeof(FormClosingEventHandler), form, "Form1_FormClosing");
		int asked = 0;
		bool yes = false;
		form.FormClosing += delegate (object sender, FormClosingEventArgs e) { asked++; e.Cancel = !yes; };

		// Escape asks once, and the answer "no" cancels the close, so the form lives.
		Raise(form, "OnKeyDown", new KeyEventArgs(Keys.Escape));
		Assert.Equal(1, asked);
		Assert.False(form.IsDisposed);

		yes = true;
		// With "yes", Exit closes the shown, modeless form, and Close on such a form disposes it.
		Get<ToolStripMenuItem>(form, "MenuItemFile_Exit").PerformClick();
		Assert.Equal(2, asked);
		Assert.True(form.IsDisposed);
	}
}
