/*
 * Fixed System.Drawing colors for report chart lines: position, two pressure channels and
 * friction, each with separate Up and Dn variants. The values are static readonly, so every report
 * shares them and they can't be reassigned.
 */
using System.Windows;
namespace NextGenReportLibrary
{
    public class ReportLineColors
    {
        public ReportLineColors(){}

        public static readonly System.Drawing.Color Color_Up_Position = System.Drawing.Color.Blue;
        public static readonly System.Drawing.Color Color_Dn_Position = System.Drawing.Color.Red;
        /// <summary>
        /// The three-argument FromArgb sets alpha to 255, so these colors are fully opaque, like
        /// the named colors above.
        /// </summary>
        public static readonly System.Drawing.Color Color_Up_Pressure1 = System.Drawing.Color.FromArgb(0, 157, 0);
        public static readonly System.Drawing.Color Color_Dn_Pressure1 = System.Drawing.Color.FromArgb(167, 85, 0);
        public static readonly System.Drawing.Color Color_Up_Pressure2 = System.Drawing.Color.FromArgb(0, 255, 0);
        public static readonly System.Drawing.Color Color_Dn_Pressure2 = System.Drawing.Color.FromArgb(250, 128, 10);
        public static readonly System.Drawing.Color Color_Friction = System.Drawing.Color.FromArgb(170, 170, 0);

    }
}
