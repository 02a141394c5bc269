using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;

namespace talribex.personal.Controls
{
    /// <summary>
    /// Base of the parameter controls: a description on the left and, on the right, the panel
    /// (ControlsPanel) where each control puts its own inputs. A locked control shows "N/A" in
    /// place of its inputs, or with LockMode HIDE disappears together with ControlToRemoveIfHidden.
    /// </summary>
    public class BaseControl : MetroUserControl, iLockable, iDescriptive
    {
        private readonly MetroLabel lbl_description;
        private readonly MetroLabel lbl_notAvailable;

        public BaseControl()
        {
            lbl_description = new MetroLabel { Name = "lbl_description", AutoSize = false, WrapToLine = true, TextAlign = ContentAlignment.MiddleLeft };
            lbl_notAvailable = new MetroLabel { Name = "lbl_notAvailable", AutoSize = false, TextAlign = ContentAlignment.MiddleCenter, Visible = false };
            ControlsPanel = new MetroPanel { Name = "ControlsPanel", Size = new Size(200, 30) };
            Controls.Add(lbl_description);
            Controls.Add(lbl_notAvailable);
            Controls.Add(ControlsPanel);
            Size = new Size(400, 30);
        }

        /// <summary>Holds the inputs of the derived control, at the right edge.</summary>
        protected MetroPanel ControlsPanel { get; }

        [Localizable(true)]
        public string Description
        {
            get => lbl_description.Text;
            set => lbl_description.Text = value;
        }

        /// <summary>What a locked control does: show "N/A" or hide.</summary>
        [DefaultValue(LockMode.DISCLAIMER)]
        public LockMode LockMode { get; set; }

        /// <summary>A control beside this one (its title, say) hidden with it in LockMode HIDE.</summary>
        public Control ControlToRemoveIfHidden { get; set; }

        public bool IsLocked { get; private set; }

        public void Lock(bool lockstate)
        {
            IsLocked = lockstate;
            if (LockMode == LockMode.HIDE)
            {
                Visible = !lockstate;
                if (ControlToRemoveIfHidden != null) ControlToRemoveIfHidden.Visible = !lockstate;
                return;
            }
            lbl_notAvailable.Text = Internationalization.Strings.NOT_AVAILABLE;
            lbl_notAvailable.Visible = lockstate;
            ControlsPanel.Visible = !lockstate;
        }

        /// <summary>The inputs keep their width at the right; the description takes the rest.</summary>
        protected override void OnLayout(LayoutEventArgs e)
        {
            base.OnLayout(e);
            int width = System.Math.Min(ControlsPanel.Width, ClientSize.Width);
            ControlsPanel.SetBounds(ClientSize.Width - width, 0, width, ClientSize.Height);
            lbl_notAvailable.Bounds = ControlsPanel.Bounds;
            lbl_description.SetBounds(0, 0, ClientSize.Width - width, ClientSize.Height);
        }
    }
}
