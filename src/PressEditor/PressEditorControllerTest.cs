/*
 * Exercises PressEditorController with NUnit. The fixture is nested inside the partial controller
 * class, so it can read the private fields and call the private event handlers directly instead of
 * raising UI events. SetUp builds a fresh user-control mock, a form mock that returns it as
 * PressEditorControl, a model mock over a 16-ink, 32-zone NORMAL_PERFECTING press, and an ink-well
 * calculator mock. It then constructs the controller, whose constructor immediately pushes the
 * model's values into the user control. Tests then call the handlers and read results back from
 * the model's press and from the mocks' public fields. Any controller a test builds later writes
 * into the same user-control mock, because the form mock keeps returning that one instance.
 */
using System;
using NUnit.Framework;
using XRite.Utility.Units;
using PressInterface;


namespace PressEditor
{
    public partial class PressEditorController
    {
        /// <summary>
        /// Summary description for PressEditorControllerTest.
        /// </summary>
        [TestFixture]
        public class PressEditorControllerTest
        {
            /// <summary>
            /// Handed to every controller as its form; its PressEditorControl getter supplies the
            /// user control the controller writes to.
            /// </summary>
            private FrmPressEditorMock m_formMock;
            private PressEditorUserControlMock m_userControlMock;
            private PressEditorModelMock m_modelMock;

            private PressEditorController m_controller;

            /// <summary>
            /// Reports 5 ink wells per side, which ReInitInkWells passes on to the form's ink-well
            /// display.
            /// </summary>
            private IInkWellsCalculator m_inksMock;

            /// <summary>
            /// NUnit runs this before every test, so each test starts with new mocks and with a
            /// controller whose constructor has already run UpdateMaxInkUnits and Initialize.
            /// </summary>
            [SetUp]
            public void SetUp()
            {
                m_userControlMock = new PressEditorUserControlMock();
                m_formMock = new FrmPressEditorMock(m_userControlMock);
                m_modelMock = new PressEditorModelMock();
                m_inksMock = new InkWellsCalculatorMock();
                
                // pressinterface.Komori max ink is 16, column count 8
                m_controller = new PressEditorController(m_formMock, m_modelMock, m_inksMock, 100, 1, 100, 1,
                                                         new UnitMock(), 6);
            }

            /// <summary>
            /// Checks that the constructor keeps the exact references it was given, takes the user
            /// control from the form, and copies the press name, zone count, ink units (as text)
            /// and top zone location from the model into the control.
            /// </summary>
            [Test]
            public void TestConstructor()
            {
                Assert.AreSame(m_modelMock, m_controller.m_model);
                Assert.AreSame(m_formMock, m_controller.m_editorForm);
                Assert.AreSame(m_userControlMock, m_controller.m_userControl);
                Assert.AreEqual("Komori", m_userControlMock.PressName);
                // 32 comes from the zone count given to PressFactory.Create in the model mock's
                // default constructor.
                Assert.AreEqual(32, m_userControlMock.m_dNumZones);
                Assert.AreEqual("16", m_userControlMock.m_strNumOfInkUnits);
                // The model reports OPERATOR whenever the press's UseTopZoneAscending is false.
                Assert.AreEqual(EZoneLocation.OPERATOR, m_userControlMock.TopZoneLocation);
            }

            /// <summary>
            /// The constructor checks both arguments before touching the form or the model, so a
            /// null form or a null model fails with ArgumentNullException.
            /// </summary>
            [ExpectedException(typeof(ArgumentNullException))]
            [Test]
            public void TestConstructorNullForm()
            {
                new PressEditorController(null, m_modelMock, m_inksMock, 100, 1, 100, 1, new UnitMock(), 6);
            }

            [ExpectedException(typeof(ArgumentNullException))]
            [Test]
            public void TestConstructorNullModel()
            {
                new PressEditorController(m_formMock, null, m_inksMock, 100, 1, 100, 1, new UnitMock(), 6);
            }

