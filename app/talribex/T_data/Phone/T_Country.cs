namespace talribex.T_data.Phone
{
    /// <summary>
    /// One entry of <see cref="T_CountryCodes.Countries"/>: the international code ("+39") and
    /// the English name of the country.
    /// </summary>
    public class T_Country
    {
        public string Code { get; set; }
        public string EnglishName { get; set; }

        /// <summary>The text the region lists show, e.g. "Italy (+39)".</summary>
        public string EnglishNameWithCode => $"{EnglishName} ({Code})";

        public override string ToString()
        {
            return EnglishNameWithCode;
        }
    }
}
