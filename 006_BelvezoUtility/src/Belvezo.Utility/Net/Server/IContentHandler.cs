using System.Collections.Specialized;

namespace Belvezo.Utility.Net.Server
{
    /// <summary>
    /// 根据请求的查询信息生成返回内容
    /// </summary>
    public interface IContentHandler<T>
    {
        T ProcessRequest(NameValueCollection queryString);
    }
}
