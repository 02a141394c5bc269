/*
 * Holds one public string constant, with no other members or behavior.
 */
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace SolvoBex {
    class ActivatorDesigner {
       public const string EDITION_FORM_NAME = "Esse-ti Gradient form";
     
    }
}
