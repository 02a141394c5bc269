namespace BelnoVio
    {
    /// <summary>
    ///  Questa classe di risorse fortemente tipizzata serve per effettuare ricerche di stringhe localizzate e così via.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class TreeNodeInvoker
        {
        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal TreeNodeInvoker()
            {
            }

        /// <summary>
        ///  Restituisce l'istanza di ResourceManager utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager
            {
            get
                {
                if (object.ReferenceEquals(resourceMan, null))
                    {
                    global::System.Resources.ResourceManager temp =
                        new global::System.Resources.ResourceManager("melrorixnetstandardlibrary.TreeNodeInvoker",
                            typeof(TreeNodeInvoker).Assembly);
                    resourceMan = temp;
                    }

                return resourceMan;
                }
            }

        /// <summary>
        ///  Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///  ricerche di risorse che utilizzano questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture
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

        /// <summary>
        ///  Cerca una stringa adattata simile a  &quot;MEDIUM&quot;.
        /// </summary>
        internal static string PWD_MEDIUM
            {
            get
                {
                return ResourceManager.GetString("PWD_MEDIUM", resourceCulture);
                }
            }

        /// <summary>
        ///  Cerca una stringa adattata simile a  &quot;STRONG&quot;.
        /// </summary>
        internal static string PWD_STRONG
            {
            get
                {
                return ResourceManager.GetString("PWD_STRONG", resourceCulture);
                }
            }

        /// <summary>
        ///  Cerca una stringa adattata simile a  &quot;TOO WEAK&quot;.
        /// </summary>
        internal static string PWD_TOO_WEAK
            {
            get
                {
                return ResourceManager.GetString("PWD_TOO_WEAK", resourceCulture);
                }
            }

        /// <summary>
        ///  Cerca una stringa adattata simile a  &quot;VERY STRONG&quot;.
        /// </summary>
        internal static string PWD_VERY_STRONG
            {
            get
                {
                return ResourceManager.GetString("PWD_VERY_STRONG", resourceCulture);
                }
            }

        /// <summary>
        ///  Cerca una stringa adattata simile a  &quot;VERY WEAK&quot;.
        /// </summary>
        internal static string PWD_VERY_WEAK
            {
            get
                {
                return ResourceManager.GetString("PWD_VERY_WEAK", resourceCulture);
                }
            }

        /// <summary>
        ///  Cerca una stringa adattata simile a  &quot;WEAK&quot;.
        /// </summary>
        internal static string PWD_WEAK
            {
            get
                {
                return ResourceManager.GetString("PWD_WEAK", resourceCulture);
                }
            }
        }
    }
