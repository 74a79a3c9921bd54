using System.Drawing;

namespace Syvetix
{
	/// <summary>
	/// Top, middle and bottom colours of one GPFadeControl state. TopFade is the share of the
	/// height over which Top fades into Middle; with no Middle, Top fades straight into Bottom.
	/// </summary>
	public class ThreeColorGradient
	{
		public Color Top { get; set; }
		public Color Middle { get; set; }
		public Color Bottom { get; set; }
		public float TopFade { get; set; } = 0.5F;
	}
}
