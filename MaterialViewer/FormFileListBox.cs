namespace MaterialViewer {
	using System;
	using System.Drawing;
	using System.IO;
	using System.Windows.Forms;

	public class FileListDialogEventArgs : EventArgs {
		public readonly string FullPath;

		public FileListDialogEventArgs (string fullPath)
		{
			FullPath = fullPath;
		}
	}

	/// <summary>
	/// Lists the .maxml files of one folder, shown in the title. Picking one, by click or with the
	/// arrow keys, raises FileSelected with its full path. Closing only hides the window.
	/// </summary>
	public class FormFileListBox : System.Windows.Forms.Form {
		private System.Windows.Forms.ListBox listFiles;
		string m_Path;

		public event EventHandler<FileListDialogEventArgs> FileSelected;

		public FormFileListBox ()
		{
			listFiles = new System.Windows.Forms.ListBox();
			listFiles.Dock = System.Windows.Forms.DockStyle.Fill;
			listFiles.SelectedIndexChanged += new System.EventHandler(this.listFiles_SelectedIndexChanged);
			Controls.Add(listFiles);
			ClientSize = new System.Drawing.Size(240, 320);
			ShowInTaskbar = false;
			SetPath(Environment.CurrentDirectory);
		}

		public void SetPath(string path)
		{
			m_Path = path;
			Text = path;
			// A folder that is missing (no PresetDatas in the program's folder) lists nothing.
			string[] files = Directory.Exists(path) ? Directory.GetFiles(path, "*.maxml") : new string[0];
			Array.Sort(files);
			listFiles.Items.Clear();
			foreach (string file in files) {
				listFiles.Items.Add(Path.GetFileName(file));
			}
		}

		void listFiles_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			if (listFiles.SelectedItem != null && FileSelected != null) {
				FileSelected(this, new FileListDialogEventArgs(Path.Combine(m_Path, (string)listFiles.SelectedItem)));
			}
		}

		protected override void OnFormClosing (FormClosingEventArgs e)
		{
			if (e.CloseReason == CloseReason.UserClosing) {
				e.Cancel = true;
				Hide();
			}
			base.OnFormClosing(e);
		}
	}

}
