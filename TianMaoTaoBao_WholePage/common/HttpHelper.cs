/*
 * Sends one POST and returns the whole response body as text. Every header is set first, because
 * none can be changed once the request stream is open. Then the UTF-8 body is written and closed,
 * and only then is the response read.
 */
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

namespace TianMaoTaoBao_WholePage.common
{
    public static class HttpHelper
    {
        /// <summary>
        /// Posts data with the given cookie, referer and headers and returns the response body. An
        /// empty contentType posts a form; an empty userAgent sends none.
        /// </summary>
        public static string HttpPost(string url, string data, string contentType, string cookie, string referer, string userAgent, Dictionary<string, string> headers)
        {
            HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = contentType == "" ? "application/x-www-form-urlencoded; charset=UTF-8" : contentType;
            if (userAgent != "")
            {
                request.UserAgent = userAgent;
            }
            request.Referer = referer;
            // The cookie string goes out unchanged as the Cookie header, for example "page=a; ".
            request.Headers[HttpRequestHeader.Cookie] = cookie;
            foreach (KeyValuePair<string, string> header in headers)
            {
                request.Headers[header.Key] = header.Value;
            }
            byte[] body = Encoding.UTF8.GetBytes(data);
            // The request stream must be closed before GetResponse, which is what sends the
            // request.
            using (Stream stream = request.GetRequestStream())
            {
                stream.Write(body, 0, body.Length);
            }
            using (WebResponse response = request.GetResponse())
            using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
            {
                // The body is decoded as UTF-8 whatever charset the server names. An error status
                // makes GetResponse throw, and nothing here catches it.
                return reader.ReadToEnd();
            }
        }
    }
}
