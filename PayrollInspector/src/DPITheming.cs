/*
 * Holds shared UI colors as static RGB values. These are public static fields, not readonly, so
 * any code can reassign one and every later reader sees the new color.
 */
using Syvetix.Controls;
using System.Drawing;
using System.Windows.Forms;


namespace Syvetix.PayrollInspector {
    public static class DPITheming {

        public static Color PurpleStandard = Color.FromArgb(103, 42, 122);

        public static Color PurpleHighlight = Color.FromArgb(158, 64, 186);

        public static Color PurpleThinkingButton = Color.FromArgb(129, 72, 148);

        public static Color ThinkingBlue = Color.FromArgb(51, 109, 154);

        public static Color GreenWilson = Color.FromArgb(148, 194, 117);

        #region WidgetColorCodes

        public static Color DisabledWidgetBackground = Color.FromArgb(245, 245, 245);

        public static Color DisabledWidgetTitleBackground = Color.FromArgb(166, 166, 166);

        /// <summary>
        /// Holds the same RGB value as PurpleStandard, but in its own field, so changing one does
        /// not change the other.
        /// </summary>
        public static Color WidgetTitleBackground = Color.FromArgb(103, 42, 122);

        /// <summary>
        /// The thinking, normal and errored backgrounds all use 242,242,242, and each can be
        /// changed on its own.
        /// </summary>
        public static Color ThinkingWidgetBackground = Color.FromArgb(242, 242, 242);

        public static Color NormalWidgetBackground = Color.FromArgb(242, 242, 242);

        public static Color ErroredWidgetBackground = Color.FromArgb(242, 242, 242);

        #endregion  
    }

}
