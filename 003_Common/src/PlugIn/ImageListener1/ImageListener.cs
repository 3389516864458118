/*
 * Serves images over HTTP: each request's query string goes to the assigned
 * IContentHandler<Image>. The image it returns is written to the response as JPEG, or the status
 * is set to 404 when it returns null, and the response is closed in both cases.
 */
using System;
using System.Drawing;
using Belvezo.Utility.Net.Server;

namespace PlugIn.ImageListener1
{
    /// <summary>
    /// 专门用来显示图片的简易监听器
    /// </summary>
    public class ImageListener:SampleListener
    {
        public ImageListener()
            : base()
        {
        }
        /// <summary>
        /// 监听器显示图片的方式
        /// </summary>
        private IContentHandler<Image> imageHandler = null;

        public IContentHandler<Image> ImageHandler
        {
            get { return imageHandler; }
            set { imageHandler = value; }
        }

        /// <summary>
        /// 初始化监听器并附加图片显示方式
        /// </summary>
        /// <param name="imageHandler"></param>
        public ImageListener(IContentHandler<Image> imageHandler)
            : this()
        {
            //绑定显示图片的方式
            ImageHandler = imageHandler;
        }


        /// <summary>
        /// 当工作线程收到客户端请求时所调用的方法
        /// </summary>
        /// <param name="e"></param>
        public override void OnProcesRequest(HttpListenerContexEventArgs e)
        {
            // The handler can be left unset by the parameterless constructor or the setter, so it
            // is checked on each request, and the exception reaches the caller before anything is
            // written to the response.
            if (ImageHandler == null)
            {
                throw new Exception("ImageHandler属性不能为空");
            }

            //使用显示图片的方式显示图片
            Image image = ImageHandler.ProcessRequest(e.ListenerContext.Request.QueryString);

            //告诉客户端是图片
            e.ListenerContext.Response.ContentType = "image/jpeg";

            //将图片显示到客户端,没有这张图片时回答404
            if (image != null)
            {
                // The image is encoded as JPEG whatever its source format, which matches the
                // content type set above.
                image.Save(e.ListenerContext.Response.OutputStream, System.Drawing.Imaging.ImageFormat.Jpeg);
            }
            else
            {
                // The content type stays image/jpeg on a 404, and the body is empty.
                e.ListenerContext.Response.StatusCode = 404;
            }

            //关闭连接
            e.ListenerContext.Response.Close();
        }
    }
}
