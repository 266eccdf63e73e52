/*
 * Checks PressFactory.Create and the static helpers of Press. It covers which class each press
 * type gets, that every argument reads back through the getters, which type aliases count as
 * perfected, and how PressSize follows from the zone count and widths.
 */
using NUnit.Framework;

namespace PressInterface
{
    [TestFixture]
    public class TestPressFactory
    {
        [Test]
        public void TestCreateBuildsTheClassOfEachPressTypeWithEveryField()
        {
            // Argument order: name, comments, type, ink units, zone width, alley zone width, zone
            // count, top ascending, bottom ascending, tumbler.
            Press straight = PressFactory.Create("S", "c", EPressType.CMYK, 5, 30.5, 35, 40, false, false, 3);
            Assert.AreEqual(typeof(Press), straight.GetType());
            Assert.AreEqual("S", straight.GetPressName());
            Assert.AreEqual("c", straight.GetPressComments());
            // CMYK compares equal here because it is an alias with the same value as
            // ePressTypeNonperfecting.
            Assert.AreEqual(EPressType.ePressTypeNonperfecting, straight.GetPressType());
            Assert.AreEqual(5, straight.GetInkUnits());
            Assert.AreEqual(30.5, straight.ZoneWidth);
            Assert.AreEqual(35, straight.AlleyZoneWidth);
            Assert.AreEqual(40, straight.ZoneCount);
            Assert.IsFalse(straight.UseTopZoneAscending());

            PressPerfected perfecting = (PressPerfected)PressFactory.Create("P", "", EPressType.NORMAL_PERFECTING, 12, 30, 30, 20, true, false, 6);
            Assert.AreEqual(typeof(PressPerfected), perfecting.GetType());
            // A perfecting press keeps the tumbler location it was given.
            Assert.AreEqual(6, perfecting.TumblerLocation);
            Assert.IsTrue(perfecting.UseTopZoneAscending());

            Press reverse = PressFactory.Create("R", "", EPressType.ONE_SIDE_OPTIMIZED, 8, 30, 30, 20, true, false, 4);
            // Reverse perfecting also gets the PressPerfected class; only its reported type
            // differs.
            Assert.AreEqual(typeof(PressPerfected), reverse.GetType());
            Assert.AreEqual(EPressType.ePressTypeReversePerfecting, reverse.GetPressType());

            PressSuperPerfected super = (PressSuperPerfected)PressFactory.Create("B", "", EPressType.BLANKET_TO_BLANKET, 8, 30, 30, 20, true, false, -1);
            Assert.AreEqual(EPressType.ePressTypeSuperPerfecting, super.GetPressType());
            Assert.IsFalse(super.UseBottomZoneAscending());
            // A super perfecting press built with -1 reports -1 as its tumbler.
            Assert.AreEqual(-1, super.TumblerLocation);
        }

        [Test]
        public void TestIsPerfectedPress()
        {
            // Aliases act as their underlying value, so only the non perfecting value is false.
            Assert.IsFalse(Press.IsPerfectedPress(EPressType.StandardTitanium));
            Assert.IsTrue(Press.IsPerfectedPress(EPressType.PERFECTING_END_OVER));
            Assert.IsTrue(Press.IsPerfectedPress(EPressType.ONE_SIDE_OPTIMIZED));
            Assert.IsTrue(Press.IsPerfectedPress(EPressType.Else));
        }

        [Test]
        public void TestPressSizeIsTwoAlleyZonesAndTheZonesBetween()
        {
            Press press = PressFactory.Create("", "", EPressType.CMYK, 8, 30, 35, 40, true, true, 1);
            // Eight... two alley zones of 35 plus 38 zones of 30 between them: 70 + 1140 = 1210.
            Assert.AreEqual(1210, press.PressSize);
            press.ZoneCount = 2;
            // With two zones both are alley zones and there are none between: 2 × 35 = 70. A
            // single zone counts as one alley zone, which gives 35.
            Assert.AreEqual(70, press.PressSize);
            press.ZoneCount = 1;
            Assert.AreEqual(35, press.PressSize);
        }
    }
}
