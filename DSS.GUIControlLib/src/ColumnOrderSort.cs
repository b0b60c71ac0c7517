using System.Collections.Generic;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Orders column menu items by their display order.
	/// </summary>
	public class ColumnOrderSort : IComparer<CustomToolStlipMenuItem>
	{
		public int Compare(CustomToolStlipMenuItem x, CustomToolStlipMenuItem y)
		{
			return x.Order.CompareTo(y.Order);
		}
	}
}
