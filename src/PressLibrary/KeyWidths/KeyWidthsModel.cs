/*
 * Computes a press's total width from a zone count, a zone width and an alley zone width, and
 * raises events when the alley width is forced to the zone width and whenever the total is
 * recomputed. Initialize seeds the stored zone and alley widths without raising events.
 * SetInformation compares its input with those stored widths, so the first SetInformation depends
 * on Initialize having run.
 */
using XRite.Utility;

namespace PressLibrary.KeyWidths
{
	public class KeyWidthsModel : IKeyWidthsModel
	{
		public event GenericEventHandler AlleyZoneUpdate;
		public event GenericEventHandler TotalWidthUpdate;

		public KeyWidthsModel(bool isAlleyWidthsVisible)
		{
			this.isAlleyWidthsVisible = isAlleyWidthsVisible;
		}

		public decimal TotalPressWidth
		{
			get { return m_totalPressWidth; }
		}

		public decimal AlleyZoneWidth
		{
			get { return m_alleyZoneWidth; }
		}

		public bool IsAlleyZoneWidthVisible
		{
			get { return isAlleyWidthsVisible; }
		}

		public void Initialize(decimal zoneWidth, decimal alleyZoneWidth)
		{
			this.m_zoneWidth = zoneWidth;
			this.m_alleyZoneWidth = alleyZoneWidth;
		}

		public void SetInformation(decimal zones, decimal zoneWidth, decimal alleyZoneWidth)
		{
			// The alley width is replaced by the zone width when it is narrower, or when it was
			// tied to the old zone width and the zone width changes. For example, after
			// Initialize(25, 25), SetInformation(18, 15, 25) sets the alley width to 15.
			if (alleyZoneWidth < zoneWidth || (m_alleyZoneWidth == this.m_zoneWidth && zoneWidth != this.m_zoneWidth))
			{
				m_alleyZoneWidth = zoneWidth;
				GenericEventHandlerHelper.FireEvent(AlleyZoneUpdate);
			}
			else
				m_alleyZoneWidth = alleyZoneWidth;

			// With fewer than three zones every zone counts at alley width (2 zones of 25 give
			// 50). Otherwise the two end zones use alley width: 18 zones, 15 and 25 give 25*2 +
			// 15*16 = 290.
			if (zones < 3)
				m_totalPressWidth = m_alleyZoneWidth * zones;
			else
				m_totalPressWidth = m_alleyZoneWidth * 2 + zoneWidth * (zones - 2);

			// Stored only after the check at the top, which needs the previous zone width.
			m_zoneWidth = zoneWidth;
			GenericEventHandlerHelper.FireEvent(TotalWidthUpdate);
		}

		private readonly bool isAlleyWidthsVisible;

		private decimal m_totalPressWidth;
		private decimal m_alleyZoneWidth;
		private decimal m_zoneWidth;
	}
}
