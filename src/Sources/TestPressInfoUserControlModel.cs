/*
 * Unit tests for PressInfoUserControlModel, with strict Rhino Mocks for the press, ink well
 * calculator, INI file and page model. Setup records everything the constructor needs: the six
 * press reads, the calculator being set to the perfecting type, and a subscription to the page
 * model's update event, whose raiser is kept. PrepareToPlay replays, builds the model and counts
 * its UpdateDataEvent. Teardown checks that count against zero and verifies all mocks.
 */
using NUnit.Framework;
using Rhino.Mocks;
using System.Windows.Forms;
using ATSIICore;
using XRite.Utility;

namespace PressEditor
{
	/// <summary>
	/// Summary description for TestPressInfoUserControlModel.
	/// </summary>
  [TestFixture]
  public class TestPressInfoUserControlModel : TestHelper
  {
    private MockRepository				    mocks;
    private PressInfoUserControlModel target;
    
    private IInkWellsCalculator     inks;
    private ATS2IniFile             iniFileMock;
    private PressInterface.IPress   press;
    private IPressInformationModel  info;

    private XRite.Utility.EventCatcher updateCatcher;

    /// <summary>
    /// Raises the page model's UpdateDataEvent as if the user had clicked Next.
    /// </summary>
    private global::Rhino.Mocks.Interfaces.IEventRaiser updateDataEventRaiser;


    [SetUp]
    public void  Setup()
    {
      mocks = new MockRepository();
      info = mocks.CreateMock<IPressInformationModel>();
      press = mocks.CreateMock<PressInterface.IPress>();

      inks = mocks.CreateMock<IInkWellsCalculator>();
      iniFileMock = mocks.CreateMock<ATS2IniFile>();

      Expect.Call(press.GetPressName()).Return("press");          
      Expect.Call(press.GetPressComments()).Return("comments");
      Expect.Call(press.GetInkUnits()).Return(8);     
      Expect.Call(press.GetPressType()).Return(PressInterface.EPressType.ePressTypePerfecting);
      Expect.Call(press.ZoneCount).Return(20);
      Expect.Call(press.ZoneWidth).Return(30.0);

      inks.SetPressType(PressInterface.EPressType.ePressTypePerfecting);

      // Accepts the constructor's subscription with any handler, and keeps a raiser so tests can
      // fire the event later.
      info.UpdateDataEvent += null; updateDataEventRaiser   = LastCall.IgnoreArguments().GetEventRaiser();
    }

    [TearDown]
    public void Teardown()
    {
      AssertEventCount(updateCatcher, 0);
      mocks.VerifyAll();
    }

    private void PrepareToPlay()
    {
      mocks.ReplayAll();

      // Built after ReplayAll, so the constructor's calls are matched against the recorded
      // expectations.
      target = new PressInfoUserControlModel(info, press, inks, iniFileMock);
      updateCatcher = new EventCatcher();
      target.UpdateDataEvent += updateCatcher.Catch;
    }

    [Test]
    public void TestConstructor()
    {
      PrepareToPlay();
    }
    
    [Test]
    public void TestUpdateEventReflectedWhenReceived()
    {
      PrepareToPlay();

      // A single update from the page model must be relayed exactly once as the model's own
      // UpdateDataEvent.
      updateDataEventRaiser.Raise();
      AssertEventCount(updateCatcher, 1);           
    }

    [Test]
    public void TestMaxInkUnitsPerSide()
    {
      // The per-side maximum is passed straight through from the calculator.
      Expect.Call(inks.MaximumInkWellsPerSide).Return(4);
      PrepareToPlay();
      Assert.AreEqual(4, target.MaxInkUnitsPerSide);
    }

    [Test]
    public void TestName()
    {
      PrepareToPlay();
      target.Name = "new name";
      Assert.AreEqual("new name", target.Name);
    }

    [Test]
    public void TestComments()
    {
      PrepareToPlay();
      target.Comments = "new comments";
      Assert.AreEqual("new comments", target.Comments);
    }

    [Test]
    public void TestInkUnits()
    {
      PrepareToPlay();
      target.InkUnits = 16;
      Assert.AreEqual(16, target.InkUnits);
    }

    [Test]
    public void TestPressType()
    {
      // The setter must pass the new type to the calculator; without this expectation the strict
      // mock would fail the test.
      inks.SetPressType(PressInterface.EPressType.ePressTypeNonperfecting);
      PrepareToPlay();
      target.PressType = PressInterface.EPressType.ePressTypeNonperfecting;
      Assert.AreEqual(PressInterface.EPressType.ePressTypeNonperfecting, target.PressType);
    }

    [Test]
    public void TestNumberOfZones()
    {
      PrepareToPlay();
      target.NumberOfZones = 25;
      Assert.AreEqual(25, target.NumberOfZones);
    }

    [Test]
    public void TestZoneWidth()
    {
      PrepareToPlay();
      target.ZoneWidth = 18.0;
      Assert.AreEqual(18.0, target.ZoneWidth);
    }

    [Test]
    [ExpectedException(typeof(ValidationException))]
    public void TestValidateNumberOfInkUnitsSuperPerfectingOddValueThrows()
    {
      // Recorded because the PressType setter below forwards the type to the calculator.
      inks.SetPressType(PressInterface.EPressType.ePressTypeSuperPerfecting);
      PrepareToPlay();

      target.PressType = PressInterface.EPressType.ePressTypeSuperPerfecting;
      // 7 is odd on a super perfecting press, so validation throws.
      target.ValidateNumberOfInkUnits(7);
    }

    [Test]
    public void TestValidateNumberOfInkUnitsSuperPerfecting()
    {
      inks.SetPressType(PressInterface.EPressType.ePressTypeSuperPerfecting);
      PrepareToPlay();

      target.PressType = PressInterface.EPressType.ePressTypeSuperPerfecting;
      target.ValidateNumberOfInkUnits(8);
    }
    [Test]
    public void TestValidateNumberOfInkUnitsNotSuperPerfecting()
    {
      PrepareToPlay();
    }
    [Test]
    public void TestMaxInkUnits()
    {
      // The model reads both limits from the calculator on each access and does not store them.
      Expect.Call(inks.MaxInkUnits).Return(16);
      PrepareToPlay();
      Assert.AreEqual(16, target.MaxInkUnits);
    }
    [Test]
    public void TestMinInkUnits()
    {
      Expect.Call(inks.MinInkUnits).Return(2);
      PrepareToPlay();
      Assert.AreEqual(2, target.MinInkUnits);
    }

    [Test]
    public void TestGetPerfectingStartOnBottom()
    {
      // An arbitrary return value checks that the model passes the INI file's value through
      // unchanged.
      Expect.Call(iniFileMock.GetPerfectingStartOnBottom()).Return(54321);
      PrepareToPlay();
      Assert.AreEqual(54321, target.GetPerfectingStartOnBottom());
    }

  }
}
