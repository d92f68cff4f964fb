using System.Collections.ObjectModel;
using System.Windows.Input;
using CyveNix.Core.ViewModels.Parameters;
using CyveNix.Core.ViewModels.Parameters.Twitter;
using MvvmCross.Core.ViewModels;
using CyveNix.Core.Models.Parameters;

namespace CyveNix.Core.ViewModels.Parameters
{
    /// <summary>
    /// ParamViewmodel.
    /// </summary>
    public class ParamViewModel : BaseViewModel
    {
        #region attributes

        /// <summary>
        /// The _params.
        /// </summary>
        private ObservableCollection<Parameter> _params;

        #endregion

        #region properties

        /// <summary>
        /// Gets or sets the params.
        /// </summary>
        /// <value>The params.</value>
        public ObservableCollection<Parameter> Params
        {
            get { return this._params; }

            set
            {
                this._params = value;
                this.RaisePropertyChanged(() => this.Params);
            }
        }

        #endregion

        #region constructor
        /// <summary>
        /// Initializes a new instance of the <see cref="ParamViewModel"/> class.
        /// </summary>
        public ParamViewModel()
        {
            this._params = new ObservableCollection<Parameter>();

            // Only one parameter entry exists, so the settings list always shows just the Twitter
            // feed item.
            this.Params.Add(new Parameter{Name = "Flux Twitter", Description = "Gestion des flux RSS de Twitter", ParamType = ParamType.Twitter});
        }
        #endregion

        #region commands
        /// <summary>
        /// Gets the param selected.
        /// </summary>
        /// <value>The param selected.</value>
        public ICommand ParamSelected
        {
            get
            {
                // A new command is built on every get, so bindings that read the property twice
                // hold different command objects.
                return new MvxCommand<Parameter>(this.DoParamSelect);
            }
        }

        #endregion

        #region actions

        /// <summary>
        /// Dos the param selectect.
        /// </summary>
        /// <param name="parameter">Parameter.</param>
        private void DoParamSelect(Parameter parameter)
        {
            // Any ParamType other than Twitter falls through the switch and does nothing; a null
            // parameter would throw here.
            switch(parameter.ParamType)
            {
                case ParamType.Twitter:
                    this.ShowViewModel<TwitterViewModel>();
                    break;
            }
        }
        #endregion
    }
}
