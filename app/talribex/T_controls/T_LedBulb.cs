/*
 * Draws a round LED indicator on a Windows Forms control, with an on/off state and optional
 * blinking driven by a Forms timer. The color setters precompute darker shades once, and
 * paintTheBulb picks among them by state and by UseOffColor. OnPaint renders the bulb into an
 * off-screen bitmap and copies it to the screen in one call. On and Off stop any blinking before
 * setting the state, while Blink makes the timer flip the state on each tick through onOffLed.
 * StateON and StateON_1 both read and write the same _ledState field.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace talribex.T_controls
{
    /// <summary>Implementa un Led controllabile</summary>
    public class T_LedBulb : Control
    {
        
        /// <summary>
        /// Backing field for UseRefection; when true, paintTheBulb adds the highlight ellipse and,
        /// if BorderSize is above zero, the lighter inner border rings.
        /// </summary>
        private bool _use_border = false;
        private Color _borderColor;
        private Color _offColor;
        /// <summary>
        /// The dark shades are derived once in the color setters, so painting only picks stored
        /// values instead of calling ControlPaint on every frame.
        /// </summary>
        private Color _offColorDark;
        private Color _offColorDarkDark;
        private Color _onColor;
        private Color _onColorDark;
        private Color _onColorDarkDark;
        private int _borderSize;
        /// <summary>
        /// Semi-transparent white (alpha 180) used as the center color of the reflection gradient.
        /// </summary>
        private readonly Color _color_for_refelction = Color.FromArgb(180, 255, 255, 255);

        // to use with gradient brush
       private readonly Color[] _collorSurround = new[]{
            Color.FromArgb(0, 255, 255, 255)};


       /// <summary>
       /// One timer shared by Blink and onOffLed; while enabled, each Tick toggles _ledState.
       /// </summary>
       private readonly Timer timer=new System.Windows.Forms.Timer();
        /// <summary>
        /// Starts true, so a new LED is drawn lit until Off or StateON changes it.
        /// </summary>
        private bool _ledState=true;
        private bool _useOffColor=false;

        public T_LedBulb()
        {
            OnColor = Consts.DEFAULT_COLOR;
            // UserPaint with AllPaintingInWmPaint and DoubleBuffer leaves all drawing to OnPaint
            // without flicker; ResizeRedraw repaints on resize so the circle follows the control
            // size.
            SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.SupportsTransparentBackColor | ControlStyles.AllPaintingInWmPaint | ControlStyles.DoubleBuffer, true);
            OnColor = Color.Lime;
            OffColor = Color.Red;
            
            // With UseOffColor false, the off state is drawn as a darkened on color instead of
            // OffColor.
            UseOffColor = false;
        }

        /// <summary>Specifica se usare o no il colore di OFF - se non lo usa simula la lampada spenta</summary>
        [Description("Specifica se usare o no il colore di OFF - se non lo usa simula la lampada spenta"),
        Category("Colors")]
        public Boolean UseOffColor
        {
            get { return _useOffColor; }
            // No Invalidate here, so the change shows at the next repaint.
            set { _useOffColor = value; }
        }

        /// <summary>Stato del led, per accendere e spegnere usare On() e Off(), gestiscono anche Blink</summary>
        [Description("Stato del led, per accendere e spegnere usare On() e Off(), gestiscono anche Blink")]
        public bool StateON
        {
            get { return _ledState; }
            set { _ledState = value; Invalidate(); }
        }

        /// <summary>Imposta se usare o no il riflesso sul led</summary>
        [Description("Imposta se usare o no il riflesso sul led"),
        Category("Colors")]
        public bool UseRefection
        {
            get { return _use_border; }
            set { _use_border = value; Invalidate(); }
        }

        /// <summary>Colore del bordo</summary>
        [Description("Colore del bordo"),
        Category("Colors")]
        public Color BorderColor
        {
            get { return _borderColor; }
            set { _borderColor = value; Invalidate(); }
        }

        /// <summary>
        /// Colore offline
        /// </summary>
        [
        Browsable(false),
        Category("Colors"),
        Obsolete("Use SwitchedOffColor"),
        DefaultValue(typeof(Color), "255, 80, 80"),
        ]
        public Color OffColor
        {
            // Obsolete alias that forwards to SwitchedOffColor, so both properties share _offColor
            // and its dark shades.
            get { return SwitchedOffColor; }
            set
            {
                SwitchedOffColor = value;
            }
        }

        /// <summary>Colore online</summary>
        [
        Browsable(false),
        Category("Colors"),
        Obsolete("Use SwitchedOnColor"),
        DefaultValue(typeof(Color), "153, 255, 54"),
        ]
        public Color OnColor
        {
            get { return SwitchedOnColor; }
            set
            {
                SwitchedOnColor = value;
                
            }
        }

        /// <summary>Colore del led in stato off (se a doppio stato)</summary>
        [Description("Colore del led in stato off (se a doppio stato)"),
        Category("Colors")]
        public Color SwitchedOffColor
        {
            get => _offColor;
            set
            {
                _offColor = value;
                _offColorDark = ControlPaint.Dark(_offColor);
                _offColorDarkDark = ControlPaint.DarkDark(_offColor);
                Invalidate();
            }
        }

        /// <summary>Colore base del led</summary>
        [Description("Colore base del led"),
        Category("Colors")]
        public Color SwitchedOnColor
        {
            get => _onColor;
            set
            {
                // This setter does not call Invalidate, so a new color shows at the next repaint.
                _onColor = value;
                _onColorDark = ControlPaint.Dark(_onColor);
                _onColorDarkDark = ControlPaint.DarkDark(_onColor);
            }
        }

        /// <summary>Dimensione del bordo  (da 0 a 50)</summary>
        [Description("Dimensione del bordo  (da 0 a 50)")]
        public int BorderSize
        {
            get { return _borderSize; }
            set
            {
                // Clamps to 0..50, e.g. 80 becomes 50 and -3 becomes 0.
                if (value < 0) _borderSize = 0;
                else if (value > 50) _borderSize = 50;
                else _borderSize = value;
            }
        }

        /// <summary>
        /// Private twin of StateON over the same _ledState field, used by the timer handler, On,
        /// Off and Blink.
        /// </summary>
        private bool StateON_1
        {
            get => _ledState;
            set { _ledState = value; Invalidate(); }
        }

        /// <summary>
        /// Tick handler; each tick flips the state, so the LED alternates every Interval
        /// milliseconds.
        /// </summary>
        private void onOffLed(object sender, EventArgs e)
        {
            StateON_1 = !StateON_1;
        }

        public virtual void Off()
        {
            // Blink(0) stops a running blink first; otherwise the next tick would flip the state
            // set on the following line.
            Blink(0);
            StateON_1 = false;
            
        }

        public virtual void On()
        {
            Blink(0);
            StateON_1 = true;

        }

        /// <summary>
        /// Performs the paint operation.
        /// </summary>
        /// <param name="e"></param>
        protected override void OnPaint(PaintEventArgs e)
        {
            // The bitmap is sized to the client area, and the whole bulb is drawn into it before
            // one copy to the screen.
            using (Bitmap bitmap = new Bitmap(ClientRectangle.Width, ClientRectangle.Height))
            using (Graphics graphics = Graphics.FromImage(bitmap))
            {
                graphics.SmoothingMode = SmoothingMode.HighQuality;
                paintTheBulb(graphics, StateON);
                e.Graphics.DrawImageUnscaled(bitmap, 0, 0);
            }
        }


        private void paintTheBulb(Graphics _graphics, bool _activeState)
        {
            // declare the main colors
            Color _currentControlCenterColor, _currentControlOutherColor;
            // set the main colors (_on o _off)
            if (UseOffColor)
            {
                // With UseOffColor, the off state uses its own hue: OffColor at the center and its
                // Dark shade at the edge.
                _currentControlCenterColor = _activeState ? _onColor : _offColor;
                _currentControlOutherColor = _activeState ? _onColorDark : _offColorDark;
            }
            else
            {
                // Without UseOffColor, the off state reuses the on hue one shade darker: Dark at
                // the center and DarkDark at the edge.
                _currentControlCenterColor = _activeState ? _onColor : _onColorDark;
                _currentControlOutherColor = _activeState ? _onColorDark : _onColorDarkDark;
            }
           
            //Calculate dimension
            int min_number2 = Math.Min(Width - (Padding.Left + Padding.Right), Height - (Padding.Top + Padding.Bottom));

            // The diameter is the smaller of the padded width and height minus one, and at least
            // 1. For example, 40x30 with no padding gives 30, so the diameter is 29; padding
            // larger than the control gives a negative value, which becomes 1.
            int _controlDimension = Math.Max(min_number2 - 1, 1);
            
            // The square is anchored at the top-left of the padded area, so a wide control does
            // not center the circle.
            Rectangle _rectangle = new Rectangle(Padding.Left +0, Padding.Top +0, _controlDimension, _controlDimension);

            // draw an ellipe with the shadown color
            _graphics.FillEllipse(new SolidBrush(_currentControlOutherColor), _rectangle);
            // draw using a gradient
            GraphicsPath _grapgicPath = new GraphicsPath();
            _grapgicPath.AddEllipse(_rectangle);
            PathGradientBrush _pathGradientBrush = new PathGradientBrush(_grapgicPath);
            _pathGradientBrush.CenterColor = _currentControlCenterColor;
            // The gradient fades from the full center color to transparent at the rim, over the
            // darker fill drawn first, which gives the glow.
            _pathGradientBrush.SurroundColors = new[]{Color.FromArgb(0, _currentControlCenterColor)};
            _graphics.FillEllipse(_pathGradientBrush, _rectangle);

            // set and draw the reflection
            if (_use_border)
            {
                // For diameter 29, dxy = 4 (4.35 rounded) and wh = 25 (24.65 rounded), so the
                // highlight moves up and left and is smaller than the bulb.
                int dxy = Convert.ToInt32(_controlDimension * 0.15f); // dx left and up
                int wh = Convert.ToInt32(_rectangle.Width * 0.85f); // width and height
                Rectangle _rectangle2 = new Rectangle(_rectangle.X - dxy, _rectangle.Y - dxy, wh, wh);
                GraphicsPath _grapgicPath1 = new GraphicsPath();
                _grapgicPath1.AddEllipse(_rectangle2);
                PathGradientBrush _pathGradientBrush2 = new PathGradientBrush(_grapgicPath)
                { CenterColor = _color_for_refelction, SurroundColors = _collorSurround };
                _graphics.FillEllipse(_pathGradientBrush2, _rectangle2);
            }
            //Draw the Border

                _graphics.SetClip(ClientRectangle);
            // A thin black outline at alpha 85 is drawn only while the LED is lit.
            if (_ledState)
            {
                _graphics.DrawEllipse(new Pen(Color.FromArgb(85, Color.Black), 1), _rectangle);
            }
                if (_borderSize > 0)
                {
                    // The rectangle shrinks by half the pen width on each side, so a pen of width
                    // _borderSize centered on the path stays inside the bulb's outline; size 10
                    // shrinks it by 5 per side.
                    _rectangle.Inflate(-_borderSize / 2, -_borderSize / 2);
                    _graphics.DrawEllipse(new Pen(Color.FromArgb(255, _borderColor), Convert.ToSingle(_borderSize)), _rectangle);
                    if (_use_border)
                    {
                        // Lit bulbs get two lighter inner rings; unlit bulbs get one.
                        if (_activeState)
                        {
                            // Integer division sets the sizes: for size 10, each inset is 2, and
                            // the pens are 5 and then 2 wide.
                            _rectangle.Inflate(-_borderSize / 4, -_borderSize / 4);
                            _graphics.DrawEllipse(new Pen(Color.FromArgb(255, ControlPaint.Light(_borderColor)), Convert.ToSingle(_borderSize / 2)), _rectangle);
                            _rectangle.Inflate(-_borderSize / 4, -_borderSize / 4);
                            _graphics.DrawEllipse(new Pen(Color.FromArgb(255, ControlPaint.LightLight(_borderColor)), Convert.ToSingle(_borderSize / 4)), _rectangle);
                        }
                        else
                        {
                            _rectangle.Inflate(-_borderSize / 4, -_borderSize / 4);
                            _graphics.DrawEllipse(new Pen(Color.FromArgb(255, ControlPaint.Light(_borderColor)), Convert.ToSingle(_borderSize / 2)), _rectangle);
                        }
                    }
                }
                
            
            

        }

        /// <summary>
        /// avvia il blink del led, se length=0 lo ferma
        /// </summary>
        /// <param name="milliseconds">lo stato deve durare per questo periodo di tempo, se 0 ferma il blink</param>
        /// <example>
        /// codice di esempio (blink del led ogni 1500 ms)
        /// <code>
        /// ledBulb1.Blink(1500);
        /// </code>
        /// </example>
        public void Blink(int milliseconds)
        {
            // A positive period starts blinking from the lit state; removing the handler before
            // adding it keeps a single handler when Blink is called again.
            if (milliseconds > 0)
            {
                StateON_1 = true;
                timer.Interval = milliseconds;
                timer.Enabled = true;
                timer.Tick -= onOffLed;
                timer.Tick += onOffLed;
            }
            else
            {
                // Only a running timer is stopped, and the LED is then left off; calling Blink(0)
                // when no blink is running changes nothing.
                if (timer.Enabled)
                {
                    timer.Enabled = false;
                    timer.Dispose();
                    StateON_1 = false;
                    timer.Tick -= onOffLed;
                }
            }
        }

        /// <summary>
        /// Resetta il colore SwitchOffColor predefinito
        /// </summary>
        public void ResetSwitchedOffColor()
        {
            // Designer convention: the ResetX and ShouldSerializeX methods found by name make Red
            // the default for SwitchedOffColor.
            SwitchedOffColor = Color.Red;
        }

        /// <summary>
        /// Resetta il colore SwitchOnColor predefinito
        /// </summary>
        public void ResetSwitchedOnColor()
        {
            SwitchedOnColor = Color.Lime;
        }

        /// <summary>
        /// Indica se si deve serializzare SwitchOffColor in designtime
        /// </summary>
        /// <returns>True serializzazione necessaria</returns>
        public bool ShouldSerializeSwitchedOffColor()
        {
            // Returns true only when the color differs from Red, so only a non-default color is
            // written into designer code.
            return SwitchedOffColor != Color.Red;
        }

        /// <summary>
        /// Indica se si deve serializzare SwitchOnColor in designtime
        /// </summary>
        /// <returns>True serializzazione necessaria</returns>
        public bool ShouldSerializeSwitchedOnColor()
        {
            return SwitchedOnColor != Color.Lime;
        }
    }
}
