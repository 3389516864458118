using System.CodeDom.Compiler;

namespace Service.ww {
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public delegate void GetCardModuleAnswerCompletedEventHandler(object sender, GetCardModuleAnswerCompletedEventArgs e);
}
