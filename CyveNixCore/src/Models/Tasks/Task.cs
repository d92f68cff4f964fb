using SQLite.Net.Attributes;

namespace CyveNix.Core.Models.Tasks
{
    /// <summary>
    /// Note of the notepad, kept in the local store. ID 0 is a note not stored yet; the store
    /// gives the ID on insert.
    /// </summary>
    public class Task
    {
        [PrimaryKey, AutoIncrement]
        public int ID { get; set; }
        public bool Done { get; set; }
        public string Notes { get; set; }
        /// <summary>
        /// Recorded sound; an empty array means none.
        /// </summary>
        public byte[] Audio { get; set; }
        public string FileNumber { get; set; }
        public string FileName { get; set; }

        [Ignore]
        public bool isModified { get; set; }

        public bool HaveAudio
        {
            get { return Audio != null && Audio.Length > 0; }
        }
    }
}