            /// <summary>
            /// Puts different values in the model and the control, then calls the save handler
            /// directly to confirm that the control's values are copied into the model.
            /// </summary>
            [Test]
            public void TestSaveButtonClickedEventHandler()
            {
                m_modelMock.SaveButtonClicked = false;
                m_modelMock.TopZoneLocation = EZoneLocation.GEAR;

                m_userControlMock.TopZoneLocation = EZoneLocation.OPERATOR;
                m_userControlMock.NumberOfZones = 60;
                m_userControlMock.ZoneWidth = 25.5M;
                m_userControlMock.AlleyZoneWidth = 34.5M;
                
                // Copies the top zone, zone count and both widths from the control to the model
                // and disposes the form mock; 25.5M and 34.5M convert to double exactly.
                m_controller.SaveButtonClickedEventHandler();

                // Assert

                Assert.IsTrue(m_modelMock.SaveButtonClicked);
                // Writing OPERATOR through TopZoneLocation sets top-zone ascending to false,
                // replacing the GEAR set above.
                Assert.IsFalse(m_modelMock.Press.UseTopZoneAscending());
                Assert.AreEqual(60, m_modelMock.Press.ZoneCount);
                Assert.AreEqual(25.5, m_modelMock.Press.ZoneWidth);
                Assert.AreEqual(34.5, m_modelMock.Press.AlleyZoneWidth);
            }

            /// <summary>
            /// Walks the NORMAL_PERFECTING path with a maximum of 16: counts below 2 are raised to
            /// 2 and counts above 16 are clamped. Because this press type has a tumbler, the
            /// tumbler is reset to half the ink count using integer division.
            /// </summary>
            [Test]
            public void TestNumberOfInksClickedEvent()
            {
                m_modelMock.GetMaxNumberSupportInkwellsResult = 16;
                
                // 5 is within range, so it stays 5 and the tumbler becomes 5 / 2 = 2.
                m_controller.OnNumberOfInksClickedEventHandler(5);
                Assert.AreEqual(5, m_modelMock.Press.GetInkUnits());
                Assert.AreEqual(2, m_modelMock.GetTumblerLocation());
                // The mock records the press type the controller asked about, which is the model
                // press's own type.
                Assert.AreEqual(EPressType.NORMAL_PERFECTING, m_modelMock.GetMaxNumberSupportInkwellsPressType);
                
                // 50 is clamped to the maximum of 16, and the tumbler becomes 16 / 2 = 8.
                m_controller.OnNumberOfInksClickedEventHandler(50);
                Assert.AreEqual(16, m_modelMock.Press.GetInkUnits());
                Assert.AreEqual(8, m_modelMock.GetTumblerLocation());
                Assert.AreEqual(EPressType.NORMAL_PERFECTING, m_modelMock.GetMaxNumberSupportInkwellsPressType);
                
                // 0 is raised to the minimum of 2 and the tumbler becomes 2 / 2 = 1; the inputs 1
                // and 2 below end at the same result.
                m_controller.OnNumberOfInksClickedEventHandler(0);
                Assert.AreEqual(2, m_modelMock.Press.GetInkUnits());
                Assert.AreEqual(1, m_modelMock.GetTumblerLocation());
                Assert.AreEqual(EPressType.NORMAL_PERFECTING, m_modelMock.GetMaxNumberSupportInkwellsPressType);
                
                m_controller.OnNumberOfInksClickedEventHandler(1);
                Assert.AreEqual(2, m_modelMock.Press.GetInkUnits());
                Assert.AreEqual(1, m_modelMock.GetTumblerLocation());
                Assert.AreEqual(EPressType.NORMAL_PERFECTING, m_modelMock.GetMaxNumberSupportInkwellsPressType);
                
                m_controller.OnNumberOfInksClickedEventHandler(2);
                Assert.AreEqual(2, m_modelMock.Press.GetInkUnits());
                Assert.AreEqual(1, m_modelMock.GetTumblerLocation());
                Assert.AreEqual(EPressType.NORMAL_PERFECTING, m_modelMock.GetMaxNumberSupportInkwellsPressType);

                // Modify the tumbler on the model (if modified on the UI, Controller doesn't touch it
                m_controller.m_model.SetTumblerLocation(15);
                // SetTumblerLocation stores the value as given, even though only 2 ink units are
                // set now; the controller recomputes the tumbler only when the ink count changes.
                Assert.AreEqual(15, m_controller.m_model.GetTumblerLocation());
                Assert.AreEqual(EPressType.NORMAL_PERFECTING, m_modelMock.GetMaxNumberSupportInkwellsPressType);
            }

