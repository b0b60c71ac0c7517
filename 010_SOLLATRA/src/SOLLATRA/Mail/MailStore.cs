namespace SOLLATRA.Mail
{
    /// <summary>
    /// メールストレージ
    /// </summary>
    public class MailStore
    {
        public MailStore()
        {
            this.StoreID        = "";
            this.IsDefault      = false;
            this.DisplayName    = "";
        }

        /// <summary>
        /// ストレージのID
        /// </summary>
        public string StoreID { get; set; }

        /// <summary>
        /// 標準のメールストレージか
        /// </summary>
        public bool IsDefault { get; set; }

        /// <summary>
        /// プロファイルの名前
        /// </summary>
        public string DisplayName { get; set; }
    }
}
