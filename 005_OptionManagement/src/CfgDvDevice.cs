/*
 * Wraps the device-level XML, a Device root with a name attribute and an ElementList of Element
 * children, and converts between that XML and a Hashtable of typed element objects. The
 * hstElementList getter copies each Element into its own XmlDocument and picks a wrapper class
 * from the numeric type attribute. The setter rebuilds the ElementList node from such a table,
 * taking the type, id and content back from each object. The getter hands out detached copies, so
 * edits to the returned objects reach the device document only when a table is assigned back.
 * Encrypt and Decrypt rewrite a PIN code and folder passwords in place, and only for the device
 * names they list.
 */
using System;
using System.Xml;
using System.Collections;

namespace OptionManagement
{
    /// <summary>
    /// デバイス要素クラス
    /// </summary>
    public class CfgDvDevice : XmlData
    {
        #region 定数
        /// <summary>
        /// デバイス要素のXPath
        /// </summary>
        private const string cstrDeviceXPath = "/Device/ElementList/Element";

        /// <summary>
        /// デバイス要素リストのXPath
        /// </summary>
        private const string cstrDeviceListXPath = "/Device/ElementList";

        /// <summary>
        /// タイプ属性値
        /// </summary>
        private const string cstrElementType = "type";

        /// <summary>
        /// ID属性値
        /// </summary>
        private const string cstrElementId = "id";

        /// <summary>
        /// デバイス要素タグ名
        /// </summary>
        private const string cstrTagElement = "Element";

        /// <summary>
        /// デバイス要素のXPath
        /// </summary>
        private const string cstrDeviceNameXPath = "/Device/@name";

        /// <summary>
        /// デバイス名：DS-7000
        /// </summary>
        private const string deviceNameDS7000 = "DS-7000";

        /// <summary>
        /// デバイス名：DS-3500
        /// </summary>
        private const string deviceNameDS3500 = "DS-3500";

        /// <summary>
        /// デバイス要素タイプ列挙型
        /// </summary>
        public enum DeviceElemantType
        {
            /// <summary>
            /// 機器設定：基本情報
            /// </summary>
            Basic = 1,
            /// <summary>
            /// 機器設定：テンプレート
            /// </summary>
            Template = 2,
            /// <summary>
            /// 機器設定：データパス
            /// </summary>
            General = 3,
            /// <summary>
            /// 機器設定：アラーム再生設定
            /// </summary>
            AlarmPlayback = 4,
            /// <summary>
            /// 機器設定：ガイド音声設定
            /// </summary>
            VoiceGuidance = 5,
            /// <summary>
            /// 機器設定：再生
            /// </summary>
            Playback = 6,
            /// <summary>
            /// 機器設定：録音
            /// </summary>
            Recording = 7,
            /// <summary>
            /// 機器設定：表示
            /// </summary>
            Display = 8,
            /// <summary>
            /// 機器設定：録音予約
            /// </summary>
            TimerRecording = 9,
            /// <summary>
            /// 機器設定：メッセージ再生
            /// </summary>
            MscPlayback = 10,
            /// <summary>
            /// 機器設定：帳票用データ
            /// </summary>
            TmpJobData = 11,
            /// <summary>
            /// アプリケーション設定：設定
            /// </summary>
            CmnGeneral = 101,
            /// <summary>
            /// アプリケーション設定：録音
            /// </summary>
            CmnRecording = 102,
            /// <summary>
            /// アプリケーション設定：表示
            /// </summary>
            CmnDisplay = 103,
            /// <summary>
            /// 管理設定：設定
            /// </summary>
            AdmGeneral = 104,
            /// <summary>
            /// 管理設定：表示
            /// </summary>
            AdmDisplay = 105,
            /// <summary>
            /// 管理設定：セキュリティ
            /// </summary>
            AdmSecurity = 106,
            /// <summary>
            /// 管理設定：登録リスト
            /// </summary>
            AdmAuthorList = 107,
            /// <summary>
            /// 管理設定：ジョブ属性リスト
            /// </summary>
            AdmWorktypeList = 108,
            /// <summary>
            /// 管理設定：フォルダー
            /// </summary>
            AdmFolder = 109,
            /// <summary>
            /// 管理設定：特殊ディクテーション
            /// </summary>
            AdmDictation = 110,
            /// <summary>
            /// 管理設定：ボタン設定
            /// </summary>
            AdmButton = 111,
            /// <summary>
            /// 管理設定：ハンズフリー
            /// </summary>
            AdmHandsFree = 112,
            /// <summary>
            /// ファンクション設定
            /// </summary>
            ButtonFunction = 113,
            /// <summary>
            /// アプリケーション設定：表示
            /// </summary>
            CmnDisplayForDS7000 = 114,
            /// <summary>
            /// アプリケーション設定：ペダル
            /// </summary>
            PedalCustom = 201,
            /// <summary>
            /// アプリケーション設定：ペダル
            /// </summary>
            PedalCustomForRS31 = 202,
            /// <summary>
            /// アプリケーション設定：ペダル
            /// </summary>
            PedalCustomForRS32 = 203,
            /// <summary>
            /// ドクターサイドアプリケーション選択：L2_ボタン
            /// </summary>
            DRCustomize = 301,
            /// <summary>
            /// ドクターサイドアプリケーション選択：XX XX XX
            /// </summary>
            DRAppCtrl = 302,
            /// <summary>
            /// ドクターサイドアプリケーション選択：一括予約
            /// </summary>
            DRDirectrec = 303,
            /// <summary>
            /// ドクターサイドアプリケーション選択：一括予約
            /// </summary>
            DRGlobal = 304,
            /// <summary>
            /// ドクターサイドアプリケーション選択：テンプレート作成
            /// </summary>
            DRTemplateApp = 305,
        }
        #endregion

