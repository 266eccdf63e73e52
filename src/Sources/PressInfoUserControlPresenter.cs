/*
 * Connects the press info view and model. The constructor subscribes to view and model events,
 * copies name, press type, perfecting start and ink count into the view, and then sets the ink
 * limits. A press type chosen in the view goes to the model, and the model's limit-change event
 * refreshes the view's max and min. On a super perfecting press, ink count edits are rounded down
 * to an even number. A model update event validates the data, copies name and ink count back, and
 * shows any ValidationException through the shower.
 */
using System;
using GenericGUI;
using PressInterface;

namespace PressEditor
{
	/// <summary>
	/// Summary description for PressInfoUserControlPresenter.
	/// </summary>
  public class PressInfoUserControlPresenter
  {
    private readonly IPressInfoUserControlView m_view;
    private readonly IPressInfoUserControlModel m_model;
    private readonly Shower m_shower;

    public PressInfoUserControlPresenter(IPressInfoUserControlModel model, IPressInfoUserControlView view, Shower shower) 
    {
      m_model = model;
      m_view  = view;
      m_shower = shower;

      m_view.NumberInkUnitsChanged += new System.Action(InkValueChangedEventHandler);
      m_view.PressTypeSelected     += new System.Action<EPressType>(PressTypeChanged);
      m_model.UpdateDataEvent      += new XRite.Utility.GenericEventHandler(UpdateDataFromUser);
      m_model.InkWellLimitsChangedEvent += new XRite.Utility.GenericEventHandler(UpdateInkWellLimits);

      m_view.ItemName = m_model.Name;
      m_view.PressType = m_model.PressType;
      m_view.SetPerfectingStartOnBottom(m_model.GetPerfectingStartOnBottom());
      m_view.NumberOfInks = (decimal)m_model.InkUnits;

      // Sets the first limits directly, because no limits-changed event is raised during
      // construction.
      UpdateInkWellLimits();
    }

    private void UpdateInkWellLimits()
    {
      m_view.MaxInkUnits = (decimal)m_model.MaxInkUnits;
      m_view.MinInkUnits = (decimal)m_model.MinInkUnits;
    }

    private void PressTypeChanged(EPressType pressType)
    {
      m_model.PressType = pressType;
    }

    private void InkValueChangedEventHandler()
    {
      //If Super Perfecting Press is selected and we get an odd value for Number of ink Units               
      if (m_model.PressType == EPressType.ePressTypeSuperPerfecting)
      {
        // For example, 7 becomes 6, 0 or 1 becomes 2, and 6 is left as it is.
        int inkValue = (int)m_view.NumberOfInks;
        int lowestEvenValue = PressEditorUtility.GetLowestEvenNumberForSuperPerfectingPress(inkValue);
        if (inkValue != lowestEvenValue)
        {
          m_view.NumberOfInks = lowestEvenValue;
        }
      }

    }

    private void UpdateDataFromUser()
    {
      try
      {
        // Validation runs before any assignment, so a rejected count leaves the model's name and
        // ink units unchanged.
        m_model.ValidateNumberOfInkUnits((int)m_view.NumberOfInks);
        m_model.Name     = m_view.ItemName;
        m_model.InkUnits = (int)m_view.NumberOfInks;
      }
      catch (ValidationException e)
      {
        m_shower.PopupErrorMessageBox(e);
      }
    }

  } // End class Presenter
}// End namespace 
