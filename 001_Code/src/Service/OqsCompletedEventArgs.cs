namespace Service.oqs;

[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
public class DownloadPlugInCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
{
    private object[] results;

    internal DownloadPlugInCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public byte[] Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (byte[])results[0];
        }
    }
}

[System.ComponentModel.DesignerCategory("code")]
[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
public class GetFileNameCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
{
    private object[] results;

    internal GetFileNameCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public string[] Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (string[])results[0];
        }
    }
}

[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class DownloadOperateQuestionsCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
{
    private object[] results;

    internal DownloadOperateQuestionsCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public byte[] Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (byte[])results[0];
        }
    }
}

[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
public class DownloadOperateQuestionCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
{
    private object[] results;

    internal DownloadOperateQuestionCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public byte[] Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (byte[])results[0];
        }
    }
}

[System.Diagnostics.DebuggerStepThrough]
[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
[System.ComponentModel.DesignerCategory("code")]
public class GetOperateQuestionIdListCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
{
    private object[] results;

    internal GetOperateQuestionIdListCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public int[] Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (int[])results[0];
        }
    }
}

[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
[System.Diagnostics.DebuggerStepThrough]
[System.ComponentModel.DesignerCategory("code")]
public class SocketCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
{
    private object[] results;

    internal SocketCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public byte[] Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (byte[])results[0];
        }
    }
}

[System.ComponentModel.DesignerCategory("code")]
[System.CodeDom.Compiler.GeneratedCode("System.Web.Services", "4.0.30319.17929")]
[System.Diagnostics.DebuggerStepThrough]
public class GetModuleBySubjectCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs
{
    private object[] results;

    internal GetModuleBySubjectCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState)
        : base(exception, cancelled, userState)
    {
        this.results = results;
    }

    public Module[] Result
    {
        get
        {
            RaiseExceptionIfNecessary();
            return (Module[])results[0];
        }
    }
}
