/*
 * Lays out a row of up to 16 inkwell panels, centred in 17 fixed slots, with tumbler buttons
 * between neighbouring panels, and reports which tumbler the user clicks. The constructor builds
 * the designer controls and then gathers them into two ordered lists. ReInit hides everything,
 * centres the given inkwells, sets which tumblers are shown and enabled, and preselects one. A
 * click clears every selection and raises eTumblerClicked with an inkwell number mapped back from
 * the tumbler's list index. That mapping reads the first inkwell number and slot offset that
 * ReInit stored, so clicks only map correctly after ReInit has run.
 */
using System;
using System.Collections;
using PressLibrary.View;

namespace PressEditor.UI
{
    /// <summary>
	/// Summary description for PnlPressInkWells.
	/// </summary>
	public class PnlPressInkWells : XRite.UI.Scalable.Control.ScalablePanel
    {
        #region Initializations

        /// <summary>
        /// The 17 panel fields are declared out of numeric order, but InitInkWellPanelArray puts
        /// them in order 1 to 17, and that list order is what positions them.
        /// </summary>
        private PnlInkWellTopBottom pnlInkWellTopBottom2;
		private PnlInkWellTopBottom pnlInkWellTopBottom3;
		private PnlInkWellTopBottom pnlInkWellTopBottom4;
		private PnlInkWellTopBottom pnlInkWellTopBottom5;
		private PnlInkWellTopBottom pnlInkWellTopBottom6;
		private PnlInkWellTopBottom pnlInkWellTopBottom11;
		private PnlInkWellTopBottom pnlInkWellTopBottom10;
		private PnlInkWellTopBottom pnlInkWellTopBottom15;
		private PnlInkWellTopBottom pnlInkWellTopBottom16;
		private PnlInkWellTopBottom pnlInkWellTopBottom12;
		private PnlInkWellTopBottom pnlInkWellTopBottom9;
		private PnlInkWellTopBottom pnlInkWellTopBottom8;
		private PnlInkWellTopBottom pnlInkWellTopBottom7;
		private PnlInkWellTopBottom pnlInkWellTopBottom14;
		private PnlInkWellTopBottom pnlInkWellTopBottom13;
		private PnlInkWellTopBottom pnlInkWellTopBottom17;
		private PnlInkWellTopBottom pnlInkWellTopBottom1;
        /// <summary>
        /// Panels in slot order; index 0 is pnlInkWellTopBottom1. Its 17 entries allow at most 16
        /// inkwells per ReInit.
        /// </summary>
        private ArrayList m_arrInkWells;
        /// <summary>
        /// Tumblers in slot order. Tumbler k sits after panel k, so its index lines up with the
        /// panel index to its left.
        /// </summary>
        private ArrayList m_arrTumblers;
        /// <summary>
        /// Inkwell number of the first entry passed to ReInit. An empty list keeps the previous
        /// value.
        /// </summary>
        private int m_iFirstInkWellNumberToBeDisplayed;
        private BtnTumbler btnTumbler1;
        private BtnTumbler btnTumbler2;
        private BtnTumbler btnTumbler4;
        private BtnTumbler btnTumbler3;
        private BtnTumbler btnTumbler8;
        private BtnTumbler btnTumbler7;
        private BtnTumbler btnTumbler6;
        private BtnTumbler btnTumbler5;
        private BtnTumbler btnTumbler15;
        private BtnTumbler btnTumbler14;
        private BtnTumbler btnTumbler13;
        private BtnTumbler btnTumbler12;
        private BtnTumbler btnTumbler11;
        private BtnTumbler btnTumbler10;
        private BtnTumbler btnTumbler9;
        private BtnTumbler btnTumbler16;
        /// <summary>
        /// Count of unused slots before the first shown panel, (17 - count) / 2; for 15 inkwells it
        /// is 1.
        /// </summary>
        private int m_iFirstInkWellPnlToBeDisplayedIndex;

        /// <summary>
        /// Raised with the inkwell number of the clicked tumbler, not with its list index.
        /// </summary>
        public event TumblerClicked eTumblerClicked;

        public PnlPressInkWells()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

