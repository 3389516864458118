using System.CodeDom.Compiler;

namespace Service.oqs {
    [GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public delegate void DownloadPlugInCompletedEventHandler(object sender, DownloadPlugInCompletedEventArgs e);
}

namespace Service.ww {
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public delegate void DownloadCompletedEventHandler(object sender, DownloadCompletedEventArgs e);
}
