/*
 * A banner showing whether the device is connected. It swaps a stretched background image and a
 * tall label message, both taken from ApplicationMemory and the localised Strings.
 */
using talribex.personal.Internationalization;

namespace talribex.personal.Controls
{
    public class BannerUsbPlug : MetroFramework.Controls.MetroUserControl
    {
        private System.ComponentModel.IContainer components;
        private MetroFramework.Controls.MetroLabel mlb_message;

        public BannerUsbPlug()
        {
            InitializeComponent();
        }

        public void SetMessageConnected(bool isConnected)
        {
            if (isConnected)
            {
                BackgroundImage = ApplicationMemory.IMAGE_DEVICE_CONNECTED;
                BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                // The connected text has the device name inserted into the localised format
                // string.
                mlb_message.Text = string.Format(Strings.CONNECTED, ApplicationMemory.DEVICE_NAME);
            }
            else
            {
                BackgroundImage = ApplicationMemory.IMAGE_DEVICE_DISCONNECTED;
                BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
                mlb_message.Text = Strings.DISCONNECTED;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(BannerUsbPlug));
            mlb_message = new MetroFramework.Controls.MetroLabel();
            SuspendLayout();
            resources.ApplyResources(mlb_message, "mlb_message");
            mlb_message.FontSize = MetroFramework.MetroLabelSize.Tall;
            mlb_message.Name = "mlb_message";
            mlb_message.WrapToLine = true;
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            BackColor = System.Drawing.Color.White;
            Controls.Add(mlb_message);
            ForeColor = System.Drawing.Color.Black;
            Name = "BannerUsbPlug";
            ResumeLayout(false);
        }
    }
}
