/*
 * Drives the notepad on the device through whole user paths, each on its own temp data folder that
 * survives restarts. One path creates a text note linked to a dossier, finds it under that
 * customer after a restart, marks it done and deletes it. Another records an audio note, checks
 * its length and plays it. Start switches the Twitter setting off for each run.
 */
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace CyveNix.Tests
{
    [Collection("Device")]
    public class TaskJobTests : IClassFixture<BackOfficeFixture>
    {
        readonly BackOfficeFixture _backOffice;

        public TaskJobTests(BackOfficeFixture backOffice) { _backOffice = backOffice; }

        /// <summary>Starts the phone on that data folder, home showing the notes.</summary>
        string Start(string data)
        {
            // The null second argument leaves that choice to the fixture, and the dictionary
            // overrides one app setting for this run.
            return _backOffice.StartPhone(data, null, new Dictionary<string, string> { { "EnableTwitter", "False" } });
        }

        /// <summary>Starts the phone on that data folder and signs in as mdupont.</summary>
        string StartAndSignIn(string data)
        {
            Start(data);
            return BackOfficeFixture.SignIn();
        }

        /// <summary>
        /// A random name per test keeps each test's notes in their own store.
        /// </summary>
        static string NewData() { return Path.Combine(Path.GetTempPath(), "cyvenix-notes-" + Path.GetRandomFileName()); }

        [Fact]
        public void J26_ANoteLinkedToADossierIsKeptMarkedDoneAndDeleted()
        {
            var data = NewData();
            StartAndSignIn(data);
            BackOfficeFixture.Do("tap MainMenu_Task_AddButton");
            BackOfficeFixture.Do("type txtNotes Demander le bail");
            // Typing part of a name in the dossier field lists the matching dossiers, and choosing
            // row 0 puts its code on the note.
            Assert.Contains("[0] Agence Immobilière Dumas SARL | 01014", BackOfficeFixture.Do("type NumDossier Dumas"));
            Assert.Contains("DossierCode: 01014", BackOfficeFixture.Do("item NumDossier 0"));
            Assert.Contains("[0] Demander le bail | Note texte | 01014", BackOfficeFixture.Do("tap btnSave"));

            // After a restart, still signed in, the note is in that customer's notes tab; done, it leaves the home grid.
            Start(data);
            BackOfficeFixture.Do("drawer 2");
            Assert.Contains("== Client n° 01014 ==", BackOfficeFixture.Do("item Grid_customers 0"));
            Assert.Contains("[0] Demander le bail | Note texte | 01014", BackOfficeFixture.Do("tab 2"));
            // Opening the note and tapping switch1 marks it done. Saving empties the open grid
            // while the dump still lists the note in another list.
            BackOfficeFixture.Do("item rootGridView 0");
            Assert.Contains("switch1: [x] Terminée", BackOfficeFixture.Do("tap switch1"));
            var done = BackOfficeFixture.Do("tap btnSave");
            Assert.Contains("rootGridView (empty)", done);
            Assert.Contains("[0] Demander le bail | Note texte | 01014", done);
            BackOfficeFixture.Do("back");
            // A done note no longer appears in the home notes grid.
            Assert.Contains("MainMenu_Task_mainGridView (empty)", BackOfficeFixture.Do("drawer 0"));

            BackOfficeFixture.Do("drawer 5");
            BackOfficeFixture.Do("item grid_notes 0");
            // Deleting asks first; press 1 confirms and leaves the list empty.
            Assert.Contains("Etes-vous sûr de supprimer la note  ?", BackOfficeFixture.Do("tap Suppr"));
            Assert.Contains("grid_notes (empty)", BackOfficeFixture.Do("press 1"));
        }

        [Fact]
        public void J31_ARecordedNoteShowsItsLengthAndPlays()
        {
            var data = NewData();
            StartAndSignIn(data);
            BackOfficeFixture.Do("drawer 5");
            BackOfficeFixture.Do("tap AddButton");
            Assert.Contains("info: Enregistrement", BackOfficeFixture.Do("tap record"));
            Assert.Contains("media: recorded", BackOfficeFixture.Do("tap stoprecord"));
            Assert.Contains("[0] Note audio | Note audio", BackOfficeFixture.Do("tap btnSave"));

            // The timer reads mm:ss, and the recorded length must be between one and nine seconds.
            Assert.Matches("tvTimer: 00:0[1-9]", BackOfficeFixture.Do("item rootGridView 0"));
            Assert.Contains("media: played", BackOfficeFixture.Do("tap play"));

            // Reopened after a restart, Stop does nothing while nothing plays.
            Start(data);
            BackOfficeFixture.Do("drawer 5");
            BackOfficeFixture.Do("item rootGridView 0");
            // Tapping stop with nothing playing must not put an error entry in the dump.
            Assert.DoesNotContain("error:", BackOfficeFixture.Do("tap stoprecord"));
        }
    }
}
