/*
 * Declares a press information view whose visibility and dialog result are set-only, matching the
 * getters the model exposes.
 */
namespace PressEditor
{
  using System;
  using System.Windows.Forms;

  public interface IPressInformationView
  {
    event Action NextButtonClickedEvent;

    event System.EventHandler Load;

    bool Visible
    {
      set;
    }

    DialogResult DialogResult
    {
      set;
    }
  }
}
