/*
 * Press definitions form a small hierarchy. Press holds the common data, PressPerfected adds the
 * tumbler position, and PressSuperPerfected adds the bottom key ordering and fixes its own type to
 * super perfecting. Every field except the press type has a setter; the type stays as constructed.
 * PressFactory picks the class by type, and the XML store tells the kinds apart by casting when it
 * writes the tumbler and the bottom ordering.
 */
namespace PressInterface
{
    /// <summary>
    /// A press definition: a one sided press, and the base of the perfecting presses.
    /// </summary>
    public class Press : IPress
    {
        private string m_strName;
        private string m_strComments;
        private readonly EPressType m_pressType;
        private int m_iInkUnits;
        private bool m_bTopZoneAscending;

        /// <summary>
        /// No argument is checked; counts and widths are stored as given.
        /// </summary>
        public Press(string name, string comments, EPressType pressType, int inkUnits, double zoneWidth,
                     double alleyZoneWidth, int zoneCount, bool topZoneAscending)
        {
            m_strName = name;
            m_strComments = comments;
            m_pressType = pressType;
            m_iInkUnits = inkUnits;
            ZoneWidth = zoneWidth;
            AlleyZoneWidth = alleyZoneWidth;
            ZoneCount = zoneCount;
            m_bTopZoneAscending = topZoneAscending;
        }

        public string GetPressName()
        {
            return m_strName;
        }

        public void SetPressName(string name)
        {
            m_strName = name;
        }

        public string GetPressComments()
        {
            return m_strComments;
        }

        public void SetPressComments(string comments)
        {
            m_strComments = comments;
        }

        public EPressType GetPressType()
        {
            return m_pressType;
        }

        public int GetInkUnits()
        {
            return m_iInkUnits;
        }

        public void SetInkUnits(int inkUnits)
        {
            m_iInkUnits = inkUnits;
        }

        public int ZoneCount { get; set; }

        public double ZoneWidth { get; set; }

        /// <summary>The width of the first and the last zone.</summary>
        public double AlleyZoneWidth { get; set; }

        public bool UseTopZoneAscending()
        {
            return m_bTopZoneAscending;
        }

        public void SetTopZoneAscending(bool ascending)
        {
            m_bTopZoneAscending = ascending;
        }

        /// <summary>The total width: two alley zones and the zones between them.</summary>
        public double PressSize
        {
            get
            {
                // With fewer than three zones, every zone counts as an alley zone: 2 zones with an
                // alley width of 40 give 80, and 0 zones give 0. From three zones up, only the two
                // ends are alley zones: 30 zones of width 35 with an alley width of 40 give 80 +
                // 35 * 28 = 1060.
                if (ZoneCount < 3)
                {
                    return AlleyZoneWidth * ZoneCount;
                }
                return AlleyZoneWidth * 2 + ZoneWidth * (ZoneCount - 2);
            }
        }

        public static bool IsPerfectedPress(EPressType pressType)
        {
            // Every type other than non perfecting counts, reverse and super perfecting included.
            // Aliases such as CMYK share the non perfecting value and give false.
            return pressType != EPressType.ePressTypeNonperfecting;
        }
    }

    /// <summary>A press with a turn unit (tumbler) after one of its ink units.</summary>
    public class PressPerfected : Press
    {
        public PressPerfected(string name, string comments, EPressType pressType, int inkUnits, double zoneWidth,
                              double alleyZoneWidth, int zoneCount, bool topZoneAscending, int tumblerLocation)
            : base(name, comments, pressType, inkUnits, zoneWidth, alleyZoneWidth, zoneCount, topZoneAscending)
        {
            TumblerLocation = tumblerLocation;
        }

        public int TumblerLocation { get; set; }
    }

    /// <summary>A two sided one pass press: its bottom has its own key ordering.</summary>
    public class PressSuperPerfected : PressPerfected
    {
        private bool m_bBottomZoneAscending;

        /// <summary>
        /// Takes no press type; it always passes super perfecting to its base.
        /// </summary>
        public PressSuperPerfected(string name, string comments, int inkUnits, double zoneWidth, double alleyZoneWidth,
                                   int zoneCount, bool topZoneAscending, bool bottomZoneAscending, int tumblerLocation)
            : base(name, comments, EPressType.ePressTypeSuperPerfecting, inkUnits, zoneWidth, alleyZoneWidth, zoneCount,
                   topZoneAscending, tumblerLocation)
        {
            m_bBottomZoneAscending = bottomZoneAscending;
        }

        public bool UseBottomZoneAscending()
        {
            return m_bBottomZoneAscending;
        }

        public void SetBottomZoneAscending(bool ascending)
        {
            m_bBottomZoneAscending = ascending;
        }
    }
}
