/*
 * Fetches a URL over HTTP and returns the whole response body as one string; the add-in uses it to
 * download the exchange-rate file.
 */
using System;
using System.Net;
using System.IO;

namespace MyXLLAddin1 {
    class WebTools {
        /// <summary>
        /// opens a URL in a string
        /// ---
        /// v0.1 (26.8.2019)
        /// </summary>
        public static string openurl(string url) {
            try {
                HttpWebRequest httpReq = (HttpWebRequest)WebRequest.Create(url);
                // Timeout is in milliseconds, so GetResponse waits about two seconds before
                // throwing.
                httpReq.Timeout = 2000;
                httpReq.UserAgent =
                "Mozilla/4.0 (compatible; MSIE 7.0; Windows NT 6.0; Trident/4.0)";
                WebResponse webRes = httpReq.GetResponse();
                // The body is decoded as UTF-8 unless a byte order mark says otherwise.
                StreamReader sr = new StreamReader(webRes.GetResponseStream());
                string content = sr.ReadToEnd();
                sr.Close();
                return content;
            } catch (Exception) {
                throw;
            }
        }
    }
}
