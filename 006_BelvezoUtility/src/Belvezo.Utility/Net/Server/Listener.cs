/*
 * Runs an HttpListener accept loop on a BackgroundWorker and raises ProcessRequest for each
 * incoming request. Run hands the Prefixs list to the worker, which registers the prefixes, starts
 * listening and passes each context to OnProcesRequest until it is cancelled. Close requests
 * cancellation and closes the listener. Subclasses can override OnProcesRequest to answer requests
 * themselves instead of raising the event.
 */
using System;
using System.ComponentModel;
using System.Net;

namespace Belvezo.Utility.Net.Server
{
    public class Listener : IListener
    {
        private BackgroundWorker _Worker;
        private HttpListener hl;
        public Listener()
        {
            Prefixs = new System.Collections.Generic.List<string>();
            _Worker = new System.ComponentModel.BackgroundWorker();
            _Worker.WorkerSupportsCancellation = true;
            _Worker.DoWork += new System.ComponentModel.DoWorkEventHandler(_Worker_DoWork);
        }

        void _Worker_DoWork(object sender, System.ComponentModel.DoWorkEventArgs e)
        {
            hl = new System.Net.HttpListener();
            var ps = e.Argument as System.Collections.Generic.List<string>;
            ps.ForEach(p => hl.Prefixes.Add(p));
            hl.Start();
            try
            {
                while (true)
                {
                    // Cancellation is checked only between requests. Because GetContext blocks,
                    // Close also closes hl, which makes the waiting GetContext throw and leaves
                    // the loop through the finally block.
                    if ((sender as BackgroundWorker).CancellationPending)
                        return;
                    var lc = hl.GetContext();
                    try
                    {
                        OnProcesRequest(new HttpListenerContexEventArgs()
                        {
                            ListenerContext=lc
                        });
                    }
                    catch (Exception)
                    {
                        // An exception thrown by OnProcesRequest aborts only that response; the
                        // loop goes on to the next request.
                        lc.Response.Abort();
                    }
                }
            }
            finally
            {
                hl.Close();
            }
        }
        private EventHandler<HttpListenerContexEventArgs> _ProcessRequest;
        public event EventHandler<HttpListenerContexEventArgs> ProcessRequest
        {
            add { _ProcessRequest += value; }
            remove { _ProcessRequest -= value; }
        }
        public virtual void OnProcesRequest(HttpListenerContexEventArgs e)
        {
            // BeginInvoke runs the handlers asynchronously, so the loop returns to GetContext
            // without waiting. Writing and closing the response is left to the handler.
            if (_ProcessRequest != null)
                _ProcessRequest.BeginInvoke(this, e,null,null);
        }
        private System.Collections.Generic.List<string> _Prefixs;

        /// <summary>
        /// Entries are HttpListener prefixes and are read only when the worker starts.
        /// </summary>
        public virtual System.Collections.Generic.List<string> Prefixs
        {
            get { return _Prefixs; }
            set { _Prefixs = value; }
        }
        public virtual void Run()
        {
            // Calling Run again while the worker is busy does nothing.
            if (_Worker.IsBusy) return;
            _Worker.RunWorkerAsync(Prefixs);
        }
        public virtual void Close()
        {
            if (_Worker.IsBusy)
                _Worker.CancelAsync();
            if (hl != null)
                hl.Close();
            _Worker.Dispose();
        }
    }
}
