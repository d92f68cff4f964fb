/*
 * Backs the note edit screen: Init loads a Task or creates one, the audio commands record and play
 * its sound through IAudio, the search box links it to a dossier found on the server, and saving
 * or deleting goes through IDataTaskService. Recording, playing and time changes reach this class
 * through three callbacks that the constructor gives to IAudio, and their setters refresh the
 * enable flags that the view binds to. Init must run before anything reads Task, because _task
 * starts out null. The _inInit flag stops a dossier assigned during Init from being copied back
 * into the Task.
 */
using System;
using System.Windows.Input;
using MvvmCross.Platform;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Tasks;
using CyveNix.Core.Models.Dossier;
using System.Collections.Generic;
using System.Linq;

namespace CyveNix.Core.ViewModels.Tasks
{
    /// <summary>
    /// Edit screen for one note. Insert mode is the default; Init switches to Update when it is
    /// given an existing id, as does a first save that keeps the screen open, and the mode then
    /// decides whether saving inserts or updates.
    /// </summary>
    public class TaskDetailViewModel : BaseViewModel
    {
        private readonly IDataTaskService _dataTaskService;
        private const string PLAY_CAPTION = "Lecture";
        private const string RECORD_CAPTION = "Enregistrement";
        /// <summary>
        /// Starts as Insert and only ever moves to Update, either in Init for an existing id or
        /// after the first DoInsert; Inserting, both titles and the save branch all read it.
        /// </summary>
        Mode _mode = Mode.Insert;

        public Task Task
        {
            get { return _task; }
            set { _task = value; RaisePropertyChanged(() => Task); }
        }

        /// <summary>
        /// True only while Init runs, so that setting CurrentDossier there fills the search box
        /// without copying the dossier into Task or raising notifications.
        /// </summary>
        private bool _inInit;

        private MvvmCross.Core.ViewModels.MvxCommand<bool> _insertCommand;
        /// <summary>
        /// Clears the recording by storing an empty array rather than null, then refreshes every
        /// audio-dependent flag and resets the displayed time to zero seconds.
        /// </summary>
        private void DoRemoveAudio() { Task.Audio = new byte[0]; RaisePropertyChanged(() => Task); RaisePropertyChanged(() => NoAudio); RaisePropertyChanged(() => IsRecording); RaisePropertyChanged(() => IsPlaying); RaisePropertyChanged(() => IsEnabledPlay); RaisePropertyChanged(() => IsEnabledPlayOrPause); RaisePropertyChanged(() => IsEnabledRecord); RaisePropertyChanged(() => IsEnabledRecordOrPause); Time = DoubleHelper.FormatSeconds(0); RaisePropertyChanged(() => Time); }

        public bool Inserting
        {
            get { return _mode == Mode.Insert; }
        }

