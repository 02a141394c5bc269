using System;
using PhoneNumbers;

namespace talribex.T_data.Phone
{
    /// <summary>
    /// A phone number as the user typed it, read against the international code of its region
    /// ("+39"): whether it is a valid number there and which kind of line it is.
    /// </summary>
    public class PhoneNumberData
    {
        public enum Enum_LineType
        {
            unknown,
            fixed_line,
            fixed_line_or_mobile,
            mobile,
            pager,
            personal_number,
            premium_rate,
            shared_cost,
            tol_free,
            toll_free,
            uan,
            voip,
            voicemail
        }

        private static readonly PhoneNumberUtil util = PhoneNumberUtil.GetInstance();

        /// <summary>The number as it was given.</summary>
        public string InsertedNumber { get; }

        /// <summary>The international code of the region it was read against.</summary>
        public string RegionalCode { get; }

        public bool IsValid { get; private set; }

        public Enum_LineType LineTypeCode { get; private set; } = Enum_LineType.unknown;

        /// <summary>The number in international form ("+39 0123 456789"), when it could be read.</summary>
        public string InternationalNumber { get; private set; }

        /// <param name="number">the number, local or with "+" or "00" before its country code</param>
        /// <param name="regionalCode">international code of the region, "+39" or "0039"; may be null for an international number</param>
        /// <param name="check">reads the number now; when false, only keeps it</param>
        public PhoneNumberData(string number, string regionalCode, bool check)
        {
            InsertedNumber = number;
            RegionalCode = regionalCode;
            if (check) Check();
        }

        private void Check()
        {
            IsValid = false;
            LineTypeCode = Enum_LineType.unknown;
            if (string.IsNullOrWhiteSpace(InsertedNumber)) return;

            var number = InsertedNumber.Trim();
            if (number.StartsWith("00")) number = "+" + number.Substring(2);

            var region = "ZZ";
            var code = (RegionalCode ?? "").Trim().TrimStart('+');
            if (code.StartsWith("00")) code = code.Substring(2);
            if (int.TryParse(code, out var countryCode)) region = util.GetRegionCodeForCountryCode(countryCode);

            try
            {
                var parsed = util.Parse(number, region);
                IsValid = util.IsValidNumber(parsed);
                InternationalNumber = util.Format(parsed, PhoneNumberFormat.INTERNATIONAL);
                LineTypeCode = ToLineType(util.GetNumberType(parsed));
            }
            catch (NumberParseException)
            {
                IsValid = false;
            }
        }

        private static Enum_LineType ToLineType(PhoneNumberType type)
        {
            switch (type)
            {
                case PhoneNumberType.FIXED_LINE: return Enum_LineType.fixed_line;
                case PhoneNumberType.FIXED_LINE_OR_MOBILE: return Enum_LineType.fixed_line_or_mobile;
                case PhoneNumberType.MOBILE: return Enum_LineType.mobile;
                case PhoneNumberType.PAGER: return Enum_LineType.pager;
                case PhoneNumberType.PERSONAL_NUMBER: return Enum_LineType.personal_number;
                case PhoneNumberType.PREMIUM_RATE: return Enum_LineType.premium_rate;
                case PhoneNumberType.SHARED_COST: return Enum_LineType.shared_cost;
                case PhoneNumberType.TOLL_FREE: return Enum_LineType.toll_free;
                case PhoneNumberType.UAN: return Enum_LineType.uan;
                case PhoneNumberType.VOIP: return Enum_LineType.voip;
                case PhoneNumberType.VOICEMAIL: return Enum_LineType.voicemail;
                default: return Enum_LineType.unknown;
            }
        }
    }
}
