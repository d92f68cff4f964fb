/*
 * Checks the notepad's open and done lists over the real notes store, set up by calling Fake.Core
 * with true before each test. Notes are inserted straight into the store. A refresh is then run
 * and polled until its busy flag clears, and the note texts are compared in order.
 */
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using CyveNix.Core.Interfaces;
using CyveNix.Core.ViewModels;
using CyveNix.Core.ViewModels.Tasks;
using MvvmCross.Platform;
using Xunit;
using NoteTask = CyveNix.Core.Models.Tasks.Task;

namespace CyveNix.Tests
{
    /// <summary>The notepad's lists (J26) over the real notes store in a temp folder.</summary>
    [Collection("Mvx")]
    public class TaskRulesTests
    {
        public TaskRulesTests() { Fake.Core(true); }

        /// <summary>
        /// Inserts straight into the store with an empty audio array, and returns the same object
        /// so a test can act on it later.
        /// </summary>
        static NoteTask Note(string notes, bool done, string dossier)
        {
            var task = new NoteTask { Notes = notes, Done = done, FileNumber = dossier, Audio = new byte[0] };
            Mvx.Resolve<IDataTaskService>().Insert(task);
            return task;
        }

        static async Task<TaskMainViewModel> Listed(TaskMainViewModel notepad)
        {
            // The refresh ends in the background, so the loop checks the favourite busy flag every
            // 10 ms and returns once it clears.
            notepad.RefreshCommand.Execute();
            while (notepad.IsThisBusy(BaseViewModel.TaskType.TaskTypeFavorite)) await Task.Delay(10);
            return notepad;
        }

        static string[] Notes(IEnumerable<TaskEvents> list) => list.Select(e => e.Task.Notes).ToArray();

        [Fact]
        public async Task Open_and_done_notes_are_split_and_a_dossier_lists_only_its_own()
        {
            // Notes in two dossiers plus one with none. The unfiltered lists split all four by
            // done; the dossier 01001 lists hold only its two.
            var call = Note("Appeler", false, "01001");
            Note("Relancer", true, "01001");
            Note("Facturer", false, "01002");
            Note("Archiver", true, null);

            var all = await Listed(new TaskMainViewModel());
            Assert.Equal(new[] { "Appeler", "Facturer" }, Notes(all.TasksUndone));
            Assert.Equal(new[] { "Relancer", "Archiver" }, Notes(all.TasksDone));

            var dossier = await Listed(new TaskMainViewModel("01001", "Martin SA"));
            Assert.Equal(new[] { "Appeler" }, Notes(dossier.TasksUndone));
            Assert.Equal(new[] { "Relancer" }, Notes(dossier.TasksDone));

            // Switching the open note to done moves it, after a refresh, into the done list, where
            // it is listed before the note already done.
            dossier.TaskSwitchDoneCommand.Execute(call);
            await Listed(dossier);
            Assert.Empty(dossier.TasksUndone);
            Assert.Equal(new[] { "Appeler", "Relancer" }, Notes(dossier.TasksDone));
        }

        [Fact]
        public async Task A_new_note_saved_twice_from_the_open_screen_is_kept_once()
        {
            Fake.Register<IAudio>();
            var detail = new TaskDetailViewModel(Mvx.Resolve<IDataTaskService>());
            // Id 0 with a dossier opens a new note. Saving it twice must update the first save
            // rather than insert again, so one open note remains, holding the second text.
            detail.Init(0, false, false, "01001", "Martin SA");
            detail.Task.Notes = "Appeler";
            detail.InsertCommand.Execute(false);
            detail.Task.Notes = "Appeler le gérant";
            detail.InsertCommand.Execute(false);

            Assert.Equal(new[] { "Appeler le gérant" }, Notes((await Listed(new TaskMainViewModel())).TasksUndone));
        }
    }
}
