// Stand-in for the host's configuration (Velneto.RISr2.Configuration) and user preferences
// (Velneto.RISr2.r2Common.Utils): the values come from the Settings element of the data file of RisDataFile.
using Velneto.RISr2.Datastore;

namespace Velneto.RISr2.Configuration
{
    public class GUIConfiguration
    {
        private static readonly GUIConfiguration instance = new SystemConfiguration();

        public static GUIConfiguration getInstance()
        {
            return instance;
        }
    }

    public class SystemConfiguration : GUIConfiguration
    {
        public int PrintDeliveryMethodKey
        {
            get { return int.Parse(RisDataFile.Setting("PrintDeliveryMethodKey")); }
        }

        public int EmailDeliveryMethodKey
        {
            get { return int.Parse(RisDataFile.Setting("EmailDeliveryMethodKey")); }
        }
    }
}

namespace Velneto.RISr2.r2Common.Utils
{
    public class UserPreferenceContainer
    {
        private static readonly UserPreferenceContainer instance = new UserPreferenceContainer();

        public static UserPreferenceContainer getInstance()
        {
            return instance;
        }

        /// <summary>
        /// The FULL_PATH of the user's default printer.
        /// </summary>
        public string ServerPrinterName
        {
            get { return RisDataFile.Setting("ServerPrinterName"); }
        }
    }
}
