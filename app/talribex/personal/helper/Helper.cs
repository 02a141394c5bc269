using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using talribex.logger;
using MetroFramework.Controls;
using MetroFramework.Forms;

namespace talribex.personal.helper
{
    /// <summary>
    /// Help window of one guide: lists the guide's documents, the files of the program's help
    /// folder whose name starts with the given prefix ("Ass_EN_" for the program's guide in
    /// English, "Man_IT_" for the device's in Italian), each shown by the rest of its name, and
    /// opens the chosen one with the system's viewer. Names starting with "_" are service
    /// documents, listed for the superuser only.
    /// </summary>
    public class Helper : MetroForm
    {
        /// <summary>Folder of the guide documents, beside the program.</summary>
        public static readonly string HelpFolder = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "help");

        private readonly Dictionary<string, string> documents = new Dictionary<string, string>();
        private readonly ListBox list_documents;

        /// <param name="name">Name of the guide, shown in the title.</param>
        /// <param name="filePrefix">Start of the documents' file names.</param>
        /// <param name="owner">Window the help stays above.</param>
        /// <param name="superuser">Also lists the service documents.</param>
        /// <param name="warnIfMissing">Logs a warning when the guide has no document.</param>
        public Helper(string name, string filePrefix, Form owner, bool superuser, bool warnIfMissing)
        {
            if (Directory.Exists(HelpFolder))
            {
                foreach (var file in Directory.GetFiles(HelpFolder, filePrefix + "*").OrderBy(f => f, StringComparer.Ordinal))
                {
                    var title = Path.GetFileName(file).Substring(filePrefix.Length);
                    if (title.StartsWith("_") && !superuser) continue;
                    documents[title] = file;
                }
            }
            Log.Warning(warnIfMissing && !HasData, $"No help documents {filePrefix}* in {HelpFolder}");

            Text = name;
            Owner = owner;
            StartPosition = FormStartPosition.CenterScreen;
            ClientSize = new Size(420, 360);

            list_documents = new ListBox { Bounds = new Rectangle(20, 65, 380, 240), Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right, IntegralHeight = false };
            list_documents.Items.AddRange(documents.Keys.ToArray<object>());
            var mbut_open = new MetroButton { Text = "Open", Bounds = new Rectangle(315, 320, 85, 25), Anchor = AnchorStyles.Bottom | AnchorStyles.Right, UseSelectable = true };
            list_documents.DoubleClick += (s, e) => OpenSelected();
            mbut_open.Click += (s, e) => OpenSelected();
            Controls.AddRange(new Control[] { list_documents, mbut_open });
            AcceptButton = mbut_open;
            if (HasData) list_documents.SelectedIndex = 0;
        }

        /// <summary>True when the guide has at least one document to show.</summary>
        public bool HasData
        {
            get { return documents.Count > 0; }
        }

        private void OpenSelected()
        {
            if (list_documents.SelectedItem == null) return;
            var file = documents[(string)list_documents.SelectedItem];
            Log.Info($"Opening help document {file}");
            SystemShell.Open(file);
        }
    }
}
