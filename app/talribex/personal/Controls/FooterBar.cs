/*
 * Builds the strip entirely from docked controls and exposes them through plain properties and two
 * events. The owner sets the connection text and icon, pushes messages through TempLogging, and
 * shows or hides the Connect and Disconnect links. The links hold no logic: a click only raises
 * the matching request event, and the owner does the connecting or disconnecting.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using MetroFramework.Controls;
using talribex.T_controls;

namespace talribex.personal.Controls
{
    /// <summary>
    /// Status strip at the bottom of the main window: the USB connection (icon and text), the last
    /// message, which clears itself after a few seconds, and the links that ask to connect or
    /// disconnect the device.
    /// </summary>
    public class FooterBar : MetroUserControl
    {
        private readonly PictureBox pict_connection;
        private readonly MetroLabel lbl_connection;
        private readonly AutoResetLabel lbl_tempLogging;
        private readonly MetroLink mlink_connect;
        private readonly MetroLink mlink_disconnect;
        /// <summary>
        /// Hold the wanted visibility of the two links, as returned by ShowConnect and
        /// ShowDisconnect.
        /// </summary>
        private bool showConnect, showDisconnect;

        public FooterBar()
        {
            pict_connection = new PictureBox { Name = "pict_connection", Dock = DockStyle.Left, Width = 24, SizeMode = PictureBoxSizeMode.CenterImage };
            lbl_connection = new MetroLabel { Name = "lbl_connection", Dock = DockStyle.Left, AutoSize = true, TextAlign = ContentAlignment.MiddleLeft };
            lbl_tempLogging = new AutoResetLabel { Name = "lbl_tempLogging", Dock = DockStyle.Fill, TextAlign = ContentAlignment.MiddleCenter };
            // Both links start hidden, matching the false default of showConnect and
            // showDisconnect.
            mlink_connect = new MetroLink { Name = "mlink_connect", Text = "Connect", Dock = DockStyle.Right, Width = 90, Visible = false };
            mlink_disconnect = new MetroLink { Name = "mlink_disconnect", Text = "Disconnect", Dock = DockStyle.Right, Width = 90, Visible = false };
            // With no subscriber, a click does nothing.
            mlink_connect.Click += (s, e) => ConnectRequestEvent?.Invoke(this, EventArgs.Empty);
            mlink_disconnect.Click += (s, e) => DisconnectRequestEvent?.Invoke(this, EventArgs.Empty);
            // Docking is laid out from the last-added control back, so the icon takes the left
            // edge and the connection text sits beside it, Connect takes the right edge with
            // Disconnect to its left, and the Fill message, added first, gets the space that is
            // left.
            Controls.Add(lbl_tempLogging);
            Controls.Add(mlink_disconnect);
            Controls.Add(mlink_connect);
            Controls.Add(lbl_connection);
            Controls.Add(pict_connection);
            Size = new Size(800, 25);
        }

        public event EventHandler ConnectRequestEvent;
        public event EventHandler DisconnectRequestEvent;

        /// <summary>A message shown for a few seconds.</summary>
        public string TempLogging
        {
            get => lbl_tempLogging.Text;
            set => lbl_tempLogging.ShowMessage(value);
        }

        public string ConnectionString
        {
            get => lbl_connection.Text;
            set => lbl_connection.Text = value;
        }

        public Image ConnectionIcon
        {
            get => pict_connection.Image;
            set => pict_connection.Image = value;
        }

        public bool ShowConnect
        {
            get => showConnect;
            // The getter returns the field, not the link's Visible, which reads false while the
            // bar or its window is hidden.
            set => mlink_connect.Visible = showConnect = value;
        }

        public bool ShowDisconnect
        {
            get => showDisconnect;
            set => mlink_disconnect.Visible = showDisconnect = value;
        }
    }
}
