using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Resources;
using System.Windows.Forms;
using SolvoBex;

namespace SolvoBex
{
	internal class WindowSubclass : NativeWindow
	{
		public delegate int MessageHandler(ref Message m);

		private bool subClassed;

		public bool SubClassed
		{
			get
			{
				return subClassed;
			}
			set
			{
				subClassed = value;
			}
		}

		public WindowSubclass(IntPtr handle, bool subclass)
		{
			AssignHandle(handle);
			SubClassed = subclass;
		}

		public event MessageHandler MessageReceived;

		protected override void WndProc(ref Message m)
		{
			if (SubClassed && OnMessage(ref m) != 0)
			{
				return;
			}
			base.WndProc(ref m);
		}

		private int OnMessage(ref Message m)
		{
			MessageHandler handler = MessageReceived;
			if (handler != null)
			{
				return handler(ref m);
			}
			return 0;
		}

		public void DefaultWndProc(ref Message m)
		{
			base.WndProc(ref m);
		}

		public int HiWord(int value)
		{
			return (value >> 16) & 0xFFFF;
		}

		public int LoWord(int value)
		{
			return value & 0xFFFF;
		}

		public int MakeLong(int low, int high)
		{
			return (high << 16) | (low & 0xFFFF);
		}

		public IntPtr MakeLParam(int low, int high)
		{
			return (IntPtr)((high << 16) | (low & 0xFFFF));
		}
	}
}
namespace talribex.T_controls
{
	public class T_webBrowser : WebBrowser
	{
		private SHDocVw.IWebBrowser2 axBrowser;

		private IContainer components;

		public T_webBrowser()
		{
		}

		protected override void AttachInterfaces(object nativeActiveXObject)
		{
			base.AttachInterfaces(nativeActiveXObject);
			axBrowser = (SHDocVw.IWebBrowser2)nativeActiveXObject;
		}

		protected override void DetachInterfaces()
		{
			base.DetachInterfaces();
			axBrowser = null;
		}

		public void Zoom(int factor)
		{
			object obj = factor;
			try
			{
				object output = IntPtr.Zero;
				axBrowser.ExecWB(SHDocVw.OLECMDID.OLECMDID_OPTICAL_ZOOM, SHDocVw.OLECMDEXECOPT.OLECMDEXECOPT_DONTPROMPTUSER, ref obj, ref output);
			}
			catch (Exception ex)
			{
				Console.WriteLine(PackageContext.FreeDatabase(4821) + ex.Message);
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
			components = new Container();
		}
	}
	public class T_webBrowser2 : Microsoft.Web.WebView2.WinForms.WebView2
	{
		private Microsoft.Web.WebView2.Core.CoreWebView2 coreWebView;

		public T_webBrowser2()
		{
		}

		protected override void OnCreateControl()
		{
			base.OnCreateControl();
			coreWebView = base.CoreWebView2;
		}

		public async void Zoom(int factor)
		{
			try
			{
				coreWebView = CoreWebView2;
				await coreWebView.ExecuteScriptAsync(string.Format(PackageContext.FreeDatabase(7090), factor));
			}
			catch (Exception ex)
			{
				Console.WriteLine(PackageContext.FreeDatabase(4821) + ex.Message);
			}
		}
	}
}

namespace SolvoBex
{
	[DebuggerNonUserCode]
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	internal class Resources
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager(PackageContext.FreeDatabase(4844), typeof(Resources).Assembly);
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static Bitmap TALRIBEX_LIFTCOM => (Bitmap)ResourceManager.GetObject(PackageContext.FreeDatabase(4891), resourceCulture);

		internal static Bitmap TALRIBEX_LIFTCOM_old => (Bitmap)ResourceManager.GetObject(PackageContext.FreeDatabase(4920), resourceCulture);