            /// <summary>
            /// Uses a SUPER_PERFECTING press with density mode off and a maximum of 32. On this
            /// path the count is rounded to an even number through PressEditorUtility, and the
            /// tumbler is never touched.
            /// </summary>
            [Test]
            public void TestOnNumberOfInksClickedEventSPGoDown()
            {
                PressEditorModelMock modelMock =
                    new PressEditorModelMock(
                        PressFactory.Create("SP", "", EPressType.SUPER_PERFECTING, 8, 30.0, 52.5, 30, false, false,
                                            -1), false);

                // The new controller reuses the form mock from SetUp, so it writes into the same
                // user-control mock that the assertions below read.
                m_controller = new PressEditorController(m_formMock, modelMock, m_inksMock, 100, 1, 100, 1,
                                                         new UnitMock(), 6);

                modelMock.GetMaxNumberSupportInkwellsResult = 32;
                // 7 becomes 6; because 6 differs from the 7 that was clicked, the control is also
                // told 6.
                m_controller.OnNumberOfInksClickedEventHandler(7);
                Assert.AreEqual(6, modelMock.Press.GetInkUnits());
                // HasTumbler is false for SUPER_PERFECTING, so the tumbler is never reset and
                // stays at -1.
                Assert.AreEqual(-1, modelMock.GetTumblerLocation());
                // m_iNumberOfInks holds the last value passed to SetNumberOfInks, and the handler
                // always ends by passing the final count.
                Assert.AreEqual(6, m_userControlMock.m_iNumberOfInks);
                Assert.AreEqual(EPressType.SUPER_PERFECTING, modelMock.GetMaxNumberSupportInkwellsPressType);

                modelMock.GetMaxNumberSupportInkwellsResult = 32;
                // The even result for 50 is above 32, so UpdateNumberOfInksToLowestEvenNumber
                // returns the maximum, 32.
                m_controller.OnNumberOfInksClickedEventHandler(50);
                Assert.AreEqual(32, modelMock.Press.GetInkUnits());
                Assert.AreEqual(-1, modelMock.GetTumblerLocation());
                Assert.AreEqual(32, m_userControlMock.m_iNumberOfInks);
                Assert.AreEqual(EPressType.SUPER_PERFECTING, modelMock.GetMaxNumberSupportInkwellsPressType);

                modelMock.GetMaxNumberSupportInkwellsResult = 32;
                m_controller.OnNumberOfInksClickedEventHandler(53);
                Assert.AreEqual(32, modelMock.Press.GetInkUnits());
                Assert.AreEqual(-1, modelMock.GetTumblerLocation());
                Assert.AreEqual(32, m_userControlMock.m_iNumberOfInks);
                Assert.AreEqual(EPressType.SUPER_PERFECTING, modelMock.GetMaxNumberSupportInkwellsPressType);
                
                modelMock.GetMaxNumberSupportInkwellsResult = 32;
                // 0 ends as 2, the smallest count the handler lets through.
                m_controller.OnNumberOfInksClickedEventHandler(0);
                Assert.AreEqual(2, modelMock.Press.GetInkUnits());
                Assert.AreEqual(-1, modelMock.GetTumblerLocation());
                Assert.AreEqual(2, m_userControlMock.m_iNumberOfInks);
                Assert.AreEqual(EPressType.SUPER_PERFECTING, modelMock.GetMaxNumberSupportInkwellsPressType);
                
                modelMock.GetMaxNumberSupportInkwellsResult = 32;
                // 15 rounds down to 14, which is still under 32.
                m_controller.OnNumberOfInksClickedEventHandler(15);
                Assert.AreEqual(14, modelMock.Press.GetInkUnits());
                Assert.AreEqual(-1, modelMock.GetTumblerLocation());
                Assert.AreEqual(14, m_userControlMock.m_iNumberOfInks);
                Assert.AreEqual(EPressType.SUPER_PERFECTING, modelMock.GetMaxNumberSupportInkwellsPressType);
            }

