/*
 * Holds a file extension name with an enable flag, and orders instances by name through
 * IComparable, for example when an ArrayList of them is sorted.
 */
using System;

namespace OptionManagement
{
	/// <summary>
	/// 拡張子のクラス
	/// </summary>
	public class CfgWfExtension : IComparable
	{
		#region private定義

		/// <summary>
		/// 拡張子名
		/// </summary>
		string _strName;

		/// <summary>
		/// 利用の許可・不許可
		/// </summary>
		uint _uiEnable;

		#endregion

		#region アクセサ

		/// <summary>
		/// 拡張子名
		/// </summary>
		public string strName
		{
			get{ return _strName; }
			set{ _strName = value; }
		}

		/// <summary>
		/// 利用の許可・不許可
		/// </summary>
		public uint uiEnable
		{
			get{ return _uiEnable; }
			set{ _uiEnable = value; }
		}

		#endregion

		/// <summary>
		/// デフォルトコンストラクタ
		/// </summary>
		public CfgWfExtension()
		{
		}


        /// <summary>
        /// Explicit implementation, reachable only through IComparable. Comparison uses
        /// culture-sensitive string CompareTo. A null strName on this instance throws
        /// NullReferenceException, and a null or non-CfgWfExtension argument throws
        /// ArgumentException.
        /// </summary>
        int IComparable.CompareTo(object obj)
        {
            CfgWfExtension extObj = obj as CfgWfExtension;
            if (extObj != null)
                return this.strName.CompareTo(extObj.strName);
            else
                throw new ArgumentException("Object is not a CfgWfExtension");
        }
    }

}
