// ReSharper disable once CheckNamespace
namespace talribex.personal
{
    /// <summary>
    /// Holds the product-specific branding, contact and update data. It has no state of its own and
    /// only writes into static fields of ApplicationMemory.
    /// </summary>
    internal static class ProductSettings
    {
        /// <summary>
        /// Must run before Log.StartLog in Program.Main, because the log folder path there is built
        /// from PRODUCTOR_NAME set below. Each value it writes is a constant or a GFX_res resource,
        /// so calling it again only rewrites the same values.
        /// </summary>
        internal static void ApplySettings()
        {
            // Stored as a wildcard pattern rather than a bare extension.
            ApplicationMemory.FILE_EXTENSION = "*.oops";
            ApplicationMemory.DEVICE_NAME = "Helpy Oops";

            ApplicationMemory.IMAGE_ABOUT_PICTURE = GFX_res.About_picture;
            ApplicationMemory.IMAGE_MAIN_LOGO = GFX_res.Main_logo;
            ApplicationMemory.IMAGE_REDIM_LOGO = GFX_res.Redim_logo;
            ApplicationMemory.IMAGE_SPLASH_PICTURE = GFX_res.Splash_picture;
            ApplicationMemory.IMAGE_DEVICE_CONNECTED = GFX_res.Device_connected;
            ApplicationMemory.IMAGE_DEVICE_DISCONNECTED = GFX_res.Device_disconnected;

            ApplicationMemory.PRODUCTOR_CUSTOMIZATION = Customization.TALRIBEX;

            ApplicationMemory.PRODUCTOR_NAME = "Sample Devices s.r.l.";
            ApplicationMemory.PRODUCTOR_NAME_SHORT = "Sample Devices";
            ApplicationMemory.PRODUCTOR_ADDRES_FOR_ABOUT = "Via Esempio, 1\n00000 Sample City\nItaly";
            ApplicationMemory.PRODUCTOR_WEB_SITE = "http://www.maker.example";
            ApplicationMemory.PRODUCT_WEB_PAGE = "http://www.product.example";
            ApplicationMemory.PRODUCTOR_INFO_MAIL = "info@maker.example";
            ApplicationMemory.PRODUCTOR_PHONE = "(+39) 555.0100001";
            ApplicationMemory.PRODUCTOR_FAX = "(+39) 555.0100002";

            // Host, account and port together describe the update server, and the two folder
            // values at the end of this method name paths on it.
            ApplicationMemory.UPDATE_HOST = "service.maker.example";
            ApplicationMemory.UPDATE_USERNAME = "YOUR_UPDATE_USERNAME";
            ApplicationMemory.UPDATE_PASSWORD = "YOUR_UPDATE_PASSWORD";
            ApplicationMemory.UPDATE_PORT = 55021;

            ApplicationMemory.SUPERPIPPO_CHECK_PASSWORD = "YOUR_SUPERPIPPO_PASSWORD";
            ApplicationMemory.ICON_FILE_NAME = GFX_res.e_icon;

            ApplicationMemory.UPDATE_SOFTWARE_FTP_FOLDER = "oops_assistant";
            ApplicationMemory.UPDATE_FIRMWARE_FTP_FOLDER = "firmware/oops/talribex";
        }
    }
}
