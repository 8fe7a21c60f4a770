/*
 * Edits a lighting material held by a native view and previews it in an OpenGL draw area. m_View
 * and m_Hdc point at native structures: fields are read and written at raw byte offsets, and
 * functions are called through their stored function pointers. Data moves in two directions.
 * Colour bar and shininess edits go through UpdateSceneMaterial into m_View->Material and then
 * trigger a redraw. A load from a file, a drop or the file list runs LoadMaterial, redraws, and
 * then copies the material back into the controls with UpdateColorControl. The menu handlers write
 * through m_View without checking it for null, so they rely on it being set before any menu is
 * used.
 */
namespace MaterialViewer {
	using System;
	using System.IO;
	using System.Drawing;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using GuiUtil;
	using ColorControl;
	using lib_cg;
	using lib_gl;

	public partial class Form1 : System.Windows.Forms.Form {
		private GuiUtil.DrawArea GlDrawAreaMain;
		private System.Windows.Forms.Panel panel1;
		private ColorControl.ColorBars colorsEmissive;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.TrackBar trkSpecularShininess;
		private System.Windows.Forms.TextBox txtSpecularShininess;
		private System.Windows.Forms.Panel panel2;
		private System.Windows.Forms.Button btnSpecularShininess;
		private ColorControl.ColorBars colorsSpecular;
		private ColorControl.ColorBars colorsAmbient;
		private ColorControl.ColorBars colorsDiffuse;
		private System.Windows.Forms.MenuStrip MenuStripMain;
		private System.Windows.Forms.ToolStripMenuItem MenuItemFile;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
		private System.Windows.Forms.ToolStripMenuItem MenuItemFile_Exit;
		private System.Windows.Forms.StatusStrip StatusStripMain;
		private System.Windows.Forms.ToolStripStatusLabel toolStripStatusLabel1;
		private System.Windows.Forms.ToolStripMenuItem MenuItemFile_LoadMaterial;
		private System.Windows.Forms.ToolStripMenuItem MenuItemFile_SaveMaterial;
		private System.Windows.Forms.ToolStripMenuItem MenuItemView;
		private System.Windows.Forms.ToolStripMenuItem MenuItemView_Transparent;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
		private System.Windows.Forms.ToolStripMenuItem MenuItemView_DirectionalLight;
		private System.Windows.Forms.ToolStripMenuItem MenuItemView_PointLight;
		private System.Windows.Forms.ToolStripMenuItem MenuItemDrawObject;
		private System.Windows.Forms.ToolStripMenuItem MenuItemDrawObject_Sphere;
		private System.Windows.Forms.ToolStripMenuItem MenuItemDrawObject_Teapot;
		private System.Windows.Forms.ToolStripMenuItem MenuItemDrawObject_Torus;
		private System.Windows.Forms.ToolStripMenuItem MenuItemDrawObject_Cube;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem MenuItemViewShader_Phong;
		private System.Windows.Forms.ToolStripMenuItem MenuItemViewShader_Vertex;
		private System.Windows.Forms.ToolStripMenuItem MenuItemDrawObject_Plane;
		private System.Windows.Forms.ToolStripMenuItem MenuItemView_Optionals;
		private System.Windows.Forms.ToolStripMenuItem MenuItemView_WhiteBase;
		private System.Windows.Forms.ToolStripMenuItem MenuItemFile_ShowPresetFileList;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem4;
		private System.Windows.Forms.ToolStripMenuItem MenuItemFile_ShowFileList;
		private System.Windows.Forms.ToolStripMenuItem MenuItemGenCode;
		private System.Windows.Forms.ToolStripMenuItem MenuItemGenCode_OpenGL;
		private System.Windows.Forms.ToolStripMenuItem MenuItemView_ShowShadow;

		/// <summary>
		/// Native view that holds the Material, the Camera and the flag bytes the menus poke at
		/// fixed offsets. Form1_FormClosed releases it through its Deinit pointer.
		/// </summary>
		unsafe ViewMain* m_View;
		/// <summary>
		/// Native device context whose EndGL pointer is called on close, after the view has been
		/// deinitialised.
		/// </summary>
		unsafe CHwndDC* m_Hdc;
		/// <summary>
		/// File list window shared by the drop, preset and show-list handlers. SetPath changes the
		/// folder it lists, and Show reopens it owned by this form.
		/// </summary>
		FormFileListBox m_FileListBox;