            // Must follow InitializeComponent, or the lists would be filled with null fields.
            InitInkWellPanelArray();
            InitTumblerArray();
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Every tumbler's Click is wired to OnTumblerClicked, which tells tumblers apart by their
        /// index in m_arrTumblers.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PnlPressInkWells));
            this.btnTumbler1 = new BtnTumbler();
            this.pnlInkWellTopBottom17 = new PnlInkWellTopBottom();
            this.pnlInkWellTopBottom16 = new PnlInkWellTopBottom();
            this.pnlInkWellTopBottom15 = new PnlInkWellTopBottom();
            this.pnlInkWellTopBottom14 = new PnlInkWellTopBottom();
            this.pnlInkWellTopBottom13 = new PnlInkWellTopBottom();
            this.pnlInkWellTopBottom12 = new PnlInkWellTopBottom();
            this.pnlInkWellTopBottom11 = new PnlInkWellTopBottom();
            this.pnlInkWellTopBottom10 = new PnlInkWellTopBottom();
            this.pnlInkWellTopBottom9 = new PnlInkWellTopBottom();
            this.pnlInkWellTopBottom8 = new PnlInkWellTopBottom();
            this.pnlInkWellTopBottom7 = new PnlInkWellTopBottom();
            this.pnlInkWellTopBottom6 = new PnlInkWellTopBottom();
            this.pnlInkWellTopBottom5 = new PnlInkWellTopBottom();
            this.pnlInkWellTopBottom4 = new PnlInkWellTopBottom();
            this.pnlInkWellTopBottom3 = new PnlInkWellTopBottom();
            this.pnlInkWellTopBottom2 = new PnlInkWellTopBottom();
            this.pnlInkWellTopBottom1 = new PnlInkWellTopBottom();
            this.btnTumbler2 = new BtnTumbler();
            this.btnTumbler4 = new BtnTumbler();
            this.btnTumbler3 = new BtnTumbler();
            this.btnTumbler8 = new BtnTumbler();
            this.btnTumbler7 = new BtnTumbler();
            this.btnTumbler6 = new BtnTumbler();
            this.btnTumbler5 = new BtnTumbler();
            this.btnTumbler15 = new BtnTumbler();
            this.btnTumbler14 = new BtnTumbler();
            this.btnTumbler13 = new BtnTumbler();
            this.btnTumbler12 = new BtnTumbler();
            this.btnTumbler11 = new BtnTumbler();
            this.btnTumbler10 = new BtnTumbler();
            this.btnTumbler9 = new BtnTumbler();
            this.btnTumbler16 = new BtnTumbler();
            this.SuspendLayout();
            // 
            // btnTumbler1
            // 
            resources.ApplyResources(this.btnTumbler1, "btnTumbler1");
            this.btnTumbler1.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.btnTumbler1.Icon = null;
            this.btnTumbler1.IconLocation = new System.Drawing.Point(0, 0);
            this.btnTumbler1.IconSize = new System.Drawing.Size(0, 0);
            this.btnTumbler1.InActive = false;
            this.btnTumbler1.Name = "btnTumbler1";
            this.btnTumbler1.Selected = false;
            this.btnTumbler1.TextVerticalCentered = true;
            this.btnTumbler1.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.btnTumbler1.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.btnTumbler1.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.btnTumbler1.XRiteFontType = XRite.UI.EFontType.Regular;
            this.btnTumbler1.Click += new System.EventHandler(this.OnTumblerClicked);
            // 
            // pnlInkWellTopBottom17
            // 
            resources.ApplyResources(this.pnlInkWellTopBottom17, "pnlInkWellTopBottom17");
            this.pnlInkWellTopBottom17.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.pnlInkWellTopBottom17.BackGroundImageSelected = null;
            this.pnlInkWellTopBottom17.BackGroundImageUnSelected = null;
            this.pnlInkWellTopBottom17.Name = "pnlInkWellTopBottom17";
            this.pnlInkWellTopBottom17.Selected = false;
            // 
            // pnlInkWellTopBottom16
            // 
            resources.ApplyResources(this.pnlInkWellTopBottom16, "pnlInkWellTopBottom16");
            this.pnlInkWellTopBottom16.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.pnlInkWellTopBottom16.BackGroundImageSelected = null;
            this.pnlInkWellTopBottom16.BackGroundImageUnSelected = null;
            this.pnlInkWellTopBottom16.Name = "pnlInkWellTopBottom16";
            this.pnlInkWellTopBottom16.Selected = false;
            // 
            // pnlInkWellTopBottom15
            // 
            resources.ApplyResources(this.pnlInkWellTopBottom15, "pnlInkWellTopBottom15");
            this.pnlInkWellTopBottom15.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.pnlInkWellTopBottom15.BackGroundImageSelected = null;
            this.pnlInkWellTopBottom15.BackGroundImageUnSelected = null;
            this.pnlInkWellTopBottom15.Name = "pnlInkWellTopBottom15";
            this.pnlInkWellTopBottom15.Selected = false;
            // 
            // pnlInkWellTopBottom14
            // 
            resources.ApplyResources(this.pnlInkWellTopBottom14, "pnlInkWellTopBottom14");
            this.pnlInkWellTopBottom14.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.pnlInkWellTopBottom14.BackGroundImageSelected = null;
            this.pnlInkWellTopBottom14.BackGroundImageUnSelected = null;
            this.pnlInkWellTopBottom14.Name = "pnlInkWellTopBottom14";
            this.pnlInkWellTopBottom14.Selected = false;
            // 
            // pnlInkWellTopBottom13
            // 
            resources.ApplyResources(this.pnlInkWellTopBottom13, "pnlInkWellTopBottom13");
            this.pnlInkWellTopBottom13.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.pnlInkWellTopBottom13.BackGroundImageSelected = null;
            this.pnlInkWellTopBottom13.BackGroundImageUnSelected = null;
            this.pnlInkWellTopBottom13.Name = "pnlInkWellTopBottom13";
            this.pnlInkWellTopBottom13.Selected = false;
            // 
            // pnlInkWellTopBottom12
            // 
            resources.ApplyResources(this.pnlInkWellTopBottom12, "pnlInkWellTopBottom12");
            this.pnlInkWellTopBottom12.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.pnlInkWellTopBottom12.BackGroundImageSelected = null;
            this.pnlInkWellTopBottom12.BackGroundImageUnSelected = null;
            this.pnlInkWellTopBottom12.Name = "pnlInkWellTopBottom12";
            this.pnlInkWellTopBottom12.Selected = false;
            // 
            // pnlInkWellTopBottom11
            // 
            resources.ApplyResources(this.pnlInkWellTopBottom11, "pnlInkWellTopBottom11");
            this.pnlInkWellTopBottom11.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.pnlInkWellTopBottom11.BackGroundImageSelected = null;
            this.pnlInkWellTopBottom11.BackGroundImageUnSelected = null;
            this.pnlInkWellTopBottom11.Name = "pnlInkWellTopBottom11";
            this.pnlInkWellTopBottom11.Selected = false;
            // 
            // pnlInkWellTopBottom10
            // 
            resources.ApplyResources(this.pnlInkWellTopBottom10, "pnlInkWellTopBottom10");
            this.pnlInkWellTopBottom10.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.pnlInkWellTopBottom10.BackGroundImageSelected = null;
            this.pnlInkWellTopBottom10.BackGroundImageUnSelected = null;
            this.pnlInkWellTopBottom10.Name = "pnlInkWellTopBottom10";
            this.pnlInkWellTopBottom10.Selected = false;
            // 
            // pnlInkWellTopBottom9
            // 
            resources.ApplyResources(this.pnlInkWellTopBottom9, "pnlInkWellTopBottom9");
            this.pnlInkWellTopBottom9.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.pnlInkWellTopBottom9.BackGroundImageSelected = null;
            this.pnlInkWellTopBottom9.BackGroundImageUnSelected = null;
            this.pnlInkWellTopBottom9.Name = "pnlInkWellTopBottom9";
            this.pnlInkWellTopBottom9.Selected = false;
            // 
            // pnlInkWellTopBottom8
            // 
            resources.ApplyResources(this.pnlInkWellTopBottom8, "pnlInkWellTopBottom8");
            this.pnlInkWellTopBottom8.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.pnlInkWellTopBottom8.BackGroundImageSelected = null;
            this.pnlInkWellTopBottom8.BackGroundImageUnSelected = null;
            this.pnlInkWellTopBottom8.Name = "pnlInkWellTopBottom8";
            this.pnlInkWellTopBottom8.Selected = false;
            // 
            // pnlInkWellTopBottom7
            // 
            resources.ApplyResources(this.pnlInkWellTopBottom7, "pnlInkWellTopBottom7");
            this.pnlInkWellTopBottom7.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.pnlInkWellTopBottom7.BackGroundImageSelected = null;
            this.pnlInkWellTopBottom7.BackGroundImageUnSelected = null;
            this.pnlInkWellTopBottom7.Name = "pnlInkWellTopBottom7";
            this.pnlInkWellTopBottom7.Selected = false;
            // 
            // pnlInkWellTopBottom6
            // 
            resources.ApplyResources(this.pnlInkWellTopBottom6, "pnlInkWellTopBottom6");
            this.pnlInkWellTopBottom6.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.pnlInkWellTopBottom6.BackGroundImageSelected = null;
            this.pnlInkWellTopBottom6.BackGroundImageUnSelected = null;
            this.pnlInkWellTopBottom6.Name = "pnlInkWellTopBottom6";
            this.pnlInkWellTopBottom6.Selected = false;
            // 
            // pnlInkWellTopBottom5
            // 
            resources.ApplyResources(this.pnlInkWellTopBottom5, "pnlInkWellTopBottom5");
            this.pnlInkWellTopBottom5.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.pnlInkWellTopBottom5.BackGroundImageSelected = null;
            this.pnlInkWellTopBottom5.BackGroundImageUnSelected = null;
            this.pnlInkWellTopBottom5.Name = "pnlInkWellTopBottom5";
            this.pnlInkWellTopBottom5.Selected = false;
            // 
            // pnlInkWellTopBottom4
            // 
            resources.ApplyResources(this.pnlInkWellTopBottom4, "pnlInkWellTopBottom4");
            this.pnlInkWellTopBottom4.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.pnlInkWellTopBottom4.BackGroundImageSelected = null;
            this.pnlInkWellTopBottom4.BackGroundImageUnSelected = null;
            this.pnlInkWellTopBottom4.Name = "pnlInkWellTopBottom4";
            this.pnlInkWellTopBottom4.Selected = false;
            // 
            // pnlInkWellTopBottom3
            // 
            resources.ApplyResources(this.pnlInkWellTopBottom3, "pnlInkWellTopBottom3");
            this.pnlInkWellTopBottom3.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.pnlInkWellTopBottom3.BackGroundImageSelected = null;
            this.pnlInkWellTopBottom3.BackGroundImageUnSelected = null;
            this.pnlInkWellTopBottom3.Name = "pnlInkWellTopBottom3";
            this.pnlInkWellTopBottom3.Selected = false;
            // 
            // pnlInkWellTopBottom2
            // 
            resources.ApplyResources(this.pnlInkWellTopBottom2, "pnlInkWellTopBottom2");
            this.pnlInkWellTopBottom2.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.pnlInkWellTopBottom2.BackGroundImageSelected = null;
            this.pnlInkWellTopBottom2.BackGroundImageUnSelected = null;
            this.pnlInkWellTopBottom2.Name = "pnlInkWellTopBottom2";
            this.pnlInkWellTopBottom2.Selected = false;
            // 
            // pnlInkWellTopBottom1
            // 
            resources.ApplyResources(this.pnlInkWellTopBottom1, "pnlInkWellTopBottom1");
            this.pnlInkWellTopBottom1.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.pnlInkWellTopBottom1.BackGroundImageSelected = null;
            this.pnlInkWellTopBottom1.BackGroundImageUnSelected = null;
            this.pnlInkWellTopBottom1.Name = "pnlInkWellTopBottom1";
            this.pnlInkWellTopBottom1.Selected = false;
            // 
            // btnTumbler2
            // 
            resources.ApplyResources(this.btnTumbler2, "btnTumbler2");
            this.btnTumbler2.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.btnTumbler2.Icon = null;
            this.btnTumbler2.IconLocation = new System.Drawing.Point(0, 0);
            this.btnTumbler2.IconSize = new System.Drawing.Size(0, 0);
            this.btnTumbler2.InActive = false;
            this.btnTumbler2.Name = "btnTumbler2";
            this.btnTumbler2.Selected = false;
            this.btnTumbler2.TextVerticalCentered = true;
            this.btnTumbler2.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.btnTumbler2.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.btnTumbler2.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.btnTumbler2.XRiteFontType = XRite.UI.EFontType.Regular;
            this.btnTumbler2.Click += new System.EventHandler(this.OnTumblerClicked);
            // 
            // btnTumbler4
            // 
            resources.ApplyResources(this.btnTumbler4, "btnTumbler4");
            this.btnTumbler4.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.btnTumbler4.Icon = null;
            this.btnTumbler4.IconLocation = new System.Drawing.Point(0, 0);
            this.btnTumbler4.IconSize = new System.Drawing.Size(0, 0);
            this.btnTumbler4.InActive = false;
            this.btnTumbler4.Name = "btnTumbler4";
            this.btnTumbler4.Selected = false;
            this.btnTumbler4.TextVerticalCentered = true;
            this.btnTumbler4.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.btnTumbler4.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.btnTumbler4.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.btnTumbler4.XRiteFontType = XRite.UI.EFontType.Regular;
            this.btnTumbler4.Click += new System.EventHandler(this.OnTumblerClicked);
            // 
            // btnTumbler3
            // 
            resources.ApplyResources(this.btnTumbler3, "btnTumbler3");
            this.btnTumbler3.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.btnTumbler3.Icon = null;
            this.btnTumbler3.IconLocation = new System.Drawing.Point(0, 0);
            this.btnTumbler3.IconSize = new System.Drawing.Size(0, 0);
            this.btnTumbler3.InActive = false;
            this.btnTumbler3.Name = "btnTumbler3";
            this.btnTumbler3.Selected = false;
            this.btnTumbler3.TextVerticalCentered = true;
            this.btnTumbler3.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.btnTumbler3.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.btnTumbler3.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.btnTumbler3.XRiteFontType = XRite.UI.EFontType.Regular;
            this.btnTumbler3.Click += new System.EventHandler(this.OnTumblerClicked);
            // 
            // btnTumbler8
            // 
            resources.ApplyResources(this.btnTumbler8, "btnTumbler8");
            this.btnTumbler8.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.btnTumbler8.Icon = null;
            this.btnTumbler8.IconLocation = new System.Drawing.Point(0, 0);
            this.btnTumbler8.IconSize = new System.Drawing.Size(0, 0);
            this.btnTumbler8.InActive = false;
            this.btnTumbler8.Name = "btnTumbler8";
            this.btnTumbler8.Selected = false;
            this.btnTumbler8.TextVerticalCentered = true;
            this.btnTumbler8.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.btnTumbler8.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.btnTumbler8.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.btnTumbler8.XRiteFontType = XRite.UI.EFontType.Regular;
            this.btnTumbler8.Click += new System.EventHandler(this.OnTumblerClicked);
            // 
            // btnTumbler7
            // 
            resources.ApplyResources(this.btnTumbler7, "btnTumbler7");
            this.btnTumbler7.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.btnTumbler7.Icon = null;
            this.btnTumbler7.IconLocation = new System.Drawing.Point(0, 0);
            this.btnTumbler7.IconSize = new System.Drawing.Size(0, 0);
            this.btnTumbler7.InActive = false;
            this.btnTumbler7.Name = "btnTumbler7";
            this.btnTumbler7.Selected = false;
            this.btnTumbler7.TextVerticalCentered = true;
            this.btnTumbler7.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.btnTumbler7.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.btnTumbler7.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.btnTumbler7.XRiteFontType = XRite.UI.EFontType.Regular;
            this.btnTumbler7.Click += new System.EventHandler(this.OnTumblerClicked);
            // 
            // btnTumbler6
            // 
            resources.ApplyResources(this.btnTumbler6, "btnTumbler6");
            this.btnTumbler6.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.btnTumbler6.Icon = null;
            this.btnTumbler6.IconLocation = new System.Drawing.Point(0, 0);
            this.btnTumbler6.IconSize = new System.Drawing.Size(0, 0);
            this.btnTumbler6.InActive = false;
            this.btnTumbler6.Name = "btnTumbler6";
            this.btnTumbler6.Selected = false;
            this.btnTumbler6.TextVerticalCentered = true;
            this.btnTumbler6.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.btnTumbler6.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.btnTumbler6.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.btnTumbler6.XRiteFontType = XRite.UI.EFontType.Regular;
            this.btnTumbler6.Click += new System.EventHandler(this.OnTumblerClicked);
            // 
            // btnTumbler5
            // 
            resources.ApplyResources(this.btnTumbler5, "btnTumbler5");
            this.btnTumbler5.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.btnTumbler5.Icon = null;
            this.btnTumbler5.IconLocation = new System.Drawing.Point(0, 0);
            this.btnTumbler5.IconSize = new System.Drawing.Size(0, 0);
            this.btnTumbler5.InActive = false;
            this.btnTumbler5.Name = "btnTumbler5";
            this.btnTumbler5.Selected = false;
            this.btnTumbler5.TextVerticalCentered = true;
            this.btnTumbler5.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.btnTumbler5.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.btnTumbler5.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.btnTumbler5.XRiteFontType = XRite.UI.EFontType.Regular;
            this.btnTumbler5.Click += new System.EventHandler(this.OnTumblerClicked);
            // 
            // btnTumbler15
            // 
            resources.ApplyResources(this.btnTumbler15, "btnTumbler15");
            this.btnTumbler15.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.btnTumbler15.Icon = null;
            this.btnTumbler15.IconLocation = new System.Drawing.Point(0, 0);
            this.btnTumbler15.IconSize = new System.Drawing.Size(0, 0);
            this.btnTumbler15.InActive = false;
            this.btnTumbler15.Name = "btnTumbler15";
            this.btnTumbler15.Selected = false;
            this.btnTumbler15.TextVerticalCentered = true;
            this.btnTumbler15.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.btnTumbler15.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.btnTumbler15.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.btnTumbler15.XRiteFontType = XRite.UI.EFontType.Regular;
            this.btnTumbler15.Click += new System.EventHandler(this.OnTumblerClicked);
            // 
            // btnTumbler14
            // 
            resources.ApplyResources(this.btnTumbler14, "btnTumbler14");
            this.btnTumbler14.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.btnTumbler14.Icon = null;
            this.btnTumbler14.IconLocation = new System.Drawing.Point(0, 0);
            this.btnTumbler14.IconSize = new System.Drawing.Size(0, 0);
            this.btnTumbler14.InActive = false;
            this.btnTumbler14.Name = "btnTumbler14";
            this.btnTumbler14.Selected = false;
            this.btnTumbler14.TextVerticalCentered = true;
            this.btnTumbler14.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.btnTumbler14.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.btnTumbler14.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.btnTumbler14.XRiteFontType = XRite.UI.EFontType.Regular;
            this.btnTumbler14.Click += new System.EventHandler(this.OnTumblerClicked);
            // 
            // btnTumbler13
            // 
            resources.ApplyResources(this.btnTumbler13, "btnTumbler13");
            this.btnTumbler13.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.btnTumbler13.Icon = null;
            this.btnTumbler13.IconLocation = new System.Drawing.Point(0, 0);
            this.btnTumbler13.IconSize = new System.Drawing.Size(0, 0);
            this.btnTumbler13.InActive = false;
            this.btnTumbler13.Name = "btnTumbler13";
            this.btnTumbler13.Selected = false;
            this.btnTumbler13.TextVerticalCentered = true;
            this.btnTumbler13.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.btnTumbler13.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.btnTumbler13.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.btnTumbler13.XRiteFontType = XRite.UI.EFontType.Regular;
            this.btnTumbler13.Click += new System.EventHandler(this.OnTumblerClicked);
            // 
            // btnTumbler12
            // 
            resources.ApplyResources(this.btnTumbler12, "btnTumbler12");
            this.btnTumbler12.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.btnTumbler12.Icon = null;
            this.btnTumbler12.IconLocation = new System.Drawing.Point(0, 0);
            this.btnTumbler12.IconSize = new System.Drawing.Size(0, 0);
            this.btnTumbler12.InActive = false;
            this.btnTumbler12.Name = "btnTumbler12";
            this.btnTumbler12.Selected = false;
            this.btnTumbler12.TextVerticalCentered = true;
            this.btnTumbler12.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.btnTumbler12.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.btnTumbler12.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.btnTumbler12.XRiteFontType = XRite.UI.EFontType.Regular;
            this.btnTumbler12.Click += new System.EventHandler(this.OnTumblerClicked);
            // 
            // btnTumbler11
            // 
            resources.ApplyResources(this.btnTumbler11, "btnTumbler11");
            this.btnTumbler11.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.btnTumbler11.Icon = null;
            this.btnTumbler11.IconLocation = new System.Drawing.Point(0, 0);
            this.btnTumbler11.IconSize = new System.Drawing.Size(0, 0);
            this.btnTumbler11.InActive = false;
            this.btnTumbler11.Name = "btnTumbler11";
            this.btnTumbler11.Selected = false;
            this.btnTumbler11.TextVerticalCentered = true;
            this.btnTumbler11.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.btnTumbler11.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.btnTumbler11.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.btnTumbler11.XRiteFontType = XRite.UI.EFontType.Regular;
            this.btnTumbler11.Click += new System.EventHandler(this.OnTumblerClicked);
            // 
            // btnTumbler10
            // 
            resources.ApplyResources(this.btnTumbler10, "btnTumbler10");
            this.btnTumbler10.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.btnTumbler10.Icon = null;
            this.btnTumbler10.IconLocation = new System.Drawing.Point(0, 0);
            this.btnTumbler10.IconSize = new System.Drawing.Size(0, 0);
            this.btnTumbler10.InActive = false;
            this.btnTumbler10.Name = "btnTumbler10";
            this.btnTumbler10.Selected = false;
            this.btnTumbler10.TextVerticalCentered = true;
            this.btnTumbler10.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.btnTumbler10.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.btnTumbler10.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.btnTumbler10.XRiteFontType = XRite.UI.EFontType.Regular;
            this.btnTumbler10.Click += new System.EventHandler(this.OnTumblerClicked);
            // 
            // btnTumbler9
            // 
            resources.ApplyResources(this.btnTumbler9, "btnTumbler9");
            this.btnTumbler9.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.btnTumbler9.Icon = null;
            this.btnTumbler9.IconLocation = new System.Drawing.Point(0, 0);
            this.btnTumbler9.IconSize = new System.Drawing.Size(0, 0);
            this.btnTumbler9.InActive = false;
            this.btnTumbler9.Name = "btnTumbler9";
            this.btnTumbler9.Selected = false;
            this.btnTumbler9.TextVerticalCentered = true;
            this.btnTumbler9.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.btnTumbler9.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.btnTumbler9.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.btnTumbler9.XRiteFontType = XRite.UI.EFontType.Regular;
            this.btnTumbler9.Click += new System.EventHandler(this.OnTumblerClicked);
            // 
            // btnTumbler16
            // 
            resources.ApplyResources(this.btnTumbler16, "btnTumbler16");
            this.btnTumbler16.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.btnTumbler16.Icon = null;
            this.btnTumbler16.IconLocation = new System.Drawing.Point(0, 0);
            this.btnTumbler16.IconSize = new System.Drawing.Size(0, 0);
            this.btnTumbler16.InActive = false;
            this.btnTumbler16.Name = "btnTumbler16";
            this.btnTumbler16.Selected = false;
            this.btnTumbler16.TextVerticalCentered = true;
            this.btnTumbler16.TransparentColor = System.Drawing.Color.FromArgb(255, 0, 0);
            this.btnTumbler16.XRiteFontSize = XRite.UI.EFontSize.Medium;
            this.btnTumbler16.XRiteFontStyle = XRite.UI.EFontStyle.Regular;
            this.btnTumbler16.XRiteFontType = XRite.UI.EFontType.Regular;
            this.btnTumbler16.Click += new System.EventHandler(this.OnTumblerClicked);
            // 
            // PnlPressInkWells
            // 
            this.BackColor = System.Drawing.Color.FromArgb(196, 204, 210);
            this.Controls.Add(this.btnTumbler16);
            this.Controls.Add(this.btnTumbler15);
            this.Controls.Add(this.btnTumbler14);
            this.Controls.Add(this.btnTumbler13);
            this.Controls.Add(this.btnTumbler12);
            this.Controls.Add(this.btnTumbler11);
            this.Controls.Add(this.btnTumbler10);
            this.Controls.Add(this.btnTumbler9);
            this.Controls.Add(this.btnTumbler8);
            this.Controls.Add(this.btnTumbler7);
            this.Controls.Add(this.btnTumbler6);
            this.Controls.Add(this.btnTumbler5);
            this.Controls.Add(this.btnTumbler4);
            this.Controls.Add(this.btnTumbler3);
            this.Controls.Add(this.btnTumbler2);
            this.Controls.Add(this.btnTumbler1);
            this.Controls.Add(this.pnlInkWellTopBottom17);
            this.Controls.Add(this.pnlInkWellTopBottom16);
            this.Controls.Add(this.pnlInkWellTopBottom15);
            this.Controls.Add(this.pnlInkWellTopBottom14);
            this.Controls.Add(this.pnlInkWellTopBottom13);
            this.Controls.Add(this.pnlInkWellTopBottom12);
            this.Controls.Add(this.pnlInkWellTopBottom11);
            this.Controls.Add(this.pnlInkWellTopBottom10);
            this.Controls.Add(this.pnlInkWellTopBottom9);
            this.Controls.Add(this.pnlInkWellTopBottom8);
            this.Controls.Add(this.pnlInkWellTopBottom7);
            this.Controls.Add(this.pnlInkWellTopBottom6);
            this.Controls.Add(this.pnlInkWellTopBottom5);
            this.Controls.Add(this.pnlInkWellTopBottom4);
            this.Controls.Add(this.pnlInkWellTopBottom3);
            this.Controls.Add(this.pnlInkWellTopBottom2);
            this.Controls.Add(this.pnlInkWellTopBottom1);
            this.Name = "PnlPressInkWells";
            resources.ApplyResources(this, "$this");
            this.ResumeLayout(false);
        }

