/*
 * Exposes six display settings of a device element as unsigned integers kept in an XML document
 * under /Element. Three are element text and three are the transferValue attribute of those same
 * elements. Each property reads or writes through the inherited getUintValue and setValue with a
 * fixed XPath, so nothing is cached here.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement
{
	/// <summary>
	/// Class for CfgDvElmtDisplay.
	/// </summary>
	public class CfgDvElmtDisplay : CfgDvElement
	{
		//Path.
		private const string strDisplayItemStopPlayXPath = "/Element/DisplayItemStopPlay";
		private const string strDisplayItemRecordingXPath = "/Element/DisplayItemRecording";
		private const string strPlaybackTimeCountModeXPath = "/Element/PlaybackTimeCountMode";
		private const string strDisplayItemStopPlayTransferValueXPath = "/Element/DisplayItemStopPlay/@transferValue";
		private const string strDisplayItemRecordingTransferValueXPath = "/Element/DisplayItemRecording/@transferValue";
		private const string strPlaybackTimeCountModeTransferValueXPath = "/Element/PlaybackTimeCountMode/@transferValue";

		//property.
		public uint uiDisplayItemStopPlay
		{
			get { return getUintValue(strDisplayItemStopPlayXPath); }
			set { setValue(strDisplayItemStopPlayXPath, value.ToString()); }
		}
		public uint uiDisplayItemStopPlayTransferValue
		{
			get { return getUintValue(strDisplayItemStopPlayTransferValueXPath); }
			set { setValue(strDisplayItemStopPlayTransferValueXPath, value.ToString()); }
		}
		public uint uiDisplayItemRecording
		{
			get { return getUintValue(strDisplayItemRecordingXPath); }
			set { setValue(strDisplayItemRecordingXPath, value.ToString()); }
		}
		public uint uiDisplayItemRecordingTransferValue
		{
			get { return getUintValue(strDisplayItemRecordingTransferValueXPath); }
			set { setValue(strDisplayItemRecordingTransferValueXPath, value.ToString()); }
		}
		public uint uiPlaybackTimeCountMode
		{
			get { return getUintValue(strPlaybackTimeCountModeXPath); }
			set { setValue(strPlaybackTimeCountModeXPath, value.ToString()); }
		}
		public uint uiPlaybackTimeCountModeTransferValue
		{
			get { return getUintValue(strPlaybackTimeCountModeTransferValueXPath); }
			set { setValue(strPlaybackTimeCountModeTransferValueXPath, value.ToString()); }
		}


		public CfgDvElmtDisplay(XmlDocument xmlDoc)
			: base(xmlDoc)
		{
		}

		/// <summary>
		/// Builds a new table on each call, keyed by property name. Only uiDisplayItemStopPlay and
		/// uiDisplayItemRecording are listed, so both TransferValue properties of those items and
		/// both PlaybackTimeCountMode properties are left out. Hashtable.Add throws on a duplicate
		/// key, so each key may appear once.
		/// </summary>
		protected override Hashtable GetApplyItems()
		{
			Hashtable ht = new Hashtable();
			ht.Add("uiDisplayItemStopPlay", "grpDisplayItem");
			ht.Add("uiDisplayItemRecording", "grpDisplayItemRecording");

			return ht;
		}

		/// <summary>
		/// Adds nothing to the base merge and returns its result unchanged.
		/// </summary>
		public override bool ApplyMerge(CfgElementBase oSrc, System.Collections.Hashtable masterKey)
		{
			bool retValue = base.ApplyMerge(oSrc, masterKey);

			return retValue;
		}
	}
}
