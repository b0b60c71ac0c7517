/*
 * Extends rule receiver details with a rule type and an author ID, and looks up the profile ID of
 * the first mail recipient.
 */
namespace OptionManagement
{
	/**
	 * 自動仕分けルール 受け先
	 */
	public class CfgWfAdaptationRuleDetail : CfgWfRuleDetail 
	{
		public uint RuleType { get; set; }

		/// <summary>
		/// Starts as an empty string rather than null.
		/// </summary>
		private string authorID = string.Empty;
		public string AuthorID
		{
			get
			{
				return authorID;
			}

			set
			{
				authorID = value;
			}
		}

		/// <summary>
		/// TO・CC・BCCに存在するプロファイルIDの先頭を返却
		/// 無い場合は「-1」を返却
		/// </summary>
		/// <returns></returns>
		public int GetEmailProfileID()
		{
			int ret = -1;
		
			// Lists are checked in the order To, Cc, Bcc. For example, if To is empty and Cc
			// starts with an entry whose uiProfile is 5, the result is 5. It is -1 only when all
			// three lists are null or empty.
			System.Collections.ArrayList[] arArrLists = { this.arrMailToReceiver,
														  this.arrMailCcReceiver,
														  this.arrMailBccReceiver};

			foreach(System.Collections.ArrayList arrList in arArrLists)
			{
				if(arrList != null && arrList.Count >= 1)
				{
					// The first entry must be a CfgWfMailAddressInfo, or the cast throws.
					CfgWfMailAddressInfo mailAddress = (CfgWfMailAddressInfo)arrList[0];
					ret = (int)mailAddress.uiProfile;
					break;
				}
			}
			
			return ret;
		}
	}
}