        #endregion

        #region Methods

        /// <summary>
        /// Rebuilds the row for one press. iTumblerLocation 0 hides all tumblers and selects none;
        /// maxAvailablePerSide limits which tumblers are enabled.
        /// </summary>
        public void ReInit(ArrayList arrPressInkWellInfo, int iTumblerLocation, int maxAvailablePerSide)
        {
            if (arrPressInkWellInfo == null)
            {
                throw new ArgumentNullException("arrPressInkWellInfo");
            }

            // The limit is one less than the 17 panel slots, so more than 16 inkwells are
            // rejected.
            if (arrPressInkWellInfo.Count > m_arrInkWells.Count - 1)
            {
                throw new ArgumentException(string.Format("Inkwells cannot exceed {0}", m_arrInkWells.Count - 1), "arrPressInkWellInfo");
            }

            if (arrPressInkWellInfo.Count != 0)
            {
                m_iFirstInkWellNumberToBeDisplayed = ((TPressInkWellInfo)arrPressInkWellInfo[0]).m_iInkWellNum;
            }


            // Hides all tumblers and panels first, so controls left over from a longer earlier
            // press do not stay visible.
            for (int i = 0; i < m_arrTumblers.Count; i++)
            {
                (m_arrTumblers[i] as BtnTumbler).Visible = false;
            }

            foreach (PnlInkWellTopBottom pnl in m_arrInkWells)
            {
                pnl.Visible = false;
            }

            int iInkWellPanelsCount = arrPressInkWellInfo.Count;
            //iFirstInkWellPnlToBeDisplayedIndex will be a non-zero number 
            //if we have a press with a shorter length, eg., fifteen inkwells (also, the array size is 17 due to 1 based numbering)
            m_iFirstInkWellPnlToBeDisplayedIndex = (m_arrInkWells.Count - iInkWellPanelsCount) / 2;
            // Example: 15 inkwells gives offset 1, so slots 1 to 15 are used and tumblers 1 to 14
            // can be shown.
            for (int i = 0; i < iInkWellPanelsCount; i++)
            {
                (m_arrInkWells[i + m_iFirstInkWellPnlToBeDisplayedIndex] as PnlInkWellTopBottom).InitInkWell((TPressInkWellInfo)arrPressInkWellInfo[i]);
                (m_arrInkWells[i + m_iFirstInkWellPnlToBeDisplayedIndex] as PnlInkWellTopBottom).Visible = true;
                //no tumbler after first or last inkwell
                if (i != arrPressInkWellInfo.Count - 1)
                {
                    (m_arrTumblers[i + m_iFirstInkWellPnlToBeDisplayedIndex] as BtnTumbler).Visible = iTumblerLocation > 0;
                }

                (m_arrTumblers[i + m_iFirstInkWellPnlToBeDisplayedIndex] as BtnTumbler).Enabled =
                    (i < maxAvailablePerSide && !(i < iInkWellPanelsCount - maxAvailablePerSide - 1));
            }
            //iTumblerLocation will only equals 0 in case the customer doesnt have tumbler info in the press.
            if (iTumblerLocation >= 1)
            {
                ((BtnTumbler)m_arrTumblers[iTumblerLocation - m_iFirstInkWellNumberToBeDisplayed + m_iFirstInkWellPnlToBeDisplayedIndex]).Selected = true;
            }
        }
        
