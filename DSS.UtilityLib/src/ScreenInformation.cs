using System.Drawing;
using System.Windows.Forms;

namespace DSS.UtilityLib
{
	/// <summary>
	/// The area of all screens, and window positions kept inside it.
	/// </summary>
	public static class ScreenInformation
	{
		/// <summary>
		/// Rectangle holding the working areas of all screens.
		/// </summary>
		public static void GetVisibleShowRectangle(out Rectangle rectangle)
		{
			rectangle = Rectangle.Empty;
			foreach (Screen screen in Screen.AllScreens)
			{
				rectangle = rectangle.IsEmpty ? screen.WorkingArea : Rectangle.Union(rectangle, screen.WorkingArea);
			}
		}

		/// <summary>
		/// Moves (and if needed shrinks) a window so that it lies fully on one screen.
		/// </summary>
		/// <param name="location">wanted upper left corner</param>
		/// <param name="size">wanted size</param>
		/// <param name="adjustedLocation">the corner to use</param>
		/// <param name="adjustedSize">the size to use</param>
		public static void AjustVisibleShowPosition(Point location, Size size, ref Point adjustedLocation, ref Size adjustedSize)
		{
			Rectangle area = Screen.FromPoint(location).WorkingArea;
			adjustedSize = new Size(System.Math.Min(size.Width, area.Width), System.Math.Min(size.Height, area.Height));
			int x = System.Math.Max(area.Left, System.Math.Min(location.X, area.Right - adjustedSize.Width));
			int y = System.Math.Max(area.Top, System.Math.Min(location.Y, area.Bottom - adjustedSize.Height));
			adjustedLocation = new Point(x, y);
		}
	}
}
