/*
 * Runs the R4-to-R6 option conversion for the module that OptionManager was initialized for. A TM
 * model gets R4OptionConvertTM and a DM model gets R4OptionConvertDM. Each converter lives in a
 * using block, and any exception it throws is caught here, so the caller goes on either way.
 */
namespace OptionManagementR4Updater
{
    using System;
    using SOLLATRA.DSSLogger;
    using OptionManagement;

    /// <summary>
    /// R4設定の継承。プロファイルを読み込んだ(OptionManager.Initialize)後、OptionManager.IsR4Upgrade()なら呼ぶ。
    /// 変換はキャッシュのモジュール(DM/TM)に書かれるので、初期化したモジュールの分だけ行う。
    /// </summary>
    public static class R4OptionUpdater
    {
        /// <summary>
        /// Created once when the class is first used, then shared by every call; it logs under the
        /// OptionManager component.
        /// </summary>
        private static IDssLog iDssLog_ = LogManager.GetFileLogger(ComponentType.OptionManager);

        /// <summary>
        /// uiModelType decides which converter runs; a value that is neither typeTM nor typeDM
        /// converts nothing.
        /// </summary>
        public static void InheritR4Setting(OptionManager optionManager)
        {
            SOLLATRA.DSSLogger.IDssLog Log = iDssLog_;

            if (optionManager.uiModelType == (uint)ModuleType.typeTM)
            {
                try
                {
                    // The using block disposes the converter even when the conversion throws; the
                    // exception then reaches the catch below.
                    using (R4OptionConvertTM R4ConverterTM = new R4OptionConvertTM(optionManager, ModuleType.typeTM))
                    {
                        R4ConverterTM.R4OptionConveterTM();
                    }
                }
                catch (Exception e)
                {
                    // A TM conversion failure is logged with its exception and not rethrown.
                    Log.Error("R4OptionConvertTM","R4OptionConvertTM", "R4OptionConvertTM Error", e);
                }
            }

            if (optionManager.uiModelType == (uint)ModuleType.typeDM)
            {
                try
                {
                    using (R4OptionConvertDM R4ConverterDM = new R4OptionConvertDM(optionManager, ModuleType.typeDM))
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
