/*
 * Loads a customer's contacts and external contributors from ICyveNixService and shows them in
 * CustomerLinks as two titled, sorted sections for a grouped list. The constructor starts the
 * first load, and RefreshCommand repeats it. Each load is guarded by the TaskTypeCustomer busy
 * flag and first clears the previous results. Selecting an item runs SelectedCommand into
 * DoSelect, which opens a contact or contributor screen and passes the chosen record as JSON.
 * Counts are reported once per section and then as a total through ExecuteDataCountChanged.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.ObjectModel;
using System.Collections;
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using MvvmCross.Platform.Platform;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Persons;

namespace CyveNix.Core.ViewModels.Customers
{
	public class CustomerLinksViewModel : BaseViewModel, IDataCount
	{
		private readonly ICyveNixService _cyveNixService;
		private string _customerId;
		private ObservableCollection<CustomerLinks> _customerLinks;
        private ObservableCollection<Contact> _contacts;
        private ObservableCollection<Contributor> _contributors;
        private MvxCommand<Item> _selectCommand;
		private const string ParameterName = "parameter";
		/// <summary>
		/// A null sender passes the event through unchanged, which is how the per-section counts go
		/// out. Any non-null sender is replaced by the section collection and TotalCount, and e is
		/// discarded. With 3 contacts and 2 contributors, the final call reports 5, not the 2
		/// sections passed in.
		/// </summary>
		public override void ExecuteDataCountChanged(IList sender, CountEventArgs e)
		{
			if (sender == null)
			{
				base.ExecuteDataCountChanged(sender, e);
				return;
			}
			base.ExecuteDataCountChanged(_customerLinks, new CountEventArgs(TotalCount, true));
		}
		public ObservableCollection<CustomerLinks> CustomerLinks {
			get { return _customerLinks;}
			set { _customerLinks = value; RaisePropertyChanged(() => CustomerLinks);}
		}

        /// <summary>
        /// Sums each section's Count, so the value grows as sections are added during a load.
        /// </summary>
        public int TotalCount
        {
            get
            {
                return _customerLinks.Sum( c => c.Count);
            }
        }
		public ObservableCollection<Contact> Contacts {
			get { return _contacts;}
			set { _contacts = value;}
		}

		public ObservableCollection<Contributor> Contributors {
			get { return _contributors;}
			set { _contributors = value;}
		}
		public MvxCommand<Item> SelectedCommand
		{
			get
			{
				// Created once and reused, so every Item built during loads shares this command
				// instance.
				return _selectCommand ?? (_selectCommand =
					new MvxCommand<Item>(DoSelect));
			}
		}
		protected void ShowViewModel<TViewModel>(object parameter) where TViewModel : IMvxViewModel
		{
			// The whole record reaches the target view model as one JSON string under the
			// ParameterName key.
			var json = Mvx.Resolve<IMvxJsonConverter>().SerializeObject(parameter);
			try
			{
				var parameterValues = new Dictionary<string, string>
				{
					{ParameterName, json}
				};
				base.ShowViewModel<TViewModel>(parameterValues);
			}
			catch (Exception ex)
			{
				Throw(ex, "ShowViewModel");
			}
		}
		private void DoSelect(Item linkItem)
		{
			if (linkItem != null)
			{
				// Link types other than Contact and Contributor do not navigate.
				switch (linkItem.CustomerLinkTyp)
				{
					case CustomerLinkTyp.Contact:
						var contact = Core.Models.Persons.Contact.ContactFormatted(linkItem.contact);
						ShowViewModel<ContactViewModel>(contact);
						break;
					case CustomerLinkTyp.Contributor:
						// Navigates with a copy rather than the loaded record. Null text fields
						// become empty strings, missing addresses become new empty objects, and
						// blank communication fields become a "Non renseigné" placeholder.
						var contributor = new Contributor
						{
							Name = linkItem.contributor.Name ?? "",
							FirstName = linkItem.contributor.FirstName ?? "",
							LegalAdress = linkItem.contributor.LegalAdress ?? new LegalAdress(),
                            ProfessionalAdress = linkItem.contributor.ProfessionalAdress ?? new ProfessionalAdress(),
							Communication = new Communication
							{
								Phone = string.IsNullOrWhiteSpace(linkItem.contributor.Communication?.Phone) ? "Non renseigné" : linkItem.contributor.Communication.Phone,
								CellPhone = string.IsNullOrWhiteSpace(linkItem.contributor.Communication?.CellPhone) ? "Non renseigné" : linkItem.contributor.Communication.CellPhone,
								Email = string.IsNullOrWhiteSpace(linkItem.contributor.Communication?.Email) ? "Non renseigné" : linkItem.contributor.Communication.Email,
								WebSite = string.IsNullOrWhiteSpace(linkItem.contributor.Communication?.WebSite) ? "Non renseigné" : linkItem.contributor.Communication.WebSite
							},
							LegalFamilyName = linkItem.contributor.LegalFamilyName ?? "",
							LegalFamilyNameWording = linkItem.contributor.LegalFamilyNameWording ?? "",
							LegalFamilyType = linkItem.contributor.LegalFamilyType ?? "",
							LegalFamilyTypeWording = linkItem.contributor.LegalFamilyTypeWording ?? "",
							LegalForm = linkItem.contributor.LegalForm ?? "",
							LegalFormWording = linkItem.contributor.LegalFormWording ?? "",
							Siret = linkItem.contributor.Siret ?? "",
							Fonction = linkItem.contributor.Fonction ?? "",
							FonctionWording = linkItem.contributor.FonctionWording ?? "",
						};
						ShowViewModel<ContributorViewModel>(contributor);
						break;
				}
			}
		}
		/// <summary>
		/// Declared async void so it can back the MvxCommand and the constructor call;
		/// ExecuteLoadCommand catches its own exceptions.
		/// </summary>
		private async void ExecuteRefreshCommand()
		{
			await ExecuteLoadCommand();
		}
		private async Task ExecuteLoadCommand()
		{
			// A refresh requested while a load is running is dropped, not queued.
			if (IsThisBusy(TaskType.TaskTypeCustomer))
				return;
			SetThisBusy(TaskType.TaskTypeCustomer, true);
			try
			{
				// A refresh replaces the sections, contacts and contributors of the previous load.
				CustomerLinks.Clear();
				_contacts.Clear();
				_contributors.Clear();
				// The contacts section is added to the observable collection before contributors
				// are requested.
				var contacts = await ExcecuteLoadContacts();
				var cl = new CustomerLinks("Contacts");
				var linkItems = new List<Item>();
				if (contacts.Count > 0)
				{
						foreach (var ct in contacts)
						{
							linkItems.Add(new Item(ct.Identification.Name+ " " + ct.Identification.FirstName, SelectedCommand)
							{
								ValueLine2 = ct.Identification.Office,
								CustomerLinkTyp = CustomerLinkTyp.Contact,
								contact = ct
							});
						}
				}
				cl.AddRange(linkItems.OrderBy(c=>c.Value).ToList());
				// The null sender makes the override pass this section's count through with the
				// contact view type.
				ExecuteDataCountChanged(null, CountEventArgs.Create(cl.Count, true, CustomerLinkViewType.clvtContact));
				CustomerLinks.Add(cl);
                var contributors = await ExcecuteLoadContributors();
                cl = new CustomerLinks("Intervenants externes");
                // The list can be reused because the ToList above already copied the contact items
                // into their section.
                linkItems.Clear();
                if (contributors.Count > 0)
                {
                        foreach (var cr in contributors)
                        {
                            linkItems.Add(new Item(cr.Name + " " + cr.FirstName, SelectedCommand)
                            {
                                ValueLine2 = cr.FonctionWording,
                                CustomerLinkTyp = CustomerLinkTyp.Contributor,
                                contributor = cr
                            });
                        }
                }
                // Contributors are grouped by function wording, and then by name text within each
                // function.
                cl.AddRange(linkItems.OrderBy(c => c.contributor.FonctionWording).ThenBy(x => x.Value).ToList());
			    ExecuteDataCountChanged(null, CountEventArgs.Create(cl.Count, true, CustomerLinkViewType.clvtIntervenant));
			    CustomerLinks.Add(cl);
			    // The non-null sender makes the override send TotalCount for both sections.
			    ExecuteDataCountChanged(CustomerLinks, CountEventArgs.Create(CustomerLinks.Count, true));
				RaisePropertyChanged(() => CustomerLinks);
			}
			catch (Exception ex)
			{
				Throw(ex, "ExecuteLoadCommand");
			}
			finally
			{
				// Reset on success and failure alike, so a failed load does not block later ones.
				SetThisBusy(TaskType.TaskTypeCustomer, false);
			}
		}
		/// <summary>
		/// The load starts before the constructor returns and is not awaited, so the collections
		/// are created before it.
		/// </summary>
		public CustomerLinksViewModel(ICyveNixService cyveNixService, string customerId)
		{
            _cyveNixService = cyveNixService;
			_customerId = customerId;
            _contacts = new ObservableCollection<Contact>();
            _contributors = new ObservableCollection<Contributor>();
			CustomerLinks = new ObservableCollection<CustomerLinks>();
			ExecuteRefreshCommand();
		}
		private async Task<List<Contact>> ExcecuteLoadContacts()
		{
			// An empty customer id skips the service call and yields an empty list.
			if (!string.IsNullOrEmpty(_customerId))
			{
				try
				{
					var contacts = await _cyveNixService.FindCustomerContacts(_customerId);
					// Results are added to Contacts as well as returned. A null list falls through
					// to the empty list, as does a failure once Throw returns.
					if (contacts.Contacts != null)
					{

						foreach (var contact in contacts.Contacts)
						{
							_contacts.Add(contact);
						}
						return contacts.Contacts;
					}
				}
				catch (Exception ex)
				{
					Throw(ex, "ExcecuteLoadContacts");
				}
			}

			return new List<Contact>();
		}
        private async Task<List<Contributor>> ExcecuteLoadContributors()
        {
            if (!string.IsNullOrEmpty(_customerId))
            {
                try
                {
                    // Works like the contacts load: results go into Contributors and are returned,
                    // and an empty id, a null list or a failure returned by Throw ends in an empty
                    // list.
                    var contributors = await _cyveNixService.FindCustomerContributors(_customerId);
                    if (contributors.Contributors != null)
                    {
                        foreach (var contributor in contributors.Contributors)
                        {
                            _contributors.Add(contributor);
                        }
                        return contributors.Contributors;
                    }
                }
                catch (Exception ex)
                {
                    Throw(ex, "ExcecuteLoadContributors");
                }
            }
            return new List<Contributor>();
        }
        private MvxCommand _refreshCommand;
		public MvxCommand RefreshCommand
		{
			get
			{
				// Cached like SelectedCommand; each execution starts ExecuteLoadCommand without
				// waiting for it.
				return _refreshCommand ?? (_refreshCommand = 
					new MvxCommand(ExecuteRefreshCommand));
			}
		}
	}
}
