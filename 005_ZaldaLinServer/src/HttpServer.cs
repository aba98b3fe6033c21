/*
 * Serves the store's HTTP endpoints with HttpListener on every configured host and one port.
 * Requests are accepted asynchronously, and the next accept is queued before the current request
 * is processed, so requests can run concurrently. Process re-decodes the query as GB2312, reads
 * the body as UTF-8, logs it, and dispatches by path: blsapi paths, fixed POST paths for data and
 * scale prices, file downloads, picture files, or else an action resolved by reflection on
 * GetProcess and then MobileProcess. Results go out as UTF-8 JSON. Exceptions become
 * {"status":"0","msg":...}, and OnContext closes every response.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Reflection;
using System.Text;
using System.Web;
using FenveRex.Core;
using Newtonsoft.Json.Linq;

namespace ZaldaLin.Server
{
    /// <summary>
    /// 门店HTTP服务：
    /// GET ?action=X → GetProcess.X(context)（或MobileProcess.X）；POST /PostData → DataReceive.Receive；
    /// 路径含blsapi → BlsApi.Process；/DownFile?filename=&amp;filetype= → 文件；/pic/... → 图片文件
    /// </summary>
    public class HttpServer
    {
        private HttpListener listener;
        private readonly List<string> hosts;
        private readonly string port;
        private readonly string startupPath;
        private readonly string picPath;

        public HttpServer(List<string> hosts, string port, string startupPath, string picPath)
        {
            this.hosts = hosts;
            this.port = port;
            this.startupPath = startupPath;
            this.picPath = picPath;
        }

        /// <summary>
        /// False after Stop, because Stop sets the listener to null.
        /// </summary>
        public bool IsRunning
        {
            get { return listener != null && listener.IsListening; }
        }

        public void Start()
        {
            // Calling Start while running does nothing; after Stop it creates a new listener.
            if (IsRunning)
            {
                return;
            }
            listener = new HttpListener();
            foreach (string host in hosts)
            {
                listener.Prefixes.Add("http://" + host + ":" + port + "/");
            }
            listener.Start();
            // The listener is passed as state so OnContext uses the instance that accepted the
            // request, not the field that Stop may clear.
            listener.BeginGetContext(OnContext, listener);
        }

        public void Stop()
        {
            if (listener == null)
            {
                return;
            }
            listener.Stop();
            listener.Close();
            listener = null;
        }

        private void OnContext(IAsyncResult ar)
        {
            HttpListener l = (HttpListener)ar.AsyncState;
            HttpListenerContext context;
            try
            {
                // Throws once the listener is stopped or closed, which ends the accept loop.
                context = l.EndGetContext(ar);
                // Re-arming before processing lets the next request be accepted while this one
                // runs.
                l.BeginGetContext(OnContext, l);
            }
            catch
            {
                //服务已停止
                return;
            }
            try
            {
                Process(context);
            }
            catch (Exception ex)
            {
                Log.Error("httpserver", ex.Message + ex.StackTrace);
            }
            finally
            {
                // Closing in finally sends the response even when Process returned early for a
                // file or threw; errors while closing are ignored.
                try { context.Response.Close(); } catch { }
            }
        }

        private void Process(HttpListenerContext context)
        {
            HttpListenerRequest req = context.Request;
            string path = req.Url.AbsolutePath;
            //LocalServer按GB2312编码参数(Windows上HttpListener按系统默认编码GBK解码)，这里同样按GB2312解码
            int qi = req.RawUrl.IndexOf('?');
            if (qi >= 0)
            {
                // Values from this parse overwrite same-named keys in req.QueryString; keys found
                // only in the original collection stay.
                NameValueCollection q = HttpUtility.ParseQueryString(req.RawUrl.Substring(qi + 1), Encoding.GetEncoding("GB2312"));
                foreach (string key in q)
                {
                    req.QueryString[key] = q[key];
                }
            }
            string body = "";
            if (req.HasEntityBody)
            {
                // The body is always read as UTF-8, whatever charset the Content-Type names.
                using (StreamReader sr = new StreamReader(req.InputStream, Encoding.UTF8))
                {
                    body = sr.ReadToEnd();
                }
            }
            GlobalVar.ClientLog(req.RemoteEndPoint + " " + req.HttpMethod + " " + req.RawUrl + (body == "" ? "" : "\r\n" + body));

            string result;
            try
            {
                // Any path containing "blsapi" anywhere, in any case, goes to BlsApi before the
                // other routes are checked.
                if (path.IndexOf("blsapi", StringComparison.OrdinalIgnoreCase) >= 0)
                {
                    result = BlsApi.Process(path, body);
                }
                else if (path.Equals("/PostData", StringComparison.OrdinalIgnoreCase))
                {
                    result = DataReceive.Receive(body);
                }
                //秤上改价：POST /RcvScaleData（按PLU）、/RcvScaleData_Adjust（按条码）、/DataRcv_PY
                else if (path.Equals("/RcvScaleData", StringComparison.OrdinalIgnoreCase))
                {
                    result = DataReceive.RcvScaleData(body);
                }
                else if (path.Equals("/RcvScaleData_Adjust", StringComparison.OrdinalIgnoreCase))
                {
                    result = DataReceive.RcvScaleData_Adjust(body);
                }
                else if (path.Equals("/DataRcv_PY", StringComparison.OrdinalIgnoreCase))
                {
                    result = WeightRcv.DataRcv_PY(body);
                }
                else if (path.Equals("/DownFile", StringComparison.OrdinalIgnoreCase))
                {
                    string filetype = req.QueryString["filetype"];
                    // filetype "data" maps to downdata, "pos" to update\main, and any other value
                    // to update\<filetype>; e.g. filetype=pos&filename=a.exe gives
                    // update\main\a.exe.
                    string dir = filetype == "data" ? "downdata" : "update\\" + (filetype == "pos" ? "main" : filetype);
                    string file = dir + "\\" + req.QueryString["filename"];
                    // A name containing ".." gets an empty path, which File.Exists rejects, so the
                    // reply is 404.
                    WriteFile(context, file.Contains("..") ? "" : startupPath + "\\" + file);
                    return;
                }
                else if (path.StartsWith("/" + picPath + "/", StringComparison.OrdinalIgnoreCase))
                {
                    // Drops the leading "/" + picPath + "/" (picPath.Length + 2 characters) and
                    // unescapes the rest; e.g. picPath "pic" and path "/pic/a%20b.jpg" give "a
                    // b.jpg".
                    WriteFile(context, startupPath + "\\" + picPath + "\\" + Uri.UnescapeDataString(path.Substring(picPath.Length + 2)));
                    return;
                }
                else
                {
                    result = Invoke(req.QueryString["action"], context);
                }
            }
            catch (Exception ex)
            {
                // Reflection wraps an action's exception in TargetInvocationException; unwrapping
                // it reports the action's own message.
                if (ex is TargetInvocationException && ex.InnerException != null)
                {
                    ex = ex.InnerException;
                }
                Log.Error("httpserver", req.RawUrl + "\r\n" + ex.Message + ex.StackTrace);
                JObject jo = new JObject();
                jo["status"] = "0";
                jo["msg"] = ex.Message;
                result = jo.ToString();
            }
            // A null result sends an empty body.
            byte[] b = Encoding.UTF8.GetBytes(result ?? "");
            context.Response.ContentType = "application/json; charset=utf-8";
            context.Response.ContentLength64 = b.Length;
            context.Response.OutputStream.Write(b, 0, b.Length);
        }

        /// <summary>
        /// 按action名调用GetProcess（或MobileProcess）中同名的静态方法，参数为context或无参数
        /// </summary>
        private static string Invoke(string action, HttpListenerContext context)
        {
            // GetProcess is searched first, so a same-named method there wins over MobileProcess.
            foreach (Type t in new[] { typeof(GetProcess), typeof(MobileProcess) })
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Public | BindingFlags.Static))
                {
                    if (m.Name != action)
                    {
                        continue;
                    }
                    ParameterInfo[] ps = m.GetParameters();
                    object r;
                    // Overloads with other parameter lists are skipped; the first match taking a
                    // context or nothing is called.
                    if (ps.Length == 1 && ps[0].ParameterType == typeof(HttpListenerContext))
                    {
                        r = m.Invoke(null, new object[] { context });
                    }
                    else if (ps.Length == 0)
                    {
                        r = m.Invoke(null, null);
                    }
                    else
                    {
                        continue;
                    }
                    // Void methods answer {"status":"1"}; other return values are cast to string,
                    // which throws for a non-string result.
                    return m.ReturnType == typeof(void) ? "{\"status\":\"1\"}" : (string)r;
                }
            }
            // Reached for a null or unknown action, or when no overload has a usable signature.
            JObject jo = new JObject();
            jo["status"] = "0";
            jo["msg"] = "不支持的请求:" + action;
            return jo.ToString();
        }

        private static void WriteFile(HttpListenerContext context, string filename)
        {
            if (!File.Exists(filename))
            {
                // Only status 404 is sent, with an empty body, when OnContext closes the response.
                context.Response.StatusCode = 404;
                return;
            }
            byte[] b = File.ReadAllBytes(filename);
            // MimeMapping picks the Content-Type from the file extension.
            context.Response.ContentType = MimeMapping.GetMimeMapping(filename);
            context.Response.ContentLength64 = b.Length;
            context.Response.OutputStream.Write(b, 0, b.Length);
        }
    }
}
