/*
 * Event arguments that carry one HttpListenerContext, the request and response of a received HTTP
 * call, to handlers.
 */
using System;
using System.Net;

namespace Belvezo.Utility.Net.Server
{
    public class HttpListenerContexEventArgs:EventArgs
    {
        private HttpListenerContext _ListenerContext;
        public HttpListenerContext ListenerContext
        {
            get { return _ListenerContext; }
            set { _ListenerContext = value; }
        }

    }
}
