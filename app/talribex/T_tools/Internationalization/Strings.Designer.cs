namespace talribex.T_tools.Internationalization
{
    [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [System.Diagnostics.DebuggerNonUserCode]
    internal class Strings
    {
        private static System.Resources.ResourceManager resourceMan;

        private static System.Globalization.CultureInfo resourceCulture;

        internal Strings()
        {
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Resources.ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new System.Resources.ResourceManager("talribex.T_tools.Internationalization.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }

        [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static System.Globalization.CultureInfo Culture
        {
            get { return resourceCulture; }
            set { resourceCulture = value; }
        }

        internal static string PWD_MEDIUM => ResourceManager.GetString("PWD_MEDIUM", resourceCulture);

        internal static string PWD_STRONG => ResourceManager.GetString("PWD_STRONG", resourceCulture);

        internal static string PWD_TOO_WEAK => ResourceManager.GetString("PWD_TOO_WEAK", resourceCulture);

        internal static string PWD_VERY_STRONG => ResourceManager.GetString("PWD_VERY_STRONG", resourceCulture);

        internal static string PWD_VERY_WEAK => ResourceManager.GetString("PWD_VERY_WEAK", resourceCulture);

        internal static string PWD_WEAK => ResourceManager.GetString("PWD_WEAK", resourceCulture);
    }
}
