/*
 * Adapts press storage to the generic library model. Naming, removal, renaming and selection go
 * through a data source that the factory creates in the constructor. File import and export use
 * XML data sources created per file name. The press name list is cached and refreshed only by
 * ReloadItemNames, so GetSelectedPress indexes whatever list was last loaded.
 */
using System;
using System.Collections;

using ATSIICore.Library.Model;

using PressInterface;
using PressLibrary;
using PressLibrary.Data;

namespace PressLibrary.UI {
	public class PressLibraryModel : LibraryModel {
		PressDataSource m_pressDataSource;
		PressDataSourceFactory m_factory;
		ArrayList m_pressNames;
		
		public PressLibraryModel(PressDataSourceFactory factory) {
			if(factory == null) throw new ArgumentNullException("factory");
			m_pressNames = new ArrayList();
			m_factory = factory;
			m_pressDataSource = factory.CreateTemplatePressDataSource();
		}
		
		/// <summary>
		/// Leaves the data source, factory and name list null, so members that read them fail
		/// unless a subclass overrides them.
		/// </summary>
		protected PressLibraryModel() {}
		
		#region Overrides.
		
		public override void RenameLibraryItem(string strCurrentName, string strNewName)
		{
			m_pressDataSource.RenamePress(strCurrentName, strNewName);
		}

		public override string GetFileFilterString(bool bForImport)
		{
			// Each filter is a description and a pattern separated by '|'. Export offers only .pss
			// files, while import appends a second pair for .ini files.
			string s = ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("Press.Files") + " (*.pss)|*.pss";
			if (bForImport)
				return s + "|" + ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("Press.Files") + " (*.ini)|*.ini";
			else
				return s;
		}

		public override void ReloadItemNames()
		{
			// Replaces the cached list. GetItemNames returns this same instance until the next
			// reload.
			m_pressNames =  m_pressDataSource.ListPressNames();
		}

		public override ArrayList GetItemNames()
		{
			return m_pressNames;
		}
		
		public override string GetLibraryType()
		{
			return ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString("Press.Name");
		}

		public override void RemoveLibraryItem(string name)
		{
			m_pressDataSource.RemovePress(name);
		}

		public override bool IsPantoneLive() {
			return false;
		}
		
		public override bool CanRemoveLibraryItem(string strName)
		{
			return m_pressDataSource.CanRemovePress(strName);
		}

		#endregion
		
		#region Presspecific
		
		public virtual void WritePress(Press press) {
			m_pressDataSource.StorePress(press);
		}
		
		public virtual void WritePress(Press press, string strFileName) {
			// Stores the press in a new XML data source for the given file, passing Override mode
			// for when that file already exists.
			m_factory.CreateXMLPressDataSource(strFileName).StorePress(press, XMLPressDataSource.EFileExistsMode.Override);
		}
		
		public virtual Press GetSelectedPress() {
			
			// ItemListIndex indexes the cached names, so the cache must match the list the user
			// selected from.
			if(!IsItemSelectionListSelected)
				throw new ApplicationException( ResourceBundlePressLibrary.GetResourceBundlePressLibrary().GetString ("NoPressSelected") );
			
			return m_pressDataSource.LoadPress((string)GetItemNames()[ItemListIndex]);
		}

		public virtual Press[] GetPresses(string fName)
		{
			XMLPressDataSource xmlDataSource = m_factory.CreateXMLPressDataSource(fName);
			ArrayList pressNames = xmlDataSource.ListPressNames();
			// The array has one slot per name in the file, and presses are loaded in listed order.
			Press[] presses = new Press[pressNames.Count];
			for (int i = 0; i < pressNames.Count; i++)
			{
				presses[i] = xmlDataSource.LoadPress((string)pressNames[i]);
			}
			return presses;
		}
		
		public virtual Press GetDefaultPress() {
			// Builds a new CMYK press in memory. Nothing is read from or written to the data
			// source.
			return PressFactory.Create("", "", EPressType.CMYK, 8, 35, 35, 30, true, false, 1);
		}
		#endregion
	}
}
