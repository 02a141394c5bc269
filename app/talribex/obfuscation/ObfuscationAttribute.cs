/*
 * Attribute allowed on assemblies, types, parameters and most kinds of member, repeatable and not
 * inherited, that only carries three flags defaulting to true and a feature text.
 */
using System;

namespace talribex.obfuscation {
    /// <summary>
    /// Determines what should be obfuscated.
    /// </summary>
    [AttributeUsage(AttributeTargets.Assembly | AttributeTargets.Class | AttributeTargets.Delegate | AttributeTargets.Enum | AttributeTargets.Event | AttributeTargets.Field | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Parameter | AttributeTargets.Property | AttributeTargets.Struct, AllowMultiple = true, Inherited = false)]
    internal class ObfuscationAttribute: System.Attribute {

        public bool ApplyToMembers { get; set; } = true;

        public bool Exclude { get; set; } = true;

        public bool StripAfterObfuscation { get; set; } = true;

        /// <summary>
        /// The default is read from the string table each time an instance is created.
        /// </summary>
        public string Feature { get; set; } = BelnoVio.IconSite.FreeDatabase(1);
    }
}
