/*
 * Gives each test a unique folder under the temp path. Tests fill it with Put, then Start runs
 * UpdateServer on a free loopback port and sets Url. Dispose stops the server and deletes the
 * folder, ignoring IOException.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using Stubs;

namespace v232.Launcher.WPF.Tests
{
    // 임시 폴더를 채운 뒤 그 위에 대역 업데이트 서버를 빈 포트로 띄운다.
    internal sealed class ServerFolder : IDisposable
    {
        public readonly string Root = Path.Combine(Path.GetTempPath(), "v232-test-" + Guid.NewGuid().ToString("N"));
        public string Url { get; private set; }
        private UpdateServer _server;

        public string Put(string relative, byte[] data)
        {
            string path = Path.Combine(Root, relative);
            // Parent folders are created so nested paths like "files/데이터 폴더/…" can be written.
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllBytes(path, data);
            return path;
        }

        public void Start()
        {
            // Port 0 makes the system choose a free port, which is read back and then released for
            // UpdateServer.
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            // UpdateServer reads the folder once when it is built, so every Put must come before
            // Start.
            _server = new UpdateServer(Root, port);
            Url = "http://127.0.0.1:" + port + "/";
        }

        public void Dispose()
        {
            if (_server != null) _server.Dispose();
            try { Directory.Delete(Root, true); } catch (IOException) { }
        }
    }
}
