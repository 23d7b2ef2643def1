using System.Drawing;

namespace daldaDex
{
    /// <summary>
    /// The colours the program uses for status text, buttons and marks on its dark skin.
    /// </summary>
    public static class KCColors
    {
        public static readonly Color RedColor = Color.FromArgb(235, 70, 70);
        public static readonly Color GreenColor = Color.FromArgb(80, 200, 80);
        public static readonly Color BlueColor = Color.FromArgb(90, 160, 255);
        public static readonly Color YellowColor = Color.FromArgb(240, 200, 40);
        public static readonly Color BlackColor = Color.Black;
        public static readonly Color Transparent = Color.Transparent;
        public static readonly Color TextColor = Color.FromArgb(220, 220, 220);
        public static readonly Color DefaultTextColor = TextColor;
        // Text of features that need a premium licence, shown dimmed in lite mode.
        public static readonly Color LiteTextColor = Color.Gray;
        public static readonly Color PlayButtonColor = GreenColor;

        /// <summary>
        /// Motor current in percent: green below 50, yellow below 80, red from 80.
        /// </summary>
        public static Color MotorCurrentColor(float level)
        {
            if (level < 50)
                return GreenColor;
            return level < 80 ? YellowColor : RedColor;
        }
    }
}
