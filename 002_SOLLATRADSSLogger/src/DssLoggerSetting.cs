/*
 * Holds one component's logging switches, derived from a LogRegistry. The constructor creates the
 * LogRegistry, computes the per-level flags from its logging level, then subscribes to its
 * regChange event. On each change the flags are recomputed before settingChange subscribers are
 * told, so handlers read fresh values. The remaining properties forward directly to the
 * LogRegistry.
 */
using System;
using Microsoft.Win32;

namespace SOLLATRA.DSSLogger
{
    /// <summary>
    /// DssLoggerのさまざまな設定情報を保持するよ
    /// </summary>
    /// <see cref="LogRegistry"/>
    internal class DssLoggerSetting : IDisposable
    {
        #region メンバ変数

        /// <summary>
        /// Every property below reads through this field. SetRegistryInfo replaces it, so the
        /// properties follow whichever instance was passed in last.
        /// </summary>
        protected LogRegistry registry;

        public bool IsDebugEnabled;

        /// <summary>
        /// These defaults hold only until the constructor's SetRegistryInfo call overwrites all
        /// five flags.
        /// </summary>
        public bool IsInfoEnabled = true;

        public bool IsWarnEnabled = true;

        public bool IsErrorEnabled = true;

        public bool IsFatalEnabled = true;
        #endregion

        #region Dispose
        /// <summary>
        /// Dispose
        /// </summary>
        public void Dispose()
        {
            if (registry != null)
            {
                registry.Dispose();
            }

            // Setting the event to null drops every subscriber, so no setting notification reaches
            // them after disposal.
            if (settingChange != null)
            {
                settingChange = null;
            }
        }
        #endregion

        #region Initialize
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="component">Logger名</param>
        /// <param name="monitor">監視インスタンス</param>
        internal DssLoggerSetting(ComponentType component, RegistryUtils.RegistryMonitor monitor)
        {
            // レジストリ参照クラスの初期化
            registry = new LogRegistry(component, monitor);

            // This runs before the handler is attached, so the flags are valid even if no change
            // event ever fires.
            SetRegistryInfo(registry);

            // レジストリに変更がありった時に発生するイベントハンドラの登録
            registry.regChange += new RegistryChange(registry_regChange);
        }

        #region イベント

        /// <summary>
        /// ロガーの設定が変更されたときに呼ばれるイベントハンドラだよ
        /// </summary>
        public event SettingChange settingChange;

        /// <summary>
        /// 変更があったRegistryの再設定
        /// </summary>
        private void registry_regChange()
        {
            // The flags are recomputed before notifying, so subscribers see the updated values.
            SetRegistryInfo(registry);

            if (settingChange != null)
            {
                settingChange();
            }
        }
        #endregion

        /// <summary>
        /// レジストリの値をメンバ変数にセットするよ
        /// </summary>
        /// <param name="logReg"></param>
        internal void SetRegistryInfo(LogRegistry logReg)
        {
            // This assignment must come before the comparisons, because LoggingLevel reads this
            // field.
            registry = logReg;

            // A level is enabled when the configured level's numeric value is no greater than that
            // level's value. The flags therefore switch on from the configured level upward, in
            // the enum's numeric order.
            IsDebugEnabled = ((int)LoggingLevel <= (int)LevelType.LevelDebug);

            IsInfoEnabled = ((int)LoggingLevel <= (int)LevelType.LevelInfo);

            IsWarnEnabled = ((int)LoggingLevel <= (int)LevelType.LevelWarn);

            IsErrorEnabled = ((int)LoggingLevel <= (int)LevelType.LevelError);

            IsFatalEnabled = ((int)LoggingLevel <= (int)LevelType.LevelFatal);
        }
        #endregion

        /// <see cref="LogRegistry.OutputFileName"/>
        public string OutputFileName
        {
            get
            {
                return registry.OutputFileName;
            }
        }

        /// <see cref="LogRegistry.LoggingEnabled"/>
        public bool EnableLogging
        {
            get
            {
                return registry.LoggingEnabled;
            }
        }

        /// <see cref="LogRegistry.LoggingLevel"/>
        public LevelType LoggingLevel
        {
            get
            {
                return registry.LoggingLevel;
            }
        }

        /// <see cref="LogRegistry.TraceEnabled"/>
        public bool EnableTrace
        {
            get
            {
                return registry.TraceEnabled;
            }
        }

        /// <see cref="LogRegistry.LockingModel"/>
        public LockingModelType FileLockingModel
        {
            get
            {
                return registry.LockingModel;
            }
        }
    }
}
