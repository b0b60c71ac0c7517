using System.Drawing;
using SOLLATRA.GUIResourceLib;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Toolbar buttons whose image follows a state.
	/// </summary>
	public enum ToolBarType
	{
		HOTKEYOFF,
		HOTKEYON,
		MINOZASPEAKERON,
		PCSPEAKERON
	}

	/// <summary>
	/// Images of the state-dependent toolbar buttons.
	/// </summary>
	public class ToolBarInfo
	{
		/// <summary>
		/// Toolbar image size: Little 22 px, Regular 32 px.
		/// </summary>
		public enum IconSize
		{
			Little,
			Regular
		}

		/// <summary>
		/// Resource names of the images, by ToolBarType.
		/// </summary>
		private static readonly string[] imageNames =
		{
			"DM_TM_Icon_TB_DisableHotkey",
			"DM_TM_Icon_TB_EnableHotkey",
			"DM_TM_Icon_TB_DeviceSpeaker",
			"DM_TM_Icon_TB_PCSpeaker"
		};

		private readonly Image[,] images = new Image[imageNames.Length, 2];

		/// <summary>
		/// The image of the button in the size (read once, then the same instance).
		/// </summary>
		public Image GetImage(ToolBarType type, IconSize size)
		{
			if (images[(int)type, (int)size] == null)
			{
				images[(int)type, (int)size] = Accessor.GetImage(imageNames[(int)type] + ((size == IconSize.Little) ? "_22" : "_32"));
			}
			return images[(int)type, (int)size];
		}
	}
}
