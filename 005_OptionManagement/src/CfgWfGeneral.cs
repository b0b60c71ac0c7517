/*
 * Exposes the General options as properties, each mapped to one XPath through the base getValue,
 * getUintValue and setValue. Each option is a section (DssClassic, LocalMode, DeleteOption,
 * SynchronizeTime, ResolveFilename, RefreshInterval) with a numeric value element and string group
 * and fixed attributes. GetApplyItems pairs most of these properties with control names for the
 * base apply handling; LocalMode and every *User attribute are left out. ApplyMerge forwards to
 * the base class.
 */
using System;
using System.Collections;
using System.Xml;

namespace OptionManagement
{
	/**
	 * 一般クラス
	 */
	public class CfgWfGeneral : CfgElementBase
	{
		/* XPath */
		private const string strDssClassicXPath				= "/General/DssClassic/Value";
		/// <summary>
		/// Group and fixed are attributes of the section element, while its setting sits in a child
		/// Value element.
		/// </summary>
		private const string strDssClassicGroupXPath			= "/General/DssClassic/@group";
		private const string strDssClassicUserXPath				= "/General/DssClassic/@fixed";

		private const string strLocalModeXPath					= "/General/LocalMode/Value";
		private const string strLocalModeGroupXPath				= "/General/LocalMode/@group";
		private const string strLocalModeUserXPath				= "/General/LocalMode/@fixed";

		private const string strDeleteOptionXPath				= "/General/DeleteOption/Value";
		private const string strDeleteOptionGroupXPath			= "/General/DeleteOption/@group";
		private const string strDeleteOptionUserXPath			= "/General/DeleteOption/@fixed";

		/// <summary>
		/// SynchronizeTime stores its setting in Enable and adds a second flag, Display, instead of
		/// using Value.
		/// </summary>
		private const string strSynchronizeTimeXPath			= "/General/SynchronizeTime/Enable";
		private const string strSynchronizeTimeGroupXPath		= "/General/SynchronizeTime/@group";
		private const string strSynchronizeTimeUserXPath		= "/General/SynchronizeTime/@fixed";
		private const string strDisplaySynchronizeXPath			= "/General/SynchronizeTime/Display";

		private const string strResolveFilenameXPath			= "/General/ResolveFilename/Value";
		private const string strResolveFilenameGroupXPath		= "/General/ResolveFilename/@group";
		private const string strResolveFilenameUserXPath		= "/General/ResolveFilename/@fixed";

		/// <summary>
		/// RefreshInterval has an Enable flag plus a separate Interval element for its amount.
		/// </summary>
		private const string strRefreshIntervalXPath			= "/General/RefreshInterval/Enable";
		private const string strRefreshIntervalGroupXPath		= "/General/RefreshInterval/@group";
		private const string strRefreshIntervalUserXPath		= "/General/RefreshInterval/@fixed";
		private const string strRefreshIntervalMinuteXPath		= "/General/RefreshInterval/Interval";

		/* Variable - Get, Set */
		public UInt32 uiDssClassic
		{
			// Numeric properties are written as decimal text and read back through getUintValue.
			get { return getUintValue(strDssClassicXPath); }
			set { setValue(strDssClassicXPath, value.ToString()); }
		}

		public string strDssClassicGroup
		{
			// Group and fixed attributes are passed through as strings with no conversion.
			get { return getValue(strDssClassicGroupXPath); }
			set { setValue(strDssClassicGroupXPath, value); }
		}

		public string strDssClassicUser
		{
			get { return getValue(strDssClassicUserXPath); }
			set { setValue(strDssClassicUserXPath, value); }
		}

		public UInt32 uiLocalMode
		{
			get { return getUintValue(strLocalModeXPath); }
			set { setValue(strLocalModeXPath, value.ToString()); }
		}

		public string strLocalModeGroup
		{
			get { return getValue(strLocalModeGroupXPath); }
			set { setValue(strLocalModeGroupXPath, value); }
		}

		public string strLocalModeUser
		{
			get { return getValue(strLocalModeUserXPath); }
			set { setValue(strLocalModeUserXPath, value); }
		}

		public UInt32 uiDeleteOption
		{
			get { return getUintValue(strDeleteOptionXPath); }
			set { setValue(strDeleteOptionXPath, value.ToString()); }
		}

		public string strDeleteOptionGroup
		{
			get { return getValue(strDeleteOptionGroupXPath); }
			set { setValue(strDeleteOptionGroupXPath, value); }
		}

