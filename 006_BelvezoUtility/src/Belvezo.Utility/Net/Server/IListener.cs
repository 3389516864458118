namespace Belvezo.Utility.Net.Server
{
    /// <summary>
    /// 监听器
    /// </summary>
    public interface IListener
    {
        void Run();
        void Close();
    }
}
