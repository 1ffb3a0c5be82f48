// Stand-in for the IODD finder web service (not reachable here): a small HTTP server on 127.0.0.1
// that answers the IODD archive request GET /api/ioddarchive?vendorId=V&deviceId=D&ioLinkRev=R
// with a zip of the IODD files it holds for that device, or 404 when it holds none.
// The folder holds one subfolder per device named "<vendorId>_<deviceId>" (decimal).
using System;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Threading;

namespace IoddFinder
{
    public class Finder
    {
        private readonly string _folder;
        private readonly HttpListener _listener = new HttpListener();

        public Finder(string folder)
        {
            _folder = folder;
        }

        public void Start(int port)
        {
            _listener.Prefixes.Add(string.Format("http://127.0.0.1:{0}/", port));
            _listener.Start();
            new Thread(Serve) { IsBackground = true }.Start();
        }

        public void Stop()
        {
            _listener.Close();
        }

        private void Serve()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try
                {
                    context = _listener.GetContext();
                }
                catch
                {
                    return;
                }
                byte[] archive = Archive(context.Request);
                if (archive == null)
                {
                    context.Response.StatusCode = 404;
                }
                else
                {
                    context.Response.ContentType = "application/zip";
                    context.Response.AddHeader("Content-Disposition", string.Format("attachment; filename=\"{0}_{1}.zip\"", context.Request.QueryString["vendorId"], context.Request.QueryString["deviceId"]));
                    context.Response.OutputStream.Write(archive, 0, archive.Length);
                }
                context.Response.Close();
            }
        }

        /// <summary>
        /// The device's files zipped, when it has an IODD of the requested IO-Link revision.
        /// </summary>
        private byte[] Archive(HttpListenerRequest request)
        {
            string device = Path.Combine(_folder, request.QueryString["vendorId"] + "_" + request.QueryString["deviceId"]);
            string revision = (request.QueryString["ioLinkRev"] == "1.0") ? "-IODD1.0.1" : "-IODD" + request.QueryString["ioLinkRev"];
            if (request.Url.AbsolutePath != "/api/ioddarchive" || !Directory.Exists(device) || !Directory.GetFiles(device).Any(x => Path.GetFileName(x).Contains(revision + ".xml")))
            {
                return null;
            }
            using (MemoryStream stream = new MemoryStream())
            {
                using (ZipArchive zip = new ZipArchive(stream, ZipArchiveMode.Create, true))
                {
                    foreach (string file in Directory.GetFiles(device))
                    {
                        using (Stream entry = zip.CreateEntry(Path.GetFileName(file)).Open())
                        {
                            byte[] content = File.ReadAllBytes(file);
                            entry.Write(content, 0, content.Length);
                        }
                    }
                }
                return stream.ToArray();
            }
        }
    }

    public static class Program
    {
        /// <summary>
        /// IoddFinder FOLDER [port, default 8080]; then point the program's IoddFinderAddress at
        /// http://127.0.0.1:PORT/api/ioddarchive.
        /// </summary>
        public static void Main(string[] args)
        {
            int port = (args.Length > 1) ? int.Parse(args[1]) : 8080;
            new Finder(args[0]).Start(port);
            Console.WriteLine("IODD finder stand-in serving {0} on http://127.0.0.1:{1}/api/ioddarchive", args[0], port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
