// Stand-in for MetroFramework.Controls.MetroComboBox (the MetroFramework UI library is not served by
// any package registry): a drop-down list ComboBox in the flat look's fonts and colours.
using System.Drawing;
using System.Windows.Forms;

namespace MetroFramework.Controls
{
    public class MetroComboBox : ComboBox
    {
        private MetroComboBoxSize fontSize = MetroComboBoxSize.Medium;
        private MetroComboBoxWeight fontWeight = MetroComboBoxWeight.Regular;
        private bool useCustomBackColor, useCustomForeColor;
        private Color customBack = SystemColors.Window, customFore = SystemColors.WindowText;

        public MetroComboBox()
        {
            DropDownStyle = ComboBoxStyle.DropDownList;
            FlatStyle = FlatStyle.Flat;
            ApplyFont();
            ApplyColors();
        }

        public MetroComboBoxSize FontSize { get { return fontSize; } set { fontSize = value; ApplyFont(); } }
        public MetroComboBoxWeight FontWeight { get { return fontWeight; } set { fontWeight = value; ApplyFont(); } }
        public bool UseSelectable { get { return GetStyle(ControlStyles.Selectable); } set { SetStyle(ControlStyles.Selectable, value); } }

        /// <summary>False shows the theme's background instead of the one set in BackColor.</summary>
        public bool UseCustomBackColor { get { return useCustomBackColor; } set { useCustomBackColor = value; ApplyColors(); } }
        public bool UseCustomForeColor { get { return useCustomForeColor; } set { useCustomForeColor = value; ApplyColors(); } }

        public override Color BackColor
        {
            get { return base.BackColor; }
            set { customBack = value; ApplyColors(); }
        }

        public override Color ForeColor
        {
            get { return base.ForeColor; }
            set { customFore = value; ApplyColors(); }
        }

        private void ApplyColors()
        {
            base.BackColor = useCustomBackColor ? customBack : MetroPaint.BackColor;
            base.ForeColor = useCustomForeColor ? customFore : MetroPaint.ForeColor;
        }

        private void ApplyFont()
        {
            Font = MetroPaint.Font((int)fontSize, fontWeight == MetroComboBoxWeight.Bold);
        }
    }
}