		internal Resources()
		{
		}
	}
	[GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
	[DebuggerNonUserCode]
	internal class Messages
	{
		private static ResourceManager resourceMan;

		private static CultureInfo resourceCulture;

		internal Messages()
		{
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static ResourceManager ResourceManager
		{
			get
			{
				if (resourceMan == null)
				{
					resourceMan = new ResourceManager(PackageContext.FreeDatabase(4957), typeof(Messages).Assembly);
				}
				return resourceMan;
			}
		}

		[EditorBrowsable(EditorBrowsableState.Advanced)]
		internal static CultureInfo Culture
		{
			get
			{
				return resourceCulture;
			}
			set
			{
				resourceCulture = value;
			}
		}

		internal static string INVALID_ADDRESS => ResourceManager.GetString(PackageContext.FreeDatabase(4998), resourceCulture);

		internal static string INVALID_CODE => ResourceManager.GetString(PackageContext.FreeDatabase(5029), resourceCulture);

		internal static string INVALID_EMAIL => ResourceManager.GetString(PackageContext.FreeDatabase(5054), resourceCulture);

		internal static string INVALID_IP => ResourceManager.GetString(PackageContext.FreeDatabase(5081), resourceCulture);

		internal static string INVALID_NUMBER => ResourceManager.GetString(PackageContext.FreeDatabase(5102), resourceCulture);

		internal static string INVALID_PASSWORD => ResourceManager.GetString(PackageContext.FreeDatabase(5131), resourceCulture);

		internal static string INVALID_STRING => ResourceManager.GetString(PackageContext.FreeDatabase(5164), resourceCulture);

		internal static string INVALID_USERNAME => ResourceManager.GetString(PackageContext.FreeDatabase(5193), resourceCulture);

		internal static string NOT_VALID => ResourceManager.GetString(PackageContext.FreeDatabase(5226), resourceCulture);

		internal static string PSW_WATERMARK => ResourceManager.GetString(PackageContext.FreeDatabase(5245), resourceCulture);

		internal static string PWD__NOT_STRONG => ResourceManager.GetString(PackageContext.FreeDatabase(5272), resourceCulture);

		internal static string PWD__SPECIFY_PASSWORD => ResourceManager.GetString(PackageContext.FreeDatabase(5303), resourceCulture);
	}
	internal class ColorBlend
	{
		public ColorBlend()
		{
		}

		private static int SoftLight(int baseValue, int blendValue)
		{
			float baseLevel = baseValue / 255f;
			float blendLevel = blendValue / 255f;
			if (blendLevel < 0.5)
			{
				return (int)((2f * baseLevel * blendLevel + Math.Pow(baseLevel, 2.0) * (1f - 2f * blendLevel)) * 255.0);
			}
			return (int)((Math.Sqrt(baseLevel) * (2f * blendLevel - 1f) + 2f * baseLevel * (1f - blendLevel)) * 255.0);
		}

		public static Color FromRgbClamped(int red, int green, int blue)
		{
			if (red > 255)
			{
				red = 255;
			}
			if (red < 0)
			{
				red = 0;
			}
			if (green > 255)
			{
				green = 255;
			}
			if (green < 0)
			{
				green = 0;
			}
			if (blue > 255)
			{
				blue = 255;
			}
			if (blue < 0)
			{
				blue = 0;
			}
			return Color.FromArgb(red, green, blue);
		}

		public static Color Mix(Color first, Color second, int percent)
		{
			int red = (int)(first.R * (percent / 100f) + second.R * (1f - percent / 100f));
			int green = (int)(first.G * (percent / 100f) + second.G * (1f - percent / 100f));
			int blue = (int)(first.B * (percent / 100f) + second.B * (1f - percent / 100f));
			return FromRgbClamped(red, green, blue);
		}

		public static int Overlay(int baseValue, int blendValue)
		{
			double baseLevel = baseValue / 255.0;
			double blendLevel = blendValue / 255.0;
			if (baseLevel < 0.5)
			{
				return (int)(2.0 * baseLevel * blendLevel * 255.0);
			}
			return (int)((1.0 - 2.0 * (1.0 - baseLevel) * (1.0 - blendLevel)) * 255.0);
		}

		public static Color OverlayBlend(Color baseColor, Color blendColor, int percent)
		{
			int red = Overlay(baseColor.R, blendColor.R);
			int green = Overlay(baseColor.G, blendColor.G);
			int blue = Overlay(baseColor.B, blendColor.B);
			Color result = FromRgbClamped(red, green, blue);
			return Mix(result, baseColor, percent);
		}

		public static Color SoftLightBlend(Color baseColor, Color blendColor, int percent)
		{
			int red = SoftLight(baseColor.R, blendColor.R);
			int green = SoftLight(baseColor.G, blendColor.G);
			int blue = SoftLight(baseColor.B, blendColor.B);
			Color result = FromRgbClamped(red, green, blue);
			return Mix(result, baseColor, percent);
		}
	}
}
