/*
 * Drives the Press Editor through its real form. Open builds a model from a press, a form and a
 * controller over both, then shows the form, and it sets m_form and m_model for the test that
 * called it. Each test finds controls by name through TestUser, clicks them, and checks what the
 * form shows and what the model holds. TearDown disposes whichever form Open made last.
 */
using NUnit.Framework;
using PressEditor.UI;
using PressInterface;
using XRite.Utility.Units;

namespace PressEditor
{
    /// <summary>
    /// The Press Editor's form, controller and model together, as the user works with them.
    /// </summary>
    [TestFixture]
    public class TestPressEditor
    {
        private FrmPressEditor m_form;
        private PressEditorModel m_model;

        private void Open(Press press)
        {
            m_model = new PressEditorModel(press, false);
            m_form = new FrmPressEditor();
            // The controller is not kept; the test reaches it only through the form's controls and
            // the model.
            new PressEditorController(m_form, m_model, new InkWellsCalculator(new ATSIICore.ApplicationOptions()), 100, 1, 100, 1, Millimeter.Self, 16);
            // The form must be shown: a WinForms control reports Visible as false while its form
            // is hidden, so TopInkWells and the Visible asserts rely on this.
            m_form.Show();
        }

        [TearDown]
        public void TearDown()
        {
            m_form.Dispose();
        }

        private string TopInkWells()
        {
            string s = "";
            // Builds one letter for each visible ink well panel, T when its top part is visible
            // and B otherwise, skipping hidden panels. A six-unit perfecting press with its
            // tumbler at 3 gives "TTTBBB".
            for (int i = 1; i <= 17; i++)
            {
                PnlInkWellTopBottom inkWell = (PnlInkWellTopBottom)TestUser.Find(m_form, "pnlInkWellTopBottom" + i);
                if (inkWell.Visible)
                {
                    s += TestUser.Find(inkWell, "_pnlInkWellTop").Visible ? "T" : "B";
                }
            }
            return s;
        }

        [Test]
        public void TestTumblerClickMovesTheSplitOfTopAndBottomInkWells()
        {
            Open(PressFactory.Create("P", "", EPressType.NORMAL_PERFECTING, 6, 30, 30, 20, true, true, 3));
            // With the tumbler at 3, the first three units print the top and the other three the
            // bottom.
            Assert.AreEqual("TTTBBB", TopInkWells());

            // six ink wells stand in the middle of the seventeen: the tumbler after the fifth is the tenth
            TestUser.Click(TestUser.Find(m_form, "btnTumbler10"));
            // The click moves the tumbler to 5, so five ink wells show the top and one shows the
            // bottom.
            Assert.AreEqual(5, m_model.GetTumblerLocation());
            Assert.AreEqual("TTTTTB", TopInkWells());
        }

        [Test]
        public void TestSuperPerfectingPressShowsItsBottomKeyOrderingAndAStraightPressHidesIt()
        {
            Open(PressFactory.Create("SP", "", EPressType.SUPER_PERFECTING, 8, 30, 30, 20, true, true, -1));
            Assert.IsTrue(TestUser.Find(m_form, "m_gbZoneOrderingBack").Visible);
            // The first form is disposed before Open replaces m_form, so TearDown disposes only
            // the second.
            m_form.Dispose();

            Open(PressFactory.Create("S", "", EPressType.CMYK, 8, 30, 30, 20, true, true, -1));
            Assert.IsFalse(TestUser.Find(m_form, "m_gbZoneOrderingBack").Visible);
        }

        [Test]
        public void TestHelpShowsTheHelpOfThePressEditor()
        {
            Open(PressFactory.Create("P", "", EPressType.CMYK, 6, 30, 30, 20, true, true, 3));
            // ClickAndCloseDialog returns the title of the modal dialog that the help button
            // opens.
            Assert.AreEqual("Help", TestUser.ClickAndCloseDialog(TestUser.Find(m_form, "m_btnHelp")));
        }

        [Test]
        public void TestSaveWritesTheKeyOrderingOfASuperPerfectingPress()
        {
            Open(PressFactory.Create("SP", "", EPressType.SUPER_PERFECTING, 8, 30, 30, 20, true, true, -1));
            // Chooses the key ordering of one side by its radio button and of the other side by
            // its label. After Save, both ascending flags on the press are false.
            TestUser.Click(TestUser.Find(TestUser.Find(m_form, "m_gearOperatorUserControlBottom"), "m_rb30To1"));
            TestUser.Click(TestUser.Find(TestUser.Find(m_form, "m_gearOperatorUserControl"), "m_lbl30To1"));
            TestUser.Click(TestUser.Find(m_form, "m_btnSave"));

            Assert.IsTrue(m_model.SaveButtonClicked);
            Assert.IsFalse(m_model.Press.UseTopZoneAscending());
            Assert.IsFalse(((PressSuperPerfected)m_model.Press).UseBottomZoneAscending());
        }
    }
}
