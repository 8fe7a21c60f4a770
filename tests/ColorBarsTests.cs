/*
 * Tests ColorBars as a user drives it. Each test shows the control on a host form and pumps
 * messages, sets bars or clicks buttons through fields read by name, then checks the values, the
 * text boxes and how many times ColorChanged fired.
 */
using System.Windows.Forms;
using ColorControl;
using Xunit;
using static Helpers;

public class ColorBarsTests
{
	/// <summary>
	/// Showing and pumping messages creates the control's handle before the test touches it.
	/// </summary>
	static ColorBars ShowBars(Form host)
	{
		ColorBars bars = new ColorBars();
		host.Controls.Add(bars);
		host.Show();
		Application.DoEvents();
		return bars;
	}

	[Fact]
	public void DraggingABarShowsItsLevelAndRaisesColorChanged()
	{
		using (Form host = new Form()) {
			ColorBars bars = ShowBars(host);
			int raised = 0;
			bars.ColorChanged += delegate { raised++; };
			TrackBar red = Get<TrackBar>(bars, "trkRed");

			// Setting Value raises no Scroll, so OnScroll is raised as a drag would; 500 reads as
			// 0.5 and shows as "0.5000".
			red.Value = 500;
			Raise(red, "OnScroll", System.EventArgs.Empty);

			Assert.Equal("0.5000", Get<TextBox>(bars, "txtRed").Text);
			Assert.Equal(0.5f, bars.GetRed());
			Assert.Equal(1, raised);
		}
	}

	[Fact]
	public void SetColorClampsKeepsThousandthStepsAndRaisesNothing()
	{
		using (Form host = new Form()) {
			ColorBars bars = ShowBars(host);
			int raised = 0;
			bars.ColorChanged += delegate { raised++; };

			// 1.5 clamps to 1, -0.2 to 0, and 0.12345 drops to 0.123; a colour set by code raises
			// no ColorChanged.
			bars.SetColor(new ColorF(1.5f, -0.2f, 0.12345f, 0.5f));

			Assert.Equal(1f, bars.GetRed());
			Assert.Equal(0f, bars.GetGreen());
			Assert.Equal(0.123f, bars.GetBlue());
			Assert.Equal("0.1230", Get<TextBox>(bars, "txtBlue").Text);
			Assert.Equal(0, raised);
		}
	}

	[Fact]
	public void SetColorBeforeTheControlIsShownStays()
	{
		// The colour is set before the control has a parent or handle and must survive being
		// shown.
		ColorBars bars = new ColorBars();
		bars.SetColor(new ColorF(0.5f, 0.25f, 0f, 1f));
		using (Form host = new Form()) {
			host.Controls.Add(bars);
			host.Show();
			Application.DoEvents();

			Assert.Equal(0.5f, bars.GetRed());
			Assert.Equal("0.2500", Get<TextBox>(bars, "txtGreen").Text);
		}
	}

	[Fact]
	public void MonoButtonCopiesItsLevelToRedGreenAndBlueOnly()
	{
		using (Form host = new Form()) {
			ColorBars bars = ShowBars(host);
			bars.SetColor(new ColorF(0.1f, 0.6f, 0.3f, 0.25f));
			int raised = 0;
			bars.ColorChanged += delegate { raised++; };

			// The mono green button copies green's 0.6 into red and blue, leaves alpha at 0.25 and
			// raises ColorChanged once.
			Get<Button>(bars, "btnMonoGreen").PerformClick();

			Assert.Equal(new[] { 0.6f, 0.6f, 0.6f, 0.25f }, new[] { bars.GetRed(), bars.GetGreen(), bars.GetBlue(), bars.GetAlpha() });
			Assert.Equal("0.6000", Get<TextBox>(bars, "txtRed").Text);
			Assert.Equal(1, raised);
		}
	}
}
