/*
 * Exposes the LCD display-area and LED-color options of one configuration element as typed
 * properties over an XmlDocument. It reads and writes through the base class's getValue,
 * getUintValue and setValue, using absolute XPaths under /Element. The upper, middle and lower
 * areas and the LEDColor block each carry group, fixed and transferLock attributes plus value
 * elements, and each value element holds its own transferValue attribute. GetApplyItems pairs
 * every property name with the control that edits it, ConvertLedColorUintToOption turns a stored
 * color number into the LedColor enum, and ApplyMerge defers wholly to the base merge.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// LCD表示指定
    /// 見出し	   	システム／情報登録					
    /// </summary>
    public class CfgDvElmtAdmDisplay : CfgDvElement
    {
        #region メンバ変数
        /// <summary>
        /// 上部領域制御グループ XPath
        /// </summary>
        private const string strUpperAreaGroupXPath =
                "/Element/UpperArea/@group";
        /// <summary>
        /// 上部領域指定 XPath
        /// </summary>
        private const string strUpperAreaUserXPath =
                "/Element/UpperArea/@fixed";

        /// <summary>
        /// 上部領域 XPath
        /// </summary>
        private const string strUpperAreaXPath = "/Element/UpperArea/Value";
        /// <summary>
        /// 中部領域制御グループ XPath
        /// </summary>
        private const string strMiddleAreaGroupXPath =
                "/Element/MiddleArea/@group";

        /// <summary>
        /// 中部領域指定 XPath
        /// </summary>
        private const string strMiddleAreaUserXPath =
                "/Element/MiddleArea/@fixed";

        /// <summary>
        /// 中部領域 XPath
        /// </summary>
        private const string strMiddleAreaXPath =
                "/Element/MiddleArea/Value";

        /// <summary>
        /// 下部領域制御グループ XPath
        /// </summary>
        private const string strLowerAreaGroupXPath =
                "/Element/LowerArea/@group";
        /// <summary>
        /// 下部領域指定 XPath
        /// </summary>
        private const string strLowerAreaUserXPath =
                "/Element/LowerArea/@fixed";

        /// <summary>
        /// 下部領域 XPath
        /// </summary>
        private const string strLowerAreaXPath = "/Element/LowerArea/Value";
        /// <summary>
        /// 録音中LED点灯色グループ XPath
        /// </summary>
        private const string LedColorGroupXPath =
           "/Element/LEDColor/@group";

        /// <summary>
        /// 録音中LED点灯色フィックス XPath
        /// </summary>
        private const string LedColorUserXPath =
           "/Element/LEDColor/@fixed";

        /// <summary>
        /// 上書き録音中 XPath
        /// </summary>
        private const string LedColorOverwriteRecXPath =
            "/Element/LEDColor/OverwriteREC";

        /// <summary>
        /// 追加録音中 XPath
        /// </summary>
        private const string LedColorInsertRecXPath =
            "/Element/LEDColor/InsertREC";

        /// <summary>
        /// 再生中色 XPath
        /// </summary>
        private const string LedColorPlayXPath =
            "/Element/LEDColor/PLAY";

        /// <summary>
        /// 上部領域転送値指定 XPath
        /// </summary>
        private const string strUpperAreaTransferValueXPath =
                "/Element/UpperArea/Value/@transferValue";
        /// <summary>
        /// 下部領域転送値指定 XPath
        /// </summary>
        private const string strLowerAreaTransferValueXPath =
                "/Element/LowerArea/Value/@transferValue";
        /// <summary>
        /// 中部領域転送値指定 XPath
        /// </summary>
        private const string strMiddleAreaTransferValueXPath =
                "/Element/MiddleArea/Value/@transferValue";
        /// <summary>
        /// 上書き録音中転送値 XPath
        /// </summary>
        private const string LedColorOverwriteRecTransferValueXPath =
            "/Element/LEDColor/OverwriteREC/@transferValue";
        /// <summary>
        /// 追加録音中転送値 XPath
        /// </summary>
        private const string LedColorInsertRecTransferValueXPath =
            "/Element/LEDColor/InsertREC/@transferValue";
        /// <summary>
        /// 再生中色転送値 XPath
        /// </summary>
        private const string LedColorPlayTransferValueXPath =
            "/Element/LEDColor/PLAY/@transferValue";

        /// <summary>
        /// 上部領域転送ロック XPath
        /// </summary>
        private const string strUpperAreaTransferLockXPath =
                "/Element/UpperArea/@transferLock";
        /// <summary>
        /// 下部領域転送ロック XPath
        /// </summary>
        private const string strLowerAreaTransferLockXPath =
                "/Element/LowerArea/@transferLock";
        /// <summary>
        /// 中部領域転送ロック XPath
        /// </summary>
        private const string strMiddleAreaTransferLockXPath =
                "/Element/MiddleArea/@transferLock";

        /// <summary>
        /// 録音中LED点灯色転送ロック XPath
        /// </summary>
        private const string LedColorTransferLockXPath =
           "/Element/LEDColor/@transferLock";


        #endregion メンバ変数

        #region アクセッサ
        /// <summary>
        ///  アクセサ：上部領域制御グループ
        /// </summary>
        public string strUpperAreaGroup
        {
            // The group attribute comes back as raw text through getValue, with no numeric
            // conversion, so the caller gets whatever string the document holds.
            get
            {
                return getValue(strUpperAreaGroupXPath);
            }
            set
            {
                // Writes the string unchanged onto the UpperArea element's group attribute; the
                // middle, lower and LED-color group properties follow the same pattern with their
                // own XPaths.
                setValue(strUpperAreaGroupXPath, value);
            }
        }

        /// <summary>
        ///  アクセサ：上部領域ユーザ
        /// </summary>
        public string strUpperAreaUser
        {
            get
            {
                // The fixed attribute is read as a string, like the group attribute, from the same
                // UpperArea element.
                return getValue(strUpperAreaUserXPath);
            }
            set
            {
                setValue(strUpperAreaUserXPath, value);
            }
        }

        /// <summary>
        ///  アクセサ：上部領域転送ロック状態
        /// </summary>
        public uint uiUpperAreaTransferLock
        {
            get
            {
                // transferLock is read as an unsigned number through getUintValue, and it sits on
                // UpperArea itself rather than on its Value child.
                return getUintValue(strUpperAreaTransferLockXPath);
            }
            set
            {
                // Stored as decimal text, so setting 1 writes the attribute text "1"; every uint
                // setter in this class uses the same value.ToString() form.
                setValue(strUpperAreaTransferLockXPath, value.ToString());
            }
        }

        /// <summary>
        ///  アクセサ：上部領域
        /// </summary>
        public uint uiUpperArea
        {
            get
            {
                // The area's number is the text of the Value child element, while its transfer
                // value is an attribute on that same element, so uiUpperArea and
                // uiUpperAreaTransferValue address one node.
                return getUintValue(strUpperAreaXPath);
            }
            set
            {
                setValue(strUpperAreaXPath, value.ToString());
            }
        }

        /// <summary>
        ///  アクセサ：上部領域転送値
        /// </summary>
        public uint uiUpperAreaTransferValue
        {
            get
            {
                // Reads the transferValue attribute of UpperArea/Value, which lies beside the
                // element text that uiUpperArea reads, not inside it.
                return getUintValue(strUpperAreaTransferValueXPath);
            }
            set
            {
                // Rewriting this attribute leaves the Value element's text untouched, so the area
                // value and the transfer value can differ.
                setValue(strUpperAreaTransferValueXPath, value.ToString());
            }
        }

        /// <summary>
        ///  アクセサ：中部領域制御グループ
        /// </summary>
        public string strMiddleAreaGroup
        {
            get
            {
                return getValue(strMiddleAreaGroupXPath);
            }
            set
            {
                setValue(strMiddleAreaGroupXPath, value);
            }
        }
        /// <summary>
        ///  アクセサ：中部領域ユーザ
        /// </summary>
        public string strMiddleAreaUser
        {
            get
            {
                return getValue(strMiddleAreaUserXPath);
            }
            set
            {
                setValue(strMiddleAreaUserXPath, value);
            }
        }

        /// <summary>
        ///  アクセサ：中部領域転送ロック状態
        /// </summary>
        public uint uiMiddleAreaTransferLock
        {
            get
            {
                // The middle area repeats the upper area's layout: lock, group and fixed on
                // MiddleArea, with the number and its transfer value on MiddleArea/Value.
                return getUintValue(strMiddleAreaTransferLockXPath);
            }
            set
            {
                setValue(strMiddleAreaTransferLockXPath, value.ToString());
            }
        }
        /// <summary>
        ///  アクセサ：中部領域
        /// </summary>
        public uint uiMiddleArea
        {
            get
            {
                // Reads the MiddleArea/Value element text as an unsigned number, in the same way
                // as the upper area.
                return getUintValue(strMiddleAreaXPath);
            }
            set
            {
                setValue(strMiddleAreaXPath, value.ToString());
            }
        }

        /// <summary>
        ///  アクセサ：中部領域転送値
        /// </summary>
        public uint uiMiddleAreaTransferValue
        {
            get
            {
                return getUintValue(strMiddleAreaTransferValueXPath);
            }
            set
            {
                setValue(strMiddleAreaTransferValueXPath, value.ToString());
            }
        }

        /// <summary>
        ///  アクセサ：下部領域制御グループ
        /// </summary>
        public string strLowerAreaGroup
        {
            get
            {
                return getValue(strLowerAreaGroupXPath);
            }
            set
            {
                setValue(strLowerAreaGroupXPath, value);
            }
        }
        /// <summary>
        ///  アクセサ：下部領域ユーザ
        /// </summary>
        public string strLowerAreaUser
        {
            get
            {
                return getValue(strLowerAreaUserXPath);
            }
            set
            {
                setValue(strLowerAreaUserXPath, value);
            }
        }

        /// <summary>
        ///  アクセサ：下部領域転送ロック状態
        /// </summary>
        public uint uiLowerAreaTransferLock
        {
            get
            {
                // The lower area follows the same layout under LowerArea, with transferLock on the
                // area element.
                return getUintValue(strLowerAreaTransferLockXPath);
            }
            set
            {
                setValue(strLowerAreaTransferLockXPath, value.ToString());
            }
        }
        /// <summary>
        ///  アクセサ：下部領域
        /// </summary>
        public uint uiLowerArea
        {
            get
            {
                // The lower area's number is the text of LowerArea/Value; its transfer value is
                // the attribute read just below.
                return getUintValue(strLowerAreaXPath);
            }
            set
            {
                setValue(strLowerAreaXPath, value.ToString());
            }
        }

        /// <summary>
        ///  アクセサ：下部領域転送値
        /// </summary>
        public uint uiLowerAreaTransferValue
        {
            get
            {
                return getUintValue(strLowerAreaTransferValueXPath);
            }
            set
            {
                setValue(strLowerAreaTransferValueXPath, value.ToString());
            }
        }
        /// <summary>
        ///  アクセサ：LED色制御グループ
        /// </summary>
        public string LedColorGroup
        {
            get
            {
                // The LED color block keeps its group attribute on the LEDColor element, parallel
                // to the display areas.
                return getValue(LedColorGroupXPath);
            }
            set
            {
                setValue(LedColorGroupXPath, value);
            }
        }
        /// <summary>
        ///  アクセサ：LED色ユーザ
        /// </summary>
        public string LedColorUser
        {
            get
            {
                return getValue(LedColorUserXPath);
            }
            set
            {
                setValue(LedColorUserXPath, value);
            }
        }

        /// <summary>
        ///  アクセサ：LED色転送ロック状態
        /// </summary>
        public uint LedColorTransferLock
        {
            get
            {
                // One transferLock attribute on LEDColor covers all three colors (overwrite
                // recording, insert recording and playback), whereas each display area has its own
                // lock.
                return getUintValue(LedColorTransferLockXPath);
            }
            set
            {
                setValue(LedColorTransferLockXPath, value.ToString());
            }
        }
        /// <summary>
        ///  アクセサ：上書き録音中
        /// </summary>
        public uint LedColorOverwriteRec
        {
            get
            {
                // Reads the text of the OverwriteREC child as a color number, which
                // ConvertLedColorUintToOption can translate into a LedColor.
                return getUintValue(LedColorOverwriteRecXPath);
            }
            set
            {
                setValue(LedColorOverwriteRecXPath, value.ToString());
            }
        }

        /// <summary>
        ///  アクセサ：上書き録音中転送値
        /// </summary>
        public uint LedColorOverwriteRecTransferValue
        {
            get
            {
                // The transfer value for the overwrite-recording color is an attribute on the
                // OverwriteREC element itself.
                return getUintValue(LedColorOverwriteRecTransferValueXPath);
            }
            set
            {
                setValue(LedColorOverwriteRecTransferValueXPath, value.ToString());
            }
        }
        /// <summary>
        ///  アクセサ：追加録音中
        /// </summary>
        public uint LedColorInsertRec
        {
            get
            {
                // The insert-recording color is the InsertREC element text, read in the same way
                // as OverwriteREC.
                return getUintValue(LedColorInsertRecXPath);
            }
            set
            {
                setValue(LedColorInsertRecXPath, value.ToString());
            }
        }

        /// <summary>
        ///  アクセサ：追加録音中転送値
        /// </summary>
        public uint LedColorInsertRecTransferValue
        {
            get
            {
                // The transferValue attribute of InsertREC, paired with the element text read by
                // LedColorInsertRec.
                return getUintValue(LedColorInsertRecTransferValueXPath);
            }
            set
            {
                setValue(LedColorInsertRecTransferValueXPath, value.ToString());
            }
        }
        /// <summary>
        ///  アクセサ：再生中
        /// </summary>
        public uint LedColorPlay
        {
            get
            {
                // The playback color is the text of the PLAY child of LEDColor.
                return getUintValue(LedColorPlayXPath);
            }
            set
            {
                setValue(LedColorPlayXPath, value.ToString());
            }
        }

        /// <summary>
        ///  アクセサ：再生中転送値
        /// </summary>
        public uint LedColorPlayTransferValue
        {
            get
            {
                // The transferValue attribute of PLAY, which shares its element with LedColorPlay.
                return getUintValue(LedColorPlayTransferValueXPath);
            }
            set
            {
                setValue(LedColorPlayTransferValueXPath, value.ToString());
            }
        }
        #endregion アクセッサ

        #region メソッド
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="xmlDoc"></param>
        public CfgDvElmtAdmDisplay(XmlDocument xmlDoc)
            :base (xmlDoc)
        {
        }

        /// <summary>
        /// LED色変換 uint変換
        /// </summary>
        /// <param name="input">入力値</param>
        /// <param name="output">戻り値</param>
        /// <returns>true: 正常、false：失敗</returns>
        public bool ConvertLedColorUintToOption
            (uint input, ref LedColor output)
        {
            // Starts as success; only the final else branch, reached when the input matches none
            // of the six color kinds, clears it.
            bool fRes = true;
            // Tests the input against each FuncEvent.LedColorKind member cast to uint in turn, so
            // an input equal to (uint)LedColorKind.Blue sets output to LedColor.Blue and returns
            // true.
            if (input == (uint)FuncEvent.LedColorKind.Off)
            {
                output = LedColor.Off;
            }
            else if (input == (uint)FuncEvent.LedColorKind.Red)
            {
                output = LedColor.Red;
            }
            else if (input == (uint)FuncEvent.LedColorKind.Blue)
            {
                output = LedColor.Blue;
            }
            else if (input == (uint)FuncEvent.LedColorKind.Green)
            {
                output = LedColor.Green;
            }
            else if (input == (uint)FuncEvent.LedColorKind.Orange)
            {
                output = LedColor.Orange;
            }
            else if (input == (uint)FuncEvent.LedColorKind.Yellow)
            {
                output = LedColor.Yellow;
            }
            else
            {
                // An unmatched number leaves output untouched; because it is passed by ref, the
                // caller's earlier LedColor value survives, and only the false return reports the
                // miss.
                fRes = false;
            }
            // The first matching branch decides the result, and no exception is thrown for any
            // input.
            return fRes;
        }

        /// <summary>
        /// Builds a new table on each call that maps a property name of this class to the name of
        /// the control that edits it; keys are plain strings, so they must spell the property
        /// identifiers exactly.
        /// </summary>
        protected override Hashtable GetApplyItems ()
        {
            Hashtable htmgr = new Hashtable ();
            // A display area's value and its transfer value both map to one combo box, so a single
            // control stands for the Value text and its transferValue attribute.
            htmgr.Add ("uiUpperArea", "cobUpper");
            htmgr.Add ("uiUpperAreaTransferValue", "cobUpper");
            // An area's group and transferLock both map to one lock check box, tying the grouping
            // attribute to the lock state.
            htmgr.Add ("strUpperAreaGroup", "chkUpperLock");
            htmgr.Add ("uiUpperAreaTransferLock", "chkUpperLock");
            htmgr.Add ("uiMiddleArea", "cobMiddle");
            htmgr.Add ("uiMiddleAreaTransferValue", "cobMiddle");
            htmgr.Add ("strMiddleAreaGroup", "chkMiddleLock");
            htmgr.Add ("uiMiddleAreaTransferLock", "chkMiddleLock");
            htmgr.Add ("uiLowerArea", "cobLower");
            htmgr.Add ("uiLowerAreaTransferValue", "cobLower");
            htmgr.Add ("strLowerAreaGroup", "chkLowerLock");
            htmgr.Add ("uiLowerAreaTransferLock", "chkLowerLock");
            // Hashtable.Add throws ArgumentException on a repeated key, so each property name may
            // appear only once, while control names may repeat as they do here.
            htmgr.Add ("LedColorGroup", "chkLedColorLock");
            htmgr.Add ("LedColorTransferLock", "chkLedColorLock");
            // The three LED color entries use the same value-plus-transfer-value pairing as the
            // display areas.
            htmgr.Add ("LedColorOverwriteRec", "cboLedOverwriteRec");
            htmgr.Add ("LedColorOverwriteRecTransferValue", "cboLedOverwriteRec");
            htmgr.Add ("LedColorInsertRec", "cboLedInsertRec");
            htmgr.Add ("LedColorInsertRecTransferValue", "cboLedInsertRec");
            htmgr.Add ("LedColorPlay", "cboLedPlay");
            htmgr.Add ("LedColorPlayTransferValue", "cboLedPlay");
            return htmgr;
        }

        public override bool ApplyMerge (CfgElementBase oSrc, Hashtable masterKey)
        {
            // Adds no behavior of its own; the result of base.ApplyMerge is returned unchanged.
            bool fRes = base.ApplyMerge (oSrc, masterKey);
            return fRes;
        }
        #endregion メソッド
    }
}
