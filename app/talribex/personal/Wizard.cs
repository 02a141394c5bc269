/*
 * A wizard control for collecting setup data, moving through a fixed sequence of steps. LoadPage
 * is the single place that swaps the step's page control into metroPanel_page, sets the title and
 * instruction labels, decides which navigation buttons show, and records actualPage. The Previous
 * and Next handlers compute the neighbouring step from actualPage, and Next advances only when the
 * current page reports IsValid. Cancel asks for confirmation and then raises CancelEvent for the
 * host, and Restart returns to the first step. InitializeComponent builds the title, content and
 * button panels, and must run before any LoadPage call.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using talribex.database;
using talribex.personal.Internationalization;
using talribex.personal.WizardPages;
using talribex.T_controls;
using MetroFramework.Controls;

namespace talribex.personal
{
    /// <summary>
    /// Shows one page at a time in metroPanel_page and keeps the page instances alive, so entered
    /// values survive Previous, Next and Restart.
    /// </summary>
    public class Wizard : MetroUserControl
    {
        /// <summary>
        /// List of phonebook data that we need
        /// </summary>
        public List<UserContact> PhonebookData { get; set; }

        /// <summary>
        /// Possible pages for this wizard
        /// </summary>
        private enum Enum_wizardPages
        {
            /// <summary>
            /// The order must match the Pages array, because each value is cast to int and used as
            /// its index.
            /// </summary>
            INTRO,
            DEVICE_ID,
            PHONEBOOK,
            /// <summary>
            /// Its index, 3, is the null slot in Pages.
            /// </summary>
            END_OF_PROCEDURE,
            /// <summary>
            /// This is only a bound with no slot in Pages. LoadPage accepts it but shows nothing.
            /// </summary>
            __ENUM_MAX
        }

        /// <summary>
        /// Array of page for this wizard
        /// </summary>
        private readonly WizardPage_base[] Pages =
        {
            new WizardPage_intro(){ Dock=System.Windows.Forms.DockStyle.Fill}    , // INTRO
            new WizardPage_deviceID(){ Dock=System.Windows.Forms.DockStyle.Fill} , // DEVICE_ID
            new WizardPage_phonebook(){ Dock=System.Windows.Forms.DockStyle.Fill},// PHONEBOOK
            null
        };
        /// <summary>
        /// Actual page for this wizard
        /// </summary>
        private Enum_wizardPages actualPage;

        private readonly PhonebookDB phoneDB = new PhonebookDB();

        #region CANCEL HANDLER
        //EVENT FOR CANCEL MANAGEMENT
        public event EventHandler CancelEvent;
        #endregion


        public Wizard()
        {
            // Must run before LoadPage, which uses the designer-created buttons, labels and
            // panels.
            InitializeComponent();
            // go to the first page
            this.LoadPage(Enum_wizardPages.INTRO);
            PhonebookUpdate();
        }


        #region BUTTONS HANDLERS
        /// <summary>
        /// Arithmetic on the enum steps back one value; for example, from PHONEBOOK (2) it loads
        /// DEVICE_ID (1).
        /// </summary>
        private void butt_wizardPrevious_Click(object sender, EventArgs e)
        {
            // Previous is disabled on INTRO, so this never steps below the first value.
            this.LoadPage(actualPage - 1);
        }
        private void butt_wizardNext_Click(object sender, EventArgs e)
        {
            // Next is hidden on END_OF_PROCEDURE, so the null slot in Pages is never checked here.
            // IsValid runs the page's Check on every click.
            if (Pages[(int)actualPage].IsValid)
            {
                // For example, a valid DEVICE_ID page (1) leads to PHONEBOOK (2), and a valid
                // PHONEBOOK page leads to END_OF_PROCEDURE (3).
                this.LoadPage(actualPage + 1);
            }
            else
            {
                // On a failed check the warning is shown and actualPage is not changed, so the
                // user stays on the same step to correct the input.
                TMetroMessageBox.Show(this, WizardStrings.WIZARD_PARAMETERS_ERROR,Strings.LABEL_ERROR,MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Warning, false);
            }
        }
        private void butt_wizardEnd_Click(object sender, EventArgs e)
        {

        }
        private void butt_wizardCancel_Click(object sender, EventArgs e)
        {
            // Any answer other than Yes closes the dialog and leaves the wizard on its current
            // step.
            if (TMetroMessageBox.Show(this, WizardStrings.WIZARD_CANCEL_REQUEST, Strings.LABEL_QUESTION, MetroMsgBoxButtons.YesNo, MetroMsgBoxIcon.Question, false) == System.Windows.Forms.DialogResult.Yes)
            {
                // Raised only after the user answers Yes; with no subscribers nothing happens.
                if (CancelEvent != null) CancelEvent(this, EventArgs.Empty);
            }
        }
        #endregion


        private void PhonebookUpdate()
        {
        }


        /// <summary>
        /// Load the select page
        /// </summary>
        /// <param name="pagecode"></param>
        private void LoadPage(Enum_wizardPages pagecode)
        {
            // Paired with ResumeLayout at the end, so the page swap and the label and button
            // changes are laid out in one pass.
            this.SuspendLayout();

            // Every button is reset first, so each case turns on only what its page needs.
            butt_wizardEnd.Visible    = false;
            butt_wizardNext.Visible   = false;
            butt_wizardPrevious.Enabled = false;

            // Clear detaches the previous page without disposing it, and the same instance is
            // added again on return.
            metroPanel_page.Controls.Clear();
            // The phonebook panel is hidden by default and turned back on only in the PHONEBOOK
            // case.
            metroPanel_phonebook.Visible = false;
            switch (pagecode)
            {
                case Enum_wizardPages.INTRO:
                    butt_wizardNext.Visible = true;
                    // INTRO is the only step with Previous left disabled, which is what keeps the
                    // Previous handler from going below index 0.
                    metroPanel_page.Controls.Add(Pages[(int)Enum_wizardPages.INTRO]);
                    mlbl_title.Text = WizardStrings.TITLE_PAGE1_INTRO;
                    mlbl_instructions.Text = WizardStrings.INSTRUCTIONS_START;
                    break;
                case Enum_wizardPages.DEVICE_ID:
                    butt_wizardPrevious.Enabled = true;
                    butt_wizardNext.Visible = true;
                    metroPanel_page.Controls.Add(Pages[(int)Enum_wizardPages.DEVICE_ID]);
                    mlbl_title.Text = WizardStrings.TITLE_PAGE2_DEVICE_ID;
                    mlbl_instructions.Text = WizardStrings.INSTRUCTIONS_MIDDLE;
                    break;
                case Enum_wizardPages.PHONEBOOK:
                    butt_wizardPrevious.Enabled = true;
                    butt_wizardNext.Visible = true;
                    metroPanel_page.Controls.Add(Pages[(int)Enum_wizardPages.PHONEBOOK]);
                    mlbl_title.Text = WizardStrings.TITLE_PAGE3_PHONEBOOK;
                    mlbl_instructions.Text = WizardStrings.INSTRUCTIONS_MIDDLE;
                    // This step shows the page control and the phonebook list panel together
                    // inside the container.
                    metroPanel_phonebook.Visible = true;
                    break;
                // Pages has no control for this step, so the panel stays empty.
                case Enum_wizardPages.END_OF_PROCEDURE:
                    // End replaces Next here, and Previous leads back to PHONEBOOK.
                    butt_wizardPrevious.Enabled = true;
                    butt_wizardEnd.Visible = true;
                    break;
                case Enum_wizardPages.__ENUM_MAX:
                    break;
                default:
                    // Reached only by a value outside the declared members, such as an int cast to
                    // the enum; Previous and Next cannot produce one while the button rules above
                    // hold.
                    throw new ArgumentOutOfRangeException("pagecode", pagecode, null);
            }
            // Set only after the switch, so a value that throws leaves the current page unchanged.
            actualPage = pagecode;

            // Matches the SuspendLayout at the top; if the default case throws, this line is never
            // reached.
            this.ResumeLayout();
        }

        /// <summary>
        /// Shows the INTRO step again and resets the buttons through LoadPage; the page objects are
        /// not recreated.
        /// </summary>
        public void Restart()
        {
            // Page instances are reused, so earlier input is still shown.
            this.LoadPage(Enum_wizardPages.INTRO);
        }

        #region DESIGNER
        private System.ComponentModel.IContainer components;
        private MetroPanel mpanel_bottom;
        private MetroButton butt_wizardCancel;
        private MetroButton butt_wizardPrevious;
        private MetroButton butt_wizardNext;
        private MetroButton butt_wizardEnd;
        private MetroPanel mpanel_upper;
        private MetroPanel mpanel_container;
        private MetroLabel mlbl_title;
        private MetroLabel mlbl_instructions;
        private MetroPanel metroPanel_page;
        private MetroPanel metroPanel_phonebook;
        private MetroLabel metroLabel1;
        private System.Windows.Forms.ListView list_phonebook;

        /// <summary>
        /// Disposes the components container when it exists, and then lets the base class release
        /// the control and its children.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// The resources.ApplyResources calls load each control's layout and text from the resource
        /// file, keyed by the control's name. Child panels are suspended while they are filled, and
        /// resumed only after everything has been added to this control.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Wizard));
            this.mpanel_bottom = new MetroPanel();
            this.mlbl_instructions = new MetroLabel();
            this.butt_wizardCancel = new MetroButton();
            this.butt_wizardPrevious = new MetroButton();
            this.butt_wizardNext = new MetroButton();
            this.butt_wizardEnd = new MetroButton();
            this.mpanel_upper = new MetroPanel();
            this.mlbl_title = new MetroLabel();
            this.mpanel_container = new MetroPanel();
            this.metroPanel_page = new MetroPanel();
            this.metroPanel_phonebook = new MetroPanel();
            this.metroLabel1 = new MetroLabel();
            this.list_phonebook = new System.Windows.Forms.ListView();
            this.mpanel_bottom.SuspendLayout();
            this.mpanel_upper.SuspendLayout();
            this.mpanel_container.SuspendLayout();
            this.metroPanel_phonebook.SuspendLayout();
            this.SuspendLayout();
            // 
            // mpanel_bottom
            // 
            this.mpanel_bottom.Controls.Add(this.mlbl_instructions);
            this.mpanel_bottom.Controls.Add(this.butt_wizardCancel);
            this.mpanel_bottom.Controls.Add(this.butt_wizardPrevious);
            this.mpanel_bottom.Controls.Add(this.butt_wizardNext);
            this.mpanel_bottom.Controls.Add(this.butt_wizardEnd);
            resources.ApplyResources(this.mpanel_bottom, "mpanel_bottom");
            this.mpanel_bottom.HorizontalScrollbarBarColor = true;
            this.mpanel_bottom.HorizontalScrollbarHighlightOnWheel = false;
            this.mpanel_bottom.HorizontalScrollbarSize = 10;
            this.mpanel_bottom.Name = "mpanel_bottom";
            this.mpanel_bottom.UseCustomBackColor = true;
            this.mpanel_bottom.VerticalScrollbarBarColor = true;
            this.mpanel_bottom.VerticalScrollbarHighlightOnWheel = false;
            this.mpanel_bottom.VerticalScrollbarSize = 10;
            // 
            // mlbl_instructions
            // 
            resources.ApplyResources(this.mlbl_instructions, "mlbl_instructions");
            this.mlbl_instructions.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.mlbl_instructions.Name = "mlbl_instructions";
            // 
            // butt_wizardCancel
            // 
            resources.ApplyResources(this.butt_wizardCancel, "butt_wizardCancel");
            this.butt_wizardCancel.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.butt_wizardCancel.Name = "butt_wizardCancel";
            this.butt_wizardCancel.UseSelectable = true;
            this.butt_wizardCancel.Click += new System.EventHandler(this.butt_wizardCancel_Click);
            // 
            // butt_wizardPrevious
            // 
            resources.ApplyResources(this.butt_wizardPrevious, "butt_wizardPrevious");
            this.butt_wizardPrevious.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.butt_wizardPrevious.Name = "butt_wizardPrevious";
            this.butt_wizardPrevious.UseSelectable = true;
            this.butt_wizardPrevious.Click += new System.EventHandler(this.butt_wizardPrevious_Click);
            // 
            // butt_wizardNext
            // 
            resources.ApplyResources(this.butt_wizardNext, "butt_wizardNext");
            this.butt_wizardNext.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.butt_wizardNext.Name = "butt_wizardNext";
            this.butt_wizardNext.UseSelectable = true;
            this.butt_wizardNext.Click += new System.EventHandler(this.butt_wizardNext_Click);
            // 
            // butt_wizardEnd
            // 
            resources.ApplyResources(this.butt_wizardEnd, "butt_wizardEnd");
            this.butt_wizardEnd.FontWeight = MetroFramework.MetroButtonWeight.Regular;
            this.butt_wizardEnd.Name = "butt_wizardEnd";
            this.butt_wizardEnd.UseSelectable = true;
            this.butt_wizardEnd.Click += new System.EventHandler(this.butt_wizardEnd_Click);
            // 
            // mpanel_upper
            // 
            this.mpanel_upper.Controls.Add(this.mlbl_title);
            resources.ApplyResources(this.mpanel_upper, "mpanel_upper");
            this.mpanel_upper.HorizontalScrollbarBarColor = true;
            this.mpanel_upper.HorizontalScrollbarHighlightOnWheel = false;
            this.mpanel_upper.HorizontalScrollbarSize = 10;
            this.mpanel_upper.Name = "mpanel_upper";
            this.mpanel_upper.UseCustomBackColor = true;
            this.mpanel_upper.VerticalScrollbarBarColor = true;
            this.mpanel_upper.VerticalScrollbarHighlightOnWheel = false;
            this.mpanel_upper.VerticalScrollbarSize = 10;
            // 
            // mlbl_title
            // 
            resources.ApplyResources(this.mlbl_title, "mlbl_title");
            this.mlbl_title.FontSize = MetroFramework.MetroLabelSize.Tall;
            this.mlbl_title.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.mlbl_title.Name = "mlbl_title";
            this.mlbl_title.Style = MetroFramework.MetroColorStyle.Orange;
            this.mlbl_title.UseStyleColors = true;
            // 
            // mpanel_container
            // 
            this.mpanel_container.Controls.Add(this.metroPanel_page);
            this.mpanel_container.Controls.Add(this.metroPanel_phonebook);
            resources.ApplyResources(this.mpanel_container, "mpanel_container");
            this.mpanel_container.HorizontalScrollbarBarColor = true;
            this.mpanel_container.HorizontalScrollbarHighlightOnWheel = false;
            this.mpanel_container.HorizontalScrollbarSize = 10;
            this.mpanel_container.Name = "mpanel_container";
            this.mpanel_container.UseCustomBackColor = true;
            this.mpanel_container.VerticalScrollbarBarColor = true;
            this.mpanel_container.VerticalScrollbarHighlightOnWheel = false;
            this.mpanel_container.VerticalScrollbarSize = 10;
            // 
            // metroPanel_page
            // 
            resources.ApplyResources(this.metroPanel_page, "metroPanel_page");
            this.metroPanel_page.HorizontalScrollbarBarColor = true;
            this.metroPanel_page.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel_page.HorizontalScrollbarSize = 10;
            this.metroPanel_page.Name = "metroPanel_page";
            this.metroPanel_page.UseCustomBackColor = true;
            this.metroPanel_page.VerticalScrollbarBarColor = true;
            this.metroPanel_page.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel_page.VerticalScrollbarSize = 10;
            // 
            // metroPanel_phonebook
            // 
            this.metroPanel_phonebook.Controls.Add(this.list_phonebook);
            this.metroPanel_phonebook.Controls.Add(this.metroLabel1);
            resources.ApplyResources(this.metroPanel_phonebook, "metroPanel_phonebook");
            this.metroPanel_phonebook.HorizontalScrollbarBarColor = true;
            this.metroPanel_phonebook.HorizontalScrollbarHighlightOnWheel = false;
            this.metroPanel_phonebook.HorizontalScrollbarSize = 10;
            this.metroPanel_phonebook.Name = "metroPanel_phonebook";
            this.metroPanel_phonebook.UseCustomBackColor = true;
            this.metroPanel_phonebook.VerticalScrollbarBarColor = true;
            this.metroPanel_phonebook.VerticalScrollbarHighlightOnWheel = false;
            this.metroPanel_phonebook.VerticalScrollbarSize = 10;
            // 
            // metroLabel1
            // 
            resources.ApplyResources(this.metroLabel1, "metroLabel1");
            this.metroLabel1.FontWeight = MetroFramework.MetroLabelWeight.Regular;
            this.metroLabel1.Name = "metroLabel1";
            this.metroLabel1.Style = MetroFramework.MetroColorStyle.Orange;
            this.metroLabel1.UseStyleColors = true;
            // 
            // list_phonebook
            // 
            resources.ApplyResources(this.list_phonebook, "list_phonebook");
            this.list_phonebook.Name = "list_phonebook";
            this.list_phonebook.UseCompatibleStateImageBehavior = false;
            this.list_phonebook.View = System.Windows.Forms.View.Details;
            // 
            // Wizard
            // 
            resources.ApplyResources(this, "$this");
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.Controls.Add(this.mpanel_container);
            this.Controls.Add(this.mpanel_upper);
            this.Controls.Add(this.mpanel_bottom);
            this.Name = "Wizard";
            this.mpanel_bottom.ResumeLayout(false);
            this.mpanel_upper.ResumeLayout(false);
            this.mpanel_container.ResumeLayout(false);
            this.mpanel_container.PerformLayout();
            this.metroPanel_phonebook.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion
    }
}
