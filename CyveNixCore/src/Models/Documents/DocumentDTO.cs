/*
 * Holds a new document's metadata, filing dates and file bytes for sending to the document
 * service; it has only settable properties and no behaviour.
 */
using System;

namespace CyveNix.Core.Models.Documents
{
    /// <summary>
    /// New document sent to the service, with its file bytes.
    /// </summary>
    public class DocumentDTO
    {
        public string FileName { get; set; }
        public string Description { get; set; }
        public string Code { get; set; }
        public string Tree { get; set; }
        public string Month { get; set; }
        public string Year { get; set; }
        public string NumDossier { get; set; }
        /// <summary>
        /// Any of these dates left unset stays at DateTime.MinValue, the DateTime default.
        /// </summary>
        public DateTime FileCreationDate { get; set; }
        public DateTime FileModificationDate { get; set; }
        public DateTime ValidBeginingDate { get; set; }
        public DateTime ValideEndDate { get; set; }
        public byte[] Content { get; set; }
        public byte[] Thumbnail { get; set; }
    }
}
