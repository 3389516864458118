/*
 * Runs an HttpListener on a BackgroundWorker thread and passes each incoming request to
 * OnProcesRequest, whose base version raises the ProcessRequest event asynchronously. Run hands
 * the current Prefixs list to the worker, which binds to those prefixes or, if that fails, to a
 * random loopback port. Close sets the cancellation flag and also closes the listener, because
 * only closing the listener frees a worker that is blocked waiting for the next request. The
 * listener field is created on the worker thread and read by Close on the caller's thread.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Net;
using Belvezo.Utility.Net.Server;

namespace PlugIn.ImageListener1
{
    public class Listener : IListener
    {
        BackgroundWorker _Worker = null;

        /// <summary>
        /// Recreated on each worker run and null until the worker first starts, which is why Close
        /// checks it.
        /// </summary>
        HttpListener hl = null;

        List<string> prefixs = null;

        /// <summary>
        /// 实始化HttpListener
        /// </summary>
        public Listener()
        {
            //初始化前缀列表
            this.Prefixs = new List<string>();

            //初始化工作线程
            _Worker = new BackgroundWorker();
            //允许中断工作线程
            _Worker.WorkerSupportsCancellation = true;
            //挂钩执行任务处理方法
            _Worker.DoWork += new DoWorkEventHandler(_Worker_DoWork);
        }

        /// <summary>
        /// 线程执行方法,监听HTTPLISTENER，并将客户端请求通过ProcesRequest事件
        /// 的方式发送出去，以便其他人来处理
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void _Worker_DoWork(object sender, DoWorkEventArgs e)
        {
            // The prefixes are read once, when the worker starts, from the list that Run passed as
            // the argument.
            hl = new HttpListener();
            (e.Argument as List<string>).ForEach((p) => hl.Prefixes.Add(p));
            try
            {
                hl.Start();
            }
            catch (System.Exception)
            {
                //启动失败时改用随机端口重试
                hl.Close();
                hl = new HttpListener();
                int maxPort = 60000;//最大端口
                int minPort = 50000;//最小端口

                System.Random r = new System.Random();
                int port = r.Next(minPort, maxPort);
                hl.Prefixes.Clear();
                hl.Prefixes.Add(string.Format("http://{0}:{1}/", "127.0.0.1", port.ToString()));
                try
                {
                    // A SampleListener is told the new port only when this second start succeeds.
                    hl.Start();
                    //图片地址改用新端口
                    if (this is SampleListener)
                        ((SampleListener)this).Port = port;
                }
                catch (System.Exception)
                {
                    // When both starts fail, the worker shows a message box and ends, and no
                    // requests are served until Run is called again.
                    System.Windows.Forms.MessageBox.Show("由于系统权限限制，请用管理员身份运行单机版本,否则您可能会看不到操作题中的图片。\n关闭职业技能实训平台-右键单机版图标－选择“属性”－选择“兼容性”选项卡-勾选“以管理员身份运行此程序”");
                    return;
                }
            }

            try
            {
                while (true)
                {
                    // The flag is checked only between requests, so it cannot stop a worker that
                    // is blocked in GetContext.
                    if ((sender as BackgroundWorker).CancellationPending)
                    {
                        return;
                    }

                    // Blocks until a request arrives; when Close shuts the listener, this call
                    // throws, which leaves the loop and runs the finally block.
                    HttpListenerContext context = hl.GetContext();
                    HttpListenerContexEventArgs eventArgs = new HttpListenerContexEventArgs();
                    eventArgs.ListenerContext = context;
                    try
                    {
                        // Exceptions from an override that runs synchronously are caught here; the
                        // base version only starts the event handlers asynchronously, so their
                        // errors are not caught here.
                        OnProcesRequest(eventArgs);
                    }
                    catch (System.Exception)
                    {
                        //处理出错只断开这个请求,继续监听
                        context.Response.Abort();
                    }
                }
            }
            finally
            {
                // Runs on every exit from the loop, whether through cancellation or an exception.
                hl.Close();
            }
        }

        /// <summary>
        /// 关闭工作线程
        /// </summary>
        public virtual void Close()
        {
            if (_Worker.IsBusy)
            {
                _Worker.CancelAsync();//标明要取消操作
            }
            //停止监听,使等待请求的工作线程结束
            if (hl != null)
            {
                hl.Close();
            }
            _Worker.Dispose();
        }

        /// <summary>
        /// 当监听器收到客户端请求时由工作线程调用
        /// </summary>
        /// <param name="e"></param>
        public virtual void OnProcesRequest(HttpListenerContexEventArgs e)
        {
            // With no subscribers, the base version neither answers the request nor closes its
            // response.
            if (ProcessRequest != null)
            {
                //异步调用
                ProcessRequest.BeginInvoke(this, e, null, null);
            }
        }

        public event System.EventHandler<HttpListenerContexEventArgs> ProcessRequest;
        /// <summary>
        /// 运行监听器，监听客户端请求
        /// </summary>
        public virtual void Run()
        {
            //传递工作线程参数，执行异步操作
            if (!_Worker.IsBusy)
            {
                // A second Run while the worker is busy is ignored, so each instance has at most
                // one listening thread.
                _Worker.RunWorkerAsync(this.Prefixs);
            }
        }

        /// <summary>
        /// 监听器Http按头列表
        /// </summary>
        public virtual List<string> Prefixs
        {
            get { return prefixs; }
            set { prefixs = value; }
        }

    }
}
