namespace PressInterface
{
    /// <summary>
    /// The four press types. The application names them in several ways: every name is an alias of one of the four.
    /// </summary>
    public enum EPressType
    {
        /// <summary>One side: top ink wells only, no tumbler.</summary>
        ePressTypeNonperfecting = 0,
        NON_PERFECTING = ePressTypeNonperfecting,
        EProcess = ePressTypeNonperfecting,
        CMYK = ePressTypeNonperfecting,
        StandardTitanium = ePressTypeNonperfecting,

        /// <summary>The units up to the tumbler print the top, the rest the bottom.</summary>
        ePressTypePerfecting = 1,
        NORMAL_PERFECTING = ePressTypePerfecting,
        PERFECTING_END_OVER = ePressTypePerfecting,

        /// <summary>The units after the tumbler print the top.</summary>
        ePressTypeReversePerfecting = 2,
        ONE_SIDE_OPTIMIZED = ePressTypeReversePerfecting,

        /// <summary>Two sided one pass: every unit prints top and bottom.</summary>
        ePressTypeSuperPerfecting = 3,
        SUPER_PERFECTING = ePressTypeSuperPerfecting,
        BLANKET_TO_BLANKET = ePressTypeSuperPerfecting,
        Else = ePressTypeSuperPerfecting
    }
}
