/*
 * Reads a few localized strings from three resource sets and compares them with their English
 * texts, then checks that two pictures load and that the superuser resource holds more than 44
 * bytes.
 */
using System.Drawing;
using Xunit;

namespace OopsAssistant.Tests
{
    public class ResourcesTests
    {
        [Fact]
        public void StringsPicturesAndSoundComeFromTheEmbeddedResources()
        {
            Assert.Equal("There is another instance already running", talribex.personal.Internationalization.Strings.ALREADY_RUNNING);
            Assert.Equal("N/A", talribex.personal.Internationalization.Strings.NOT_AVAILABLE);
            Assert.Equal("Select the configuration file to load", talribex.personal.hardware.Internationalization.Strings.LOADDIALOGTITLE);
            Assert.Equal("Very strong", talribex.T_tools.Internationalization.Strings.PWD_VERY_STRONG);
            Assert.IsType<Bitmap>(talribex.personal.GFX_res.Redim_logo);
            Assert.NotNull(talribex.personal.GFX_res.e_icon);
            Assert.True(talribex.personal.Properties.Resources.superuser.Length > 44);
        }
    }
}
