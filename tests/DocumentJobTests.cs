/*
 * Drives the documents section on a running phone through BackOfficeFixture, shared by every test
 * in the class and run in the "Device" collection. Documents starts the phone, signs in, opens
 * drawer entry 3 and replays text actions ("tap", "item", "type", "hold", "menu", "search",
 * "tab"). It returns the last screen dump, which the assertions search for rows, fields, toasts
 * and intents. Some tests keep issuing BackOfficeFixture.Do after Documents returns, so later
 * steps act on the screen the earlier ones left open.
 */
using System.Collections.Generic;
using System.IO;
using System.Text.RegularExpressions;
using Android.Host;
using Xunit;

namespace CyveNix.Tests
{
    /// <summary>The documents section on the device: tree, details, search, download, upload, thumbnail, favourites.</summary>
    [Collection("Device")]
    public class DocumentJobTests : IClassFixture<BackOfficeFixture>
    {
        readonly BackOfficeFixture _backOffice;

        public DocumentJobTests(BackOfficeFixture backOffice) { _backOffice = backOffice; }

        /// <summary>Signs in as mdupont and opens "Mes documents" on its tree tab, then does each action.</summary>
        string Documents(string pickFile, params string[] actions)
        {
            // The first argument is the data directory (FeedJobTests passes one there); null here.
            // pickFile is the file the device's file picker will hand back, or null.
            _backOffice.StartPhone(null, pickFile);
            BackOfficeFixture.SignIn();
            BackOfficeFixture.Do("drawer 3");
            // Stays empty when no action is given, so the caller then gets an empty string.
            var screen = "";
            foreach (var action in actions) screen = BackOfficeFixture.Do(action);
            return screen;
        }

        [Fact]
        public void J19_TheTreeWalksFromALevelWithADossierDownToAnInsert()
        {
            // "radioPermanent" switches to the permanent dossier type before the dossier search,
            // which is where the Fleurs dossier's two documents are listed.
            var dossier = Documents(null, "tap radioPermanent", "type dosSearch Fleurs", "item dosSearch 0");
            Assert.Contains("nbr_documents: 2", dossier);
            Assert.Contains("contrat_cdi_vendeuse.txt | 01003", dossier);

            var insert = Documents(null, "tap radioPermanent", "item cabSearch 1", "item bookSearch 1", "item inSearch 1");
            Assert.Contains("[1]* Statuts constitutifs", insert);
            Assert.Contains("nbr_documents: 1", insert);
            Assert.Contains("[0] statuts_constitutifs.txt | 01001", insert);
        }

        [Fact]
        public void J19_ANewLevelCupboardOrWorkbookClearsTheSelectionsBelowIt()
        {
            // The last step picks a different workbook after an insert was chosen, so the insert
            // choice must be cleared and the list must show that workbook's single document.
            var workbook = Documents(null, "item cabSearch 1", "item bookSearch 1", "item inSearch 1", "item bookSearch 2");
            Assert.Contains("nbr_documents: 1", workbook);
            Assert.Contains("[0] facture_farines.txt | 01001", workbook);

            // Changing cupboard must reset the insert list to its first row with a zero count and
            // list the new cupboard's own document.
            var cupboard = BackOfficeFixture.Do("item cabSearch 2");
            Assert.Contains("[0] Intercalaires (0)", cupboard);
            Assert.Contains("nbr_documents: 1", cupboard);
            Assert.Contains("[0] feuille_revision.txt | 01002", cupboard);

            BackOfficeFixture.Do("item bookSearch 1");
            BackOfficeFixture.Do("tap radioPermanent");
            BackOfficeFixture.Do("type dosSearch Fleurs");
            var dossier = BackOfficeFixture.Do("item dosSearch 0");
            Assert.Contains("nbr_documents: 2", dossier);
            Assert.Contains("[1] contrat_cdi_vendeuse.txt | 01003", dossier);
        }