        /// <summary>
        /// Slot order here sets where each inkwell appears, so ReInit and the click mapping depend
        /// on it.
        /// </summary>
        public void InitInkWellPanelArray()
        {
            m_arrInkWells = new ArrayList();
            m_arrInkWells.Add(pnlInkWellTopBottom1);
            m_arrInkWells.Add(pnlInkWellTopBottom2);
            m_arrInkWells.Add(pnlInkWellTopBottom3);
            m_arrInkWells.Add(pnlInkWellTopBottom4);
            m_arrInkWells.Add(pnlInkWellTopBottom5);
            m_arrInkWells.Add(pnlInkWellTopBottom6);
            m_arrInkWells.Add(pnlInkWellTopBottom7);
            m_arrInkWells.Add(pnlInkWellTopBottom8);
            m_arrInkWells.Add(pnlInkWellTopBottom9);
            m_arrInkWells.Add(pnlInkWellTopBottom10);
            m_arrInkWells.Add(pnlInkWellTopBottom11);
            m_arrInkWells.Add(pnlInkWellTopBottom12);
            m_arrInkWells.Add(pnlInkWellTopBottom13);
            m_arrInkWells.Add(pnlInkWellTopBottom14);
            m_arrInkWells.Add(pnlInkWellTopBottom15);
            m_arrInkWells.Add(pnlInkWellTopBottom16);
            m_arrInkWells.Add(pnlInkWellTopBottom17);
        }

