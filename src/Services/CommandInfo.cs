namespace v232.Launcher.WPF.Services
{
    // 명령어 안내의 한 줄. CommandCatalog.All 이 채우고 Filter 가 읽는다.
    public class CommandInfo
    {
        public string Name { get; set; }
        public string[] Aliases { get; set; }
        public string Category { get; set; }
        public string Rank { get; set; }
        public int RankOrdinal { get; set; }
        public int Args { get; set; }
        public string Usage { get; set; }
        public bool UsageFromSource { get; set; }
        public string Description { get; set; }
    }
}
