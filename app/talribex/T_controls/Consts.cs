/*
 * Holds the default colours and message box font settings the library's controls start from; the
 * colours are static readonly fields, read at run time, while the font values are constants that
 * compile into each caller.
 */
using System.Drawing;

namespace talribex.T_controls
{
    /// <summary>
    /// The colours and fonts the library's controls start with.
    /// </summary>
    public static class Consts
    {
        public static readonly Color DEFAULT_COLOR = Color.Gainsboro;

        public static readonly Color CONTROL_BACK_COLOR = Color.White;
        public static readonly Color CONTROL_FORE_COLOR = Color.Black;
        public static readonly Color CONTROL_BACK_COLOR_WHEN_DISABLED = Color.WhiteSmoke;
        public static readonly Color CONTROL_FORE_COLOR_WHEN_DISABLED = Color.Gray;
        public static readonly Color CONTROL_BACK_COLOR_WHEN_ERROR_OCCURS = Color.NavajoWhite;
        public static readonly Color CONTROL_FORE_COLOR_WHEN_ERROR_OCCURS = Color.Red;

        /// <summary>
        /// The three-argument FromArgb sets alpha to 255, so this blue is fully opaque.
        /// </summary>
        public static readonly Color BUTTON_BACK_COLOR = Color.FromArgb(0, 122, 204);
        public static readonly Color BUTTON_FORE_COLOR = Color.White;
        public static readonly Color BUTTON_BACK_BLINK_COLOR = Color.Orange;
        public static readonly Color BUTTON_FORE_BLINK_COLOR = Color.Black;
        public static readonly Color BUTTON_BACK_COLOR_WHEN_DISABLED = Color.Silver;
        public static readonly Color BUTTON_FORE_COLOR_WHEN_DISABLED = Color.DimGray;

        public const string T_MESSAGEBOX_FONT_NAME = "Segoe UI";
        /// <summary>
        /// Both sizes are in points, the unit given by syncObjectInitialized below, so the pixel
        /// height of the text depends on the screen's DPI.
        /// </summary>
        public const float T_MESSAGEBOX_TEXT_SIZE = 10f;
        public const float T_MESSAGEBOX_TITLE_SIZE = 14f;

        /// <summary>The unit of the message box's font sizes.</summary>
        public const GraphicsUnit syncObjectInitialized = GraphicsUnit.Point;
    }
}
