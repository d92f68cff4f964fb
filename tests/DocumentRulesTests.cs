using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyveNix.Core;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Documents;
using CyveNix.Core.Models.Persons;
using CyveNix.Core.Services.Responses;
using CyveNix.Core.ViewModels.Document;
using MvvmCross.Platform;
using Xunit;

namespace CyveNix.Tests
{
    /// <summary>The document tree's code and paging rules (J19), and its offline listing (J30).</summary>
    [Collection("Mvx")]
    public class DocumentRulesTests
    {
        static List<DocumentId> Docs(int count, string code, string dossier = "01001") => Enumerable.Range(0, count).Select(i => new DocumentId
        {
            Guid = Guid.NewGuid().ToString().ToUpper(), Code = code, NumDossier = dossier, FileName = code + "-" + i + ".pdf", FileModificationDate = new DateTime(2024, 1, 1).AddDays(i)
        }).ToList();

        static DocumentTree Tree(string code, LinkType link) => new DocumentTree { Code = code, Name = code, LinkType = link, TreeType = code[0] == 'A' ? TreeType.Yearly : TreeType.Office };

        static string[] Listed(TreeDocumentsViewModel tree) => tree.Documents.Select(d => d.Document.FileName).OrderBy(n => n).ToArray();

        [Fact]
        public async Task Offline_the_last_code_goes_from_the_level_down_to_the_insert_and_lists_the_cached_documents()
        {
            Fake.Core(true);
            var cache = Mvx.Resolve<IDataDocumentService>();
            await cache.SetOffline(new List<DocumentTree> { Tree("A1", LinkType.Cupboard), Tree("A101", LinkType.Workbook), Tree("A10101", LinkType.Inset), Tree("A10102", LinkType.Inset),
                Tree("D1", LinkType.Cupboard), Tree("D101", LinkType.Workbook), Tree("D10101", LinkType.Inset) });
            await cache.SetOfflineDocuments(Docs(1, "A10101").Concat(Docs(1, "A10102", "01002")).Concat(Docs(1, "D10101")).ToList());
            await Mvx.Resolve<IDataCustomerService>().SetOfflineCustomersId(new List<CustomerId> { new CustomerId { CustomerCode = "C1", Name = "Martin SA", DossierCode = "01001" } });
            Fake.Answers["get_isConnected"] = false;

            var tree = new TreeDocumentsViewModel();
            await Fake.Until(() => tree.Cupboards.Count == 2 && !tree.IsOneBusy);
            Assert.Equal("A ", tree.GetLastCode());
            tree.RefreshCommand.Execute();
            await Fake.Until(() => Listed(tree).SequenceEqual(new[] { "A10101-0.pdf", "A10102-0.pdf" }) && !tree.IsOneBusy);

            tree.SelectedCupboard = tree.Cupboards[1];
            Assert.Equal("A1", tree.GetLastCode());
            await Fake.Until(() => tree.WorkBooks.Count == 2 && !tree.IsOneBusy);
            tree.SelectedWorkBook = tree.WorkBooks[1];
            await Fake.Until(() => tree.Inserts.Count == 3 && !tree.IsOneBusy);
            tree.SelectedInsert = tree.Inserts[2];
            Assert.Equal("A10102", tree.GetLastCode());
            await Fake.Until(() => Listed(tree).SequenceEqual(new[] { "A10102-0.pdf" }));

            tree.ParseCode("D10101");
            await Fake.Until(() => tree.GetLastCode() == "D10101");
            Assert.Equal("Dossier permanent", tree.DossierTypeSelected.Caption);

            var customerTree = new TreeDocumentsViewModel("01001");
            await Fake.Until(() => Listed(customerTree).SequenceEqual(new[] { "A10101-0.pdf" }));
        }

        [Fact]
        public void Load_more_asks_the_next_page_and_a_reply_longer_than_a_page_replaces_the_list()
        {
            Fake.Core(true);
            var page = Docs(20, "A10101");
            Fake.Answers["GetAllCupboardsByLevel"] = Task.FromResult(new CupboardsByLevelRootObject { DocumentTrees = new List<DocumentTree>() });
            Fake.Answers["GetAllDocumentsByTree"] = (Func<object[], object>)(args => Task.FromResult(new DocumentByTreeRootObject { DocumentIds = page }));
            Fake.Register<ICyveNixService>();

            var tree = new TreeDocumentsViewModel();
            tree.RefreshCommand.Execute();
            Assert.Equal(20, tree.Documents.ContentCount);
            Assert.False(tree.LoadEnded);
            tree.LoadMoreCommand.Execute();
            Assert.Equal(40, tree.Documents.ContentCount);
            page = Docs(25, "A10101");
            tree.LoadMoreCommand.Execute();
            Assert.Equal(25, tree.Documents.ContentCount);
            Assert.True(tree.LoadEnded);
            Assert.Equal(new[] { "A |0|20", "A |1|20", "A |2|20" }, Fake.Calls.Where(c => c.StartsWith("GetAllDocumentsByTree ")).Select(c => string.Join("|", c.Substring(22).Split('|').Take(3))));
        }
    }
}
