/*
 * Saves device parameters to a text file chosen by the user, and reads such a file back into a map
 * from parameter code to text. Both files start with two header lines: a timestamp and a comment
 * line. Every line after that is one entry whose fields are joined by the section sign: the code,
 * the value, and optionally a free-text field. The loader only knows this layout, so the writer
 * and reader must stay in step. Any exception in either direction is shown in a message box, and
 * focus then returns to the owner form.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using talribex;
using talribex.T_controls;
using talribex.personal;
using talribex.personal.hardware;
using talribex.personal.hardware.Protocol;
using MetroFramework.Forms;
using System.Linq;

namespace ZalvoTix
{
    static class NetworkDictionary
    {
        /// <summary>
        /// The writer uses the string form and the reader splits on the char form, so both
        /// constants must hold the same symbol.
        /// </summary>
        private const string Separator = "§";

        private const char SeparatorChar = '§';

        /// <summary>
        /// Writes each parameter whose code is not in excludedCodes; the owner must be a MetroForm,
        /// because the code casts to it after reporting.
        /// </summary>
        public static void FreeDatabase(Form owner, Dictionary<Enum_parameterCode, DeviceMemoryItem> parameters, List<Enum_parameterCode> excludedCodes)
        {
            var exclusionFilter = new ExclusionFilter();
            exclusionFilter.excludedCodes = excludedCodes;
            try
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog
                {
                    Filter = SymbolScope.LOAD_SAVE_FILE_EXTENSION_SPECIFICATION.Replace("_DEVICE_NAME_", ApplicationMemory.DEVICE_NAME) +
                    "|*." + ApplicationMemory.FILE_EXTENSION,
                    Title = SymbolScope.SAVEDIALOGTITLE
                };
                DialogResult dialogResult = saveFileDialog.ShowDialog();
                // The dialog result is not checked; an empty FileName is what marks a cancelled
                // save.
                if (saveFileDialog.FileName == "")
                {
                    return;
                }
                if (saveFileDialog.FileName != "")
                {
                    using (StreamWriter streamWriter = new StreamWriter(saveFileDialog.FileName, false))
                    {
                        StreamWriter streamWriter2 = streamWriter;
                        DateTime now = DateTime.Now;
                        // The loader parses this first line with the same "yyyy.MM.dd hh:mm"
                        // pattern, so the two patterns must match.
                        streamWriter2.WriteLine(now.ToString("yyyy.MM.dd hh:mm"));
                        streamWriter.WriteLine("# Devices dictionary file for {0} {1} v.{2}", DateTime.Now, Assembly.GetEntryAssembly().GetName().Name, Assembly.GetEntryAssembly().GetName().Version);
                        // ExclusionFilter.IsIncluded is the Where predicate, so codes listed in
                        // excludedCodes are left out of the file.
                        foreach (KeyValuePair<Enum_parameterCode, DeviceMemoryItem> entry in parameters.Where(exclusionFilter.IsIncluded))
                        {
                            streamWriter.Write(entry.Key);
                            streamWriter.Write(Separator);
                            streamWriter.Write(entry.Value.BuildDialog);
                            if (entry.Value.FreeDatabase != null)
                            {
                                streamWriter.Write(Separator);
                                // StreamReader.ReadLine treats a lone carriage return as a line
                                // end, so replacing "\r" with a space keeps the free text inside
                                // its entry's line when it is read back.
                                streamWriter.WriteLine(entry.Value.FreeDatabase.Replace(SymbolTree.FreeDatabase(777), SymbolTree.FreeDatabase(780)).Replace("\r", " "));
                            }
                            else
                            {
                                streamWriter.WriteLine(string.Empty);
                            }
                        }
                    }
                }
                DialogResult dialogResult2 = TMetroMessageBox.Show(owner, SymbolScope.SAVESUCCESS, SymbolScope.LABEL_INFO, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Message, false);
                ((MetroForm)owner).FocusMe();
            }
            catch (Exception ex)
            {
                DialogResult dialogResult3 = TMetroMessageBox.Show(owner, SymbolScope.SAVEERROR + "\r" + ex.Message, SymbolScope.LABEL_ERROR, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Error, false);
                ((MetroForm)owner).FocusMe();
            }
        }

        /// <summary>
        /// Fills parameters with code-to-value text read from a chosen file and reports what was
        /// read; callers get the data through the out dictionary.
        /// </summary>
        public static bool FreeDatabase(Form owner, out Dictionary<Enum_parameterCode, string> parameters)
        {
            parameters = new Dictionary<Enum_parameterCode, string>();
            try
            {
                DateTime dateTime;
                OpenFileDialog openFileDialog = new OpenFileDialog
                {
                    Filter = SymbolScope.LOAD_SAVE_FILE_EXTENSION_SPECIFICATION.Replace("_DEVICE_NAME_", ApplicationMemory.DEVICE_NAME) + "|*." + ApplicationMemory.FILE_EXTENSION,
                    Title = SymbolScope.LOADDIALOGTITLE
                };
                openFileDialog.ShowDialog();
                if (openFileDialog.FileName == "")
                {
                    return false;
                }
                int num = 0;
                System.Text.StringBuilder stringBuilder = new System.Text.StringBuilder(SymbolScope.LOAD_PARAM_MISSING + "\r");
                using (StreamReader streamReader = new StreamReader(openFileDialog.FileName))
                {
                    // If the timestamp does not match the pattern, dateTime is left as
                    // DateTime.MinValue, and that date appears in the success message.
                    bool flag = DateTime.TryParseExact(streamReader.ReadLine(), "yyyy.MM.dd hh:mm", null, System.Globalization.DateTimeStyles.AssumeLocal, out dateTime);
                    // Reads past the "#" comment line so that the loop sees only entries.
                    string text = streamReader.ReadLine();
                    string text2;
                    while ((text2 = streamReader.ReadLine()) != null)
                    {
                        var array = text2.Split(SeparatorChar);
                        // A code that is not a member of Enum_parameterCode is counted rather than
                        // loaded; the match ignores case.
                        if (!Enum.TryParse(array[0], true, out Enum_parameterCode key))
                        {
                            num++;
                            if (array.Length > 2)
                            {
                                // The third field holds the free text written by the saver, and it
                                // names the skipped entry in the warning.
                                stringBuilder.Append(array[2] + "\r");
                            }
                            continue;
                        }
                        // A line without a separator makes array[1] go out of range, and a
                        // repeated code makes Add throw; either one ends the load in the catch
                        // block.
                        parameters.Add(key, array[1]);
                    }
                }
                if (num > 0)
                {
                    // A builder length equal to the heading plus one means no free text was
                    // appended. The heading is then cut from its first carriage return onward; for
                    // example, "A\rB\r" becomes "A\r".
                    if (stringBuilder.Length == SymbolScope.LOAD_PARAM_MISSING.Length + 1)
                    {
                        stringBuilder.Remove(SymbolScope.LOAD_PARAM_MISSING.IndexOf('\r'), SymbolScope.LOAD_PARAM_MISSING.Length - SymbolScope.LOAD_PARAM_MISSING.IndexOf('\r'));
                    }
                    TMetroMessageBox.Show(owner, SymbolScope.LOADSUCCESS + "\r" + dateTime.ToLongDateString() + SymbolTree.FreeDatabase(793) + stringBuilder.ToString().TrimEnd(new[]
                    {
                        ' ',
                        '-'
                    }), SymbolScope.LABEL_WARNING, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Warning, false);
                }
                else
                {
                    DialogResult dialogResult = TMetroMessageBox.Show(owner, SymbolScope.LOADSUCCESS + "\r" + dateTime.ToLongDateString(), SymbolScope.LABEL_INFO, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Message, false);
                }
                ((MetroForm)owner).FocusMe();
            }
            catch (Exception ex)
            {
                TMetroMessageBox.Show(owner, SymbolScope.LOADERROR + "\r" + ex.Message, SymbolScope.LABEL_ERROR, MetroMsgBoxButtons.OK, MetroMsgBoxIcon.Error, false);
                ((MetroForm)owner).FocusMe();
            }
            return false;
        }

        /// <summary>
        /// Holds the excluded codes for the Where predicate that FreeDatabase uses on save.
        /// </summary>
        private sealed class ExclusionFilter
        {
            public List<Enum_parameterCode> excludedCodes;

            internal bool IsIncluded(KeyValuePair<Enum_parameterCode, DeviceMemoryItem> entry)
            {
                // Contains is a linear scan, so each check costs time in proportion to the number
                // of excluded codes.
                return !this.excludedCodes.Contains(entry.Key);
            }
        }
    }
}
