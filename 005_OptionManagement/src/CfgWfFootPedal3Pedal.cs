/*
 * Reads and writes the foot pedal settings in XML. These are a read-only model attribute, the
 * PedalOperation element value, and continuous and short attributes on each of the Rew, FF and
 * Listen elements. All of them are uint except the model string. Getters go through getUintValue,
 * and setters write the value as decimal text through setValue. GetApplyItems pairs the seven
 * writable properties with combo box names, and ApplyMerge leaves the merge entirely to the base.
 */
using System;
using System.Collections;
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// ワークフロー(フットペダル)クラス
    /// </summary>
    public class CfgWfFootPedal3Pedal : CfgElementBase
    {
        #region メンバ変数

        private const string FootPedalXPath = "/FootPedal";                                  //!< フットペダルのXPath
        /// <summary>
        /// Model has only a getter, so this attribute is read but never written through this class.
        /// </summary>
        private const string FootPedalModelXPath = "/FootPedal/@model";                      //!< フットペダルのモデル番号のXPath
        private const string PedalOperationXPath = "/FootPedal/PedalOperation";              //!< フットペダルの操作設定のXPath
        private const string RewXPath = "/FootPedal/Rew";                                    //!< フットペダルの巻き戻しのXPath
        /// <summary>
        /// Continuous and short are two attributes on the same Rew element; the FF and Listen
        /// entries use the same layout.
        /// </summary>
        private const string RewContinuousXPath = "/FootPedal/Rew/@continuous";              //!< フットペダルの巻き戻しの間欠的操作のXPath
        private const string RewShortXPath = "/FootPedal/Rew/@short";                        //!< フットペダルの巻き戻しの短時間操作のXPath
        private const string FFXPath = "/FootPedal/FF";                                      //!< フットペダルの早送りのXPath
        private const string FFContinuousXPath = "/FootPedal/FF/@continuous";                //!< フットペダルの早送りの間欠的操作のXPath
        private const string FFShortXPath = "/FootPedal/FF/@short";                          //!< フットペダルの早送りの短時間操作のXPath
        private const string ListenXPath = "/FootPedal/Listen";                              //!< フットペダルの聞くのXPath
        private const string ListenContinuousXPath = "/FootPedal/Listen/@continuous";        //!< フットペダルの聞くの間欠的操作のXPath
        private const string ListenShortXPath = "/FootPedal/Listen/@short";                  //!< フットペダルの聞くの短時間操作のXPath
        #endregion

        #region Gettter,Setter
        /// <summary>
        /// モデル番号プロパティ
        /// </summary>
        public string Model
        {
            get
            {
                return this.getValue(FootPedalModelXPath);
            }
        }   // Model

        /// <summary>
        /// ペダルの操作プロパティ
        /// </summary>
        public uint PedalOperation
        {
            get
            {
                // PedalOperation is the text of an element, unlike the other numeric settings,
                // which are attributes.
                return this.getUintValue(PedalOperationXPath);
            }
            set
            {
                // Convert.ToString on a uint gives plain digits, e.g. 2 becomes "2".
                this.setValue(PedalOperationXPath, Convert.ToString(value));
            }
        }   // PedalOperation

        /// <summary>
        /// 巻き戻しの間欠的操作プロパティ
        /// </summary>
        public uint RewContinuous
        {
            get
            {
                return this.getUintValue(RewContinuousXPath);
            }
            set
            {
                this.setValue(RewContinuousXPath, Convert.ToString(value));
            }
        }   // RewContinuous

        /// <summary>
        /// 巻き戻しの短時間操作プロパティ
        /// </summary>
        public uint RewShort
        {
            get
            {
                return this.getUintValue(RewShortXPath);
            }
            set
            {
                this.setValue(RewShortXPath, Convert.ToString(value));
            }
        }   // RewShort

        /// <summary>
        /// 早送りの間欠的操作プロパティ
        /// </summary>
        public uint FFContinuous
        {
            get
            {
                return this.getUintValue(FFContinuousXPath);
            }
            set
            {
                this.setValue(FFContinuousXPath, Convert.ToString(value));
            }
        }   // FFContinuous

        /// <summary>
        /// 早送りの短時間操作プロパティ
        /// </summary>
        public uint FFShort
        {
            get
            {
                return this.getUintValue(FFShortXPath);
            }
            set
            {
                this.setValue(FFShortXPath, Convert.ToString(value));
            }
        }   // FFShort

        /// <summary>
        /// 聞くの間欠的操作プロパティ
        /// </summary>
        public uint ListenContinuous
        {
            get
            {
                return this.getUintValue(ListenContinuousXPath);
            }
            set
            {
                this.setValue(ListenContinuousXPath, Convert.ToString(value));
            }
        }   // ListenContinuous

        /// <summary>
        /// 聞くの短時間操作プロパティ
        /// </summary>
        public uint ListenShort
        {
            get
            {
                return this.getUintValue(ListenShortXPath);
            }
            set
            {
                this.setValue(ListenShortXPath, Convert.ToString(value));
            }
        }   // ListenShort

        #endregion

        #region コンストラクタ
        /// <summary>コンストラクタ</summary>
        public CfgWfFootPedal3Pedal(XmlDocument xmlDoc) : base(xmlDoc) { }
        #endregion

        #region メソッド

        /// <summary>
        /// ロックのハッシュテーブル取得
        /// </summary>
        /// <returns>ロックのXpathとコントロール名のハッシュテーブル</returns>
        protected override Hashtable GetApplyItems()
        {
            // Each key is a property name of this class and each value a combo box name. Model is
            // not included, so it has no control mapping here.
            Hashtable hashItem = new Hashtable();

            // There are seven entries in all, one per writable property. A Hashtable keeps no
            // order, so the listing order here carries no meaning.
            hashItem.Add("PedalOperation", "cboPedalOperation");
            hashItem.Add("RewContinuous", "cboRewContinuous");
            hashItem.Add("RewShort", "cboRewShort");
            hashItem.Add("ListenContinuous", "cboListenContinuous");
            hashItem.Add("ListenShort", "cboListenShort");
            hashItem.Add("FFContinuous", "cboFFContinuous");
            hashItem.Add("FFShort", "cboFFShort");

            return hashItem;
        }

        /// <summary>
        /// マージ実行
        /// </summary>
        /// <param name="oSrc">マージするCfgElementBase</param>
        /// <param name="masterKey">該当項目名</param>
        /// <returns>正常に終了したかを判断する Trueの場合は正常</returns>
        public override bool ApplyMerge(CfgElementBase oSrc, Hashtable masterKey)
        {

            // No pedal-specific merge step exists; the result is whatever the base merge returns.
            return base.ApplyMerge(oSrc, masterKey);
        }
        #endregion
    }
}