		public string strDeleteOptionUser
		{
			get { return getValue(strDeleteOptionUserXPath); }
			set { setValue(strDeleteOptionUserXPath, value); }
		}

		public UInt32 uiSynchronizeTime
		{
			get { return getUintValue(strSynchronizeTimeXPath); }
			set { setValue(strSynchronizeTimeXPath, value.ToString()); }
		}

		public string strSynchronizeTimeGroup
		{
			get { return getValue(strSynchronizeTimeGroupXPath); }
			set { setValue(strSynchronizeTimeGroupXPath, value); }
		}

		public string strSynchronizeTimeUser
		{
			get { return getValue(strSynchronizeTimeUserXPath); }
			set { setValue(strSynchronizeTimeUserXPath, value); }
		}

		public UInt32 uiDisplaySynchronize
		{
			get { return getUintValue(strDisplaySynchronizeXPath); }
			set { setValue(strDisplaySynchronizeXPath, value.ToString()); }
		}

		public UInt32 uiResolveFilename
		{
			get { return getUintValue(strResolveFilenameXPath); }
			set { setValue(strResolveFilenameXPath, value.ToString()); }
		}

		public string strResolveFilenameGroup
		{
			get { return getValue(strResolveFilenameGroupXPath); }
			set { setValue(strResolveFilenameGroupXPath, value); }
		}

		public string strResolveFilenameUser
		{
			get { return getValue(strResolveFilenameUserXPath); }
			set { setValue(strResolveFilenameUserXPath, value); }
		}

		public UInt32 uiRefreshInterval
		{
			get { return getUintValue(strRefreshIntervalXPath); }
			set { setValue(strRefreshIntervalXPath, value.ToString()); }
		}

		public string strRefreshIntervalGroup
		{
			get { return getValue(strRefreshIntervalGroupXPath); }
			set { setValue(strRefreshIntervalGroupXPath, value); }
		}

		public string strRefreshIntervalUser
		{
			get { return getValue(strRefreshIntervalUserXPath); }
			set { setValue(strRefreshIntervalUserXPath, value); }
		}

		public UInt32 uiRefreshIntervalMinute
		{
			// The interval is stored as a plain unsigned number alongside the Enable flag.
			get { return getUintValue(strRefreshIntervalMinuteXPath); }
			set { setValue(strRefreshIntervalMinuteXPath, value.ToString()); }
		}

		public CfgWfGeneral (System.Xml.XmlDocument xmlDoc)
			: base (xmlDoc)
		{
		}

		protected override System.Collections.Hashtable GetApplyItems()
		{
			// Hashtable.Add throws on a duplicate key, so each property name may appear only once.
			System.Collections.Hashtable hashRet = new System.Collections.Hashtable();

			// Each value property pairs with a check box or panel, and each *Group attribute pairs
			// with a lock check box.
			hashRet.Add(   "uiDssClassic",					"chkDssClasic");
			hashRet.Add(   "strDssClassicGroup",			"chkLockDssClassic");

			// DeleteOption maps to a panel rather than a check box; LocalMode has no entry at all.
			hashRet.Add(   "uiDeleteOption",				"pnlDeleteOption");
			hashRet.Add(   "strDeleteOptionGroup",			"chkLockDeleteOption");

			// SynchronizeTime contributes three entries: the enable flag, the display flag and the
			// group lock.
			hashRet.Add(   "uiSynchronizeTime",				"chkDvrWithPc");
			hashRet.Add(   "uiDisplaySynchronize",			"chkDispSynchro");
			hashRet.Add(   "strSynchronizeTimeGroup",		"chkLockSyncronizeDvr");

			// ResolveFilename also maps to a panel.
			hashRet.Add(   "uiResolveFilename",				"pnlResolveFileName");
			hashRet.Add(   "strResolveFilenameGroup",		"chkLockResolveFileName");

			// RefreshInterval contributes its enable flag, its interval value and its group lock.
			hashRet.Add(   "uiRefreshInterval",				"chkRefresh");
			hashRet.Add(   "uiRefreshIntervalMinute",		"updwnRefreshInterval");
			hashRet.Add(   "strRefreshIntervalGroup",		"chkLockRefreshInterval");

			return hashRet;
		}

		public override bool ApplyMerge(CfgElementBase oSrc, System.Collections.Hashtable masterKey)
		{
			// Adds nothing to the base merge.
			return base.ApplyMerge(oSrc, masterKey);
		}

	}

}
