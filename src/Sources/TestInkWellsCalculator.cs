/*
 * Unit tests for InkWellsCalculator, using a strict Rhino Mocks mock of the application options.
 * Each test records the option calls it expects. PrepareToPlay then switches to replay and builds
 * the calculator, and teardown verifies that every expectation was met. The tests fix which option
 * query each press type uses for the per-side maximum, that MaxInkUnits uses the supported-inkwell
 * count, and the minimum ink units for each press type.
 */
using NUnit.Framework;
using Rhino.Mocks;
using ATSIICore;
using PressInterface;

namespace PressEditor
{
  /// <summary>
  /// Summary description for TestInkWellsCalculator.
  /// </summary>
  [TestFixture]
  public class TestInkWellsCalculator
  {
    private MockRepository				mocks;
    private InkWellsCalculator target;
    
    ATSIICore.IApplicationOptions   appOptions;

    [SetUp]
    public void  Setup()
    {
      mocks = new MockRepository();

      appOptions = mocks.CreateMock<IApplicationOptions>();
    }

    [TearDown]
    public void Teardown()
    {
      mocks.VerifyAll();
    }

    /// <summary>
    /// Call this after recording expectations and before using target, because the calculator must
    /// be built in replay mode.
    /// </summary>
    private void PrepareToPlay()
    {
      mocks.ReplayAll();

      target = new InkWellsCalculator(appOptions);
    }

    [Test]
    public void test_MaximumInkWellsPerSide_nonPerfecting()
    {
      Expect.Call(appOptions.MaximumNumberOfSupportedInkwells(EPressType.ePressTypeNonperfecting)).Return(12);
      PrepareToPlay();

      target.SetPressType(EPressType.ePressTypeNonperfecting);
      Assert.AreEqual(12, target.MaximumInkWellsPerSide);

    }

    [Test]
    public void test_MaximumInkWellsPerSide_superPerfecting()
    {
      Expect.Call(appOptions.MaximumNumberOfSupportedInkwells(EPressType.ePressTypeSuperPerfecting)).Return(12);
      PrepareToPlay();

      target.SetPressType(EPressType.ePressTypeSuperPerfecting);
      Assert.AreEqual(12, target.MaximumInkWellsPerSide);

    }

    [Test]
    public void test_MaximumInkWellsPerSide_Perfecting()
    {
      // For perfecting and reverse perfecting, the per-side maximum uses the perfecting per-side
      // limit instead of the supported-inkwell count, as this test and the next one show.
      Expect.Call(appOptions.MaximumInkWellsPerSideForPerfecting()).Return(5);
      PrepareToPlay();

      target.SetPressType(EPressType.ePressTypePerfecting);
      Assert.AreEqual(5, target.MaximumInkWellsPerSide);

    }

    [Test]
    public void test_MaximumInkWellsPerSide_ReversePerfecting()
    {
      Expect.Call(appOptions.MaximumInkWellsPerSideForPerfecting()).Return(5);
      PrepareToPlay();

      target.SetPressType(EPressType.ePressTypeReversePerfecting);
      Assert.AreEqual(5, target.MaximumInkWellsPerSide);

    }

    [Test]
    public void test_MaxInkUnits()
    {
      Expect.Call(appOptions.MaximumNumberOfSupportedInkwells(EPressType.ePressTypeReversePerfecting)).Return(4);

      PrepareToPlay();

      target.SetPressType(EPressType.ePressTypeReversePerfecting);

      Assert.AreEqual(4, target.MaxInkUnits);
    }

    [Test]
    public void test_MinInkUnits()
    {
      // No expectations are recorded, so each minimum must come without any option call: 1 for non
      // perfecting and 2 for each two-sided type.
      PrepareToPlay();

      target.SetPressType(EPressType.ePressTypeNonperfecting);
      Assert.AreEqual(1, target.MinInkUnits);

      target.SetPressType(EPressType.ePressTypePerfecting);
      Assert.AreEqual(2, target.MinInkUnits);

      target.SetPressType(EPressType.ePressTypeReversePerfecting);
      Assert.AreEqual(2, target.MinInkUnits);

      target.SetPressType(EPressType.ePressTypeSuperPerfecting);
      Assert.AreEqual(2, target.MinInkUnits);
    }

  }
}
