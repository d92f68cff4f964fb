/*
 * Builds the main menu screen's state: a fixed grid of four navigation entries, a list of
 * unfinished tasks, and a list of feed items. The task list comes from the task data service, and
 * the feed items come from feed names kept by the Twitter data service. The constructor resolves
 * both services through Mvx, fills the grid and seeds a default feed when the feed store is empty,
 * but loads neither list. Tasks load only through DoSearch and feed items only through
 * DoRssSearch, and each load uses a per-TaskType busy flag from the base view model so an
 * overlapping call returns early. Deleting tasks or removing audio writes through the service and
 * then reloads the task list. Toggling Done writes without reloading. Navigation opens
 * TaskDetailViewModel with play or record flags, customer search, or an ICommandLauncher
 * destination chosen by command Id.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using System.Windows.Input;
using CyveNix.Core.Models.Tasks;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Helpers;
using System.Collections.ObjectModel;
using CyveNix.Core.Models.Twitter;
using CyveNix.Core.ViewModels.Tasks;
using CyveNix.Core.ViewModels.Customers;
using CyveNix.Core.Models.Command;
using ELNENIX.RssReader;
using System.Text.RegularExpressions;
using System.Net;
using System.Linq.Expressions;

namespace CyveNix.Core.ViewModels
{
    /// <summary>
    /// Page view model of the app's main menu
    /// </summary>
    public class MainMenuViewModel : BaseViewModel, IDeletable, ITogglable
    {
        /// <summary>
        /// Feed names read again from the Twitter data service on each RSS refresh and passed to
        /// RssAgregator; null until DoRssSearch first runs.
        /// </summary>
        string[] _feedsToAggregate;
       
        /// <summary>
        /// Inserted by the constructor only when the feed store reports itself empty, so a store
        /// that already has feeds keeps them unchanged.
        /// </summary>
        readonly List<Feed> _defaultFeeds = new List<Feed>
        {
            new Feed
            {
                Name = "IxrirenGroup",
                Description = "Flux Twitter Ixriren"
            }
        };

        /// <summary>
        /// Bound feed list; DoRssSearch clears and refills this same instance instead of assigning
        /// a new one, so existing bindings keep seeing updates.
        /// </summary>
        ObservableCollection<TwitterEvents> _rssItems = new ObservableCollection<TwitterEvents>();
        readonly IDataTaskService _dataTaskService;
        readonly IDataTwitterService _dataTwitterService;

        // Liste d'éléments internes :
        ObservableCollection<TaskEvents> _tasks;
        /// <summary>
        /// Menu entries whose Id drives ExecuteCommand's switch, so the Ids 1 to 4 set in
        /// ExecuteRefreshCommand must stay in step with its cases.
        /// </summary>
        ObservableCollection<CyveNix.Core.Models.Command.Command> _commands;

        /// <summary>
        /// These cached fields make their command getters return one shared instance; the other
        /// command properties build a new command on every get.
        /// </summary>
        MvvmCross.Core.ViewModels.MvxCommand<RssItem> _makeWebSiteCommand;
        MvvmCross.Core.ViewModels.MvxCommand _doPersonSearch;
        MvvmCross.Core.ViewModels.MvxCommand<CyveNix.Core.Models.Command.Command> _goToCommand;
        MvxCommand _taskCommand;

        string _queryString;

        /// <summary>
        /// Search text read by ExecuteDoPersonSearch; the setter raises no change notification.
        /// </summary>
        public string QueryString
        {
            get
            {
                return _queryString;

            }
            set
            {
                _queryString = value;
            }

        }

        public ObservableCollection<TwitterEvents> RssItems
        {
            get
            {
                return _rssItems;
            }
            set
            {
                _rssItems = value;
                RaisePropertyChanged(() => RssItems);
            }
        }

        public ObservableCollection<TaskEvents> Tasks
        {
            get { return _tasks; }
            set
            {
                _tasks = value;
                RaisePropertyChanged(() => Tasks);
            }
        }

        public ObservableCollection<CyveNix.Core.Models.Command.Command> Commands
        {
            get { return _commands; }
            set
            {
                _commands = value;
                RaisePropertyChanged(() => Commands);
            }
        }

        /// <summary>
        /// Read from Settings on every get with no change notification, so a binding sees a new
        /// value only when it reads the property again.
        /// </summary>
        public bool ActiveTwitter
        {
            get { return Settings.EnableTwitter; }
        }

        /// <summary>
        /// Appends the four fixed menu entries with icons loaded from embedded resources; nothing
        /// is cleared first, so each call adds four more entries.
        /// </summary>
        void ExecuteRefreshCommand()
        {
           

            Commands.Add(new CyveNix.Core.Models.Command.Command() 
            {
                Id = 1,
                Name = "Mes clients",
                PictureBytes = ImageHelper.LoadFromResource("mes_clients_notext.png"),
            });

            Commands.Add(new CyveNix.Core.Models.Command.Command()
            {
                Id = 2,
                Name = "Mes documents",
                PictureBytes = ImageHelper.LoadFromResource("mes_documents_notext.png"),
            });

            Commands.Add(new CyveNix.Core.Models.Command.Command()
            {
                Id = 3,
                Name = "Mes collaborateurs",
                PictureBytes = ImageHelper.LoadFromResource("mes_collaborateurs_notext.png"),
            });

            Commands.Add(new CyveNix.Core.Models.Command.Command()
            {
                Id = 4,
                Name = "Mon bloc-notes",
                PictureBytes = ImageHelper.LoadFromResource("mon_blocnotes_notext.png"),
            });
          
            RaisePropertyChanged(() => Commands);
            
        }


        #region Constructor

        public MainMenuViewModel()
        {
            _dataTaskService = Mvx.Resolve<IDataTaskService>();
            _dataTwitterService = Mvx.Resolve<IDataTwitterService>();

            // Created before ExecuteRefreshCommand runs, because that method adds to Commands.
            _commands = new ObservableCollection<CyveNix.Core.Models.Command.Command>();

            _tasks = new ObservableCollection<TaskEvents>();

            ExecuteRefreshCommand();

            // Create initial twitter feeds if existing db is empty:
            try
            {
                // Any failure while checking or seeding the feed store is reported through
                // IMessageDialog under "Twitter" and is not rethrown, so construction still
                // completes.
                if (_dataTwitterService.Empty())
                {
                    _dataTwitterService.Insert(_defaultFeeds);
                }
            }
            catch (Exception e)
            {
                Mvx.Resolve<IMessageDialog>().SendError(e, "Twitter");
            }
        }


        #endregion

        #region Commands

        /// <summary>
        /// A new command is built on every get; selecting an item opens the link of its wrapped
        /// feed item through ICommunicationLauncher.
        /// </summary>
        public MvxCommand<TwitterEvents> RssItemSelected
        {
            get
            {
                return new MvxCommand<TwitterEvents>(DoRssEventSelect);
            }
        }

        void DoRssEventSelect(TwitterEvents obj)
        {
            Mvx.Resolve<ICommunicationLauncher>().OpenTwitter(obj.Item.Link);
        }

        public MvvmCross.Core.ViewModels.MvxCommand<RssItem> MakeWebSiteCommand
        {
            get
            {
                return _makeWebSiteCommand ?? (_makeWebSiteCommand = new MvvmCross.Core.ViewModels.MvxCommand<RssItem>(DoMakeWebSiteCommandCommand));
            }
        }

        void DoMakeWebSiteCommandCommand(RssItem rssItem)
        {
            Mvx.Resolve<ICommunicationLauncher>().OpenTwitter(rssItem.Link);
        }


        /// <summary>
        /// Starts DoRssSearch without awaiting the returned task, so the command returns before the
        /// feed list is refreshed.
        /// </summary>
        public MvvmCross.Core.ViewModels.MvxCommand RefreshRssItems
        {
            get
            {
                return new MvvmCross.Core.ViewModels.MvxCommand(() =>
                {
                    DoRssSearch();
                });
            }
        }

        /// <summary>
        /// Calls DoSearch, which is async void, so the command returns before the task list is
        /// reloaded.
        /// </summary>
        public MvvmCross.Core.ViewModels.MvxCommand Refresh
        {
            get
            {
                return new MvvmCross.Core.ViewModels.MvxCommand(() =>
                {
                    DoSearch();
                });
            }
        }

        /// <summary>
        /// Turns a feed item's HTML description into display text; DoRssSearch applies it to every
        /// item before adding it to the list.
        /// </summary>
        static string HtmlToPlainText(string html)
        {
            const string tagWhiteSpace = @"(>|$)(\W|\n|\r)+<";//matches one or more (white space or line breaks) between '>' and '<'
            const string stripFormatting = @"<[^>]*(>|$)";//match any character between '<' and '>', even when end tag is missing
            const string lineBreak = @"<(br|BR)\s{0,1}\/{0,1}>";//matches: <br>,<br/>,<br />,<BR>,<BR/>,<BR />
            var lineBreakRegex = new Regex(lineBreak, RegexOptions.Multiline);
            var stripFormattingRegex = new Regex(stripFormatting, RegexOptions.Multiline);
            var tagWhiteSpaceRegex = new Regex(tagWhiteSpace, RegexOptions.Multiline);

            // The steps run in order. Decoding first turns encoded markup such as "&lt;b&gt;" into
            // real tags that the strip step then removes. Line breaks are converted before
            // stripping, or they would be removed as ordinary tags. Example: "<p>a</p>\n  <br/>b"
            // becomes "<p>a</p> <br/>b", then "<p>a</p> " + newline + "b", then "a " + newline +
            // "b".
            var text = html;

            //Decode HTML encoded text (like &amp;)
            text = WebUtility.HtmlDecode(text);

            //Remove tab whitespaces
            text = tagWhiteSpaceRegex.Replace(text, "> <");
            //replace <br/> with line breaks
            text = lineBreakRegex.Replace(text, Environment.NewLine);
            //Strip formatting
            text = stripFormattingRegex.Replace(text, string.Empty);

            // Removes every literal quote-space-slash-'>' sequence still present after stripping.
            text = text.Replace("\" />", string.Empty);

            return text;
        }

        /// <summary>
        /// Looks the task up by number, deletes it through the service, then reloads the
        /// unfinished-task list.
        /// </summary>
        public void DoTaskDelete(int numTask)
        {
            _dataTaskService.Delete(_dataTaskService.GetTask(numTask));

            DoSearch();
        }

        public System.Threading.Tasks.Task DoRssSearch()
        {
            // The whole refresh runs as a thread-pool task, and the returned Task completes when
            // it ends; the RSS busy flag makes a second call during a refresh return at once.
            return System.Threading.Tasks.Task.Factory.StartNew(() =>
            {
                if (IsThisBusy(TaskType.TaskTypeRss)) return;
                SetThisBusy(TaskType.TaskTypeRss, true);

                try
                {
                    // Blocks the background thread on Result until the service returns the feed
                    // names.
                    _feedsToAggregate = _dataTwitterService.GetFeedsName().Result;
                // BaseUrl is static, so it is set from Settings before the aggregator is built.
                RssAgregator.BaseUrl = Settings.RssBaseUrl;
                var agregator = new RssAgregator(_feedsToAggregate);

                    // Items are fetched on the background thread, while the bound collection is
                    // changed only inside InvokeOnMainThread.
                    var rssResults = agregator.Items;

                    InvokeOnMainThread(() =>
                    {
                        _rssItems.Clear();

                        // Each item is changed in place: Author is replaced by the service's
                        // caption for that name and Description by plain text, and then it is
                        // wrapped in a TwitterEvents.
                        foreach (var rssItem in rssResults)
                        {
                            // Mise à jour d'auteurs plus Ixriren-friendly:
                            rssItem.Author = _dataTwitterService.GetFeedCaption(rssItem.Author);

                            // Cleanup Html Tags:
                            rssItem.Description = HtmlToPlainText(rssItem.Description);

                            _rssItems.Add(new TwitterEvents(rssItem));
                        }
                    });
                    RaisePropertyChanged(() => RssItems);
                }
                catch (Exception e)
                {
                    // Errors go to the base view model's Throw together with the method name.
                    Throw(e, "DoRssSearch");
                }
                // Runs after both a successful refresh and a caught error, so the RSS busy flag is
                // released for the next refresh.
                SetThisBusy(TaskType.TaskTypeRss, false);
            });
        }


        /// <summary>
        /// async void, so callers cannot await it. It reloads every task from the service, keeps
        /// only those with Done false, and gives each row its own toggle, open and play commands.
        /// </summary>
        async public void DoSearch()
        {

            if (IsThisBusy(TaskType.TaskTypeFavorite)) return;
            SetThisBusy(TaskType.TaskTypeFavorite, true);

            try
            {
               var retour = await _dataTaskService.GetTasks();
                // The list is cleared only after the await returns, so old rows stay visible while
                // the service call runs.
                _tasks.Clear();
                foreach (var task in retour)
                {
                    if (task.Done==false)
                    {
                        // Each lambda captures the current loop variable, and foreach variables
                        // are fresh per iteration in C# 5 and later, so every row's commands act
                        // on that row's own task.
                        _tasks.Add(new TaskEvents(task, 
                            new MvxCommand(() => SwitchDone(task)),
                            new MvxCommand(() => DoTaskSelect(task)),
                            new MvxCommand(() => DoTaskSelectForPlay(task))) 
                        );
                    }
                 
                }

                RaisePropertyChanged(() => Tasks);
            }
            catch (Exception e)
            {
                Throw(e, "DoSearch");
            }
            finally
            {
                // The finally block releases the favorite busy flag even when loading fails, so
                // later refreshes are not blocked.
                SetThisBusy(TaskType.TaskTypeFavorite, false);
            }

        }

      

       


        public ICommand TaskDeleteCommand
        {
            get
            {
                // Task resolves to CyveNix.Core.Models.Tasks.Task through the using directives,
                // which matches DoDelete's parameter type.
                return new MvxCommand<Task>(DoDelete);
            }
        }

        /// <summary>
        /// Deletes through the service, then starts a reload that finishes after this method
        /// returns.
        /// </summary>
        void DoDelete(CyveNix.Core.Models.Tasks.Task task)
        {
            
            _dataTaskService.Delete(task);

            DoSearch();
        
        }

        public MvxCommand<CyveNix.Core.Models.Tasks.Task[]> TaskMultiDeleteCommand
        {
            get
            {
                return new MvxCommand<CyveNix.Core.Models.Tasks.Task[]>(DoMultiDelete);
            }
        }

        /// <summary>
        /// Deletes each task in turn and reloads only once, after the whole array has been
        /// processed.
        /// </summary>
        void DoMultiDelete(CyveNix.Core.Models.Tasks.Task[] task)
        {
            foreach (Task item in task)
            {
                _dataTaskService.Delete(item);
            }
            
            DoSearch();
        }

        public ICommand TaskSwitchDoneCommand
        {
            get
            {
                return new MvxCommand<Task>(SwitchDone);
            }
        }

        /// <summary>
        /// Flips Done in place and persists it. Tasks is not reloaded here, so a task just marked
        /// done stays in the list until the next DoSearch.
        /// </summary>
        void SwitchDone(CyveNix.Core.Models.Tasks.Task task)
        {
            task.Done = !task.Done;
            _dataTaskService.Update(task);
        }

        public IMvxCommand DoPersonSearch
        {
            get
            {
                return _doPersonSearch ?? (_doPersonSearch = new MvvmCross.Core.ViewModels.MvxCommand(ExecuteDoPersonSearch));
            }
        }

        /// <summary>
        /// Sends the current QueryString to the person search.
        /// </summary>
        public void ExecuteDoPersonSearch()
        {
            // On Android the platform search view is used. Elsewhere navigation passes the query
            // as "query", the name of CustomerSearchViewModel.Init's parameter.
            if (Mvx.Resolve<IDevice>().isAndroid)
            {
                Mvx.Resolve<ISearchInView>().LaunchPersonSearch(QueryString);

            }
            else
            {
                ShowViewModel<CustomerSearchViewModel>(new
                {
                    query = QueryString,
                });
            }
        }

        public IMvxCommand GoToCommand
        {
            get
            {
                return _goToCommand ?? (_goToCommand = new MvvmCross.Core.ViewModels.MvxCommand<CyveNix.Core.Models.Command.Command>(ExecuteCommand));
            }
        }

        public void ExecuteCommand(CyveNix.Core.Models.Command.Command e)
        {
            // An Id outside 1 to 4 matches no case, so nothing happens.
            switch (e.Id)
            {
                case 1:
                    // Client
                    Mvx.Resolve<ICommandLauncher>().GoToCustomers();
                    break;

                case 2:
                    // Document
                    Mvx.Resolve<ICommandLauncher>().GoToDocuments();
                    break;

                case 3:
                    // Collaborateurs
                    Mvx.Resolve<ICommandLauncher>().GoToCollaborators();
                    break;

                case 4:
                    // Mon blocnote
                    Mvx.Resolve<ICommandLauncher>().GoToNotePad();
                    break;
            }
        }




        public ICommand TaskSelectedCommand
        {
            get
            {
                // A new command is built on every get; it opens the detail view for the task
                // wrapped by the selected row.
                return new MvxCommand<TaskEvents>(DoTaskEventsSelect);
            }
        }


        public MvvmCross.Core.ViewModels.MvxCommand AddCommand
        {
            get
            {
                return new MvvmCross.Core.ViewModels.MvxCommand(DoDetail);
            }
        }

        void DoDetail()
        {
            // The anonymous object's property names are what MvvmCross matches against the
            // target's navigation parameters; here taskId is 0 and forRecord is true.
            ShowViewModel<TaskDetailViewModel>(new { taskId = 0, forPlay = false, forRecord=true,text=string.Empty,Objet=string.Empty });
        }

        void DoTaskEventsSelect(TaskEvents task)
        {
            // Same parameters as DoTaskSelect, but the task id is taken from the TaskEvents
            // wrapper.
            ShowViewModel<TaskDetailViewModel>(new { taskId = task.Task.ID, forPlay = false, forRecord = false, text = string.Empty, Objet = string.Empty });
        }

        void DoTaskSelect(CyveNix.Core.Models.Tasks.Task task)
        {
            ShowViewModel<TaskDetailViewModel>(new { taskId = task.ID, forPlay = false, forRecord = false, text = string.Empty, Objet = string.Empty });
        }

        public ICommand TaskSelectedCommandForRecord
        { 
            get
            {
                return new MvxCommand<Task>(DoTaskSelectForRecord);
            }
        }

        void DoTaskSelectForRecord(CyveNix.Core.Models.Tasks.Task task)
        {
            // Opens an existing task with forRecord true and forPlay false.
            ShowViewModel<TaskDetailViewModel>(new { taskId = task.ID, forPlay = false, forRecord = true, text = string.Empty, Objet = string.Empty });
        }

        public ICommand TaskSelectedCommandForPlay
        {
            get
            {
                return new MvxCommand<Task>(DoTaskSelectForPlay);
            }
        }

        void DoTaskSelectForPlay(CyveNix.Core.Models.Tasks.Task task)
        {
            // Opens an existing task with forPlay true and forRecord false; the play command built
            // for each row in DoSearch uses this method.
            ShowViewModel<TaskDetailViewModel>(new { taskId = task.ID, forPlay = true, forRecord = false, text = string.Empty, Objet = string.Empty });
        }

        public IMvxCommand TaskCommand
        {
            get
            {
                // Cached like the other lazily created commands; it opens TaskMainViewModel with
                // no parameters.
                return _taskCommand ?? (_taskCommand = new MvxCommand(DoTasks));
            }
        }

        void DoTasks()
        {
            ShowViewModel<TaskMainViewModel>();
        }

        public void RemoveAudio(CyveNix.Core.Models.Tasks.Task task)
        {
            // Audio becomes an empty array rather than null before the task is saved and the list
            // reloaded.
            task.Audio = new byte[] { };
            _dataTaskService.Update(task);


            DoSearch();
        }
        #endregion

        /// <summary>
        /// IDeletable entry point: an object that is not a task is ignored, and a task takes the
        /// same delete-and-reload path as TaskDeleteCommand.
        /// </summary>
        public void Delete(object obj)
        {
            if (obj is Task)
            {
                DoDelete(obj as Task);
            }
        }

        /// <summary>
        /// ITogglable entry point: only tasks are toggled, through SwitchDone, so the list is not
        /// reloaded.
        /// </summary>
        public void Toggle(object obj)
        {
            if (obj is CyveNix.Core.Models.Tasks.Task)
            {
                SwitchDone(obj as CyveNix.Core.Models.Tasks.Task);
            }
        }

        /// <summary>
        /// The label names the action the toggle will take: "Terminer" for an unfinished task,
        /// "Activer" for a done one, and null for any object that is not a task.
        /// </summary>
        public string GetToggleText(object obj)
        {
            if (obj is CyveNix.Core.Models.Tasks.Task)
            {
                if ((obj as CyveNix.Core.Models.Tasks.Task).Done == false)
                {
                    return "Terminer";
                }

                return "Activer";
            }

            return null;
        }
    }
}
