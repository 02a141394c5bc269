/*
 * Returns an enum value's DescriptionAttribute text, falling back to the value's name, so derived
 * attributes such as LocalizedDescriptionAttribute are found too.
 */
using System;
using System.ComponentModel;
using System.Linq;

namespace talribex.T_tools {
    public static class EnumExtension {
        /// <summary>
        /// per associed to a enum a descrition
        /// </summary>
        /// <param name="GenericEnum">the enum</param>
        /// <returns>the descrition</returns>
        public static string GetDescription(this Enum GenericEnum) {
            var memberInfo = GenericEnum.GetType().GetMember(GenericEnum.ToString());
            // Values with no single named member, such as undefined numbers, fall back to
            // ToString.
            if(memberInfo.Length <= 0) { return GenericEnum.ToString(); }

            var attributes = memberInfo[0].GetCustomAttributes(typeof(DescriptionAttribute), false);
            return attributes.Any() ? ((DescriptionAttribute)attributes.ElementAt(0)).Description : GenericEnum.ToString();
        }
    }
}
