/*
 * Holds a colour as four float channels; ColorBars reads and writes them in the 0 to 1 range.
 */
namespace ColorControl
{
	public struct ColorF{

		public float r;
		public float g;
		public float b;
		public float a;

		public ColorF(float _r, float _g, float _b, float _a)
		{
			r = _r;
			g = _g;
			b = _b;
			a = _a;
		}

		private void Set(float _r, float _g, float _b, float _a)
		{
			r = _r;
			g = _g;
			b = _b;
			a = _a;
		}
	}
}
