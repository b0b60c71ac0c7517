namespace OptionManagement
{
    /// <summary>
    /// R6 製品のオプション管理クラス
    /// </summary>
    public class OptionManagerR6 : OptionManager
    {
    }
}
