/*
 * Connects the view and the model. A user input change in the view copies the zone count, zone
 * width and alley width into the model. The model's update events copy the recomputed total width
 * or the forced alley width back into the view. The constructor subscribes first and then sets
 * whether the alley field is visible.
 */
using XRite.Utility;

namespace PressLibrary.KeyWidths
{
	class KeyWidthsPresenter
	{
		public KeyWidthsPresenter(IKeyWidthsModel model, IKeyWidthsView view)
		{
			m_model = model;
			m_view  = view;

			m_view.UserInputChanged += UpdateInformationInModel;
			m_model.TotalWidthUpdate += UpdateTotalWidthInView;
			m_model.AlleyZoneUpdate += UpdateAlleyZoneWidthInView;

			InitializeView();
		}

		private void InitializeView()
		{
			m_view.SetAlleyZoneWidthVisible(m_model.IsAlleyZoneWidthVisible);
		}

		private void UpdateAlleyZoneWidthInView()
		{
			m_view.AlleyZoneWidth = m_model.AlleyZoneWidth;
		}

		private void UpdateTotalWidthInView()
		{
			m_view.TotalPressWidth = m_model.TotalPressWidth;
		}

		private void UpdateInformationInModel()
		{
			m_model.SetInformation(m_view.NumberOfZones, m_view.ZoneWidth, m_view.AlleyZoneWidth);
		}

		private readonly IKeyWidthsModel m_model;
		private readonly IKeyWidthsView m_view;
	}
}
