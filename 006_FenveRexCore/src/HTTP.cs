/*
 * Sends GET and POST requests with HttpWebRequest and returns the whole response body decoded as
 * UTF-8. Request bodies are encoded as UTF-8. GetResponse throws WebException for network failures
 * and non-success status codes, and the exception reaches the caller.
 */
using System.IO;
using System.Net;
using System.Text;

namespace FenveRex.Core
{
    /// <summary>
    /// 简单 HTTP 请求，UTF-8 收发；网络或 HTTP 错误时抛出异常
    /// </summary>
    public class HTTP
    {
        public static string Get(string url)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "GET";
            return Read(req);
        }

        public static string Post(string data, string url, string contentType)
        {
            HttpWebRequest req = (HttpWebRequest)WebRequest.Create(url);
            req.Method = "POST";
            req.ContentType = contentType;
            byte[] bs = Encoding.UTF8.GetBytes(data ?? "");
            // ContentLength counts bytes, not characters; e.g. two Chinese characters are 6 UTF-8
            // bytes.
            req.ContentLength = bs.Length;
            using (Stream s = req.GetRequestStream())
            {
                s.Write(bs, 0, bs.Length);
            }
            return Read(req);
        }

        public static string PostbyJson(string data, string url)
        {
            return Post(data, url, "application/json;charset=utf-8");
        }

        private static string Read(HttpWebRequest req)
        {
            // The body is always decoded as UTF-8, whatever charset the server declares.
            using (HttpWebResponse resp = (HttpWebResponse)req.GetResponse())
            using (StreamReader sr = new StreamReader(resp.GetResponseStream(), Encoding.UTF8))
            {
                return sr.ReadToEnd();
            }
        }
    }
}
