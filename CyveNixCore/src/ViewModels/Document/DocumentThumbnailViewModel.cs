using MvvmCross.Core.ViewModels;
using Newtonsoft.Json;
using CyveNix.Core.Models.Documents;
using CyveNix.Core.Services.Responses;
using System;

namespace CyveNix.Core.ViewModels.Document
{
    /// <summary>
    /// View model pour charger la miniature d'un document
    /// </summary>
    public class DocumentThumbnailViewModel : BaseViewModel
    {
        /// <summary>
        /// Array de byte qui seras convertie en image pour la vue ensuite
        /// </summary>
        public byte[] Thumbnail { get; set; }

        /// <summary>
        /// Charge la miniature a partir de sa chaine en base64
        /// </summary>
        /// <param name="param">miniature en base64</param>
        public void Init(string param)
        {
            // Throws FormatException on invalid base64 and ArgumentNullException on null; an empty
            // string gives an empty array.
            Thumbnail = Convert.FromBase64String(param);
            RaisePropertyChanged(() => Thumbnail);
        }

    }
}
