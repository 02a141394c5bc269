/*
 * Every change to the text box runs one handler, which drops the old picture and, for non-empty
 * text, encodes the text as a PNG with QRCoder. The constructor attaches that handler before
 * filling in the product's web page, so the starting text takes the same path as typed text.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using MetroFramework.Controls;
using MetroFramework.Forms;
using QRCoder;

namespace talribex.personal
{
    /// <summary>
    /// Hidden test window (menu shown after the special password TESTQR): draws the QR code of the
    /// text typed in it, redrawn at every change, so a phone or scanner can be tried on it.
    /// </summary>
    public class TestQR : MetroForm
    {
        private readonly MetroTextBox mtb_text;
        private readonly PictureBox pict_qr;

        public TestQR()
        {
            Text = "Test QR code";
            Resizable = false;
            MaximizeBox = MinimizeBox = ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(360, 470);

            mtb_text = new MetroTextBox { Bounds = new Rectangle(20, 65, 320, 25), WaterMark = "Text", UseSelectable = true };
            pict_qr = new PictureBox { Bounds = new Rectangle(20, 100, 320, 320), SizeMode = PictureBoxSizeMode.Zoom, BackColor = Color.White };
            var mbut_close = new MetroButton { Text = "Close", DialogResult = DialogResult.Cancel, Bounds = new Rectangle(255, 430, 85, 25), UseSelectable = true };
            mtb_text.TextChanged += mtb_text_TextChanged;
            Controls.AddRange(new Control[] { mtb_text, pict_qr, mbut_close });
            CancelButton = mbut_close;

            mtb_text.Text = ApplicationMemory.PRODUCT_WEB_PAGE;
        }

        private void mtb_text_TextChanged(object sender, EventArgs e)
        {
            // The picture box lets go of the old image before it is disposed, so it is never asked
            // to paint a disposed image.
            var old = pict_qr.Image;
            pict_qr.Image = null;
            old?.Dispose();
            if (string.IsNullOrEmpty(mtb_text.Text)) return;

            using (var generator = new QRCodeGenerator())
            using (var data = generator.CreateQrCode(mtb_text.Text, QRCodeGenerator.ECCLevel.Q))
            {
                // The argument is ten pixels per QR module. Longer text needs more modules, so the
                // PNG grows, and Zoom scales it down into the 320-pixel box.
                var png = new PngByteQRCode(data).GetGraphic(10);
                // The MemoryStream is left open because an image read from a stream needs that
                // stream for as long as the image lives.
                pict_qr.Image = Image.FromStream(new MemoryStream(png));
            }
        }
    }
}
