/*
 * Abstract base for notification settings. Subclasses read the option store and expose on/off
 * flags, intervals and timing. This class holds the values shared by every mode: the ordered popup
 * columns, the high-priority highlight colour, the sound file and the UI language. Each starts at
 * a default until a read replaces it. The constructor loads the settings once through
 * GetLatestSetting.
 */
using System.Collections.Generic;
using System.Drawing;

using OptionManagement;

namespace Notification
{
    abstract class NotificationOption
    {
        #region Constant
        /// <summary>
        /// 600 000 ms, i.e. 10 minutes, used when no positive interval is configured.
        /// </summary>
        protected const int DefaultCheckInterval = 10 * 60 * 1000;  // (マイナス値を設定できないので注意)
        /// <summary>
        /// Milliseconds, so 10 000 is 10 seconds.
        /// </summary>
        protected const int DefaultAutoClosingTime = 10000;
        protected const string DefaultLanguage = "ENU";
        #endregion


        #region Struct
        /// <summary>
        /// Pairs a column with its configured position so the columns can be sorted into display
        /// order.
        /// </summary>
        protected struct ItemOrder
        {
            uint order;
            ColumnItem item;

            internal uint Order { get { return this.order; } }
            internal ColumnItem Item { get { return this.item; } }

            internal ItemOrder(uint order, ColumnItem item)
            {
                this.order = order;
                this.item = item;
            }
        }
        #endregion


        #region Field
        private List<ColumnItem> displayItemList = new List<ColumnItem>();
        private Color highPriorityColor = Color.LightSalmon;
        private string language = DefaultLanguage;
        #endregion


        #region Property
        // - OptionManagerからの情報 -
        internal abstract bool Enabled { get; } // 有効かどうか
        internal abstract int CheckInterval { get; }
        internal abstract bool HighPriority { get; }
        internal abstract bool IsPopup { get; } // ポップアップの有無
        internal abstract bool IsPlaySound { get; } // 効果音再生の有無
        internal abstract bool SupportBackground { get; } // バックグラウンド起動/終了対応フラグ
        internal abstract bool AutoClosing { get; } // 自動通知ウィンドウ消去モードフラグ
        internal abstract int AutoClosingTime { get; } // 自動通知ウィンドウ消去モード時の待機時間
        // [ポップアップウィンドウに表示する項目] (OptionManagerR6から)
        internal List<ColumnItem> DisplayItemList { get { return this.displayItemList; } set { this.displayItemList = value; } }
        // [通知対象の強調カラー] (OptionManagerR6から)
        internal Color HighPriorityDictationColor { get { return this.highPriorityColor; } set { this.highPriorityColor = value; } }
        // 効果音再生
        internal string SoundFile { get; set; }
        // -------------------------------------------

        // - システム情報 -
        internal string Language { get { return this.language; } set { this.language = value; } }
        // -------------
        #endregion


        #region Constructor
        internal NotificationOption()
        {
            // This virtual call runs the subclass override before the subclass constructor body.
            // Subclass field initializers have already run by then, so the override can use those
            // fields.
            GetLatestSetting();
        }
        #endregion


        #region Function
        // - OptionManager -
        // オプションから最新情報の取得
        internal abstract bool GetLatestSetting();
        // ---------------

        protected abstract List<ColumnItem> ExtractDisplayItem();

        protected Color ConvertUintToColorCustom(uint rgb)
        {
            // Color.FromArgb(int) reads the bits as alpha, red, green and blue from the top byte
            // down. 0xFF0000FF gives opaque blue, and a value whose top byte is 0 gives a fully
            // transparent colour.
            Color col = Color.FromArgb((int)rgb);
            return col;
        }

        protected abstract bool IsPhysicalFolder(uint type);

        // Whether a normalized folder path is the listed folder or lies below it.
        protected static bool IsSameOrUnder(string path, string folder)
        {
            return (path == folder) ||
                path.StartsWith(folder + System.IO.Path.DirectorySeparatorChar, System.StringComparison.Ordinal);
        }
        #endregion
    }
}
