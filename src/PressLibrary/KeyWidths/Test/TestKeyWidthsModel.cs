/*
 * Checks KeyWidthsModel.SetInformation with many zones, two zones and one zone, with an alley
 * narrower than the zone, and with an alley tied to the zone width. Each test asserts the total
 * width, the resulting alley width and the events caught. Teardown then asserts that both catchers
 * report zero after each test.
 */
using XRite.Utility;

using Rhino.Mocks;
using NUnit.Framework;

namespace PressLibrary.KeyWidths.Test
{
	[TestFixture]
	public partial class TestKeyWidthsModel : TestHelper
	{
		MockRepository mocks;
		private KeyWidthsModel target;
		private EventCatcher totalWidthCatcher;
		private EventCatcher alleyZoneCatcher;

		[SetUp]
		public void Setup()
		{
			mocks = new MockRepository();
		}

		[TearDown]
		public void Teardown()
		{
			AssertEventCount(totalWidthCatcher, 0);
			AssertEventCount(alleyZoneCatcher, 0);
			mocks.VerifyAll();
		}

		[Test]
		public void test_SetInformation()
		{
			PrepareToPlay();

			// With 18 zones: 25*2 + 15*16 = 290. The alley width 25 is not narrower than 15, and
			// the stored widths differ, so the alley is kept and no alley event fires.
			target.Initialize(10, 25);
			target.SetInformation(18, 15, 25);

			AssertEventCount(totalWidthCatcher, 1);
			Assert.AreEqual(290, target.TotalPressWidth);
			Assert.AreEqual(25, target.AlleyZoneWidth);
		}

		[Test]
		public void test_SetInformation_ZoneWidth_greaterThan_alleyZone()
		{
			PrepareToPlay();

			target.Initialize(10, 15);
			// An alley of 15 is narrower than a zone of 25, so the alley becomes 25 and fires its
			// event. The total is 25*2 + 25*16 = 450.
			target.SetInformation(18, 25, 15);

			AssertEventCount(totalWidthCatcher, 1);
			AssertEventCount(alleyZoneCatcher, 1);
			Assert.AreEqual(450, target.TotalPressWidth);
			Assert.AreEqual(25, target.AlleyZoneWidth);
		}

		[Test]
		public void test_SetInformation_twoZones()
		{
			PrepareToPlay();

			target.Initialize(10, 25);
			// Below three zones only the alley width counts: 25*2 = 50.
			target.SetInformation(2, 15, 25);

			AssertEventCount(totalWidthCatcher, 1);
			Assert.AreEqual(50, target.TotalPressWidth);
			Assert.AreEqual(25, target.AlleyZoneWidth);
		}

		[Test]
		public void test_SetInformation_oneZone()
		{
			PrepareToPlay();

			target.Initialize(10, 25);
			// A single zone is one alley width, 25.
			target.SetInformation(1, 15, 25);

			AssertEventCount(totalWidthCatcher, 1);
			Assert.AreEqual(25, target.TotalPressWidth);
			Assert.AreEqual(25, target.AlleyZoneWidth);
		}

		[Test]
		public void test_SetInformation_zonesStayTheSame()
		{
			PrepareToPlay();

			// The stored alley equals the stored zone (25) and the zone changes to 15, so the
			// alley follows it. The total is 15*2 + 15*16 = 270.
			target.Initialize(25, 25);
			target.SetInformation(18, 15, 25);

			AssertEventCount(alleyZoneCatcher, 1);
			AssertEventCount(totalWidthCatcher, 1);
			Assert.AreEqual(270, target.TotalPressWidth);
			Assert.AreEqual(15, target.AlleyZoneWidth);
		}
	}
}
