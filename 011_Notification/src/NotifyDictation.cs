/*
 * Bundles a notice's folder with the dictation recording it concerns, so both travel together as
 * one item; the constructor stores the two references and the properties hand back those same
 * objects.
 */
using DSS.DictationLib;
namespace Notification
{
    internal class NotifyDictation
    {
        /// <summary>
        /// Neither reference is checked, so a null folder or dictation is kept and later returned
        /// as null.
        /// </summary>
        private NotifyFolder   folder    = null;
        private DictationReference      dictation = null;
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="folder"></param>
        /// <param name="dictation"></param>
        internal NotifyDictation(NotifyFolder folder, DictationReference dictation)
        {
            this.folder = folder;
            this.dictation = dictation;
        }
        /// <summary>
        /// フォルダ情報
        /// </summary>
        internal NotifyFolder Folder
        {
            get { return this.folder; }
        }
        /// <summary>
        /// 音声情報
        /// </summary>
        internal DictationReference Dictation
        {
            get { return this.dictation; }
        }
    }
}
