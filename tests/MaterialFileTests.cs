/*
 * Tests material files through Form1. The tests cover a save and load round trip and the preset
 * list window. They also cover picking from that list, dropping files and folders onto the form,
 * and OpenGL code generation. The preset files are read from PresetDatas beside the test binaries.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ColorControl;
using lib_gl;
using MaterialViewer;
using Xunit;
using static Helpers;

public unsafe class MaterialFileTests
{
	// The presets that the build copies into the test's output folder, as into the program's.
	static readonly string Presets = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "PresetDatas");

	/// <summary>
	/// Wraps one path as a FileDrop data object and raises the form's drop as a drag from a file
	/// manager would.
	/// </summary>
	static void Drop(Form1 form, string path)
	{
		DataObject data = new DataObject(DataFormats.FileDrop, new string[] { path });
		Raise(form, "OnDragDrop", new DragEventArgs(data, 0, 0, 0, DragDropEffects.All, DragDropEffects.All));
	}

	[Fact]
	public void SaveThenLoadGivesBackEveryValue()
	{
		using (Form1 form = ShowForm1()) {
			// The test treats Material as 17 consecutive floats, four colours of four channels and
			// then shininess.
			float* material = (float*)&View(form)->Material;
			string path = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".maxml");
			for (int i = 0; i < 17; i++) {
				// Each slot gets a distinct value that is not round (0.01, about 0.0688, ...), so
				// a swapped or dropped field would show.
				material[i] = 0.01f + i / 17.0f;
			}
			float[] saved = Enumerable.Range(0, 17).Select(i => material[i]).ToArray();

			Call(form, "SaveMaterial", path);
			for (int i = 0; i < 17; i++) {
				// Zeroing everything first means any value matched afterwards came from the file.
				material[i] = 0.0f;
			}
			Call(form, "LoadMaterial", path);
			File.Delete(path);

			Assert.Equal(saved, Enumerable.Range(0, 17).Select(i => material[i]).ToArray());
		}
	}

	[Fact]
	public void PresetItemShowsTheListOnThePresetDatasInTheProgramsFolder()
	{
		using (Form1 form = ShowForm1()) {
			Get<ToolStripMenuItem>(form, "MenuItemFile_ShowPresetFileList").PerformClick();

			FormFileListBox list = Get<FormFileListBox>(form, "m_FileListBox");
			Assert.True(list.Visible);
			// The preset item points the list at PresetDatas under the program's startup folder,
			// and the list's title is that path.
			Assert.Equal(Path.Combine(Application.StartupPath, "PresetDatas"), list.Text);
		}
	}

	[Fact]
	public void PickingGoldInTheListLoadsItAndItsShininessStays()
	{
		using (Form1 form = ShowForm1()) {
			FormFileListBox list = Get<FormFileListBox>(form, "m_FileListBox");
			list.SetPath(Presets);
			ListBox files = Get<ListBox>(list, "listFiles");
			// SetPath sorts the names, so the order is alphabetical.
			Assert.Equal(new[] { "brass.maxml", "gold.maxml", "ruby.maxml" }, files.Items.Cast<string>());

			// Setting SelectedItem raises SelectedIndexChanged, which raises FileSelected, which
			// loads the file and sets the status text.
			files.SelectedItem = "gold.maxml";
			Application.DoEvents();
			Assert.Equal("Load : " + Path.Combine(Presets, "gold.maxml"), Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1").Text);
			// The bar holds the value to a thousandth, so the shown text ends in 0, as with ruby's
			// 0.61424 shown as "0.6140" below.
			Assert.Equal("0.7510", Get<TextBox>(Get<ColorBars>(form, "colorsDiffuse"), "txtRed").Text);

			// Shininess 51.2 shows as it is and stays after a colour edit.
			TrackBar ambientRed = Get<TrackBar>(Get<ColorBars>(form, "colorsAmbient"), "trkRed");
			// Gold's shininess 51.2 sits exactly on the bar's tenths, and a colour edit must not
			// rewrite it from the bar.
			ambientRed.Value = 500;
			Raise(ambientRed, "OnScroll", EventArgs.Empty);
			Assert.Equal("51.200", Get<TextBox>(form, "txtSpecularShininess").Text);
			Assert.Equal(51.2f, View(form)->Material.Shininess);
		}
	}

	[Fact]
	public void DroppingAMaterialLoadsItAFolderOpensTheListAndOtherFilesChangeNothing()
	{
		using (Form1 form = ShowForm1()) {
			ViewMain* view = View(form);
			ToolStripStatusLabel status = Get<ToolStripStatusLabel>(form, "toolStripStatusLabel1");
			string other = Path.GetTempFileName();
			Assert.True(form.AllowDrop);

			// A file that is not .maxml leaves the status text empty and diffuse red at its
			// starting 0.8.
			Drop(form, other);
			File.Delete(other);
			Assert.Equal("", status.Text);
			Assert.Equal(0.8f, view->Material.Diffuse.R);

			Drop(form, Path.Combine(Presets, "ruby.maxml"));
			// The view keeps the file's full 0.61424, while the bar rounds it to its thousandth
			// step.
			Assert.Equal(0.61424f, view->Material.Diffuse.R);
			Assert.Equal("0.6140", Get<TextBox>(Get<ColorBars>(form, "colorsDiffuse"), "txtRed").Text);

			// Dropping a folder points the list at it and shows the list.
			Drop(form, Presets);
			FormFileListBox list = Get<FormFileListBox>(form, "m_FileListBox");
			Assert.True(list.Visible);
			Assert.Equal(Presets, list.Text);
		}
	}

	[Fact]
	public void OpenGLCodeHoldsTheLoadedNumbersInANewWindowEachTime()
	{
		using (Form1 form = ShowForm1()) {
			Call(form, "LoadMaterial", Path.Combine(Presets, "ruby.maxml"));
			ToolStripMenuItem openGL = Get<ToolStripMenuItem>(form, "MenuItemGenCode_OpenGL");

			// Two clicks must give two owned viewer windows, not one reused; Controls[0] is the
			// viewer's text box.
			openGL.PerformClick();
			openGL.PerformClick();

			FormGeneratedCodeViewer[] viewers = form.OwnedForms.OfType<FormGeneratedCodeViewer>().ToArray();
			Assert.Equal(2, viewers.Length);
			string code = viewers[0].Controls[0].Text;
			// The generated lines carry the numbers as the file gives them, with 76.8 as ruby's
			// shininess.
			Assert.Contains("GLfloat diffuse  [4] = { (GLfloat)0.61424 , (GLfloat)0.04136 , (GLfloat)0.04136 , (GLfloat)1 };", code);
			Assert.Contains("GLfloat shininess[1] = { (GLfloat)76.8 };", code);
		}
	}
}
