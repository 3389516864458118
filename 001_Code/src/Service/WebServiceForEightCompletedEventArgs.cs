using System;
using System.Data;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;

namespace Service.ww {
    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class BBSUrlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal BBSUrlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class ExamAllCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal ExamAllCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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

    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class FileExistsCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal FileExistsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class GetAuthCodeCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetAuthCodeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class GetCardModuleCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetCardModuleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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

    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class GetCardModuleQuestionsCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetCardModuleQuestionsCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public DataSet Result {
            get {
                RaiseExceptionIfNecessary();
                return (DataSet)results[0];
            }
        }
    }

    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class GetListOfCertCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetListOfCertCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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

    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class GetCardModuleAnswerCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetCardModuleAnswerCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class GetModuleEndTimeCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetModuleEndTimeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class GetModuleIsOkCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetModuleIsOkCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class GetModuleStartTimeCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetModuleStartTimeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class GetNewSubjectAndDirectionCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetNewSubjectAndDirectionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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

    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class GetNoticeCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetNoticeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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

    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class GetPostConfigCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetPostConfigCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class GetUrlCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetUrlCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class GetUserInfoByPidCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetUserInfoByPidCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public UserInfo Result {
            get {
                RaiseExceptionIfNecessary();
                return (UserInfo)results[0];
            }
        }
    }

    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class GetUserInfoByUserIdCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetUserInfoByUserIdCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public UserInfo Result {
            get {
                RaiseExceptionIfNecessary();
                return (UserInfo)results[0];
            }
        }
    }

    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class GetUserTimeCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetUserTimeCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class GetVersionCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetVersionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class InsertExamInfoCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal InsertExamInfoCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class InsertIsDoesCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal InsertIsDoesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class IsCertificateCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal IsCertificateCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class IsDoesCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal IsDoesCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class IsStartCardModuleCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal IsStartCardModuleCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class IsUpdateQuestionCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal IsUpdateQuestionCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class IsUserCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal IsUserCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class LoginNewCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal LoginNewCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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

    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class ModuleAllCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal ModuleAllCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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

    [DesignerCategory("code")]
    [DebuggerStepThrough]
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class GetNoticeMainCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal GetNoticeMainCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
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
    [GeneratedCode("System.Web.Services", "4.0.30319.18408")]
    public class DownloadCompletedEventArgs : AsyncCompletedEventArgs {
        private object[] results;

        internal DownloadCompletedEventArgs(object[] results, Exception exception, bool cancelled, object userState)
            : base(exception, cancelled, userState) {
            this.results = results;
        }

        public DataSet Result {
            get {
                RaiseExceptionIfNecessary();
                return (DataSet)results[0];
            }
        }
    }
}
