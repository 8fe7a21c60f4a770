// Stand-in for ViewMain, the native OpenGL view, which is not rebuilt here. It keeps the byte
// layout that Form1 writes into (light at 164, object at 388, flags at 392 to 398) and draws a
// plain picture from its own state, with no lighting model: the object as a flat outline filled
// with ambient + diffuse + emission, and one caption line of the remaining state.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using lib_cg;

namespace lib_gl
{
	public unsafe delegate void ViewMain_fn(ViewMain* view, int flags);
	public unsafe delegate void ViewMain_Draw_fn(ViewMain* view, CHwndDC* dc);
	public unsafe delegate void ViewMain_Resize_fn(ViewMain* view, int width, int height);

	[StructLayout(LayoutKind.Explicit, Size = 400)]
	public unsafe struct ViewMain
	{
		/// <summary>ViewMain_fn(view, flags): bit 1 of flags frees the view.</summary>
		[FieldOffset(0)] public IntPtr Deinit;
		/// <summary>ViewMain_Draw_fn(view, dc): draws into the DC's window.</summary>
		[FieldOffset(8)] public IntPtr Draw;
		/// <summary>ViewMain_Resize_fn(view, width, height): sets the picture's size.</summary>
		[FieldOffset(16)] public IntPtr Resize;
		[FieldOffset(24)] public int Width;
		[FieldOffset(28)] public int Height;
		[FieldOffset(32)] public Material Material;
		[FieldOffset(104)] public Camera Camera;
		[FieldOffset(164)] public sbyte DirectionalLight;
		[FieldOffset(388)] public int DrawObject;
		[FieldOffset(392)] public bool Transparent;
		[FieldOffset(393)] public bool Optionals;
		[FieldOffset(394)] public bool WhiteBase;
		[FieldOffset(397)] public bool Shadow;
		[FieldOffset(398)] public sbyte PixelShader;

		static readonly ViewMain_fn s_Deinit = DoDeinit;
		static readonly ViewMain_Draw_fn s_Draw = DoDraw;
		static readonly ViewMain_Resize_fn s_Resize = DoResize;

		/// <summary>A new view as the menu's starting checkmarks say, with OpenGL's default material.</summary>
		public static ViewMain* Create()
		{
			ViewMain* view = (ViewMain*)Marshal.AllocHGlobal(sizeof(ViewMain));
			*view = new ViewMain();
			view->Deinit = Marshal.GetFunctionPointerForDelegate(s_Deinit);
			view->Draw = Marshal.GetFunctionPointerForDelegate(s_Draw);
			view->Resize = Marshal.GetFunctionPointerForDelegate(s_Resize);
			SetColor(&view->Material.Ambient, 0.2f, 0.2f, 0.2f, 1.0f);
			SetColor(&view->Material.Diffuse, 0.8f, 0.8f, 0.8f, 1.0f);
			SetColor(&view->Material.Specular, 0.0f, 0.0f, 0.0f, 1.0f);
			SetColor(&view->Material.Emission, 0.0f, 0.0f, 0.0f, 1.0f);
			Camera.Init(&view->Camera, 200.0f);
			view->DirectionalLight = 1;
			view->Optionals = true;
			view->WhiteBase = true;
			view->Shadow = true;
			view->PixelShader = 1;
			return view;
		}

		static void SetColor(Color4f* color, float r, float g, float b, float a)
		{
			color->R = r;
			color->G = g;
			color->B = b;
			color->A = a;
		}

		static void DoDeinit(ViewMain* view, int flags)
		{
			if ((flags & 1) != 0) {
				Marshal.FreeHGlobal((IntPtr)view);
			}
		}

		static void DoResize(ViewMain* view, int width, int height)
		{
			view->Width = width;
			view->Height = height;
		}

		static void DoDraw(ViewMain* view, CHwndDC* dc)
		{
			Control window = Control.FromHandle(dc->Hwnd);
			if (window == null || view->Width <= 0 || view->Height <= 0) {
				return;
			}
			using (Bitmap picture = new Bitmap(view->Width, view->Height)) {
				using (Graphics g = Graphics.FromImage(picture)) {
					Paint(view, g);
				}
				using (Graphics g = window.CreateGraphics()) {
					g.DrawImageUnscaled(picture, 0, 0);
				}
			}
		}

