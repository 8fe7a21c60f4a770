/*
 * Shows four slider rows for red, green, blue and alpha, each with a read-only text box and a mono
 * button, and exposes the colour as floats from 0 to 1. After the designer controls are built,
 * each row is grouped into an array slot, 0 for red to 3 for alpha, which the setters, handlers
 * and lookups all index. Slider positions are integers up to 1000, so each channel moves in steps
 * of 0.001. Scrolling and mono clicks raise ColorChanged, but the public setters do not.
 */
using System;
using System.Linq;
using System.Windows.Forms;

namespace ColorControl
{
	public partial class ColorBars : UserControl
	{
		public ColorBars()
		{
			InitializeComponent();
			// Must come after InitializeComponent, since it reads the designer's controls;
			// m_Controls stays null until it runs.
			ColorBars_Load(this, EventArgs.Empty);
		}

		private const int BarSplit = 1000;
		public event EventHandler ColorChanged;

		public float GetRed()
		{
			// With Maximum set to 1000 and Minimum left at 0, a position of 250 gives 0.25.
			return ((float)trkRed.Value / (float)trkRed.Maximum);
		}
		public float GetGreen()
		{
			return ((float)trkGreen.Value / (float)trkGreen.Maximum);
		}
		public float GetBlue()
		{
			return ((float)trkBlue.Value / (float)trkBlue.Maximum);
		}
		public float GetAlpha()
		{
			return ((float)trkAlpha.Value / (float)trkAlpha.Maximum);
		}

		public ColorF GetColor()
		{
			return new ColorF(GetRed(), GetGreen(), GetBlue(), GetAlpha());
		}

		private void SetColorCnt(int idx, float color)
		{
			TrackBar _ColorTrack = m_Controls[idx].m_ColorTrack;
			TextBox _ColorText = m_Controls[idx].m_ColorText;
			// Truncates toward zero and then clamps, so 0.5 gives 500 and 1.7 gives 1000; the text
			// then shows the stored, quantised value rather than the input.
			int Value = (int)(color * _ColorTrack.Maximum);
			Value = Math.Min(Math.Max(_ColorTrack.Minimum, Value), _ColorTrack.Maximum);
			_ColorTrack.Value = Value;
			color = (float)_ColorTrack.Value / (float)_ColorTrack.Maximum;
			_ColorText.Text = color.ToString("0.0000");
		}

		private void SetColorCnt(int idx, int val)
		{
			TrackBar _ColorTrack = m_Controls[idx].m_ColorTrack;
			TextBox _ColorText = m_Controls[idx].m_ColorText;
			// Nothing is clamped here; the only callers pass a position read from another slider
			// with the same range.
			_ColorTrack.Value = val;
			float color = (float)_ColorTrack.Value / (float)_ColorTrack.Maximum;
			_ColorText.Text = color.ToString("0.0000");
		}

		public void SetRed(float f)
		{
			SetColorCnt(0, f);
		}
		public void SetGreen(float f)
		{
			SetColorCnt(1, f);
		}
		public void SetBlue(float f)
		{
			SetColorCnt(2, f);
		}
		public void SetAlpha(float f)
		{
			SetColorCnt(3, f);
		}
		public void SetColor(ColorF c)
		{
			SetRed(c.r);
			SetGreen(c.g);
			SetBlue(c.b);
			SetAlpha(c.a);
		}

		class ControlSet
		{
			public TrackBar m_ColorTrack;
			public TextBox m_ColorText;
			public Button m_MonoButton;

			public void SetObjects(TrackBar _ColorTrack, TextBox _ColorText, Button _MonoButton)
			{
				m_ColorTrack = _ColorTrack;
				m_ColorText = _ColorText;
				m_MonoButton = _MonoButton;
			}
		}
		ControlSet[] m_Controls;

		private void ColorBars_Load(object sender, EventArgs e)
		{
			// Runs from the constructor, so that a parent can set the colour before the control is shown.
			m_Controls = new ControlSet[4];
			for(int i=0; i<4; i++)
			{
				m_Controls[i] = new ControlSet();
			}
			m_Controls[0].SetObjects(trkRed, txtRed, btnMonoRed);
			m_Controls[1].SetObjects(trkGreen, txtGreen, btnMonoGreen);
			m_Controls[2].SetObjects(trkBlue, txtBlue, btnMonoBlue);
			m_Controls[3].SetObjects(trkAlpha, txtAlpha, btnMonoAlpha);

			for(int i=0; i<4; i++)
			{
				m_Controls[i].m_ColorTrack.Maximum = BarSplit;
				m_Controls[i].m_ColorTrack.TickFrequency = 100;
				m_Controls[i].m_ColorTrack.LargeChange = 100;
				m_Controls[i].m_ColorText.Text = "0.0000";
			}
		}

		private void ColorBars_Resize(object sender, EventArgs e)
		{
			// Keeps the height equal to the four stacked rows, so a resize can change only the
			// width.
			this.Height = pRed.Height + pGreen.Height + pBlue.Height + pAlpha.Height;
		}

		private int GetIdx(TrackBar _ColorTrack)
		{
			// Returns -1 when the control belongs to no row.
			int Idx = -1;
			for(int i=0; i<4; i++)
			{
				if(m_Controls[i].m_ColorTrack == _ColorTrack)
				{
					Idx = i;
				}
			}
			return Idx;
		}
		private int GetIdx(TextBox _ColorText)
		{
			int Idx = -1;
			for(int i=0; i<4; i++)
			{
				if(m_Controls[i].m_ColorText == _ColorText)
				{
					Idx = i;
				}
			}
			return Idx;
		}
		private int GetIdx(Button _MonoButton)
		{
			int Idx = -1;
			for(int i=0; i<4; i++)
			{
				if(m_Controls[i].m_MonoButton == _MonoButton)
				{
					Idx = i;
				}
			}
			return Idx;
		}

		private void Trackbars_Scroll(object sender, EventArgs e)
		{
			int Idx = GetIdx((TrackBar)sender);
			float col = (float)m_Controls[Idx].m_ColorTrack.Value / (float)m_Controls[Idx].m_ColorTrack.Maximum;
			m_Controls[Idx].m_ColorText.Text = col.ToString("0.0000");

			if(this.Enabled && ColorChanged != null)
			{
				ColorChanged(this, e);
			}
		}

		private void BtnMonos_Click(object sender, EventArgs e)
		{
			int Idx = GetIdx((Button)sender);
			int val = m_Controls[Idx].m_ColorTrack.Value;
			// Copies the clicked row's position to red, green and blue only; alpha keeps its
			// value.
			SetColorCnt(0, val);
			SetColorCnt(1, val);
			SetColorCnt(2, val);

			if(this.Enabled && ColorChanged != null)
			{
				ColorChanged(this, e);
			}
		}
	}
}
