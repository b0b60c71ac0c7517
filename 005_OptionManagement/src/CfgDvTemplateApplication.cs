/*
 * Plain holder pairing an application path with a list of buttons; it neither reads nor writes
 * XML.
 */
namespace OptionManagement
{
    using System.Collections;

	/// <summary>
	/// CfgDvTemplateApplicationクラス
	/// テンプレート・作成画面のアプリケーションリストとボタンリストの操作
	/// 用クラスです。
	/// </summary>
    public class CfgDvTemplateApplication
    {
        private string _strApplicationPath = null;
        private ArrayList _arrButtonList = new ArrayList();

        /// <summary>
        /// Sets the same values as the field initializers, leaving a null path and an empty button
        /// list.
        /// </summary>
        public CfgDvTemplateApplication()
        {
            _strApplicationPath = null;
            _arrButtonList = new ArrayList();
        }

        /// <summary>
        /// <para>機能        : アプリケーションパスを取得・設定します。</para>
        /// </summary>
        /// <returns>
        ///     <para>_strApplicationPathの値が設定値が返ります。</para>
        /// </returns>
        public string strApplicationPath
        {
            get { return _strApplicationPath; }
            set { _strApplicationPath = value; }
        }

        /// <summary>
        /// <para>機能        : ボタンリストを取得・設定します。</para>
        /// </summary>
        /// <returns>
        ///     <para>_arrButtonListの値が設定値が返ります。</para>
        /// </returns>
        public ArrayList arrButtonList
        {
            // Returns the stored list itself, so changes made through it are seen by this object;
            // the setter accepts null.
            get { return _arrButtonList; }
            set { _arrButtonList = value; }
        }


    }
}