            /// <summary>
            /// Uses the default model mock, whose GetMaxNumberSupportInkwells returns 8 unless a
            /// test changes it. So 5 stays 5 with tumbler 2, and 50 is clamped to 8 with tumbler 8
            /// / 2 = 4.
            /// </summary>
            [Test]
            public void TestOnNumberOfInksClickedEventDensityOnly()
            {
                m_modelMock = new PressEditorModelMock();
                  
                m_controller = new PressEditorController(m_formMock, m_modelMock, m_inksMock, 100, 1, 100, 1,
                                                         new UnitMock(), 6);

                m_controller.OnNumberOfInksClickedEventHandler(5);
                Assert.AreEqual(5, m_modelMock.Press.GetInkUnits());
                Assert.AreEqual(2, m_modelMock.GetTumblerLocation());

                m_controller.OnNumberOfInksClickedEventHandler(50);
                Assert.AreEqual(8, m_modelMock.Press.GetInkUnits());
                Assert.AreEqual(4, m_modelMock.GetTumblerLocation());
            }

            /// <summary>
            /// Repeats the SUPER_PERFECTING sequence with density mode on and a maximum of 8: 7
            /// rounds to 6, 50 and 53 stop at 8, and 0 or 1 end at 2.
            /// </summary>
            [Test]
            public void TestOnNumberOfInksClickedEventSPGoDownDensityOnly()
            {
                PressEditorModelMock modelMock =
                    new PressEditorModelMock(
                        PressFactory.Create("SP", "", EPressType.SUPER_PERFECTING, 8, 30.0, 52.5, 30, false, false,
                                            -1), true);

                // With density mode on, UpdateMaxInkUnits gives the form 8 unchanged instead of
                // doubling it.
                m_controller = new PressEditorController(m_formMock, modelMock, m_inksMock, 100, 1, 100, 1,
                                                         new UnitMock(), 8);

                modelMock.GetMaxNumberSupportInkwellsResult = 8;
                m_controller.OnNumberOfInksClickedEventHandler(7);
                Assert.AreEqual(6, modelMock.Press.GetInkUnits());
                Assert.AreEqual(-1, modelMock.GetTumblerLocation());
                Assert.AreEqual(6, m_userControlMock.m_iNumberOfInks);
                Assert.AreEqual(EPressType.SUPER_PERFECTING, modelMock.GetMaxNumberSupportInkwellsPressType);

                modelMock.GetMaxNumberSupportInkwellsResult = 8;
                m_controller.OnNumberOfInksClickedEventHandler(50);
                Assert.AreEqual(8, modelMock.Press.GetInkUnits());
                Assert.AreEqual(-1, modelMock.GetTumblerLocation());
                Assert.AreEqual(8, m_userControlMock.m_iNumberOfInks);
                Assert.AreEqual(EPressType.SUPER_PERFECTING, modelMock.GetMaxNumberSupportInkwellsPressType);

                // The mock result is still 8 from the earlier setting, so it is not set again
                // here.
                m_controller.OnNumberOfInksClickedEventHandler(53);
                Assert.AreEqual(8, modelMock.Press.GetInkUnits());
                Assert.AreEqual(-1, modelMock.GetTumblerLocation());
                Assert.AreEqual(8, m_userControlMock.m_iNumberOfInks);
                Assert.AreEqual(EPressType.SUPER_PERFECTING, modelMock.GetMaxNumberSupportInkwellsPressType);

                m_controller.OnNumberOfInksClickedEventHandler(0);
                Assert.AreEqual(2, modelMock.Press.GetInkUnits());
                Assert.AreEqual(-1, modelMock.GetTumblerLocation());
                Assert.AreEqual(2, m_userControlMock.m_iNumberOfInks);
                Assert.AreEqual(EPressType.SUPER_PERFECTING, modelMock.GetMaxNumberSupportInkwellsPressType);

                m_controller.OnNumberOfInksClickedEventHandler(1);
                Assert.AreEqual(2, modelMock.Press.GetInkUnits());
                Assert.AreEqual(-1, modelMock.GetTumblerLocation());
                Assert.AreEqual(2, m_userControlMock.m_iNumberOfInks);
                Assert.AreEqual(EPressType.SUPER_PERFECTING, modelMock.GetMaxNumberSupportInkwellsPressType);
            }

