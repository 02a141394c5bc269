using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talribex.T_controls;

namespace SolvoBex
{
    /// <summary>
    /// Dialog that shows a heading in the top box and a read-only, multi-line block of text below
    /// it, closed by a single OK button.
    /// </summary>
    class ResourceCollection : Form
    {
        private System.ComponentModel.IContainer components;
        private T_Button okButton;
        private System.Windows.Forms.Panel panel;
        private TextBox objectName;
        private TextBox lineList;

        public ResourceCollection()
        {
            InitializeComponent();
            // Runs after InitializeComponent because the controls do not exist before it.
            panel.BackColor = Consts.DEFAULT_COLOR;
            objectName.ForeColor = Consts.DEFAULT_COLOR;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// The first argument fills the body and the second fills the heading, which is the reverse
        /// of the order the fields are declared in.
        /// </summary>
        public DialogResult ShowDialog(string lineList, string objectName)
        {
            this.objectName.Text = objectName;
            this.lineList.Text = lineList;
            return this.ShowDialog();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.okButton = new talribex.T_controls.T_Button();
            this.panel = new System.Windows.Forms.Panel();
            this.objectName = new System.Windows.Forms.TextBox();
            this.lineList = new System.Windows.Forms.TextBox();
            this.panel.SuspendLayout();
            this.SuspendLayout();
            // 
            // okButton
            // 
            this.okButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.okButton.BackColor = System.Drawing.Color.White;
            this.okButton.Blinking = false;
            this.okButton.BlinkingTimesLimit = 0;
            this.okButton.Cursor = System.Windows.Forms.Cursors.Hand;
            this.okButton.DisabledMessage = "";
            this.okButton.Duration = 500;
            this.okButton.Font = new System.Drawing.Font("Consolas", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.okButton.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(94)))), ((int)(((byte)(150))))); 
            this.okButton.Location = new System.Drawing.Point(464, 12);
            this.okButton.Name = "okButton";
            this.okButton.NormalBackColor = System.Drawing.Color.White;
            this.okButton.NormalForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(62)))), ((int)(((byte)(94)))), ((int)(((byte)(150)))));
            this.okButton.RoundCorners = talribex.T_controls.Corners.All;
            this.okButton.Size = new System.Drawing.Size(90, 29);
            this.okButton.TabIndex = 0;
            this.okButton.Text = "&OK";
            this.okButton.Click += new System.EventHandler(this.okButton_Click);
            // 
            // panel
            // 
            this.panel.Controls.Add(this.okButton);
            this.panel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panel.Location = new System.Drawing.Point(0, 270);
            this.panel.Name = "panel";
            this.panel.Size = new System.Drawing.Size(566, 54);
            this.panel.TabIndex = 8;
            // 
            // objectName
            // 
            this.objectName.BackColor = System.Drawing.Color.White;
            this.objectName.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.objectName.Dock = System.Windows.Forms.DockStyle.Top;
            this.objectName.Font = new System.Drawing.Font("Consolas", 15F);
            this.objectName.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.objectName.Location = new System.Drawing.Point(0, 0);
            this.objectName.Name = "objectName";
            this.objectName.ReadOnly = true;
            this.objectName.Size = new System.Drawing.Size(566, 25);
            this.objectName.TabIndex = 10;
            this.objectName.Text = "ET Resource Collection";
            this.objectName.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.lineList.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.lineList.BackColor = System.Drawing.Color.White;
            this.lineList.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.lineList.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.lineList.HideSelection = false;
            this.lineList.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.lineList.Location = new System.Drawing.Point(12, 31);
            this.lineList.Multiline = true;
            this.lineList.Name = "lineList";
            this.lineList.ReadOnly = true;
            this.lineList.Size = new System.Drawing.Size(542, 233);
            this.lineList.TabIndex = 11;
            this.lineList.Text = "ln";
            // 
            // InsertResColForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(566, 324);
            this.Controls.Add(this.lineList);
            this.Controls.Add(this.objectName);
            this.Controls.Add(this.panel);
            this.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
            this.MinimizeBox = false;
            this.Name = "InsertResColForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.panel.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }
    }
}
