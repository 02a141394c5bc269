namespace talribex.personal.hardware.Internationalization {
    /// <summary>
    ///   Classe di risorse fortemente tipizzata per la ricerca di stringhe localizzate e così via.
    /// </summary>
    // Questa classe è stata generata automaticamente dalla classe StronglyTypedResourceBuilder
    // tramite uno strumento quale ResGen o Visual Studio.
    // Per aggiungere o rimuovere un membro, modificare il file con estensione ResX ed eseguire nuovamente ResGen
    // con l'opzione /str oppure ricompilare il progetto VS.
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "15.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   Restituisce l'istanza di ResourceManager nella cache utilizzata da questa classe.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("talribex.personal.hardware.Internationalization.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Esegue l'override della proprietà CurrentUICulture del thread corrente per tutte le
        ///   ricerche di risorse eseguite utilizzando questa classe di risorse fortemente tipizzata.
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Error.
        /// </summary>
        internal static string LABEL_ERROR {
            get {
                return ResourceManager.GetString("LABEL_ERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Info.
        /// </summary>
        internal static string LABEL_INFO {
            get {
                return ResourceManager.GetString("LABEL_INFO", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Question.
        /// </summary>
        internal static string LABEL_QUESTION {
            get {
                return ResourceManager.GetString("LABEL_QUESTION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Warning.
        /// </summary>
        internal static string LABEL_WARNING {
            get {
                return ResourceManager.GetString("LABEL_WARNING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Some parameter where not in the file!.
        /// </summary>
        internal static string LOAD_PARAM_MISSING {
            get {
                return ResourceManager.GetString("LOAD_PARAM_MISSING", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Configuration file for [DEVICE] (*.[EXT])ions|*.[EXT].
        /// </summary>
        internal static string LOAD_SAVE_FILE_EXTENSION_SPECIFICATION {
            get {
                return ResourceManager.GetString("LOAD_SAVE_FILE_EXTENSION_SPECIFICATION", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Select the configuration file to load.
        /// </summary>
        internal static string LOADDIALOGTITLE {
            get {
                return ResourceManager.GetString("LOADDIALOGTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unable to load the configuration file!.
        /// </summary>
        internal static string LOADERROR {
            get {
                return ResourceManager.GetString("LOADERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Succefully loaded configuration file created on:.
        /// </summary>
        internal static string LOADSUCCESS {
            get {
                return ResourceManager.GetString("LOADSUCCESS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Select the file to save the configuration.
        /// </summary>
        internal static string SAVEDIALOGTITLE {
            get {
                return ResourceManager.GetString("SAVEDIALOGTITLE", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Unable to save the current configuration.
        /// </summary>
        internal static string SAVEERROR {
            get {
                return ResourceManager.GetString("SAVEERROR", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Cerca una stringa localizzata simile a Configuration succefully saved!.
        /// </summary>
        internal static string SAVESUCCESS {
            get {
                return ResourceManager.GetString("SAVESUCCESS", resourceCulture);
            }
        }
    }
}
