/*
 * Saves device parameters to a user-chosen text file and reads them back. It uses a save or open
 * dialog, then a message box on the calling form to report the outcome. The file has a timestamp
 * line, a free-text header line, and then one line per parameter: the enum name, the separator,
 * the raw value and, if present, the separator and a one-line description. LoadConfig skips the
 * header, splits each later line on the same separator and collects enum-to-string pairs, so both
 * methods must keep this layout. Exceptions in either method are shown to the user rather than
 * propagated.
 */
using talribex.personal.hardware.Internationalization;
using talribex.T_controls;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;

namespace talribex.personal.hardware
{
    static class ExternalDataManager
    {

        /// <summary>
        /// The string and char forms must be the same symbol, because SaveConfig writes the string
        /// form and LoadConfig splits on the char form.
        /// </summary>
        const string CONFIG_FILE_DATA_SEPARATOR = "§";
        const char CONFIG_FILE_DATA_SEPARATOR_CHAR = '§';

        /// <summary>
        /// Writes every entry of data whose key is not in filtered. The caller must be a
        /// MetroFramework MetroForm, because it is cast to one to call FocusMe after the message
        /// box.
        /// </summary>
        public static void SaveConfig(Form caller, Dictionary<Protocol.Enum_parameterCode, DeviceMemoryItem> data, List<Protocol.Enum_parameterCode> filtered)
        {
            try
            {
                SaveFileDialog sd = new SaveFileDialog
                {
                    Filter = String.Format("{0}|{1}",
                        Strings.LOAD_SAVE_FILE_EXTENSION_SPECIFICATION.Replace("[DEVICE]",ApplicationMemory.DEVICE_NAME), ApplicationMemory.FILE_EXTENSION),
                    Title = Strings.SAVEDIALOGTITLE
                };
                sd.ShowDialog();
                // A cancelled dialog leaves FileName empty, so the method returns without writing
                // anything or showing a message.
                if (sd.FileName == "") { return; }
                if (sd.FileName != "")
                {
                    // The false argument overwrites an existing file instead of appending to it.
                    using (var writer = new StreamWriter(sd.FileName, false))
                    {
                        // The 12-digit stamp is day, month, two-digit year, hour, minute and
                        // second, and LoadConfig parses it back with the same format string.
                        writer.WriteLine(DateTime.Now.ToString("ddMMyyHHmmss"));
                        // This human-readable line is read and discarded by LoadConfig.
                        writer.WriteLine("Configuration created on {0} using {1} version {2}", DateTime.Now, Assembly.GetEntryAssembly().GetName().Name, Assembly.GetEntryAssembly().GetName().Version);

                        foreach (var item in data.Where(item => { return !filtered.Contains(item.Key); }))
                        {
                            writer.Write(item.Key);
                            writer.Write(CONFIG_FILE_DATA_SEPARATOR);
                            writer.Write(item.Value.RawValue);
                            // Line breaks in the description are replaced with spaces, so each
                            // entry stays on one line, as LoadConfig's line-by-line reading needs.
                            if(item.Value.Description != null) {
                                writer.Write(CONFIG_FILE_DATA_SEPARATOR);
                                writer.WriteLine(item.Value.Description.
                                    Replace("\n", " ").
                                    Replace("\r", " "));
                            } else {
                                // An entry without a description ends after the raw value, so it
                                // splits into just two fields when loaded.
                                writer.WriteLine(string.Empty);
                            }

                        }
                    }
                }

                talribex.T_controls.TMetroMessageBox.Show(caller, Strings.SAVESUCCESS, Strings.LABEL_INFO, talribex.T_controls.MetroMsgBoxButtons.OK, talribex.T_controls.MetroMsgBoxIcon.Info);
                ((MetroFramework.Forms.MetroForm)caller).FocusMe();
            }
            catch (Exception ex)
            {
                talribex.T_controls.TMetroMessageBox.Show(caller, String.Format("{0}\n{1}", Strings.SAVEERROR, ex.Message), Strings.LABEL_ERROR, talribex.T_controls.MetroMsgBoxButtons.OK, talribex.T_controls.MetroMsgBoxIcon.Error);
                ((MetroFramework.Forms.MetroForm)caller).FocusMe();
            }
        }