        /// <summary>
        /// Expects taskId 0 for a new note; forPlay and forRecord apply only to an existing note,
        /// and play wins when both are true.
        /// </summary>
        public void Init(int taskId, bool forPlay, bool forRecord, string forFileNumber, string forFileName)
        {
            _inInit = true;
            if (taskId == 0)
            {
                Task = new Task();
                // The dossier is prefilled only when a file number is given; the file name is then
                // copied as it is.
                if (!string.IsNullOrEmpty(forFileNumber))
                {
                    Task.FileNumber = forFileNumber;
                    Task.FileName = forFileName;
                }
            }
            else
            {


                Task = _dataTaskService.GetTask(taskId);
                // Switching to Update here makes a later save call Update rather than Insert for
                // the loaded note.
                _mode = Mode.Update;
                if (forPlay)
                {
                    PlayStartCommand.Execute();
                }
                else if (forRecord)
                {
                    RecordStartCommand.Execute();
                }
                else if (Task.HaveAudio)
                {
                    // With neither flag set, an existing recording only shows its length,
                    // formatted for Time by DoubleHelper.FormatSeconds from the seconds
                    // GetAudioLength returns.
                    IAudio _audio = Mvx.Resolve<IAudio>();
                    Time = DoubleHelper.FormatSeconds(_audio.GetAudioLength(Task.Audio));
                }

                if (!string.IsNullOrEmpty(Task.FileNumber))
                {
                    // Because _inInit is true, this assignment leaves Task alone; the text set
                    // next is never blank, since it contains " - ", so it also starts a dossier
                    // lookup on the server.
                    CurrentDossier = new Models.Dossier.Dossier() { FileNumber = Task.FileNumber, FileName = Task.FileName };
                    EnteredText = CurrentDossier.FileNumber + " - " + CurrentDossier.FileName;
                }

            }
            // Raised here because Inserting and NoAudio are computed values, and the Task setter
            // notifies only Task.
            RaisePropertyChanged(() => Inserting);
            RaisePropertyChanged(() => NoAudio);
            _inInit = false;
        }
        public MvvmCross.Core.ViewModels.MvxCommand<bool> InsertCommand
        {
            get
            {
                // Each command is created on first read and then reused, so bindings keep the same
                // instance.
                _insertCommand = _insertCommand ?? new MvvmCross.Core.ViewModels.MvxCommand<bool>(DoInsert);
                return _insertCommand;
            }
        }
        public MvvmCross.Core.ViewModels.MvxCommand RemoveAudioCommand
        {
            get
            {
                _removeAudioCommand = _removeAudioCommand ?? new MvvmCross.Core.ViewModels.MvxCommand(DoRemoveAudio);
                return _removeAudioCommand;
            }
        }
        string _recordPlayAction = PLAY_CAPTION;
        public readonly ICyveNixService CyveNixService;

        public TaskDetailViewModel(IDataTaskService dataTaskService)
        {
            // The audio service resolved here gets three callbacks so it can push recording,
            // playing and time changes into this view model; the suggestion list starts empty
            // rather than null.
            CyveNixService = Mvx.Resolve<ICyveNixService>();
            _dataTaskService = dataTaskService;
            IAudio _audio = Mvx.Resolve<IAudio>();
            _audio.RecordingChanged = new MvvmCross.Core.ViewModels.MvxCommand<bool>(RecordingChange);
            _audio.PlayingChanged = new MvvmCross.Core.ViewModels.MvxCommand<bool>(PlayingChange);
            _audio.TimeChanged = new MvvmCross.Core.ViewModels.MvxCommand<string>(TimeChange);
            SetSuggestionsEmpty();
        }
        private MvvmCross.Core.ViewModels.MvxCommand _cancelCommand;
        public ICommand CancelCommand
        {
            get
            {
                _cancelCommand = _cancelCommand ?? new MvvmCross.Core.ViewModels.MvxCommand(DoCancel);
                return _cancelCommand;
            }
        }
        private void DoCancel()
        {
            RequestClose();
        }
        private MvvmCross.Core.ViewModels.MvxCommand _deleteCommand;
        public ICommand DeleteCommand
        {
            get
            {
                _deleteCommand = _deleteCommand ?? new MvvmCross.Core.ViewModels.MvxCommand(DoDelete);
                return _deleteCommand;
            }
        }
        private async void DoDelete()
        {
            // Asks for confirmation first; the question mentions audio when the note has a
            // recording, and nothing happens if the user declines.
            var result = await Mvx.Resolve<IMessageDialog>().ShowConfirm("Etes-vous sûr de supprimer la note " + (Task.HaveAudio ? "audio" : "") + " ?", "Suppression d'une note", "Valider", "Annuler");
            if (result)
            {
                this._dataTaskService.Delete(Task);
                // Cleared before closing, as a save does.
                Task.isModified = false;
                RequestClose(true);
            }
        }
        private MvvmCross.Core.ViewModels.MvxCommand _switchDoneCommand;
        public ICommand SwitchDoneCommand
        {
            get
            {
                _switchDoneCommand = _switchDoneCommand ?? new MvvmCross.Core.ViewModels.MvxCommand(DoSwitch);
                return _switchDoneCommand;
            }
        }
        /// <summary>
        /// Flips the done flag on Task only; it is stored only by a later save through
        /// InsertCommand.
        /// </summary>
        private void DoSwitch() { Task.Done = !Task.Done; }

