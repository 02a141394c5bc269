/*
 * Rates a password on a six-level scale and turns each level into a localized message read from
 * the Strings resources. CheckStrength first filters out invalid and very short input. It then
 * adds one point for each rule the password meets and casts the total straight to PasswordScore.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using talribex.T_tools.Internationalization;
using CryptoObfuscatorHelper;

namespace talribex.T_tools
{
    public class Password
    {
        [Obfuscation( Exclude = true )]
        public enum PasswordScore
        {
            /// <summary>
            /// The members rely on implicit numbering 0 to 5, because CheckStrength casts its point
            /// total directly; reordering or inserting members changes every result.
            /// </summary>
            Invalid,
            VeryWeak,
            Weak,
            Medium,
            Strong,
            VeryStrong
        }

        /// <summary>
        /// Traduce in stringa italiana le note della forza della password
        /// </summary>
        /// 
        /// <param name="score"></param>
        /// <returns>La versione stringa</returns>
        /// 
        public static string Translate(PasswordScore score)
        {
            switch (score)
            {
                case PasswordScore.Invalid:
                    return Strings.PWD_TOO_WEAK;
                case PasswordScore.VeryWeak:
                    return Strings.PWD_VERY_WEAK;
                case PasswordScore.Weak:
                    return Strings.PWD_WEAK;
                case PasswordScore.Medium:
                    return Strings.PWD_MEDIUM;
                case PasswordScore.Strong:
                    return Strings.PWD_STRONG;
                case PasswordScore.VeryStrong:
                    return Strings.PWD_VERY_STRONG;
                default:
                    // Reached only for values outside the six members, such as a cast
                    // (PasswordScore)6.
                    throw new ArgumentOutOfRangeException(nameof(score), score , null );
            }
        }

        /// <summary>
        /// Controlla la forza della password
        /// </summary>
        /// 
        /// <param name="password">la password da testare</param>
        /// <returns>la reviione come una enum di PasswordScore</returns>
        /// 
        public static PasswordScore CheckStrength(string password)
        {
            int score = 0;

            // Any space makes the password Invalid whatever its length.
            if (string.IsNullOrEmpty( password ) || password.Length < 1 || password.Contains(" "))
                return PasswordScore.Invalid;

            // Lengths 1 to 3 return VeryWeak; from 4 upward only the points decide, so a
            // seven-letter lowercase word scores 0 and ends up Invalid.
            if (password.Length < 4)
                return PasswordScore.VeryWeak;

            if (password.Length >= 8)
                score++;
            
            if (password.Length >= 10)
                score++;
            
            // ECMAScript mode limits \d to the ASCII digits 0-9.
            if (Regex.Match(password, @"\d", RegexOptions.ECMAScript).Success)
                score++;
            
            // The point needs both cases; all-lowercase or all-uppercase input gets nothing here.
            if (Regex.Match(password, @"[a-z]", RegexOptions.ECMAScript).Success &&
                Regex.Match(password, @"[A-Z]", RegexOptions.ECMAScript).Success)
                score++;
            
            if (Regex.Match(password, @"[!,@,#,$,%,^,&,*,?,_,~,-,£,(,)]", RegexOptions.ECMAScript).Success)
                score++;
            
            // Example: "Passw0rd!" has 9 characters, so length 8 gives +1, the digit +1, mixed
            // case +1 and '!' +1, for a total of 4, Strong.
            return (PasswordScore) score;
        }
    }
}
