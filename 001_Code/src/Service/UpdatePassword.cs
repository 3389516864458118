using System;
using System.Data.SqlClient;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using Model;

namespace Service.ww {
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    public class UpdatePasswordCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal UpdatePasswordCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public int Result {
            get {
                RaiseExceptionIfNecessary();
                return (int)results[0];
            }
        }
    }
}