        #region property

        /// <summary>
        /// デバイス名
        /// </summary>
        public string strName
        {
            // Reads the name attribute of the Device root on every access; hstElementList and both
            // crypto methods compare this value, so changing it changes which folder wrapper is
            // built and whether any values are converted.
            get { return getValue(cstrDeviceNameXPath); }
            set { setValue(cstrDeviceNameXPath, value); }
        }
        /// <summary>
        /// デバイス要素リスト
        /// </summary>
        public Hashtable hstElementList
        {
            // Builds a new table on every read, so two reads give two distinct sets of objects;
            // keys are the id attribute text and values are the type-specific wrapper objects.
            get
            {
                Hashtable hs = new Hashtable();

                // デバイスタグ内のエレメント要素を取得
                XmlNodeList nodesElement = getXmlNodes(cstrDeviceXPath);

                // Elements are visited in document order, and each one is turned into at most one
                // table entry.
                foreach (XmlNode nodeElement in nodesElement)
                {
                    // エレメント要素用のXmlDocumentオブジェクト生成
                    System.Xml.XmlDocument xml = new XmlDocument();
                    // The wrapper gets a standalone document whose root is the Element itself,
                    // which is why element classes address their nodes with paths starting at
                    // /Element; this copy is not linked to the device document.
                    xml.LoadXml(nodeElement.OuterXml);

                    // エレメント種別、エレメントID属性を取得し設定
                    UInt32 uType = UInt32.Parse(getAttValue(nodeElement, cstrElementType));
                    // The type text is parsed just above with UInt32.Parse, which throws for text
                    // that is not an unsigned decimal integer (for example "-1" gives
                    // OverflowException) and so ends the whole read; the id stays a string and
                    // becomes the table key.
                    string strId = getAttValue(nodeElement, cstrElementId);

                    // 種別に応じたエレメントインスタンスをハッシュに追加
                    switch (uType)
                    {
                        // Each case compares the parsed number with an enum value cast to UInt32;
                        // for example an Element with type="3" and id="2" reaches the General case
                        // and stores a CfgDvElmtGeneral under the key "2".
                        case (UInt32)DeviceElemantType.Basic:
                            CfgDvElmtBasic oBasic = new CfgDvElmtBasic(xml);
                            // Hashtable.Add throws ArgumentException when a later Element repeats
                            // an id already stored, whatever its type, so ids must be unique
                            // across the whole list for a read to succeed.
                            hs.Add(strId, oBasic);
                            break;

                        case (UInt32)DeviceElemantType.Template:
                            CfgDvElmtTemplate oTemplate = new CfgDvElmtTemplate(xml);
                            hs.Add(strId, oTemplate);
                            break;

                        case (UInt32)DeviceElemantType.General:
                            CfgDvElmtGeneral oGeneral = new CfgDvElmtGeneral(xml);
                            hs.Add(strId, oGeneral);
                            break;

                        case (UInt32)DeviceElemantType.AlarmPlayback:
                            CfgDvElmtAlarmPlayback oAlarmPlayback = new CfgDvElmtAlarmPlayback(xml);
                            hs.Add(strId, oAlarmPlayback);
                            break;

                        case (UInt32)DeviceElemantType.VoiceGuidance:
                            CfgDvElmtVoiceGuidance oVoiceGuidance = new CfgDvElmtVoiceGuidance(xml);
                            hs.Add(strId, oVoiceGuidance);
                            break;

                        case (UInt32)DeviceElemantType.Playback:
                            CfgDvElmtPlayback oPlayback = new CfgDvElmtPlayback(xml);
                            hs.Add(strId, oPlayback);
                            break;

                        case (UInt32)DeviceElemantType.Recording:
                            CfgDvElmtRecording oRecording = new CfgDvElmtRecording(xml);
                            hs.Add(strId, oRecording);
                            break;

                        case (UInt32)DeviceElemantType.Display:
                            CfgDvElmtDisplay oDisplay = new CfgDvElmtDisplay(xml);
                            hs.Add(strId, oDisplay);
                            break;

                        case (UInt32)DeviceElemantType.TimerRecording:
                            CfgDvElmtTimerRecording oTimerRecording = new CfgDvElmtTimerRecording(xml);
                            hs.Add(strId, oTimerRecording);
                            break;

                        case (UInt32)DeviceElemantType.MscPlayback:
                            CfgDvElmtMscPlayback oMscPlayback = new CfgDvElmtMscPlayback(xml);
                            hs.Add(strId, oMscPlayback);
                            break;

                        case (UInt32)DeviceElemantType.TmpJobData:

                            CfgDvElmtTmpJobData oTmpJobData = new CfgDvElmtTmpJobData(xml);
                            hs.Add(strId, oTmpJobData);
                            break;

                        // Values from 101 upward form a separate numeric range from the 1 to 11
                        // group, but the switch treats them the same way, one wrapper class per
                        // value.
                        case (UInt32)DeviceElemantType.CmnGeneral:
                            CfgDvElmtCmnGeneral oCmnGeneral = new CfgDvElmtCmnGeneral(xml);
                            hs.Add(strId, oCmnGeneral);
                            break;

                        case (UInt32)DeviceElemantType.CmnRecording:
                            CfgDvElmtCmnRecording oCmnRecording = new CfgDvElmtCmnRecording(xml);
                            hs.Add(strId, oCmnRecording);
                            break;

                        case (UInt32)DeviceElemantType.CmnDisplay:
                            CfgDvElmtCmnDisplay oCmnDisplay = new CfgDvElmtCmnDisplay(xml);
                            hs.Add(strId, oCmnDisplay);
                            break;

                        case (UInt32)DeviceElemantType.AdmGeneral:
                            CfgDvElmtAdmGeneral oAdmGeneral = new CfgDvElmtAdmGeneral(xml);
                            hs.Add(strId, oAdmGeneral);
                            break;

                        case (UInt32)DeviceElemantType.AdmDisplay:

                            CfgDvElmtAdmDisplay oAdmDisplay = new CfgDvElmtAdmDisplay(xml);
                            hs.Add(strId, oAdmDisplay);
                            break;

                        case (UInt32)DeviceElemantType.AdmSecurity:
                            CfgDvElmtAdmSecurity oAdmSecurity = new CfgDvElmtAdmSecurity(xml);
                            hs.Add(strId, oAdmSecurity);
                            break;

                        case (UInt32)DeviceElemantType.AdmAuthorList:
                            CfgDvElmtAdmAuthorList oAdmAuthorList = new CfgDvElmtAdmAuthorList(xml);
                            hs.Add(strId, oAdmAuthorList);
                            break;

                        case (UInt32)DeviceElemantType.AdmWorktypeList:
                            CfgDvElmtAdmWorktypeList oAdmWorktypeList = new CfgDvElmtAdmWorktypeList(xml);
                            hs.Add(strId, oAdmWorktypeList);
                            break;

                        case (UInt32)DeviceElemantType.AdmFolder:

                            // strName is read again from the Device name attribute here; when it
                            // equals deviceNameDS7000 or deviceNameDS3500 the folder element is
                            // wrapped in CfgDvElmtAdmFolderForDS7000, otherwise in the plain
                            // class, and both are held as CfgDvElmtAdmFolder so the setter's
                            // single cast serves either.
                            if (strName == deviceNameDS7000 || strName == deviceNameDS3500)
                            {
                                CfgDvElmtAdmFolder oAdmFolder = new CfgDvElmtAdmFolderForDS7000(xml);
                                hs.Add(strId, oAdmFolder);
                            }
                            else
                            {
                                CfgDvElmtAdmFolder oAdmFolder = new CfgDvElmtAdmFolder(xml);
                                hs.Add(strId, oAdmFolder);
                            }
                            break;

                        case (UInt32)DeviceElemantType.AdmDictation:
                            CfgDvElmtAdmDictation oAdmDictation = new CfgDvElmtAdmDictation(xml);
                            hs.Add(strId, oAdmDictation);
                            break;

                        case (UInt32)DeviceElemantType.AdmButton:
                            CfgDvElmtAdmButton oAdmButton = new CfgDvElmtAdmButton(xml);
                            hs.Add(strId, oAdmButton);
                            break;

                        case (UInt32)DeviceElemantType.AdmHandsFree:
                            CfgDvElmtAdmHandsFree oAdmHandsFree = new CfgDvElmtAdmHandsFree(xml);
                            hs.Add(strId, oAdmHandsFree);
                            break;

                        case (UInt32)DeviceElemantType.ButtonFunction:
                            CfgDvElmtButtonFunction oButtonFunction = new CfgDvElmtButtonFunction(xml);
                            hs.Add(strId, oButtonFunction);
                            break;
                        // Type 114 has its own wrapper class chosen by the type number alone,
                        // unlike the folder case, which also depends on the device name.
                        case (UInt32)DeviceElemantType.CmnDisplayForDS7000:
                            CfgDvElmtCmnDisplayForDS7000 oCmnDisplayForDS7000 = new CfgDvElmtCmnDisplayForDS7000(xml);
                            hs.Add(strId, oCmnDisplayForDS7000);
                            break;

                        // Types 201 to 203 each map to a separate pedal wrapper class; the device
                        // name plays no part in the choice.
                        case (UInt32)DeviceElemantType.PedalCustom:
                            CfgDvElmtPedalCustom oPedalCustom = new CfgDvElmtPedalCustom(xml);
                            hs.Add(strId, oPedalCustom);
                            break;
                        case (UInt32)DeviceElemantType.PedalCustomForRS31:
                            CfgDvElmtPedalCustomForRS31 oXRS31 = new CfgDvElmtPedalCustomForRS31(xml);
                            hs.Add(strId, oXRS31);
                            break;
                        case (UInt32)DeviceElemantType.PedalCustomForRS32:
                            CfgDvElmtPedalCustomForRS32 oXRS32 = new CfgDvElmtPedalCustomForRS32(xml);
                            hs.Add(strId, oXRS32);
                            break;

                        // Types 301 to 305 follow the same pattern: one wrapper class per value,
                        // keyed by the id text.
                        case (UInt32)DeviceElemantType.DRCustomize:
                            CfgDvElmtDRCustomize oDRCustomize = new CfgDvElmtDRCustomize(xml);
                            hs.Add(strId, oDRCustomize);
                            break;
                        case (UInt32)DeviceElemantType.DRAppCtrl:
                            CfgDvElmtDRAppCtrl oDRAppCtrl = new CfgDvElmtDRAppCtrl(xml);
                            hs.Add(strId, oDRAppCtrl);
                            break;
                        case (UInt32)DeviceElemantType.DRDirectrec:
                            CfgDvElmtDRDirectrec oDRDirectrec = new CfgDvElmtDRDirectrec(xml);
                            hs.Add(strId, oDRDirectrec);
                            break;
                        case (UInt32)DeviceElemantType.DRGlobal:
                             CfgDvElmtDRGlobal oDRGlobal = new CfgDvElmtDRGlobal(xml);
                            hs.Add(strId, oDRGlobal);
                            break;
                        case (UInt32)DeviceElemantType.DRTemplateApp:
                            CfgDvElmtDRTemplateApp oDRTemplateApp = new CfgDvElmtDRTemplateApp(xml);
                            hs.Add(strId, oDRTemplateApp);
                            break;

                        // A type number with no case is skipped, so that Element is absent from
                        // the table; assigning the same table back then writes no Element for it.
                        default:
                            continue;
                    }
                }

                // The returned table is not linked to the XML, so adding, removing or editing
                // entries has no effect until the table is assigned to this property.
                return hs;
            }
            // Rebuilds the ElementList contents from the table values alone, because the keys are
            // never read; Hashtable enumeration order is unspecified, so the written Element order
            // can differ from the order the getter read.
            set
            {
                ///　エレメントリストハッシュ
                Hashtable hs = new Hashtable();

                // パラメータをハッシュに変換
                hs = value;

                // エレメント要素リスト格納用Xmlオブジェクト
                System.Xml.XmlElement element;

                // デバイス内のエレメントリストノード
                XmlNode nodeList = getXmlNode(cstrDeviceListXPath);

                // 子ドキュメントオブジェクトの取得
                XmlDocument xml = nodeList.OwnerDocument;

                // 一度、子ノードをすべて削除する。
                removeChild(ref nodeList);

                // name定義用のCfgElementBaseオブジェクト
                CfgDvElement oElementBase;

                // デバイスノード内にエレメント要素リストを作成
                //エレメント情報の数の分尋ねて、エレメント種別に応じたエレメントをデバイス内に出力する
                foreach (DictionaryEntry Ie in hs)
                {
                    // Every value must be a CfgDvElement or this cast throws InvalidCastException;
                    // the type and id attributes come from the object's uiType and uiId, so an
                    // entry stored under a different key is still written with its uiId.
                    oElementBase = (CfgDvElement)Ie.Value;

                    // The new node is created by the list node's owner document because
                    // XmlNode.AppendChild throws when given a node created by another document.
                    element = xml.CreateElement(cstrTagElement);
                    // Example: an object with uiType 111 and uiId 12 yields <Element type="111"
                    // id="12">, with its content filled in by the matching case below.
                    element.SetAttribute(cstrElementType, oElementBase.uiType.ToString());
                    element.SetAttribute(cstrElementId, oElementBase.uiId.ToString());

                    // キャスト変換
                    switch (oElementBase.uiType)
                    {
                        // Each case copies the inner XML of the wrapper document's first child, so
                        // attributes on that node other than the type and id set above are not
                        // carried over; a cast throws if the object's class does not match its
                        // uiType, and a uiType with no case leaves the Element holding just its
                        // two attributes, which is still appended.
                        case (UInt32)DeviceElemantType.Basic:
                            CfgDvElmtBasic oBasic = (CfgDvElmtBasic)oElementBase;
                            element.InnerXml = oBasic.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.Template:
                            CfgDvElmtTemplate oTemplate = (CfgDvElmtTemplate)oElementBase;
                            element.InnerXml = oTemplate.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.General:
                            CfgDvElmtGeneral oGeneral = (CfgDvElmtGeneral)oElementBase;
                            element.InnerXml = oGeneral.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.AlarmPlayback:
                            CfgDvElmtAlarmPlayback oAlarmPlayback = (CfgDvElmtAlarmPlayback)oElementBase;
                            element.InnerXml = oAlarmPlayback.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.VoiceGuidance:
                            CfgDvElmtVoiceGuidance oVoiceGuidance = (CfgDvElmtVoiceGuidance)oElementBase;
                            element.InnerXml = oVoiceGuidance.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.Playback:
                            CfgDvElmtPlayback oPlayback = (CfgDvElmtPlayback)oElementBase;
                            element.InnerXml = oPlayback.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.Recording:
                            CfgDvElmtRecording oRecording = (CfgDvElmtRecording)oElementBase;
                            element.InnerXml = oRecording.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.Display:
                            CfgDvElmtDisplay oDisplay = (CfgDvElmtDisplay)oElementBase;
                            element.InnerXml = oDisplay.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.TimerRecording:
                            CfgDvElmtTimerRecording oTimerRecording = (CfgDvElmtTimerRecording)oElementBase;
                            element.InnerXml = oTimerRecording.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.MscPlayback:
                            CfgDvElmtMscPlayback oMscPlayback = (CfgDvElmtMscPlayback)oElementBase;
                            element.InnerXml = oMscPlayback.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.TmpJobData:
                            CfgDvElmtTmpJobData oTmpJobData = (CfgDvElmtTmpJobData)oElementBase;
                            element.InnerXml = oTmpJobData.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.CmnGeneral:
                            CfgDvElmtCmnGeneral oCmnGeneral = (CfgDvElmtCmnGeneral)oElementBase;
                            element.InnerXml = oCmnGeneral.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.CmnRecording:
                            CfgDvElmtCmnRecording oCmnRecording = (CfgDvElmtCmnRecording)oElementBase;
                            element.InnerXml = oCmnRecording.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.CmnDisplay:
                            CfgDvElmtCmnDisplay oCmnDisplay = (CfgDvElmtCmnDisplay)oElementBase;
                            element.InnerXml = oCmnDisplay.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.AdmGeneral:
                            CfgDvElmtAdmGeneral oAdmGeneral = (CfgDvElmtAdmGeneral)oElementBase;
                            element.InnerXml = oAdmGeneral.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.AdmDisplay:
                            CfgDvElmtAdmDisplay oAdmDisplay = (CfgDvElmtAdmDisplay)oElementBase;
                            element.InnerXml = oAdmDisplay.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.AdmSecurity:
                            CfgDvElmtAdmSecurity oAdmSecurity = (CfgDvElmtAdmSecurity)oElementBase;
                            element.InnerXml = oAdmSecurity.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.AdmAuthorList:
                            CfgDvElmtAdmAuthorList oAdmAuthorList = (CfgDvElmtAdmAuthorList)oElementBase;
                            element.InnerXml = oAdmAuthorList.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.AdmWorktypeList:
                            CfgDvElmtAdmWorktypeList oAdmWorktypeList = (CfgDvElmtAdmWorktypeList)oElementBase;
                            element.InnerXml = oAdmWorktypeList.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.AdmFolder:
                            // One cast covers both folder classes the getter can produce, since
                            // the device-specific class derives from CfgDvElmtAdmFolder.
                            CfgDvElmtAdmFolder oAdmFolder = (CfgDvElmtAdmFolder)oElementBase;
                            element.InnerXml = oAdmFolder.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.AdmDictation:
                            CfgDvElmtAdmDictation oAdmDictation = (CfgDvElmtAdmDictation)oElementBase;
                            element.InnerXml = oAdmDictation.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.AdmButton:
                            CfgDvElmtAdmButton oAdmButton = (CfgDvElmtAdmButton)oElementBase;
                            element.InnerXml = oAdmButton.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.AdmHandsFree:
                            CfgDvElmtAdmHandsFree oAdmHandsFree = (CfgDvElmtAdmHandsFree)oElementBase;
                            element.InnerXml = oAdmHandsFree.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.ButtonFunction:
                            CfgDvElmtButtonFunction oButtonFunction = (CfgDvElmtButtonFunction)oElementBase;
                            element.InnerXml = oButtonFunction.XML.FirstChild.InnerXml;
                            break;
                        case (UInt32)DeviceElemantType.CmnDisplayForDS7000:
                            CfgDvElmtCmnDisplayForDS7000 oCmnDisplayForDS7000 = (CfgDvElmtCmnDisplayForDS7000)oElementBase;
                            element.InnerXml = oCmnDisplayForDS7000.XML.FirstChild.InnerXml;
                            break;

                        case (UInt32)DeviceElemantType.PedalCustom:
                            CfgDvElmtPedalCustom oPedalCustom = (CfgDvElmtPedalCustom)oElementBase;
                            element.InnerXml = oPedalCustom.XML.FirstChild.InnerXml;
                            break;
                        case (UInt32)DeviceElemantType.PedalCustomForRS31:
                            CfgDvElmtPedalCustomForRS31 oXRS31 = (CfgDvElmtPedalCustomForRS31)oElementBase;
                            element.InnerXml = oXRS31.XML.FirstChild.InnerXml;
                            break;
                        case (UInt32)DeviceElemantType.PedalCustomForRS32:
                            CfgDvElmtPedalCustomForRS32 oXRS32 = (CfgDvElmtPedalCustomForRS32)oElementBase;
                            element.InnerXml = oXRS32.XML.FirstChild.InnerXml;
                            break;
                        case (UInt32)DeviceElemantType.DRCustomize:
                            CfgDvElmtDRCustomize oDRCustomize = (CfgDvElmtDRCustomize)oElementBase;
                            element.InnerXml = oDRCustomize.XML.FirstChild.InnerXml;
                            break;
                        case (UInt32)DeviceElemantType.DRAppCtrl:
                            CfgDvElmtDRAppCtrl oDRAppCtrl = (CfgDvElmtDRAppCtrl)oElementBase;
                            element.InnerXml = oDRAppCtrl.XML.FirstChild.InnerXml;
                            break;
                        case (UInt32)DeviceElemantType.DRDirectrec:
                            CfgDvElmtDRDirectrec oDRDirectrec = (CfgDvElmtDRDirectrec)oElementBase;
                            element.InnerXml = oDRDirectrec.XML.FirstChild.InnerXml;
                            break;
                        case (UInt32)DeviceElemantType.DRGlobal:
                            CfgDvElmtDRGlobal oDRGlobal = (CfgDvElmtDRGlobal)oElementBase;
                            element.InnerXml = oDRGlobal.XML.FirstChild.InnerXml;
                            break;
                        case (UInt32)DeviceElemantType.DRTemplateApp:
                            CfgDvElmtDRTemplateApp oDRTemplateApp = (CfgDvElmtDRTemplateApp)oElementBase;
                            element.InnerXml = oDRTemplateApp.XML.FirstChild.InnerXml;
                            break;
                    }

                    // デバイスノードに追加
                    nodeList.AppendChild(element);
                }
            }
        }
        #endregion

