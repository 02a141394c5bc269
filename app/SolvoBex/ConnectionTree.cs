/*
 * Hides properties from the design surface for the control it designs by making ten removals from
 * the designer's property table, each keyed by what PackageContext.FreeDatabase returns for a
 * fixed number.
 */
using System.Collections;
using System.Windows.Forms.Design;

namespace SolvoBex
{
    internal class ConnectionTree : ControlDesigner
    {
        public ConnectionTree()
        {

        }
        /// <summary>
        /// Runs in the post-filter stage of design-time filtering; a key absent from the table
        /// leaves it unchanged without throwing.
        /// </summary>
        protected override void PostFilterProperties(IDictionary Properties)
        {
            Properties.Remove(PackageContext.FreeDatabase(3425));
            Properties.Remove(PackageContext.FreeDatabase(3444));
            Properties.Remove(PackageContext.FreeDatabase(3475));
            Properties.Remove(PackageContext.FreeDatabase(3498));
            Properties.Remove(PackageContext.FreeDatabase(3517));
            Properties.Remove(PackageContext.FreeDatabase(3528));
            Properties.Remove(PackageContext.FreeDatabase(3549));
            Properties.Remove(PackageContext.FreeDatabase(3570));
            Properties.Remove(PackageContext.FreeDatabase(3589));
            Properties.Remove(PackageContext.FreeDatabase(3598));
        }
    }
}
