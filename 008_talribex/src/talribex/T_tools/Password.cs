/*
 * Rates a password by length and by up to three regex checks whose patterns come from the string
 * table, and maps the result onto PasswordScore. Translate then turns a score into display text
 * from the localized resource class.
 */
using System;
using System.Text.RegularExpressions;
using System.Linq;

namespace talribex.T_tools {
    public class Password {
        /// <summary>
        /// checks the strength of a password
        /// </summary>
        /// <param name="password">the password</param>
        /// <returns>the strenght of it, as a enum</returns>
        public static PasswordScore CheckStrength(string password) {
            int score = 0;

            // Null, empty or space-containing input is rejected before any scoring.
            if(string.IsNullOrEmpty(password) || password.Length < 1 || password.Contains(' ')) { return PasswordScore.Invalid; }
            // Passwords of 1 to 3 characters stop here without any regex check.
            if(password.Length < 4) { return PasswordScore.VeryWeak; }

            // Two length points: a 12-character password gets both, a 9-character one gets one.
            if(password.Length >= 8) { score++; }
            if(password.Length >= 10) { score++; }
            if(Regex.Match(password, BelnoVio.IconSite.FreeDatabase(46), RegexOptions.ECMAScript).Success) { score++; }
            // The two nested patterns must both match to earn a single point.
            if(Regex.Match(password, BelnoVio.IconSite.FreeDatabase(51), RegexOptions.ECMAScript).Success) {
                if(Regex.Match(password, BelnoVio.IconSite.FreeDatabase(62), RegexOptions.ECMAScript).Success) { score++; }
            }
            if(Regex.Match(password, BelnoVio.IconSite.FreeDatabase(73), RegexOptions.ECMAScript).Success) { score++; }

            // The score runs from 0 to 5 and equals the enum's underlying value, so 5 lands in
            // default; a 4+ character password earning nothing is still Invalid.
            switch(score) {
                case 0:
                    return PasswordScore.Invalid;
                case 1:
                    return PasswordScore.VeryWeak;
                case 2:
                    return PasswordScore.Weak;
                case 3:
                    return PasswordScore.Medium;
                case 4:
                    return PasswordScore.Strong;
                default:
                    return PasswordScore.VeryStrong;
            }
        }

        /// <summary>
        /// translates a password score into its localized text
        /// </summary>
        public static string Translate(PasswordScore score) {
            // A value outside the six named members, such as an integer cast, throws.
            switch(score) {
                case PasswordScore.Invalid:
                    return BelnoVio.TreeNodeInvoker.PWD_TOO_WEAK;
                case PasswordScore.VeryWeak:
                    return BelnoVio.TreeNodeInvoker.PWD_VERY_WEAK;
                case PasswordScore.Weak:
                    return BelnoVio.TreeNodeInvoker.PWD_WEAK;
                case PasswordScore.Medium:
                    return BelnoVio.TreeNodeInvoker.PWD_MEDIUM;
                case PasswordScore.Strong:
                    return BelnoVio.TreeNodeInvoker.PWD_STRONG;
                case PasswordScore.VeryStrong:
                    return BelnoVio.TreeNodeInvoker.PWD_VERY_STRONG;
                default:
                    throw new ArgumentOutOfRangeException(BelnoVio.IconSite.FreeDatabase(136), score, null);
            }
        }

        /// <summary>
        /// structure that enum the password strenght of the field
        /// </summary>
        public enum PasswordScore {
            /// <summary>
            /// Members are ordered by increasing strength, Invalid being 0.
            /// </summary>
            Invalid,
            VeryWeak,
            Weak,
            Medium,
            Strong,
            VeryStrong
        }
    }
}
