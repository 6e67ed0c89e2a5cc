// 업데이트 서버의 대역(stand-in). 진짜 업데이트 서버는 여기서 구할 수 없으므로,
// 런처의 ClientUpdater 와 LauncherUpdater 가 부르는 것만 실제 파일로 답한다.
//
//   mono UpdateServer.exe <root> [port, 기본 8080]
//
// <root>/files/ 의 파일로 /manifest.json 과 /files/<path>(.gz) 를,
// <root>/launcher/ 의 exe 로 /launcher/launcher.json 과 /launcher/<file> 을 127.0.0.1 에서 내준다.
// 폴더는 시작할 때 한 번 읽는다.
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace Stubs
{
    public class UpdateServer : IDisposable
    {
        private readonly Dictionary<string, byte[]> _content = new Dictionary<string, byte[]>();
        private readonly HttpListener _listener = new HttpListener();

        public static void Main(string[] args)
        {
            if (args.Length < 1)
            {
                Console.Error.WriteLine("사용법: UpdateServer.exe <root> [port]");
                Environment.Exit(2);
            }
            int port = args.Length > 1 ? int.Parse(args[1]) : 8080;
            new UpdateServer(args[0], port);
            Console.WriteLine("업데이트 대역 서버: http://127.0.0.1:{0}/ ({1})", port, Path.GetFullPath(args[0]));
            Thread.Sleep(Timeout.Infinite);
        }

        public UpdateServer(string root, int port)
        {
            var serializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };

            string filesDirectory = Path.Combine(root, "files");
            var entries = new List<Dictionary<string, object>>();
            if (Directory.Exists(filesDirectory))
            {
                foreach (string file in Directory.GetFiles(filesDirectory, "*", SearchOption.AllDirectories).OrderBy(f => f, StringComparer.Ordinal))
                {
                    string path = file.Substring(filesDirectory.Length).TrimStart(Path.DirectorySeparatorChar).Replace(Path.DirectorySeparatorChar, '/');
                    byte[] data = File.ReadAllBytes(file);
                    var entry = new Dictionary<string, object> { { "path", path }, { "size", data.LongLength }, { "sha256", Sha256(data) } };
                    _content["/files/" + path] = data;

                    byte[] gz = Gzip(data);
                    if (gz.Length < data.Length)
                    {
                        entry["enc"] = "gzip";
                        entry["encSize"] = gz.LongLength;
                        entry["encSha256"] = Sha256(gz);
                        _content["/files/" + path + ".gz"] = gz;
                    }
                    entries.Add(entry);
                }
            }
            // 내용이 바뀌면 버전도 바뀐다.
            string version = Sha256(Encoding.UTF8.GetBytes(string.Join("\n", entries.Select(e => e["path"] + " " + e["sha256"])))).Substring(0, 12);
            _content["/manifest.json"] = Encoding.UTF8.GetBytes(serializer.Serialize(new Dictionary<string, object> { { "version", version }, { "files", entries } }));

            string launcherDirectory = Path.Combine(root, "launcher");
            string exe = Directory.Exists(launcherDirectory)
                ? Directory.GetFiles(launcherDirectory).FirstOrDefault(f => f.EndsWith(".exe", StringComparison.OrdinalIgnoreCase))
                : null;
            if (exe != null)
            {
                byte[] data = File.ReadAllBytes(exe);
                string name = Path.GetFileName(exe);
                _content["/launcher/" + name] = data;
                _content["/launcher/launcher.json"] = Encoding.UTF8.GetBytes(serializer.Serialize(new Dictionary<string, object>
                {
                    { "version", AssemblyName.GetAssemblyName(exe).Version.ToString() },
                    { "file", name },
                    { "size", data.LongLength },
                    { "sha256", Sha256(data) },
                }));
            }

            _listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            _listener.Start();
            Task.Run(() => Listen());
        }

        private async Task Listen()
        {
            while (_listener.IsListening)
            {
                HttpListenerContext context;
                try { context = await _listener.GetContextAsync(); }
                catch (Exception) { return; }   // 멈췄다.
                var _ = Task.Run(() => Answer(context));
            }
        }

        private void Answer(HttpListenerContext context)
        {
            var response = context.Response;
            try
            {
                // 런처는 경로를 Uri.EscapeUriString 으로 보낸다. 읽어 둔 것만 내주므로
                // files/ 밖을 가리키는 경로("..")는 정리되지 않은 채 찾지 못하고 404 가 된다.
                string path = Uri.UnescapeDataString(context.Request.RawUrl.Split('?')[0]);
                byte[] data;
                if (context.Request.HttpMethod != "GET" || !_content.TryGetValue(path, out data))
                {
                    response.StatusCode = 404;
                    return;
                }
                response.ContentType = path.EndsWith(".json") ? "application/json" : "application/octet-stream";

                // "bytes=N-" 이면 N 부터 끝까지 (받다 끊긴 파일을 이어 받는다).
                long from = 0;
                string range = context.Request.Headers["Range"];
                if (range != null && range.StartsWith("bytes=") && range.EndsWith("-")
                    && long.TryParse(range.Substring(6, range.Length - 7), out from) && from < data.Length)
                {
                    response.StatusCode = 206;
                    response.AddHeader("Content-Range", "bytes " + from + "-" + (data.Length - 1) + "/" + data.Length);
                }
                else from = 0;

                response.ContentLength64 = data.Length - from;
                response.OutputStream.Write(data, (int)from, (int)(data.Length - from));
            }
            catch (Exception) { /* 받는 쪽이 끊었다 */ }
            finally
            {
                try { response.Close(); } catch (Exception) { }
            }
        }

        public void Dispose()
        {
            _listener.Close();
        }

        private static string Sha256(byte[] data)
        {
            using (var sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(data)).Replace("-", "").ToLowerInvariant();
        }

        private static byte[] Gzip(byte[] data)
        {
            var output = new MemoryStream();
            using (var gz = new GZipStream(output, CompressionMode.Compress))
                gz.Write(data, 0, data.Length);
            return output.ToArray();
        }
    }
}