        /// <summary>
        /// In Update mode the title carries the note id, e.g. an audio note with ID 42 gives "Note
        /// audio 42".
        /// </summary>
        public string GetTitle { get { return Inserting ? "Saisissez ou dictez votre texte" : "Note " + (Task.HaveAudio ? "audio " : " ") + Task.ID.ToString(); } }
        public string ViewTitle { get { return Inserting ? "Nouvelle Note" : "Détails de la note"; } }

        /// <summary>
        /// closeAfter is false when the note should be saved and the screen kept open; a note
        /// inserted so is updated by the next save.
        /// </summary>
        private void DoInsert(bool closeAfter = true)
        {
            if (_mode == Mode.Insert)
            {
                // An audio-only note gets a default text so that it is not stored with blank
                // notes.
                if (Task.HaveAudio && String.IsNullOrWhiteSpace(Task.Notes))
                {
                    Task.Notes = "Note audio";
                }
                _dataTaskService.Insert(Task);
                Task.isModified = false;
                _mode = Mode.Update;
                // Inserting must be raised by hand because it is computed from _mode.
                RaisePropertyChanged(() => Inserting);
            }
            else
            {
                _dataTaskService.Update(Task);
                Task.isModified = false;
            }
            if (closeAfter)
            {
                RequestClose();
            }
        }
        private MvvmCross.Core.ViewModels.MvxCommand _recordStartCommand;
        public MvvmCross.Core.ViewModels.MvxCommand RecordStartCommand
        {
            get
            {
                _recordStartCommand = _recordStartCommand ?? new MvvmCross.Core.ViewModels.MvxCommand(DoStartRecord);
                return _recordStartCommand;
            }
        }
        private void DoStartRecord()
        {
            IAudio _audio = Mvx.Resolve<IAudio>();
            // Works as a toggle: a second press while recording stops the recording and keeps it.
            if (!_audio.isRecording())
            {
                _audio.StartRecordSound();
            }
            else
            {
                DoStopRecord();
            }
        }

        private MvvmCross.Core.ViewModels.MvxCommand _playOrRecordStopCommand;
        public MvvmCross.Core.ViewModels.MvxCommand PlayOrRecordStopCommand
        {
            get
            {
                _playOrRecordStopCommand = _playOrRecordStopCommand ?? new MvvmCross.Core.ViewModels.MvxCommand(DoPlayOrRecordStop);
                return _playOrRecordStopCommand;
            }
        }

        private void DoPlayOrRecordStop()
        {
            // One button serves both states: while recording it ends the recording, otherwise it
            // stops playback.
            if (IsRecording)
            {
                DoStopRecord();
            }
            else
            {
                DoPlayStop();
            }
        }
        private MvvmCross.Core.ViewModels.MvxCommand _recordStopCommand;
        public ICommand RecordStopCommand
        {
            get
            {
                _recordStopCommand = _recordStopCommand ?? new MvvmCross.Core.ViewModels.MvxCommand(DoStopRecord);
                return _recordStopCommand;
            }
        }
        private void DoStopRecord()
        {
            IAudio _audio = Mvx.Resolve<IAudio>();
            // The bytes returned on stop replace any earlier audio on Task; IsRecording is not
            // changed here but later, by the RecordingChanged callback.
            Task.Audio = _audio.StopRecordSound();
            RaisePropertyChanged(() => IsEnabledPlay);
            RaisePropertyChanged(() => IsEnabledPlayOrPause);
        }
        private MvvmCross.Core.ViewModels.MvxCommand _playStartCommand;
        private MvvmCross.Core.ViewModels.MvxCommand _removeAudioCommand;
        private Task _task;

