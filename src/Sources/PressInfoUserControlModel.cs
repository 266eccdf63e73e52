/*
 * Holds editable press settings read once from a press: name, comments, ink units, press type,
 * zone count and zone width. Ink-unit limits come from an ink well calculator that is kept set to
 * the current press type. Setting PressType updates the calculator, then fires
 * InkWellLimitsChangedEvent so listeners can reread the limits. An update event from the
 * information page model is relayed as UpdateDataEvent. ValidateNumberOfInkUnits throws
 * ValidationException for an odd count on a super perfecting press.
 */
using System;
using ATSIICore;
using PressLibrary;

namespace PressEditor
{
  /// <summary>
  /// Thrown by ValidateNumberOfInkUnits; the presenter catches this type to show its message to the
  /// user.
  /// </summary>
  public class ValidationException : ApplicationException
  {
    public ValidationException(String mesg) : base(mesg) {}
  }
 
	/// <summary>
	/// Summary description for PressInfoUserControlModel.
	/// </summary>
	public class PressInfoUserControlModel : IPressInfoUserControlModel
	{
    private String m_strName;
    private String m_strComment;
		private int m_iInkUnits;
    private PressInterface.EPressType m_pressType;
    private int m_iNumberOfZones;
    private double m_dZoneWidth;
    private readonly IInkWellsCalculator m_inkWellsCalculator;
    private readonly ATS2IniFile _ats2INIFile;

    public event XRite.Utility.GenericEventHandler UpdateDataEvent;
    public event XRite.Utility.GenericEventHandler InkWellLimitsChangedEvent;

    public PressInfoUserControlModel(
      IPressInformationModel pressData, 
      PressInterface.IPress press, 
      IInkWellsCalculator inkWellsCalculator,
      ATS2IniFile ats2INIFile)
		{
      if(press == null)
        throw new ArgumentNullException("press");

      m_strName      = press.GetPressName();
      m_strComment   = press.GetPressComments();
      m_iInkUnits    = press.GetInkUnits();
      m_pressType    = press.GetPressType();
      m_iNumberOfZones = press.ZoneCount;
      m_dZoneWidth     = press.ZoneWidth;

      m_inkWellsCalculator = inkWellsCalculator;
      _ats2INIFile = ats2INIFile;

      // Puts the calculator on the press's stored type, so the limit properties are right before
      // any PressType change.
      m_inkWellsCalculator.SetPressType(m_pressType);

      // Subscribes to the page model, so a Next click, which fires that model's update event,
      // reaches this model's listeners.
      pressData.UpdateDataEvent += DialogDataChanged;

    }

    private void DialogDataChanged()
    {
      XRite.Utility.GenericEventHandlerHelper.FireEvent(UpdateDataEvent);
    }

    public virtual int MaxInkUnitsPerSide
    {
      get
      {
        return m_inkWellsCalculator.MaximumInkWellsPerSide;
      }
     
    }

    public int MaxInkUnits
    {
      get
      {
        return m_inkWellsCalculator.MaxInkUnits;
      }
    }

    public int MinInkUnits
    {
      get
      {
        return m_inkWellsCalculator.MinInkUnits;
      }
    }

    public  String Name
    {
      get{return m_strName;}
      set{m_strName = value;}
    }

    public  String Comments
    {
      get{return m_strComment;}
      set{m_strComment = value;}
    }

    public int InkUnits
    {
      get{return m_iInkUnits;}
      set{m_iInkUnits = value;}
    }

    public  PressInterface.EPressType PressType
    {
      get{return m_pressType;}
      set
      {
        m_pressType = value;
        // The calculator is updated before the event fires, so handlers that read MaxInkUnits or
        // MinInkUnits see the new type's limits.
        m_inkWellsCalculator.SetPressType(value);
        XRite.Utility.GenericEventHandlerHelper.FireEvent(InkWellLimitsChangedEvent);
      }
    }

    public int NumberOfZones
    {
      get { return m_iNumberOfZones; }
      set { m_iNumberOfZones = value; }
    }

    public double ZoneWidth
    {
      get{return m_dZoneWidth;}
      set{m_dZoneWidth = value;}
    }

    public virtual void ValidateNumberOfInkUnits(int iNumInkUnits)
    {
      // Checks the stored press type, not the calculator. For example, 7 on a super perfecting
      // press throws and 8 passes, while any other type accepts any count. A negative odd count
      // gives -1 here and does not throw.
      if (m_pressType == PressInterface.EPressType.ePressTypeSuperPerfecting)
        if (iNumInkUnits % 2 == 1)
          throw new ValidationException(ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("NoOfInkUnitsShouldBeEvenFor2Side1PassPerfected"));
    }

    public int GetPerfectingStartOnBottom()
    {
      return _ats2INIFile.GetPerfectingStartOnBottom();
    }
  }
}
