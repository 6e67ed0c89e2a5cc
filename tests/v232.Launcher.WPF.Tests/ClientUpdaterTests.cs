/*
 * Tests ClientUpdater against an UpdateServer that ServerFolder starts over a temp folder holding
 * three files. The text file shrinks under gzip, the random binary file does not, and the third
 * has a Korean name with spaces inside a subfolder. xUnit builds a new instance for every test,
 * and Dispose deletes the folder, so each test starts with an empty game folder. The tests cover a
 * full fetch, a changed file of the same size, resuming a .part file under .download, and
 * rejecting a damaged part.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using v232.Launcher.WPF.Services;
using Xunit;

namespace v232.Launcher.WPF.Tests
{
    public class ClientUpdaterTests : IDisposable
    {
        private const string Hangul = "데이터 폴더/설정 값.txt";
        private readonly ServerFolder _server = new ServerFolder();
        private readonly string _game;
        /// <summary>
        /// The lines "0" to "4999" compress well, so the server lists big.txt with enc "gzip".
        /// </summary>
        private readonly byte[] _text = Encoding.UTF8.GetBytes(string.Join("\n", Enumerable.Range(0, 5000)));
        private readonly byte[] _binary = new byte[3000];

        public ClientUpdaterTests()
        {
            // Seed 1 gives the same bytes on every run; random bytes do not get smaller under
            // gzip, so bin.dat is listed without enc.
            new Random(1).NextBytes(_binary);
            _server.Put("files/big.txt", _text);
            _server.Put("files/bin.dat", _binary);
            // The name has non-ASCII characters and spaces, so the request path has to be escaped
            // and unescaped correctly.
            _server.Put("files/" + Hangul, _text.Take(2000).ToArray());
            _server.Start();
            // The game folder lies inside Root, so Dispose removes it with the server files.
            _game = Path.Combine(_server.Root, "game");
        }

        public void Dispose() { _server.Dispose(); }

        private ClientUpdater Updater() { return new ClientUpdater(_game, _server.Url); }

        private string Served(string path) { return Path.Combine(_server.Root, "files", path); }

        private string Local(string path) { return Path.Combine(_game, path); }

        private async Task Update()
        {
            var updater = Updater();
            await updater.DownloadAsync(await updater.CheckAsync(CancellationToken.None), null, CancellationToken.None);
        }

        [Fact]
        public async Task FetchesEveryFileThenFindsNothingToFetch()
        {
            var plan = await Updater().CheckAsync(CancellationToken.None);
            var files = plan.Manifest.files.ToDictionary(f => f.path);
            Assert.Equal(3, plan.Missing.Count);
            Assert.Equal("gzip", files["big.txt"].enc);
            Assert.Null(files["bin.dat"].enc);
            // 3 files: compressed sizes for big.txt and the Korean file, plain size for bin.dat.
            Assert.Equal(files["big.txt"].encSize + files["bin.dat"].size + files[Hangul].encSize, plan.DownloadBytes);

            await Updater().DownloadAsync(plan, null, CancellationToken.None);

            foreach (var path in files.Keys)
                Assert.Equal(File.ReadAllBytes(Served(path)), File.ReadAllBytes(Local(path)));
            // A finished download leaves client-state.json and removes the .download working
            // folder.
            Assert.True(File.Exists(Local("client-state.json")));
            Assert.False(Directory.Exists(Local(".download")));
            Assert.True((await Updater().CheckAsync(CancellationToken.None)).UpToDate);
        }

        [Fact]
        public async Task ChangedFileOfTheSameSizeIsListedAgain()
        {
            await Update();
            var changed = (byte[])_binary.Clone();
            changed[0] ^= 0xFF;
            File.WriteAllBytes(Local("bin.dat"), changed);
            // The size stays the same and the write time is moved into the past, yet the check
            // must still list the file.
            File.SetLastWriteTimeUtc(Local("bin.dat"), DateTime.UtcNow.AddMinutes(-5));

            var plan = await Updater().CheckAsync(CancellationToken.None);
            Assert.Equal(new[] { "bin.dat" }, plan.Missing.Select(f => f.path));
        }

        [Fact]
        public async Task HalfFetchedPartIsResumed()
        {
            Directory.CreateDirectory(Local(".download"));
            // The part is the correct first 1000 bytes, so only the rest needs fetching.
            File.WriteAllBytes(Local(".download/bin.dat.part"), _binary.Take(1000).ToArray());

            await Update();

            Assert.Equal(_binary, File.ReadAllBytes(Local("bin.dat")));
        }

        // 3000: 다 받은 조각이 틀렸다. 1000: 틀린 앞부분에 이어 받았다(Range 를 쓰지 않고
        // 처음부터 다시 받았다면 성공했을 것이다).
        [Theory]
        [InlineData(3000)]
        [InlineData(1000)]
        public async Task DamagedPartThrowsAndIsRemoved(int partLength)
        {
            Directory.CreateDirectory(Local(".download"));
            File.WriteAllBytes(Local(".download/bin.dat.part"), new byte[partLength]);

            var plan = await Updater().CheckAsync(CancellationToken.None);
            // DownloadAsync reports the file by name, deletes the bad part and does not install
            // bin.dat.
            var error = await Assert.ThrowsAsync<InvalidOperationException>(() => Updater().DownloadAsync(plan, null, CancellationToken.None));

            Assert.Contains("bin.dat", error.Message);
            Assert.False(File.Exists(Local(".download/bin.dat.part")));
            Assert.False(File.Exists(Local("bin.dat")));
        }
    }
}
