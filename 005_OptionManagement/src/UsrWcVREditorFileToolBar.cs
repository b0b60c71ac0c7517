/*
 * Exposes the file toolbar settings of an editor as unsigned-integer properties over an XML node
 * handed to the base XmlRefData. The toolbar has an enabled flag and an x/y position. Each of six
 * items under items, copy_to_clipboard, save, send_for_correction, finished, pending and cancel,
 * has its own enabled and order attributes. Every getter goes through getUintValue and every
 * setter writes the value as decimal text through setValue, so an order of 2 is stored as "2".
 */
using System.Xml;

namespace OptionManagement
{
	/// <summary>
	/// UsrWcVREditorFileToolBar
	/// </summary>
	public class UsrWcVREditorFileToolBar : XmlRefData
	{
		#region Private constant XPath
		/// <summary>
		/// Paths have no leading slash, unlike the document-rooted paths of the element classes, so
		/// they are relative and resolve from whatever node the base class evaluates them against.
		/// </summary>
		private const string strEnabledXPath = "@enabled";
		private const string strPositionXXPath = "position/@x";
		private const string strPositionYXPath = "position/@y";
		/// <summary>
		/// Each item is a pair of attributes on one element, enabled and order.
		/// </summary>
		private const string strCopyToClipboardXPath = "items/copy_to_clipboard/@enabled";
		private const string strCopyToClipboardOrderXPath = "items/copy_to_clipboard/@order";
		private const string strSaveXPath = "items/save/@enabled";
		private const string strSaveOrderXPath = "items/save/@order";
        private const string strSendForCorrectionXPath = "items/send_for_correction/@enabled";
		private const string strSendForCorrectionOrderXPath = "items/send_for_correction/@order";
		private const string strFinishedXPath = "items/finished/@enabled";
		private const string strFinishedOrderXPath = "items/finished/@order";
		private const string strPendingXPath = "items/pending/@enabled";
		private const string strPendingOrderXPath = "items/pending/@order";
		private const string strCancelXPath = "items/cancel/@enabled";
		private const string strCancelOrderXPath = "items/cancel/@order";
		#endregion

		#region	Class interface
		/// <summary>
		/// Toolbar-level enabled attribute on the node itself, separate from the per-item enabled
		/// attributes.
		/// </summary>
		public uint uiEnabled
		{
			get { return base.getUintValue(UsrWcVREditorFileToolBar.strEnabledXPath); }
			set { base.setValue(UsrWcVREditorFileToolBar.strEnabledXPath , value.ToString()); }
		}

		/// <summary>
		/// Position is unsigned, so negative coordinates cannot be set through these properties.
		/// </summary>
		public uint uiPositionX
		{
			get { return base.getUintValue(UsrWcVREditorFileToolBar.strPositionXXPath); }
			set { base.setValue(UsrWcVREditorFileToolBar.strPositionXXPath , value.ToString()); }
		}
		public uint uiPositionY
		{
			get { return base.getUintValue(UsrWcVREditorFileToolBar.strPositionYXPath); }
			set { base.setValue(UsrWcVREditorFileToolBar.strPositionYXPath , value.ToString()); }
		}
		public uint uiCopyToClipboard
		{
			get { return base.getUintValue(UsrWcVREditorFileToolBar.strCopyToClipboardXPath); }
			set { base.setValue(UsrWcVREditorFileToolBar.strCopyToClipboardXPath , value.ToString()); }
		}
		/// <summary>
		/// Order values are plain numbers, and nothing here checks that two items have different
		/// orders.
		/// </summary>
		public uint uiCopyToClipboardOrder
		{
			get { return base.getUintValue(UsrWcVREditorFileToolBar.strCopyToClipboardOrderXPath); }
			set { base.setValue(UsrWcVREditorFileToolBar.strCopyToClipboardOrderXPath , value.ToString()); }
		}
		public uint uiSave
		{
			get { return base.getUintValue(UsrWcVREditorFileToolBar.strSaveXPath); }
			set { base.setValue(UsrWcVREditorFileToolBar.strSaveXPath , value.ToString()); }
		}
		public uint uiSaveOrder
		{
			get { return base.getUintValue(UsrWcVREditorFileToolBar.strSaveOrderXPath); }
			set { base.setValue(UsrWcVREditorFileToolBar.strSaveOrderXPath , value.ToString()); }
		}
		/// <summary>
		/// send_for_correction keeps its underscore-separated element name, so the XPath must match
		/// that spelling exactly.
		/// </summary>
		public uint uiSendForCorrection
		{
			get { return base.getUintValue(UsrWcVREditorFileToolBar.strSendForCorrectionXPath); }
			set { base.setValue(UsrWcVREditorFileToolBar.strSendForCorrectionXPath , value.ToString()); }
		}
		public uint uiSendForCorrectionOrder
		{
			get { return base.getUintValue(UsrWcVREditorFileToolBar.strSendForCorrectionOrderXPath); }
			set { base.setValue(UsrWcVREditorFileToolBar.strSendForCorrectionOrderXPath , value.ToString()); }
		}
		public uint uiFinished
		{
			get { return base.getUintValue(UsrWcVREditorFileToolBar.strFinishedXPath); }
			set { base.setValue(UsrWcVREditorFileToolBar.strFinishedXPath , value.ToString()); }
		}
		public uint uiFinishedOrder
		{
			get { return base.getUintValue(UsrWcVREditorFileToolBar.strFinishedOrderXPath); }
			set { base.setValue(UsrWcVREditorFileToolBar.strFinishedOrderXPath , value.ToString()); }
		}
		public uint uiPending
		{
			get { return base.getUintValue(UsrWcVREditorFileToolBar.strPendingXPath); }
			set { base.setValue(UsrWcVREditorFileToolBar.strPendingXPath , value.ToString()); }
		}
		public uint uiPendingOrder
		{
			get { return base.getUintValue(UsrWcVREditorFileToolBar.strPendingOrderXPath); }
			set { base.setValue(UsrWcVREditorFileToolBar.strPendingOrderXPath , value.ToString()); }
		}
		public uint uiCancel
		{
			get { return base.getUintValue(UsrWcVREditorFileToolBar.strCancelXPath); }
			set { base.setValue(UsrWcVREditorFileToolBar.strCancelXPath , value.ToString()); }
		}
		/// <summary>
		/// Same pattern as the items above; adding an item takes an enabled path, an order path and
		/// two matching properties.
		/// </summary>
		public uint uiCancelOrder
		{
			get { return base.getUintValue(UsrWcVREditorFileToolBar.strCancelOrderXPath); }
			set { base.setValue(UsrWcVREditorFileToolBar.strCancelOrderXPath , value.ToString()); }
		}
		#endregion

		#region Constructor
		/// <summary>
		///  UsrWcVREditorFileToolBar constructor 
		/// </summary>
		/// <param name="xmlNode">Xml Node data</param> 
		public UsrWcVREditorFileToolBar(XmlNode xmlNode):base(xmlNode)
		{
			
		}
		#endregion
	}
} // Namespaces
