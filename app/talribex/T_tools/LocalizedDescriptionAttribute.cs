/*
 * Description attribute whose text is looked up by key in a ResourceManager on every read, so it
 * follows the current UI culture; a missing or blank entry yields a string-table format filled
 * with the key.
 */
using System;
using System.ComponentModel;
using System.Resources;

namespace talribex.T_tools {
    public class LocalizedDescriptionAttribute: DescriptionAttribute {
        private readonly ResourceManager _resourceManager;

        private readonly string _resourceKey;

        public LocalizedDescriptionAttribute(string resourceKey, Type resourceType) {
            this._resourceManager = new ResourceManager(resourceType);
            this._resourceKey = resourceKey;
        }

        public override string Description {
            get {
                var description = this._resourceManager.GetString(this._resourceKey);
                return string.IsNullOrWhiteSpace(description)
                           ? string.Format(BelnoVio.IconSite.FreeDatabase(31), this._resourceKey)
                           : description;
            }
        }
    }
}
