/*
 * Exposes the dictation settings of a device element as typed properties that read and write an
 * XML document through the base element's getValue, getUintValue and setValue helpers. Each of
 * three settings, DSSMode, RecordingBehavior and DownloadFile, keeps its value in the element text
 * plus group, fixed, transferValue and transferLock attributes, each reached by its own absolute
 * XPath. Numeric properties are stored as decimal text, so setting 3 writes "3". GetApplyItems
 * ties property names to control names, and merging is left to the base class.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement
{
	/// <summary>
	/// CfgDvElmtAdmDictation
	/// </summary>
	public class CfgDvElmtAdmDictation : CfgDvElement
	{
		#region Private constant XPath
		// DSS Mode
		private const string strDSSModeGroupXPath = "/Element/DSSMode/@group";
		/// <summary>
		/// The fixed attribute is surfaced as the *User property, and the same pattern repeats for
		/// the other two settings.
		/// </summary>
		private const string strDSSModeUserXPath = "/Element/DSSMode/@fixed";
		/// <summary>
		/// Selects the element itself, so uiDSSMode reads and writes its text rather than an
		/// attribute.
		/// </summary>
		private const string strDSSModeXPath = "/Element/DSSMode";
		// Recording Mode
		private const string strRecordingModeGroupXPath = "/Element/RecordingBehavior/@group";
		private const string strRecordingModeUserXPath = "/Element/RecordingBehavior/@fixed";
		private const string strRecordingModeXPath = "/Element/RecordingBehavior";
		// Download File
		private const string strDownloadFileGroupXPath = "/Element/DownloadFile/@group";
		private const string strDownloadFileUserXPath = "/Element/DownloadFile/@fixed";
		private const string strDownloadFileXPath = "/Element/DownloadFile";
		// Transfer Value
		private const string strDSSModeTransferValueXPath = "/Element/DSSMode/@transferValue";
		private const string strRecordingModeTransferValueXPath = "/Element/RecordingBehavior/@transferValue";
		private const string strDownloadFileTransferValueXPath = "/Element/DownloadFile/@transferValue";
		//TransferLock
		private const string strDSSModeTransferLockXPath = "/Element/DSSMode/@transferLock";
		private const string strRecordingModeTransferLockXPath = "/Element/RecordingBehavior/@transferLock";
		private const string strDownloadFileTransferLockXPath = "/Element/DownloadFile/@transferLock";

		#endregion

		#region Public class property
		// DSS Mode
		public string strDSSModeGroup
		{
			get{ return base.getValue(CfgDvElmtAdmDictation.strDSSModeGroupXPath); }
			set{ base.setValue(CfgDvElmtAdmDictation.strDSSModeGroupXPath , value); }
		}
		public string strDSSModeUser
		{
			get{ return base.getValue(CfgDvElmtAdmDictation.strDSSModeUserXPath); }
			set{ base.setValue(CfgDvElmtAdmDictation.strDSSModeUserXPath , value); }
		}
		/// <summary>
		/// Transfer lock and transfer value are numeric attributes on the same element as the
		/// setting, read through getUintValue and written back as decimal text.
		/// </summary>
		public uint uiDSSModeTransferLock
		{ 
			get {return base.getUintValue(CfgDvElmtAdmDictation.strDSSModeTransferLockXPath);} 
			set { base.setValue(CfgDvElmtAdmDictation.strDSSModeTransferLockXPath, value.ToString());}
		}
		public uint uiDSSMode
		{
			get{return base.getUintValue(CfgDvElmtAdmDictation.strDSSModeXPath);}
			set{base.setValue(CfgDvElmtAdmDictation.strDSSModeXPath , value.ToString());}
		}
		public uint uiDSSModeTransferValue
		{
			get { return base.getUintValue(CfgDvElmtAdmDictation.strDSSModeTransferValueXPath);}
			set {base.setValue(CfgDvElmtAdmDictation.strDSSModeTransferValueXPath , value.ToString());}
		}

		// Recording Mode
		public string strRecordingModeGroup
		{
			// String properties pass text straight to and from getValue and setValue with no
			// conversion in this class.
			get{ return base.getValue(CfgDvElmtAdmDictation.strRecordingModeGroupXPath); }
			set{ base.setValue(CfgDvElmtAdmDictation.strRecordingModeGroupXPath , value); }
		}
		public string strRecordingModeUser
		{
			get{ return base.getValue(CfgDvElmtAdmDictation.strRecordingModeUserXPath); }
			set{ base.setValue(CfgDvElmtAdmDictation.strRecordingModeUserXPath , value); }
		}
		public uint uiRecordingModeTransferLock
		{ 
			get {return base.getUintValue(CfgDvElmtAdmDictation.strRecordingModeTransferLockXPath);} 
			set { base.setValue(CfgDvElmtAdmDictation.strRecordingModeTransferLockXPath, value.ToString());}
		}
		public uint uiRecordingMode
		{
			get{return base.getUintValue(CfgDvElmtAdmDictation.strRecordingModeXPath);}
			set{base.setValue(CfgDvElmtAdmDictation.strRecordingModeXPath , value.ToString());}
		}
		public uint uiRecordingModeTransferValue
		{
			get { return base.getUintValue(CfgDvElmtAdmDictation.strRecordingModeTransferValueXPath);}
			set {base.setValue(CfgDvElmtAdmDictation.strRecordingModeTransferValueXPath , value.ToString());}
		}

		// Download File
		public string strDownloadFileGroup
		{
			get{ return base.getValue(CfgDvElmtAdmDictation.strDownloadFileGroupXPath); }
			set{ base.setValue(CfgDvElmtAdmDictation.strDownloadFileGroupXPath , value); }
		}
		public string strDownloadFileUser
		{
			get{ return base.getValue(CfgDvElmtAdmDictation.strDownloadFileUserXPath); }
			set{ base.setValue(CfgDvElmtAdmDictation.strDownloadFileUserXPath , value); }
		}
		public uint uiDownloadFileTransferLock
		{ 
			get {return base.getUintValue(CfgDvElmtAdmDictation.strDownloadFileTransferLockXPath);} 
			set { base.setValue(CfgDvElmtAdmDictation.strDownloadFileTransferLockXPath, value.ToString());}
		}
		public uint uiDownloadFile
		{
			// DownloadFile follows the same layout, so a fourth setting would need its own five
			// XPaths, matching properties and GetApplyItems entries.
			get{return base.getUintValue(CfgDvElmtAdmDictation.strDownloadFileXPath);}
			set{base.setValue(CfgDvElmtAdmDictation.strDownloadFileXPath , value.ToString());}
		}
		public uint uiDownloadFileTransferValue
		{
			get { return base.getUintValue(CfgDvElmtAdmDictation.strDownloadFileTransferValueXPath);}
			set {base.setValue(CfgDvElmtAdmDictation.strDownloadFileTransferValueXPath , value.ToString());}
		}

		#endregion

		#region constructor
		/// <summary>
		/// CfgDvElmtAdmDictation initialize
		/// </summary>
		public CfgDvElmtAdmDictation(XmlDocument xmlDoc):base(xmlDoc)
		{

		}
		#endregion
		#region Apply items
		/// <summary>
		/// Lock･適用する項目名とコントロール名の紐付けを取得
		/// </summary>
		/// <returns>紐付けを保持するハッシュテーブル</returns>
		protected override Hashtable GetApplyItems()
		{
			// Keys are property names and values are control names; Hashtable.Add throws
			// ArgumentException on a repeated key, so each property may appear only once, while
			// one control may serve several properties.
			Hashtable itemList = new Hashtable();

			//DSSMode
			itemList.Add("uiDSSMode","grpDSSMode");
			// The value and its transfer value share the group control, and the group string and
			// transfer lock below share the lock check box.
			itemList.Add("uiDSSModeTransferValue","grpDSSMode");
			itemList.Add("strDSSModeGroup","chkDSSModeLock");
			itemList.Add("uiDSSModeTransferLock","chkDSSModeLock");
			//RecordingMode
			itemList.Add("uiRecordingMode","grpRecordingMode");
			itemList.Add("uiRecordingModeTransferValue","grpRecordingMode");
			itemList.Add("strRecordingModeGroup","chkRecordingModeLock");
			itemList.Add("uiRecordingModeTransferLock","chkRecordingModeLock");
			//DownloadFile
			itemList.Add("uiDownloadFile","grpDownloadFile");
			itemList.Add("uiDownloadFileTransferValue","grpDownloadFile");
			itemList.Add("strDownloadFileGroup","chkDownloadFileLock");
			// The strDSSModeUser, strRecordingModeUser and strDownloadFileUser properties have no
			// entry in this table.
			itemList.Add("uiDownloadFileTransferLock","chkDownloadFileLock");
			
			
			// A new table is built on every call, so a caller may change it without affecting
			// later calls.
			return itemList;

		}
		#endregion
		#region Merge
		public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
		{
			// No extra merge steps are added; the result is whatever the base class merge returns.
			return base.ApplyMerge(oSrc, masterKey);
		}
		#endregion
	}
} // Namespace
