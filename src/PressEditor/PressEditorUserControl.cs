/*
 * A Windows Forms panel for editing a press: ink count, zone count, zone and alley zone widths,
 * total press width, and the key ordering for the top and bottom. Callers pass and read widths in
 * millimetres. The panel shows them in the unit set by SetUnitLabel, converting through Length in
 * the width properties. So SetUnitLabel must run before those properties are used. Edits to the
 * zone count and the two width boxes raise UserInputChanged, and a change to the ink box raises
 * eNumberOfInksClickedEventHandler with the box's value. The constructor builds the controls, then
 * overrides their layout, then limits the ink count to 1–16.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using PressLibrary;
using PressLibrary.KeyWidths;
using System.Windows.Forms;
using XRite.Localization;
using XRite.Utility;
using XRite.Utility.Units;
using XRite.UI;
using XRite.Help;
using XRite.UI.Scalable.Control;
using XRite.UI.TigerStudio;

namespace PressEditor
{
	public class PressEditorUserControl : ScalablePanel, IKeyWidthsView
	{
		private System.ComponentModel.Container components = null;
		#region Delegates
		private delegate void ValueChanged( bool value );
		#endregion
		private ScalableLabel					   m_lblNumInkUnits;
		private ScalableLabel					   m_lblReminder;
		private ScalableLabel					   m_lblPress;
		private ScalableLabel					   m_lblPressName;
		/// <summary>
		/// Display unit for the width boxes. It stays null until SetUnitLabel is called. While it
		/// is null, the width setters do nothing and the width getters return 0.
		/// </summary>
		private IUnit								m_unit;
		private GearOperatorUserControl			   m_gearOperatorUserControlBottom;
		private ScalableGroupBox					   m_gbZoneOrderingBack;
		private GearOperatorUserControl			   m_gearOperatorUserControl;
		private ScalableGroupBox					   m_gbZoneOrderingFront;
		private RoundedCornerGroupBox               roundedCornerGroupBox1;
		private NumericEditBox						m_btnNumberOfZones;
		private ScalableLabel						m_lblNumZones;
		private NumericEditBox						m_btnTotalNumberOfInks;
		private RoundedCornerGroupBox               roundedCornerGroupBox2;
		private NumericEditBox						m_lblTotalPressWidthValue;
		private ScalableLabel						m_lblTotalPressWidth;
		private NumericEditBox						m_btnAlleyZoneWidth;
		private ScalableLabel						m_lblAlleyZoneWidth;
		private NumericEditBox						m_btnZoneWidth;
		private ScalableLabel						m_lblZoneWidth;
		/// <summary>
		/// Raised each time the ink box reports a value change. It passes the box's current value
		/// as a float, not the event argument.
		/// </summary>
		public event NumberOfInksClickedEventHandler eNumberOfInksClickedEventHandler;
		/// <summary>
		/// Raised when the zone count box is clicked or either width box changes value. It carries
		/// no data, so handlers re-read the properties.
		/// </summary>
		public event GenericEventHandler			UserInputChanged;
		public delegate void NumberOfInksClickedEventHandler( float iNumberOfInks );
		public PressEditorUserControl()
		{
			InitializeComponent();
			// Runs after InitializeComponent because it overwrites the sizes and positions that
			// ApplyResources set there.
			FixJapaneseLayout();
			// Going through the MaxInkUnits setter also lowers the current ink value if it already
			// exceeds 16.
			MaxInkUnits = (decimal)16;
			m_btnTotalNumberOfInks.MinValue = 1;
		}
		#region IPressEditorUserControl Members
		public void SetMaxZones( int iMaxZones )
		{
			m_btnNumberOfZones.MaxValue = iMaxZones;
		}
		public int GetNumberOfInks()
		{
			// Parses the box's text with Convert.ToInt32. Text that is not a whole number, such as
			// "3.5", makes Convert throw a FormatException.
			return Convert.ToInt32( m_btnTotalNumberOfInks.NumericTextValue );
		}
		public virtual void SetNumberOfInks( decimal iNumberOfInks )
		{
			m_btnTotalNumberOfInks.NumericTextValue = iNumberOfInks.ToString();
		}
		public void SetMinZones( int iMinZones )
		{
			m_btnNumberOfZones.MinValue = iMinZones;
		}
		public void SetMaxZoneWidth( int iMaxZoneWidth, IUnit unit )
		{
			unit = UnitSystem.GetSystemUnit();		
			// The unit argument is replaced by UnitSystem.GetSystemUnit(), so the millimetre limit
			// is converted into that unit. For example, 100 mm with an inch system unit becomes
			// about 3.94. The same limit goes to both width boxes.
			float fMax = (float)( ( new Length( iMaxZoneWidth, Millimeter.Self ) ).getValueAs( unit ) );
			m_btnZoneWidth.MaxValue = fMax;
			m_btnAlleyZoneWidth.MaxValue = fMax;
		}

		public void SetMinZoneWidth( int iMinZoneWidth, IUnit unit )
		{
			unit = UnitSystem.GetSystemUnit();		
			float fMin = (float)( ( new Length( iMinZoneWidth, Millimeter.Self ) ).getValueAs( unit ) );
			m_btnZoneWidth.MinValue = fMin;
			m_btnAlleyZoneWidth.MinValue = fMin;
		}

		public void SetUnitLabel( IUnit unit )
		{
			// Stores the unit for later width conversions and puts its short label after each
			// width value, replacing the designer's "mm".
			m_unit = unit;
			string label = m_unit.getShortLabel();
			m_btnZoneWidth.Suffix = label;
			m_btnAlleyZoneWidth.Suffix = label;
			m_lblTotalPressWidthValue.Suffix = label;
		}

		public virtual string PressName
		{
			set{m_lblPressName.Text = value;}
			get{return m_lblPressName.Text;}
		}
		
		[Browsable(false)]
		public virtual decimal ZoneWidth
		{
			set
			{
				if (m_unit != null)
				{
					// The incoming value is in millimetres and is converted to m_unit before
					// display. For example, 25.4 mm shows as 1 when the unit is inches.
					Length len = new Length((double)value, Millimeter.Self);
					m_btnZoneWidth.SetValue ((float) len.getValueAs(m_unit));
				}
			}
			get
			{ 
				if (m_unit != null)
				{
					// This is the reverse conversion: the box's value is read as m_unit and
					// returned in millimetres, so callers always see millimetres.
					Length len = new Length (m_btnZoneWidth.GetValue (), m_unit);
					return (decimal)len.getValueAs(Millimeter.Self);
				}
				return (decimal)0.0;
			}
		}
		#region AlleyZoneWidth
		[Browsable(false)]
		public virtual decimal AlleyZoneWidth
		{
			set
			{
				if (m_unit != null)
				{
					Length len = new Length((double)value, Millimeter.Self);
					m_btnAlleyZoneWidth.SetValue ((float) len.getValueAs(m_unit));
				}
			}
			get
			{ 
				if (m_unit != null)
				{
					Length len = new Length (m_btnAlleyZoneWidth.GetValue (), m_unit);
					return (decimal)len.getValueAs(Millimeter.Self);;
				}
				return 0;
			}
		}		
		#endregion
		
		public virtual bool ReminderLabelVisible
		{
			set{m_lblReminder.Visible = value;}
		}

		public virtual decimal NumberOfZones
		{
			set
			{
				// Also sends the count as text to both gear/operator controls, so their zone
				// labels match.
				m_btnNumberOfZones.SetValue( (float) value );
				ZoneNumberInZoneLocationText = value.ToString();
			}
			get{return (decimal)m_btnNumberOfZones.GetValue();}
		}

		public void SetAlleyZoneWidthVisible(bool value)
		{
			// When called off the UI thread, it re-invokes itself on that thread through the
			// ValueChanged delegate, then returns. The nested call then sets visibility.
			if ( InvokeRequired )
			{
				Invoke( new ValueChanged( SetAlleyZoneWidthVisible ), new object[] {value} );
				return;
			}
			m_lblAlleyZoneWidth.Visible		= value;
			m_btnAlleyZoneWidth.Visible		= value;
		}

		private string ZoneNumberInZoneLocationText
		{
			set
			{
				m_gearOperatorUserControl.ZoneNumberInZoneLocationText = value;
				m_gearOperatorUserControlBottom.ZoneNumberInZoneLocationText = value;
			}
		}
		
		public virtual EZoneLocation TopZoneLocation
		{
			set{m_gearOperatorUserControl.ZoneLocation = value;}
			get{return m_gearOperatorUserControl.ZoneLocation;}
		}

		public virtual bool GearOperatorUserControlBackVisible
		{
			set
			{
				m_gbZoneOrderingBack.Visible = value;
				// The front group's title depends on whether the back group is shown: "Key
				// Ordering Top" when both are visible, "Key Ordering" when only the front one is.
				m_gbZoneOrderingFront.Text = 
					value ? ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("Key Ordering Top"):
					ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("Key Ordering");
			}
		}
		
		public virtual EZoneLocation BottomZoneLocation
		{
			set{m_gearOperatorUserControlBottom.ZoneLocation = value;}
			get{return m_gearOperatorUserControlBottom.ZoneLocation;}
		}

		public virtual decimal MaxInkUnits
		{
			set
			{
				m_btnTotalNumberOfInks.MaxValue = (float)value;
				// Clamps the current value down to the new maximum. For example, with 12 inks and
				// a new maximum of 8, the box is set to 8.
				if ( (float)value < m_btnTotalNumberOfInks.GetValue() )
				{
					m_btnTotalNumberOfInks.SetValue( (float)value );
				}
			}
			get{return Convert.ToDecimal( m_btnTotalNumberOfInks.MaxValue );}
		}

		public virtual decimal MinInkUnits
		{
			set
			{
				m_btnTotalNumberOfInks.MinValue = (float)value;
				// Clamps the current value up to the new minimum. For example, 0 inks with a new
				// minimum of 1 becomes 1.
				if ( (float)value > m_btnTotalNumberOfInks.GetValue() )
				{
					m_btnTotalNumberOfInks.SetValue( (float)value );
				}
			}
			get{return Convert.ToDecimal( m_btnTotalNumberOfInks.MinValue );}
		}

		public virtual string NumInkUnitsString
		{
			set{m_btnTotalNumberOfInks.NumericTextValue = value;}
		}

		/// <summary>
		/// Write-only. The value is in millimetres and is shown converted to m_unit, keeping
		/// decimals because that box does not display integers only.
		/// </summary>
		public decimal TotalPressWidth
		{
			set 
			{
				if (m_unit != null)
				{
					Length len = new Length((double)value, Millimeter.Self);
					m_lblTotalPressWidthValue.SetValue (len.getValueAs(m_unit));
				}
			}
		}
		#endregion

		/// <summary>
		/// Called unconditionally, so these fixed pixel sizes and positions replace the resource
		/// layout for every culture. Pairs that share coordinates sit in different group boxes.
		/// </summary>
		private void FixJapaneseLayout()
		{
			// Resize and move controls 
			Size = new Size(1000, 450);
            roundedCornerGroupBox1.Size = new Size( 454, 261 );
            roundedCornerGroupBox2.Size = new Size( 454, 261 );
			m_btnAlleyZoneWidth.Size = new Size(122, 36);
			m_btnNumberOfZones.Size = new Size(122, 36);
			m_btnTotalNumberOfInks.Size = new Size(122, 36);
			m_btnZoneWidth.Size = new Size(122, 36);
			m_lblAlleyZoneWidth.Size = new Size(277, 63);
			m_lblNumInkUnits.Size = new Size(277, 63);
			m_lblNumZones.Size = new Size(277, 63);
			m_lblPress.Size = new Size(99, 23);
			m_lblPressName.Size = new Size(395, 23);
			m_lblReminder.Size = new Size(709, 117);
			m_lblTotalPressWidth.Size = new Size(277, 63);
			m_lblTotalPressWidthValue.Size = new Size(122, 36);
			m_lblZoneWidth.Size = new Size(277, 63);

			m_btnAlleyZoneWidth.Location = new Point(286, 108);
			m_btnNumberOfZones.Location = new Point(286, 108);
			m_btnTotalNumberOfInks.Location = new Point(286, 37);
			m_btnZoneWidth.Location = new Point(286, 37);
			m_lblAlleyZoneWidth.Location = new Point(3, 95);
			m_lblNumInkUnits.Location = new Point(3, 24);
			m_lblNumZones.Location = new Point(3, 95);
			m_lblPress.Location = new Point(3, 16);
			m_lblPressName.Location = new Point(108, 16);
			m_lblReminder.Location = new Point(45, 322);
			m_lblTotalPressWidth.Location = new Point(3, 166);
			m_lblTotalPressWidthValue.Location = new Point(286, 179);
			m_lblZoneWidth.Location = new Point(3, 24);
            roundedCornerGroupBox1.Location = new Point( 43, 58 );
            roundedCornerGroupBox2.Location = new Point( 503, 60 );
		}

		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Top ordering handlers: the 1-to-30 button maps to GEAR and the 30-to-1 button maps to
		/// OPERATOR. The back handlers below do the same for the bottom control.
		/// </summary>
		private void OnZonesNumbered1To30Front()
		{
			TopZoneLocation = EZoneLocation.GEAR;
		}

		private void OnZonesNumbered30To1Front()
		{
			TopZoneLocation = EZoneLocation.OPERATOR;
		}

		private void OnZonesNumbered1To30Back()
		{
			BottomZoneLocation = EZoneLocation.GEAR;
		}

		private void OnZonesNumbered30To1Back()
		{
			BottomZoneLocation = EZoneLocation.OPERATOR;
		}

		private void OnZoneNumberChanged(object sender, EventArgs e)
		{
			// Subscribed to the box's Click event, not a value event. It copies the box's value
			// into the gear/operator labels and then signals the change.
			ZoneNumberInZoneLocationText = m_btnNumberOfZones.GetValue().ToString();
			GenericEventHandlerHelper.FireEvent(UserInputChanged);
		}

		#region Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PressEditorUserControl));
			this.m_lblNumInkUnits = new XRite.UI.Scalable.Control.ScalableLabel();
			this.m_lblReminder = new XRite.UI.Scalable.Control.ScalableLabel();
			this.m_lblPress = new XRite.UI.Scalable.Control.ScalableLabel();
			this.m_lblPressName = new XRite.UI.Scalable.Control.ScalableLabel();
			this.m_gbZoneOrderingBack = new XRite.UI.Scalable.Control.ScalableGroupBox();
			this.m_gbZoneOrderingFront = new XRite.UI.Scalable.Control.ScalableGroupBox();
            this.roundedCornerGroupBox1 = new RoundedCornerGroupBox();
			this.m_btnNumberOfZones = new XRite.UI.TigerStudio.NumericEditBox();
			this.m_lblNumZones = new XRite.UI.Scalable.Control.ScalableLabel();
			this.m_btnTotalNumberOfInks = new XRite.UI.TigerStudio.NumericEditBox();
            this.roundedCornerGroupBox2 = new RoundedCornerGroupBox();
			this.m_lblTotalPressWidthValue = new XRite.UI.TigerStudio.NumericEditBox();
			this.m_lblTotalPressWidth = new XRite.UI.Scalable.Control.ScalableLabel();
			this.m_btnAlleyZoneWidth = new XRite.UI.TigerStudio.NumericEditBox();
			this.m_lblAlleyZoneWidth = new XRite.UI.Scalable.Control.ScalableLabel();
			this.m_btnZoneWidth = new XRite.UI.TigerStudio.NumericEditBox();
			this.m_lblZoneWidth = new XRite.UI.Scalable.Control.ScalableLabel();
			this.m_gearOperatorUserControlBottom = new PressEditor.GearOperatorUserControl();
			this.m_gearOperatorUserControl = new PressEditor.GearOperatorUserControl();
			this.m_gbZoneOrderingBack.SuspendLayout();
			this.m_gbZoneOrderingFront.SuspendLayout();
			this.roundedCornerGroupBox1.SuspendLayout();
			this.roundedCornerGroupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// m_lblNumInkUnits
			// 
			resources.ApplyResources(this.m_lblNumInkUnits, "m_lblNumInkUnits");
			this.m_lblNumInkUnits.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_lblNumInkUnits.BorderColor = System.Drawing.Color.Red;
			this.m_lblNumInkUnits.CausesValidation = false;
			this.m_lblNumInkUnits.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
			this.m_lblNumInkUnits.Name = "m_lblNumInkUnits";
			this.m_lblNumInkUnits.PaintBorder = false;
			this.m_lblNumInkUnits.XRiteFontSize = XRite.UI.EFontSize.XLarge;
			this.m_lblNumInkUnits.XRiteFontType = XRite.UI.EFontType.Regular;
			// 
			// m_lblReminder
			// 
			resources.ApplyResources(this.m_lblReminder, "m_lblReminder");
			this.m_lblReminder.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_lblReminder.BorderColor = System.Drawing.Color.Red;
			this.m_lblReminder.CausesValidation = false;
			this.m_lblReminder.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
			this.m_lblReminder.Name = "m_lblReminder";
			this.m_lblReminder.PaintBorder = false;
			this.m_lblReminder.XRiteFontSize = XRite.UI.EFontSize.Medium;
			this.m_lblReminder.XRiteFontType = XRite.UI.EFontType.Regular;
			// 
			// m_lblPress
			// 
			resources.ApplyResources(this.m_lblPress, "m_lblPress");
			this.m_lblPress.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_lblPress.BorderColor = System.Drawing.Color.Red;
			this.m_lblPress.CausesValidation = false;
			this.m_lblPress.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
			this.m_lblPress.Name = "m_lblPress";
			this.m_lblPress.PaintBorder = false;
			this.m_lblPress.XRiteFontSize = XRite.UI.EFontSize.Banner;
			this.m_lblPress.XRiteFontType = XRite.UI.EFontType.Regular;
			// 
			// m_lblPressName
			// 
			resources.ApplyResources(this.m_lblPressName, "m_lblPressName");
			this.m_lblPressName.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_lblPressName.BorderColor = System.Drawing.Color.Red;
			this.m_lblPressName.CausesValidation = false;
			this.m_lblPressName.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
			this.m_lblPressName.Name = "m_lblPressName";
			this.m_lblPressName.PaintBorder = false;
			this.m_lblPressName.XRiteFontSize = XRite.UI.EFontSize.Banner;
			this.m_lblPressName.XRiteFontType = XRite.UI.EFontType.Regular;
			// 
			// m_gbZoneOrderingBack
			// 
			resources.ApplyResources(this.m_gbZoneOrderingBack, "m_gbZoneOrderingBack");
			this.m_gbZoneOrderingBack.Controls.Add(this.m_gearOperatorUserControlBottom);
			this.m_gbZoneOrderingBack.ForeColor = System.Drawing.Color.Black;
			this.m_gbZoneOrderingBack.Name = "m_gbZoneOrderingBack";
			this.m_gbZoneOrderingBack.TabStop = false;
			this.m_gbZoneOrderingBack.XRiteFontSize = XRite.UI.EFontSize.Medium;
			this.m_gbZoneOrderingBack.XRiteFontType = XRite.UI.EFontType.Regular;
			// 
			// m_gbZoneOrderingFront
			// 
			resources.ApplyResources(this.m_gbZoneOrderingFront, "m_gbZoneOrderingFront");
			this.m_gbZoneOrderingFront.Controls.Add(this.m_gearOperatorUserControl);
			this.m_gbZoneOrderingFront.ForeColor = System.Drawing.Color.Black;
			this.m_gbZoneOrderingFront.Name = "m_gbZoneOrderingFront";
			this.m_gbZoneOrderingFront.TabStop = false;
			this.m_gbZoneOrderingFront.XRiteFontSize = XRite.UI.EFontSize.Medium;
			this.m_gbZoneOrderingFront.XRiteFontType = XRite.UI.EFontType.Regular;
			// 
			// roundedCornerGroupBox1
			// 
			resources.ApplyResources(this.roundedCornerGroupBox1, "roundedCornerGroupBox1");
			this.roundedCornerGroupBox1.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
			this.roundedCornerGroupBox1.Controls.Add(this.m_btnNumberOfZones);
			this.roundedCornerGroupBox1.Controls.Add(this.m_lblNumZones);
			this.roundedCornerGroupBox1.Controls.Add(this.m_btnTotalNumberOfInks);
			this.roundedCornerGroupBox1.Controls.Add(this.m_lblNumInkUnits);
			this.roundedCornerGroupBox1.Name = "roundedCornerGroupBox1";
			this.roundedCornerGroupBox1.RoundCorners = 10;
			// 
			// m_btnNumberOfZones
			// 
			resources.ApplyResources(this.m_btnNumberOfZones, "m_btnNumberOfZones");
            this.m_btnNumberOfZones.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
			this.m_btnNumberOfZones.DisplayValueAsInteger = true;
			this.m_btnNumberOfZones.Name = "m_btnNumberOfZones";
			this.m_btnNumberOfZones.RoundCorners = 10;
			this.m_btnNumberOfZones.Suffix = null;
			this.m_btnNumberOfZones.Click += new System.EventHandler(this.OnZoneNumberChanged);
			// 
			// m_lblNumZones
			// 
			resources.ApplyResources(this.m_lblNumZones, "m_lblNumZones");
			this.m_lblNumZones.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_lblNumZones.BorderColor = System.Drawing.Color.Red;
			this.m_lblNumZones.CausesValidation = false;
			this.m_lblNumZones.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
			this.m_lblNumZones.Name = "m_lblNumZones";
			this.m_lblNumZones.PaintBorder = false;
			this.m_lblNumZones.XRiteFontSize = XRite.UI.EFontSize.XLarge;
			this.m_lblNumZones.XRiteFontType = XRite.UI.EFontType.Regular;
			// 
			// m_btnTotalNumberOfInks
			// 
			resources.ApplyResources(this.m_btnTotalNumberOfInks, "m_btnTotalNumberOfInks");
            this.m_btnTotalNumberOfInks.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
			this.m_btnTotalNumberOfInks.DisplayValueAsInteger = true;
			this.m_btnTotalNumberOfInks.Name = "m_btnTotalNumberOfInks";
			this.m_btnTotalNumberOfInks.RoundCorners = 10;
			this.m_btnTotalNumberOfInks.Suffix = null;
			this.m_btnTotalNumberOfInks.NumericValueChanged += OnNumberOfInksClicked;
			// 
			// roundedCornerGroupBox2
			// 
			resources.ApplyResources(this.roundedCornerGroupBox2, "roundedCornerGroupBox2");
            this.roundedCornerGroupBox2.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
			this.roundedCornerGroupBox2.Controls.Add(this.m_lblTotalPressWidthValue);
			this.roundedCornerGroupBox2.Controls.Add(this.m_lblTotalPressWidth);
			this.roundedCornerGroupBox2.Controls.Add(this.m_btnAlleyZoneWidth);
			this.roundedCornerGroupBox2.Controls.Add(this.m_lblAlleyZoneWidth);
			this.roundedCornerGroupBox2.Controls.Add(this.m_btnZoneWidth);
			this.roundedCornerGroupBox2.Controls.Add(this.m_lblZoneWidth);
			this.roundedCornerGroupBox2.Name = "roundedCornerGroupBox2";
			this.roundedCornerGroupBox2.RoundCorners = 10;
			// 
			// m_lblTotalPressWidthValue
			// 
			resources.ApplyResources(this.m_lblTotalPressWidthValue, "m_lblTotalPressWidthValue");
			this.m_lblTotalPressWidthValue.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_lblTotalPressWidthValue.DisplayValueAsInteger = false;
			this.m_lblTotalPressWidthValue.Name = "m_lblTotalPressWidthValue";
			this.m_lblTotalPressWidthValue.RoundCorners = 10;
			this.m_lblTotalPressWidthValue.Suffix = "mm";
			// 
			// m_lblTotalPressWidth
			// 
			resources.ApplyResources(this.m_lblTotalPressWidth, "m_lblTotalPressWidth");
			this.m_lblTotalPressWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_lblTotalPressWidth.BorderColor = System.Drawing.Color.Red;
			this.m_lblTotalPressWidth.CausesValidation = false;
			this.m_lblTotalPressWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
			this.m_lblTotalPressWidth.Name = "m_lblTotalPressWidth";
			this.m_lblTotalPressWidth.PaintBorder = false;
			this.m_lblTotalPressWidth.XRiteFontSize = XRite.UI.EFontSize.XLarge;
			this.m_lblTotalPressWidth.XRiteFontType = XRite.UI.EFontType.Regular;
			// 
			// m_btnAlleyZoneWidth
			// 
			resources.ApplyResources(this.m_btnAlleyZoneWidth, "m_btnAlleyZoneWidth");
			this.m_btnAlleyZoneWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_btnAlleyZoneWidth.DisplayValueAsInteger = false;
			this.m_btnAlleyZoneWidth.Name = "m_btnAlleyZoneWidth";
			this.m_btnAlleyZoneWidth.RoundCorners = 10;
			this.m_btnAlleyZoneWidth.Suffix = "mm";
			this.m_btnAlleyZoneWidth.NumericValueChanged += m_btnZoneWidth_TextChanged;
			// 
			// m_lblAlleyZoneWidth
			// 
			resources.ApplyResources(this.m_lblAlleyZoneWidth, "m_lblAlleyZoneWidth");
			this.m_lblAlleyZoneWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_lblAlleyZoneWidth.BorderColor = System.Drawing.Color.Red;
			this.m_lblAlleyZoneWidth.CausesValidation = false;
			this.m_lblAlleyZoneWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
			this.m_lblAlleyZoneWidth.Name = "m_lblAlleyZoneWidth";
			this.m_lblAlleyZoneWidth.PaintBorder = false;
			this.m_lblAlleyZoneWidth.XRiteFontSize = XRite.UI.EFontSize.XLarge;
			this.m_lblAlleyZoneWidth.XRiteFontType = XRite.UI.EFontType.Regular;
			// 
			// m_btnZoneWidth
			// 
			resources.ApplyResources(this.m_btnZoneWidth, "m_btnZoneWidth");
			this.m_btnZoneWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_btnZoneWidth.DisplayValueAsInteger = false;
			this.m_btnZoneWidth.Name = "m_btnZoneWidth";
			this.m_btnZoneWidth.RoundCorners = 10;
			this.m_btnZoneWidth.Suffix = "mm";
			this.m_btnZoneWidth.NumericValueChanged += m_btnZoneWidth_TextChanged;
			// 
			// m_lblZoneWidth
			// 
			resources.ApplyResources(this.m_lblZoneWidth, "m_lblZoneWidth");
			this.m_lblZoneWidth.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_lblZoneWidth.BorderColor = System.Drawing.Color.Red;
			this.m_lblZoneWidth.CausesValidation = false;
			this.m_lblZoneWidth.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(91)))), ((int)(((byte)(91)))), ((int)(((byte)(91)))));
			this.m_lblZoneWidth.Name = "m_lblZoneWidth";
			this.m_lblZoneWidth.PaintBorder = false;
			this.m_lblZoneWidth.XRiteFontSize = XRite.UI.EFontSize.XLarge;
			this.m_lblZoneWidth.XRiteFontType = XRite.UI.EFontType.Regular;
			// 
			// m_gearOperatorUserControlBottom
			// 
			resources.ApplyResources(this.m_gearOperatorUserControlBottom, "m_gearOperatorUserControlBottom");
			this.m_gearOperatorUserControlBottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_gearOperatorUserControlBottom.BackGroundImageSelected = null;
			this.m_gearOperatorUserControlBottom.BackGroundImageUnSelected = null;
			this.m_gearOperatorUserControlBottom.ForeColor = System.Drawing.Color.Black;
			this.m_gearOperatorUserControlBottom.Name = "m_gearOperatorUserControlBottom";
			this.m_gearOperatorUserControlBottom.Selected = false;
			this.m_gearOperatorUserControlBottom.ZoneLocation = EZoneLocation.GEAR;
			this.m_gearOperatorUserControlBottom.eOneToThirtyButtonClicked += new GearOperatorUserControl.OneToThirtyButtonClicked(this.OnZonesNumbered1To30Back);
			this.m_gearOperatorUserControlBottom.eThirtyToOneButtonClicked += new GearOperatorUserControl.ThirtyToOneButtonClicked(this.OnZonesNumbered30To1Back);
			// 
			// m_gearOperatorUserControl
			// 
			resources.ApplyResources(this.m_gearOperatorUserControl, "m_gearOperatorUserControl");
			this.m_gearOperatorUserControl.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.m_gearOperatorUserControl.BackGroundImageSelected = null;
			this.m_gearOperatorUserControl.BackGroundImageUnSelected = null;
			this.m_gearOperatorUserControl.ForeColor = System.Drawing.Color.Black;
			this.m_gearOperatorUserControl.Name = "m_gearOperatorUserControl";
			this.m_gearOperatorUserControl.Selected = false;
			this.m_gearOperatorUserControl.ZoneLocation = EZoneLocation.GEAR;
			this.m_gearOperatorUserControl.eOneToThirtyButtonClicked += new GearOperatorUserControl.OneToThirtyButtonClicked(this.OnZonesNumbered1To30Front);
			this.m_gearOperatorUserControl.eThirtyToOneButtonClicked += new GearOperatorUserControl.ThirtyToOneButtonClicked(this.OnZonesNumbered30To1Front);
			// 
			// PressEditorUserControl
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(196)))), ((int)(((byte)(204)))), ((int)(((byte)(210)))));
			this.Controls.Add(this.roundedCornerGroupBox2);
			this.Controls.Add(this.roundedCornerGroupBox1);
			this.Controls.Add(this.m_gbZoneOrderingBack);
			this.Controls.Add(this.m_gbZoneOrderingFront);
			this.Controls.Add(this.m_lblReminder);
			this.Controls.Add(this.m_lblPress);
			this.Controls.Add(this.m_lblPressName);
			this.Name = "PressEditorUserControl";
			resources.ApplyResources(this, "$this");
			this.m_gbZoneOrderingBack.ResumeLayout(false);
			this.m_gbZoneOrderingFront.ResumeLayout(false);
			this.roundedCornerGroupBox1.ResumeLayout(false);
			this.roundedCornerGroupBox2.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// EventHandler-shaped overload. It ignores its arguments and only raises UserInputChanged.
		/// </summary>
		private void m_btnZoneWidth_TextChanged(object sender, EventArgs e)
		{
			GenericEventHandlerHelper.FireEvent(UserInputChanged);
		}

		private void OnNumberOfInksClicked( double obj )
		{
			// Reads the value from the box rather than from the argument, then forwards it as a
			// float. The null-conditional call skips the event when nobody has subscribed.
			double inkValue = m_btnTotalNumberOfInks.GetValue();
			eNumberOfInksClickedEventHandler?.Invoke( (float)inkValue );
		}

		/// <summary>
		/// Overload taking a numeric value, the same shape as OnNumberOfInksClicked. It also
		/// ignores its argument and raises UserInputChanged.
		/// </summary>
		private void m_btnZoneWidth_TextChanged( double obj )
		{
			GenericEventHandlerHelper.FireEvent( UserInputChanged );
		}
    }
}
