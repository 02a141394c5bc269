/*
 * Wraps one shared SettingsManager in a static facade whose keys are the SetPar enum names, so
 * callers read and write typed values by enum. Init must run first: it creates the manager, loads
 * the stored file, and if loading throws, it copies the file aside and retries once. It then
 * applies default values and saves them, while Save writes on demand.
 */
using System;
using System.IO;
using System.Windows.Forms;

using talribex.logger;
using talribex.settings;

namespace talribex.personal
{
    public static class ApplicationSettings
    {
        public enum SetPar
        {
            LOGLEVEL,
            SERVICEMODE,
            LOGTOCONSOLE,
            LOGTOFILE,
            GODMODE,
            CULTURE
        }
        /// <summary>
        /// Assigned only in Init, so Init must be called before any getter, setter or Save.
        /// </summary>
        static SettingsManager manager;

        /// <summary>
        /// The key is the enum name, so SetPar.CULTURE is stored under "CULTURE".
        /// </summary>
        private static void InitParameter(SetPar par, object value)
        {
            manager.InitData(par.ToString(), value);
        }

        #region "Metodi statici"
        public static bool GetBool(SetPar par)
        {
            return manager.GetBool(par.ToString());
            
        }
        public static int GetInt(SetPar par)
        {
            return manager.GetInt(par.ToString());
        }

        public static String GetString(SetPar par)
        {
            return manager.GetString(par.ToString());
        }
        /// <summary>
        /// dontRetry is true only on the recursive second attempt, so a file that fails twice makes
        /// Init return false instead of recursing again.
        /// </summary>
        public static bool Init(bool dontRetry = false)
        {
            manager = new SettingsManager("HelpyOopsAssistant", "config.dat", new string[]
            {
                Application.CompanyName,
                Application.ProductName
            });

            try { 
                // carica da file se c'è, se non c'è si prosegue
                
                if(manager.LoadFromFile()){
                    Log.Info("Settings file loaded");

                }else{
                    Log.Warning("Settings file not found. Setting to default values");
                }

            } catch (Exception ) {
                if (dontRetry)
                {
                    return false;
                }else{
                    String fileNameCopied=manager.CreateCopyAndDelete();

                    Log.Error(String.Format("Error reading file. System has created a copy of setting file ({0}) and has set original one with default parameter", Path.GetFileName(fileNameCopied)));
                    return Init(true);
                }

            }

            #region "PARAMETRI DEFAULT"
                // This runs after loading on both the loaded-file and missing-file paths, so every
                // parameter gets an initial value.
                InitParameter(SetPar.LOGLEVEL, 4);
                InitParameter(SetPar.SERVICEMODE, false);
                
                InitParameter(SetPar.LOGTOCONSOLE, false);
                InitParameter(SetPar.LOGTOFILE, false);
                InitParameter(SetPar.GODMODE, false);
                InitParameter(SetPar.CULTURE, "it-IT");
            #endregion

            manager.SaveInFileAsTask();
            return true;

        }

        public static void Save()
        {
            manager.SaveInFile();
        }

        public static void SetParameter(SetPar par, object value)
        {
            manager.StoreData(par.ToString(), value);
        }
        #endregion
    }
}
