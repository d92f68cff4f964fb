using System.Windows.Input;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Newtonsoft.Json;
using CyveNix.Core.ViewModels.Customers;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Twitter;

namespace CyveNix.Core.ViewModels.Parameters.Twitter
{
    /// <summary>
    /// TwitterFeedViewModel.
    /// </summary>
    public class TwitterFeedViewModel : BaseSerializeViewModel<FeedStatus>
    {
        #region attributes
        /// <summary>
        /// The _data twitter service.
        /// </summary>
        private readonly IDataTwitterService _dataTwitterService;

        /// <summary>
        /// The _selected feed.
        /// </summary>
        private Feed _selectedFeed;

        /// <summary>
        /// The _is insert.
        /// </summary>
        private bool _isInsert;
        #endregion

        #region properties
        /// <summary>
        /// Gets a value indicating whether this instance is insert.
        /// </summary>
        /// <value><c>true</c> if this instance is insert; otherwise, <c>false</c>.</value>
        public bool IsInsert
        {
            get { return this._isInsert; }
        }

        /// <summary>
        /// Gets or sets the selected feed.
        /// </summary>
        /// <value>The selected feed.</value>
        public Feed SelectedFeed
        {
            get
            {
                return this._selectedFeed;
            }

            set
            {
                this._selectedFeed = value;
                this.RaisePropertyChanged(() => this.SelectedFeed);
            }
        }
        #endregion

        #region constructor

        /// <summary>
        /// Initializes a new instance of the <see cref="TwitterFeedViewModel"/> class.
        /// </summary>
        public TwitterFeedViewModel()
        {
            this._dataTwitterService = Mvx.Resolve<IDataTwitterService>();
        }

        #endregion

        #region methods

        /// <summary>
        /// Reals the init.
        /// </summary>
        /// <param name="parameter">Parameter.</param>
        /// <param name="forShow">If set to <c>true</c> for show.</param>
        protected override void RealInit (FeedStatus parameter, bool forShow = false)
        {
            // The parameter comes deserialized from the navigation bundle, so the Feed here is a
            // copy, not the instance held in the list screen.
            this.SelectedFeed = parameter.Feed;
            // IsInsert is read-only and set only here; it is true for the add flow and false for
            // the edit flow.
            this._isInsert = parameter.Mode == Mode.Insert;
        }
        #endregion

        #region commands

        /// <summary>
        /// Gets the delete command.
        /// </summary>
        /// <value>The delete command.</value>
        public ICommand DeleteCommand
        {
            get
            {
                return new MvxCommand(this.DoDeleteCommand);
            }
        }

        #endregion

        #region actions

        /// <summary>
        /// Dos the delete command.
        /// </summary>
        private void DoDeleteCommand()
        {
            // The screen closes right after the delete, whatever the service call does.
            this._dataTwitterService.Delete(this.SelectedFeed);
            this.RequestClose();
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
            // A feed with a blank or whitespace name is never inserted, but the view still closes,
            // so the entry is dropped without any message.
            if (!string.IsNullOrWhiteSpace(this.SelectedFeed.Name))
            {
                // This path always calls Insert, even in update mode; the service updates a feed
                // that already has an ID.
                this._dataTwitterService.Insert(this.SelectedFeed);
            }

            //quiter la vue
            this.RequestClose();
        }
        #endregion
    }
}
