/*
 * Declares a press information model that exposes visibility and dialog result as read-only state,
 * with events for page advance and data updates.
 */
namespace PressEditor
{
  using System.Windows.Forms;
  using XRite.Utility;

  public interface IPressInformationModel
  {
    event GenericEventHandler AdvanceToNextPageEvent;

    event GenericEventHandler UpdateDataEvent;

    bool Visible
    {
      get;
    }

    DialogResult DialogResult
    {
      get;
    }

    void AdvanceToNextPage();
  }
}