        /// <summary>
        /// Returns true once the file has been read, with loadedData mapping each recognised
        /// parameter to its raw value string. Returns false if the dialog is cancelled or anything
        /// throws, in which case loadedData may already hold the entries parsed before the failure.
        /// </summary>
        public static bool LoadConfig(Form caller, out Dictionary<Protocol.Enum_parameterCode, string> loadedData)
        {
            loadedData = new Dictionary<Protocol.Enum_parameterCode, string>();
            try
            {
                DateTime dt;
                OpenFileDialog sd = new OpenFileDialog
                {
                    Filter = String.Format("{0}|{1}",
                        Strings.LOAD_SAVE_FILE_EXTENSION_SPECIFICATION.Replace("[DEVICE]", ApplicationMemory.DEVICE_NAME), ApplicationMemory.FILE_EXTENSION),
                    Title = Strings.LOADDIALOGTITLE
                };
                sd.ShowDialog();
                if (sd.FileName == "") { return false; }

                int count = 0;
                StringBuilder err = new StringBuilder(Strings.LOAD_PARAM_MISSING + "\n");
                using (var reader = new StreamReader(sd.FileName))
                {
                    // If the stamp does not parse, dt keeps its default DateTime value, and that
                    // is the date shown in the result message.
                    DateTime.TryParseExact(reader.ReadLine(), "ddMMyyHHmmss", null, System.Globalization.DateTimeStyles.AssumeLocal, out dt);

                    reader.ReadLine();

                    string actualLine;
                    while ((actualLine = reader.ReadLine()) != null)
                    {
                        // A line without a separator has no line[1], and a repeated parameter name
                        // makes Add throw. Either case reaches the catch block, shows the load
                        // error and returns false.
                        string[] line = actualLine.Split(CONFIG_FILE_DATA_SEPARATOR_CHAR);
                        Protocol.Enum_parameterCode code;
                        if (Enum.TryParse<Protocol.Enum_parameterCode>(line[0], true, out code))
                        {
                            loadedData.Add(code, line[1]);
                        }
                        else
                        {
                            // Unknown names are counted, and their description, when written, is
                            // added to the warning text as "description - ".
                            count += 1;
                            if(line.Length > 2) {
                                err.Append(String.Format("{0} - ", line[2]));
                            }                            
                        }
                    }
                }

                if (count > 0)
                {
                    // This length means no description was appended. The message is then cut from
                    // its first '\r' to its end, keeping the trailing "\n". For example, "A\r\nB"
                    // plus "\n" becomes "A\n". When there is no '\r', the index equals the length
                    // and nothing is removed.
                    if (err.Length == Strings.LOAD_PARAM_MISSING.Length + 1)
                    {
                        var lastIndexOf = (Strings.LOAD_PARAM_MISSING + "\r").IndexOf('\r');
                        err.Remove(lastIndexOf, Strings.LOAD_PARAM_MISSING.Length - lastIndexOf);
                    }

                    // TrimEnd drops the " - " after the last collected description.
                    TMetroMessageBox.Show(caller, String.Format("{0} {1} \n\n{2}", Strings.LOADSUCCESS, dt.ToLongDateString(), err.ToString().TrimEnd(' ', '-')), Strings.LABEL_WARNING, talribex.T_controls.MetroMsgBoxButtons.OK, talribex.T_controls.MetroMsgBoxIcon.Warning);
                }
                else
                {
                    TMetroMessageBox.Show(caller, String.Format("{0} {1}", Strings.LOADSUCCESS, dt.ToLongDateString()), Strings.LABEL_INFO, talribex.T_controls.MetroMsgBoxButtons.OK, talribex.T_controls.MetroMsgBoxIcon.Info);
                }
                ((MetroFramework.Forms.MetroForm)caller).FocusMe();
                return true;
            }
            catch (Exception ex)
            {
                TMetroMessageBox.Show(caller, String.Format("{0}\n{1}", Strings.LOADERROR, ex.Message), Strings.LABEL_ERROR, talribex.T_controls.MetroMsgBoxButtons.OK, talribex.T_controls.MetroMsgBoxIcon.Error);
                ((MetroFramework.Forms.MetroForm)caller).FocusMe();
            }
            return false;
        }
    }
}
