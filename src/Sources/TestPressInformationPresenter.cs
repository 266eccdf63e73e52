/*
 * Unit tests for PressInformationPresenter, with strict Rhino Mocks for the view and model. Setup
 * records the presenter's two event subscriptions and keeps a raiser for each. Each test records
 * the calls it expects, builds the presenter in replay mode and raises one event; teardown then
 * verifies the expectations.
 */
using NUnit.Framework;
using Rhino.Mocks;
using System.Windows.Forms;
using Rhino.Mocks.Interfaces;

namespace PressEditor
{
	/// <summary>
	/// Summary description for TestPressInformationPresenter.
	/// </summary>
  [TestFixture]
  public class TestPressInformationPresenter
  {
    private MockRepository            mocks;
    private IPressInformationView     view;
    private IPressInformationModel    model;

    private IEventRaiser                   advanceToNextPageEventRaiser;
    private IEventRaiser                   eNextButtonClickedEventHandlerRaiser;


    [SetUp]
    public void  Setup()
    {
      mocks = new MockRepository();
      model = mocks.CreateMock<IPressInformationModel>();
      view = mocks.CreateMock<IPressInformationView>();


      view.NextButtonClickedEvent   += null; eNextButtonClickedEventHandlerRaiser = LastCall.IgnoreArguments().GetEventRaiser();
      model.AdvanceToNextPageEvent  += null; advanceToNextPageEventRaiser         = LastCall.IgnoreArguments().GetEventRaiser();

    }

    [TearDown]
    public void Teardown()
    {
      mocks.VerifyAll();
    }

    private void PrepareToPlay()
    {
      mocks.ReplayAll();
      new PressInformationPresenter(model, view);
    }

    [Test]
    public void test_constructor()
    {
      PrepareToPlay();
    }

    [Test]
    public void test_PrepareViewForNextPage_whenEventisReceived()
    {
      // Raising the model's next-page event must copy Visible and then DialogResult from the model
      // to the view.
      Expect.Call(model.Visible).Return(false);
      view.Visible = false;
      Expect.Call(model.DialogResult).Return(DialogResult.OK);
      view.DialogResult = DialogResult.OK;
      PrepareToPlay();

      advanceToNextPageEventRaiser.Raise();
    }

    [Test]
    public void test_RequestAdvance_fromModel_whenEventReceived_fromView()
    {
      // A Next click from the view must be forwarded as a single AdvanceToNextPage call on the
      // model.
      model.AdvanceToNextPage();

      PrepareToPlay();

      eNextButtonClickedEventHandlerRaiser.Raise();
    }
 }
}
