/*
 * Holds one button assignment as plain in-memory values: an id, shift and ctrl values, a feature
 * name and a command, each exposed through a get/set property with no validation and no XML behind
 * it, the numbers starting at zero and the feature name at null.
 */
using System.Collections;
namespace OptionManagement
{
	/// <summary>
	/// Summary description for CfgDvButtonAssign.
	/// </summary>
	public class CfgDvButtonAssign 
    {
		#region Button assignment

		#region Private member
		
		private uint _uiId = 0;
		private uint _uiShift = 0;
		private uint _uiCtrl = 0;
		private string _strFeatureName;
		private uint _uiCommand = 0;
		private ArrayList _arrCommand = new ArrayList();
		#endregion

		#region Public Property
		
		public uint uiId
		{
			set{_uiId = value;}
			get{return _uiId;}
		}
		public uint uiShift
		{
			set{_uiShift = value;}
			get{return _uiShift;}
		}
		public uint uiCtrl
		{
			set{_uiCtrl = value;}
			get{return _uiCtrl;}
		}
		public string strFeatureName
		{
			set{_strFeatureName = value;}
			get{return _strFeatureName;}
		}
		public uint uiCommand
		{
			set{_uiCommand = value;}
			get{return _uiCommand;}
		}
			
		#endregion

		#endregion
	}
} // Namesplace
