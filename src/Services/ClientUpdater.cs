/*
 * Brings a local game folder in line with a server manifest.json in two calls. CheckAsync builds a
 * Plan of files whose local copy is absent or differs, and DownloadAsync fetches exactly that
 * Plan. Local hashes are cached in client-state.json with the size and write time they were taken
 * at, so unchanged files are not rehashed. Four workers share one queue; each file is staged as a
 * .part, resumed by HTTP Range if partly present, hash-checked, gunzipped if needed and moved over
 * its target.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Compression;
using System.Net;
using System.Net.Http;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Script.Serialization;
using v232.Launcher.WPF.Models;

namespace v232.Launcher.WPF.Services
{
    // 클라이언트를 서버의 manifest.json 과 맞추는 일.
    //
    // 흐름: 해시를 비교해 '다른 파일만' 추린다 → 그것만 받는다 → 받은 뒤 곧바로 검산한다.
    // 받다 끊긴 파일은 이어 받고, 전송 중 손상도 잡는다.
    public class ClientUpdater
    {
        /// <summary>
        /// Number of worker tasks DownloadAsync starts; because they share one queue, at most four
        /// files are in flight.
        /// </summary>
        private const int ParallelDownloads = 4;
        private const int BufferSize = 1024 * 1024;

        private readonly string _gameDirectory;
        private readonly string _baseUrl;

        public ClientUpdater(string gameDirectory, string baseUrl)
        {
            _gameDirectory = gameDirectory;
            _baseUrl       = baseUrl.TrimEnd('/');
        }

        private string StateFile      { get { return Path.Combine(_gameDirectory, "client-state.json"); } }
        /// <summary>
        /// Holds .part files between runs so a cut download can resume; it is deleted only after a
        /// DownloadAsync run ends without an exception.
        /// </summary>
        private string StagingDirectory { get { return Path.Combine(_gameDirectory, ".download"); } }

        // 받아야 할 것을 정한다. 실제로 받기 전에 용량을 보여주기 위해 따로 둔다.
        public async Task<Plan> CheckAsync(CancellationToken cancel)
        {
            ClientManifest manifest;
            using (var client = CreateClient())
            {
                string json = await client.GetStringAsync(_baseUrl + "/manifest.json").ConfigureAwait(false);
                // 파일이 수천 개면 manifest 가 1MB 를 훌쩍 넘어 기본 설정이 거부한다.
                var serializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
                manifest = serializer.Deserialize<ClientManifest>(json);
            }
            if (manifest == null || manifest.files == null)
                throw new InvalidOperationException("업데이트 목록을 읽지 못했습니다.");

            // A missing or unreadable state file gives an empty cache, so every present file of
            // the right size gets hashed.
            var state = LoadState();
            var plan = new Plan { Manifest = manifest };

            foreach (var f in manifest.files)
            {
                cancel.ThrowIfCancellationRequested();
                if (NeedsDownload(f, state))
                {
                    plan.Missing.Add(f);
                    // Counts transfer size: a gzip entry with encSize 300 and size 1000 adds 300,
                    // which matches the byte deltas FetchAsync reports.
                    plan.DownloadBytes += f.encSize > 0 ? f.encSize : f.size;
                }
            }
            return plan;
        }

        // 크기가 맞으면서 손대지 않은 파일은 해시 계산을 건너뛴다.
        private bool NeedsDownload(ClientManifestFile file, Dictionary<string, LocalRecord> state)
        {
            // Checks go from cheapest to dearest. A missing file, or a length differing from the
            // manifest size, needs a download without hashing. A cache entry whose size and
            // write-time ticks still match lets the cached hash stand in, and only otherwise is
            // the file hashed. Example: a file touched by another program gets a new write time,
            // misses the cache and is rehashed.
            string local = LocalPath(file.path);
            if (!File.Exists(local)) return true;

            var info = new FileInfo(local);
            if (info.Length != file.size) return true;

            LocalRecord record;
            if (state.TryGetValue(file.path, out record)
                && record.size == info.Length && record.mtimeUtc == info.LastWriteTimeUtc.Ticks)
                return !string.Equals(record.sha256, file.sha256, StringComparison.OrdinalIgnoreCase);

            return !string.Equals(HashFile(local), file.sha256, StringComparison.OrdinalIgnoreCase);
        }

        public async Task DownloadAsync(Plan plan, IProgress<Progress> progress, CancellationToken cancel)
        {
            Directory.CreateDirectory(StagingDirectory);

            // The state is reloaded here rather than taken from CheckAsync, and all workers share
            // it under stateLock.
            var state      = LoadState();
            long doneBytes = 0;
            int doneFiles  = 0;
            var startedAt  = DateTime.UtcNow;
            object stateLock = new object();

            // Workers take files from this queue under its own lock; a worker stops when it finds
            // the queue empty, so the four tasks end once every file has been taken.
            var queue = new Queue<ClientManifestFile>(plan.Missing);
            var workers = new List<Task>();
            for (int w = 0; w < ParallelDownloads; w++)
            {
                workers.Add(Task.Run(async () =>
                {
                    while (true)
                    {
                        ClientManifestFile file;
                        lock (queue)
                        {
                            if (queue.Count == 0) break;
                            file = queue.Dequeue();
                        }
                        cancel.ThrowIfCancellationRequested();

                        await FetchAsync(file, delta =>
                        {
                            // Deltas arrive from several workers at once, so the running total is
                            // kept with Interlocked. A negative delta from FetchAsync takes back
                            // the bytes of a .part it restarts.
                            long total = Interlocked.Add(ref doneBytes, delta);
                            // Speed is reported as 0 until half a second has passed, since the
                            // ratio over a shorter span swings widely. Report is called on the
                            // worker thread that received the bytes.
                            double elapsed = (DateTime.UtcNow - startedAt).TotalSeconds;
                            if (progress != null)
                                progress.Report(new Progress
                                {
                                    DoneBytes = total,
                                    TotalBytes = plan.DownloadBytes,
                                    DoneFiles = Volatile.Read(ref doneFiles),
                                    TotalFiles = plan.Missing.Count,
                                    CurrentFile = file.path,
                                    BytesPerSecond = elapsed > 0.5 ? total / elapsed : 0,
                                });
                        }, cancel).ConfigureAwait(false);

                        Interlocked.Increment(ref doneFiles);

                        // The record takes its size and write time from the file just moved into
                        // place, along with the manifest hash, so the next NeedsDownload matches
                        // it without hashing.
                        var info = new FileInfo(LocalPath(file.path));
                        lock (stateLock)
                        {
                            state[file.path] = new LocalRecord
                            {
                                size     = info.Length,
                                mtimeUtc = info.LastWriteTimeUtc.Ticks,
                                sha256   = file.sha256,
                            };
                            // 많은 파일이 끝나고 저장하면 도중에 끊겼을 때 전부 다시 계산하게 된다.
                            if (doneFiles % 16 == 0)
                                SaveState(plan.Manifest.version, state);
                        }
                    }
                }, cancel));
            }
            // If any FetchAsync throws, WhenAll rethrows after all workers end, and the final save
            // and staging cleanup below do not run. Entries saved every 16 files and the remaining
            // .part files are kept for the next attempt.
            await Task.WhenAll(workers).ConfigureAwait(false);

            SaveState(plan.Manifest.version, state);
            try { Directory.Delete(StagingDirectory, true); } catch { }
        }

        // 한 파일을 받는다. 이미 받아 둔 조각이 있으면 그 끝에서 이어 받는다.
        private async Task FetchAsync(ClientManifestFile file, Action<long> onBytes, CancellationToken cancel)
        {
            // Path segments are escaped for the URL; gzip entries are fetched from the same path
            // with .gz appended.
            string url = _baseUrl + "/files/" + Uri.EscapeUriString(file.path)
                         + (file.enc == "gzip" ? ".gz" : "");

            // Slashes are flattened so staging stays one folder: "data/a.wz" becomes
            // "data_a.wz.part". ResolveInside rejects a name that would leave it.
            string part = ResolveInside(StagingDirectory, file.path.Replace('/', '_') + ".part");
            Directory.CreateDirectory(StagingDirectory);

            long wantedBytes = file.encSize > 0 ? file.encSize : file.size;
            long have = File.Exists(part) ? new FileInfo(part).Length : 0;
            // A .part longer than the expected transfer size cannot be a prefix of the file, so it
            // is discarded and the fetch starts over.
            if (have > wantedBytes)
            {
                File.Delete(part);
                have = 0;
            }
            // Bytes already on disk are credited to progress before the request, so the totals
            // start from the resumed position.
            if (have > 0) onBytes(have);

            if (have < wantedBytes)
            {
                using (var client = CreateClient())
                {
                    var request = new HttpRequestMessage(HttpMethod.Get, url);
                    // Example: with 40000 bytes on disk this sends "Range: bytes=40000-", and the
                    // response is appended to the .part.
                    if (have > 0)
                        request.Headers.Range = new System.Net.Http.Headers.RangeHeaderValue(have, null);

                    using (var response = await client.SendAsync(request,
                        HttpCompletionOption.ResponseHeadersRead, cancel).ConfigureAwait(false))
                    {
                        // 범위 요청을 지원하지 않으면 처음부터 다시 받는다.
                        if (have > 0 && response.StatusCode == HttpStatusCode.OK)
                        {
                            // A 200 reply carries the whole file, so the credited bytes are taken
                            // back and the .part is rewritten from offset 0.
                            onBytes(-have);
                            have = 0;
                            File.Delete(part);
                        }
                        response.EnsureSuccessStatusCode();

                        using (var input = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                        using (var output = new FileStream(part,
                            have > 0 ? FileMode.Append : FileMode.Create,
                            FileAccess.Write, FileShare.None, BufferSize))
                        {
                            var buffer = new byte[BufferSize];
                            int read;
                            while ((read = await input.ReadAsync(buffer, 0, buffer.Length, cancel)
                                              .ConfigureAwait(false)) > 0)
                            {
                                await output.WriteAsync(buffer, 0, read, cancel).ConfigureAwait(false);
                                onBytes(read);
                            }
                        }
                    }
                }
            }

            // 받은 것을 곧바로 검산한다. 조각을 이어 받은 경우에도 끝난 다음 검산해야
            // 안에 남아 있던 조각이 섞여 들어오지 않는다.
            string received = HashFile(part);
            // The hash is checked on the bytes as sent: encSha256 when given, otherwise sha256 of
            // the plain file.
            string expected = !string.IsNullOrEmpty(file.encSha256) ? file.encSha256 : file.sha256;
            if (!string.Equals(received, expected, StringComparison.OrdinalIgnoreCase))
            {
                // A corrupt .part is deleted so the next attempt does not resume from bad bytes.
                File.Delete(part);
                throw new InvalidOperationException(file.path + " 파일이 손상되어 받았습니다. 다시 시도해 주세요.");
            }

            // 실제 위치에 넣는다.
            string target = LocalPath(file.path);
            Directory.CreateDirectory(Path.GetDirectoryName(target));
            if (file.enc == "gzip")
            {
                // Decompression goes to a separate file that is moved in afterwards, so the target
                // is replaced only by complete output.
                string temp = part + ".out";
                using (var input = File.OpenRead(part))
                using (var gz = new GZipStream(input, CompressionMode.Decompress))
                using (var output = File.Create(temp))
                {
                    gz.CopyTo(output, BufferSize);
                }
                File.Delete(part);
                MoveOver(temp, target);
            }
            else
            {
                MoveOver(part, target);
            }
        }

        private static void MoveOver(string source, string target)
        {
            if (File.Exists(target)) File.Delete(target);
            File.Move(source, target);
        }

        private string LocalPath(string relative)
        {
            // Manifest paths use forward slashes; they are converted to the local separator and
            // must resolve inside the game folder.
            return ResolveInside(_gameDirectory, relative.Replace('/', Path.DirectorySeparatorChar));
        }

        // 목록의 경로는 주어진 폴더 안을 가리켜야 한다.
        private static string ResolveInside(string baseDirectory, string relative)
        {
            // The root always ends in a separator, so "C:\game" is not matched by "C:\game2\x". A
            // path like "..\x" resolves to "C:\x", fails the prefix test and throws.
            string root = Path.GetFullPath(string.IsNullOrEmpty(baseDirectory) ? "." : baseDirectory)
                              .TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar)
                          + Path.DirectorySeparatorChar;
            string full = Path.GetFullPath(Path.Combine(root, relative));
            if (!full.StartsWith(root, StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException("업데이트 목록의 파일 경로가 올바르지 않습니다: " + relative);
            return full;
        }

        // ---------------------------------------------------------------- 상태

        private Dictionary<string, LocalRecord> LoadState()
        {
            try
            {
                if (File.Exists(StateFile))
                {
                    var serializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
                    var state = serializer.Deserialize<LocalState>(File.ReadAllText(StateFile));
                    if (state != null && state.files != null) return state.files;
                }
            }
            catch { /* 상태를 읽지 못하면 다시 계산하면 된다 */ }
            return new Dictionary<string, LocalRecord>(StringComparer.OrdinalIgnoreCase);
        }

        private void SaveState(string version, Dictionary<string, LocalRecord> files)
        {
            // Write errors are swallowed; a lost state file only costs rehashing in the next
            // check.
            try
            {
                Directory.CreateDirectory(_gameDirectory);
                var serializer = new JavaScriptSerializer { MaxJsonLength = int.MaxValue };
                string json = serializer.Serialize(new LocalState { version = version, files = files });
                File.WriteAllText(StateFile, json, System.Text.Encoding.UTF8);
            }
            catch { }
        }

        private class LocalRecord
        {
            public long size { get; set; }
            /// <summary>
            /// LastWriteTimeUtc ticks at the time the hash was recorded; a change to either size or
            /// ticks invalidates the cached hash.
            /// </summary>
            public long mtimeUtc { get; set; }
            public string sha256 { get; set; }
        }

        private class LocalState
        {
            public string version { get; set; }
            public Dictionary<string, LocalRecord> files { get; set; }
        }

        // ---------------------------------------------------------------- 도우미

        private static HttpClient CreateClient()
        {
            return new HttpClient { Timeout = TimeSpan.FromHours(6) };
        }

        private static string HashFile(string path)
        {
            // Produces lowercase hex with no separators; callers compare it case-insensitively
            // with manifest hashes.
            using (var stream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.Read, BufferSize))
            using (var sha = SHA256.Create())
                return BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", "").ToLowerInvariant();
        }

        public class Plan
        {
            public ClientManifest Manifest { get; set; }
            public List<ClientManifestFile> Missing { get; set; } = new List<ClientManifestFile>();
            public long DownloadBytes { get; set; }
            public bool UpToDate { get { return Missing.Count == 0; } }
        }

        public class Progress
        {
            public long DoneBytes { get; set; }
            public long TotalBytes { get; set; }
            public int DoneFiles { get; set; }
            public int TotalFiles { get; set; }
            public string CurrentFile { get; set; }
            public double BytesPerSecond { get; set; }
        }
    }
}
