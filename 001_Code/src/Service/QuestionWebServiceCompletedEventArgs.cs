using System;
using System.Data;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace Service.oqs {
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public class AddOperateQuestionCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal AddOperateQuestionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public bool Result {
            get {
                RaiseExceptionIfNecessary();
                return (bool)results[0];
            }
        }
    }

    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public class GetCheckTimeCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetCheckTimeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                RaiseExceptionIfNecessary();
                return (string)results[0];
            }
        }
    }

    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public class GetPlugInVersionCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetPlugInVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public string Result {
            get {
                RaiseExceptionIfNecessary();
                return (string)results[0];
            }
        }
    }

    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Web.Services", "4.0.30319.17929")]
    public class GetSubjectCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetSubjectCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public Subject[] Result {
            get {
                RaiseExceptionIfNecessary();
                return (Subject[])results[0];
            }
        }
    }
}
