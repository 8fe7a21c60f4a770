namespace MaterialViewer {
	using System;
	using System.Drawing;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using lib_cg;
	using lib_gl;

	public partial class Form1 {
		Point m_MousePos;

		unsafe void Form1_Load(object sender, System.EventArgs e)
		{
			m_Hdc = CHwndDC.Create(GlDrawAreaMain.Handle);
			m_View = ViewMain.Create();
			GlDrawAreaMain.MouseWheel += new System.Windows.Forms.MouseEventHandler(this.GlDrawAreaMain_MouseWheel);
			// Form1_DragEnter and Form1_DragDrop fire only on a form that accepts drops.
			AllowDrop = true;
			m_FileListBox = new FormFileListBox();
			m_FileListBox.FileSelected += new EventHandler<FileListDialogEventArgs>(this.FileDialog_FileSelected);
			toolStripStatusLabel1.Text = "";
			// Shininess 0 to 128 in steps of 0.1, so that a loaded value with one decimal stays as it is.
			trkSpecularShininess.Maximum = 1280;
			trkSpecularShininess.TickFrequency = 128;
			trkSpecularShininess.LargeChange = 128;
			UpdateColorControl();
			GlDrawAreaMain_Resize(GlDrawAreaMain, EventArgs.Empty);
		}

		unsafe void GlDrawAreaMain_RaisedPaint(object sender, System.EventArgs e)
		{
			// Paints that come before Load has made the view and the DC draw nothing.
			if (m_View != null && m_Hdc != null) {
				ViewMain_Draw_fn Draw = (ViewMain_Draw_fn)Marshal.GetDelegateForFunctionPointer((IntPtr)(void*)m_View->Draw, typeof(ViewMain_Draw_fn));
				Draw(m_View, m_Hdc);
			}
		}

		unsafe void GlDrawAreaMain_Resize(object sender, System.EventArgs e)
		{
			if (m_View != null) {
				ViewMain_Resize_fn Resize = (ViewMain_Resize_fn)Marshal.GetDelegateForFunctionPointer((IntPtr)(void*)m_View->Resize, typeof(ViewMain_Resize_fn));
				Resize(m_View, GlDrawAreaMain.ClientSize.Width, GlDrawAreaMain.ClientSize.Height);
				GlDrawAreaMain.Draw();
			}
		}

		unsafe void GlDrawAreaMain_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			// A move with the left button held turns the camera by the move, a degree a pixel.
			if (e.Button == MouseButtons.Left && m_View != null) {
				Camera_fn Rotate = (Camera_fn)Marshal.GetDelegateForFunctionPointer((IntPtr)(void*)(&m_View->Camera)->Rotate, typeof(Camera_fn));
				Rotate(&m_View->Camera, e.X - m_MousePos.X, e.Y - m_MousePos.Y);
				GlDrawAreaMain.Draw();
			}
			m_MousePos = e.Location;
		}

		void Form1_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// Escape closes through Form1_FormClosing's question, as File > Exit does.
			if (e.KeyCode == Keys.Escape) {
				Close();
			}
		}
	};

}
