using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace Service.ww {
    [DebuggerStepThrough]
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    [DesignerCategory("code")]
    public class GetFileNameCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetFileNameCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public string[] Result {
            get {
                RaiseExceptionIfNecessary();
                return (string[])results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public delegate void GetFileNameCompletedEventHandler(object sender, GetFileNameCompletedEventArgs e);
}
