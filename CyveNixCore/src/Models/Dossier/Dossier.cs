namespace CyveNix.Core.Models.Dossier
{
    /// <summary>
    /// Customer dossier offered by the dossier look-up, cached by its number.
    /// </summary>
    public class Dossier
    {
        [SQLite.Net.Attributes.PrimaryKey]
        public string FileNumber { get; set; }
        public string FileName { get; set; }

        /// <summary>
        /// Text shown in the look-up box, e.g. "D001 - DUPONT Jean".
        /// </summary>
        public override string ToString()
        {
            return FileNumber + " - " + FileName;
        }
    }
}
