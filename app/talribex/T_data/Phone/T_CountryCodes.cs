/*
 * Holds one shared, mutable table of international dialing prefixes paired with English country
 * names, and looks entries up by prefix or by name. Callers may write a prefix with "+", with
 * "00", or bare; each lookup strips one such marker and compares "+" plus the rest against the
 * stored Code by exact string equality. The first entry is a placeholder whose Code SetCustomCode
 * rewrites at runtime, and GetByCode can do that rewrite itself when asked to fall back to it.
 * Because the table is static and changed in place, a custom code set by one caller is seen by
 * every later lookup.
 */
using System.Collections.Generic;
using System.Linq;

namespace talribex.T_data.Phone
{
    using CryptoObfuscatorHelper;

    [Obfuscation(Exclude = true)]
    public static class T_CountryCodes
    {
    #region fields

        /// <summary>
        /// The reference is readonly, but the list and its entries are not: SetCustomCode rewrites
        /// the Code of the placeholder entry in place. The placeholder must stay at index 0,
        /// because GetByCode returns Countries[0] as the custom result, and lookups use
        /// FirstOrDefault, so an earlier entry wins when two share a code. Matching is
        /// whole-string, not by longest prefix: "+1684" finds American Samoa, but "+16845551234"
        /// finds nothing.
        /// </summary>
        public static readonly List<T_Country> Countries =
            new List<T_Country>
            {
                new T_Country { Code = "+00", EnglishName = CUSTOM_NAME },
                new T_Country { Code = "+7840", EnglishName = "Abkhazia" },
                new T_Country { Code = "+93", EnglishName = "Afghanistan" },
                new T_Country { Code = "+355", EnglishName = "Albania" },
                new T_Country { Code = "+213", EnglishName = "Algeria" },
                new T_Country { Code = "+1684", EnglishName = "American Samoa" },
                new T_Country { Code = "+376", EnglishName = "Andorra" },
                new T_Country { Code = "+244", EnglishName = "Angola" },
                new T_Country { Code = "+1264", EnglishName = "Anguilla" },
                new T_Country { Code = "+54", EnglishName = "Argentina" },
                new T_Country { Code = "+374", EnglishName = "Armenia" },
                new T_Country { Code = "+297", EnglishName = "Aruba" },
                new T_Country { Code = "+247", EnglishName = "Ascension" },
                new T_Country { Code = "+61", EnglishName = "Australia" },
                new T_Country { Code = "+672", EnglishName = "Australian External Territories/Norfolk Island" },
                new T_Country { Code = "+43", EnglishName = "Austria" },
                new T_Country { Code = "+994", EnglishName = "Azerbaijan" },
                new T_Country { Code = "+1242", EnglishName = "Bahamas" },
                new T_Country { Code = "+973", EnglishName = "Bahrain" },
                new T_Country { Code = "+880", EnglishName = "Bangladesh" },
                new T_Country { Code = "+1246", EnglishName = "Barbados" },
                new T_Country { Code = "+1268", EnglishName = "Barbuda" },
                new T_Country { Code = "+375", EnglishName = "Belarus" },
                new T_Country { Code = "+32", EnglishName = "Belgium" },
                new T_Country { Code = "+501", EnglishName = "Belize" },
                new T_Country { Code = "+229", EnglishName = "Benin" },
                new T_Country { Code = "+1441", EnglishName = "Bermuda" },
                new T_Country { Code = "+975", EnglishName = "Bhutan" },
                new T_Country { Code = "+591", EnglishName = "Bolivia" },
                new T_Country { Code = "+387", EnglishName = "Bosnia and Herzegovina" },
                new T_Country { Code = "+267", EnglishName = "Botswana" },
                new T_Country { Code = "+55", EnglishName = "Brazil" },
                new T_Country { Code = "+246", EnglishName = "British Indian Ocean Territory" },
                new T_Country { Code = "+1284", EnglishName = "British Virgin Islands" },
                new T_Country { Code = "+673", EnglishName = "Brunei" },
                new T_Country { Code = "+359", EnglishName = "Bulgaria" },
                new T_Country { Code = "+226", EnglishName = "Burkina Faso" },
                new T_Country { Code = "+257", EnglishName = "Burundi" },
                new T_Country { Code = "+855", EnglishName = "Cambodia" },
                new T_Country { Code = "+237", EnglishName = "Cameroon" },
                new T_Country { Code = "+238", EnglishName = "Cape Verde" },
                new T_Country { Code = "+345", EnglishName = "Cayman Islands" },
                new T_Country { Code = "+236", EnglishName = "Central African Republic" },
                new T_Country { Code = "+235", EnglishName = "Chad" },
                new T_Country { Code = "+56", EnglishName = "Chile/Easter Island" },
                new T_Country { Code = "+86", EnglishName = "China" },
                new T_Country { Code = "+57", EnglishName = "Colombia" },
                new T_Country { Code = "+269", EnglishName = "Comoros" },
                new T_Country { Code = "+242", EnglishName = "Congo" },
                new T_Country { Code = "+243", EnglishName = "Congo, Dem. Rep. of (Zaire)" },
                new T_Country { Code = "+682", EnglishName = "Cook Islands" },
                new T_Country { Code = "+506", EnglishName = "Costa Rica" },
                new T_Country { Code = "+385", EnglishName = "Croatia" },
                new T_Country { Code = "+53", EnglishName = "Cuba" },
                new T_Country { Code = "+357", EnglishName = "Cyprus" },
                new T_Country { Code = "+420", EnglishName = "Czech Republic" },
                new T_Country { Code = "+45", EnglishName = "Denmark" },
                new T_Country { Code = "+253", EnglishName = "Djibouti" },
                new T_Country { Code = "+1767", EnglishName = "Dominica" },
                new T_Country { Code = "+1809", EnglishName = "Dominican Republic" },
                new T_Country { Code = "+593", EnglishName = "Ecuador" },
                new T_Country { Code = "+20", EnglishName = "Egypt" },
                new T_Country { Code = "+503", EnglishName = "El Salvador" },
                new T_Country { Code = "+240", EnglishName = "Equatorial Guinea" },
                new T_Country { Code = "+291", EnglishName = "Eritrea" },
                new T_Country { Code = "+372", EnglishName = "Estonia" },
                new T_Country { Code = "+251", EnglishName = "Ethiopia" },
                new T_Country { Code = "+500", EnglishName = "Falkland Islands/South Georgia" },
                new T_Country { Code = "+298", EnglishName = "Faroe Islands" },
                new T_Country { Code = "+679", EnglishName = "Fiji" },
                new T_Country { Code = "+358", EnglishName = "Finland" },
                new T_Country { Code = "+33", EnglishName = "France" },
                new T_Country { Code = "+596", EnglishName = "French Antilles/Martinique" },
                new T_Country { Code = "+594", EnglishName = "French Guiana" },
                new T_Country { Code = "+689", EnglishName = "French Polynesia" },
                new T_Country { Code = "+241", EnglishName = "Gabon" },
                new T_Country { Code = "+220", EnglishName = "Gambia" },
                new T_Country { Code = "+995", EnglishName = "Georgia" },
                new T_Country { Code = "+49", EnglishName = "Germany" },
                new T_Country { Code = "+233", EnglishName = "Ghana" },
                new T_Country { Code = "+350", EnglishName = "Gibraltar" },
                new T_Country { Code = "+30", EnglishName = "Greece" },
                new T_Country { Code = "+299", EnglishName = "Greenland" },
                new T_Country { Code = "+1473", EnglishName = "Grenada" },
                new T_Country { Code = "+590", EnglishName = "Guadeloupe" },
                new T_Country { Code = "+1671", EnglishName = "Guam" },
                new T_Country { Code = "+502", EnglishName = "Guatemala" },
                new T_Country { Code = "+224", EnglishName = "Guinea" },
                new T_Country { Code = "+245", EnglishName = "Guinea-Bissau" },
                new T_Country { Code = "+595", EnglishName = "Guyana/Paraguay" },
                new T_Country { Code = "+509", EnglishName = "Haiti" },
                new T_Country { Code = "+504", EnglishName = "Honduras" },
                new T_Country { Code = "+852", EnglishName = "Hong Kong SAR China" },
                new T_Country { Code = "+36", EnglishName = "Hungary" },
                new T_Country { Code = "+354", EnglishName = "Iceland" },
                new T_Country { Code = "+91", EnglishName = "India" },
                new T_Country { Code = "+62", EnglishName = "Indonesia" },
                new T_Country { Code = "+98", EnglishName = "Iran" },
                new T_Country { Code = "+964", EnglishName = "Iraq" },
                new T_Country { Code = "+353", EnglishName = "Ireland" },
                new T_Country { Code = "+972", EnglishName = "Israel" },
                new T_Country { Code = "+39", EnglishName = "Italy" },
                new T_Country { Code = "+225", EnglishName = "Ivory Coast" },
                new T_Country { Code = "+1876", EnglishName = "Jamaica" },
                new T_Country { Code = "+81", EnglishName = "Japan" },
                new T_Country { Code = "+962", EnglishName = "Jordan" },
                new T_Country { Code = "+77", EnglishName = "Kazakhstan" },
                new T_Country { Code = "+254", EnglishName = "Kenya" },
                new T_Country { Code = "+686", EnglishName = "Kiribati" },
                new T_Country { Code = "+965", EnglishName = "Kuwait" },
                new T_Country { Code = "+996", EnglishName = "Kyrgyzstan" },
                new T_Country { Code = "+856", EnglishName = "Laos" },
                new T_Country { Code = "+371", EnglishName = "Latvia" },
                new T_Country { Code = "+961", EnglishName = "Lebanon" },
                new T_Country { Code = "+266", EnglishName = "Lesotho" },
                new T_Country { Code = "+231", EnglishName = "Liberia" },
                new T_Country { Code = "+218", EnglishName = "Libya" },
                new T_Country { Code = "+423", EnglishName = "Liechtenstein" },
                new T_Country { Code = "+370", EnglishName = "Lithuania" },
                new T_Country { Code = "+352", EnglishName = "Luxembourg" },
                new T_Country { Code = "+853", EnglishName = "Macau SAR China" },
                new T_Country { Code = "+389", EnglishName = "Macedonia" },
                new T_Country { Code = "+261", EnglishName = "Madagascar" },
                new T_Country { Code = "+265", EnglishName = "Malawi" },
                new T_Country { Code = "+60", EnglishName = "Malaysia" },
                new T_Country { Code = "+960", EnglishName = "Maldives" },
                new T_Country { Code = "+223", EnglishName = "Mali" },
                new T_Country { Code = "+356", EnglishName = "Malta" },
                new T_Country { Code = "+692", EnglishName = "Marshall Islands" },
                new T_Country { Code = "+222", EnglishName = "Mauritania" },
                new T_Country { Code = "+230", EnglishName = "Mauritius" },
                new T_Country { Code = "+262", EnglishName = "Mayotte/Reunion" },
                new T_Country { Code = "+52", EnglishName = "Mexico" },
                new T_Country { Code = "+691", EnglishName = "Micronesia" },
                new T_Country { Code = "+1808", EnglishName = "Midway Island/Wake Island" },
                new T_Country { Code = "+373", EnglishName = "Moldova" },
                new T_Country { Code = "+377", EnglishName = "Monaco" },
                new T_Country { Code = "+976", EnglishName = "Mongolia" },
                new T_Country { Code = "+382", EnglishName = "Montenegro" },
                new T_Country { Code = "+1664", EnglishName = "Montserrat" },
                new T_Country { Code = "+212", EnglishName = "Morocco" },
                new T_Country { Code = "+95", EnglishName = "Myanmar" },
                new T_Country { Code = "+264", EnglishName = "Namibia" },
                new T_Country { Code = "+674", EnglishName = "Nauru" },
                new T_Country { Code = "+977", EnglishName = "Nepal" },
                new T_Country { Code = "+31", EnglishName = "Netherlands" },
                new T_Country { Code = "+599", EnglishName = "Netherlands Antilles/Curacao" },
                new T_Country { Code = "+1869", EnglishName = "Nevis" },
                new T_Country { Code = "+687", EnglishName = "New Caledonia" },
                new T_Country { Code = "+64", EnglishName = "New Zealand" },
                new T_Country { Code = "+505", EnglishName = "Nicaragua" },
                new T_Country { Code = "+227", EnglishName = "Niger" },
                new T_Country { Code = "+234", EnglishName = "Nigeria" },
                new T_Country { Code = "+683", EnglishName = "Niue" },
                new T_Country { Code = "+850", EnglishName = "North Korea" },
                new T_Country { Code = "+1670", EnglishName = "Northern Mariana Islands" },
                new T_Country { Code = "+47", EnglishName = "Norway" },
                new T_Country { Code = "+968", EnglishName = "Oman" },
                new T_Country { Code = "+92", EnglishName = "Pakistan" },
                new T_Country { Code = "+680", EnglishName = "Palau" },
                new T_Country { Code = "+970", EnglishName = "Palestinian Territory" },
                new T_Country { Code = "+507", EnglishName = "Panama" },
                new T_Country { Code = "+675", EnglishName = "Papua New Guinea" },
                new T_Country { Code = "+51", EnglishName = "Peru" },
                new T_Country { Code = "+63", EnglishName = "Philippines" },
                new T_Country { Code = "+48", EnglishName = "Poland" },
                new T_Country { Code = "+351", EnglishName = "Portugal" },
                new T_Country { Code = "+1787", EnglishName = "Puerto Rico" },
                new T_Country { Code = "+974", EnglishName = "Qatar" },
                new T_Country { Code = "+40", EnglishName = "Romania" },
                new T_Country { Code = "+7", EnglishName = "Russia" },
                new T_Country { Code = "+250", EnglishName = "Rwanda" },
                new T_Country { Code = "+685", EnglishName = "Samoa" },
                new T_Country { Code = "+378", EnglishName = "San Marino" },
                new T_Country { Code = "+966", EnglishName = "Saudi Arabia" },
                new T_Country { Code = "+221", EnglishName = "Senegal" },
                new T_Country { Code = "+381", EnglishName = "Serbia" },
                new T_Country { Code = "+248", EnglishName = "Seychelles" },
                new T_Country { Code = "+232", EnglishName = "Sierra Leone" },
                new T_Country { Code = "+65", EnglishName = "Singapore" },
                new T_Country { Code = "+421", EnglishName = "Slovakia" },
                new T_Country { Code = "+386", EnglishName = "Slovenia" },
                new T_Country { Code = "+677", EnglishName = "Solomon Islands" },
                new T_Country { Code = "+27", EnglishName = "South Africa" },
                new T_Country { Code = "+82", EnglishName = "South Korea" },
                new T_Country { Code = "+34", EnglishName = "Spain" },
                new T_Country { Code = "+94", EnglishName = "Sri Lanka" },
                new T_Country { Code = "+249", EnglishName = "Sudan" },
                new T_Country { Code = "+597", EnglishName = "Suriname" },
                new T_Country { Code = "+268", EnglishName = "Swaziland" },
                new T_Country { Code = "+46", EnglishName = "Sweden" },
                new T_Country { Code = "+41", EnglishName = "Switzerland" },
                new T_Country { Code = "+963", EnglishName = "Syria" },
                new T_Country { Code = "+886", EnglishName = "Taiwan" },
                new T_Country { Code = "+992", EnglishName = "Tajikistan" },
                new T_Country { Code = "+255", EnglishName = "Tanzania/Zanzibar" },
                new T_Country { Code = "+66", EnglishName = "Thailand" },
                new T_Country { Code = "+670", EnglishName = "Timor Leste/East Timor" },
                new T_Country { Code = "+228", EnglishName = "Togo" },
                new T_Country { Code = "+690", EnglishName = "Tokelau" },
                new T_Country { Code = "+676", EnglishName = "Tonga" },
                new T_Country { Code = "+1868", EnglishName = "Trinidad and Tobago" },
                new T_Country { Code = "+216", EnglishName = "Tunisia" },
                new T_Country { Code = "+90", EnglishName = "Turkey" },
                new T_Country { Code = "+993", EnglishName = "Turkmenistan" },
                new T_Country { Code = "+1649", EnglishName = "Turks and Caicos Islands" },
                new T_Country { Code = "+688", EnglishName = "Tuvalu" },
                new T_Country { Code = "+1340", EnglishName = "U.S. Virgin Islands" },
                new T_Country { Code = "+256", EnglishName = "Uganda" },
                new T_Country { Code = "+380", EnglishName = "Ukraine" },
                new T_Country { Code = "+971", EnglishName = "United Arab Emirates" },
                new T_Country { Code = "+44", EnglishName = "United Kingdom" },
                new T_Country { Code = "+1", EnglishName = "United States/Canada" },
                new T_Country { Code = "+598", EnglishName = "Uruguay" },
                new T_Country { Code = "+998", EnglishName = "Uzbekistan" },
                new T_Country { Code = "+678", EnglishName = "Vanuatu" },
                new T_Country { Code = "+58", EnglishName = "Venezuela" },
                new T_Country { Code = "+84", EnglishName = "Vietnam" },
                new T_Country { Code = "+681", EnglishName = "Wallis and Futuna" },
                new T_Country { Code = "+967", EnglishName = "Yemen" },
                new T_Country { Code = "+260", EnglishName = "Zambia" },
                new T_Country { Code = "+263", EnglishName = "Zimbabwe" }
            };
        /// <summary>
        /// Being a const, this value is substituted at compile time, so the list initializer above
        /// can use it even though it is declared later. SetCustomCode finds the placeholder by
        /// comparing against this exact text, so renaming the first entry without changing this
        /// constant would make First throw there.
        /// </summary>
        public const string CUSTOM_NAME = "- Custom -";
    #endregion

