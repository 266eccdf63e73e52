using System;
using System.Globalization;
using XRite.Utility.IniFile;

namespace PressInterface
{
    /// <summary>
    /// Builds the press class that fits the press type.
    /// </summary>
    public static class PressFactory
    {
        /// <summary>The section of a legacy .ini press file that holds the press.</summary>
        public const string INI_SECTION = "Press";

        public static Press Create(string name, string comments, EPressType pressType, int inkUnits, double zoneWidth,
                                   double alleyZoneWidth, int zoneCount, bool topZoneAscending,
                                   bool bottomZoneAscending, int tumblerLocation)
        {
            switch (pressType)
            {
                case EPressType.ePressTypeNonperfecting:
                    return new Press(name, comments, pressType, inkUnits, zoneWidth, alleyZoneWidth, zoneCount,
                                     topZoneAscending);
                case EPressType.ePressTypePerfecting:
                case EPressType.ePressTypeReversePerfecting:
                    return new PressPerfected(name, comments, pressType, inkUnits, zoneWidth, alleyZoneWidth,
                                              zoneCount, topZoneAscending, tumblerLocation);
                case EPressType.ePressTypeSuperPerfecting:
                    return new PressSuperPerfected(name, comments, inkUnits, zoneWidth, alleyZoneWidth, zoneCount,
                                                   topZoneAscending, bottomZoneAscending, tumblerLocation);
                default:
                    throw new ArgumentException("Press type not supported", "pressType");
            }
        }

        /// <summary>
        /// Reads a legacy .ini press file: its [Press] section with the keys Name, Comments, Type, InkUnits,
        /// ZoneWidth, AlleyZoneWidth, ZoneCount, TopZoneAscending, BottomZoneAscending and TumblerLocation.
        /// </summary>
        public static Press Create(INIFile iniFile)
        {
            string name = iniFile.GetString(INI_SECTION, "Name", null);
            if (name == null)
            {
                throw new ApplicationException("The file holds no press.");
            }

            EPressType pressType = (EPressType)Enum.Parse(typeof(EPressType), iniFile.GetString(INI_SECTION, "Type", "CMYK"), true);
            int inkUnits = iniFile.GetInt(INI_SECTION, "InkUnits", 8);
            double zoneWidth = double.Parse(iniFile.GetString(INI_SECTION, "ZoneWidth", "35"), CultureInfo.InvariantCulture);
            return Create(name,
                          iniFile.GetString(INI_SECTION, "Comments", ""),
                          pressType,
                          inkUnits,
                          zoneWidth,
                          double.Parse(iniFile.GetString(INI_SECTION, "AlleyZoneWidth", zoneWidth.ToString(CultureInfo.InvariantCulture)), CultureInfo.InvariantCulture),
                          iniFile.GetInt(INI_SECTION, "ZoneCount", 30),
                          bool.Parse(iniFile.GetString(INI_SECTION, "TopZoneAscending", "true")),
                          bool.Parse(iniFile.GetString(INI_SECTION, "BottomZoneAscending", "true")),
                          iniFile.GetInt(INI_SECTION, "TumblerLocation", inkUnits / 2));
        }
    }
}
