using System.CodeDom.Compiler;

namespace Service.oqs {
    [GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public delegate void DownloadOperateQuestionCompletedEventHandler(object sender, DownloadOperateQuestionCompletedEventArgs e);
}
