using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Web.Services;
using System.Web.Services.Protocols;

namespace Service.oqs {
    /// <summary>
    /// 操作题服务 QuestionWebService 的客户端代理,地址取自设置 Service_oqs_QuestionWebService
    /// </summary>
    [GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    [WebServiceBinding(Name = "QuestionWebServiceSoap", Namespace = "http://tempuri.org/")]
    public class QuestionWebService : SoapHttpClientProtocol {
        public QuestionWebService() {
            this.Url = global::Service.Properties.Settings.Default.Service_oqs_QuestionWebService;
        }

        [SoapDocumentMethod("http://tempuri.org/DownloadPlugIn")]
        public byte[] DownloadPlugIn(string plug) {
            return (byte[])this.Invoke("DownloadPlugIn", new object[] { plug })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/DownloadOperateQuestion")]
        public byte[] DownloadOperateQuestion(int questionId) {
            return (byte[])this.Invoke("DownloadOperateQuestion", new object[] { questionId })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetOperateQuestionIdList")]
        public int[] GetOperateQuestionIdList(int moduleId) {
            return (int[])this.Invoke("GetOperateQuestionIdList", new object[] { moduleId })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetFileName")]
        public string[] GetFileName() {
            return (string[])this.Invoke("GetFileName", new object[0])[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetPlugInVersion")]
        public string GetPlugInVersion(string plugName) {
            return (string)this.Invoke("GetPlugInVersion", new object[] { plugName })[0];
        }

        [SoapDocumentMethod("http://tempuri.org/GetCheckTime")]
        public string GetCheckTime() {
            return (string)this.Invoke("GetCheckTime", new object[0])[0];
        }
    }
}