    #region static prop

        /// <summary>
        /// Builds a new sorted list on each call, so callers can reorder or trim the result without
        /// changing the order of Countries, which GetByCode relies on. The sort compares the Code
        /// strings as text, not as numbers, so "+1340" comes before "+20", and "+7840" comes after
        /// "+77".
        /// </summary>
        public static List<T_Country> CountriesOrderedByCode
        {
            get
            {
                return Countries.OrderBy(x => x.Code).ToList();
            }
        }
    #endregion

    #region public methods

        /// <summary>
        /// Sets the placeholder entry's Code to "+" followed by the given digits and reports
        /// whether it did so. A null or empty code returns false and leaves the placeholder
        /// untouched. Only one leading marker is stripped, "+" taking precedence over "00", so
        /// "0044" and "+44" both store "+44", and the remaining text must then be made of digits.
        /// </summary>
        public static bool SetCustomCode(string code)
        {
            if (string.IsNullOrEmpty(code))
            {
                return false;
            }

            // The "+" test comes first, so a code such as "+0044" loses only its "+" and keeps
            // "0044", which is then stored as "+0044".
            if (code.StartsWith("+"))
            {
                code = code.Substring(1);
            }
            else if (code.StartsWith("00"))
            {
                code = code.Substring(2);
            }

            // Folds every character into one flag with a non-short-circuiting AND, so the result
            // is true only when each character is a digit; "44a" gives false. char.IsDigit accepts
            // any Unicode decimal digit, not just ASCII 0 to 9.
            var r = code.Aggregate(true, (current, chr) => current & char.IsDigit(chr));

            if (r)
            {
                // The placeholder is located by name rather than by index. After storing, say,
                // "+44", the placeholder shares its code with United Kingdom, and since it sits
                // first in the list, later lookups of "44" return the placeholder instead.
                Countries.First(x => x.EnglishName == CUSTOM_NAME).Code = string.Format("+{0}", code);
            }

            // The return value tells the caller whether the placeholder changed; on false its
            // previous code is kept.
            return r;
        }

