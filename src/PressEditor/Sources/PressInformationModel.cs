/*
 * Serves the press information page's model with fixed values: Visible is always false and
 * DialogResult is always OK. AdvanceToNextPage fires the data-update event before the next-page
 * event.
 */
using System.Windows.Forms;
using XRite.Utility;

namespace PressEditor
{
  /// <summary>
  /// Summary description for PressInformationModel.
  /// </summary>
  public class PressInformationModel : IPressInformationModel
  {
    public event GenericEventHandler AdvanceToNextPageEvent;
    public event GenericEventHandler UpdateDataEvent;

    public bool Visible
    {
      get
      {
        return false;
      }
    }
    public DialogResult DialogResult
    {
      get
      {
        return DialogResult.OK;
      }
    }
    public void AdvanceToNextPage()
    {
      // Update fires first, so listeners copy the view's edits into their models before the
      // presenter hides the view.
      GenericEventHandlerHelper.FireEvent(UpdateDataEvent);
      GenericEventHandlerHelper.FireEvent(AdvanceToNextPageEvent);
    }
  }

}
