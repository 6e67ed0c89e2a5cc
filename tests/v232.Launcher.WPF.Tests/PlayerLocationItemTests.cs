/*
 * Checks PlayerLocationItem's display texts: channel 0 shows as "Ch.1", the map as name plus id or
 * "Map <id>" when FieldName is null, and level 200 as "Lv.200".
 */
using Xunit;

namespace v232.Launcher.WPF.Tests
{
    public class PlayerLocationItemTests
    {
        [Fact]
        public void DisplayTexts()
        {
            var item = new PlayerLocationItem { ChannelId = 0, Level = 200, FieldId = 100000000, FieldName = "헤네시스" };
            Assert.Equal("Ch.1", item.ChannelText);
            Assert.Equal("헤네시스 (100000000)", item.MapDisplay);
            Assert.Equal("Lv.200", item.PosText);

            item.FieldName = null;
            Assert.Equal("Map 100000000", item.MapDisplay);
        }
    }
}
