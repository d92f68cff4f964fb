/*
 * Runs the document view models on Core.App's real services from Fake.Core, with ICyveNixService
 * and the other platform interfaces replaced by Fake proxies. Fake.Core clears Calls and Answers,
 * so each test calls it first, then sets its answers and registers its Fake services. Some tests
 * answer at once with completed tasks. Others use Replies to hold every call's reply, complete
 * those replies out of order or cancel them, and then check what the view model kept, its busy
 * flags, and the page arguments recorded in Fake.Calls. The offline test instead seeds the SQLite
 * caches and turns the network off.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using CyveNix.Core;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Documents;
using CyveNix.Core.Models.Dossier;
using CyveNix.Core.Models.Persons;
using CyveNix.Core.Services.Responses;
using CyveNix.Core.ViewModels;
using CyveNix.Core.ViewModels.Customers;
using CyveNix.Core.ViewModels.Document;
using MvvmCross.Platform;
using Xunit;

namespace CyveNix.Tests
{
    /// <summary>
    /// The document tree's code and paging rules (J19), and its offline listing (J30); loads that
    /// overlap; the search's pages (J21); an upload's content (J23).
    /// </summary>
    [Collection("Mvx")]
    public class DocumentRulesTests
    {
        /// <summary>
        /// Builds count documents with upper-case GUIDs, file names code-index.pdf and modification
        /// dates one day apart from 2024-01-01. For example, Docs(2, "A10101") gives A10101-0.pdf
        /// and A10101-1.pdf in dossier 01001.
        /// </summary>
        static List<DocumentId> Docs(int count, string code, string dossier = "01001") => Enumerable.Range(0, count).Select(i => new DocumentId
        {
            Guid = Guid.NewGuid().ToString().ToUpper(), Code = code, NumDossier = dossier, FileName = code + "-" + i + ".pdf", FileModificationDate = new DateTime(2024, 1, 1).AddDays(i)
        }).ToList();

        /// <summary>
        /// Codes beginning with 'A' get the Yearly tree type and all others Office; code[0] throws
        /// on an empty code.
        /// </summary>
        static DocumentTree Tree(string code, LinkType link) => new DocumentTree { Code = code, Name = code, LinkType = link, TreeType = code[0] == 'A' ? TreeType.Yearly : TreeType.Office };

        /// <summary>
        /// File names are sorted so assertions do not depend on the order in which loads arrive.
        /// </summary>
        static string[] Listed(TreeDocumentsViewModel tree) => tree.Documents.Select(d => d.Document.FileName).OrderBy(n => n).ToArray();

        /// <summary>
        /// Answers each call of the service's member with a reply the test gives later; with no
        /// synchronization context the load resumes inside that call.
        /// </summary>
        static List<TaskCompletionSource<T>> Replies<T>(string member)
        {
            SynchronizationContext.SetSynchronizationContext(null);
            var replies = new List<TaskCompletionSource<T>>();
            // Each call appends a new TaskCompletionSource, so replies[n] belongs to the n-th
            // call. The Func form is what makes Fake invoke it per call instead of returning one
            // fixed object.
            Fake.Answers[member] = (Func<object[], object>)(args => { var reply = new TaskCompletionSource<T>(); replies.Add(reply); return reply.Task; });
            return replies;
        }

        /// <summary>
        /// Keeps the first three arguments of each recorded call. For example,
        /// "GetAllDocumentsSearch releve|0|10" becomes "releve|0|10". The trailing space in the
        /// prefix keeps GetAllDocumentsByTree from also matching
        /// GetAllDocumentsByTreeByDossierByPage.
        /// </summary>
        static string[] Pages(string member) => Fake.Calls.Where(c => c.StartsWith(member + " ")).Select(c => string.Join("|", c.Substring(member.Length + 1).Split('|').Take(3))).ToArray();

        [Fact]
        public async Task Offline_the_last_code_goes_from_the_level_down_to_the_insert_and_lists_the_cached_documents()
        {
            Fake.Core(true);
            var cache = Mvx.Resolve<IDataDocumentService>();
            await cache.SetOffline(new List<DocumentTree> { Tree("A1", LinkType.Cupboard), Tree("A101", LinkType.Workbook), Tree("A10101", LinkType.Inset), Tree("A10102", LinkType.Inset),
                Tree("D1", LinkType.Cupboard), Tree("D101", LinkType.Workbook), Tree("D10101", LinkType.Inset) });
            await cache.SetOfflineDocuments(Docs(1, "A10101").Concat(Docs(1, "A10102", "01002")).Concat(Docs(1, "D10101")).ToList());
            await Mvx.Resolve<IDataCustomerService>().SetOfflineCustomersId(new List<CustomerId> { new CustomerId { CustomerCode = "C1", Name = "Martin SA", DossierCode = "01001" } });
            // Set after the caches are filled and read again at every call, so from here on the
            // device reports no network to the view models.
            Fake.Answers["get_isConnected"] = false;

            var tree = new TreeDocumentsViewModel();
            // Two cupboards are the blank first row plus A1. With nothing chosen, the last code is
            // the level letter followed by a space.
            await Fake.Until(() => tree.Cupboards.Count == 2 && !tree.IsOneBusy);
            Assert.Equal("A ", tree.GetLastCode());
            tree.RefreshCommand.Execute();
            // The refresh lists both A documents from the cache, and D10101-0.pdf stays out.
            await Fake.Until(() => Listed(tree).SequenceEqual(new[] { "A10101-0.pdf", "A10102-0.pdf" }) && !tree.IsOneBusy);

            tree.SelectedCupboard = tree.Cupboards[1];
            Assert.Equal("A1", tree.GetLastCode());
            await Fake.Until(() => tree.WorkBooks.Count == 2 && !tree.IsOneBusy);
            tree.SelectedWorkBook = tree.WorkBooks[1];
            // Three inserts are the blank row plus A10101 and A10102; the third one narrows the
            // list to its single document.
            await Fake.Until(() => tree.Inserts.Count == 3 && !tree.IsOneBusy);
            tree.SelectedInsert = tree.Inserts[2];
            Assert.Equal("A10102", tree.GetLastCode());
            await Fake.Until(() => Listed(tree).SequenceEqual(new[] { "A10102-0.pdf" }));

            // Parsing a D code must select down to that insert and also switch the dossier type to
            // the permanent one.
            tree.ParseCode("D10101");
            await Fake.Until(() => tree.GetLastCode() == "D10101");
            Assert.Equal("Dossier permanent", tree.DossierTypeSelected.Caption);

            // Given dossier 01001, only the cached A document of that dossier is listed;
            // A10102-0.pdf belongs to 01002.
            var customerTree = new TreeDocumentsViewModel("01001");
            await Fake.Until(() => Listed(customerTree).SequenceEqual(new[] { "A10101-0.pdf" }));
        }

        [Fact]
        public void Load_more_asks_the_next_page_and_a_reply_longer_than_a_page_replaces_the_list()
        {
            Fake.Core(true);
            var page = Docs(20, "A10101");
            Fake.Answers["GetAllCupboardsByLevel"] = Task.FromResult(new CupboardsByLevelRootObject { DocumentTrees = new List<DocumentTree>() });
            // The Func reads page at each call, so reassigning it later changes the next reply.
            Fake.Answers["GetAllDocumentsByTree"] = (Func<object[], object>)(args => Task.FromResult(new DocumentByTreeRootObject { DocumentIds = page }));
            Fake.Register<ICyveNixService>();

            var tree = new TreeDocumentsViewModel();
            tree.RefreshCommand.Execute();
            // A full page of 20 does not end the load.
            Assert.Equal(20, tree.Documents.ContentCount);
            Assert.False(tree.LoadEnded);
            tree.LoadMoreCommand.Execute();
            Assert.Equal(40, tree.Documents.ContentCount);
            page = Docs(25, "A10101");
            tree.LoadMoreCommand.Execute();
            // A reply of 25, more than a page, replaces the 40 rows instead of being appended, and
            // ends the load.
            Assert.Equal(25, tree.Documents.ContentCount);
            Assert.True(tree.LoadEnded);
            // Substring(22) skips "GetAllDocumentsByTree " (21 letters and a space). The calls ask
            // pages 0, 1 and 2 of size 20 for tree code "A ".
            Assert.Equal(new[] { "A |0|20", "A |1|20", "A |2|20" }, Fake.Calls.Where(c => c.StartsWith("GetAllDocumentsByTree ")).Select(c => string.Join("|", c.Substring(22).Split('|').Take(3))));
        }

        [Fact]
        public void A_superseded_cupboard_workbook_or_insert_load_is_dropped_and_a_timed_out_one_frees_the_busy_flag()
        {
            Fake.Core(true);
            var cupboards = Replies<CupboardsByLevelRootObject>("GetAllCupboardsByLevel");
            var workbooks = Replies<WorkbookFromCupboardRootObject>("GetAllWorkbookFromCupboard");
            var inserts = Replies<InsetFromWorkbookRootObject>("GetAllInsetFromWorkbook");
            Fake.Register<ICyveNixService>();

            var tree = new BaseDocumentIdViewModel();
            // Picking a dossier type while the constructor's cupboard load is pending starts a
            // second load, so cupboards[0] is now superseded.
            tree.DossierTypeSelected = tree.DossierType[0];
            cupboards[0].SetResult(new CupboardsByLevelRootObject { DocumentTrees = new List<DocumentTree> { Tree("A1", LinkType.Cupboard) } });
            // The superseded reply is dropped and the flag stays set until the newer load answers.
            Assert.Empty(tree.Cupboards);
            Assert.True(tree.IsThisBusy(BaseViewModel.TaskType.TaskTypeCupBoard));
            cupboards[1].SetResult(new CupboardsByLevelRootObject { DocumentTrees = new List<DocumentTree> { Tree("D1", LinkType.Cupboard) } });
            // The kept list is the blank first row followed by the newer reply's cupboards.
            Assert.Equal(new[] { "", "D1" }, tree.Cupboards.Select(c => c.Code));

            tree.SelectedCupboard = tree.Cupboards[1];
            // A second cupboard choice makes workbooks[0] stale; inserts at 326 follow the same
            // pattern.
            tree.SelectedCupboard = Tree("D2", LinkType.Cupboard);
            workbooks[0].SetResult(new WorkbookFromCupboardRootObject { DocumentTrees = new List<DocumentTree> { Tree("D101", LinkType.Workbook) } });
            Assert.Empty(tree.WorkBooks);
            Assert.True(tree.IsThisBusy(BaseViewModel.TaskType.TaskTypeWorkBooks));
            workbooks[1].SetResult(new WorkbookFromCupboardRootObject { DocumentTrees = new List<DocumentTree> { Tree("D201", LinkType.Workbook) } });
            Assert.Equal(new[] { "", "D201" }, tree.WorkBooks.Select(w => w.Code));

            tree.SelectedWorkBook = tree.WorkBooks[1];
            tree.SelectedWorkBook = Tree("D202", LinkType.Workbook);
            inserts[0].SetResult(new InsetFromWorkbookRootObject { DocumentTrees = new List<DocumentTree> { Tree("D20101", LinkType.Inset) } });
            Assert.Empty(tree.Inserts);
            Assert.True(tree.IsThisBusy(BaseViewModel.TaskType.TaskTypeInserts));
            inserts[1].SetResult(new InsetFromWorkbookRootObject { DocumentTrees = new List<DocumentTree> { Tree("D20201", LinkType.Inset) } });
            Assert.Equal(new[] { "", "D20201" }, tree.Inserts.Select(i => i.Code));

            // Each of the three changes starts a new load at index 2 of its list, and each is
            // cancelled as a timeout. No flag may remain set afterwards.
            tree.DossierTypeSelected = tree.DossierType[1];
            cupboards[2].SetCanceled();
            tree.SelectedCupboard = Tree("A1", LinkType.Cupboard);
            workbooks[2].SetCanceled();
            tree.SelectedWorkBook = Tree("A101", LinkType.Workbook);
            inserts[2].SetCanceled();
            Assert.False(tree.IsOneBusy);
        }

        [Fact]
        public void A_superseded_page_of_documents_is_dropped_and_a_timed_out_one_lets_the_next_refresh_ask_again()
        {
            Fake.Core(true);
            Fake.Answers["GetAllCupboardsByLevel"] = Task.FromResult(new CupboardsByLevelRootObject { DocumentTrees = new List<DocumentTree>() });
            var byTree = Replies<DocumentByTreeRootObject>("GetAllDocumentsByTree");
            var byDossier = Replies<DocumentByTreeByDossierRootObject>("GetAllDocumentsByTreeByDossierByPage");
            Fake.Register<ICyveNixService>();

            var tree = new TreeDocumentsViewModel();
            tree.RefreshCommand.Execute();
            // Changing dossier type while the refresh's page is pending supersedes it, so
            // byTree[0] is dropped.
            tree.DossierTypeSelected = tree.DossierType[0];
            byTree[0].SetResult(new DocumentByTreeRootObject { DocumentIds = Docs(1, "A10101") });
            Assert.Empty(Listed(tree));
            Assert.True(tree.IsThisBusy(BaseViewModel.TaskType.TaskTypeDocument));
            byTree[1].SetResult(new DocumentByTreeRootObject { DocumentIds = Docs(1, "D10101") });
            Assert.Equal(new[] { "D10101-0.pdf" }, Listed(tree));
            tree.RefreshCommand.Execute();
            // The cancelled page must not block the next refresh, which is why a fourth call is
            // counted.
            byTree[2].SetCanceled();
            tree.RefreshCommand.Execute();
            Assert.Equal(4, byTree.Count);
            // Completes the pending load before the dossier part starts.
            byTree[3].SetResult(new DocumentByTreeRootObject { DocumentIds = new List<DocumentId>() });

            // Setting a dossier moves the loads to the by-dossier call; the second assignment
            // supersedes the first.
            tree.CurrentDossier = new Dossier { FileNumber = "01001" };
            tree.CurrentDossier = new Dossier { FileNumber = "01002" };
            byDossier[0].SetResult(new DocumentByTreeByDossierRootObject { DocumentIds = Docs(1, "D10101") });
            Assert.Empty(Listed(tree));
            Assert.True(tree.IsThisBusy(BaseViewModel.TaskType.TaskTypeDocument));
            byDossier[1].SetResult(new DocumentByTreeByDossierRootObject { DocumentIds = Docs(1, "D10102", "01002") });
            Assert.Equal(new[] { "D10102-0.pdf" }, Listed(tree));
            tree.RefreshCommand.Execute();
            byDossier[2].SetCanceled();
            tree.RefreshCommand.Execute();
            Assert.Equal(4, byDossier.Count);
        }

        [Fact]
        public void The_customers_documents_load_the_next_page_and_drop_a_superseded_load()
        {
            Fake.Core(true);
            var pages = Replies<DocumentByTreeByDossierRootObject>("GetAllDocumentsByTreeByDossierByPage");
            Fake.Answers["GetAllCupboardsByLevel"] = Task.FromResult(new CupboardsByLevelRootObject { DocumentTrees = new List<DocumentTree>() });
            Fake.Answers["GetAllWorkbookFromCupboard"] = Task.FromResult(new WorkbookFromCupboardRootObject { DocumentTrees = new List<DocumentTree>() });
            Fake.Register<ICyveNixService>();

            var customer = new CustomerDocumentsViewModel("01001");
            pages[0].SetResult(new DocumentByTreeByDossierRootObject { DocumentIds = Docs(20, "A10101") });
            // The constructor's load took page 0 of 20 rows; load more appends page 1 for a total
            // of 40.
            customer.LoadMoreCommand.Execute();
            pages[1].SetResult(new DocumentByTreeByDossierRootObject { DocumentIds = Docs(20, "A10102") });
            Assert.Equal(40, customer.CustomerDocuments.ContentCount);

            customer.RefreshCommand.Execute();
            // The refresh's pages[2] is superseded by the cupboard change and must be dropped.
            customer.SelectedCupboard = Tree("A2", LinkType.Cupboard);
            pages[2].SetResult(new DocumentByTreeByDossierRootObject { DocumentIds = Docs(1, "A10101") });
            Assert.Equal(0, customer.CustomerDocuments.ContentCount);
            Assert.True(customer.IsThisBusy(BaseViewModel.TaskType.TaskTypeDocument));
            pages[3].SetResult(new DocumentByTreeByDossierRootObject { DocumentIds = Docs(1, "A201") });
            Assert.Equal(new[] { "A201-0.pdf" }, customer.CustomerDocuments.Select(d => d.Document.FileName));
            customer.RefreshCommand.Execute();
            pages[4].SetCanceled();
            customer.RefreshCommand.Execute();
            // Trace: constructor page 0, load more page 1, refresh back to 0, cupboard A2 at 0,
            // then the two refreshes around the cancelled call, each at 0.
            Assert.Equal(new[] { "01001|A |0", "01001|A |1", "01001|A |0", "01001|A2|0", "01001|A2|0", "01001|A2|0" }, Pages("GetAllDocumentsByTreeByDossierByPage"));
        }

        [Fact]
        public void A_new_search_starts_a_new_list_and_more_results_after_a_short_page_ask_the_next_one()
        {
            Fake.Core(true);
            // Five results for page 0 and none for any later page, each file name made from the
            // search term.
            Fake.Answers["GetAllDocumentsSearch"] = (Func<object[], object>)(args => Task.FromResult(new DocumentItemSearchRootObject
            {
                DocumentItemSearches = Enumerable.Range(0, (int)args[1] == 0 ? 5 : 0).Select(i => new DocumentItemSearch { FileName = args[0] + "-" + i }).ToList()
            }));
            Fake.Register<ICyveNixService>();

            var search = new DocumentSearchViewModel(Mvx.Resolve<ICyveNixService>());
            search.GetResultCommand("releve");
            // The same term after a short page (5 of 10) asks page 1 and adds nothing; a new term
            // restarts at page 0 and replaces the list.
            search.GetResultCommand("releve");
            search.GetResultCommand("facture");
            Assert.Equal(Enumerable.Range(0, 5).Select(i => "facture-" + i), search.DocumentsSearch.Select(d => d.FileName));
            Assert.Equal(new[] { "releve|0|10", "releve|1|10", "facture|0|10" }, Pages("GetAllDocumentsSearch"));
        }

        [Fact]
        public async Task An_upload_waits_for_the_content_of_the_file_chosen_last()
        {
            Fake.Core(true);
            var reads = new Dictionary<string, TaskCompletionSource<byte[]>> { ["/tmp/a.txt"] = new TaskCompletionSource<byte[]>(), ["/tmp/b.txt"] = new TaskCompletionSource<byte[]>() };
            DocumentDTO sent = null;
            Fake.Answers["GetFileContent"] = (Func<object[], object>)(args => reads[(string)args[0]].Task);
            Fake.Answers["IsDocumentValidate"] = true;
            Fake.Answers["AddNewDocument"] = (Func<object[], object>)(args => { sent = (DocumentDTO)args[0]; return Task.FromResult(true); });
            Fake.Answers["RequestClose"] = Task.CompletedTask;
            Fake.Answers["GetAllCupboardsByLevel"] = Task.FromResult(new CupboardsByLevelRootObject { DocumentTrees = new List<DocumentTree>() });
            Fake.Register<IAddDocument>();
            Fake.Register<IValidateObject>();
            Fake.Register<IViewModelCloser>();
            Fake.Register<ICyveNixService>();

            var add = new AddDocumentViewModelFromFileSystem();
            add.urlDocument = "file:///tmp/a.txt";
            // Choosing b after a starts a second read; the reads then complete in reverse order.
            add.urlDocument = "file:///tmp/b.txt";
            var upload = add.AddDocumentCommandAsync(new CancellationTokenSource());
            reads["/tmp/b.txt"].SetResult(new byte[] { 2 });
            reads["/tmp/a.txt"].SetResult(new byte[] { 1 });
            Assert.True(await upload);
            // The upload must carry b's name and content even though a's read finished last.
            Assert.Equal("b.txt", sent.FileName);
            Assert.Equal(new byte[] { 2 }, sent.Content);
        }
    }
}
