/*
 * Paints a ruler-style scale across a PictureBox's width: evenly spaced tick lines and,
 * optionally, a number beside each tick. Every setter stores its field and repaints only in design
 * mode, so at run time a change shows at the next paint. OnPaint works out tick positions from
 * Width, Tickness and NumberOfParts and passes the same spacing to DrawNumbers, which labels tick
 * i with StartNumber + i × Multiplier. Reverse flips the layout, hanging the ticks from the top
 * edge and putting the numbers at the bottom.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace talribex.T_controls
{
    public class T_GraduatedPictureBox : PictureBox
    {
        private int _multiplier;
        private int _numberOfParts;
        private bool _reverse;
        private bool _showNumbers;
        private Color _textColor;
        private Color _ticksColor;
        private Font _numberFont;
        private int _partDimensionUnit;
        private int _startNumber;
        private int _tickness;
        private int _ticksSize;
        private IContainer components;
        /// <summary>
        /// Defaults to ten parts counting up by one from zero, with ticks half the height tall, one
        /// pixel thick, and drawn with their text in the ForeColor.
        /// </summary>
        public T_GraduatedPictureBox()
        {
            this.NumberOfParts = 10;
            this.StartNumber = 0;

            this.StartNumber = 0;
            this.PartDimensionUnit = 1;
            this.ShowNumbers = true;
            this.TicksSize = 50;
            this.TicksColor = this.TextColor = this.ForeColor;
            this.Tickness = 1;
            this.Multiplier = 1;
            this.NumberFont = new Font("Arial", 8);

            this.InitializeComponent();
        }

        [Browsable(true)]
        public bool Reverse
        {
            get { return this._reverse; }
            set
            {
                this._reverse = value;
                if (this.DesignMode)
                    this.Invalidate();
            }
        }

        [Browsable(true)]
        public bool ShowNumbers
        {
            get { return this._showNumbers; }
            set
            {
                this._showNumbers = value;
                if (this.DesignMode)
                    this.Invalidate();
            }
        }

        [Browsable(true)]
        public Color TextColor
        {
            get { return this._textColor; }
            set
            {
                this._textColor = value;
                if (this.DesignMode)
                    this.Invalidate();
            }
        }

        [Browsable(true)]
        public Color TicksColor
        {
            get { return this._ticksColor; }
            set
            {
                this._ticksColor = value;
                if (this.DesignMode)
                    this.Invalidate();
            }
        }

        [Browsable(true)]
        public Font NumberFont
        {
            get { return this._numberFont; }
            set
            {
                this._numberFont = value;
                if (this.DesignMode)
                    this.Invalidate();
            }
        }

        [Browsable(true)]
        public int Multiplier
        {
            get { return this._multiplier; }
            set
            {
                this._multiplier = value;
                if (this.DesignMode)
                    this.Invalidate();
            }
        }

        [Browsable(true)]
        public int NumberOfParts
        {
            get { return this._numberOfParts; }
            set
            {
                // Keeps at least one part, so the gap division in OnPaint never divides by zero.
                this._numberOfParts = value < 1 ? 1 : value;
                if (this.DesignMode)
                    this.Invalidate();
            }
        }

        [Browsable(true)]
        public int Offset
        {
            // Tickness / 2 is integer division, so a Tickness of 3 gives Width − 1.
            get { return this.Width - this.Tickness / 2; }
        }

        [Browsable(true)]
        public int PartDimensionUnit
        {
            get { return this._partDimensionUnit; }
            set
            {
                this._partDimensionUnit = value;
                if (this.DesignMode)
                    this.Invalidate();
            }
        }

        [Browsable(true)]
        public int StartNumber
        {
            get { return this._startNumber; }
            set
            {
                this._startNumber = value;
                if (this.DesignMode)
                    this.Invalidate();
            }
        }

        [Browsable(true)]
        public int Tickness
        {
            get { return this._tickness; }
            set
            {
                this._tickness = value;
                if (this.DesignMode)
                    this.Invalidate();
            }
        }

        [Browsable(true)]
        public int TicksSize
        {
            get { return this._ticksSize; }
            set
            {
                // TicksSize is a percentage of the control height, clamped to 0..100.
                if (value < 0)
                    this._ticksSize = 0;
                else if (value > 100)
                    this._ticksSize = 100;
                else
                    this._ticksSize = value;
                if (this.DesignMode) this.Invalidate();
            }
        }

        protected override void OnPaint(PaintEventArgs pe)
        {
            var g = pe.Graphics;
            var p = new Pen(this.TicksColor, this.Tickness);
            var b = new SolidBrush(this.TextColor);

            // Ticks start half a line width in from the left edge so the first line is not
            // clipped, and the remaining width is split into NumberOfParts gaps. For example,
            // Width 101, Tickness 1 and 10 parts give halfTick 0.5, gap 10, and ticks at 0.5, 10.5
            // … 100.5.
            var halfTick = this.Tickness / 2f;
            var activeSpace = (float) (this.Width - this.Tickness);
            // One more than the number of parts, so it also counts the closing tick.
            var effectiveParts = this.NumberOfParts + 1;
            var gap = activeSpace / this.NumberOfParts;

            if (this.Reverse)
            {
                // In reverse mode, ticks hang from the top edge, TicksSize percent of Height long,
                // and numbers sit one font height above the bottom.
                if (this.TicksSize > 0)
                    for (var i = 0; i <= effectiveParts; i++)
                    {
                        var actual = halfTick + i * gap;
                        g.DrawLine(p, actual, 0, actual, this.Height * this.TicksSize / 100f);
                    }

                if (this.ShowNumbers) this.DrawNumbers(g, b, halfTick, effectiveParts, gap, this.Height - this.NumberFont.Height);
            }

            else
            {
                // In normal mode, ticks rise from the bottom edge. With Height 40 and TicksSize
                // 50, each line runs from y = 20 to y = 40, and the numbers are drawn at the top.
                if (this.TicksSize > 0)
                    for (var i = 0; i <= effectiveParts; i++)
                    {
                        var actual = halfTick + i * gap;
                        g.DrawLine(p,
                            actual,
                            (100 - this.TicksSize) * this.Height / 100f,
                            actual,
                            this.Height);
                    }

                if (this.ShowNumbers) this.DrawNumbers(g, b, halfTick, effectiveParts, gap, 0);
            }


            // Pen and brush are created for each paint and released here.
            p.Dispose();
            b.Dispose();
            // Base painting runs after the scale, so Paint event handlers draw on top of it.
            base.OnPaint(pe);
        }

        private void DrawNumbers(Graphics g, SolidBrush b, float halfTick, int effectiveParts, float gap, float textY)
        {
            string text;

            // Text width is estimated as character count times the font's point size, not
            // measured. The first label is pinned to the left edge when that estimate exceeds the
            // line width; otherwise it is centred on the first tick.
            var aSize = this.StartNumber.ToString().Length * this.NumberFont.SizeInPoints;
            if (aSize > 2 * halfTick)
                g.DrawString(string.Format("{0}", this.StartNumber), this.NumberFont, b, 0, textY);

            else
                g.DrawString(string.Format("{0}", this.StartNumber), this.NumberFont, b, halfTick - aSize / 2, textY);

            // Inner labels are centred on their ticks. The first and last are placed separately so
            // they stay inside the control.
            for (var i = 1;
                i < effectiveParts - 1;
                i++)
            {
                text = (this.StartNumber + i * this.Multiplier).ToString();
                aSize = text.Length * this.NumberFont.SizeInPoints;
                g.DrawString(text,
                    this.NumberFont, b,
                    halfTick + i * gap - aSize / 2,
                    textY);
            }

            // The last label is StartNumber + NumberOfParts × Multiplier. When wider than
            // halfTick, it is pulled left so its estimated right edge lands on Width. With Width
            // 101, Tickness 1, 10 parts and an 8-point "100" estimated at 24, x = 100.5 − 11.5 −
            // 12 = 77, and 77 + 24 = 101.
            text = (this.StartNumber + (effectiveParts - 1) * this.Multiplier).ToString();
            aSize = text.Length * this.NumberFont.SizeInPoints;

            if (aSize > halfTick)
                g.DrawString(text, this.NumberFont, b,
                    halfTick + (effectiveParts - 1) * gap - (aSize / 2 - halfTick) - aSize / 2, textY);
            else
                g.DrawString(text, this.NumberFont, b,
                    halfTick + (effectiveParts - 1) * gap - aSize / 2, textY);
        }

        protected override void Dispose(bool disposing)
        {
            // Disposes the designer container, then lets the base class release the control.
            if (disposing && this.components != null) this.components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Only creates the container that Dispose releases.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new Container();
        }
    }
}
