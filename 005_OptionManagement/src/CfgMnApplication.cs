/*
 * Plain holder for two uint values, uiName and uiOrder, with no XML binding.
 */
namespace OptionManagement
{
	public class CfgMnApplication
	{
		private uint _uiName;
		private uint _uiOrder;

		public CfgMnApplication()
		{
		}

		public uint uiName
		{
			set{ _uiName = value; }
			get{ return _uiName; }
		}

		public uint uiOrder
		{
			set{ _uiOrder = value; }
			get{ return _uiOrder; }
		}
	}
}
