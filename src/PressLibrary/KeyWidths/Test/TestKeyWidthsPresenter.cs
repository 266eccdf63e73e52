/*
 * Tests KeyWidthsPresenter against Rhino Mocks mocks of the model and the view. Setup records the
 * three event subscriptions and keeps an event raiser for each. Each test records its own
 * expectations and then calls PrepareToPlay, which adds the visibility expectation, switches to
 * replay and builds the presenter. Firing a raiser then drives the presenter's handler. Teardown's
 * VerifyAll fails if any expected call did not happen.
 */
using XRite.Utility;

using Rhino.Mocks;
using Rhino.Mocks.Interfaces;
using NUnit.Framework;

namespace PressLibrary.KeyWidths.Test
{
	[TestFixture]
	public class TestKeyWidthsPresenter
	{
		MockRepository mocks;
		private IKeyWidthsView view;
		private IKeyWidthsModel model;
		private IEventRaiser totalWidthUpdateRaiser;
		private IEventRaiser userInputChangedRaiser;
		private IEventRaiser alleyZoneUpdateRaiser;

		[SetUp]
		public void Setup()
		{
			mocks = new MockRepository();

			model = mocks.CreateMock<IKeyWidthsModel>();
			view = mocks.CreateMock<IKeyWidthsView>();

			// In record mode, subscribing null records the expected subscription. IgnoreArguments
			// accepts the presenter's real handler, and GetEventRaiser returns an object that
			// later invokes that handler.
			view.UserInputChanged += null;
			userInputChangedRaiser = LastCall.IgnoreArguments().GetEventRaiser();

			model.TotalWidthUpdate += null;
			totalWidthUpdateRaiser = LastCall.IgnoreArguments().GetEventRaiser();

			model.AlleyZoneUpdate += null;
			alleyZoneUpdateRaiser = LastCall.IgnoreArguments().GetEventRaiser();
		}

		[TearDown]
		public void Teardown()
		{
			mocks.VerifyAll();
		}

		private void PrepareToPlay()
		{
			Expect.Call(model.IsAlleyZoneWidthVisible).Return(true);
			view.SetAlleyZoneWidthVisible(true);

			// After ReplayAll no more expectations can be recorded, which is why tests set theirs
			// up before calling this helper.
			mocks.ReplayAll();
			new KeyWidthsPresenter(model, view);
		}

		[Test]
		public void test_constructor()
		{
			PrepareToPlay();
		}

		[Test]
		public void test_constructor_alleyZoneWidthNotVisible()
		{
			Expect.Call(model.IsAlleyZoneWidthVisible).Return(false);
			view.SetAlleyZoneWidthVisible(false);

			mocks.ReplayAll();
			new KeyWidthsPresenter(model, view);
		}

		[Test]
		public void test_ModelIsUpdatedWhen_UserInfoChangedEvent_ReceivedFromView()
		{
			// These values must reach SetInformation unchanged and in the order zones, zone width,
			// alley width.
			Expect.Call(view.NumberOfZones).Return(18);

			Expect.Call(view.ZoneWidth).Return(15);
			Expect.Call(view.AlleyZoneWidth).Return(25);
			model.SetInformation(18, 15, 25);
			PrepareToPlay();

			userInputChangedRaiser.Raise();
		}

		[Test]
		public void test_ViewUpdated_whenTotalWidthUpdate_EventReceived_fromModel()
		{
			Expect.Call(model.TotalPressWidth).Return(440);
			view.TotalPressWidth = 440;
			PrepareToPlay();

			totalWidthUpdateRaiser.Raise();
		}

		[Test]
		public void test_ViewUpdated_whenAlleyZoneWidthUpdate_EventReceived_fromModel()
		{
			Expect.Call(model.AlleyZoneWidth).Return(35);
			view.AlleyZoneWidth = 35;
			PrepareToPlay();

			alleyZoneUpdateRaiser.Raise();
		}
	}
}
