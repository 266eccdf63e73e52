/*
 * Unit tests for PressInformationModel. Setup attaches catchers to both events, and teardown
 * checks both counts against zero.
 */
using XRite.Utility;
using PressInterface;
using NUnit.Framework;
using System.Windows.Forms;

namespace PressEditor
{
	/// <summary>
	/// Summary description for TestPressInformationModel.
	/// </summary>
  [TestFixture]
  public class TestPressInformationModel : TestHelper
  {
    private PressInformationModel	    target;

    private XRite.Utility.EventCatcher nextPageCatcher;
    private XRite.Utility.EventCatcher updateCatcher;

    [SetUp]
    public void SetUp()
    {
      target = new PressInformationModel();
      nextPageCatcher = new EventCatcher();
      updateCatcher = new EventCatcher();
      target.AdvanceToNextPageEvent += nextPageCatcher.Catch;
      target.UpdateDataEvent += updateCatcher.Catch;
    }

    [TearDown]
    public void TearDown()
    {
      AssertEventCount(nextPageCatcher, 0);
      AssertEventCount(updateCatcher, 0);
    }

    [Test]
    public void test_NextPage()
    {
      // One call to AdvanceToNextPage must fire each event exactly once.
      target.AdvanceToNextPage();
      AssertEventCount(nextPageCatcher, 1);
      AssertEventCount(updateCatcher, 1);
    }

    [Test]
    public void test_Visible()
    {
      // Fixed values that the presenter copies onto the view when the page advances.
      Assert.IsFalse(target.Visible);
    }

    [Test]
    public void test_DialogResult()
    {
      Assert.AreEqual(DialogResult.OK, target.DialogResult);
    }

  }
}
