using System.Drawing;

namespace Syvetix.Drawing
{
    public class ColorHelper
    {
        /// <summary>
        /// Converts a colour (currently stored as an int) to hex e.g. #000000
        /// </summary>
        /// <param name="argb">Colour to convert</param>
        /// <returns>hex</returns>
        public static string ArgbToHex(int argb)
        {
            var color = Color.FromArgb(argb);
            // The alpha byte is dropped; for example, argb 0x7FFF8000 gives "#FF8000".
            return "#" + color.R.ToString("X2") + color.G.ToString("X2") + color.B.ToString("X2");
        }

        /// <summary>
        /// Accepts the colour as decimal text, such as "-16777216" for opaque black; returns null
        /// when the text does not parse as an int.
        /// </summary>
        public static string ArgbToHex(string argb)
        {
            if (int.TryParse(argb, out int intArgb))
            {
                return ArgbToHex(intArgb);
            }

            return null;
        }
    }
}