        public MvvmCross.Core.ViewModels.MvxCommand PlayStartCommand
        {
            get
            {
                _playStartCommand = _playStartCommand ?? new MvvmCross.Core.ViewModels.MvxCommand(DoPlayStart);
                return _playStartCommand;
            }
        }
        private void DoPlayStart()
        {
            // Without audio the command does nothing; with audio it toggles, starting playback of
            // Task.Audio or stopping playback that is already running.
            if (Task.HaveAudio)
            {
                IAudio _audio = Mvx.Resolve<IAudio>();
                if (!_audio.isPlaying())
                {
                    _audio.StartPlaySound(Task.Audio);
                }
                else
                {
                    _audio.StopPlaySound();
                }
            }
        }

        private MvvmCross.Core.ViewModels.MvxCommand _playStopCommand;
        public MvvmCross.Core.ViewModels.MvxCommand PlayStopCommand
        {
            get
            {
                _playStopCommand = _playStopCommand ?? new MvvmCross.Core.ViewModels.MvxCommand(DoPlayStop);
                return _playStopCommand;
            }
        }
        private void DoPlayStop()
        {
            IAudio _audio = Mvx.Resolve<IAudio>();
            _audio.StopPlaySound();
        }

        /// <summary>
        /// Called by the audio service through the callback set in the constructor; the IsRecording
        /// setter then refreshes the caption and the enable flags.
        /// </summary>
        public void RecordingChange(bool recording)
        {
            IsRecording = recording;
            MvvmCross.Platform.Platform.MvxTrace.Trace("Recording Change ! " + recording.ToString());
        }
        public void PlayingChange(bool playing)
        {
            IsPlaying = playing;
            MvvmCross.Platform.Platform.MvxTrace.Trace("Playing Change ! " + playing.ToString());
        }
        private string _time;
        public string Time
        {
            get { return _time; }
            set { _time = value; RaisePropertyChanged(() => Time); }
        }
        public void TimeChange(string time)
        {
            Time = time;
        }
        public string RecordPlayAction
        {
            get { return _recordPlayAction; }
            private set { _recordPlayAction = value; RaisePropertyChanged(() => RecordPlayAction); }
        }
        private bool _isRecording;
        public bool IsRecording
        {
            get
            {
                return _isRecording;
            }
            set
            {
                _isRecording = value;
                // The caption follows the recording state: "Enregistrement" while recording,
                // "Lecture" otherwise.
                RecordPlayAction = _isRecording ? RECORD_CAPTION : PLAY_CAPTION;
                RaisePropertyChanged(() => IsRecording);
                RaisePropertyChanged(() => IsEnabledPlay);
                RaisePropertyChanged(() => IsEnabledPlayOrPause);
                RaisePropertyChanged(() => IsEnabledRecord);
                RaisePropertyChanged(() => IsEnabledRecordOrPause);
                RaisePropertyChanged(() => NoAudio);
            }
        }
        private bool _isPlaying;
        public bool IsPlaying
        {
            get
            {
                return _isPlaying;
            }
            set
            {
                _isPlaying = value;
                // Any change in playing resets the caption to the play text, whatever IsRecording
                // holds.
                RecordPlayAction = PLAY_CAPTION;
                RaisePropertyChanged(() => IsPlaying);
                RaisePropertyChanged(() => IsEnabledPlay);
                RaisePropertyChanged(() => IsEnabledPlayOrPause);
                RaisePropertyChanged(() => IsEnabledRecord);
                RaisePropertyChanged(() => IsEnabledRecordOrPause);
            }
        }
        private TimeSpan _elapsed;
        public TimeSpan Elapsed
        {
            get
            {
                return this._elapsed;
            }
            set
            {
                this._elapsed = value;
                this.RaisePropertyChanged(() => this.Elapsed);
            }
        }
        /// <summary>
        /// Also false while recording, so a view can drop its no-audio state as soon as recording
        /// starts.
        /// </summary>
        public bool NoAudio { get { return !Task.HaveAudio && !IsRecording; } }
        /// <summary>
        /// For example, while an existing note plays and nothing records, IsEnabledPlay,
        /// IsEnabledRecord and IsEnabledRecordOrPause are false and IsEnabledPlayOrPause is true.
        /// </summary>
        public bool IsEnabledPlay { get { return Task.HaveAudio && !IsPlaying && !IsRecording; } }
        public bool IsEnabledRecord { get { return !IsPlaying && !IsRecording; } }
        public bool IsEnabledRecordOrPause { get { return !IsPlaying; } }
        public bool IsEnabledPlayOrPause { get { return Task.HaveAudio && !IsRecording; } }

