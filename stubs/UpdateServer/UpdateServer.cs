// Stand-in for the update server that the update manager talks to (the real one can't be had here).
// An HttpListener on the address it is given, serving a repository folder that holds one folder a
// system ID with that system's component files:
//   permission?customer=&serial=   refused, always: this stand-in grants no licence
//   components?system=ID           the system's components as a DataSet (XML with schema), built from the real files
//   download?system=ID&file=NAME   the component's file
// Usage: mono UpdateServer.exe <prefix, e.g. http://127.0.0.1:8750/> <repository folder>
using System;
using System.Data;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Text;
using System.Threading;

using SolvoRio.UpdateManager.Webservice_Controller.Classes;

namespace SolvoRio.UpdateManager.Stubs
{
    public class UpdateServer : IDisposable
    {
        private readonly HttpListener listener = new HttpListener();
        private readonly string repository;

        public UpdateServer(string prefix, string repository)
        {
            this.repository = repository;
            listener.Prefixes.Add(prefix);
            listener.Start();
            new Thread(Listen) { IsBackground = true }.Start();
        }

        public static void Main(string[] args)
        {
            using (new UpdateServer(args[0], args[1]))
            {
                Console.WriteLine("Update server stand-in listening on " + args[0] + ", repository " + Path.GetFullPath(args[1]));
                Thread.Sleep(Timeout.Infinite);
            }
        }

        public void Dispose()
        {
            listener.Close();
        }

        private void Listen()
        {
            while (listener.IsListening)
            {
                HttpListenerContext context;
                try { context = listener.GetContext(); }
                catch (Exception) { return; }

                try { Serve(context); }
                catch (Exception ex) { Reply(context, 500, "Server error: " + ex.Message); }
            }
        }

        private void Serve(HttpListenerContext context)
        {
            string system = Path.GetFileName(context.Request.QueryString["system"] ?? "");
            string folder = Path.Combine(repository, system);

            switch (context.Request.Url.AbsolutePath.Trim('/'))
            {
                case "permission":
                    Reply(context, 403, "Permission denied: customer " + context.Request.QueryString["customer"] + " holds no update licence.");
                    break;

                case "components":
                    StringWriter xml = new StringWriter();
                    Components(folder).WriteXml(xml, XmlWriteMode.WriteSchema);
                    Reply(context, 200, xml.ToString());
                    break;

                case "download":
                    string file = Path.Combine(folder, Path.GetFileName(context.Request.QueryString["file"] ?? ""));
                    if (system == "" || !File.Exists(file))
                    {
                        Reply(context, 404, "No such component: " + context.Request.QueryString["file"]);
                        break;
                    }
                    byte[] data = File.ReadAllBytes(file);
                    context.Response.ContentType = "application/octet-stream";
                    context.Response.ContentLength64 = data.Length;
                    context.Response.OutputStream.Write(data, 0, data.Length);
                    context.Response.Close();
                    break;

                default:
                    Reply(context, 404, "Unknown request.");
                    break;
            }
        }

        //one row a component file in the system's folder, none where the folder is missing
        private static DataSet Components(string folder)
        {
            DataSet ds = new DataSet("Dataset");
            DataTable table = ds.Tables.Add(TableInfo.Server_DLL_List);
            table.Columns.Add(TableInfo.Fieldname.Component_Name, typeof(string));
            table.Columns.Add(TableInfo.Fieldname.Modified_Date, typeof(DateTime));
            table.Columns.Add(TableInfo.Fieldname.Major, typeof(int));
            table.Columns.Add(TableInfo.Fieldname.Minor, typeof(int));
            table.Columns.Add(TableInfo.Fieldname.Build, typeof(int));
            table.Columns.Add(TableInfo.Fieldname.Revision, typeof(int));
            table.Columns.Add(TableInfo.Fieldname.Release_Note, typeof(string));
            table.Columns.Add(TableInfo.Fieldname.File_Size, typeof(long));
            table.Columns.Add(TableInfo.Fieldname.Download_Filename, typeof(string));

            if (Directory.Exists(folder))
            {
                foreach (string path in Directory.GetFiles(folder))
                {
                    FileInfo info = new FileInfo(path);
                    FileVersionInfo version = FileVersionInfo.GetVersionInfo(path);
                    table.Rows.Add(info.Name, info.LastWriteTime,
                        version.FileMajorPart, version.FileMinorPart, version.FileBuildPart, version.FilePrivatePart,
                        version.Comments ?? "", (info.Length + 1023) / 1024, info.Name);
                }
            }
            return ds;
        }

        private static void Reply(HttpListenerContext context, int status, string text)
        {
            byte[] body = Encoding.UTF8.GetBytes(text);
            context.Response.StatusCode = status;
            context.Response.ContentType = "text/plain; charset=utf-8";
            context.Response.ContentLength64 = body.Length;
            context.Response.OutputStream.Write(body, 0, body.Length);
            context.Response.Close();
        }
    }
}