		static int Level(float value)
		{
			return (int)(Math.Min(1.0f, Math.Max(0.0f, value)) * 255.0f);
		}

		static void Paint(ViewMain* view, Graphics g)
		{
			Material* m = &view->Material;
			g.SmoothingMode = SmoothingMode.AntiAlias;
			g.Clear(view->WhiteBase ? Color.White : Color.FromArgb(64, 64, 64));

			Color fill = Color.FromArgb(
				view->Transparent ? Level(m->Diffuse.A) : 255,
				Level(m->Ambient.R + m->Diffuse.R + m->Emission.R),
				Level(m->Ambient.G + m->Diffuse.G + m->Emission.G),
				Level(m->Ambient.B + m->Diffuse.B + m->Emission.B));
			float r = Math.Min(view->Width, view->Height) * 50.0f / view->Camera.Distance;
			float x = view->Width / 2.0f, y = view->Height / 2.0f;
			using (GraphicsPath outline = new GraphicsPath(FillMode.Winding))
			using (Brush brush = new SolidBrush(fill)) {
				switch (view->DrawObject) {
				case 0:
					outline.AddEllipse(x - r, y - r, 2 * r, 2 * r);
					break;
				case 1:
					outline.AddEllipse(x - r, y - 0.7f * r, 2 * r, 1.5f * r);
					outline.AddEllipse(x - 0.3f * r, y - 0.95f * r, 0.6f * r, 0.4f * r);
					outline.AddPolygon(new PointF[] { new PointF(x + 0.9f * r, y + 0.3f * r), new PointF(x + 1.6f * r, y - 0.8f * r), new PointF(x + 0.8f * r, y - 0.2f * r) });
					outline.AddPolygon(new PointF[] { new PointF(x - 1.4f * r, y), new PointF(x - 0.9f * r, y + 0.3f * r), new PointF(x - 0.9f * r, y - 0.4f * r) });
					break;
				case 2:
					outline.FillMode = FillMode.Alternate;
					outline.AddEllipse(x - r, y - 0.6f * r, 2 * r, 1.2f * r);
					outline.AddEllipse(x - 0.45f * r, y - 0.2f * r, 0.9f * r, 0.4f * r);
					break;
				case 3:
					outline.AddPolygon(new PointF[] { new PointF(x, y - r), new PointF(x + 0.87f * r, y - 0.5f * r), new PointF(x + 0.87f * r, y + 0.5f * r), new PointF(x, y + r), new PointF(x - 0.87f * r, y + 0.5f * r), new PointF(x - 0.87f * r, y - 0.5f * r) });
					outline.AddLine(x, y, x, y + r);
					break;
				default:
					outline.AddPolygon(new PointF[] { new PointF(x - 0.6f * r, y - 0.4f * r), new PointF(x + 1.2f * r, y - 0.4f * r), new PointF(x + 0.6f * r, y + 0.4f * r), new PointF(x - 1.2f * r, y + 0.4f * r) });
					break;
				}
				g.FillPath(brush, outline);
				g.DrawPath(view->WhiteBase ? Pens.Black : Pens.White, outline);
			}

			string caption = string.Format("{0} light, {1} shader, shadow {2}, axes {3}, shininess {4:0.0}, camera distance {5:0.0} yaw {6:0} pitch {7:0}",
				view->DirectionalLight != 0 ? "directional" : "point",
				view->PixelShader != 0 ? "pixel" : "vertex",
				view->Shadow ? "on" : "off",
				view->Optionals ? "on" : "off",
				m->Shininess, view->Camera.Distance, view->Camera.Yaw, view->Camera.Pitch);
			g.DrawString(caption, SystemFonts.DefaultFont, view->WhiteBase ? Brushes.Black : Brushes.White, new RectangleF(4.0f, 4.0f, view->Width - 8.0f, view->Height - 8.0f));
		}
	}
}
