/*
 * Shows a borderless, draggable message dialog and returns the DialogResult of the button the user
 * clicks. The constructor builds the layout: a content panel holding the title and message labels,
 * an icon panel on the left, and a bottom panel whose right-to-left flow panel holds the buttons.
 * Each FreeDatabase overload follows the same order. It fills the text, picks the icon and sound,
 * sizes the form with MeasureMessageSize, adds a button set through AddButtons, plays a sound when
 * gb is set, and calls ShowDialog. OnButtonClick stores the result and closes the form, which ends
 * ShowDialog so the overload can return that result. The animated overload also starts a timer
 * whose ticks run OnAnimationTick, which reads the AnimationInfo kept in the timer's Tag.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Media;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using talribex.T_controls;
using static talribex.T_controls.Utility;
namespace SolvoBex
{
    // ReSharper disable once InconsistentNaming
    internal sealed class MessageBoxForm : Form
    {
        private readonly Label messageLabel;
        /// <summary>
        /// When true, every FreeDatabase overload plays a sound just before ShowDialog; when false
        /// the dialog opens silently.
        /// </summary>
        internal bool gb;
        private readonly Label titleLabel;
        /// <summary>
        /// Set only by OnButtonClick and returned after ShowDialog; if the form closes without a
        /// button click it keeps its default, DialogResult.None.
        /// </summary>
        private DialogResult result { get; set; }
        private readonly FlowLayoutPanel buttonPanel = new FlowLayoutPanel();
        /// <summary>
        /// Filled by the Add*Buttons methods. Because buttonPanel flows right to left, the first
        /// button added ends up rightmost.
        /// </summary>
        private readonly List<T_Button> buttons = new List<T_Button>();
        /// <summary>
        /// Static, so every instance shares it; it holds the press point in the coordinates of the
        /// control that received the MouseDown.
        /// </summary>
        private static Point dragStart;
        private readonly Panel bottomPanel;
        private readonly Panel contentPanel;
        private readonly Panel iconPanel;
        private readonly PictureBox iconBox;
        private Timer animationTimer { get; set; }
        #region constructors

        /// <summary>
        /// Window class style flag that is ORed into CreateParams so the window gets a drop shadow.
        /// </summary>
        private const int CS_DROPSHADOW = 0x00020000;
        internal MessageBoxForm()
        {
            Font = new Font(Consts.T_MESSAGEBOX_FONT_NAME, Consts.T_MESSAGEBOX_TEXT_SIZE, FontStyle.Regular, Consts.syncObjectInitialized);
            FormBorderStyle = FormBorderStyle.None;
            BackColor = Consts.CONTROL_BACK_COLOR;
            StartPosition = FormStartPosition.CenterScreen;
            Padding = new Padding(3);
            titleLabel = new Label
            {
                ForeColor = Consts.CONTROL_FORE_COLOR,
                Font = new Font(Consts.T_MESSAGEBOX_FONT_NAME, Consts.T_MESSAGEBOX_TITLE_SIZE, FontStyle.Regular, Consts.syncObjectInitialized),
                Dock = DockStyle.Top,
                Height = 50,
            };
            messageLabel = new Label
            {
                ForeColor = Consts.CONTROL_FORE_COLOR,
                Font = new Font(Consts.T_MESSAGEBOX_FONT_NAME, Consts.T_MESSAGEBOX_TEXT_SIZE, FontStyle.Regular, Consts.syncObjectInitialized),
                Dock = DockStyle.Fill,
                Padding = new Padding(10, 0, 10, 0)
            };
            // No text has been set yet, so this uses the label's default width; sizing to the real
            // message happens later in MeasureMessageSize.
            Width = Math.Max(messageLabel.Width, Width) - 10;
            buttonPanel.FlowDirection = FlowDirection.RightToLeft;
            buttonPanel.Dock = DockStyle.Fill;
            contentPanel = new Panel
            {
                Dock = DockStyle.Fill,
                Padding = new Padding(5)
            };
            // Docking is laid out from the last control added to the first, so titleLabel takes
            // the top 50 pixels first and messageLabel fills the rest; swapping these two adds
            // would change the layout.
            contentPanel.Controls.Add(messageLabel);
            contentPanel.Controls.Add(titleLabel);
            bottomPanel = new Panel
            {
                Dock = DockStyle.Bottom,
                Padding = new Padding(8, 8, 20, 0),
                BackColor = Consts.DEFAULT_COLOR,
                Height = 50
            };
            bottomPanel.Controls.Add(buttonPanel);
            iconBox = new PictureBox
            {
                Width = SystemIcons.Application.Width,
                Height = SystemIcons.Application.Height,
                Location = new Point(30, 50)
            };
            // Twice the icon's width leaves room around the icon, which sits at x = 30 inside this
            // panel.
            iconPanel = new Panel
            {
                Dock = DockStyle.Left,
                Padding = new Padding(5, 10, 10, 10),
                Width = iconBox.Width * 2
            };
            iconPanel.Controls.Add(iconBox);
            
            // Every layout surface forwards left-button drags, so the borderless window can be
            // moved from anywhere except the buttons, which are not in this list.
            foreach (var control in new List<Control>() {this, titleLabel, messageLabel, buttonPanel, contentPanel, bottomPanel, iconPanel, iconBox})
            {
                control.MouseDown += OnDragMouseDown;
                control.MouseMove += OnDragMouseMove;
            }
            
            // Same reverse docking order: bottomPanel spans the full width at the bottom,
            // iconPanel takes the left side above it, and contentPanel fills the rest, so the Fill
            // panel has to be added first.
            Controls.Add(contentPanel);
            Controls.Add(iconPanel);
            Controls.Add(bottomPanel);
        }
      
        /// <summary>
        /// Adds the drop-shadow class style to the window parameters used when the handle is
        /// created.
        /// </summary>
        protected override CreateParams CreateParams {
            get  {
                var createParams = base.CreateParams;
                createParams.ClassStyle |= CS_DROPSHADOW;
                return createParams;
            }
        }
        /// <summary>
        /// Maps the clicked button's Tag to a DialogResult. Every button creator sets that Tag, and
        /// a button without one would make the unboxing cast throw. Close then ends the modal loop,
        /// so the waiting FreeDatabase call returns this result.
        /// </summary>
        private void OnButtonClick(object sender, EventArgs e)
        {
            switch ((ButtonCaption.Enum_button) ((T_Button) sender).Tag)
            {
                case ButtonCaption.Enum_button.ABORT:
                    result = DialogResult.Abort;
                    break;
                case ButtonCaption.Enum_button.RETRY:
                    result = DialogResult.Retry;
                    break;
                case ButtonCaption.Enum_button.IGNORE:
                    result = DialogResult.Ignore;
                    break;
                case ButtonCaption.Enum_button.OK:
                    result = DialogResult.OK;
                    break;
                case ButtonCaption.Enum_button.CANCEL:
                    result = DialogResult.Cancel;
                    break;
                case ButtonCaption.Enum_button.YES:
                    result = DialogResult.Yes;
                    break;
                case ButtonCaption.Enum_button.NO:
                    result = DialogResult.No;
                    break;
            }

            Close();
        }

        /// <summary>
        /// Records where the left button went down, relative to the pressed control;
        /// OnDragMouseMove measures its offsets from this point.
        /// </summary>
        private void OnDragMouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                dragStart = new Point(e.X, e.Y);
            }
        }

        /// <summary>
        /// The pressed control moves with the form, so after each move the cursor is back over
        /// dragStart; e.X - dragStart.X is therefore the cursor's movement since the last event,
        /// and the form is shifted by it.
        /// </summary>
        private void OnDragMouseMove(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                Left = Left + (e.X - dragStart.X);
                Top = Top + (e.Y - dragStart.Y);
            }
        }
        /// <summary>
        /// Runs one animation step per tick. For every style except FadeIn, finished starts true
        /// and any property still short of its target resets it to false, so the timer stops only
        /// when all of them are done. Example for SlideDown to a height of 260 from 0: height needs
        /// 26 ticks of 10 and opacity needs 17 ticks of 0.06, so the timer stops on the 27th tick.
        /// </summary>
        private void OnAnimationTick(object sender, EventArgs e)
        {
            var timer = (Timer) sender;
            var animation = (AnimationInfo) timer.Tag;
            var finished = false;
            switch (animation.Style)
            {
                case T_AnimateStyle.SlideDown:
                    finished = true;
                    if (Height < animation.TargetSize.Height)
                    {
                        Height = Height + 10;
                        Invalidate();
                        finished = false;
                    }

                    if (Opacity < 1)
                    {
                        // Opacity can step past 1 here; Form clamps Opacity to the range 0 to 1.
                        Opacity = Opacity + .06;
                        Invalidate();
                        finished = false;
                    }

                    break;
                case T_AnimateStyle.FadeIn:
                    if (Opacity < 1)
                    {
                        Opacity = Opacity + .1;

                        Invalidate();
                    }
                    else
                    {
                        finished = true;
                    }

                    break;
                // Shrinks from 100 pixels above the target by 9 per tick. After 12 ticks the size
                // is 100 - 108 = 8 pixels below the target, and that is where it stops.
                case T_AnimateStyle.ZoomIn:
                    finished = true;
                    if (Opacity < 1)
                    {
                        Opacity += .10;
                        Invalidate();
                        finished = false;
                    }

                    if (Width > animation.TargetSize.Width)
                    {
                        Width = Width - 9;
                        Invalidate();
                        finished = false;
                    }

                    if (Height > animation.TargetSize.Height)
                    {
                        Height -= 9;
                        Invalidate();
                        finished = false;
                    }

                    break;
                // Grows from 100 pixels below the target by 9 per tick, so after 12 ticks it ends
                // 8 pixels past the target on each axis.
                case T_AnimateStyle.ZoomOut:
                    finished = true;
                    if (Opacity < 1)
                    {
                        Opacity = Opacity + .10;
                        Invalidate();
                        finished = false;
                    }

                    if (Width < animation.TargetSize.Width)
                    {
                        Width = Width + 9;
                        Invalidate();
                        finished = false;
                    }

                    if (Height < animation.TargetSize.Height)
                    {
                        Height += 9;
                        Invalidate();
                        finished = false;
                    }

                    break;
            }

            // The timer is stopped and disposed here, which ends the animation; no other code
            // stops it.
            if (finished)
            {
                timer.Stop();
                timer.Dispose();
            }
        }

       
        /// <summary>
        /// Draws a one-pixel frame in DEFAULT_COLOR around the borderless form. Width - 1 and
        /// Height - 1 are used because DrawRectangle covers one extra pixel on the right and bottom
        /// edges.
        /// </summary>
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var graphics = e.Graphics;
            var rectangle1 = new Rectangle(new Point(0, 0), new Size(Width - 1, Height - 1));
            using (var pen1 = new Pen(Consts.DEFAULT_COLOR))
                graphics.DrawRectangle(pen1, rectangle1);
        }

      

        /// <summary>
        /// Abort is added first, so with the right-to-left flow it sits rightmost, with Retry and
        /// then Ignore to its left; Abort also comes first in tab order.
        /// </summary>
        private void AddAbortRetryIgnoreButtons()
        {
            var abortButton = new T_Button
            {
                RoundCorners = Corners.All,
                Text = ButtonCaption.GetName(ButtonCaption.Enum_button.ABORT),
                Tag = ButtonCaption.Enum_button.ABORT

            };
            abortButton.Click += OnButtonClick;

            var retryButton = new T_Button()
            {
                RoundCorners = Corners.All,
                Text = ButtonCaption.GetName(ButtonCaption.Enum_button.RETRY),

                Tag = ButtonCaption.Enum_button.RETRY
            };
            retryButton.Click += OnButtonClick;


            var ignoreButton = new T_Button()
            {
                RoundCorners = Corners.All,

                Text = ButtonCaption.GetName(ButtonCaption.Enum_button.IGNORE),

                Tag = ButtonCaption.Enum_button.IGNORE
            };
            ignoreButton.Click += OnButtonClick;
            buttons.Add(abortButton);
            buttons.Add(retryButton);
            buttons.Add(ignoreButton);

            abortButton.TabIndex = 0;
            retryButton.TabIndex = 1;
            ignoreButton.TabIndex = 2;

        }

        /// <summary>
        /// Creates the buttons for the requested set, then gives every button in the list the same
        /// font, flat style and 30-pixel height and adds it to the flow panel in list order. A set
        /// not handled by the switch adds nothing new.
        /// </summary>
        private void AddButtons(T_MsgBoxButtons buttonSet)
        {

            switch (buttonSet)
            {
                case T_MsgBoxButtons.AbortRetryIgnore:
                    AddAbortRetryIgnoreButtons();
                    break;
                case T_MsgBoxButtons.OK:
                    AddOkButton();
                    break;
                case T_MsgBoxButtons.OKCancel:
                    AddOkCancelButtons();
                    break;
                case T_MsgBoxButtons.RetryCancel:
                    AddRetryCancelButtons();
                    break;
                case T_MsgBoxButtons.YesNo:
                    AddYesNoButtons();
                    break;
                case T_MsgBoxButtons.YesNoCancel:
                    AddYesNoCancelButtons();
                    break;
            }

            foreach (var control in buttons)
            {
                control.Font = new Font(Consts.T_MESSAGEBOX_FONT_NAME, Consts.T_MESSAGEBOX_TEXT_SIZE);
                control.Padding = new Padding(2);
                control.FlatStyle = FlatStyle.Flat;
                control.Height = 30;
                buttonPanel.Controls.Add(control);

            }
        }

        /// <summary>
        /// Turns on grow-and-shrink autosizing within a minimum of 370x300 and a maximum of
        /// 950x550, centres on the parent, and hides the control box.
        /// </summary>
        private void InitializeLayout()
        {
            SuspendLayout();
            AutoSize = true;
            AutoSizeMode = AutoSizeMode.GrowAndShrink;
            ClientSize = new Size(420, 298);
            ControlBox = false;
            FormBorderStyle = FormBorderStyle.FixedDialog;
            MaximumSize = new Size(950, 550);
            MinimumSize = new Size(370, 300);
            Name = "T_MessageBox";
            StartPosition = FormStartPosition.CenterParent;
            ResumeLayout(false);


        }


        /// <summary>
        /// Puts the icon's bitmap in iconBox and returns the system sound matching the icon; every
        /// case handled returns a non-null sound. A value outside the switch throws before the
        /// dialog is shown.
        /// </summary>
        private SystemSound SetIcon(T_MsgBoxIcon icon)
        {

            SystemSound sound = null;

            switch (icon)
            {
                case T_MsgBoxIcon.Application:
                    iconBox.Image = SystemIcons.Application.ToBitmap();

                    sound = SystemSounds.Beep;
                    break;
                case T_MsgBoxIcon.Exclamation:
                    iconBox.Image = SystemIcons.Exclamation.ToBitmap();

                    sound = SystemSounds.Exclamation;
                    break;
                case T_MsgBoxIcon.Error:
                    iconBox.Image = SystemIcons.Error.ToBitmap();

                    sound = SystemSounds.Exclamation;
                    break;
                case T_MsgBoxIcon.Info:
                    iconBox.Image = SystemIcons.Information.ToBitmap();

                    sound = SystemSounds.Asterisk;
                    break;
                case T_MsgBoxIcon.Question:
                    iconBox.Image = SystemIcons.Question.ToBitmap();

                    sound = SystemSounds.Question;
                    break;
                case T_MsgBoxIcon.Shield:
                    iconBox.Image = SystemIcons.Shield.ToBitmap();

                    sound = SystemSounds.Asterisk;
                    break;
                case T_MsgBoxIcon.Warning:
                    iconBox.Image = SystemIcons.Warning.ToBitmap();

                    sound = SystemSounds.Exclamation;
                    break;
                case T_MsgBoxIcon.Search:
                    iconBox.Image = SystemIcons.Warning.ToBitmap();

                    sound = SystemSounds.Beep;
                    break;

                default:
                    throw new ArgumentOutOfRangeException(nameof(icon), icon, null);
            }

            return sound;
        }


        /// <summary>
        /// Single OK button; its Tag is set after the handler is attached, which still comes before
        /// any click.
        /// </summary>
        private void AddOkButton()
        {
            var okButton = new T_Button
            {
                RoundCorners = Corners.All,
                Text = ButtonCaption.GetName(ButtonCaption.Enum_button.OK)

            };
            okButton.Click += OnButtonClick;
            okButton.Tag = ButtonCaption.Enum_button.OK;
            buttons.Add(okButton);
        }


        /// <summary>
        /// Cancel is added first, so it sits rightmost with OK to its left, and Cancel is first in
        /// tab order.
        /// </summary>
        private void AddOkCancelButtons()
        {
            var okButton = new T_Button {
                RoundCorners = Corners.All,
                Text = ButtonCaption.GetName(ButtonCaption.Enum_button.OK),
                Tag = ButtonCaption.Enum_button.OK

            };
            okButton.Click += OnButtonClick;

            var cancelButton = new T_Button
            {
                RoundCorners = Corners.All,
                Text = ButtonCaption.GetName(ButtonCaption.Enum_button.CANCEL)
            };
            cancelButton.Tag = ButtonCaption.Enum_button.CANCEL;
            cancelButton.Click += OnButtonClick;

            buttons.Add(cancelButton);
            buttons.Add(okButton);
            cancelButton.TabIndex = 0;
            okButton.TabIndex = 1;
        }

        /// <summary>
        /// Same layout as OK/Cancel: Cancel sits rightmost with Retry to its left, and Cancel gets
        /// tab index 0.
        /// </summary>
        private void AddRetryCancelButtons()
        {
            var retryButton = new T_Button {
                RoundCorners = Corners.All,
                Text = ButtonCaption.GetName(ButtonCaption.Enum_button.RETRY),

                Tag = ButtonCaption.Enum_button.RETRY
            };
            retryButton.Click += OnButtonClick;
            var cancelButton = new T_Button
            {
                Text = ButtonCaption.GetName(ButtonCaption.Enum_button.CANCEL),

                Tag = ButtonCaption.Enum_button.CANCEL
            };
            cancelButton.Click += OnButtonClick;

            buttons.Add(cancelButton);
            buttons.Add(retryButton);
            cancelButton.TabIndex = 0;
            retryButton.TabIndex = 1;

        }

        /// <summary>
        /// No is added first, so it sits rightmost with Yes to its left.
        /// </summary>
        private void AddYesNoButtons()
        {
            var yesButton = new T_Button
            {
                RoundCorners = Corners.All,
                Text = ButtonCaption.GetName(ButtonCaption.Enum_button.YES),

                Tag = ButtonCaption.Enum_button.YES
            };
            yesButton.Click += OnButtonClick;
            var noButton = new T_Button()
            {
                RoundCorners = Corners.All,
                Text = ButtonCaption.GetName(ButtonCaption.Enum_button.NO),

                Tag = ButtonCaption.Enum_button.NO
            };
            noButton.Click += OnButtonClick;
            buttons.Add(noButton);
            buttons.Add(yesButton);
            noButton.TabIndex = 0;
            yesButton.TabIndex = 1;
        }

        /// <summary>
        /// The add order puts Cancel rightmost, then No, then Yes on the left, while the tab order
        /// runs the other way, from Yes to No to Cancel.
        /// </summary>
        private void AddYesNoCancelButtons()
        {
            var yesButton = new T_Button
            {
                RoundCorners = Corners.All,
                Text = ButtonCaption.GetName(ButtonCaption.Enum_button.YES),

                Tag = ButtonCaption.Enum_button.YES
            };
            yesButton.Click += OnButtonClick;
            var noButton = new T_Button()
            {
                RoundCorners = Corners.All,
                Text = ButtonCaption.GetName(ButtonCaption.Enum_button.NO),

                Tag = ButtonCaption.Enum_button.NO
            };
            noButton.Click += OnButtonClick;

            var cancelButton = new T_Button
            {
                RoundCorners = Corners.All,
                Text = ButtonCaption.GetName(ButtonCaption.Enum_button.CANCEL),

                Tag = ButtonCaption.Enum_button.CANCEL
            };

            cancelButton.Click += OnButtonClick;
            buttons.Add(cancelButton);
            buttons.Add(noButton);
            buttons.Add(yesButton);
            yesButton.TabIndex = 0;
            noButton.TabIndex = 1;
            cancelButton.TabIndex = 2;
        }

        /// <summary>
        /// Estimates the form size from a 350x200 base, using the width of "|" as the character
        /// width. If the text is at least one line long or has a newline, the regex takes runs of
        /// exactly charsPerLine characters extended to the end of the current word, and splits them
        /// on newlines. If nothing matches, the raw text split on newlines is used instead.
        /// Example: a 6-pixel character gives 100 chars per line; two chunks of 103 characters and
        /// a 64-pixel icon panel give a width of max(350, 64 + 618) = 682 and a height of 200 plus
        /// two character heights.
        /// </summary>
        private Size MeasureMessageSize(string text, Point? location = null)
        {
            var graphics = CreateGraphics();
            var width = 350; //minimum width
            var height = 200; //minimum height
            var charSize = graphics.MeasureString("|", new Font(Consts.T_MESSAGEBOX_FONT_NAME, Consts.T_MESSAGEBOX_TEXT_SIZE));

            if (charSize.Width > width)
            {
                width = (int) charSize.Width;
            }

            const int maxLineWidth = 600;

            // Integer division, so a character 6.4 pixels wide counts as 6, and 600 / 6 gives 100
            // characters per line.
            var charsPerLine = maxLineWidth / (int) charSize.Width;

            if (text.Length >= charsPerLine ||
                text.Contains('\n'))
            {
                var chunks = from Match match in Regex.Matches(text, $@"(.{{{charsPerLine}}}[^ \n]*)")
                    select match.Value;
                var lines = new List<string>();
                using (var chunkEnumerator = chunks.GetEnumerator())
                {
                    while (chunkEnumerator.MoveNext())
                    {
                        var parts = chunkEnumerator.Current.Split('\n');
 
                        lines.AddRange(parts);
                    }
                }

                if (lines.Count == 0)
                {
                    lines.AddRange(text.Split('\n'));
                }

                var lineCount = lines.Count;
                width = Math.Max(width,
                    iconPanel.Width + (int) (charSize.Width * lines.Max(line => line.Length)));
                height += (int) charSize.Height * lineCount;
            }


            // Height is at least 200 at this point, so the returned height is never below that.
            return new Size(width, Math.Max(120, height));

        }
        /// <summary>
        /// Message only: the title label and icon panel are hidden, the message gets extra top
        /// padding, a single OK button is added, and gb controls a plain beep.
        /// </summary>
        public System.Windows.Forms.DialogResult FreeDatabase(string text)
        {
            messageLabel.Text = text;
            messageLabel.Padding = new Padding(10,20 , 0,10);

            titleLabel.Hide();
            iconPanel.Hide();
            Size = MeasureMessageSize(text);
            AddButtons(T_MsgBoxButtons.OK);


            if (gb)
            {
                SystemSounds.Beep.Play();
            }
            ShowDialog();
            return result;
        }
        /// <summary>
        /// Shows a title but still hides the icon panel; a single OK button is added and gb
        /// controls a plain beep.
        /// </summary>
        public DialogResult FreeDatabase(string text, string title)
        {
            messageLabel.Text = text;
            titleLabel.Text = title;
            iconPanel.Hide();
            Size = MeasureMessageSize(text);
            AddButtons(T_MsgBoxButtons.OK);


            if (gb)
            {
                SystemSounds.Beep.Play();
            }
            ShowDialog();
            return result;
        }
        /// <summary>
        /// The caller chooses the button set; the size is measured before and again after the
        /// buttons are added.
        /// </summary>
        public System.Windows.Forms.DialogResult FreeDatabase(string text, string title, talribex.T_controls.T_MsgBoxButtons buttonSet)
        {
            messageLabel.Text = text;
            titleLabel.Text = title;
            iconPanel.Hide();
            Size = MeasureMessageSize(text);
            AddButtons(buttonSet);

            Size = MeasureMessageSize(text);
            if (gb)
            {
                SystemSounds.Beep.Play();
            }
            ShowDialog();
            return result;
        }
        /// <summary>
        /// The only non-animated overload that keeps the icon panel visible. SetIcon sets the
        /// picture and returns the sound that gb controls.
        /// </summary>
        public System.Windows.Forms.DialogResult FreeDatabase(string text, string title, talribex.T_controls.T_MsgBoxButtons buttonSet, talribex.T_controls.T_MsgBoxIcon icon)
        {
            messageLabel.Text = text;
            titleLabel.Text = title;

            AddButtons(buttonSet);

            var sound = SetIcon(icon);
            Size = MeasureMessageSize(text);


            if (gb)
            {
                sound.Play();
            }

            ShowDialog();

            return result;

        }

        /// <summary>
        /// Creates the timer, sets the start size, opacity and AnimationInfo for the chosen style,
        /// and starts it before ShowDialog, so ticks arrive during the modal loop. The 1 ms
        /// interval only asks for the fastest rate; the real rate is limited by the system timer.
        /// </summary>
        public System.Windows.Forms.DialogResult FreeDatabase(string text, string title, talribex.T_controls.T_MsgBoxButtons buttonSet, talribex.T_controls.T_MsgBoxIcon icon, talribex.T_controls.T_AnimateStyle animateStyle)
        {
            messageLabel.Text = text;
            titleLabel.Text = title;
            Height = 0;
            AddButtons(buttonSet);

            var sound = SetIcon(icon);
            animationTimer = new Timer();
            var targetSize = MeasureMessageSize(text);
            switch (animateStyle)
            {
                case T_AnimateStyle.SlideDown:
                    // Starts at full width and zero height, and OnAnimationTick grows the height
                    // to the target.
                    Size = new Size(targetSize.Width, 0);
                    Opacity = 0;
                    animationTimer.Interval = 1;
                    animationTimer.Tag = new AnimationInfo(targetSize, animateStyle);
                    break;
                case T_AnimateStyle.FadeIn:
                    Size = targetSize;
                    Opacity = 0;
                    animationTimer.Interval = 1;

                    animationTimer.Tag = new AnimationInfo(targetSize, animateStyle);
                    break;
                case T_AnimateStyle.ZoomIn:
                    Opacity = 0;
                    // Starts 100 pixels larger on each axis, and OnAnimationTick shrinks it toward
                    // the target.
                    Size = new Size(targetSize.Width + 100, targetSize.Height + 100);
                    animationTimer.Tag = new AnimationInfo(targetSize, animateStyle);
                    animationTimer.Interval = 1;
                    break;
                case T_AnimateStyle.ZoomOut:
                    Opacity = 0;
                    // Starts 100 pixels smaller on each axis; MeasureMessageSize returns at least
                    // 350x200, so this start size stays positive.
                    Size = new Size(targetSize.Width - 100, targetSize.Height - 100);
                    animationTimer.Tag = new AnimationInfo(targetSize, animateStyle);
                    animationTimer.Interval = 1;
                    break;
            }

            animationTimer.Tick += new EventHandler(OnAnimationTick);
            animationTimer.Start();


            if (gb)
            {
                sound.Play();
            }
            ShowDialog();

            return result;

        }

        #endregion
    }

    /// <summary>
    /// Carried in the animation timer's Tag so that OnAnimationTick knows the final size and which
    /// style of step to run.
    /// </summary>
    internal class AnimationInfo
    {
        public Size TargetSize;
        public T_AnimateStyle Style;

        public AnimationInfo(Size targetSize, T_AnimateStyle style)
        {
            TargetSize = targetSize;
            Style = style;
        }
    }


}
