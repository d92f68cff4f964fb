/*
 * Lists tasks from IDataTaskService in two observable collections, done and undone, optionally
 * limited to one dossier's file number, and opens TaskDetailViewModel in plain, record or play
 * mode. Every load goes through DoSearch, which Init and RefreshCommand trigger, and which a busy
 * flag keeps from running twice at once. Delete paths write through the service and then call
 * DoSearch, while toggling and audio removal only update the store. The dossier code is fixed at
 * construction and decides the filter for the object's whole life.
 */
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows.Input;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Tasks;

namespace CyveNix.Core.ViewModels.Tasks
{
    public class TaskMainViewModel : BaseViewModel, IDeletable, ITogglable, IDataCount, ILoadData
    {
        #region Variables

        /// <summary>
        /// Resolved from the MvvmCross container in the parameterless constructor, so an
        /// IDataTaskService must be registered before this view model is created.
        /// </summary>
        readonly IDataTaskService _dataTaskService;
        private ObservableCollection<TaskEvents> _tasksUndone;
        private ObservableCollection<TaskEvents> _tasksDone;
        private ObservableCollection<TaskEvents> _allTasks;
        /// <summary>
        /// Readonly, so only a constructor sets it; when null or empty, DoSearch keeps tasks from
        /// every dossier.
        /// </summary>
        public readonly string DossierCode;
        public string DossierName;
        #endregion

        #region Properties
        public ObservableCollection<TaskEvents> TasksUndone
        {
            get { return _tasksUndone; }
            set
            {
                _tasksUndone = value;
                RaisePropertyChanged(() => TasksUndone);
            }
        }

        /// <summary>
        /// Fills the lists on first show by running DoSearch through the refresh command.
        /// </summary>
        public void Init()
        {
            RefreshCommand.Execute();
        }
        public ObservableCollection<TaskEvents> TasksDone
        {
            get { return _tasksDone; }
            set
            {
                _tasksDone = value;
                RaisePropertyChanged(() => TasksDone);
            }
        }

