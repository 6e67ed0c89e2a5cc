/*
 * Tests LauncherUpdater against an UpdateServer that serves one exe from launcher/ and describes
 * it in launcher.json. A higher assembly version must be offered with its URL, size and SHA-256.
 * The same version, or an empty address, offers nothing. ApplyAsync must return false for a wrong
 * hash, a release pointing at a plain file, or a missing hash, and must leave the running assembly
 * unchanged with no ".new" file beside it.
 */
using System;
using System.IO;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using v232.Launcher.WPF.Services;
using Xunit;

namespace v232.Launcher.WPF.Tests
{
    public class LauncherUpdaterTests : IDisposable
    {
        private readonly ServerFolder _server = new ServerFolder();
        /// <summary>
        /// The assembly under test; the tests check that its bytes stay unchanged.
        /// </summary>
        private readonly string _running = typeof(LauncherUpdater).Assembly.Location;

        public void Dispose() { _server.Dispose(); }

        private string Serve(string assembly)
        {
            // The server reads the served file's version with AssemblyName.GetAssemblyName, so the
            // release carries the served assembly's own version.
            string path = _server.Put("launcher/v232.Launcher.WPF.exe", File.ReadAllBytes(assembly));
            // readme.txt gives ApplyAsync a download that is not an assembly.
            _server.Put("files/readme.txt", new byte[5000]);
            _server.Start();
            return path;
        }

        [Fact]
        public async Task NewerVersionOnTheServerIsOffered()
        {
            // mscorlib 은 4.0.0.0 이라 이 런처(1.0.0.0)보다 높다.
            string exe = Serve(typeof(object).Assembly.Location);

            var release = await new LauncherUpdater(_server.Url).CheckAsync(CancellationToken.None);

            Assert.Equal(AssemblyName.GetAssemblyName(exe).Version, release.Version);
            // The URL is the server base, then "launcher/", then the served file name.
            Assert.Equal(_server.Url + "launcher/v232.Launcher.WPF.exe", release.Url);
            Assert.Equal(new FileInfo(exe).Length, release.Size);
            using (var sha = SHA256.Create())
                Assert.Equal(BitConverter.ToString(sha.ComputeHash(File.ReadAllBytes(exe))).Replace("-", "").ToLowerInvariant(), release.Sha256);
        }

        [Fact]
        public async Task NothingIsOfferedForTheSameVersionOrWithoutAnAddress()
        {
            // Serving the running assembly gives an equal version, so nothing is offered.
            Serve(_running);
            Assert.Null(await new LauncherUpdater(_server.Url).CheckAsync(CancellationToken.None));
            Assert.Null(await new LauncherUpdater("").CheckAsync(CancellationToken.None));
        }

        [Fact]
        public async Task ApplyRefusesWhatIsNotTheReleaseAndLeavesTheLauncherAlone()
        {
            Serve(typeof(object).Assembly.Location);
            var release = await new LauncherUpdater(_server.Url).CheckAsync(CancellationToken.None);
            byte[] before = File.ReadAllBytes(_running);

            // The size and URL are right, but the hash does not match the download.
            var wrongHash = new LauncherUpdater.Release { Version = release.Version, Url = release.Url, Size = release.Size, Sha256 = new string('0', 64) };
            // This release points at the 5000-byte readme.txt and carries no hash.
            var notExe = new LauncherUpdater.Release { Version = release.Version, Url = _server.Url + "files/readme.txt", Size = 5000 };
            var noHash = new LauncherUpdater.Release { Version = release.Version, Url = release.Url, Size = release.Size };
            Assert.False(await new LauncherUpdater(_server.Url).ApplyAsync(wrongHash, null, CancellationToken.None));
            Assert.False(await new LauncherUpdater(_server.Url).ApplyAsync(notExe, null, CancellationToken.None));
            Assert.False(await new LauncherUpdater(_server.Url).ApplyAsync(noHash, null, CancellationToken.None));

            // A refused apply must not change the running assembly or leave a ".new" file next to
            // it.
            Assert.Equal(before, File.ReadAllBytes(_running));
            Assert.False(File.Exists(_running + ".new"));
        }
    }
}
