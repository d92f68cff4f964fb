using System;
using Newtonsoft.Json;
using SQLite.Net.Attributes;

namespace CyveNix.Core.Models.Documents
{
    /// <summary>
    /// Document of the lists, cached and kept as favourite by its guid.
    /// </summary>
    public class DocumentId
    {
        [PrimaryKey]
        public string Guid { get; set; }
        public string Code { get; set; }
        public string FileName { get; set; }
        public string NumDossier { get; set; }
        public string Tree { get; set; }
        public byte[] Thumbnail { get; set; }
        public DateTime FileModificationDate { get; set; }

        /// <summary>
        /// Local state only, set from the favourites store.
        /// </summary>
        public bool isFavorite { get; set; }

        /// <summary>
        /// JSON text that IMvxJsonConverter.DeserializeObject reads back into a DocumentId.
        /// </summary>
        public string ToJSON()
        {
            return JsonConvert.SerializeObject(this);
        }
    }
}
