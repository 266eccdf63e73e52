using AlraLio.Utility;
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

    private AlraLio.Utility.EventCatcher nextPageCatcher;
    private AlraLio.Utility.EventCatcher updateCatcher;

    [TearDown]
    public void TearDown()
    {
      AssertEventCount(nextPageCatcher, 0);
      AssertEventCount(updateCatcher, 0);
    }

    [Test]
    public void test_NextPage()
    {
      target.AdvanceToNextPage();
      AssertEventCount(nextPageCatcher, 1);
      AssertEventCount(updateCatcher, 1);
    }

    [Test]
    public void test_Visible()
    {
      Assert.IsFalse(target.Visible);
    }

    [Test]
    public void test_DialogResult()
    {
      Assert.AreEqual(DialogResult.OK, target.DialogResult);
    }

  }
}
