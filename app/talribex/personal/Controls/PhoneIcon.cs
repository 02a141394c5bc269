using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using talribex.T_data.Phone;

namespace talribex.personal.Controls
{
    /// <summary>
    /// Small picture beside a phone number showing which kind of line it is (fixed, mobile, call
    /// centre); tells whether the number can receive SMS.
    /// </summary>
    public class PhoneIcon : Control
    {
        public enum Enum_PhoneIconMode
        {
            NONE,
            FIXED_LINE,
            CELLULAR,
            CALL_CENTER
        }

        private Enum_PhoneIconMode mode;
        private PhoneNumberData info;

        public PhoneIcon()
        {
            SetStyle(ControlStyles.SupportsTransparentBackColor | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw, true);
            Size = new Size(24, 24);
        }

        /// <summary>False only for a number known to be of a line that takes no SMS (fixed,
        /// premium, VoIP ...); an unchecked number is not judged.</summary>
        public bool CanReceiveSMS =>
            info == null || info.LineTypeCode == PhoneNumberData.Enum_LineType.mobile
                         || info.LineTypeCode == PhoneNumberData.Enum_LineType.fixed_line_or_mobile
                         || info.LineTypeCode == PhoneNumberData.Enum_LineType.unknown;

        /// <summary>The kind of line, in words ("fixed line"); empty without a number.</summary>
        public string Description => info == null ? string.Empty : info.LineTypeCode.ToString().Replace('_', ' ');

        public void ChangeMode(Enum_PhoneIconMode newMode)
        {
            mode = newMode;
            Invalidate();
        }

        /// <summary>Takes the checked number the icon stands for; null forgets it.</summary>
        public void SetInfo(PhoneNumberData data)
        {
            info = data;
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (mode == Enum_PhoneIconMode.NONE) return;
            Graphics g = e.Graphics;
            g.SmoothingMode = SmoothingMode.AntiAlias;
            int s = System.Math.Min(Width, Height) - 2;
            using (var pen = new Pen(ForeColor, 2))
            using (var brush = new SolidBrush(ForeColor))
            {
                switch (mode)
                {
                    case Enum_PhoneIconMode.FIXED_LINE:
                        // a desk telephone: the body and the handset across its top
                        g.FillRectangle(brush, 1 + s / 6, 1 + s / 2, s * 2 / 3, s / 2);
                        g.DrawArc(pen, 1, 1 + s / 6, s, s * 2 / 3, 180, 180);
                        break;
                    case Enum_PhoneIconMode.CELLULAR:
                        // a mobile phone: a tall case and its screen
                        g.DrawRectangle(pen, 1 + s / 4, 1, s / 2, s);
                        g.FillRectangle(brush, 1 + s / 4 + 3, 4, s / 2 - 6, s / 2);
                        break;
                    case Enum_PhoneIconMode.CALL_CENTER:
                        // a headset: the band and two ear pieces
                        g.DrawArc(pen, 1 + s / 8, 1, s * 3 / 4, s, 180, 180);
                        g.FillEllipse(brush, 1, s / 2, s / 4, s / 3);
                        g.FillEllipse(brush, 1 + s * 3 / 4, s / 2, s / 4, s / 3);
                        break;
                }
            }
        }
    }
}
