using System;
using System.IO;
using System.Net;
using System.Text;

namespace ICSRRL.Classes
{
    /// <summary>
    /// HTTP access to the API server.
    /// </summary>
    public static class JSON_TEST
    {
        /// <summary>
        /// The body of an HTTP GET of url, or null when the request fails.
        /// </summary>
        public static string GET(string url, int timeoutSeconds = 100)
        {
            try
            {
                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);
                request.Timeout = timeoutSeconds * 1000;
                using (WebResponse response = request.GetResponse())
                using (StreamReader reader = new StreamReader(response.GetResponseStream(), Encoding.UTF8))
                    return reader.ReadToEnd();
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