        #region private メソッド

        /// <summary>
        /// XML暗号化
        /// </summary>
        /// <returns>処理結果</returns>
        internal bool Encrypt()
        {
            // Returns true without changing anything unless the device name equals one of the five
            // constants compared here, three of them inherited; String.Compare is case-sensitive,
            // so a name that differs only in letter case counts as unlisted.
            if (String.Compare(strName, ModelNameDS5000) != 0 &&
                String.Compare(strName, ModelNameDS3400) != 0 &&
                String.Compare(strName, deviceNameDS7000) != 0 &&
                String.Compare(strName, deviceNameDS3500) != 0 &&
                String.Compare(strName, ModelNameDS5500) != 0)
            {
                return true;

            }
            // Selects the PINcode child of the Element whose id attribute is 6, within the device
            // document.
            string xPath = "Device/ElementList/Element[@id=6]/PINcode";
            string pinCode = getValue(xPath);

            // A missing or empty PIN is left as it is, and the method goes on to the folder
            // passwords.
            if (!string.IsNullOrEmpty(pinCode))
            {
                try
                {
                    // A false from ExecEncrypt, a false from setValue, or any exception ends the
                    // method with false; changes already made to the document are not undone.
                    Cryptogram objCrypto = new Cryptogram();

                    string strEncrypted;
                    if (!objCrypto.ExecEncrypt(pinCode, out strEncrypted))
                    {
                        return false;
                    }


                    // The ciphertext replaces the plain PIN in the device XML, so from here on
                    // this node holds the encrypted form.
                    if (!setValue(xPath, strEncrypted))
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }

            // Second pass: each Folder under the Element whose id is 9 has its Password text
            // encrypted in place.
            xPath = "Device/ElementList/Element[@id=9]/FolderDesign/FolderList/Folder";
            XmlNodeList nodeList = getXmlNodes(xPath);
            // Only a null result fails here; a list with no matching Folder nodes skips the loop,
            // and the method returns true.
            if (nodeList == null)
            {
                return false;
            }
            foreach(XmlNode node in nodeList)
            {
                XmlNode password = node.SelectSingleNode("Password");
                // A Folder without a Password child stops the method with false, leaving the PIN
                // and any earlier folders already encrypted.
                if (password == null)
                {
                    return false;
                }
                // Empty passwords stay empty rather than being encrypted.
                if (!string.IsNullOrEmpty(password.InnerText))
                {
                    try
                    {
                        Cryptogram objCrypto = new Cryptogram();

                        string strEncrypted;
                        if (!objCrypto.ExecEncrypt(password.InnerText, out strEncrypted))
                        {
                            return false;
                        }

                        // Assigning InnerText on the selected node changes the device document
                        // directly, without going through setValue.
                        password.InnerText = strEncrypted;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }
            // Reached when every non-empty value was converted, or when no value needed
            // converting.
            return true;
        }

        /// <summary>
        /// XML復号化
        /// </summary>
        /// <returns>処理結果</returns>
        internal bool Decrypt()
        {
            // Mirrors Encrypt with the same name check, paths and failure rules, but calls
            // ExecDecrypt; neither method records whether the values are currently encrypted, so
            // every Encrypt must be matched by exactly one Decrypt to get plain text back.
            if (String.Compare(strName, ModelNameDS5000) != 0 &&
                String.Compare(strName, ModelNameDS3400) != 0 &&
                String.Compare(strName, deviceNameDS7000) != 0 &&
                String.Compare(strName, deviceNameDS3500) != 0 &&
                String.Compare(strName, ModelNameDS5500) != 0)
            {
                return true;

            }

            // Uses the same PINcode path as Encrypt, so the node encrypted there is the one
            // restored here.
            string xPath = "Device/ElementList/Element[@id=6]/PINcode";
            string pinCode = getValue(xPath);
            if (!string.IsNullOrEmpty(pinCode))
            {
                try
                {
                    Cryptogram objCrypto = new Cryptogram();

                    string strDecryptedString;
                    if (!objCrypto.ExecDecrypt(pinCode, out strDecryptedString))
                    {
                        return false;
                    }

                    // The decrypted PIN overwrites the stored ciphertext; a false from setValue
                    // aborts the method with the folder passwords still unchanged.
                    if (!setValue(xPath, strDecryptedString))
                    {
                        return false;
                    }
                }
                catch (Exception)
                {
                    return false;
                }
            }

            xPath = "Device/ElementList/Element[@id=9]/FolderDesign/FolderList/Folder";
            XmlNodeList nodeList = getXmlNodes(xPath);
            // As in Encrypt, only a null node list fails; an empty one leaves the folder step with
            // nothing to do.
            if (nodeList == null)
            {
                return false;
            }
            foreach(XmlNode node in nodeList)
            {
                XmlNode password = node.SelectSingleNode("Password");
                // A missing Password child fails the whole call even when earlier folders have
                // already been decrypted in place.
                if (password == null)
                {
                    return false;
                }
                if (!string.IsNullOrEmpty(password.InnerText))
                {
                    try
                    {
                        Cryptogram objCrypto = new Cryptogram();

                        string strDecrypted;
                        if (!objCrypto.ExecDecrypt(password.InnerText, out strDecrypted))
                        {
                            return false;
                        }

                        // The decrypted password is written straight into the node, replacing the
                        // ciphertext in the device document.
                        password.InnerText = strDecrypted;
                    }
                    catch (Exception)
                    {
                        return false;
                    }
                }
            }

            // True means every non-empty PIN and password was decrypted, or that none needed it.
            return true;
        }
        #endregion

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xmlDoc">ドキュメントオブジェクト</param>
        public CfgDvDevice(XmlDocument xmlDoc)
            : base(xmlDoc) { }

    }
}
