using System;
using System.Collections;
using System.Windows.Forms;
using OptionManagement;
using OptionManagementR4Updater;

namespace DSS.GUIControlLib
{
	/// <summary>
	/// Holds the option data (005 OptionManager) of the running module for all GUI parts.
	/// </summary>
	public class UtilDataManager
	{
		private static UtilDataManager instance;

		/// <summary>
		/// Raised after the option data were read again.
		/// </summary>
		public static event EventHandler OptionDataUpdated;

		private readonly ModuleType moduleType;
		private OptionManager optionManager;
		private UsrWcMainWindow userMainWindow;
		private UsrOtherSettings userOtherSettings;
		private CfgApplicationStatus cfgApplicationStatus;
		private CfgUsGeneral cfgGeneral;
		private CfgWfDownload cfgDownload;
		private CfgWfDirectRecording cfgDirectRecording;
		private ArrayList cfgMfEmailProfileList;
		private UsrWcPlaybackControlWindow usrPlaybackControlWindow;

		private UtilDataManager(ModuleType type)
		{
			moduleType = type;
		}

		/// <summary>
		/// Reads the options of the module.
		/// </summary>
		/// <param name="type">module</param>
		/// <param name="fullInitialize">true: read the whole profile, false: only the preferences</param>
		public static void CreateInstance(ModuleType type, bool fullInitialize)
		{
			UtilDataManager manager = new UtilDataManager(type);
			manager.optionManager = new OptionManager();
			Return ret;
			if (fullInitialize)
			{
				WebScpResultCode webScpResult;
				ret = manager.optionManager.Initialize(type, out webScpResult);
				if (ret == Return.retSuccess && OptionManager.IsR4Upgrade())
				{
					R4OptionUpdater.InheritR4Setting(manager.optionManager);
				}
				if (webScpResult == WebScpResultCode.NotExistsUser)
				{
					throw new NotExistsUserOnWebSCPException((int)webScpResult);
				}
			}
			else
			{
				ret = manager.optionManager.MinimumInitializeForPreference(type);
			}
			if (ret != Return.retSuccess)
			{
				throw new InvalidOperationException("OptionManager.Initialize: " + ret);
			}
			manager.ReadData();
			instance = manager;
		}

		public static UtilDataManager GetInstance()
		{
			return instance;
		}

		/// <summary>
		/// Reads the profile's option data again (the window's own settings stay) and tells the listeners.
		/// </summary>
		public static void UpdateData()
		{
			if (instance == null)
			{
				return;
			}
			instance.ReadData();
			EventHandler handler = OptionDataUpdated;
			if (handler != null)
			{
				handler(instance, EventArgs.Empty);
			}
		}

		/// <summary>
		/// Ends the option manager.
		/// </summary>
		public static void DestoryInstance()
		{
			if (instance != null)
			{
				instance.optionManager.Terminate();
				instance = null;
			}
		}

		private void ReadData()
		{
			IOptionManager manager = optionManager;
			// the window's own settings are read once: the running window keeps and changes these objects, and
			// WriteOptionData stores them
			if (userMainWindow == null)
			{
				optionManager.GetUsrWcMainWindow(out userMainWindow);
				optionManager.GetUsrOtherSettings(out userOtherSettings);
				optionManager.GetUsrWcPlaybackControlWindow(out usrPlaybackControlWindow);
			}
			manager.GetCfgApplicationStatus(out cfgApplicationStatus);
			manager.GetCfgUsGeneral(out cfgGeneral);
			manager.GetCfgWfDownload(out cfgDownload);
			manager.GetCfgWfDirectRecording(out cfgDirectRecording);
			manager.GetCfgMfEmailProfileList(out cfgMfEmailProfileList);
		}

		public OptionManager OptionManager { get { return optionManager; } }

		/// <summary>
		/// Main window layout; setting it stores it in the profile.
		/// </summary>
		public UsrWcMainWindow UserMainWindow
		{
			get { return userMainWindow; }
			set
			{
				userMainWindow = value;
				optionManager.SetUsrWcMainWindow(value);
			}
		}

		public UsrOtherSettings UserOtherSettings { get { return userOtherSettings; } }
		public CfgApplicationStatus CfgApplicationStatus { get { return cfgApplicationStatus; } }
		public CfgUsGeneral CfgGeneral { get { return cfgGeneral; } }
		public CfgWfDownload CfgDownload { get { return cfgDownload; } }
		public CfgWfDirectRecording CfgDirectRecording { get { return cfgDirectRecording; } }
		public ArrayList CfgMfEmailProfileList { get { return cfgMfEmailProfileList; } }
		public UsrWcPlaybackControlWindow UsrPlaybackControlWindow { get { return usrPlaybackControlWindow; } }

		/// <summary>
		/// The VR toolbar must be shown after the options were read again (VR was licensed meanwhile).
		/// </summary>
		public bool NeedToShowVRToolbar { get; set; }

		/// <summary>
		/// Stores the application status (version, start time).
		/// </summary>
		public void SetApplicationStatus()
		{
			((IOptionManager)optionManager).SetCfgApplicationStatus(cfgApplicationStatus);
		}

		/// <summary>
		/// Tells what the option manager found changed while reading the profile.
		/// </summary>
		public void ShowInfIfThereis()
		{
			if (optionManager.IsEnableVRChanged)
			{
				Log.Output(Log.LogType.INFO, "UtilDataManager", "ShowInfIfThereis", "voice recognition was enabled or disabled by the administrator");
			}
		}

		/// <summary>
		/// Folder names follow the glossary language; the glossary holds English only, which the default names already are.
		/// </summary>
		public void UpdateFolderDefaultName()
		{
		}

		/// <summary>
		/// Writes the user's window and other settings into the profile.
		/// </summary>
		public void WriteOptionData()
		{
			if (userMainWindow != null)
			{
				optionManager.SetUsrWcMainWindow(userMainWindow);
			}
			if (userOtherSettings != null)
			{
				optionManager.SetUsrOtherSettings(userOtherSettings);
			}
		}

		/// <summary>
		/// Column settings (key -> UsrWcMainWindowListItem) of the folder's list.
		/// </summary>
		public Hashtable GetListViewItems(FolderType type)
		{
			UsrWcMainWindowListView view = GetUsrMainWindowListViews(type);
			return (view != null) ? view.cntItems : null;
		}

		/// <summary>
		/// List settings of the folder.
		/// </summary>
		public UsrWcMainWindowListView GetUsrMainWindowListViews(FolderType type)
		{
			if (userMainWindow == null)
			{
				return null;
			}
			return FolderListView.Get(userMainWindow, type);
		}

		/// <summary>
		/// Settings of the named recorder model.
		/// </summary>
		public CfgDvDevice GetCfgDevice(string name)
		{
			CfgDvDevice device;
			optionManager.GetCfgDvDevice(name, out device);
			return device;
		}
	}
}
