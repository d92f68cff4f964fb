/*
 * Selects which content to show: about, legal or licence.
 */
namespace CyveNix.Core.Models.About {
    public enum AboutClass {
        acAbout,
        acLegal,
        acLicence
    }
}
