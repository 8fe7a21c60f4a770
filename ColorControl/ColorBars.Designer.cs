namespace ColorControl
{
	partial class ColorBars
	{
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			this.trkRed = new System.Windows.Forms.TrackBar();
			this.pRed = new System.Windows.Forms.Panel();
			this.txtRed = new System.Windows.Forms.TextBox();
			this.btnMonoRed = new System.Windows.Forms.Button();
			this.pGreen = new System.Windows.Forms.Panel();
			this.trkGreen = new System.Windows.Forms.TrackBar();
			this.txtGreen = new System.Windows.Forms.TextBox();
			this.btnMonoGreen = new System.Windows.Forms.Button();
			this.pBlue = new System.Windows.Forms.Panel();
			this.trkBlue = new System.Windows.Forms.TrackBar();
			this.txtBlue = new System.Windows.Forms.TextBox();
			this.btnMonoBlue = new System.Windows.Forms.Button();
			this.pAlpha = new System.Windows.Forms.Panel();
			this.trkAlpha = new System.Windows.Forms.TrackBar();
			this.txtAlpha = new System.Windows.Forms.TextBox();
			this.btnMonoAlpha = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.trkRed)).BeginInit();
			this.pRed.SuspendLayout();
			this.pGreen.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkGreen)).BeginInit();
			this.pBlue.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkBlue)).BeginInit();
			this.pAlpha.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkAlpha)).BeginInit();
			this.SuspendLayout();
			// 
			// trkRed
			// 
			this.trkRed.AutoSize = false;
			this.trkRed.BackColor = System.Drawing.Color.FromArgb(255, 128, 128);
			this.trkRed.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trkRed.Location = new System.Drawing.Point(0, 0);
			this.trkRed.Name = "trkRed";
			this.trkRed.Size = new System.Drawing.Size(288, 21);
			this.trkRed.TabIndex = 0;
			this.trkRed.TickStyle = System.Windows.Forms.TickStyle.None;
			this.trkRed.Scroll += new System.EventHandler(this.Trackbars_Scroll);
			// 
			// pRed
			// 
			this.pRed.Controls.Add(this.trkRed);
			this.pRed.Controls.Add(this.txtRed);
			this.pRed.Controls.Add(this.btnMonoRed);
			this.pRed.Dock = System.Windows.Forms.DockStyle.Top;
			this.pRed.Location = new System.Drawing.Point(0, 0);
			this.pRed.Name = "pRed";
			this.pRed.Size = new System.Drawing.Size(389, 21);
			this.pRed.TabIndex = 1;
			// 
			// txtRed
			// 
			this.txtRed.Dock = System.Windows.Forms.DockStyle.Right;
			this.txtRed.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtRed.Location = new System.Drawing.Point(288, 0);
			this.txtRed.Name = "txtRed";
			this.txtRed.ReadOnly = true;
			this.txtRed.Size = new System.Drawing.Size(57, 23);
			this.txtRed.TabIndex = 1;
			// 
			// btnMonoRed
			// 
			this.btnMonoRed.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnMonoRed.Location = new System.Drawing.Point(345, 0);
			this.btnMonoRed.Name = "btnMonoRed";
			this.btnMonoRed.Size = new System.Drawing.Size(44, 21);
			this.btnMonoRed.TabIndex = 2;
			this.btnMonoRed.Text = "mono";
			this.btnMonoRed.UseVisualStyleBackColor = true;
			this.btnMonoRed.Click += new System.EventHandler(this.BtnMonos_Click);
			// 
			// pGreen
			// 
			this.pGreen.Controls.Add(this.trkGreen);
			this.pGreen.Controls.Add(this.txtGreen);
			this.pGreen.Controls.Add(this.btnMonoGreen);
			this.pGreen.Dock = System.Windows.Forms.DockStyle.Top;
			this.pGreen.Location = new System.Drawing.Point(0, 21);
			this.pGreen.Name = "pGreen";
			this.pGreen.Size = new System.Drawing.Size(389, 21);
			this.pGreen.TabIndex = 1;
			// 
			// trkGreen
			// 
			this.trkGreen.AutoSize = false;
			this.trkGreen.BackColor = System.Drawing.Color.FromArgb(128, 255, 128);
			this.trkGreen.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trkGreen.Location = new System.Drawing.Point(0, 0);
			this.trkGreen.Name = "trkGreen";
			this.trkGreen.Size = new System.Drawing.Size(288, 21);
			this.trkGreen.TabIndex = 0;
			this.trkGreen.Scroll += new System.EventHandler(this.Trackbars_Scroll);
			// 
			// txtGreen
			// 
			this.txtGreen.Dock = System.Windows.Forms.DockStyle.Right;
			this.txtGreen.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtGreen.Location = new System.Drawing.Point(288, 0);
			this.txtGreen.Name = "txtGreen";
			this.txtGreen.ReadOnly = true;
			this.txtGreen.Size = new System.Drawing.Size(57, 23);
			this.txtGreen.TabIndex = 1;
			// 
			// btnMonoGreen
			// 
			this.btnMonoGreen.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnMonoGreen.Location = new System.Drawing.Point(345, 0);
			this.btnMonoGreen.Name = "btnMonoGreen";
			this.btnMonoGreen.Size = new System.Drawing.Size(44, 21);
			this.btnMonoGreen.TabIndex = 2;
			this.btnMonoGreen.Text = "mono";
			this.btnMonoGreen.UseVisualStyleBackColor = true;
			this.btnMonoGreen.Click += new System.EventHandler(this.BtnMonos_Click);
			// 
			// pBlue
			// 
			this.pBlue.Controls.Add(this.trkBlue);
			this.pBlue.Controls.Add(this.txtBlue);
			this.pBlue.Controls.Add(this.btnMonoBlue);
			this.pBlue.Dock = System.Windows.Forms.DockStyle.Top;
			this.pBlue.Location = new System.Drawing.Point(0, 42);
			this.pBlue.Name = "pBlue";
			this.pBlue.Size = new System.Drawing.Size(389, 21);
			this.pBlue.TabIndex = 1;
			// 
			// trkBlue
			// 
			this.trkBlue.AutoSize = false;
			this.trkBlue.BackColor = System.Drawing.Color.FromArgb(128, 128, 255);
			this.trkBlue.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trkBlue.Location = new System.Drawing.Point(0, 0);
			this.trkBlue.Name = "trkBlue";
			this.trkBlue.Size = new System.Drawing.Size(288, 21);
			this.trkBlue.TabIndex = 0;
			this.trkBlue.Scroll += new System.EventHandler(this.Trackbars_Scroll);
			// 
			// txtBlue
			// 
			this.txtBlue.Dock = System.Windows.Forms.DockStyle.Right;
			this.txtBlue.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtBlue.Location = new System.Drawing.Point(288, 0);
			this.txtBlue.Name = "txtBlue";
			this.txtBlue.ReadOnly = true;
			this.txtBlue.Size = new System.Drawing.Size(57, 23);
			this.txtBlue.TabIndex = 1;
			// 
			// btnMonoBlue
			// 
			this.btnMonoBlue.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnMonoBlue.Location = new System.Drawing.Point(345, 0);
			this.btnMonoBlue.Name = "btnMonoBlue";
			this.btnMonoBlue.Size = new System.Drawing.Size(44, 21);
			this.btnMonoBlue.TabIndex = 2;
			this.btnMonoBlue.Text = "mono";
			this.btnMonoBlue.UseVisualStyleBackColor = true;
			this.btnMonoBlue.Click += new System.EventHandler(this.BtnMonos_Click);
			// 
			// pAlpha
			// 
			this.pAlpha.Controls.Add(this.trkAlpha);
			this.pAlpha.Controls.Add(this.txtAlpha);
			this.pAlpha.Controls.Add(this.btnMonoAlpha);
			this.pAlpha.Dock = System.Windows.Forms.DockStyle.Top;
			this.pAlpha.Location = new System.Drawing.Point(0, 63);
			this.pAlpha.Name = "pAlpha";
			this.pAlpha.Size = new System.Drawing.Size(389, 21);
			this.pAlpha.TabIndex = 1;
			// 
			// trkAlpha
			// 
			this.trkAlpha.AutoSize = false;
			this.trkAlpha.BackColor = System.Drawing.Color.Silver;
			this.trkAlpha.Dock = System.Windows.Forms.DockStyle.Fill;
			this.trkAlpha.Location = new System.Drawing.Point(0, 0);
			this.trkAlpha.Name = "trkAlpha";
			this.trkAlpha.Size = new System.Drawing.Size(288, 21);
			this.trkAlpha.TabIndex = 0;
			this.trkAlpha.Scroll += new System.EventHandler(this.Trackbars_Scroll);
			// 
			// txtAlpha
			// 
			this.txtAlpha.Dock = System.Windows.Forms.DockStyle.Right;
			this.txtAlpha.Font = new System.Drawing.Font("MS UI Gothic", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(128)));
			this.txtAlpha.Location = new System.Drawing.Point(288, 0);
			this.txtAlpha.Name = "txtAlpha";
			this.txtAlpha.ReadOnly = true;
			this.txtAlpha.Size = new System.Drawing.Size(57, 23);
			this.txtAlpha.TabIndex = 1;
			// 
			// btnMonoAlpha
			// 
			this.btnMonoAlpha.Dock = System.Windows.Forms.DockStyle.Right;
			this.btnMonoAlpha.Enabled = false;
			this.btnMonoAlpha.Location = new System.Drawing.Point(345, 0);
			this.btnMonoAlpha.Name = "btnMonoAlpha";
			this.btnMonoAlpha.Size = new System.Drawing.Size(44, 21);
			this.btnMonoAlpha.TabIndex = 2;
			this.btnMonoAlpha.Text = "mono";
			this.btnMonoAlpha.UseVisualStyleBackColor = true;
			this.btnMonoAlpha.Click += new System.EventHandler(this.BtnMonos_Click);
			// 
			// ColorBars
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.pAlpha);
			this.Controls.Add(this.pBlue);
			this.Controls.Add(this.pGreen);
			this.Controls.Add(this.pRed);
			this.Name = "ColorBars";
			this.Size = new System.Drawing.Size(389, 177);
			this.Resize += new System.EventHandler(this.ColorBars_Resize);
			((System.ComponentModel.ISupportInitialize)(this.trkRed)).EndInit();
			this.pRed.ResumeLayout(false);
			this.pRed.PerformLayout();
			this.pGreen.ResumeLayout(false);
			this.pGreen.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkGreen)).EndInit();
			this.pBlue.ResumeLayout(false);
			this.pBlue.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkBlue)).EndInit();
			this.pAlpha.ResumeLayout(false);
			this.pAlpha.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.trkAlpha)).EndInit();
			this.ResumeLayout(false);
		}

		private System.Windows.Forms.TrackBar trkRed;
		private System.Windows.Forms.Panel pRed;
		private System.Windows.Forms.TextBox txtRed;
		private System.Windows.Forms.Button btnMonoRed;
		private System.Windows.Forms.Panel pGreen;
		private System.Windows.Forms.TrackBar trkGreen;
		private System.Windows.Forms.TextBox txtGreen;
		private System.Windows.Forms.Button btnMonoGreen;
		private System.Windows.Forms.Panel pBlue;
		private System.Windows.Forms.TrackBar trkBlue;
		private System.Windows.Forms.TextBox txtBlue;
		private System.Windows.Forms.Button btnMonoBlue;
		private System.Windows.Forms.Panel pAlpha;
		private System.Windows.Forms.TrackBar trkAlpha;
		private System.Windows.Forms.TextBox txtAlpha;
		private System.Windows.Forms.Button btnMonoAlpha;
	}
}
