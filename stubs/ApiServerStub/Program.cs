// Stand-in for the suite's API server, which cannot be had here. It serves the tables that LM8
// reads (ASSIGNMENT_BANDS, ASSIGNMENT_CHANNELS, SITE, MOB_STATION) from the small made-up data
// files in data/, answering GET <prefix>TABLE?transform=1[&filter=COL,eq,VAL | &filter=COL,bt,LOW,HIGH][&columns=A,B]
// with {"TABLE":[rows]}, and 404 for an unknown table.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace ApiServerStub
{
    static class Program
    {
        /// <param name="args">the address to listen on, default http://localhost:8765/api/</param>
        static void Main(string[] args)
        {
            string prefix = args.Length > 0 ? args[0] : "http://localhost:8765/api/";
            string dataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "data");
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add(prefix);
            listener.Start();
            Console.WriteLine("API server stub listening on " + prefix);
            while (true)
            {
                HttpListenerContext context = listener.GetContext();
                int status = 200;
                string body;
                try
                {
                    body = answer(dataDir, context.Request.Url.AbsolutePath.Split('/').Last(), context.Request.QueryString["filter"], context.Request.QueryString["columns"]);
                    if (body == null)
                    {
                        status = 404;
                        body = "{\"error\":\"unknown table\"}";
                    }
                }
                catch (Exception e)
                {
                    status = 400;
                    body = new JObject(new JProperty("error", e.Message)).ToString();
                }
                byte[] bytes = Encoding.UTF8.GetBytes(body);
                context.Response.StatusCode = status;
                context.Response.ContentType = "application/json";
                context.Response.OutputStream.Write(bytes, 0, bytes.Length);
                context.Response.Close();
            }
        }

        /// <summary>
        /// The table's rows that pass the filter, with only the asked columns; null for an
        /// unknown table.
        /// </summary>
        static string answer(string dataDir, string table, string filter, string columns)
        {
            string file = Path.Combine(dataDir, table + ".json");
            if (table.Length == 0 || !File.Exists(file))
                return null;

            var rows = JArray.Parse(File.ReadAllText(file)).Cast<JObject>();
            if (filter != null)
            {
                string[] f = filter.Split(',');
                if (f[1] == "eq")
                    rows = rows.Where(r => r[f[0]] != null && r[f[0]].ToString() == f[2]);
                else if (f[1] == "bt")
                    rows = rows.Where(r => r[f[0]] != null && r[f[0]].Type != JTokenType.Null
                                           && (double)r[f[0]] >= double.Parse(f[2], CultureInfo.InvariantCulture) && (double)r[f[0]] <= double.Parse(f[3], CultureInfo.InvariantCulture));
                else
                    throw new ArgumentException("unknown filter operator " + f[1]);
            }
            if (columns != null)
            {
                string[] keep = columns.Split(',');
                rows = rows.Select(r => new JObject(r.Properties().Where(p => keep.Contains(p.Name))));
            }
            return new JObject(new JProperty(table, new JArray(rows))).ToString();
        }
    }
}
