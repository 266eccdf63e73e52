/*
 * Unit tests for PressInfoUserControlPresenter, with strict Rhino Mocks for the view, model and
 * shower. Setup records the four event subscriptions, keeping a raiser for each. It also records
 * the exact constructor sequence of model reads and view writes, ending with the ink limits.
 * PrepareToPlay replays and builds the presenter; each test then raises one event, and teardown
 * verifies that only the recorded calls happened. The tests cover even rounding of ink counts,
 * forwarding a chosen press type, copying view data into the model, and showing validation errors.
 */
using GenericGUI;
using NUnit.Framework;
using PressInterface;
using Rhino.Mocks;
using Rhino.Mocks.Interfaces;

namespace PressEditor
{
	/// <summary>
	/// Summary description for TestPressInfoUserControlPresenter.
	/// </summary>
  [TestFixture]
  public class TestPressInfoUserControlPresenter
  {
    private MockRepository                mocks;

    private Shower                        shower;
    private IPressInfoUserControlView     view;
    private IPressInfoUserControlModel    model;

    private IEventRaiser                       eInkValueChangedEventHandlerRaiser;
    private IEventRaiser                       ePressTypeSelectedRaiser;
    private IEventRaiser                       updateDataEventRaiser;
    private IEventRaiser                       inkWellLimitsChangedEventRaiser;

    [SetUp]
    public void Setup()
    {
      mocks  = new MockRepository();

      model = mocks.CreateMock<IPressInfoUserControlModel>();
      view = mocks.CreateMock<IPressInfoUserControlView>();
      shower = mocks.CreateMock<Shower>();

      // Subscribing with null plus IgnoreArguments matches whatever handler the presenter
      // attaches, and GetEventRaiser lets tests fire the event.
      view.NumberInkUnitsChanged += null;           eInkValueChangedEventHandlerRaiser = LastCall.IgnoreArguments().GetEventRaiser();
      view.PressTypeSelected += null;               ePressTypeSelectedRaiser = LastCall.IgnoreArguments().GetEventRaiser();
      model.UpdateDataEvent += null;                updateDataEventRaiser   = LastCall.IgnoreArguments().GetEventRaiser();
      model.InkWellLimitsChangedEvent += null;      inkWellLimitsChangedEventRaiser = LastCall.IgnoreArguments().GetEventRaiser();

      //Constructor calls
      Expect.Call(model.Name).Return("startingName");
      view.ItemName = "startingName";
      
      Expect.Call(model.PressType).Return(EPressType.ePressTypeNonperfecting);
      view.PressType = EPressType.ePressTypeNonperfecting;
      
      Expect.Call(model.GetPerfectingStartOnBottom()).Return(123);
      view.SetPerfectingStartOnBottom(123);
      
      Expect.Call(model.InkUnits).Return(10);
      view.NumberOfInks = 10;
      
      // These two match the presenter's direct UpdateInkWellLimits call at the end of
      // construction.
      Expect.Call(model.MaxInkUnits).Return(5);
      view.MaxInkUnits = 5;

      Expect.Call(model.MinInkUnits).Return(1);
      view.MinInkUnits = 1;

    }

    [TearDown]
    public void Teardown()
    {
      mocks.VerifyAll();
    }

    private void PrepareToPlay()
    {
      mocks.ReplayAll();
      new PressInfoUserControlPresenter(model, view, shower);
    }

    [Test]
    public void test_constructor()
    {
      PrepareToPlay();
    }

    
    [Test]
    public void test_InksInViewAdjusted_whenSuperPerfecting_isModified_toOddValue()
    {
      Expect.Call(model.PressType).Return(EPressType.ePressTypeSuperPerfecting);
      // On a super perfecting press, 3 rounds down to 2, so the presenter must write 2 back to the
      // view.
      Expect.Call(view.NumberOfInks).Return(3);
      view.NumberOfInks = 2;

      PrepareToPlay();

      //Number of inks gets set to an odd value, causes repaint to even ink value
      eInkValueChangedEventHandlerRaiser.Raise();
    }

    [Test]
    public void test_InksInViewUnchanged_whenSuperPerfectingModified_toEvenValue()
    {
      Expect.Call(model.PressType).Return(EPressType.ePressTypeSuperPerfecting);
      // 6 is already even, so no write to NumberOfInks is recorded, and any write would fail
      // verification.
      Expect.Call(view.NumberOfInks).Return(6);

      PrepareToPlay();

      eInkValueChangedEventHandlerRaiser.Raise();
    }

    [Test]
    public void test_InksInViewUnchanged_whenNotSuperPerfecting()
    {
      // For other press types, the handler reads only the type and never touches the view's ink
      // count.
      Expect.Call(model.PressType).Return(EPressType.ePressTypePerfecting);    

      PrepareToPlay();

      eInkValueChangedEventHandlerRaiser.Raise();
    }

    [Test]
    public void test_ModelUpdated_whenPressTypeChanged_fromView()
    {
      model.PressType = EPressType.ePressTypeNonperfecting;

      PrepareToPlay();

      ePressTypeSelectedRaiser.Raise(EPressType.ePressTypeNonperfecting);
    }

    [Test]
    public void test_ModelUpdated_whenEventRecieved_fromUser()
    {
      // The presenter reads NumberOfInks twice, once to validate and once to assign; the different
      // values 10 and 8 show which read feeds which call.
      Expect.Call(view.NumberOfInks).Return(10);
      model.ValidateNumberOfInkUnits(10);

      Expect.Call(view.ItemName).Return("name");
      model.Name = "name";
      Expect.Call(view.NumberOfInks).Return(8);
      model.InkUnits = 8;

      PrepareToPlay();

      updateDataEventRaiser.Raise();
    }

    [Test]
    public void test_popupMessage_whenUpdateProcessingThrows()
    {
      ValidationException e = new ValidationException("message");
      // When the first view read throws, the presenter skips every model write and passes that
      // same exception to the shower.
      Expect.Call(view.NumberOfInks).Throw(e);
      shower.PopupErrorMessageBox(e);

      PrepareToPlay();

      updateDataEventRaiser.Raise();
    }

    [Test]
    public void test_ViewIsUpdated_whenInkWellLimitsChanged_fromModel()
    {
      Expect.Call(model.MaxInkUnits).Return(10);
      view.MaxInkUnits = 10;
      Expect.Call(model.MinInkUnits).Return(2);
      view.MinInkUnits = 2;

      PrepareToPlay();

      inkWellLimitsChangedEventRaiser.Raise();

    }
  }
}