        /// <summary>
        /// Finds the entry whose code equals the given prefix, optionally falling back to the
        /// placeholder. The code must not be null, since StartsWith is called on it directly. With
        /// forceToCustomIfNOtExists false, an unknown code returns null; with it true, an unknown
        /// but all-digit code becomes the placeholder's new code and the placeholder is returned.
        /// </summary>
        public static T_Country GetByCode(string code, bool forceToCustomIfNOtExists)
        {
            // Strips one leading "+" or "00" so that "44", "+44" and "0044" are all compared as
            // "+44"; other text, such as spaces or dashes, is left in place and will make the
            // match fail.
            if (code.StartsWith("+"))
            {
                code = code.Substring(1);
            }
            else if (code.StartsWith("00"))
            {
                code = code.Substring(2);
            }

            // Compares against each Code by exact, case-sensitive string equality and takes the
            // first hit in list order, so the placeholder, at index 0, is checked before any real
            // country.
            T_Country result = Countries.FirstOrDefault(c => c.Code == string.Format("+{0}", code));

            // The single & binds tighter than &&, so this reads as (result is null AND fallback
            // requested) && SetCustomCode(code); SetCustomCode, which changes shared state, runs
            // only when both of the first two hold. For example, "999" with fallback true finds no
            // entry, passes the digit check, and the placeholder's Code becomes "+999".
            if (result == null & forceToCustomIfNOtExists && SetCustomCode(code))
            {
                // Returns the entry at index 0 on the assumption that it is the one SetCustomCode
                // just changed; this holds only while the placeholder stays first in Countries.
                return Countries[0];
            }
            // Reached on a match, when fallback was not requested, or when SetCustomCode rejected
            // the code, as with "12a"; in the last two cases the result is null.
            return result;
        }

        /// <summary>
        /// Returns the first entry whose English name matches exactly and case-sensitively, or null
        /// when none does. Names that join several places, such as "Guyana/Paraguay", must be
        /// passed in full, and passing CUSTOM_NAME returns the placeholder with whatever code it
        /// currently holds.
        /// </summary>
        public static T_Country GetByEnglishName(string name)
        {
            return Countries.FirstOrDefault(c => c.EnglishName == name);
        }

        /// <summary>
        /// Read-only counterpart of GetByCode: it normalizes the prefix the same way but never
        /// falls back to or changes the placeholder. The code must not be null.
        /// </summary>
        public static string GetNameByCode(string code)
        {
            if (code.StartsWith("+"))
            {
                code = code.Substring(1);
            }
            else if (code.StartsWith("00"))
            {
                code = code.Substring(2);
            }

            // If the placeholder currently holds the requested code it is found first, so the name
            // returned is CUSTOM_NAME, not the real country's name.
            var country = Countries.FirstOrDefault(c => c.Code == string.Format("+{0}", code));
            // Null means no entry has exactly this code; for example "+1" returns "United
            // States/Canada", while "+1555" returns null because matching is not by prefix.
            return country == null ? null : country.EnglishName;
        }
    #endregion
    }
}
