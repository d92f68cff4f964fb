/*
 * Runs a person search for a query string, sorts the returned elements into a customer group and a
 * contact group, and opens a detail screen when a result is picked. Init stores a non-blank query
 * and runs the search through GetResultCommand and ExecuteLoadCommand, which is guarded by IsBusy.
 * ExecuteLoadCommand clears the results, calls GetPersonElements, fills the groups, then updates
 * the count, the action bar title and the "no result" toast. Every returned element is given
 * SelectedCommand, whose DoSelect picks the screen to show from the element's type.
 */
namespace CyveNix.Core.ViewModels.Customers
{
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using MvvmCross.Core.ViewModels;
    using MvvmCross.Platform;

    using CyveNix.Core.Interfaces;
    using CyveNix.Core.Models.Persons;

    /// <summary>
    /// After each search the count is reported through ExecuteDataCountChanged with loading marked
    /// as ended, since results come in one call and are not paged.
    /// </summary>
    public class CustomerSearchViewModel : BaseViewModel, IDataCount
    {
        private readonly ICyveNixService _cyveNixService;

        /// <summary>
        /// After a search that returns a list, it holds exactly two groups, customers first and
        /// contacts second.
        /// </summary>
        private ObservableCollection<CustomerSearchType> _customerSearch;

        /// <summary>
        /// Counts only the elements placed in a group by the last search that returned a list; it
        /// stays 0 until then.
        /// </summary>
        private int _elementCount;

        public CustomerSearchViewModel(ICyveNixService cyveNixService)
        {
            this._cyveNixService = cyveNixService;
            // Created empty so the view can bind before any search; later searches clear and
            // refill this same instance instead of replacing it.
            this.CustomerSearch = new ObservableCollection<CustomerSearchType>();
        }

        public ObservableCollection<CustomerSearchType> CustomerSearch
        {
            get { return this._customerSearch; }
            set { this._customerSearch = value; this.RaisePropertyChanged(() => this.CustomerSearch); }
        }

        /// <summary>
        /// A blank query starts no search and leaves the results empty.
        /// </summary>
        public async void Init(string query)
        {
            if (!string.IsNullOrWhiteSpace(query))
            {
                this.QueryString = query;
                await this.GetResultCommand();
            }
        }

        public int ElementCount
        {
            get { return this._elementCount; }
            set { this._elementCount = value; this.RaisePropertyChanged(() => this.ElementCount); }
        }

        public string ElementCountFormatted
        {
            get
            {
                // Zero and one take the singular form, e.g. "(0 résultat)", "(1 résultat)", "(2
                // résultats)".
                return this.ElementCount == 0 || this.ElementCount == 1?
                    string.Format("({0} résultat)", ElementCount)
                    : string.Format("({0} résultats)", ElementCount);
            }
        }

        /// <summary>
        /// A null item opens nothing. Customers pass their code and dossier code, contacts pass
        /// their code and contact number, YearBook items pass the whole item, and any other type
        /// opens nothing.
        /// </summary>
        private void DoSelect(ItemSearch itemSearch)
        {
            if (itemSearch != null)
            {
                switch (itemSearch.Type)
                {
                    case ElementType.Customer:
                        this.ShowViewModel<CustomerDetailViewModel>(new { customerCode = itemSearch.Code, fileNumber = itemSearch.DossierCode });
                        break;
                    case ElementType.ContactCustomer:
                        // "C" and "Y" tell the contact screen which kind of contact the number
                        // belongs to.
                        this.ShowViewModel<ContactViewModel>(new { contactCode = itemSearch.Code, number = itemSearch.NumContact.ToString(), type = "C" });
                        break;

                    case ElementType.ContactYearBook:
                        this.ShowViewModel<ContactViewModel>(new { contactCode = itemSearch.Code, number = itemSearch.NumContact.ToString(), type = "Y" });
                        break;

                    case ElementType.YearBook:
                        this.ShowViewModel<ContributorViewModel>(itemSearch);
                        break;
                    default:
                        break;
                }
            }
        }

        public MvxCommand<ItemSearch> SelectedCommand
        {
            // A new command is created on each read and given to every result item.
            get { return new MvxCommand<ItemSearch>(DoSelect, null); }
        }

        public string QueryString
        {
            get;
            set;
        }

        /// <summary>
        /// Searches with QueryString as it stands at the time of the call, so the query must be set
        /// first, as Init does.
        /// </summary>
        public async Task GetResultCommand()
        {
            await ExecuteLoadCommand(QueryString);
        }

        private async Task ExecuteLoadCommand(string query)
        {
            // A search started while another runs is dropped, not queued.
            if (this.IsBusy)
            {
                return;
            }

            this.IsBusy = true;

            try
            {
                // Cleared before the service call, so old results disappear even when the call
                // fails or returns nothing.
                this.CustomerSearch.Clear();
                // Results are split into a customer group and a contact group; both groups are
                // added even when empty.
                CustomerSearchType PersonSearchType = new CustomerSearchType(ElementType.Customer);
                CustomerSearchType ContactSearchType = new CustomerSearchType(ElementType.ContactCustomer);

                var listResult = await this._cyveNixService.GetPersonElements(query);

                // On a null result or a null element list, no groups are added and the count,
                // title and toast keep their previous values.
                if (listResult != null && listResult.Elements != null)
                {
                    int nbResult = 0;
                    foreach (var item in listResult.Elements)
                    {
                        // Items of types outside the switch also receive the command, but they are
                        // never added to a group and so are never shown.
                        item.SelectCommandItem = this.SelectedCommand;

                        switch (item.Type)
                        {
                            case ElementType.Customer:
                                PersonSearchType.Add(item);
                                nbResult++;
                                break;
                            case ElementType.ContactCustomer:
                                ContactSearchType.Add(item);
                                nbResult++;
                                break;
                            // Both contact kinds go into the same contact group.
                            case ElementType.ContactYearBook:
                                ContactSearchType.Add(item);
                                nbResult++;
                                break;
                            default:
                                break;
                        }
                    }
              
                    this.CustomerSearch.Add(PersonSearchType);
                    this.CustomerSearch.Add(ContactSearchType);

                    this.RaisePropertyChanged(() => this.CustomerSearch);
                    // Only the elements placed in a group are counted, so the title and the
                    // "no result" toast agree.
                    this.ElementCount = nbResult;
                    // ElementCountFormatted has no setter, so its change must be raised here after
                    // ElementCount changes.
                    this.RaisePropertyChanged(() => this.ElementCountFormatted);
                    this.ExecuteDataCountChanged(this.CustomerSearch, CountEventArgs.Create(this.ElementCount, true));

                    // With 2 grouped results the title becomes "Résultat (2 résultats)"; with 0 it
                    // becomes "Résultat (0 résultat)".
                    Mvx.Resolve<ITitleSetter>().SetActionBarTitle("Résultat " + this.ElementCountFormatted);

                    if (nbResult == 0)
                    {
                        Mvx.Resolve<IMessageDialog>().SendToast("Aucun résultat.");
                    }
                }
            }
            catch (System.Exception ex)
            {
                // Failures are passed to the base Throw handler; the finally block then clears
                // IsBusy, so a failed search never blocks the next one.
                this.Throw(ex, "ExecuteLoadCommand");
            }
            finally
            {
                this.IsBusy = false;
            }
        }
    }
}