            /// <summary>
            /// Checks the ink-unit ceiling that the constructor puts on the form.
            /// </summary>
            [Test]
            public void TestUpdateMaxInkUnit()
            {
                // 6 should be the default
                PressEditorController spp =
                    new PressEditorController(m_formMock, m_modelMock, m_inksMock, 100, 1, 100, 1, new UnitMock(), 6);
                // A NORMAL_PERFECTING press takes the 6 passed in unchanged.
                Assert.AreEqual(6, spp.m_editorForm.MaxInkUnits);

                // A real PressEditorModel over a SUPER_PERFECTING press with density mode off
                // makes UpdateMaxInkUnits set the form's MaxInkUnits to 2 * 6 = 12; the test makes
                // no assertion on that value.
                PressEditorModel model =
                    new PressEditorModel(
                        PressFactory.Create("SP", "", EPressType.SUPER_PERFECTING, 8, 30.0, 52.5, 30, false, false,
                                            -1), false);

                // The controller does not update the iMaxInkWell ( no longer supports it )
                m_controller = new PressEditorController(m_formMock, model, m_inksMock, 100, 1, 100, 1, new UnitMock(), 6);
            }

            [Test]
            public void TestUpdateMaxInkUnitSPPresDensityOnly()
            {
                PressEditorModel model =
                    new PressEditorModel(
                        PressFactory.Create("SP", "", EPressType.SUPER_PERFECTING, 8, 30.0, 52.5, 30, false, false,
                                            -1), true);
                // init w/ density only flag

                PressEditorController spp =
                    new PressEditorController(m_formMock, model, m_inksMock, 100, 1, 100, 1, new UnitMock(), 8);
                // Density mode skips the SUPER_PERFECTING doubling, so the 8 passed in stays 8.
                Assert.AreEqual(8, spp.m_editorForm.MaxInkUnits);
            }

            // This section provides a form mock class
            public class FrmPressEditorMock : FrmPressEditor
            {
                public PressEditorUserControl m_pressEditorControl = null;

                public FrmPressEditorMock(PressEditorUserControl userControl)
                {
                    m_pressEditorControl = userControl;
                }

                /// <summary>
                /// Returning the injected mock makes the controller's constructor take this
                /// instance as m_userControl.
                /// </summary>
                public override PressEditorUserControl PressEditorControl
                {
                    get { return m_pressEditorControl; }
                }
            }

            // This section provides a user control mock class
            public class PressEditorUserControlMock : PressEditorUserControl
            {
                /// <summary>
                /// Public backing fields let the tests read what the controller wrote without going
                /// through real controls.
                /// </summary>
                public decimal m_dMaxInkUnits = 0;
                public decimal m_dAlleyZoneWidth = 0;
                public decimal m_dZoneWidth = 0;
                public decimal m_dNumZones = 0;

                public string m_strNumOfInkUnits;
                public string m_strPressName;

                public EZoneLocation m_eTopZoneLocation = EZoneLocation.OPERATOR;

