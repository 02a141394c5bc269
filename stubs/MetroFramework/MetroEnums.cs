// Stand-in for the MetroFramework UI library (not served by any package registry):
// the style enums the program sets on its controls, and the colours and fonts they stand for.
using System.Drawing;

namespace MetroFramework
{
    public enum MetroColorStyle { Blue, Green, Orange, Red, Silver, White, Yellow }

    public enum MetroThemeStyle { Light }

    public enum MetroLabelSize { Small, Medium, Tall }
    public enum MetroLabelWeight { Regular, Bold }

    public enum MetroButtonSize { Small, Medium, Tall }
    public enum MetroButtonWeight { Regular, Light }

    public enum MetroLinkSize { Small, Medium }
    public enum MetroLinkWeight { Regular, Light }

    public enum MetroTextBoxSize { Small, Medium, Tall }

    public enum MetroComboBoxSize { Small, Medium, Tall }
    public enum MetroComboBoxWeight { Regular, Bold }

    /// <summary>Colours and fonts of the flat look the controls share.</summary>
    internal static class MetroPaint
    {
        public static readonly Color BackColor = Color.White;
        public static readonly Color ForeColor = Color.FromArgb(17, 17, 17);
        public static readonly Color DisabledForeColor = Color.FromArgb(136, 136, 136);
        public static readonly Color BorderColor = Color.FromArgb(204, 204, 204);

        public static Color StyleColor(MetroColorStyle style)
        {
            switch (style)
            {
                case MetroColorStyle.Green: return Color.MediumSeaGreen;
                case MetroColorStyle.Orange: return Color.DarkOrange;
                case MetroColorStyle.Red: return Color.Crimson;
                case MetroColorStyle.Silver: return Color.Gray;
                case MetroColorStyle.White: return Color.White;
                case MetroColorStyle.Yellow: return Color.Gold;
                default: return Color.DeepSkyBlue;
            }
        }

        /// <summary>Pixel heights of the small, medium and tall sizes.</summary>
        public static float Pixels(int size)
        {
            return size <= 0 ? 12f : size == 1 ? 14f : 18f;
        }

        public static Font Font(int size, bool bold, bool light = false)
        {
            return new Font(light ? "Segoe UI Light" : "Segoe UI", Pixels(size),
                bold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel);
        }
    }
}

namespace MetroFramework.Localization
{
    /// <summary>The texts the controls show by themselves (a toggle's status).</summary>
    public static class ControlTexts
    {
        public static string On = "On";
        public static string Off = "Off";
    }
}