        public ObservableCollection<TaskEvents> AllTasks
        {
            get { return _allTasks; }
            set
            {
                _allTasks = value;
                RaisePropertyChanged(() => AllTasks);
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Starts all three collections empty, so bindings never see null before the first
        /// DoSearch.
        /// </summary>
        public TaskMainViewModel()
        {
            _dataTaskService = Mvx.Resolve<IDataTaskService>();
            _tasksDone = new ObservableCollection<TaskEvents>();
            _tasksUndone = new ObservableCollection<TaskEvents>();
            _allTasks = new ObservableCollection<TaskEvents>();
        }
        /// <summary>
        /// Chains to the parameterless constructor first, so the service and collections exist
        /// before the dossier is stored.
        /// </summary>
        public TaskMainViewModel(string dossierCode, string dossierName)
            : this()
        {
            DossierCode = dossierCode;
            DossierName = dossierName;
        }

        #endregion

        #region Commands
        private MvxCommand _addCommand;
        public MvxCommand AddCommand
        {
            get
            {
                // Created once on first read and cached; most other command properties below build
                // a new command on each read.
                return _addCommand = _addCommand ??
                   new MvxCommand(DoDetail);
            }
        }
        private MvxCommand<Task> _selectedCommand;
        public MvxCommand<Task> TaskSelectedCommand
        {
            get
            {
                return _selectedCommand = _selectedCommand ??
                   new MvxCommand<Task>(DoTaskSelect);
            }
        }
        private MvxCommand<TaskEvents> _selectedCommandEvent;
        public MvxCommand<TaskEvents> TaskSelectedCommandEvent
        {
            get
            {
                return _selectedCommandEvent = _selectedCommandEvent ??
                   new MvxCommand<TaskEvents>(DoTaskSelectEvent);
            }
        }

        private void DoTaskSelectEvent(TaskEvents obj)
        {
            // Passes the task's own file number and name, unlike DoTaskSelect, which passes empty
            // strings.
            ShowViewModel<TaskDetailViewModel>(new { taskId = obj.Task.ID, forPlay = false,forRecord=false,forFileNumber=obj.Task.FileNumber,forFileName=obj.Task.FileName });
        }

        private void DoTaskSelect(Task task)
        {
            ShowViewModel<TaskDetailViewModel>(new { taskId = task.ID, forPlay = false ,forRecord=false,forFileNumber=string.Empty,forFileName=string.Empty});
        }

        //Delete

        public void Delete(object obj)
        {
            if (obj is Task)
            {
                DoDelete(obj as Task);
            }
        }

        public MvxCommand<Task> TaskDeleteCommand
        {
            get
            {
                return
                   new MvxCommand<Task>(DoDelete);
            }
        }

        /// <summary>
        /// Looks only in TasksUndone, so an ID that is missing or belongs to a done task does
        /// nothing.
        /// </summary>
        public void DoTaskDelete(int numTask)
        {
            var item = TasksUndone.FirstOrDefault(x => x.Task.ID == numTask);
            Task t = item != null ? item.Task : null;
            if (t != null)
            {
                DoDelete(t);
            }
        }
        /// <summary>
        /// Reloads after the delete so both lists drop the removed task.
        /// </summary>
        private void DoDelete(Task task)
        {
                _dataTaskService.Delete(task);
                DoSearch();
        }

        //DeleteMulti
        public MvxCommand<Task[]> TaskMultiDeleteCommand
        {
            get
            {
                return
                   new MvxCommand<Task[]>(DoMultiDelete);
            }
        }
        /// <summary>
        /// Deletes each task one by one and reloads once at the end; an empty array still triggers
        /// one reload.
        /// </summary>
        private void DoMultiDelete(Task[] task)
        {
            foreach (var t in task)
            {
                _dataTaskService.Delete(t);
            }
            DoSearch();
        }

        //Switch

        public MvxCommand<Task> TaskSwitchDoneCommand
        {
            get
            {
                return
                   new MvxCommand<Task>(SwitchDone);
            }
        }

        /// <summary>
        /// Flips and saves the flag but does not rebuild the lists, so the task stays in its
        /// current collection until the next DoSearch.
        /// </summary>
        private void SwitchDone(Task task)
        {
            task.Done = !task.Done;
            _dataTaskService.Update(task);
        }
        public void RemoveAudio(Task task)
        {
            // Clears audio with an empty array rather than null before saving.
            task.Audio = new byte[0];
            _dataTaskService.Update(task);
        }
        public MvxCommand RefreshCommand
        {
            get
            {
                return
                   new MvxCommand(() => DoSearch());
            }
        }
        private void DoDetail()
        {
            // Opens the detail in record mode with ID 0 instead of an existing task's ID, carrying
            // the current dossier code and name.
            ShowViewModel<TaskDetailViewModel>(new { taskId = 0, forPlay = false, forRecord = true,forFileNumber=DossierCode,forFileName=DossierName });
        }
        #endregion
        public async void DoSearch()
        {
            // If a load is already running, this call returns at once and is not queued.
            if (IsThisBusy(TaskType.TaskTypeFavorite)) return;
            SetThisBusy(TaskType.TaskTypeFavorite, true);
            try
            {
                    var tasks = await _dataTaskService.GetTasks();
                    // Both lists are cleared and refilled inside the same lock taken on the undone
                    // collection.
                    lock (_tasksUndone)
                    {
                        _tasksUndone.Clear();
                        _tasksDone.Clear();
                        foreach (var task in tasks)
                        {
                            // Tasks with an ID of zero or less are never shown.
                            if (task.ID > 0)
                            {
                                // With a dossier code set, only tasks whose FileNumber equals it
                                // pass; for example code "A" keeps a task with "A" and drops one
                                // with "B".
                                if (string.IsNullOrEmpty(DossierCode) ||
                                    (!string.IsNullOrEmpty(DossierCode) && task.FileNumber == DossierCode))
                                {
                                    // Each row gets its own three commands bound to this task:
                                    // toggle done, open detail, and open for play.
                                    var item = new TaskEvents(task, new MvxCommand(() => SwitchDone(task)),
                                        new MvxCommand(() => DoTaskSelect(task)), new MvxCommand(() => DoTaskSelectForPlay(task)));
                                    // Adds through the properties, which return the same cleared
                                    // collections used above.
                                    if (task.Done) TasksDone.Add(item);
                                    else TasksUndone.Add(item);
                                }
                            }
                        }
                        // Reports the new counts, passing each collection as the sender so
                        // listeners can tell the two apart.
                        ExecuteDataCountChanged(TasksUndone, CountEventArgs.Create(TasksUndone.Count));
                        ExecuteDataCountChanged(TasksDone,CountEventArgs.Create(TasksDone.Count));

                        RaisePropertyChanged(() => TasksUndone);
                        RaisePropertyChanged(() => TasksDone);
                }

            }
            catch (Exception ex)
            {
                // Any failure, from the service or the loop, is handed to Throw with the method
                // name.
                Throw(ex, "DoSearch");
            }
            finally
            {
                // Runs on success and failure alike, so a failed load does not leave the busy flag
                // set and block later refreshes.
                SetThisBusy(TaskType.TaskTypeFavorite, false);
            }
        }
        public ICommand TaskSelectedCommandForRecord
        {
            get
            {
                return
                   new MvxCommand<Task>(DoTaskSelectForRecord);
            }
        }
        private void DoTaskSelectForRecord(Task task)
        {
            ShowViewModel<TaskDetailViewModel>(new { taskId = task.ID, forPlay = false, forRecord = true,forFileNumber=string.Empty,forFileName=string.Empty });
        }
        public ICommand TaskSelectedCommandForPlay
        {
            get
            {
                return
                   new MvxCommand<Task>(DoTaskSelectForPlay);
            }
        }
        private void DoTaskSelectForPlay(Task task)
        {
            // forPlay is true here, and no file number or name is passed.
            ShowViewModel<TaskDetailViewModel>(new { taskId = task.ID, forPlay = true, forRecord = false});
        }

        /// <summary>
        /// Ignores anything that is not a Task.
        /// </summary>
        public void Toggle(object obj)
        {
            if (obj is Task)
            {
                SwitchDone(obj as Task);
            }
        }

        public string GetToggleText(object obj)
        {
            if (obj is Task)
            {
                // Returns the first label for a done task and the second for an undone one; null
                // means the object is not a Task.
                return ((obj as Task).Done) ? "Activer" : "Terminer";
            }
            return null;
        }
    }
}
