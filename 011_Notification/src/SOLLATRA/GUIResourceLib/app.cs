namespace SOLLATRA.GUIResourceLib
{
    /// <summary>
    /// アプリケーションで使用するリソースです。
    /// </summary>
    public class app
    {
    }
}
