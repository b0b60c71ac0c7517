/*
 * Pairs a folder's name with its path for a notice; the constructor sets both, and the read-only
 * properties return them unchanged.
 */
using DSS.DictationLib;
namespace Notification
{
    /// <summary>
    /// NotifyWindowの選択用フォルダクラス
    /// </summary>
    internal class NotifyFolder
    {
        /// <summary>
        /// These empty defaults are always overwritten by the constructor, so a null argument is
        /// stored and returned as null.
        /// </summary>
        private string name = "";
        private string path = "";

        /// <summary>
        /// freeconstructor 
        /// </summary>
        /// <param name="name"></param>
        /// <param name="path"></param>
        internal NotifyFolder(string name,string path)
        {
            this.name = name;
            this.path = path;
        }
        /// <summary>
        /// フォルダ名
        /// </summary>
        internal string Name
        {
            get{return this.name;}
        }
        /// <summary>
        /// パス名
        /// </summary>
        internal string Path
        {
            get{return this.path;}
        }
    }
}
