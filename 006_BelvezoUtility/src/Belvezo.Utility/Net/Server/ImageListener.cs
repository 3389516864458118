/*
 * Serves images over HTTP by overriding the request hook. The query string goes to ImageHandler,
 * and the returned Image is written as JPEG; a 404 is sent when the handler returns null.
 */
using System;
using Belvezo.Utility.Collection;
using System.Drawing;
using System.Drawing.Imaging;

namespace Belvezo.Utility.Net.Server
{
    public class ImageListener : SampleListener
    {
        private IContentHandler<Image> _ImageHandler;

        public IContentHandler<Image> ImageHandler
        {
            get { return _ImageHandler; }
            set { _ImageHandler = value; }
        }

        public ImageListener(IContentHandler<Image> imageHandler)
            : this()
        {
            ImageHandler = imageHandler;
        }

        public ImageListener()
        {

        }

        public override void OnProcesRequest(HttpListenerContexEventArgs e)
        {
            // ImageHandler must be set, through the constructor or the property, before any
            // request is handled.
            if (ImageHandler == null)
                throw new Exception("ImageHandler属性不能为空");
            var image = ImageHandler.ProcessRequest(e.ListenerContext.Request.QueryString);
            e.ListenerContext.Response.ContentType = "image/jpeg";
            if (image != null)
                image.Save(e.ListenerContext.Response.OutputStream, ImageFormat.Jpeg);
            else
                e.ListenerContext.Response.StatusCode = 404;
            // Close finishes the response in both branches. StatusCode is set only in the branch
            // where nothing has been written, because the headers go out on the first write.
            e.ListenerContext.Response.Close();
        }
    }
}