        [Fact]
        public void J20_ADocumentShowsItsDetails()
        {
            var details = Documents(null, "tap radioPermanent", "item cabSearch 1", "item grid 2");
            Assert.Contains("FileName: statuts_constitutifs.txt", details);
            Assert.Contains("Cupboard: Juridique", details);
            Assert.Contains("Insert: Statuts constitutifs", details);
            // Only the year and the time are pinned; any two-digit day and month pass.
            Assert.Matches("datemodif: \\d\\d/\\d\\d/2024 14:00:00", details);
        }

        [Fact]
        public void J21_TheActionBarSearchListsTheDocumentsFound()
        {
            var found = Documents(null, "search releve");
            Assert.Contains("getcount: (2 résultats)", found);
            Assert.Contains("FileName: releve_fevrier_2024.txt", BackOfficeFixture.Do("item searchList 0"));
        }

        [Fact]
        public void J22_ADownloadWritesTheFileAndOpensItInAViewer()
        {
            // Both paths must download the same file: the details screen's download button, and a
            // long press on the grid row followed by the menu entry.
            foreach (var screen in new[] { Documents(null, "tap radioPermanent", "item cabSearch 1", "item grid 2", "tap down_doc"),
                Documents(null, "tap radioPermanent", "item cabSearch 1", "hold grid 2", "menu Télécharger") })
            {
                // Captures the local path from the VIEW intent the app fires. With no match,
                // Groups[1].Value is empty and File.ReadAllText throws, failing the test.
                var file = Regex.Match(screen, "intent: android.intent.action.VIEW file://(\\S+/Download/6513270E-269E-0D37-F2A7-4DE452E6B438/statuts_constitutifs.txt) type=text/plain").Groups[1].Value;
                Assert.StartsWith("Statuts constitutifs de la société", File.ReadAllText(file));
            }
        }

        [Fact]
        public void J23_APickedFileOrAPhotoIsUploadedToTheDossierAndCupboardShownAndListedThere()
        {
            // The random part has its dot removed, so every run picks a new .txt file with a
            // single extension.
            var picked = Path.Combine(Path.GetTempPath(), "frais_" + Path.GetRandomFileName().Replace(".", "") + ".txt");
            File.WriteAllText(picked, "Note de frais");
            // Runs the same form once from the file-system entry and once from the scan entry,
            // each on a fresh phone.
            foreach (var source in new[] { "menu action_newfs", "menu action_newscan" })
            {
                // The cupboard is chosen, then a workbook, then the cupboard again, so the upload
                // must go to the last cupboard chosen.
                var form = Documents(picked, source, "type autoComplete Lambert", "item autoComplete 0",
                    "item spinnerCupboard 1", "item spinnerWorkBook 1", "item spinnerCupboard 2");
                var name = Regex.Match(form, @"filename: (IMG_\d{8}_\d{6}\.jpg)").Groups[1].Value;
                Assert.NotEmpty(name);
                Assert.Contains("toast: Ajout effectué", BackOfficeFixture.Do("tap btnSave"));

                // The saved file must appear under cupboard 2 with dossier code 01002.
                Assert.Contains(name + " | 01002", BackOfficeFixture.Do("item cabSearch 2"));
            }
        }

        [Fact]
        public void J28_AThumbnailOpensFullScreen()
        {
            Documents(null, "tap radioPermanent", "item cabSearch 1", "tap thumbnail 2");
            var preview = Handset.Top.FindViewById<Android.Widget.ImageView>(CyveNix.Droid.Resource.Id.document_thumbnail_preview);
            // The cast fails if the preview holds something other than a Bitmap. The width of 8 is
            // the value this test expects.
            Assert.Equal(8, ((Android.Graphics.Bitmap)preview.Image).Width);
        }

        [Fact]
        public void J24_AStarMovesADocumentIntoMesFavoris()
        {
            Documents(null, "tap radioPermanent", "item cabSearch 1", "tap ImageFavorite 2");
            // Tab 0 must now list the starred document with Favoris as its last column.
            Assert.Contains("[0] statuts_constitutifs.txt | 01001 | Favoris", BackOfficeFixture.Do("tab 0"));
        }
    }
}
