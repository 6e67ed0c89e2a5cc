/*
 * Runs the launcher from the console. With "commands" as the first argument it only prints the
 * command list. Otherwise it clears what a previous self-update left behind, installs a newer
 * launcher if one is offered, then compares the game client with the server manifest and downloads
 * what is missing. Both updaters use the UpdateUrl app setting. An exception from the update path
 * exits with 1, a usage error with 2, and a finished run with 0.
 */
using System;
using System.Configuration;
using System.Threading;
using System.Threading.Tasks;
using v232.Launcher.WPF.Services;

namespace v232.Launcher.WPF
{
    // 런처의 시작. 창이 없으므로 콘솔에서 자기 업데이트, 클라이언트 업데이트, 명령어 안내를 돌린다.
    public static class Program
    {
        public static int Main(string[] args)
        {
            // "commands" is handled before CleanUpPreviousUpdate and before any updater is built,
            // so listing commands never reaches the update server.
            if (args.Length > 0 && args[0] == "commands")
                return ShowCommands(args);

            // This call sits outside the try, so an exception thrown here is not turned into exit
            // code 1.
            LauncherUpdater.CleanUpPreviousUpdate();
            try
            {
                // GetResult blocks Main until RunAsync ends and rethrows its exception rather than
                // an AggregateException.
                return RunAsync(CancellationToken.None).GetAwaiter().GetResult();
            }
            catch (Exception e)
            {
                // The first WriteLine ends any progress line that was left open by a "\r" write.
                Console.WriteLine();
                // GetBaseException walks to the innermost inner exception, so a wrapped failure
                // prints its root cause.
                Console.Error.WriteLine("업데이트하지 못했습니다: " + e.GetBaseException().Message);
                return 1;
            }
        }

        private static async Task<int> RunAsync(CancellationToken cancel)
        {
            string url = ConfigurationManager.AppSettings["UpdateUrl"];
            // 새 런처는 인자 없이 자기 폴더에서 다시 시작되므로, 게임 폴더는 런처의 폴더다.
            string gameDirectory = AppDomain.CurrentDomain.BaseDirectory;

            var launcher = new LauncherUpdater(url);
            // A null result means there is no newer launcher to install.
            var release = await launcher.CheckAsync(cancel);
            if (release != null)
            {
                Console.WriteLine("새 런처 {0} 을(를) 받습니다.", release.Version);
                // {0:P0} multiplies by 100, so a reported 0.5 prints as 50%.
                bool replaced = await launcher.ApplyAsync(release,
                    new Reporter<double>(p => Console.Write("\r런처 {0:P0}", p)), cancel);
                Console.WriteLine();
                // 새 런처가 이미 실행되었다. 나머지는 그쪽이 한다.
                if (replaced) return 0;
                Console.WriteLine("런처를 교체하지 못했습니다. 지금 버전으로 계속합니다.");
            }

            var client = new ClientUpdater(gameDirectory, url);
            var plan = await client.CheckAsync(cancel);
            // This line prints even when nothing is missing. For gzip entries DownloadBytes counts
            // the compressed size, and for other entries the plain size.
            Console.WriteLine("받을 파일 {0}개, {1:N0} 바이트", plan.Missing.Count, plan.DownloadBytes);
            if (!plan.UpToDate)
            {
                // The trailing spaces overwrite what a longer file name left behind after the "\r"
                // return.
                await client.DownloadAsync(plan, new Reporter<ClientUpdater.Progress>(p =>
                    Console.Write("\r{0}/{1} 파일  {2:N0}/{3:N0} 바이트  {4:N0} 바이트/초  {5}    ",
                                  p.DoneFiles, p.TotalFiles, p.DoneBytes, p.TotalBytes, p.BytesPerSecond, p.CurrentFile)), cancel);
                Console.WriteLine();
            }
            // A failed download throws to Main's catch, so this line is reached only after
            // success.
            Console.WriteLine("클라이언트가 최신입니다.");
            return 0;
        }

        // commands <등급 번호> [분류] [검색어]: 그 등급이 쓸 수 있는 명령어를 보여준다.
        private static int ShowCommands(string[] args)
        {
            int rank;
            // The rank is only parsed, not range-checked; Filter keeps entries whose RankOrdinal
            // is at most this number.
            if (args.Length < 2 || !int.TryParse(args[1], out rank))
            {
                Console.Error.WriteLine("사용법: v232.Launcher.WPF.exe commands <등급 번호> [분류] [검색어]");
                Console.Error.WriteLine("등급 번호: Player=0, Tester=1, GameMaster=3, Admin=4");
                Console.Error.WriteLine("분류: " + string.Join(", ", CommandCatalog.Categories));
                return 2;
            }
            // A missing category or search term is passed as null, which Filter treats as no
            // filter.
            foreach (var c in CommandCatalog.Filter(rank, args.Length > 2 ? args[2] : null, args.Length > 3 ? args[3] : null))
                Console.WriteLine("{0}  -  {1}", c.Usage, c.Description);
            return 0;
        }

        // Progress<T> 는 스레드 풀에서 늦게 알리므로, 콘솔에는 곧바로 쓰는 쪽을 쓴다.
        private class Reporter<T> : IProgress<T>
        {
            private readonly Action<T> _report;
            public Reporter(Action<T> report) { _report = report; }
            /// <summary>
            /// The callback runs immediately on the caller's thread, so progress writes stay in
            /// order with the WriteLine calls that follow each await.
            /// </summary>
            public void Report(T value) { _report(value); }
        }
    }
}
