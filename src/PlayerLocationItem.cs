/*
 * Holds one character's world, channel and map location and formats that data as display text.
 */
namespace v232.Launcher.WPF
{
    public class PlayerLocationItem
    {
        public string CharacterName { get; set; }
        public int Level { get; set; }
        public int Job { get; set; }
        public string WorldName { get; set; }
        public int ChannelId { get; set; }
        public int FieldId { get; set; }
        public string FieldName { get; set; }

        /// <summary>
        /// Shows the stored zero-based channel as one-based, so 0 becomes "Ch.1".
        /// </summary>
        public string ChannelText => $"Ch.{ChannelId + 1}";
        /// <summary>
        /// Falls back to the bare map number when the field name is null or empty.
        /// </summary>
        public string MapDisplay => !string.IsNullOrEmpty(FieldName) ? $"{FieldName} ({FieldId})" : $"Map {FieldId}";
        /// <summary>
        /// Formats the level only, for example 50 becomes "Lv.50".
        /// </summary>
        public string PosText => $"Lv.{Level}";
    }
}
