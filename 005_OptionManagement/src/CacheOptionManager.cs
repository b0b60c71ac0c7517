/*
 * Edits options on a working copy and records a change event for each successful Set, Add or
 * Remove, so the events can be delivered together later. Each method here calls the base
 * implementation and passes its Return to Queue, which records an OptionManagerEventArgs only on
 * retSuccess. The methods use new rather than override, so a call through a base-typed reference
 * runs the base version and records no event. DelOdProfileData drops the profile data, the default
 * data and the recorded events together.
 */
using System.Collections;
using System.Xml;

namespace OptionManagement
{
    /// <summary>
    /// 一括編集用のオプション情報 (OptionManager.CreateCache で作成し、ApplyCache で保存する)
    /// 変更通知は保存時にまとめて通知するため、ここでは記録だけ行う。
    /// </summary>
    public class CacheOptionManager : IOptionManager
    {
        /// <summary>
        /// Events are kept in the order the edits succeeded.
        /// </summary>
        private ArrayList _arrEvent = new ArrayList();     //!< 保存時に通知する変更イベント

        /// <summary>
        /// 保存時に通知する変更イベント (OptionManagerEventArgs)
        /// </summary>
        public ArrayList arrEvent
        {
            // Returns the live list, not a copy, so a caller that clears or adds to it changes
            // what will be delivered.
            get { return _arrEvent; }
        }

        /// <summary>
        /// 編集中のプロファイル
        /// </summary>
        public XmlDocument odProfile
        {
            // Returns null when no profile has been set or after DelOdProfileData.
            get { return odProfileData == null ? null : odProfileData.XML; }
            // Each assignment wraps the document in a new OdProfileData and replaces the previous
            // one.
            set { odProfileData = new OdProfileData(value); }
        }

        /// <summary>
        /// デフォルトプロファイルを設定する
        /// </summary>
        public void SetOdDefaultData(XmlDocument xDoc)
        {
            odDefaultData = new OdDefaultData(xDoc);
        }

        /// <summary>
        /// モジュール種別を設定する
        /// </summary>
        public void Initialize(uint uiModelType, ModuleType emSysMode)
        {
            uiModelType_ = uiModelType;
            emSysMode_ = emSysMode;
        }

        /// <summary>
        /// 記録した変更イベントを消去する
        /// </summary>
        public void ClearEvent()
        {
            // Only the events are cleared; the profile and default data stay in place.
            _arrEvent.Clear();
        }

        /// <summary>
        /// 編集中のプロファイルを破棄する
        /// </summary>
        public void DelOdProfileData()
        {
            odProfileData = null;
            odDefaultData = null;
            _arrEvent.Clear();
        }

        public new Return SetCfgFdFolder(CfgFdFolder clsObj)
        {
            return Queue(base.SetCfgFdFolder(clsObj), OptionManagerEventArgs.ChangeDataType.CfgFdFolder, OptionManagerEventArgs.ChangeOperation.opeChange, clsObj);
        }

        public new Return AddCfgFdFolder(CfgFdFolder clsObj)
        {
            return Queue(base.AddCfgFdFolder(clsObj), OptionManagerEventArgs.ChangeDataType.CfgFdFolder, OptionManagerEventArgs.ChangeOperation.opeAdd, clsObj);
        }

        public new Return RemoveCfgFdFolder(CfgFdFolder clsObj)
        {
            return Queue(base.RemoveCfgFdFolder(clsObj), OptionManagerEventArgs.ChangeDataType.CfgFdFolder, OptionManagerEventArgs.ChangeOperation.opeRemove, clsObj);
        }

        public new Return SetCfgMfEmailProfile(CfgMfEmailProfile clsObj)
        {
            return Queue(base.SetCfgMfEmailProfile(clsObj), OptionManagerEventArgs.ChangeDataType.CfgMfEmailProfile, OptionManagerEventArgs.ChangeOperation.opeChange, clsObj);
        }

        public new Return AddCfgMfEmailProfile(CfgMfEmailProfile clsObj)
        {
            return Queue(base.AddCfgMfEmailProfile(clsObj), OptionManagerEventArgs.ChangeDataType.CfgMfEmailProfile, OptionManagerEventArgs.ChangeOperation.opeAdd, clsObj);
        }

        public new Return RemoveCfgMfEmailProfile(uint uiId)
        {
            // For a removal by id, the event carries the boxed uint id instead of a configuration
            // object.
            return Queue(base.RemoveCfgMfEmailProfile(uiId), OptionManagerEventArgs.ChangeDataType.CfgMfEmailProfile, OptionManagerEventArgs.ChangeOperation.opeRemove, uiId);
        }

        public new Return SetCfgMfFTPProfile(CfgMfFTPProfile clsObj)
        {
            return Queue(base.SetCfgMfFTPProfile(clsObj), OptionManagerEventArgs.ChangeDataType.CfgMfFTPProfile, OptionManagerEventArgs.ChangeOperation.opeChange, clsObj);
        }

        public new Return AddCfgMfFTPProfile(CfgMfFTPProfile clsObj)
        {
            return Queue(base.AddCfgMfFTPProfile(clsObj), OptionManagerEventArgs.ChangeDataType.CfgMfFTPProfile, OptionManagerEventArgs.ChangeOperation.opeAdd, clsObj);
        }

        public new Return RemoveCfgMfFTPProfile(uint uiId)
        {
            return Queue(base.RemoveCfgMfFTPProfile(uiId), OptionManagerEventArgs.ChangeDataType.CfgMfFTPProfile, OptionManagerEventArgs.ChangeOperation.opeRemove, uiId);
        }

        public new Return SetCfgMfSendReceive(CfgMfSendReceive clsObj)
        {
            return Queue(base.SetCfgMfSendReceive(clsObj), OptionManagerEventArgs.ChangeDataType.CfgMfSendReceive, OptionManagerEventArgs.ChangeOperation.opeChange, clsObj);
        }

        public new Return SetCfgWfGeneral(CfgWfGeneral clsObj)
        {
            return Queue(base.SetCfgWfGeneral(clsObj), OptionManagerEventArgs.ChangeDataType.CfgWfGeneral, OptionManagerEventArgs.ChangeOperation.opeChange, clsObj);
        }

        /// <summary>
        /// 成功した変更を記録する
        /// </summary>
        private Return Queue(Return ret, OptionManagerEventArgs.ChangeDataType emDataType, OptionManagerEventArgs.ChangeOperation emOperation, object clsPostObj)
        {
            // A failed edit returns its code unchanged and leaves no event behind.
            if (ret == Return.retSuccess)
            {
                OptionManagerEventArgs e = new OptionManagerEventArgs();
                // The enum values are stored as uint in the event.
                e.uiDataType = (uint)emDataType;
                e.uiOperation = (uint)emOperation;
                e.clsPostObj = clsPostObj;
                _arrEvent.Add(e);
            }
            return ret;
        }
    }
}
