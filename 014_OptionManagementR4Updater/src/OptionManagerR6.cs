namespace OptionManagement
{
    using System;
    using SOLLATRA.DSSLogger;
    using OptionManagementR4Updater;

    /// <summary>
    /// 製品(R6)のOptionManager。プロファイルを読み込んだ(Initialize)後、R4からのアップグレードならR4の設定を継承する。
    /// </summary>
    public class OptionManagerR6 : OptionManager
    {
        private static IDssLog iDssLog_ = LogManager.GetFileLogger(ComponentType.OptionManager);

        public new Return Initialize( ModuleType emModelType, out WebScpResultCode webScpResultCode )
        {
            Return ret = base.Initialize( emModelType, out webScpResultCode );
            // 通知(typeNotificationDM/TM)はプロファイルを読むだけなので継承しない
            if ( ret == Return.retSuccess && ( emModelType == ModuleType.typeDM || emModelType == ModuleType.typeTM ) && IsR4Upgrade( ) )
            {
                InheritR4Setting();
            }
            return ret;
        }

        /// <summary>
        /// R4設定の継承。変換はキャッシュのモジュール(DM/TM)に書かれるので、初期化したモジュールの分だけ行う。
        /// </summary>
        public void InheritR4Setting()
        {
            SOLLATRA.DSSLogger.IDssLog Log = iDssLog_;

            if (emSysMode_ == ModuleType.typeTM)
            {
                try
                {
                    using (R4OptionConvertTM R4ConverterTM = new R4OptionConvertTM(this, ModuleType.typeTM))
                    {
                        R4ConverterTM.R4OptionConveterTM();
                    }
                }
                catch (Exception e)
                {
                    Log.Error("R4OptionConvertTM","R4OptionConvertTM", "R4OptionConvertTM Error", e);
                }
            }

            if (emSysMode_ == ModuleType.typeDM)
            {
                try
                {
                    using (R4OptionConvertDM R4ConverterDM = new R4OptionConvertDM(this, ModuleType.typeDM))
                    {
                        R4ConverterDM.R4OptionConveterDM();
                    }
                }
                catch (Exception e)
                {
                }
            }
        }
    }
}
