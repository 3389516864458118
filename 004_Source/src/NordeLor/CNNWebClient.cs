using System.Net;

namespace NordeLor
{
    /// <summary>
    /// 下载新版本和辅导资料用的WebClient
    /// </summary>
    public class CNNWebClient : WebClient
    {
    }
}
