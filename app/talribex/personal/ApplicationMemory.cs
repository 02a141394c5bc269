using System.Drawing;

namespace talribex.personal {
	///<summary> Defines del variabili che contengono tutte
	/// le informazioni per la personalizzazione di una applicazione. Queste variabili sono utilizzate all'interno
	///dello stesso progetto,ossia e' necessario cambiarle nuovamente per ogni nuova personalizzazione</summary> 
	public static class ApplicationMemory {
		/// <summary>
		/// No field here has an initializer, so strings and images start null and UPDATE_PORT
		/// starts at 0. Each customization must assign every value before the application reads it.
		/// </summary>
		public static string DEVICE_NAME;
		public static string FILE_EXTENSION;
		public static Customization PRODUCTOR_CUSTOMIZATION;
		public static string PRODUCTOR_INFO_MAIL;
		public static string PRODUCTOR_NAME;
		public static string PRODUCTOR_NAME_SHORT;
		public static string PRODUCTOR_ADDRES_FOR_ABOUT;
		public static string PRODUCTOR_WEB_SITE;
		public static string PRODUCT_WEB_PAGE;
		public static string PRODUCTOR_PHONE;
		public static string PRODUCTOR_FAX;
		public static string UPDATE_HOST;
		public static int UPDATE_PORT;
		public static string UPDATE_SOFTWARE_FTP_FOLDER; //Il nome della cartella dei software sul server ftp in cui creare le cartelle di versione
		public static string UPDATE_FIRMWARE_FTP_FOLDER; // stessa cosa per i firmware
		public static string UPDATE_USERNAME;
		public static string UPDATE_PASSWORD;
		public static string SUPERPIPPO_CHECK_PASSWORD;
		/// <summary>
		/// Despite the name, ICON_FILE_NAME holds a loaded Icon, not a path.
		/// </summary>
		public static Icon ICON_FILE_NAME;
		public static Bitmap IMAGE_ABOUT_PICTURE;
		public static Bitmap IMAGE_MAIN_LOGO, IMAGE_REDIM_LOGO;
		public static Bitmap IMAGE_SPLASH_PICTURE;
		public static Bitmap IMAGE_DEVICE_CONNECTED;
		public static Bitmap IMAGE_DEVICE_DISCONNECTED;
	}
}
