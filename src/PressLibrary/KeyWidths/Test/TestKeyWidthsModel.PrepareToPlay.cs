/*
 * Replays the recorded mocks, then builds the model and hooks catchers to its two update events;
 * call it after the expectations are recorded.
 */
using XRite.Utility;

namespace PressLibrary.KeyWidths.Test
{
	public partial class TestKeyWidthsModel
	{
		private void PrepareToPlay()
		{
			mocks.ReplayAll();

			target = new KeyWidthsModel(true);
			totalWidthCatcher = new EventCatcher();
			alleyZoneCatcher = new EventCatcher();
			target.TotalWidthUpdate += totalWidthCatcher.Catch;
			target.AlleyZoneUpdate += alleyZoneCatcher.Catch;
		}
	}
}
