/*
 * Shows a modal dialog with a read-only heading line, a read-only multiline body and an OK button
 * that closes it. Callers fill both texts through ShowDialog(body, heading), which then opens the
 * form modally. The constructor recolours the button panel and the heading with
 * Consts.DEFAULT_COLOR after the designer layout is built.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using talribex.T_controls;

namespace SolvoBex
{
    class BigMessageBoxForm : Form
    {
        private System.ComponentModel.IContainer components;
        private T_Button okButton;
        private System.Windows.Forms.Panel panel;
        private TextBox heading;
        private TextBox body;

        public BigMessageBoxForm()
        {
            InitializeComponent();
            panel.BackColor = Consts.DEFAULT_COLOR;
            heading.ForeColor = Consts.DEFAULT_COLOR;
        }

        private void okButton_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Body comes first and heading second, so swapping the arguments swaps where the texts
        /// appear.
        /// </summary>
        public DialogResult ShowDialog(string body, string heading)
        {
            this.heading.Text = heading;
            this.body.Text = body;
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
            this.heading = new System.Windows.Forms.TextBox();
            this.body = new System.Windows.Forms.TextBox();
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
            // heading
            // 
            this.heading.BackColor = System.Drawing.Color.White;
            this.heading.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.heading.Dock = System.Windows.Forms.DockStyle.Top;
            this.heading.Font = new System.Drawing.Font("Consolas", 15F);
            this.heading.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.heading.Location = new System.Drawing.Point(0, 0);
            this.heading.Name = "heading";
            this.heading.ReadOnly = true;
            this.heading.Size = new System.Drawing.Size(566, 25);
            this.heading.TabIndex = 10;
            this.heading.Text = "ET Resource Collection";
            this.heading.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

            this.body.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.body.BackColor = System.Drawing.Color.White;
            this.body.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.body.Font = new System.Drawing.Font("Consolas", 8.25F);
            this.body.HideSelection = false;
            this.body.ImeMode = System.Windows.Forms.ImeMode.Off;
            this.body.Location = new System.Drawing.Point(12, 31);
            this.body.Multiline = true;
            this.body.Name = "body";
            this.body.ReadOnly = true;
            this.body.Size = new System.Drawing.Size(542, 233);
            this.body.TabIndex = 11;
            this.body.Text = "ln";
            // 
            // InsertResColForm
            // 
            this.AcceptButton = this.okButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(566, 324);
            this.Controls.Add(this.body);
            this.Controls.Add(this.heading);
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
