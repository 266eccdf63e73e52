/*
 * Checks the Press Editor model without a form. Model builds a press through PressFactory from a
 * type, an ink unit count and a tumbler. Layout turns the model's ink well list into text such as
 * "1T 2B 3TB", and the tests compare that text, the tumbler location and the zone locations.
 */
using System.Collections;
using NUnit.Framework;
using PressInterface;

namespace PressEditor
{
    [TestFixture]
    public class TestPressEditorModel
    {
        private static string Layout(ArrayList inkWells)
        {
            string s = "";
            foreach (TPressInkWellInfo info in inkWells)
            {
                // Each ink well becomes its number followed by T if its top is visible and B if
                // its bottom is; a well showing both gets "TB".
                s += info.m_iInkWellNum + (info.m_bTopVisible ? "T" : "") + (info.m_bBottomVisible ? "B" : "") + " ";
            }
            return s.Trim();
        }

        private static PressEditorModel Model(EPressType type, int inkUnits, int tumbler)
        {
            return new PressEditorModel(PressFactory.Create("p", "", type, inkUnits, 30, 30, 20, true, false, tumbler), false);
        }

        [Test]
        public void TestStraightPressShowsTopInkWellsOnly()
        {
            Assert.AreEqual("1T 2T 3T", Layout(Model(EPressType.CMYK, 3, 1).GetTPressInkWellInfo()));
            // A straight press reports its tumbler as -1, even though it was built with 1.
            Assert.AreEqual(-1, Model(EPressType.CMYK, 3, 1).GetTumblerLocation());
        }

        [Test]
        public void TestTumblerSplitsTopAndBottom()
        {
            // With the tumbler at 2, perfecting puts units 1 and 2 on top; reverse perfecting
            // flips this and puts them on the bottom.
            Assert.AreEqual("1T 2T 3B 4B 5B", Layout(Model(EPressType.ePressTypePerfecting, 5, 2).GetTPressInkWellInfo()));
            Assert.AreEqual("1B 2B 3T 4T 5T", Layout(Model(EPressType.ePressTypeReversePerfecting, 5, 2).GetTPressInkWellInfo()));

            PressEditorModel model = Model(EPressType.ePressTypePerfecting, 5, 2);
            // Moving the tumbler to 4 moves the split, so units 1 to 4 are top and unit 5 is
            // bottom.
            model.SetTumblerLocation(4);
            Assert.AreEqual("1T 2T 3T 4T 5B", Layout(model.GetTPressInkWellInfo()));

            // a press of more ink units than the editor shows keeps its first sixteen
            Assert.AreEqual("1T 2T 3T 4T 5T 6T 7T 8T 9T 10T 11B 12B 13B 14B 15B 16B",
                            Layout(Model(EPressType.ePressTypePerfecting, 20, 10).GetTPressInkWellInfo()));
        }

        [Test]
        public void TestSuperPerfectingPressShowsHalfItsInkUnitsTopAndBottom()
        {
            // Six ink units on a super perfecting press give three wells, each showing both top
            // and bottom.
            Assert.AreEqual("1TB 2TB 3TB", Layout(Model(EPressType.ePressTypeSuperPerfecting, 6, -1).GetTPressInkWellInfo()));
        }

        [Test]
        public void TestKeyOrderingMapsToTheZoneFlags()
        {
            PressEditorModel model = Model(EPressType.ePressTypeSuperPerfecting, 6, -1);
            // The press was built with top ascending true and bottom ascending false, which reads
            // back as GEAR and OPERATOR. GEAR therefore goes with an ascending flag of true.
            Assert.AreEqual(EZoneLocation.GEAR, model.TopZoneLocation);
            Assert.AreEqual(EZoneLocation.OPERATOR, model.BottomZoneLocation);

            model.TopZoneLocation = EZoneLocation.OPERATOR;
            model.BottomZoneLocation = EZoneLocation.GEAR;
            Assert.IsFalse(model.Press.UseTopZoneAscending());
            Assert.IsTrue(((PressSuperPerfected)model.Press).UseBottomZoneAscending());

            PressEditorModel straight = Model(EPressType.CMYK, 3, 1);
            straight.BottomZoneLocation = EZoneLocation.OPERATOR;
            // A straight press has no bottom side, so setting its bottom location has no effect
            // and GEAR is still reported.
            Assert.AreEqual(EZoneLocation.GEAR, straight.BottomZoneLocation);
        }
    }
}
