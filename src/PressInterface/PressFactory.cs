/*
 * Turns press settings into the Press subclass that matches the press type, either from explicit
 * values or from the Press section of a legacy ini file. The ini overload reads each key with a
 * default and parses the text itself. It then passes everything to the explicit overload, so both
 * paths choose the class the same way.
 */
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
            // The enum aliases share the four values, so the four canonical cases cover every
            // alias. Only a number outside 0 to 3, reachable through a cast or a numeric Type
            // string, gets to the default.
            switch (pressType)
            {
                // Non perfecting drops the bottom ordering and the tumbler location; only super
                // perfecting keeps bottomZoneAscending.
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
            // Name is the one required key. Without it the file is rejected before any other key
            // is parsed.
            string name = iniFile.GetString(INI_SECTION, "Name", null);
            if (name == null)
            {
                throw new ApplicationException("The file holds no press.");
            }

            // Accepts any enum name or alias in any case, or a number; other text makes Enum.Parse
            // throw. A missing key gives CMYK, which is non perfecting.
            EPressType pressType = (EPressType)Enum.Parse(typeof(EPressType), iniFile.GetString(INI_SECTION, "Type", "CMYK"), true);
            int inkUnits = iniFile.GetInt(INI_SECTION, "InkUnits", 8);
            double zoneWidth = GetDouble(iniFile, "ZoneWidth", 35);
            // Two defaults depend on other keys. The alley width falls back to the zone width just
            // read, and the tumbler location to half the ink units, rounded down (5 ink units give
            // 2). The two booleans go through bool.Parse, so only true or false, in any case, is
            // accepted.
            return Create(name,
                          iniFile.GetString(INI_SECTION, "Comments", ""),
                          pressType,
                          inkUnits,
                          zoneWidth,
                          GetDouble(iniFile, "AlleyZoneWidth", zoneWidth),
                          iniFile.GetInt(INI_SECTION, "ZoneCount", 30),
                          bool.Parse(iniFile.GetString(INI_SECTION, "TopZoneAscending", "true")),
                          bool.Parse(iniFile.GetString(INI_SECTION, "BottomZoneAscending", "true")),
                          iniFile.GetInt(INI_SECTION, "TumblerLocation", inkUnits / 2));
        }

        /// <summary>
        /// A missing key gives the default. Parsing uses the invariant culture, so a decimal point
        /// is required whatever the machine locale: 35.5 reads as 35.5, while 35,5 throws
        /// FormatException.
        /// </summary>
        private static double GetDouble(INIFile iniFile, string key, double defaultValue)
        {
            string value = iniFile.GetString(INI_SECTION, key, null);
            return value == null ? defaultValue : double.Parse(value, CultureInfo.InvariantCulture);
        }
    }
}
