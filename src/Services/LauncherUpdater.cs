/*
 * Replaces the running launcher with a newer build from the server. CheckAsync reads
 * launcher/launcher.json and returns a Release only when its version parses and is above this
 * assembly's version. ApplyAsync downloads that release beside the executable as .new, checks it,
 * renames the running file to .old-update, moves the new file into its place and starts it.
 * CleanUpPreviousUpdate, run by the next launch, deletes the renamed file, which could not be
 * removed while it was running.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Net.Http;
using System.Reflection;
using System.Security.Cryptography;
using System.Threading;
using System.Threading.Tasks;
using System.Web.Script.Serialization;

namespace v232.Launcher.WPF.Services
{
    // 런처 자신을 고친다.
    //
    // 실행 중인 파일은 덮어쓸 수 없으므로 곁에 받아 두고, 자신의 이름을 바꾼 뒤 그 자리에 넣는다.
    public class LauncherUpdater
    {
        private const string RetiredSuffix = ".old-update";

        private readonly string _baseUrl;

        public LauncherUpdater(string baseUrl)
        {
            // A null or empty base URL is kept as "" so that CheckAsync can report no update
            // without making a request.
            _baseUrl = (baseUrl ?? "").TrimEnd('/');
        }

        public static Version CurrentVersion
        {
            // The version of the assembly holding this code, which is the executable that
            // ApplyAsync replaces and starts.
            get { return Assembly.GetExecutingAssembly().GetName().Version; }
        }

        // 서버에 이 런처보다 높은 버전이 있으면 그 정보를 돌려준다.
        // 받을 것이 없으면 null.
        public async Task<Release> CheckAsync(CancellationToken cancel)
        {
            if (string.IsNullOrEmpty(_baseUrl)) return null;

            string json;
            using (var client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromSeconds(20);
                using (var response = await client.GetAsync(_baseUrl + "/launcher/launcher.json", cancel).ConfigureAwait(false))
                {
                    response.EnsureSuccessStatusCode();
                    json = await response.Content.ReadAsStringAsync().ConfigureAwait(false);
                }
            }

            var info = new JavaScriptSerializer().Deserialize<LauncherInfo>(json);
            // A reply without a version or file name, or with a version that does not parse, is
            // treated as no update rather than an error.
            if (info == null || string.IsNullOrEmpty(info.version) || string.IsNullOrEmpty(info.file)) return null;

            Version version;
            if (!Version.TryParse(info.version, out version)) return null;
            if (version <= CurrentVersion) return null;

            return new Release
            {
                Version = version,
                Url     = _baseUrl + "/launcher/" + info.file,
                Size    = info.size,
                Sha256  = info.sha256,
            };
        }

        // 받아서 교체한다. 끝나면 새 것을 실행한다.
        public async Task<bool> ApplyAsync(Release release, IProgress<double> progress, CancellationToken cancel)
        {
            string current = Assembly.GetExecutingAssembly().Location;
            string staged  = current + ".new";

            using (var client = new HttpClient())
            {
                client.Timeout = TimeSpan.FromMinutes(15);
                using (var response = await client.GetAsync(release.Url,
                    HttpCompletionOption.ResponseHeadersRead, cancel).ConfigureAwait(false))
                {
                    response.EnsureSuccessStatusCode();
                    // Progress falls back to the manifest size when the response has no
                    // Content-Length; with neither, no progress is reported.
                    long total = response.Content.Headers.ContentLength ?? release.Size;

                    using (var input = await response.Content.ReadAsStreamAsync().ConfigureAwait(false))
                    using (var output = new FileStream(staged, FileMode.Create, FileAccess.Write,
                                                       FileShare.None, 1024 * 1024))
                    {
                        var buffer = new byte[1024 * 1024];
                        long done = 0;
                        int read;
                        while ((read = await input.ReadAsync(buffer, 0, buffer.Length, cancel)
                                          .ConfigureAwait(false)) > 0)
                        {
                            await output.WriteAsync(buffer, 0, read, cancel).ConfigureAwait(false);
                            done += read;
                            // Reports a fraction: 512 KB of 2 MB gives 0.25.
                            if (progress != null && total > 0) progress.Report((double)done / total);
                        }
                    }
                }
            }

            // Both checks must pass: the file must exceed 4096 bytes, start with "MZ" and hash to
            // release.Sha256. A release without a hash is always rejected, because MatchesHash
            // returns false on an empty expected value.
            if (!LooksLikeExecutable(staged) || !MatchesHash(staged, release.Sha256))
            {
                TryDelete(staged);
                return false;
            }

            // 실행 중인 자신은 지우지 못하지만 이름은 바꿀 수 있다.
            string retired = current + RetiredSuffix;
            TryDelete(retired);
            // Renaming frees the executable's path while the process keeps running from the
            // renamed file.
            File.Move(current, retired);
            try
            {
                File.Move(staged, current);
            }
            catch
            {
                // If the new file cannot be moved in, the old executable is renamed back so the
                // launcher path still works.
                File.Move(retired, current);
                TryDelete(staged);
                return false;
            }

            // The new executable is started from its own folder, and true is returned once it has
            // been started.
            Process.Start(new ProcessStartInfo
            {
                FileName         = current,
                UseShellExecute  = true,
                WorkingDirectory = Path.GetDirectoryName(current),
            });
            return true;
        }

        // 지난 업데이트가 남긴 구버전.
        public static void CleanUpPreviousUpdate()
        {
            try
            {
                string retired = Assembly.GetExecutingAssembly().Location + RetiredSuffix;
                if (File.Exists(retired)) File.Delete(retired);
            }
            catch { }
        }

        private static bool MatchesHash(string path, string expected)
        {
            if (string.IsNullOrEmpty(expected)) return false;
            try
            {
                using (var stream = File.OpenRead(path))
                using (var sha = SHA256.Create())
                    return string.Equals(BitConverter.ToString(sha.ComputeHash(stream)).Replace("-", "")
                                         .ToLowerInvariant(), expected, StringComparison.OrdinalIgnoreCase);
            }
            catch { return false; }
        }

        private static bool LooksLikeExecutable(string path)
        {
            try
            {
                // Reads only the first two bytes and checks them against the "MZ" signature that
                // Windows executables begin with.
                using (var stream = File.OpenRead(path))
                    return stream.Length > 4096 && stream.ReadByte() == 'M' && stream.ReadByte() == 'Z';
            }
            catch { return false; }
        }

        private static void TryDelete(string path)
        {
            // Errors are swallowed, so cleanup never replaces the result being returned.
            try { if (File.Exists(path)) File.Delete(path); } catch { }
        }

        public class Release
        {
            public Version Version { get; set; }
            public string Url { get; set; }
            public long Size { get; set; }
            public string Sha256 { get; set; }
        }

        private class LauncherInfo
        {
            public string version { get; set; }
            public string file { get; set; }
            public long size { get; set; }
            public string sha256 { get; set; }
        }
    }
}
