/*
 * Wraps one task model for data binding, exposing it with change notification alongside commands
 * supplied by the caller and a popup command built here. The constructor stores the three given
 * commands, then assigns the task, which raises PropertyChanged for "Task".
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using MvvmCross.Core.ViewModels;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Tasks;
using MvvmCross.Platform;


namespace CyveNix.Core.ViewModels.Tasks
{
    public class TaskEvents : INotifyPropertyChanged
    {
        private Task _task;
        public Task Task { 
            get { return _task; }
            private set { 
                _task = value;
                NotifyPropertyChanged();
            }
        }

        public TaskEvents(Core.Models.Tasks.Task task, MvxCommand toggleEndedCommand, MvxCommand selectCommand, MvxCommand selectCommandForPlay)
        {
            ToggleEndedCommand = toggleEndedCommand;
            SelectCommand = selectCommand;
            SelectCommandForPlay = selectCommandForPlay;
            this.Task = task;
            // IPopup is looked up each time the command runs, not at construction, so it only
            // needs to be registered before first execution; it receives the current Task and the
            // command parameter.
            GoPopupCommand = new MvxCommand<object>(obj =>Mvx.Resolve<IPopup>().GoPopup(Task,obj));
        }

        public object HasPopup { 
            get { return true; } 
        }

        /// <summary>
        /// Null while no task is set; otherwise picks the label from HaveAudio.
        /// </summary>
        public string TaskType
        {
            get
            {
                if (Task != null)
                {
                    if (Task.HaveAudio)
                    {
                        return "Note audio";
                    }
                    return "Note texte";
                }
                return null;
            }
        }

        public MvxCommand<object> GoPopupCommand { get; set; }
        public MvxCommand SelectCommand { get; private set; }
        public MvxCommand SelectCommandForPlay { get; private set; }
        public MvxCommand ToggleEndedCommand { get; private set; }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the caller's name, so the Task setter raises "Task"; the null
        /// check skips raising when nothing is subscribed.
        /// </summary>
        private void NotifyPropertyChanged([CallerMemberName] string propertyName = "")
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
