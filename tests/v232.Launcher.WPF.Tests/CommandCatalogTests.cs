/*
 * Checks CommandCatalog.Filter against CommandCatalog.All. Rank keeps entries whose RankOrdinal is
 * at most the given number, in table order. The category "서버" keeps only that category, while
 * null, "" and "전체" keep everything and an unknown category keeps nothing. Search is trimmed,
 * ignores case, and matches names, usage, descriptions, aliases and Korean text.
 */
using System.Linq;
using v232.Launcher.WPF.Services;
using Xunit;

namespace v232.Launcher.WPF.Tests
{
    public class CommandCatalogTests
    {
        [Fact]
        public void FilterKeepsCommandsUpToTheRankInTableOrder()
        {
            var tester = CommandCatalog.Filter(1, null, null);
            Assert.NotEmpty(tester);
            Assert.All(tester, c => Assert.Contains(c.Rank, new[] { "Player", "Tester" }));
            Assert.Contains(tester, c => c.Rank == "Player");
            // Assert.Equal on sequences also compares order, so Filter must not reorder All.
            Assert.Equal(CommandCatalog.All.Where(c => c.RankOrdinal <= 1), tester);

            // Rank 4 returns every entry.
            Assert.Equal(CommandCatalog.All, CommandCatalog.Filter(4, null, null));
        }

        [Fact]
        public void CategoryChoiceKeepsOnlyThatCategoryAndAllTurnsItOff()
        {
            var server = CommandCatalog.Filter(4, "서버", null);
            Assert.NotEmpty(server);
            Assert.All(server, c => Assert.Equal("서버", c.Category));

            Assert.Equal(CommandCatalog.All, CommandCatalog.Filter(4, "전체", null));
            Assert.Equal(CommandCatalog.All, CommandCatalog.Filter(4, "", null));
            Assert.Empty(CommandCatalog.Filter(4, "없는 분류", null));
        }

        [Fact]
        public void SearchIsTrimmedCaseInsensitiveAndReachesAliases()
        {
            var warp = CommandCatalog.Filter(4, null, "  WARP ");
            Assert.Contains(warp, c => c.Name == "warphere");
            Assert.All(warp, c => Assert.Contains("warp",
                (c.Name + " " + c.Usage + " " + c.Description + " " + string.Join(" ", c.Aliases)).ToLowerInvariant()));

            // "liedetector" 는 ld 의 별칭에만 있다.
            Assert.Equal(new[] { "ld" }, CommandCatalog.Filter(4, null, "LieDetector").Select(c => c.Name));

            // 한글 설명도 그대로 찾는다.
            Assert.Contains(CommandCatalog.Filter(4, null, "접속 인원"), c => c.Name == "amountonline");

            // A search of only spaces trims to nothing and acts as no search.
            Assert.Equal(CommandCatalog.All, CommandCatalog.Filter(4, null, "   "));
        }
    }
}
