/*
 * Drives the DNSTools engine control passed to the constructor to switch roaming-user mode and to
 * list speaker names. setUsermode adds the master directory to the roaming network directories
 * when it is missing, sets the roaming options, then calls UnRegister(false). The other methods
 * read the default speaker directory, or index the control by a directory path, and copy each
 * entry's text into an ArrayList. Exceptions are caught and turned into a false return, an error
 * message or an empty list.
 */
using System;

namespace OptionManagement
{
	#region OptionManager DragonTools作りこみメソッド
	public class CfgWfVRDragonController
	{
		private DNSTools.DgnEngineControl DgnEngineControl1;

		public bool setUsermode(bool isRoaming, string strMasterUserDirectory, out string Error)
		{
 
			bool result = true;

			string errmsg = "";
			 
			Error = errmsg;

			try
			{

				if (isRoaming)
				{
					foreach (DNSTools.DgnNetworkDirectory dg in DgnEngineControl1.RoamingUserNetworkDirectories)
					{
						// The match is an exact, case-sensitive string comparison. An entry that
						// differs only in letter case or a trailing backslash counts as absent,
						// and a second entry is added.
						if (dg.Location == strMasterUserDirectory)
						{
							result = false;
					  
							this.DgnEngineControl1.set_RoamingUserOption(DNSTools.DgnRoamingUserOptionConstants.dgnruoptionRoamingUserOn, isRoaming);//for caller
							this.DgnEngineControl1.set_RoamingUserOption(DNSTools.DgnRoamingUserOptionConstants.dgnruoptionMasterUserDirectory, strMasterUserDirectory);//for caller
							break;
						}
					}
					if (result)
					{
						DNSTools.DgnNetworkDirectory network;
						network = new DNSTools.DgnNetworkDirectory();
						string[] strArray = strMasterUserDirectory.Split('\\');
						int strlen = strArray.Length - 1;
						// The display name is the text after the last backslash, so
						// "D:\Profiles\Master" gives "Master". A path ending in a backslash gives
						// an empty name.
						network.DisplayName = strArray[strlen];
						network.Location = strMasterUserDirectory;

						DgnEngineControl1.RoamingUserNetworkDirectories.Add(network);
						this.DgnEngineControl1.set_RoamingUserOption(DNSTools.DgnRoamingUserOptionConstants.dgnruoptionRoamingUserOn, isRoaming);//for caller
						this.DgnEngineControl1.set_RoamingUserOption(DNSTools.DgnRoamingUserOptionConstants.dgnruoptionMasterUserDirectory, strMasterUserDirectory);//for caller
					}
					DgnEngineControl1.UnRegister(false);
				}
				else
				{
					// Turning roaming off leaves the stored master directory unchanged.
					this.DgnEngineControl1.set_RoamingUserOption(DNSTools.DgnRoamingUserOptionConstants.dgnruoptionRoamingUserOn, isRoaming);//for caller
					DgnEngineControl1.UnRegister(false);
				}
				
				// Returns true whenever no exception occurs; result only decides whether the add
				// runs.
				return true;
			}
			catch (Exception exp)
			{
				Error = exp.Message.ToString();
				return false;
			}
		}
		public bool getSpeakersDefaultDirectory(out System.Collections.ArrayList arrSpeakersInDirectory)
		{
			arrSpeakersInDirectory = new System.Collections.ArrayList();
			try
			{
				DNSTools.DgnStrings aspeakerarr = DgnEngineControl1[DgnEngineControl1.DefaultSpeakerDirectory];
				foreach (Object strAuthorId in aspeakerarr)
				{
					arrSpeakersInDirectory.Add(strAuthorId.ToString());
				}
				return true;
			}
			catch
			{
				return false;
			}
		}
		public bool getDefaultDirectory(out string speakerDir)
		{
			try
			{
				speakerDir = DgnEngineControl1.DefaultSpeakerDirectory;
				return true;
			}
			catch
			{
				speakerDir = "";
				return false;
			}

		}

		/// <summary>
		/// Returns nothing, so an error shows up only as an empty or partly filled list.
		/// </summary>
		public void getSpeakersInDirectory(out  System.Collections.ArrayList arrSpeakersInDirectory, string directoryPath)
		{
			arrSpeakersInDirectory = new System.Collections.ArrayList();
			
				try
				{
					DNSTools.DgnStrings aspeakerarr = DgnEngineControl1[directoryPath];
					foreach (Object strAuthorId in aspeakerarr)
					{
						arrSpeakersInDirectory.Add(strAuthorId.ToString());
					}
				}
				catch (Exception ex)
				{
					ex.ToString();
				}
    
		}

 		public CfgWfVRDragonController(DNSTools.DgnEngineControl  dgnCtrl)
		{
			try
			{
				DgnEngineControl1 = dgnCtrl;
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
	}
	#endregion
}
