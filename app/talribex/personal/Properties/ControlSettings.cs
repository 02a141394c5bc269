using System.Windows.Forms;
using talribex.settings;

namespace talribex.personal.Properties
{
    /// <summary>
    /// The geofence control's own settings: the margin of the outer fence, the smallest side of an
    /// area and whether the outer fence is shown. Values are read from the settings file when first
    /// used and written back by Save.
    /// </summary>
    internal sealed class ControlSettings
    {
        private readonly SettingsManager manager;

        private ControlSettings()
        {
            manager = new SettingsManager("HelpyOopsAssistant", "controls.dat", new[] { Application.CompanyName, Application.ProductName });
            try
            {
                manager.LoadFromFile();
            }
            catch (System.Exception)
            {
                // An unreadable file leaves the defaults below.
            }
            manager.InitData(nameof(FENCE_INNER_OUTER_DISTANCE), 100);
            manager.InitData(nameof(MINIMUM_INNER_SIDE_SIZE), 100);
            manager.InitData(nameof(SHOW_OUTER_FENCE), true);
        }

        public static ControlSettings Default { get; } = new ControlSettings();

        /// <summary>Margin between an area and its outer fence, in metres.</summary>
        public int FENCE_INNER_OUTER_DISTANCE
        {
            get => manager.GetInt(nameof(FENCE_INNER_OUTER_DISTANCE));
            set => manager.StoreData(nameof(FENCE_INNER_OUTER_DISTANCE), value);
        }

        /// <summary>Shortest side an area may have, in metres.</summary>
        public int MINIMUM_INNER_SIDE_SIZE
        {
            get => manager.GetInt(nameof(MINIMUM_INNER_SIDE_SIZE));
            set => manager.StoreData(nameof(MINIMUM_INNER_SIDE_SIZE), value);
        }

        public bool SHOW_OUTER_FENCE
        {
            get => manager.GetBool(nameof(SHOW_OUTER_FENCE));
            set => manager.StoreData(nameof(SHOW_OUTER_FENCE), value);
        }

        public void Save()
        {
            manager.SaveInFile();
        }
    }
}
