using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Input;
using MvvmCross.Core.ViewModels;
using Newtonsoft.Json;
using CyveNix.Core.ViewModels.Parameters.Twitter;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Twitter;

namespace CyveNix.Core.ViewModels.Parameters.Twitter
{
    /// <summary>
    /// Twitter viewmodel.
    /// </summary>
    public class TwitterViewModel : BaseViewModel
    {
        #region attributes

        /// <summary>
        /// The _data twitter service.
        /// </summary>
        private readonly IDataTwitterService _dataTwitterService;

        /// <summary>
        /// The _feeds.
        /// </summary>
        private ObservableCollection<Feed> _feeds;

        /// <summary>
        /// The parameter name.
        /// </summary>
        private const string ParameterName = "parameter";
        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the feeds.
        /// </summary>
        /// <value>The feeds.</value>
        public ObservableCollection<Feed> Feeds
        {
            get
            {
                return this._feeds;
            }

            set
            {
                this._feeds = value;
                this.RaisePropertyChanged(() => this.Feeds);
            }
        }
        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="TwitterViewModel"/> class.
        /// </summary>
        public TwitterViewModel()
        {
            // The constructor resolves the service and starts the load at once, so the service
            // must be registered before this view model is created.
            this._dataTwitterService = MvvmCross.Platform.Mvx.Resolve<IDataTwitterService>();

            this._feeds = new ObservableCollection<Feed>();

            // DoSearch is async void and is not awaited, so the constructor returns before the
            // feeds arrive and its errors surface only through Throw.
            this.DoSearch();
        }
        #endregion

        #region methods

        /// <summary>
        /// Dos the search.
        /// </summary>
        public async void DoSearch()
        {
            try
            {
                var feeds = await this._dataTwitterService.GetFeeds();
                this.Feeds.Clear();

                foreach (var item in feeds)
                {
                    // Feeds with an ID of zero or less are skipped, so only stored entries with a
                    // positive key are listed.
                    if (item.ID > 0)
                    {
                        // The collection is cleared first, so a second call to DoSearch lists
                        // the stored feeds again.
                        this.Feeds.Add(item);
                    }
                }

                this.RaisePropertyChanged(() => this.Feeds);
            }
            catch (Exception ex)
            {
                this.Throw(ex, "DoSearch");
            }
            finally
            {
                // IsBusy is reset here, but this method never sets it to true.
                this.IsBusy = false;
            }
        }

        /// <summary>
        /// Shows the view model.
        /// </summary>
        /// <param name="parameter">Parameter.</param>
        protected void ShowViewModel<TViewModel>(object parameter) where TViewModel : IMvxViewModel
        {
            // The parameter is serialized before the try, so a serialization failure is not caught
            // by the handler below.
            var json = MvvmCross.Platform.Mvx.Resolve<MvvmCross.Platform.Platform.IMvxJsonConverter>().SerializeObject(parameter);

            try
            {
                var bundle = new System.Collections.Generic.Dictionary<string, string>();
                // The receiving view model reads the JSON back from the "parameter" key, so this
                // name must match what its base class expects.
                bundle.Add(ParameterName, json);

                base.ShowViewModel<TViewModel>(bundle);
            }
            catch (System.Exception exception)
            {
                this.Throw(exception, "ShowViewModel");
            }
        }
        #endregion

        #region commands
        /// <summary>
        /// Gets the feed selected.
        /// </summary>
        /// <value>The feed selected.</value>
        public ICommand FeedSelected
        {
            get
            {
                return new MvxCommand<Feed>(this.DoFeedSelectCommand);
            }
        }
        #endregion

        #region actions
        /// <summary>
        /// Dos the feed select command.
        /// </summary>
        /// <param name="feed">Feed.</param>
        private void DoFeedSelectCommand(Feed feed)
        {
            var obj = new FeedStatus{Feed = feed, Mode = Mode.Update};

            this.ShowViewModel<TwitterFeedViewModel>(obj);
        }
        #endregion

        #region commands

        /// <summary>
        /// Gets the add command.
        /// </summary>
        /// <value>The add command.</value>
        public ICommand AddCommand
        {
            get
            {
                return new MvxCommand(this.DoAddCommand);
            }
        }
        #endregion

        #region actions

        /// <summary>
        /// Dos the add command.
        /// </summary>
        private void DoAddCommand()
        {
            // A new empty Feed in Insert mode opens the edit screen blank, with its add path
            // enabled.
            var obj = new FeedStatus{Feed = new Feed(), Mode = Mode.Insert};

            this.ShowViewModel<TwitterFeedViewModel>(obj);
        }
        #endregion
    }
}