        /// <summary>
        /// Holds 16 tumblers, one fewer than the panels, one for each gap between neighbouring
        /// slots.
        /// </summary>
        public void InitTumblerArray()
        {
            m_arrTumblers = new ArrayList();
            m_arrTumblers.Add(btnTumbler1);
            m_arrTumblers.Add(btnTumbler2);
            m_arrTumblers.Add(btnTumbler3);
            m_arrTumblers.Add(btnTumbler4);
            m_arrTumblers.Add(btnTumbler5);
            m_arrTumblers.Add(btnTumbler6);
            m_arrTumblers.Add(btnTumbler7);
            m_arrTumblers.Add(btnTumbler8);
            m_arrTumblers.Add(btnTumbler9);
            m_arrTumblers.Add(btnTumbler10);
            m_arrTumblers.Add(btnTumbler11);
            m_arrTumblers.Add(btnTumbler12);
            m_arrTumblers.Add(btnTumbler13);
            m_arrTumblers.Add(btnTumbler14);
            m_arrTumblers.Add(btnTumbler15);
            m_arrTumblers.Add(btnTumbler16);
        }
        #endregion

        #region Event Handlers

        /// <summary>
        /// An event is thrown when the user clicks the tumbler.
        /// </summary>
        private void OnTumblerClicked(object sender, EventArgs e)
        {
            //clear the selected state of others
            foreach (BtnTumbler btnTumbler in m_arrTumblers)
            {
                // Clears every tumbler's selection, including the one that was clicked.
                btnTumbler.Selected = false;
            }

            //calculate the inkwell location from the list. 
            //Because the inkwells may not start at '1', iFirstInkWellNumberToBeDisplayed will get the inkwell Number of the first inkwell of pressinkwellinfo
            //Inkwell panels are always 16
            //due to this, the array size is 17 
            //inkwell location = array list index + iFirstInkWellNumberToBeDisplayed - iFirstInkWellPnlToBeDisplayedIndex
            int iInkWellLocation = m_arrTumblers.IndexOf(sender) + m_iFirstInkWellNumberToBeDisplayed - m_iFirstInkWellPnlToBeDisplayedIndex;
            // Example: index 5, first number 1, offset 1 gives inkwell 5, matching the
            // preselection in ReInit.
            if (eTumblerClicked != null)
            {
                eTumblerClicked(iInkWellLocation);
            }
        }
        #endregion

        #region Others

        /// <summary>
        /// Clears all tumbler selections without changing visibility, Enabled state or stored
        /// offsets.
        /// </summary>
        public void ResetTumbler()
        {
            foreach (BtnTumbler btnTumbler in m_arrTumblers)
            {
                btnTumbler.Selected = false;
            }
        }

        /// <summary>
        /// The argument is an inkwell number computed in OnTumblerClicked.
        /// </summary>
        public delegate void TumblerClicked(int iTumblerNumber);
        #endregion
    }
}
