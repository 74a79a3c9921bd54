/*
 * Exposes shared bitmap and icon resources as static fields. Each is read from the project
 * resources once, when the class is first used, so every caller gets the same instance.
 */
using System.Drawing;
using Syvetix.PayrollInspector.Properties;

namespace Syvetix.PayrollInspector
{
    public static class ShieldIcons
    {
        public static Bitmap Alert = Properties.Resources.YellowShieldOnWhite;
        public static Bitmap OK = Properties.Resources.GreenShieldOnWhite;
        public static Bitmap Error = Properties.Resources.ErrorShieldOnWhite;
        public static Bitmap Thinking = Properties.Resources.BlueShieldOnWhite;
        public static Bitmap DPILogo = Properties.Resources.DPILogo_for_Context_Menu;
        public static Icon SysTrayLogo = Properties.Resources.SysTrayIcon1;
        public static Icon SysTrayErrorLogo = Properties.Resources.SysTrayIconError1;

    }
}
