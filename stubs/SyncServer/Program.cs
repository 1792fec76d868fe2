// Stand-in for the web back end that receives the fitting records (the real one cannot be had
// here). It listens on 127.0.0.1 at the port given as its argument; a POST to
// /ypapi/ajax_savehis.php whose body is a JSON array of records appends each record, one a line, to
// records.jsonl in its working folder and answers {"received": n}; anything else gets 404.
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace SyncServer
{
    public static class Program
    {
        public const string RecordFile = "records.jsonl";

        static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            start(port);
            Console.WriteLine("listening on http://127.0.0.1:" + port + "/ypapi/ajax_savehis.php");
            Thread.Sleep(Timeout.Infinite);
        }

        public static HttpListener start(int port)
        {
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            Thread t = new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); }
                    catch (Exception) { return; }
                    try { answer(ctx); }
                    catch (Exception) when (!listener.IsListening) { return; }
                }
            });
            t.IsBackground = true;
            t.Start();
            return listener;
        }

        private static void answer(HttpListenerContext ctx)
        {
            string reply = "{\"error\":\"not found\"}";
            ctx.Response.StatusCode = 404;
            if (ctx.Request.HttpMethod == "POST" && ctx.Request.Url.AbsolutePath == "/ypapi/ajax_savehis.php")
            {
                try
                {
                    string body = new StreamReader(ctx.Request.InputStream, Encoding.UTF8).ReadToEnd();
                    JArray records = JArray.Parse(body);
                    lock (typeof(Program))
                        foreach (JToken record in records)
                            File.AppendAllText(RecordFile, record.ToString(Formatting.None) + "\n");
                    reply = "{\"received\":" + records.Count + "}";
                    ctx.Response.StatusCode = 200;
                }
                catch (JsonException e)
                {
                    reply = JsonConvert.SerializeObject(new { error = e.Message });
                    ctx.Response.StatusCode = 400;
                }
            }
            byte[] bytes = Encoding.UTF8.GetBytes(reply);
            ctx.Response.ContentType = "application/json";
            ctx.Response.OutputStream.Write(bytes, 0, bytes.Length);
            ctx.Response.Close();
        }
    }
}