		/// <summary>
		/// Designer container that Dispose releases. InitializeComponent never assigns it, so it
		/// stays null unless components are added to it.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Only builds the controls and wires their events here. Nothing native is created in the
		/// constructor.
		/// </summary>
		public Form1 ()
		{
			InitializeComponent();
		}
		
		
		/// <summary>
		/// Only the designer container is disposed here. The native view and DC are torn down in
		/// Form1_FormClosed, which runs before disposal when the form closes.
		/// </summary>
		protected override void Dispose (bool disposing)
		{
			if (disposing){
				if(components != null){
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		#region Windows フォーム デザイナで生成されたコード 
		/// <summary>
		/// デザイナ サポートに必要なメソッドです。このメソッドの内容を 
		/// コード エディタで変更しないでください。 
		/// </summary>
		private void InitializeComponent(){
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
			this.panel1 = new System.Windows.Forms.Panel();
			this.colorsEmissive = new ColorControl.ColorBars();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.panel2 = new System.Windows.Forms.Panel();
			this.trkSpecularShininess = new System.Windows.Forms.TrackBar();
			this.txtSpecularShininess = new System.Windows.Forms.TextBox();
			this.btnSpecularShininess = new System.Windows.Forms.Button();
			this.colorsSpecular = new ColorControl.ColorBars();
			this.groupBox3 = new System.Windows.Forms.GroupBox();
			this.colorsDiffuse = new ColorControl.ColorBars();
			this.groupBox4 = new System.Windows.Forms.GroupBox();
			this.colorsAmbient = new ColorControl.ColorBars();
			this.GlDrawAreaMain = new GuiUtil.DrawArea();
			this.MenuStripMain = new System.Windows.Forms.MenuStrip();
			this.MenuItemFile = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemFile_LoadMaterial = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemFile_SaveMaterial = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemFile_ShowFileList = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemFile_ShowPresetFileList = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemFile_Exit = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemView = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemView_Transparent = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemView_Optionals = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemView_WhiteBase = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemView_DirectionalLight = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemView_PointLight = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemView_ShowShadow = new System.Windows.Forms.ToolStripMenuItem();
			this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
			this.MenuItemViewShader_Phong = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemViewShader_Vertex = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemDrawObject = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemDrawObject_Sphere = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemDrawObject_Teapot = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemDrawObject_Torus = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemDrawObject_Cube = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemDrawObject_Plane = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemGenCode = new System.Windows.Forms.ToolStripMenuItem();
			this.MenuItemGenCode_OpenGL = new System.Windows.Forms.ToolStripMenuItem();
			this.StatusStripMain = new System.Windows.Forms.StatusStrip();
			this.toolStripStatusLabel1 = new System.Windows.Forms.ToolStripStatusLabel();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.panel2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkSpecularShininess)).BeginInit();
			this.groupBox3.SuspendLayout();
			this.groupBox4.SuspendLayout();
			this.MenuStripMain.SuspendLayout();
			this.StatusStripMain.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.groupBox2);
			this.panel1.Controls.Add(this.groupBox3);
			this.panel1.Controls.Add(this.groupBox4);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Right;
			this.panel1.Location = new System.Drawing.Point(392, 24);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(257, 439);
			this.panel1.TabIndex = 3;
			// 
			// colorsEmissive
			// 
			this.colorsEmissive.Dock = System.Windows.Forms.DockStyle.Top;
			this.colorsEmissive.Location = new System.Drawing.Point(3, 15);
			this.colorsEmissive.Name = "colorsEmissive";
			this.colorsEmissive.Size = new System.Drawing.Size(251, 84);
			this.colorsEmissive.TabIndex = 0;
			this.colorsEmissive.ColorChanged += new System.EventHandler(this.ColorBars_ColorChanged);
			// 
			// groupBox1
			// 
			this.groupBox1.Controls.Add(this.colorsEmissive);
			this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox1.Location = new System.Drawing.Point(0, 326);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(257, 101);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "emission";
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.panel2);
			this.groupBox2.Controls.Add(this.colorsSpecular);
			this.groupBox2.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox2.Location = new System.Drawing.Point(0, 202);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(257, 124);
			this.groupBox2.TabIndex = 5;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "specular";
			// 
			// panel2
			// 
			this.panel2.Controls.Add(this.trkSpecularShininess);
			this.panel2.Controls.Add(this.txtSpecularShininess);
			this.panel2.Controls.Add(this.btnSpecularShininess);
			this.panel2.Dock = System.Windows.Forms.DockStyle.Top;
			this.panel2.Location = new System.Drawing.Point(3, 99);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(251, 21);
			this.panel2.TabIndex = 4;
			// 
			// trkSpecularShininess
			// 
			this.trkSpecularShininess.AutoSize = false;
			this.trkSpecularShininess.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trkSpecularShininess.Location = new System.Drawing.Point(0, 0);
			this.trkSpecularShininess.Name = "trkSpecularShininess";
			this.trkSpecularShininess.Size = new System.Drawing.Size(150, 21);
			this.trkSpecularShininess.TabIndex = 1;
			this.trkSpecularShininess.Scroll += new System.EventHandler(this.trkSpecularShininess_Scroll);
			// 
			// txtSpecularShininess
			// 
			this.txtSpecularShininess.Dock = System.Windows.Forms.DockStyle.Right;
			this.txtSpecularShininess.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(128)));
			this.txtSpecularShininess.Location = new System.Drawing.Point(150, 0);
			this.txtSpecularShininess.Name = "txtSpecularShininess";
			this.txtSpecularShininess.ReadOnly = true;
			this.txtSpecularShininess.Size = new System.Drawing.Size(57, 23);
			this.txtSpecularShininess.TabIndex = 2;
			// 
			// btnSpecularShininess
			// 
			this.btnSpecularShininess.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnSpecularShininess.Enabled = false;
			this.btnSpecularShininess.Location = new System.Drawing.Point(207, 0);
			this.btnSpecularShininess.Name = "btnSpecularShininess";
			this.btnSpecularShininess.Size = new System.Drawing.Size(44, 21);
			this.btnSpecularShininess.TabIndex = 3;
			this.btnSpecularShininess.Text = "mono";
			this.btnSpecularShininess.UseVisualStyleBackColor = true;
			// 
			// colorsSpecular
			// 
			this.colorsSpecular.Dock = System.Windows.Forms.DockStyle.Top;
			this.colorsSpecular.Location = new System.Drawing.Point(3, 15);
			this.colorsSpecular.Name = "colorsSpecular";
			this.colorsSpecular.Size = new System.Drawing.Size(251, 84);
			this.colorsSpecular.TabIndex = 0;
			this.colorsSpecular.ColorChanged += new System.EventHandler(this.ColorBars_ColorChanged);
			// 
			// groupBox3
			// 
			this.groupBox3.Controls.Add(this.colorsDiffuse);
			this.groupBox3.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox3.Location = new System.Drawing.Point(0, 101);
			this.groupBox3.Name = "groupBox3";
			this.groupBox3.Size = new System.Drawing.Size(257, 101);
			this.groupBox3.TabIndex = 5;
			this.groupBox3.TabStop = false;
			this.groupBox3.Text = "diffuse";
			// 
			// colorsDiffuse
			// 
			this.colorsDiffuse.Dock = System.Windows.Forms.DockStyle.Top;
			this.colorsDiffuse.Location = new System.Drawing.Point(3, 15);
			this.colorsDiffuse.Name = "colorsDiffuse";
			this.colorsDiffuse.Size = new System.Drawing.Size(251, 84);
			this.colorsDiffuse.TabIndex = 0;
			this.colorsDiffuse.ColorChanged += new System.EventHandler(this.ColorBars_ColorChanged);
			// 
			// groupBox4
			// 
			this.groupBox4.Controls.Add(this.colorsAmbient);
			this.groupBox4.Dock = System.Windows.Forms.DockStyle.Top;
			this.groupBox4.Location = new System.Drawing.Point(0, 0);
			this.groupBox4.Name = "groupBox4";
			this.groupBox4.Size = new System.Drawing.Size(257, 101);
			this.groupBox4.TabIndex = 5;
			this.groupBox4.TabStop = false;
			this.groupBox4.Text = "ambiend";
			// 
			// colorsAmbient
			// 
			this.colorsAmbient.Dock = System.Windows.Forms.DockStyle.Top;
			this.colorsAmbient.Location = new System.Drawing.Point(3, 15);
			this.colorsAmbient.Name = "colorsAmbient";
			this.colorsAmbient.Size = new System.Drawing.Size(251, 84);
			this.colorsAmbient.TabIndex = 0;
			this.colorsAmbient.ColorChanged += new System.EventHandler(this.ColorBars_ColorChanged);
			// 
			// GlDrawAreaMain
			// 
			this.GlDrawAreaMain.BackColor = System.Drawing.SystemColors.ControlDark;
			this.GlDrawAreaMain.Dock = System.Windows.Forms.DockStyle.Fill;
			this.GlDrawAreaMain.Location = new System.Drawing.Point(0, 24);
			this.GlDrawAreaMain.Name = "GlDrawAreaMain";
			this.GlDrawAreaMain.Size = new System.Drawing.Size(392, 439);
			this.GlDrawAreaMain.TabIndex = 2;
			this.GlDrawAreaMain.MouseMove += new System.Windows.Forms.MouseEventHandler(this.GlDrawAreaMain_MouseMove);
			this.GlDrawAreaMain.RaisedPaint += new System.EventHandler(this.GlDrawAreaMain_RaisedPaint);
			this.GlDrawAreaMain.Resize += new System.EventHandler(this.GlDrawAreaMain_Resize);
			// 
			// MenuStripMain
			// 
			this.MenuStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFile,
            this.MenuItemView,
            this.MenuItemDrawObject,
            this.MenuItemGenCode});
			this.MenuStripMain.Location = new System.Drawing.Point(0, 0);
			this.MenuStripMain.Name = "MenuStripMain";
			this.MenuStripMain.Size = new System.Drawing.Size(649, 24);
			this.MenuStripMain.TabIndex = 4;
			this.MenuStripMain.Text = "menuStrip1";
			// 
			// MenuItemFile
			// 
			this.MenuItemFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemFile_LoadMaterial,
            this.MenuItemFile_SaveMaterial,
            this.toolStripMenuItem1,
            this.MenuItemFile_ShowFileList,
            this.MenuItemFile_ShowPresetFileList,
            this.toolStripMenuItem4,
            this.MenuItemFile_Exit});
			this.MenuItemFile.Name = "MenuItemFile";
			this.MenuItemFile.Size = new System.Drawing.Size(66, 20);
			this.MenuItemFile.Text = "ファイル(&F)";
			// 
			// MenuItemFile_LoadMaterial
			// 
			this.MenuItemFile_LoadMaterial.Name = "MenuItemFile_LoadMaterial";
			this.MenuItemFile_LoadMaterial.Size = new System.Drawing.Size(262, 22);
			this.MenuItemFile_LoadMaterial.Text = "マテリアルを開く(&O)";
			this.MenuItemFile_LoadMaterial.Click += new System.EventHandler(this.MenuItemFile_LoadMaterial_Click);
			// 
			// MenuItemFile_SaveMaterial
			// 
			this.MenuItemFile_SaveMaterial.Name = "MenuItemFile_SaveMaterial";
			this.MenuItemFile_SaveMaterial.Size = new System.Drawing.Size(262, 22);
			this.MenuItemFile_SaveMaterial.Text = "マテリアル保存(&S)";
			this.MenuItemFile_SaveMaterial.Click += new System.EventHandler(this.MenuItemFile_SaveMaterial_Click);
			// 
			// toolStripMenuItem1
			// 
			this.toolStripMenuItem1.Name = "toolStripMenuItem1";
			this.toolStripMenuItem1.Size = new System.Drawing.Size(259, 6);
			// 
			// MenuItemFile_ShowFileList
			// 
			this.MenuItemFile_ShowFileList.Name = "MenuItemFile_ShowFileList";
			this.MenuItemFile_ShowFileList.Size = new System.Drawing.Size(262, 22);
			this.MenuItemFile_ShowFileList.Text = "ファイルリストを表示(&L)";
			this.MenuItemFile_ShowFileList.Click += new System.EventHandler(this.MenuItemFile_ShowFileList_Click);
			// 
			// MenuItemFile_ShowPresetFileList
			// 
			this.MenuItemFile_ShowPresetFileList.Name = "MenuItemFile_ShowPresetFileList";
			this.MenuItemFile_ShowPresetFileList.Size = new System.Drawing.Size(262, 22);
			this.MenuItemFile_ShowPresetFileList.Text = "ファイルリストでプリセットフォルダを表示(&P)";
			this.MenuItemFile_ShowPresetFileList.Click += new System.EventHandler(this.MenuItemFile_ShowPresetFileList_Click);
			// 
			// toolStripMenuItem4
			// 
			this.toolStripMenuItem4.Name = "toolStripMenuItem4";
			this.toolStripMenuItem4.Size = new System.Drawing.Size(259, 6);
			// 
			// MenuItemFile_Exit
			// 
			this.MenuItemFile_Exit.Name = "MenuItemFile_Exit";
			this.MenuItemFile_Exit.Size = new System.Drawing.Size(262, 22);
			this.MenuItemFile_Exit.Text = "終了(&X)";
			this.MenuItemFile_Exit.Click += new System.EventHandler(this.MenuItemFile_Exit_Click);
			// 
			// MenuItemView
			// 
			this.MenuItemView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemView_Transparent,
            this.MenuItemView_Optionals,
            this.MenuItemView_WhiteBase,
            this.toolStripMenuItem3,
            this.MenuItemView_DirectionalLight,
            this.MenuItemView_PointLight,
            this.MenuItemView_ShowShadow,
            this.toolStripMenuItem2,
            this.MenuItemViewShader_Phong,
            this.MenuItemViewShader_Vertex});
			this.MenuItemView.Name = "MenuItemView";
			this.MenuItemView.Size = new System.Drawing.Size(57, 20);
			this.MenuItemView.Text = "表示(&V)";
			// 
			// MenuItemView_Transparent
			// 
			this.MenuItemView_Transparent.Name = "MenuItemView_Transparent";
			this.MenuItemView_Transparent.Size = new System.Drawing.Size(160, 22);
			this.MenuItemView_Transparent.Text = "透過(&A)";
			this.MenuItemView_Transparent.Click += new System.EventHandler(this.MenuItemViewOptions_Clicked);
			// 
			// MenuItemView_Optionals
			// 
			this.MenuItemView_Optionals.Checked = true;
			this.MenuItemView_Optionals.CheckState = System.Windows.Forms.CheckState.Checked;
			this.MenuItemView_Optionals.Name = "MenuItemView_Optionals";
			this.MenuItemView_Optionals.Size = new System.Drawing.Size(160, 22);
			this.MenuItemView_Optionals.Text = "座標軸/光源位置";
			this.MenuItemView_Optionals.Click += new System.EventHandler(this.MenuItemViewOptions_Clicked);
			// 
			// MenuItemView_WhiteBase
			// 
			this.MenuItemView_WhiteBase.Checked = true;
			this.MenuItemView_WhiteBase.CheckState = System.Windows.Forms.CheckState.Checked;
			this.MenuItemView_WhiteBase.Name = "MenuItemView_WhiteBase";
			this.MenuItemView_WhiteBase.Size = new System.Drawing.Size(160, 22);
			this.MenuItemView_WhiteBase.Text = "白色面";
			this.MenuItemView_WhiteBase.Click += new System.EventHandler(this.MenuItemViewOptions_Clicked);
			// 
			// toolStripMenuItem3
			// 
			this.toolStripMenuItem3.Name = "toolStripMenuItem3";
			this.toolStripMenuItem3.Size = new System.Drawing.Size(157, 6);
			// 
			// MenuItemView_DirectionalLight
			// 
			this.MenuItemView_DirectionalLight.Checked = true;
			this.MenuItemView_DirectionalLight.CheckState = System.Windows.Forms.CheckState.Checked;
			this.MenuItemView_DirectionalLight.Name = "MenuItemView_DirectionalLight";
			this.MenuItemView_DirectionalLight.Size = new System.Drawing.Size(160, 22);
			this.MenuItemView_DirectionalLight.Text = "平行光源(&D)";
			this.MenuItemView_DirectionalLight.Click += new System.EventHandler(this.MenuItemViewLightTypes_Click);
			// 
			// MenuItemView_PointLight
			// 
			this.MenuItemView_PointLight.Name = "MenuItemView_PointLight";
			this.MenuItemView_PointLight.Size = new System.Drawing.Size(160, 22);
			this.MenuItemView_PointLight.Text = "点光源(&P)";
			this.MenuItemView_PointLight.Click += new System.EventHandler(this.MenuItemViewLightTypes_Click);
			// 
			// MenuItemView_ShowShadow
			// 
			this.MenuItemView_ShowShadow.Checked = true;
			this.MenuItemView_ShowShadow.CheckState = System.Windows.Forms.CheckState.Checked;
			this.MenuItemView_ShowShadow.Name = "MenuItemView_ShowShadow";
			this.MenuItemView_ShowShadow.Size = new System.Drawing.Size(160, 22);
			this.MenuItemView_ShowShadow.Text = "影(&S)";
			this.MenuItemView_ShowShadow.Click += new System.EventHandler(this.MenuItemViewOptions_Clicked);
			// 
			// toolStripMenuItem2
			// 
			this.toolStripMenuItem2.Name = "toolStripMenuItem2";
			this.toolStripMenuItem2.Size = new System.Drawing.Size(157, 6);
			// 
			// MenuItemViewShader_Phong
			// 
			this.MenuItemViewShader_Phong.Checked = true;
			this.MenuItemViewShader_Phong.CheckState = System.Windows.Forms.CheckState.Checked;
			this.MenuItemViewShader_Phong.Name = "MenuItemViewShader_Phong";
			this.MenuItemViewShader_Phong.Size = new System.Drawing.Size(160, 22);
			this.MenuItemViewShader_Phong.Text = "ピクセルシェーダ(&F)";
			this.MenuItemViewShader_Phong.Click += new System.EventHandler(this.MenuItemViewShaderType_Click);
			// 
			// MenuItemViewShader_Vertex
			// 
			this.MenuItemViewShader_Vertex.Name = "MenuItemViewShader_Vertex";
			this.MenuItemViewShader_Vertex.Size = new System.Drawing.Size(160, 22);
			this.MenuItemViewShader_Vertex.Text = "頂点シェーダ(&V)";
			this.MenuItemViewShader_Vertex.Click += new System.EventHandler(this.MenuItemViewShaderType_Click);
			// 
			// MenuItemDrawObject
			// 
			this.MenuItemDrawObject.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemDrawObject_Sphere,
            this.MenuItemDrawObject_Teapot,
            this.MenuItemDrawObject_Torus,
            this.MenuItemDrawObject_Cube,
            this.MenuItemDrawObject_Plane});
			this.MenuItemDrawObject.Name = "MenuItemDrawObject";
			this.MenuItemDrawObject.Size = new System.Drawing.Size(108, 20);
			this.MenuItemDrawObject.Text = "表示オブジェクト(&O)";
			// 
			// MenuItemDrawObject_Sphere
			// 
			this.MenuItemDrawObject_Sphere.Checked = true;
			this.MenuItemDrawObject_Sphere.CheckState = System.Windows.Forms.CheckState.Checked;
			this.MenuItemDrawObject_Sphere.Name = "MenuItemDrawObject_Sphere";
			this.MenuItemDrawObject_Sphere.Size = new System.Drawing.Size(122, 22);
			this.MenuItemDrawObject_Sphere.Text = "球(&S)";
			this.MenuItemDrawObject_Sphere.Click += new System.EventHandler(this.MenuItemDrawObjects_Clicked);
			// 
			// MenuItemDrawObject_Teapot
			// 
			this.MenuItemDrawObject_Teapot.Name = "MenuItemDrawObject_Teapot";
			this.MenuItemDrawObject_Teapot.Size = new System.Drawing.Size(122, 22);
			this.MenuItemDrawObject_Teapot.Text = "ポット(&P)";
			this.MenuItemDrawObject_Teapot.Click += new System.EventHandler(this.MenuItemDrawObjects_Clicked);
			// 
			// MenuItemDrawObject_Torus
			// 
			this.MenuItemDrawObject_Torus.Name = "MenuItemDrawObject_Torus";
			this.MenuItemDrawObject_Torus.Size = new System.Drawing.Size(122, 22);
			this.MenuItemDrawObject_Torus.Text = "トーラス(&T)";
			this.MenuItemDrawObject_Torus.Click += new System.EventHandler(this.MenuItemDrawObjects_Clicked);
			// 
			// MenuItemDrawObject_Cube
			// 
			this.MenuItemDrawObject_Cube.Name = "MenuItemDrawObject_Cube";
			this.MenuItemDrawObject_Cube.Size = new System.Drawing.Size(122, 22);
			this.MenuItemDrawObject_Cube.Text = "立方体(&C)";
			this.MenuItemDrawObject_Cube.Click += new System.EventHandler(this.MenuItemDrawObjects_Clicked);
			// 
			// MenuItemDrawObject_Plane
			// 
			this.MenuItemDrawObject_Plane.Name = "MenuItemDrawObject_Plane";
			this.MenuItemDrawObject_Plane.Size = new System.Drawing.Size(122, 22);
			this.MenuItemDrawObject_Plane.Text = "平面(&F)";
			this.MenuItemDrawObject_Plane.Click += new System.EventHandler(this.MenuItemDrawObjects_Clicked);
			// 
			// MenuItemGenCode
			// 
			this.MenuItemGenCode.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.MenuItemGenCode_OpenGL});
			this.MenuItemGenCode.Name = "MenuItemGenCode";
			this.MenuItemGenCode.Size = new System.Drawing.Size(84, 20);
			this.MenuItemGenCode.Text = "コード生成(&G)";
			// 
			// MenuItemGenCode_OpenGL
			// 
			this.MenuItemGenCode_OpenGL.Name = "MenuItemGenCode_OpenGL";
			this.MenuItemGenCode_OpenGL.Size = new System.Drawing.Size(126, 22);
			this.MenuItemGenCode_OpenGL.Text = "OpenGL(&O)";
			this.MenuItemGenCode_OpenGL.Click += new System.EventHandler(this.MenuItemGenCode_OpenGL_Click);
			// 
			// StatusStripMain
			// 
			this.StatusStripMain.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toolStripStatusLabel1});
			this.StatusStripMain.Location = new System.Drawing.Point(0, 463);
			this.StatusStripMain.Name = "StatusStripMain";
			this.StatusStripMain.Size = new System.Drawing.Size(649, 22);
			this.StatusStripMain.TabIndex = 5;
			this.StatusStripMain.Text = "statusStrip1";
			// 
			// toolStripStatusLabel1
			// 
			this.toolStripStatusLabel1.Name = "toolStripStatusLabel1";
			this.toolStripStatusLabel1.Size = new System.Drawing.Size(114, 17);
			this.toolStripStatusLabel1.Text = "toolStripStatusLabel1";
			// 
			// Form1
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(649, 485);
			this.Controls.Add(this.GlDrawAreaMain);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.MenuStripMain);
			this.Controls.Add(this.StatusStripMain);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.KeyPreview = true;
			this.MainMenuStrip = this.MenuStripMain;
			this.Name = "Form1";
			this.Text = "MaterialViewer";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.DragDrop += new System.Windows.Forms.DragEventHandler(this.Form1_DragDrop);
			this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
			this.DragEnter += new System.Windows.Forms.DragEventHandler(this.Form1_DragEnter);
			this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.panel2.ResumeLayout(false);
			this.panel2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkSpecularShininess)).EndInit();
			this.groupBox3.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.MenuStripMain.ResumeLayout(false);
			this.MenuStripMain.PerformLayout();
			this.StatusStripMain.ResumeLayout(false);
			this.StatusStripMain.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion


		//--------------------------------------------------------
		//	window proc

		void Form1_FormClosing(object sender, System.Windows.Forms.FormClosingEventArgs e)
		{
			// Closing goes ahead only on Yes. Any other answer cancels the close, so FormClosed
			// and native teardown do not run.
			if (MessageBox.Show("終了しますか？", "", MessageBoxButtons.YesNo) != DialogResult.Yes) {
				e.Cancel = true;
			} else {
				e.Cancel = false;
			}
		}
		/// <summary>
		/// Runs only when FormClosing did not cancel. Both native calls get 1 as their second
		/// argument.
		/// </summary>
		unsafe void Form1_FormClosed(object sender, System.Windows.Forms.FormClosedEventArgs e)
		{
			if (m_View != null) {
				// The native view is deinitialised through its own function pointer before the
				// DC's EndGL is called. Each step is skipped when its pointer is null.
				ViewMain_fn Deinit = (ViewMain_fn)Marshal.GetDelegateForFunctionPointer((IntPtr)(void*)m_View->Deinit, typeof(ViewMain_fn));
				// The view pointer itself is passed as the first argument, together with the 1.
				Deinit(m_View, 1);
			}
			if (m_Hdc != null) {
				// Same pattern for the DC: the pointer read from its EndGL field is turned into a
				// delegate and called with the DC itself.
				CHwndDC__fn EndGL = (CHwndDC__fn)Marshal.GetDelegateForFunctionPointer((IntPtr)(void*)m_Hdc->EndGL, typeof(CHwndDC__fn));
				EndGL(m_Hdc, 1);
			}
		}

		void Form1_DragEnter(object sender, System.Windows.Forms.DragEventArgs e)
		{
			if( e.Data.GetDataPresent( DataFormats.FileDrop )) {
				// Only file drops are accepted. Without this, DragDrop would never fire for files.
				e.Effect = DragDropEffects.All;
			}
		}

		void Form1_DragDrop(object sender, System.Windows.Forms.DragEventArgs e)
		{
			// Focus is taken back first, so keys reach the form (KeyPreview is on) after the drop
			// ends.
			Focus();
			string[] files = e.Data.GetData( DataFormats.FileDrop ) as string[];
			// Only the first dropped path is used. A .maxml file loads as a material, and a
			// directory opens in the file list. Anything else is ignored.
			if (Path.GetExtension(files[0]).ToLower() == ".maxml") {
				LoadMaterial(files[0]);
				toolStripStatusLabel1.Text = "Load : " + files[0];
				// The scene is redrawn with the loaded material, and then the colour bars and
				// shininess bar are refreshed from it, so the controls match the file.
				SceneUpdate();
				UpdateColorControl();

			} else if (Directory.Exists(files[0])) {
				// The path is set before Show so the list opens on the dropped folder rather than
				// its previous one.
				m_FileListBox.SetPath(files[0]);
				m_FileListBox.Show(this);
				m_FileListBox.Focus();
			}
		}

		/// <summary>
		/// Takes the same steps as a drop or a menu load: load, report in the status bar, redraw,
		/// then refresh the controls from the loaded material.
		/// </summary>
		private void FileDialog_FileSelected(object sender, FileListDialogEventArgs e) {
			LoadMaterial(e.FullPath);
			toolStripStatusLabel1.Text = "Load : " + e.FullPath;
			SceneUpdate();
			UpdateColorControl();
		}


		/// <summary>
		/// Nothing is saved if the dialog is cancelled. The using block disposes the dialog either
		/// way, and the suggested name is material.maxml.
		/// </summary>
		void MenuItemFile_SaveMaterial_Click(object sender, System.EventArgs e)
		{
			using (SaveFileDialog dialog = new SaveFileDialog()) {
				dialog.Filter = "*.maxml|*.maxml|*.*|*.*";
				dialog.FileName = "material.maxml";
				if (dialog.ShowDialog() == DialogResult.OK) {
					SaveMaterial( dialog.FileName );
					toolStripStatusLabel1.Text = "Saved : " + dialog.FileName;
				}
			}
		}

		/// <summary>
		/// Uses the same filter as saving but suggests no name. Cancelling leaves the material and
		/// controls untouched.
		/// </summary>
		void MenuItemFile_LoadMaterial_Click(object sender, System.EventArgs e)
		{
			using (OpenFileDialog dialog = new OpenFileDialog()) {
				dialog.Filter = "*.maxml|*.maxml|*.*|*.*";
				if (dialog.ShowDialog() == DialogResult.OK) {
					LoadMaterial( dialog.FileName );
					toolStripStatusLabel1.Text = "Load : " + dialog.FileName;
					SceneUpdate();
					UpdateColorControl();
				}
			}
		}

		/// <summary>
		/// Reopens the list on whatever folder it last showed, without changing its path.
		/// </summary>
		void MenuItemFile_ShowFileList_Click(object sender, System.EventArgs e)
		{
			m_FileListBox.Show(this);
			m_FileListBox.Focus();
		}

		void MenuItemFile_ShowPresetFileList_Click(object sender, System.EventArgs e)
		{
			// The preset folder is PresetDatas beside the executable. GetFullPath normalises the
			// joined path before it is handed to the list.
			string dir = Path.GetFullPath(Application.StartupPath + "\\PresetDatas");
			m_FileListBox.SetPath(dir);
			m_FileListBox.Show(this);
			m_FileListBox.Focus();
		}

		void MenuItemFile_Exit_Click(object sender, System.EventArgs e)
		{
			// Close raises FormClosing, which asks for confirmation, so Exit can still be
			// cancelled by answering No.
			Close();
		}

		unsafe void MenuItemViewOptions_Clicked(object sender, System.EventArgs e)
		{
			// Only the sender's check is flipped. All four view flags are then rewritten from the
			// menu state, so the bytes in the view always mirror the checkmarks. The byte offsets
			// must match the native ViewMain layout.
			ToolStripMenuItem MenuItem = (ToolStripMenuItem)sender;
			// The flip happens before the flag bytes are written, so they receive the new state.
			// Offsets 395 and 396 lie between the written flags and are left alone.
			MenuItem.Checked = !(MenuItem.Checked);
		
			*(bool*)((Byte*)m_View + 392) = (MenuItemView_Transparent.Checked != false);
			*(bool*)((Byte*)m_View + 393) = (MenuItemView_Optionals.Checked != false);
			*(bool*)((Byte*)m_View + 394) = (MenuItemView_WhiteBase.Checked != false);
			*(bool*)((Byte*)m_View + 397) = (MenuItemView_ShowShadow.Checked != false);
			SceneUpdate();
		}

		unsafe void MenuItemViewLightTypes_Click(object sender, System.EventArgs e)
		{
			// The light menu acts as a radio group: only the sender stays checked. Directional
			// writes 1 and point writes 0 into the same byte of the view.
			MenuItemView_DirectionalLight.Checked = (MenuItemView_DirectionalLight == sender);
			MenuItemView_PointLight.Checked = (MenuItemView_PointLight == sender);

			// After the radio assignment exactly one of the two items is checked, so exactly one
			// of these writes runs.
			if (MenuItemView_DirectionalLight.Checked) {
				*(sbyte*)((Byte*)m_View + 164) = 1;
			}
			if (MenuItemView_PointLight.Checked) {
				*(sbyte*)((Byte*)m_View + 164) = 0;
			}
		
			// The new light type appears only after this redraw. Nothing else is refreshed.
			SceneUpdate();
		}


		unsafe void MenuItemViewShaderType_Click(object sender, System.EventArgs e)
		{
			// The shader menu is also a radio group. Phong writes 1 and vertex writes 0 at one
			// byte of the view.
			MenuItemViewShader_Phong.Checked = (MenuItemViewShader_Phong == sender);
			MenuItemViewShader_Vertex.Checked = (MenuItemViewShader_Vertex == sender);

			if (MenuItemViewShader_Phong.Checked) {
				*(sbyte*)((Byte*)m_View + 398) = 1;
			}
			if (MenuItemViewShader_Vertex.Checked) {
				*(sbyte*)((Byte*)m_View + 398) = 0;
			}
		
			SceneUpdate();
		}


		unsafe void MenuItemDrawObjects_Clicked(object sender, System.EventArgs e)
		{
			// The object menu is a radio group too. The checked item stores its index, 0 to 4
			// (sphere, teapot, torus, cube, plane), as an int in the view.
			MenuItemDrawObject_Sphere.Checked = (MenuItemDrawObject_Sphere == sender);
			MenuItemDrawObject_Teapot.Checked = (MenuItemDrawObject_Teapot == sender);
			MenuItemDrawObject_Torus.Checked = (MenuItemDrawObject_Torus == sender);
			MenuItemDrawObject_Cube.Checked = (MenuItemDrawObject_Cube == sender);
			MenuItemDrawObject_Plane.Checked = (MenuItemDrawObject_Plane == sender);

			// Only one item can be checked after the assignments above, so exactly one index is
			// written. For example, clicking the torus stores 2.
			if (MenuItemDrawObject_Sphere.Checked) {
				*(int*)((Byte*)m_View + 388) = 0;
			}
			if (MenuItemDrawObject_Teapot.Checked) {
				*(int*)((Byte*)m_View + 388) = 1;
			}
			if (MenuItemDrawObject_Torus.Checked) {
				*(int*)((Byte*)m_View + 388) = 2;
			}
			if (MenuItemDrawObject_Cube.Checked) {
				*(int*)((Byte*)m_View + 388) = 3;
			}
			if (MenuItemDrawObject_Plane.Checked) {
				*(int*)((Byte*)m_View + 388) = 4;
			}
		
			SceneUpdate();
		}


		unsafe void MenuItemGenCode_OpenGL_Click(object sender, System.EventArgs e)
		{
            // Starting from null is harmless because string concatenation treats null as empty, so
            // the first append yields just the header line.
            String text = null;
            // This points into the material held by the native view. The values emitted are the
            // ones current at the moment of the click.
            Material* material = &m_View->Material;

			// The generated function sets every material property on both faces with glMaterialfv.
			// Each colour is an RGBA array, and shininess is a one-element array.
			text += "// MaterialViewer generated code (" + System.DateTime.Now.ToString() + ")" + "\r\n";
			text += "void SetMaterial()" + "\r\n";
			text += "{" + "\r\n";
			text += "  " + "GLenum face_type = GL_FRONT_AND_BACK;" + "\r\n";

			// Each component is appended with float's default formatting, so 0.2 appears as 0.2
			// and 1 appears as 1 inside the GLfloat casts.
			float* ambient_R = &material->Ambient.R;
			float* ambient_G = &material->Ambient.G;
			float* ambient_B = &material->Ambient.B;
			float* ambient_A = &material->Ambient.A;
			text += "  " + "GLfloat ambient  [4] = { (GLfloat)" + ambient_R[0] + " , (GLfloat)" + ambient_G[0] + " , (GLfloat)" + ambient_B[0] + " , (GLfloat)" + ambient_A[0] + " };" + "\r\n";

			float* diffuse_R = &material->Diffuse.R;
			float* diffuse_G = &material->Diffuse.G;
			float* diffuse_B = &material->Diffuse.B;
			float* diffuse_A = &material->Diffuse.A;
			text += "  " + "GLfloat diffuse  [4] = { (GLfloat)" + diffuse_R[0] + " , (GLfloat)" + diffuse_G[0] + " , (GLfloat)" + diffuse_B[0] + " , (GLfloat)" + diffuse_A[0] + " };" + "\r\n";

			float* specular_R = &material->Specular.R;
			float* specular_G = &material->Specular.G;
			float* specular_B = &material->Specular.B;
			float* specular_A = &material->Specular.A;
			text += "  " + "GLfloat specular [4] = { (GLfloat)" + specular_R[0] + " , (GLfloat)" + specular_G[0] + " , (GLfloat)" + specular_B[0] + " , (GLfloat)" + specular_A[0] + " };" + "\r\n";

			float* emission_R = &material->Emission.R;
			float* emission_G = &material->Emission.G;
			float* emission_B = &material->Emission.B;
			float* emission_A = &material->Emission.A;
			text += "  " + "GLfloat emission [4] = { (GLfloat)" + emission_R[0] + " , (GLfloat)" + emission_G[0] + " , (GLfloat)" + emission_B[0] + " , (GLfloat)" + emission_A[0] + " };" + "\r\n";

			// Shininess is emitted as a one-element array because glMaterialfv takes a pointer
			// even for this scalar property.
			float shininess = material->Shininess;
			text += "  " + "GLfloat shininess[1] = { (GLfloat)" + shininess + " };" + "\r\n";

			text += "\r\n";
			text += "  " + "glMaterialfv( face_type , GL_AMBIENT   , ambient   );" + "\r\n";
			text += "  " + "glMaterialfv( face_type , GL_DIFFUSE   , diffuse   );" + "\r\n";
			text += "  " + "glMaterialfv( face_type , GL_SPECULAR  , specular  );" + "\r\n";
			text += "  " + "glMaterialfv( face_type , GL_EMISSION  , emission  );" + "\r\n";
			text += "  " + "glMaterialfv( face_type , GL_SHININESS , shininess );" + "\r\n";

			text += "}" + "\r\n";

			// A new viewer is created on every click and shown modeless and owned by this form, so
			// several can be open at once.
			FormGeneratedCodeViewer viewer = new FormGeneratedCodeViewer();
			viewer.SetText(text);
			viewer.Show(this);
		}


		/// <summary>
		/// Every state change funnels through here to redraw the GL area.
		/// </summary>
		void SceneUpdate()
		{
			// Redrawing is delegated to the draw area, whose RaisedPaint handler is wired in
			// InitializeComponent.
			GlDrawAreaMain.Draw();
		}

		unsafe void GlDrawAreaMain_MouseWheel(object sender, MouseEventArgs e)
		{
			//	mouse wheel

			if (e.Delta != 0) {
				// Wheel forward (positive Delta) zooms by -50 and wheel back zooms by +50. The
				// second argument to AddZoom is passed as 10.
				float zoom_value = 50.0f;
				// Only the sign of Delta matters. One notch or several reported in one event both
				// zoom by exactly 50.
				if( e.Delta > 0 )
				{
				  zoom_value = -50.0f;
				}

				// AddZoom is read from the function pointer stored inside the view's Camera, and
				// the camera's address is passed as its first argument.
				Camera_fn AddZoom = (Camera_fn)Marshal.GetDelegateForFunctionPointer((IntPtr)(void*)(&m_View->Camera)->AddZoom, typeof(Camera_fn));
				AddZoom(&m_View->Camera, zoom_value, 10.0f);

				GlDrawAreaMain.Draw();
			}
		}


		/// <summary>
		/// Takes a pointer into native memory. A stored byte of 2 reads as true and is written back
		/// as false (0), and a stored 0 becomes true.
		/// </summary>
		unsafe void flip_bool(bool* value)
		{ 
			// The raw byte is read so that any nonzero value counts as true. The result written
			// back is a canonical bool.
			int flipped = (*(byte*)value == 0) ? 1 : 0;
			*value = (flipped != 0);
		} 

		unsafe void UpdateColorControl()
		{
			// Nothing is done until the native view exists. The controls keep their current values
			// until then.
			if (m_View != null) {
				Material* material = &m_View->Material;

				// These pointers read the native struct directly. The four values are copied into
				// a ColorF before the bar is updated.
				float* ambientR = &material->Ambient.R, ambientG = &material->Ambient.G, ambientB = &material->Ambient.B, ambientA = &material->Ambient.A;
				ColorF ambient = new ColorF(*ambientR, *ambientG, *ambientB, *ambientA);
				// The colour bars are loaded from the material in the order ambient, diffuse,
				// specular, emission. Shininess is set last.
				colorsAmbient.SetColor(ambient);

				float* diffuseR = &material->Diffuse.R, diffuseG = &material->Diffuse.G, diffuseB = &material->Diffuse.B, diffuseA = &material->Diffuse.A;
				ColorF diffuse = new ColorF(*diffuseR, *diffuseG, *diffuseB, *diffuseA);
				colorsDiffuse.SetColor(diffuse);

				float* specularR = &material->Specular.R, specularG = &material->Specular.G, specularB = &material->Specular.B, specularA = &material->Specular.A;
				ColorF specular = new ColorF(*specularR, *specularG, *specularB, *specularA);
				colorsSpecular.SetColor(specular);


				float* emissionR = &material->Emission.R, emissionG = &material->Emission.G, emissionB = &material->Emission.B, emissionA = &material->Emission.A;
				ColorF emission = new ColorF(*emissionR, *emissionG, *emissionB, *emissionA);
				colorsEmissive.SetColor(emission);

				float shininess = material->Shininess;
				// Shininess runs 0 to 128 and maps linearly onto the track bar. With the Maximum of
				// 1280 set in Form1_Load, each step is 0.1: 51.2 gives 512, and 51.25 truncates to 512.
				int tbar_value = (int)(trkSpecularShininess.Maximum * (double)shininess * (1.0 / 128.0));
				// Clamp so that a loaded shininess outside 0 to 128 cannot throw when it is
				// assigned to Value. A shininess of 300 would give 3000 and is pulled back to 1280.
				tbar_value = Math.Min(Math.Max(trkSpecularShininess.Minimum, tbar_value), trkSpecularShininess.Maximum);
				// Setting Value in code does not raise Scroll, so the text box below is updated
				// explicitly instead of by trkSpecularShininess_Scroll.
				trkSpecularShininess.Value = tbar_value;

				// The text is rebuilt from the quantised bar position, not from the stored value.
				// A loaded 51.25 therefore shows as 51.200 (512 * 128 / 1280).
				double showspecular = trkSpecularShininess.Value * 128.0;
				txtSpecularShininess.Text = ((float)(showspecular / trkSpecularShininess.Maximum)).ToString("0.000");
			}
		}

		unsafe void UpdateSceneMaterial()
		{
			// The whole material is copied from the controls on every change, not just the channel
			// that moved. A redraw follows.
			if (m_View != null) {
				Material* material = &m_View->Material;

				// Writes go straight into the native material in the order ambient, diffuse,
				// emission, specular. Each bar supplies red, green, blue and alpha separately.
				float* ambientR = &material->Ambient.R, ambientG = &material->Ambient.G, ambientB = &material->Ambient.B, ambientA = &material->Ambient.A;
				*ambientR = colorsAmbient.GetRed();
				*ambientG = colorsAmbient.GetGreen();
				*ambientB = colorsAmbient.GetBlue();
				*ambientA = colorsAmbient.GetAlpha();

				float* diffuseR = &material->Diffuse.R, diffuseG = &material->Diffuse.G, diffuseB = &material->Diffuse.B, diffuseA = &material->Diffuse.A;
				*diffuseR = colorsDiffuse.GetRed();
				*diffuseG = colorsDiffuse.GetGreen();
				*diffuseB = colorsDiffuse.GetBlue();
				*diffuseA = colorsDiffuse.GetAlpha();

				float* emissionR = &material->Emission.R, emissionG = &material->Emission.G, emissionB = &material->Emission.B, emissionA = &material->Emission.A;
				*emissionR = colorsEmissive.GetRed();
				*emissionG = colorsEmissive.GetGreen();
				*emissionB = colorsEmissive.GetBlue();
				*emissionA = colorsEmissive.GetAlpha();

				float* specularR = &material->Specular.R, specularG = &material->Specular.G, specularB = &material->Specular.B, specularA = &material->Specular.A;
				*specularR = colorsSpecular.GetRed();
				*specularG = colorsSpecular.GetGreen();
				*specularB = colorsSpecular.GetBlue();
				*specularA = colorsSpecular.GetAlpha();

				// This is the inverse of the mapping in UpdateColorControl. Every colour change
				// also rewrites Shininess from the bar, so a loaded value keeps only its 0.1 step.
				double showspecular = trkSpecularShininess.Value * 128.0;
				// With the bar at 1280 this stores 128.0, and at 0 it stores 0.0.
				material->Shininess = (float)(showspecular / trkSpecularShininess.Maximum);

				// Redraws the draw area directly, the same call SceneUpdate makes.
				GlDrawAreaMain.Draw();
			}
		}


		/// <summary>
		/// All four colour bars share this handler, so a change in any one pushes the full material
		/// back to the view.
		/// </summary>
		void ColorBars_ColorChanged(object sender, System.EventArgs e)
		{
			// Pushing the full material also rewrites Shininess from the current bar position.
			UpdateSceneMaterial();
		}

		void trkSpecularShininess_Scroll(object sender, System.EventArgs e)
		{
			// The text shows the bar position scaled back to the 0 to 128 range. For example, 512 on
			// the bar of 1280 shows 51.200.
			double shininess = trkSpecularShininess.Value * 128.0;
			txtSpecularShininess.Text = ((float)(shininess / trkSpecularShininess.Maximum)).ToString("0.000");

			// UpdateSceneMaterial reads the same bar Value, so the stored shininess and the
			// displayed text always agree after a scroll.
			UpdateSceneMaterial();
		}

	};

}
