using System;
using System.Data;
using System.Data.SqlClient;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using Model;

namespace Service.ww {
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class PDFlistCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal PDFlistCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public DataTable Result {
            get {
                RaiseExceptionIfNecessary();
                return (DataTable)results[0];
            }
        }
    }

    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public delegate void PDFlistCompletedEventHandler(object sender, PDFlistCompletedEventArgs e);
}
