using System;


namespace CyveNix.Core.Interfaces {
    /// <summary>
    /// Interface de formatage des donnees a l'affichage
    /// </summary>
    public interface IFormator {
        /// <summary>
        /// Formats dates for display; the nullable overload takes dates that may be missing.
        /// </summary>
        String FormatDate(DateTime value);
        String FormatDate(DateTime? value);
    }
}
