/*
 * Checks several shared helpers by round trip: persisted settings survive a save and reload, the
 * log keeps only lines at or above its level, phone numbers are judged against a region, country
 * codes resolve from either prefix form, and strings convert to bytes in a chosen single-byte
 * encoding. The settings and encoding tests change static state, so the settings test restores the
 * values it changed and the encoding test sets the encoding it relies on.
 */
using System;
using System.IO;
using System.Text;
using talribex.logger;
using talribex.personal;
using talribex.T_data.Phone;
using talribex.T_tools;
using Xunit;

namespace OopsAssistant.Tests
{
    public class ToolsTests
    {
        [Fact]
        public void SettingsAreSavedReloadedAndReadBack()
        {
            Assert.True(ApplicationSettings.Init());
            // Original values are read before anything changes so the end of the test can write
            // them back.
            var culture = ApplicationSettings.GetString(ApplicationSettings.SetPar.CULTURE);
            var level = ApplicationSettings.GetInt(ApplicationSettings.SetPar.LOGLEVEL);
            ApplicationSettings.SetParameter(ApplicationSettings.SetPar.CULTURE, "de-DE");
            ApplicationSettings.SetParameter(ApplicationSettings.SetPar.LOGLEVEL, 2);
            ApplicationSettings.SetParameter(ApplicationSettings.SetPar.GODMODE, true);
            ApplicationSettings.Save();

            // Init reads the settings again after Save, so the assertions check stored values
            // rather than the in-memory copy.
            Assert.True(ApplicationSettings.Init());
            Assert.Equal("de-DE", ApplicationSettings.GetString(ApplicationSettings.SetPar.CULTURE));
            Assert.Equal(2, ApplicationSettings.GetInt(ApplicationSettings.SetPar.LOGLEVEL));
            Assert.True(ApplicationSettings.GetBool(ApplicationSettings.SetPar.GODMODE));
            Assert.False(ApplicationSettings.GetBool(ApplicationSettings.SetPar.SERVICEMODE));

            // Writing the values back and saving again leaves the stored settings with the culture
            // and log level they had before the test.
            ApplicationSettings.SetParameter(ApplicationSettings.SetPar.GODMODE, false);
            ApplicationSettings.SetParameter(ApplicationSettings.SetPar.CULTURE, culture);
            ApplicationSettings.SetParameter(ApplicationSettings.SetPar.LOGLEVEL, level);
            ApplicationSettings.Save();
        }

        [Fact]
        public void LogWritesLinesAtAndBelowItsLevel()
        {
            var folder = Path.Combine(Path.GetTempPath(), "oops-log-" + Guid.NewGuid());
            // With the level at Warning, Error and Warning pass while Info and Debug are filtered
            // out; a fresh GUID folder keeps runs apart.
            Log.StartLog(new LogConfiguration { LogLevel = Enum_logLevel.Warning, LogToFile = true, LogFilePath = folder, CopyRightYear = "2016" });
            Log.Error("an error line");
            Log.Warning("a warning line");
            Log.Info("an info line");
            Log.Debug("a debug line");
            // A false first argument is expected to suppress this call even though Warning is
            // within the level.
            Log.Warning(false, "a skipped warning");

            var text = File.ReadAllText(Log.LogFile);
            // Logging is switched Off before the folder is deleted.
            Log.StartLog(new LogConfiguration { LogLevel = Enum_logLevel.Off });
            Directory.Delete(folder, true);

            Assert.Contains("an error line", text);
            Assert.Contains("a warning line", text);
            Assert.DoesNotContain("an info line", text);
            Assert.DoesNotContain("a debug line", text);
            Assert.DoesNotContain("a skipped warning", text);
        }

        [Theory]
        [InlineData("3471234567", "+39", true, PhoneNumberData.Enum_LineType.mobile)]
        [InlineData("0039 06 6982 0000", null, true, PhoneNumberData.Enum_LineType.fixed_line)]
        [InlineData("12", "+39", false, PhoneNumberData.Enum_LineType.unknown)]
        public void PhoneNumbersAreValidatedAgainstTheirRegion(string number, string region, bool valid, PhoneNumberData.Enum_LineType type)
        {
            // The second case passes no region and relies on the 0039 prefix in the number, while
            // the two-digit third case is expected to be invalid with an unknown line type;
            // InsertedNumber must keep the raw input unchanged.
            var data = new PhoneNumberData(number, region, true);

            Assert.Equal(valid, data.IsValid);
            Assert.Equal(type, data.LineTypeCode);
            Assert.Equal(number, data.InsertedNumber);
        }

        [Fact]
        public void CountryCodesAcceptEitherPrefix()
        {
            // The 0039 and +39 forms name the same country, and an unlisted code such as +999
            // gives null rather than throwing.
            Assert.Equal("Italy", T_CountryCodes.GetNameByCode("0039"));
            Assert.Equal("Italy", T_CountryCodes.GetByCode("+39", false).EnglishName);
            Assert.Null(T_CountryCodes.GetByCode("+999", false));
            Assert.Equal("Cyprus", T_CountryCodes.GetNameByCode("+357"));
        }

        [Fact]
        public void BytesAndStringsConvertBackAndForthInTheProtocolEncoding()
        {
            // EncodingMode is static, so this setting also applies to other callers of these
            // helpers; ISO-8859-1 maps each character to one byte.
            T_StringAndArrayTools.EncodingMode = Encoding.GetEncoding("iso-8859-1");
            var bytes = "Città +39".StringToByteArray();

            // "Città +39" has 9 characters, so 9 bytes; à is the fifth character (index 4) and
            // encodes as 0xE0.
            Assert.Equal(9, bytes.Length);
            Assert.Equal(0xE0, bytes[4]);
            Assert.Equal("Città +39", bytes.ByteArrayToString());
            Assert.True(T_StringAndArrayTools.ByteArrayCompare(bytes, "Città +39".StringToByteArray()));
        }
    }
}