                public decimal m_iNumberOfInks = 0;

                public override decimal MaxInkUnits
                {
                    get { return m_dMaxInkUnits; }
                    set { m_dMaxInkUnits = value; }
                }

                public override decimal AlleyZoneWidth
                {
                    get { return m_dAlleyZoneWidth; }
                    set { m_dAlleyZoneWidth = value; }
                }

                public override decimal ZoneWidth
                {
                    get { return m_dZoneWidth; }
                    set { m_dZoneWidth = value; }
                }

                public override decimal NumberOfZones
                {
                    get { return m_dNumZones; }
                    set { m_dNumZones = value; }
                }

                /// <summary>
                /// Set-only; the written text is kept in m_strNumOfInkUnits for assertions.
                /// </summary>
                public override string NumInkUnitsString
                {
                    set { m_strNumOfInkUnits = value; }
                }

                public override string PressName
                {
                    get { return m_strPressName; }
                    set { m_strPressName = value; }
                }

                public override EZoneLocation TopZoneLocation
                {
                    get { return m_eTopZoneLocation; }
                    set { m_eTopZoneLocation = value; }
                }

                /// <summary>
                /// Keeps only the most recent count, which each call overwrites.
                /// </summary>
                public override void SetNumberOfInks(decimal iNumberOfInks)
                {
                    m_iNumberOfInks = iNumberOfInks;
                }
            }

            // This section provides a model mock class
            public class PressEditorModelMock : PressEditorModel
            {
                /// <summary>
                /// Records the press type passed to the most recent GetMaxNumberSupportInkwells
                /// call.
                /// </summary>
                public EPressType GetMaxNumberSupportInkwellsPressType;
                /// <summary>
                /// Returned in place of the application-options lookup; it is 8 unless a test sets
                /// another value.
                /// </summary>
                public int GetMaxNumberSupportInkwellsResult = 8;

                /// <summary>
                /// Builds a NORMAL_PERFECTING press named Komori with density mode off; the
                /// constructor test expects 16 ink units and 32 zones from it.
                /// </summary>
                public PressEditorModelMock()
                    : base(PressFactory.Create("Komori", "BogusComments", EPressType.NORMAL_PERFECTING, 16, 30.75, 52.5, 32, false, false, -1),
                    false)
                {
                }

                public PressEditorModelMock(Press press, bool bIsDensityMode)
                    : base(press, bIsDensityMode)
                {
                }

                /// <summary>
                /// Overrides the virtual model method, so the tests need no application options.
                /// </summary>
                public override int GetMaxNumberSupportInkwells(EPressType pressType)
                {
                    GetMaxNumberSupportInkwellsPressType = pressType;
                    return GetMaxNumberSupportInkwellsResult;
                }
            }

            /// <summary>
            /// Minimal unit with empty labels, conversion factor 1 and no metric or imperial
            /// equivalent; the controller only passes it to the control's unit label and zone-width
            /// limits.
            /// </summary>
            public class UnitMock : XRite.Utility.Units.IUnit
            {
                #region IUnit Members

                public string getName()
                {
                    return "";
                }

                public string getLongLabel()
                {
                    return "";
                }

                public XRite.Utility.Units.IUnit getMetricImperialEquivalent()
                {
                    return null;
                }

                public string getShortLabel()
                {
                    return "";
                }

                public double getConversionFactor()
                {
                    return 1;
                }

                #endregion
            }

            /// <summary>
            /// Returns fixed values. Of its members, the controller reads only
            /// MaximumInkWellsPerSide, as the last argument to the ink-wells ReInit.
            /// </summary>
            public class InkWellsCalculatorMock : IInkWellsCalculator
            {
                public void SetPressType(EPressType pressType)
                {
                }

                public int MaximumInkWellsPerSide
                {
                    get { return 5; }
                }

                public int MinInkUnits
                {
                    get { return 2; }
                }

                public int MaxInkUnits
                {
                    get { return 10; }
                }

            }

        }
    }
}
