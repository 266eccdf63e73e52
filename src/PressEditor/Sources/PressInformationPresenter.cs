/*
 * Wires the press information view to its model. A Next click asks the model to advance. The
 * model's next-page event then makes the presenter copy the model's Visible and DialogResult onto
 * the view. The view changes only when the model fires that event.
 */
using System;
using GenericGUI;
using XRite.Utility;

namespace PressEditor
{
  /// <summary>
  /// Summary description for PressInformationPresenter.
  /// </summary>
  public class PressInformationPresenter 
  {
    private readonly IPressInformationModel	m_model;
    private readonly IPressInformationView	m_view;

    public PressInformationPresenter(IPressInformationModel model, IPressInformationView view) 
    {
      m_model		  = model;
      m_view		  = view;

      view.NextButtonClickedEvent  += new System.Action(AdvanceToNextPage);
      model.AdvanceToNextPageEvent += new GenericEventHandler(PrepareViewForNextPage);
    }

    private void AdvanceToNextPage()
    {
      m_model.AdvanceToNextPage();
    }

    private void PrepareViewForNextPage()
    {
      m_view.Visible      = m_model.Visible;
      m_view.DialogResult = m_model.DialogResult;
    }
	} // End class Presenter
}// End namespace 
