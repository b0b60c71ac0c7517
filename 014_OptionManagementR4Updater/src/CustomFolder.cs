/*
 * Holds a folder's id, name and full path, starting as 0, null and null.
 */
using System;

namespace OptionManagementR4Updater
{
    /// <summary>
    /// 共有フォルダ用クラス
    /// </summary>
    class CustomFolder
    {
        public UInt32 id = 0;
        public string name = null;
        public string fullPath = null;
    }
}