        public List<Models.Dossier.Dossier> AutoCompleteSuggestions
        {
            get
            {
                return this._autoCompleteSuggestions;
            }
            set
            {
                this._autoCompleteSuggestions = value;
                RaisePropertyChanged("AutoCompleteSuggestions");
            }
        }
        private List<Models.Dossier.Dossier> _autoCompleteSuggestions;

        public Models.Dossier.Dossier CurrentDossier
        {
            get
            {
                return this._currentDossier;
            }
            set
            {
                // Assigning the same instance again does nothing, so the write-back and its
                // notifications do not repeat.
                if (this._currentDossier == value)
                    return;

                this._currentDossier = value;
                // Outside Init a chosen dossier is copied into Task, and clearing it sets both
                // fields to empty strings.
                if (!this._inInit)
                {
                    if (CurrentDossier != null)
                    {
                        this.Task.FileName = this.CurrentDossier.FileName;
                        this.Task.FileNumber = this.CurrentDossier.FileNumber;
                    }
                    else
                    {
                        this.Task.FileName = String.Empty;
                        this.Task.FileNumber = String.Empty;
                    }
                    RaisePropertyChanged("CurrentDossier");
                    RaisePropertyChanged("Task");
                }
            }
        }

        void SetSuggestionsEmpty()
        {
            this.AutoCompleteSuggestions = new List<Models.Dossier.Dossier>();
        }

        private Models.Dossier.Dossier _currentDossier;
        private string _enteredText;

        public string EnteredText
        {
            get { return _enteredText;}
            set
            {
                _enteredText = value;
                // Null or whitespace-only text clears the suggestions and returns before
                // EnteredText is notified.
                if ((_enteredText == null) || (_enteredText.Trim().Length < 1))
                {
                    this.SetSuggestionsEmpty();
                    return;
                }
                // Each non-blank keystroke starts a server query. The calls are not awaited; a reply
                // for a text since changed is dropped.
                this.ExecuteLoadDossierCommand();
                RaisePropertyChanged("EnteredText");
            }
        }
        /// <summary>
        /// Looks up dossiers by the given number and takes the first match; setting CurrentDossier
        /// copies it into Task, and a non-blank EnteredText from it starts one more suggestion
        /// query, while no match changes nothing.
        /// </summary>
        public async void GetDossierFromCustomer(string noDossier)
        {
            try
            {
                var result = await this.CyveNixService.GetDossiers(noDossier);
                if ((result.Dossiers != null) && (result.Dossiers.Count != 0))
                {
                    this.CurrentDossier = result.Dossiers.First();
                    this.EnteredText = this.CurrentDossier.ToString();
                }
            }
            catch (Exception e)
            {
                // Exceptions from the lookup go to the base Throw with the method name instead of
                // escaping this async void method.
                this.Throw(e, "GetDossierFromCustomer");
            }
        }
        private async void ExecuteLoadDossierCommand()
        {
            try
            {
                // The text is captured before the await so that the reply can be matched to the
                // query that produced it.
                var text = _enteredText;
                var result = await this.CyveNixService.GetDossiers(text);
                if (text != _enteredText)
                    return;
                List<Models.Dossier.Dossier> _list = new List<Models.Dossier.Dossier>();
                // The results are copied into a new list, and assigning that list replaces the
                // suggestions as a whole with one change notification.
                foreach (var dossier in result.Dossiers)
                {
                    _list.Add(dossier);
                }
                this.AutoCompleteSuggestions = _list;
            }
            catch (Exception e)
            {
                this.Throw(e, "ExecuteLoadDossierCommand");
            }
        }
    }
}
