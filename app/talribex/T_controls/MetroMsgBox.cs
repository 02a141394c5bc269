/*
 * Shows a themed message box and returns the button the user picked. Each Show overload sets the
 * message and title, builds a button set through InitButtons, and in some overloads picks an icon.
 * It then opens the form modally with ShowDialog or non-modally with Show. A button click turns
 * the button's Tag into a DialogResult in _buttonResult and closes the form; a modal Show returns
 * that value once ShowDialog ends. Clicking the icon five times raises ClickMaxReachedEvent, whose
 * handler comes from the last Show overload.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using MetroFramework.Localization;
using talribex.T_controls.Properties;

namespace talribex.T_controls
{
    internal class MetroMsgBox : MetroForm
    {
        #region Fields

        private const int CS_DROPSHADOW = 0x00020000;
        /// <summary>
        /// Number of icon clicks that raises ClickMaxReachedEvent; the count is compared for
        /// equality, so it fires once, on the fifth click.
        /// </summary>
        private const int maxClick = 5;
        /// <summary>
        /// Filled by the Init*Buttons methods in right-to-left order, then reversed in InitButtons
        /// before the buttons go into _flpButtons.
        /// </summary>
        private readonly List<MetroButton> _buttonCollection = new List<MetroButton>();

        /// <summary>
        /// Stays DialogResult.None (zero) until a button click sets it.
        /// </summary>
        private DialogResult _buttonResult;
        private FlowLayoutPanel _flpButtons;
        private PictureBox _picIcon;
        private MetroLabel _lblMessage;

        /// <summary>
        /// Set by every Show overload; it selects Show or ShowDialog, and ButtonClick uses it to
        /// choose how to close the form.
        /// </summary>
        private bool _nodialog;
        /// <summary>
        /// Never reset, so once it passes maxClick the event cannot fire again for this instance.
        /// </summary>
        private int clickCounter = 0;

        #endregion
        public event EventHandler ClickMaxReachedEvent;


        #region Params

        private IContainer components;
        #endregion
        #region Constructors

        internal MetroMsgBox(CultureInfo culture)
        {
            // A null culture leaves the thread's UI culture unchanged; a non-null one stays on the
            // calling thread after the box closes.
            if (culture != null)
            {
                Thread.CurrentThread.CurrentUICulture = culture;
            }

            InitializeComponent();
        }

        #endregion

        #region Events

        private void ButtonClick(object sender, EventArgs e)
        {
            // Every button created here has an Enum_button Tag; a sender that is not a
            // MetroButton, or a null Tag, would throw at these casts.
            var mb = (MetroButton)sender;

            // There is no default case, so an unlisted tag leaves _buttonResult unchanged.
            switch ((Utility.ButtonCaption.Enum_button)mb.Tag)
            {
                case Utility.ButtonCaption.Enum_button.Abort:
                    _buttonResult = DialogResult.Abort;
                    break;
                case Utility.ButtonCaption.Enum_button.Retry:
                    _buttonResult = DialogResult.Retry;
                    break;
                case Utility.ButtonCaption.Enum_button.Ignore:
                    _buttonResult = DialogResult.Ignore;
                    break;
                case Utility.ButtonCaption.Enum_button.Ok:
                    _buttonResult = DialogResult.OK;
                    break;
                case Utility.ButtonCaption.Enum_button.Cancel:
                    _buttonResult = DialogResult.Cancel;
                    break;
                case Utility.ButtonCaption.Enum_button.Yes:
                    _buttonResult = DialogResult.Yes;
                    break;
                case Utility.ButtonCaption.Enum_button.No:
                    _buttonResult = DialogResult.No;
                    break;
            }

            // Drops the reference to the caller's handler once a button has been chosen, so
            // further icon clicks reach no handler.
            ClickMaxReachedEvent = null;
            // A form closed after a non-modal Show is disposed by WinForms itself, so Close is
            // enough here. A form shown with ShowDialog is only hidden by Close, which is why the
            // other branch calls Dispose as well.
            if (_nodialog)
            {
                Close();
            }
            else
            {
                // Closed before disposing: Mono gives the other windows back their input only
                // when a modal loop ends by Close.
                Close();
                Dispose();
            }

        }

        private void _picIcon_Click(object sender, EventArgs e)
        {
            clickCounter++;
            if (clickCounter == maxClick) ClickMaxReachedEvent?.Invoke(this, EventArgs.Empty);
        }
        #endregion
        #region Methods

        private void InitButtons(MetroMsgBoxButtons buttons)
        {
            switch (buttons)
            {
                case MetroMsgBoxButtons.AbortRetryIgnore:
                    InitAbortRetryIgnoreButtons();
                    break;
                case MetroMsgBoxButtons.OK:
                    InitOKButton();
                    break;
                case MetroMsgBoxButtons.OKCancel:
                    InitOKCancelButtons();
                    break;
                case MetroMsgBoxButtons.RetryCancel:
                    InitRetryCancelButtons();
                    break;
                case MetroMsgBoxButtons.YesNo:
                    InitYesNoButtons();
                    break;
                case MetroMsgBoxButtons.YesNoCancel:
                    InitYesNoCancelButtons();
                    break;
            }

            // The Init methods add buttons last-to-first, so reversing gives the left-to-right
            // order. For example, OKCancel adds Cancel then OK; after Reverse the panel shows OK,
            // then Cancel.
            _buttonCollection.Reverse();

            // Add buttons to FlowLayoutPanel
            foreach (var b in _buttonCollection)
            {
                // Padding is applied here, so the Init methods leave it unset.
                b.Padding = new Padding(2);
                _flpButtons.Controls.Add(b);
            }
        }

        /// <summary>
        /// Four pictures serve the seven listed icon values: Application and Error use ErrorIcon,
        /// Shield and Info use InfoIcon, Exclamation and Warning use WarningIcon. Any other value
        /// leaves the image unset.
        /// </summary>
        private void InitIcon(MetroMsgBoxIcon icon)
        {
            switch (icon)
            {
                case MetroMsgBoxIcon.Application:
                    _picIcon.Image = Resources.ErrorIcon;
                    break;
                case MetroMsgBoxIcon.Exclamation:
                    _picIcon.Image = Resources.WarningIcon;
                    break;
                case MetroMsgBoxIcon.Error:
                    _picIcon.Image = Resources.ErrorIcon;
                    break;
                case MetroMsgBoxIcon.Info:
                    _picIcon.Image = Resources.InfoIcon;
                    break;
                case MetroMsgBoxIcon.Question:
                    _picIcon.Image = Resources.QuestionIcon;
                    break;
                case MetroMsgBoxIcon.Shield:
                    _picIcon.Image = Resources.InfoIcon;
                    break;
                case MetroMsgBoxIcon.Warning:
                    _picIcon.Image = Resources.WarningIcon;
                    break;
            }
        }

        private void InitAbortRetryIgnoreButtons()
        {
            var btAbort = new MetroButton { Text = Utility.ButtonCaption.GetName(Utility.ButtonCaption.Enum_button.Abort), Tag = Utility.ButtonCaption.Enum_button.Abort };
            btAbort.Click += ButtonClick;

            var btRetry = new MetroButton { Text = Utility.ButtonCaption.GetName(Utility.ButtonCaption.Enum_button.Retry), Tag = Utility.ButtonCaption.Enum_button.Retry };
            btRetry.Click += ButtonClick;

            var btIgnore = new MetroButton { Text = Utility.ButtonCaption.GetName(Utility.ButtonCaption.Enum_button.Ignore), Tag = Utility.ButtonCaption.Enum_button.Ignore };
            btIgnore.Click += ButtonClick;

            _buttonCollection.Add(btAbort);
            _buttonCollection.Add(btRetry);
            _buttonCollection.Add(btIgnore);
        }

        private void InitOKButton()
        {
            // Unlike the others, the Tag is set after the handler is attached; it only needs to be
            // set before the first click.
            var btOK = new MetroButton { Text = Utility.ButtonCaption.GetName(Utility.ButtonCaption.Enum_button.Ok) };
            btOK.Click += ButtonClick;
            btOK.Tag = Utility.ButtonCaption.Enum_button.Ok;

            _buttonCollection.Add(btOK);
        }

        private void InitOKCancelButtons()
        {
            var btOK = new MetroButton { Text = Utility.ButtonCaption.GetName(Utility.ButtonCaption.Enum_button.Ok), Tag = Utility.ButtonCaption.Enum_button.Ok };
            btOK.Click += ButtonClick;

            var btCancel = new MetroButton { Text = Utility.ButtonCaption.GetName(Utility.ButtonCaption.Enum_button.Cancel) };

            btCancel.Tag = Utility.ButtonCaption.Enum_button.Cancel;
            btCancel.Click += ButtonClick;


            _buttonCollection.Add(btCancel);
            _buttonCollection.Add(btOK);

        }

        private void InitRetryCancelButtons()
        {
            var btRetry = new MetroButton { Text = Utility.ButtonCaption.GetName(Utility.ButtonCaption.Enum_button.Retry), Tag = Utility.ButtonCaption.Enum_button.Retry };
            btRetry.Click += ButtonClick;

            var btCancel = new MetroButton { Text = Utility.ButtonCaption.GetName(Utility.ButtonCaption.Enum_button.Cancel), Tag = Utility.ButtonCaption.Enum_button.Cancel };
            btCancel.Click += ButtonClick;

            _buttonCollection.Add(btCancel);
            _buttonCollection.Add(btRetry);
        }

        private void InitYesNoButtons()
        {
            var btYes = new MetroButton { Text = Utility.ButtonCaption.GetName(Utility.ButtonCaption.Enum_button.Yes), Tag = Utility.ButtonCaption.Enum_button.Yes };

            btYes.Click += ButtonClick;


            var btNo = new MetroButton { Text = Utility.ButtonCaption.GetName(Utility.ButtonCaption.Enum_button.No), Tag = Utility.ButtonCaption.Enum_button.No };

            btNo.Click += ButtonClick;

            _buttonCollection.Add(btNo);
            _buttonCollection.Add(btYes);

        }

        private void InitYesNoCancelButtons()
        {
            var btYes = new MetroButton { Text = Utility.ButtonCaption.GetName(Utility.ButtonCaption.Enum_button.Yes), Tag = Utility.ButtonCaption.Enum_button.Yes };

            btYes.Click += ButtonClick;


            var btNo = new MetroButton { Text = Utility.ButtonCaption.GetName(Utility.ButtonCaption.Enum_button.No), Tag = Utility.ButtonCaption.Enum_button.No };

            btNo.Click += ButtonClick;

            var btCancel = new MetroButton { Text = Utility.ButtonCaption.GetName(Utility.ButtonCaption.Enum_button.Cancel), Tag = Utility.ButtonCaption.Enum_button.Cancel };

            btCancel.Click += ButtonClick;


            _buttonCollection.Add(btCancel);
            _buttonCollection.Add(btNo);
            _buttonCollection.Add(btYes);


        }

        /// <summary>
        /// The first three overloads hide the icon, which leaves the icon click counter
        /// unreachable; the last two show it.
        /// </summary>
        internal DialogResult Show(string message, bool nodialog = false)
        {
            _lblMessage.Text = message;
            // An empty title leaves the caption blank and replaces the designer's placeholder.
            Text = string.Empty;
            _nodialog = nodialog;

            _picIcon.Hide();
            InitButtons(MetroMsgBoxButtons.OK);

            if (nodialog)
            {
                // Show returns at once, so the value returned below is still None; the click
                // result is set later.
                Show();
            }
            else
            {
                // ShowDialog blocks until ButtonClick closes the form, so _buttonResult then holds
                // the chosen answer.
                ShowDialog();
            }

            return _buttonResult;
        }

        internal DialogResult Show(string message, string title, bool nodialog = false)
        {
            _nodialog = nodialog;

            _lblMessage.Text = message;
            Text = title;

            _picIcon.Hide();
            InitButtons(MetroMsgBoxButtons.OK);

            if (nodialog)
            {
                Show();
            }
            else
            {
                ShowDialog();
            }

            return _buttonResult;
        }

        internal DialogResult Show(string message, string title, MetroMsgBoxButtons buttons, bool nodialog = false)
        {
            _nodialog = nodialog;

            _lblMessage.Text = message;
            Text = title;

            _picIcon.Hide();
            InitButtons(buttons);

            if (nodialog)
            {
                Show();
            }
            else
            {
                ShowDialog();
            }

            return _buttonResult;
        }

        internal DialogResult Show(string message, string title, MetroMsgBoxButtons buttons, MetroMsgBoxIcon icon, bool nodialog = false)
        {
            _nodialog = nodialog;

            _lblMessage.Text = message;
            Text = title;

            InitButtons(buttons);
            InitIcon(icon);

            if (nodialog)
            {
                Show();
            }
            else
            {
                ShowDialog();
            }

            return _buttonResult;
        }
        /// <summary>
        /// Assigns rather than adds the handler, which replaces any handler already attached.
        /// </summary>
        internal DialogResult Show(string message, string title, MetroMsgBoxButtons buttons, MetroMsgBoxIcon icon, EventHandler passedClickevent, bool nodialog = false)
        {
            _nodialog = nodialog;

            _lblMessage.Text = message;
            Text = title;

            InitButtons(buttons);
            InitIcon(icon);
            ClickMaxReachedEvent = passedClickevent;
            if (nodialog)
            {
                Show();
            }
            else
            {
                ShowDialog();
            }

            return _buttonResult;
        }

        #endregion

        #region Init Component

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                if (components != null) components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Buttons stay anchored bottom-right, the message label stretches with all four edges, and
        /// the icon stays at the top-left. AutoSize makes the picture box take the size of the
        /// chosen image instead of 50x50. ControlBox is false, which removes the caption's close
        /// box, so the buttons are the usual way out. The form centres on its parent.
        /// </summary>
        private void InitializeComponent()
        {
            _flpButtons = new FlowLayoutPanel();
            _lblMessage = new MetroLabel();
            _picIcon = new PictureBox();
            ((ISupportInitialize)(_picIcon)).BeginInit();
            SuspendLayout();
            // 
            // _flpButtons
            // 
            _flpButtons.Anchor = ((AnchorStyles)((AnchorStyles.Bottom | AnchorStyles.Right)));
            _flpButtons.AutoSize = true;
            _flpButtons.Location = new System.Drawing.Point(869, 222);
            _flpButtons.Margin = new Padding(3, 50, 3, 3);
            _flpButtons.Name = "_flpButtons";
            _flpButtons.Size = new System.Drawing.Size(33, 48);
            _flpButtons.TabIndex = 2;
            // 
            // _lblMessage
            // 
            _lblMessage.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom)
                        | AnchorStyles.Left)
                        | AnchorStyles.Right)));
            _lblMessage.Location = new System.Drawing.Point(113, 73);
            _lblMessage.Name = "_lblMessage";
            _lblMessage.Size = new System.Drawing.Size(789, 137);
            _lblMessage.TabIndex = 2;
            _lblMessage.Text = @"[message text]";
            // 
            // _picIcon
            // 
            _picIcon.Location = new System.Drawing.Point(36, 73);
            _picIcon.Name = "_picIcon";
            _picIcon.Size = new System.Drawing.Size(50, 50);
            _picIcon.SizeMode = PictureBoxSizeMode.AutoSize;
            _picIcon.TabIndex = 2;
            _picIcon.TabStop = false;
            _picIcon.Click += _picIcon_Click;
            // 
            // MetroMsgBox
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(945, 277);
            ControlBox = false;
            Controls.Add(_picIcon);
            Controls.Add(_lblMessage);
            Controls.Add(_flpButtons);
            MaximizeBox = false;
            MinimizeBox = false;
            MinimumSize = new System.Drawing.Size(600, 250);
            Name = "MetroMsgBox";
            Resizable = false;
            ShowIcon = false;
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterParent;
            Text = @"[title]";
            ((ISupportInitialize)(_picIcon)).EndInit();
            ResumeLayout(false);
            PerformLayout();

        }

        #endregion
    }
}
