/*
 * Loads one customer record by its code through the injected service, swaps blank fields for
 * placeholder text, and exposes flags and yes/no strings that tell the view which sections to
 * show. Init must run first. It stores the customer code and file number, builds the child view
 * models for links, documents and tasks, and then starts the load without waiting for it. The load
 * assigns the base class's Customer property and the flag image bytes. The call, SMS, map, e-mail
 * and website handlers read Customer and return early while it is still null. Setters raise change
 * notifications, and those that feed HaveNoRessources or HaveNoFreeTable raise that aggregate too.
 */
using MvvmCross.Core.ViewModels;
using MvvmCross.Platform;
using Newtonsoft.Json;
using CyveNix.Core.Helpers;
using CyveNix.Core.Interfaces;
using CyveNix.Core.Models.Documents;
using CyveNix.Core.Models.Persons;
using CyveNix.Core.Services.Responses;
using CyveNix.Core.ViewModels.Document;
using CyveNix.Core.ViewModels.Tasks;
using System;
using System.Threading.Tasks;
using System.Windows.Input;

namespace CyveNix.Core.ViewModels.Customers
{
    /// <summary>
    /// Customer comes from the base class and stays null until ExecuteLoadCommand assigns it, so
    /// the contact handlers at the end of the class test it before reading Communication.
    /// </summary>
    public class CustomerDetailViewModel : BaseCustomerIdDetailViewModel
    {
        /// <summary>
        /// Resolved once in the constructor and used both for the customer load and as the data
        /// source handed to CustomerLinksViewModel.
        /// </summary>
        private readonly ICyveNixService _cyveNixService;
        /// <summary>
        /// Set only by Init. It is the key for FindOneCustomer, for the links view model and for
        /// the favourites lookup.
        /// </summary>
        private string _customerCode;
        /// <summary>
        /// Set only by Init. It goes to the documents and task view models and into the action bar
        /// title on Android and Windows Phone.
        /// </summary>
        private string _fileNumber;

        private bool _postalAdressVisible;
        /// <summary>
        /// These three hold display text, either "Oui" or "Non", converted from booleans during the
        /// load so the view can bind the text directly.
        /// </summary>
        private string _isPayHere;
        private string _isTvaHere;
        private string _isFiscalIntegration;
        private bool _legalFamilyVisible;
        /// <summary>
        /// Each resource flag is true when the field or the name of that resource slot holds
        /// non-blank text.
        /// </summary>
        private bool _isRessource1;
        private bool _isRessource2;
        private bool _isRessource3;
        /// <summary>
        /// Each free-table flag follows the resource rule, except that a field whose trimmed text
        /// is ".-" counts as empty unless the name alone is filled.
        /// </summary>
        private bool _isFreeTable1;
        private bool _isFreeTable2;
        private bool _isFreeTable3;
        private bool _isFreeTable4;
        private bool _isFreeTable5;
        private bool _isFreeTable6;
        private bool _isFreeTable7;
        private bool _isFreeTable8;
        private bool _isFreeTable9;
        private bool _isFreeTableA;
        /// <summary>
        /// The load sets these two flags to true when the matching street-number addition is blank,
        /// not when it is present.
        /// </summary>
        private bool _isAdditionStreetNumber;
        private bool _isAdditionStreetNumberPro;

        /// <summary>
        /// Created in Init with the shared service and the customer code, so it is null before Init
        /// runs.
        /// </summary>
        public CustomerLinksViewModel CustomerLinksViewModel { get; private set; }

        /// <summary>
        /// Typed as the base view model because Init picks the concrete type by platform.
        /// </summary>
        public BaseViewModel CustomerDocumentsViewModel { get; private set; }

        /// <summary>
        /// Built in Init with the file number and an empty second argument. The load later fills in
        /// its DossierName.
        /// </summary>
        public TaskMainViewModel CustomerTaskViewModel { get; private set; }

        /// <summary>
        /// Plain auto-property with no notification of its own. The load sets it only when
        /// RiskLevel is non-null and raises the change once at the end.
        /// </summary>
        public byte[] FlagPictureBytes { get; set; }

        public bool PostalAdressVisible
        {
            get { return _postalAdressVisible; }
            set { _postalAdressVisible = value; RaisePropertyChanged(() => PostalAdressVisible); }
        }

        public string IsPayHere
        {
            get { return _isPayHere; }
            set { _isPayHere = value; RaisePropertyChanged(() => IsPayHere); }
        }

        public string IsTvaHere
        {
            get { return _isTvaHere; }
            set { _isTvaHere = value; RaisePropertyChanged(() => IsTvaHere); }
        }

        public string IsFiscalIntegration
        {
            get { return _isFiscalIntegration; }
            set { _isFiscalIntegration = value; RaisePropertyChanged(() => IsFiscalIntegration); }
        }

        public bool LegalFamilyVisible
        {
            get { return _legalFamilyVisible; }
            set { _legalFamilyVisible = value; RaisePropertyChanged(() => LegalFamilyVisible); }
        }

        public bool IsRessource1
        {
            get { return _isRessource1; }
            // Besides its own notification, this setter raises HaveNoRessources, because that
            // property has no backing field and bindings would otherwise keep its old value.
            set
            {
                _isRessource1 = value; RaisePropertyChanged(() => IsRessource1);
                RaisePropertyChanged(() => HaveNoRessources);
            }
        }
        public bool IsRessource2
        {
            get { return _isRessource2; }
            set
            {
                _isRessource2 = value; RaisePropertyChanged(() => IsRessource2);
                RaisePropertyChanged(() => HaveNoRessources);
            }
        }
        public bool IsRessource3
        {
            get { return _isRessource3; }
            set
            {
                _isRessource3 = value; RaisePropertyChanged(() => IsRessource3);
                RaisePropertyChanged(() => HaveNoRessources);
            }
        }

        /// <summary>
        /// Computed on each read, for example false, true, false gives false. It is refreshed only
        /// through the notifications that the three resource setters raise.
        /// </summary>
        public bool HaveNoRessources
        {
            get { return !IsRessource1 && !IsRessource2 && !IsRessource3; }
        }

        public bool IsFreeTable1
        {
            get { return _isFreeTable1; }
            // Each free-table setter raises HaveNoFreeTable as well, for the same reason as the
            // resource setters.
            set { _isFreeTable1 = value; RaisePropertyChanged(() => IsFreeTable1); RaisePropertyChanged(() => HaveNoFreeTable); }
        }

        public bool IsFreeTable2
        {
            get { return _isFreeTable2; }
            set { _isFreeTable2 = value; RaisePropertyChanged(() => IsFreeTable2); RaisePropertyChanged(() => HaveNoFreeTable); }
        }

        public bool IsFreeTable3
        {
            get { return _isFreeTable3; }
            set { _isFreeTable3 = value; RaisePropertyChanged(() => IsFreeTable3); RaisePropertyChanged(() => HaveNoFreeTable); }
        }

        public bool IsFreeTable4
        {
            get { return _isFreeTable4; }
            set { _isFreeTable4 = value; RaisePropertyChanged(() => IsFreeTable4); RaisePropertyChanged(() => HaveNoFreeTable); }
        }

        public bool IsFreeTable5
        {
            get { return _isFreeTable5; }
            set { _isFreeTable5 = value; RaisePropertyChanged(() => IsFreeTable5); RaisePropertyChanged(() => HaveNoFreeTable); }
        }

        public bool IsFreeTable6
        {
            get { return _isFreeTable6; }
            set { _isFreeTable6 = value; RaisePropertyChanged(() => IsFreeTable6); RaisePropertyChanged(() => HaveNoFreeTable); }
        }

        public bool IsFreeTable7
        {
            get { return _isFreeTable7; }
            set { _isFreeTable7 = value; RaisePropertyChanged(() => IsFreeTable7); RaisePropertyChanged(() => HaveNoFreeTable); }
        }

        public bool IsFreeTable8
        {
            get { return _isFreeTable8; }
            set { _isFreeTable8 = value; RaisePropertyChanged(() => IsFreeTable8); RaisePropertyChanged(() => HaveNoFreeTable); }
        }

        public bool IsFreeTable9
        {
            get { return _isFreeTable9; }
            set { _isFreeTable9 = value; RaisePropertyChanged(() => IsFreeTable9); RaisePropertyChanged(() => HaveNoFreeTable); }
        }

        public bool IsFreeTableA
        {
            get { return _isFreeTableA; }
            set { _isFreeTableA = value; RaisePropertyChanged(() => IsFreeTableA); RaisePropertyChanged(() => HaveNoFreeTable); }
        }

        public bool HaveNoFreeTable
        {
            // True only when all ten free-table flags are false. A single true slot hides the
            // empty-state view.
            get { return !IsFreeTable1 && !IsFreeTable2 && !IsFreeTable3 && !IsFreeTable4 && !IsFreeTable5 && !IsFreeTable6 && !IsFreeTable7 && !IsFreeTable8 && !IsFreeTable9 && !IsFreeTableA; }
        }

        public bool IsAdditionStreetNumber
        {
            get { return _isAdditionStreetNumber; }
            set
            {
                _isAdditionStreetNumber = value; RaisePropertyChanged(() => IsAdditionStreetNumber);
            }
        }

        public bool IsAdditionStreetNumberPro
        {
            get { return _isAdditionStreetNumberPro; }
            set
            {
                _isAdditionStreetNumberPro = value; RaisePropertyChanged(() => IsAdditionStreetNumberPro);
            }
        }

        public ICommand DocumentSelectedCommand
        {
            get
            {
                // A new command is built on every read. It wraps DoDocumentSelect and expects a
                // DocumentId parameter.
                return new MvxCommand<DocumentId>(DoDocumentSelect);
            }
        }

        /// <summary>
        /// Init sets this to whether the favourites store returns an entry for the customer code.
        /// It raises no change notification.
        /// </summary>
        public bool IsFavourited { get; set; }

        #region Phone Elements

        private MvxCommand _addContactToPhoneCommand;

        public MvxCommand AddContactToPhoneCommand
        {
            get
            {
                // Created on first read and cached in the field, so every binding shares one
                // instance. The other commands in this class follow the same pattern.
                return _addContactToPhoneCommand ??
                    (_addContactToPhoneCommand = new MvxCommand(DoAddContactToPhoneCommandCommand));
            }
        }

        #endregion Phone Elements

        #region Customer Access Elements

        private MvxCommand<string> _makeCallCommand;

        public MvxCommand<string> MakeCallCommand
        {
            // The string parameter picks the number: "Phone" selects the landline and any other
            // value selects the cell phone.
            get { return _makeCallCommand ?? (_makeCallCommand = new MvxCommand<string>(DoMakeCallCommand)); }
        }

        private MvxCommand<string> _makeDirectCallCommand;

        public MvxCommand<string> MakeDirectCallCommand
        {
            get { return _makeDirectCallCommand ?? (_makeDirectCallCommand = new MvxCommand<string>(DoMakeDirectCallCommand)); }
        }

        private MvxCommand<string> _makeSMSCommand;

        public MvxCommand<string> MakeSMSCommand
        {
            get { return _makeSMSCommand ?? (_makeSMSCommand = new MvxCommand<string>(DoMakeSMSCommand)); }
        }

        private MvxCommand<string> _makeDirectSMSCommand;

        public MvxCommand<string> MakeDirectSMSCommand
        {
            get { return _makeDirectSMSCommand ?? (_makeDirectSMSCommand = new MvxCommand<string>(DoMakeDirectSMSCommand)); }
        }

        private MvxCommand<string> _makeMapCommand;

        public MvxCommand<string> MakeMapCommand
        {
            // The parameter picks the address: "Pro" gives the professional GPS address, "Legal"
            // gives the legal one, and anything else leaves it empty.
            get { return _makeMapCommand ?? (_makeMapCommand = new MvxCommand<string>(DoMakeMapCommand)); }
        }

        private MvxCommand _makeEmailCommand;

        public MvxCommand MakeEmailCommand
        {
            get { return _makeEmailCommand ?? (_makeEmailCommand = new MvxCommand(DoMakeEmailCommand)); }
        }

        private MvxCommand _makeWebSiteCommand;

        public MvxCommand MakeWebSiteCommand
        {
            get
            {
                return _makeWebSiteCommand ?? (_makeWebSiteCommand = new MvxCommand(DoMakeWebSiteCommandCommand));
            }
        }

        #endregion Customer Access Elements

        public CustomerDetailViewModel()
        {
            // Uses the MvvmCross IoC container. Nothing else is set up here, and everything that
            // needs the customer code waits for Init.
            _cyveNixService = Mvx.Resolve<ICyveNixService>();
        }

        /// <summary>
        /// The child view models and the load depend on the two values stored first. Bindings that
        /// read the child properties before this runs get null.
        /// </summary>
        public void Init(string customerCode, string fileNumber)
        {
            _customerCode = customerCode;
            _fileNumber = fileNumber;
            CustomerLinksViewModel = new CustomerLinksViewModel(_cyveNixService, _customerCode);
            // On Android the documents view becomes a tree; every other platform gets the
            // list-style CustomerDocumentsViewModel.
            if (Mvx.Resolve<IDevice>().isAndroid)
            {
                this.CustomerDocumentsViewModel = new TreeDocumentsViewModel(_fileNumber);
            }
            else
            {
                CustomerDocumentsViewModel = new CustomerDocumentsViewModel(_fileNumber);
            }

            CustomerTaskViewModel = new TaskMainViewModel(_fileNumber, string.Empty);
            // Starts the load and returns at its first await, so Init finishes while the request
            // is still in flight and Customer may still be null.
            ExecuteRefreshCommand();
            // A non-null result from GetFavourites marks the customer as a favourite, and null
            // means it is not one.
            IsFavourited = FavoriteDataCustomerService.GetFavourites(_customerCode) != null;
        }

        /// <summary>
        /// An async void wrapper lets Init start the load synchronously. ExecuteLoadCommand catches
        /// its own exceptions, so none reach this wrapper.
        /// </summary>
        private async void ExecuteRefreshCommand()
        {
            await ExecuteLoadCommand();
        }

        /// <summary>
        /// Fetches the customer, derives the visibility flags, writes placeholder text into blank
        /// fields of the fetched object, and only then assigns it to Customer, so bindings never
        /// see the blanks.
        /// </summary>
        private async Task ExecuteLoadCommand()
        {
            // The finally block resets this flag on every path, whether the call succeeds, throws
            // or returns a null response.
            IsBusy = true;

            try
            {
                // If the response is null, the load changes nothing apart from the busy flag, and
                // Customer keeps its previous value.
                CustomerRootObject myRootObj = await _cyveNixService.FindOneCustomer(_customerCode);

                if (myRootObj != null)
                {
                    // If the root exists but its customer is null, all derivation is skipped and
                    // Customer is still assigned that null further down.
                    var customerFile = myRootObj.Customer;

                    if (customerFile != null)
                    {
                        CustomerTaskViewModel.DossierName = customerFile.FullName;

                        if (Mvx.Resolve<IDevice>().isAndroid || Mvx.Resolve<IDevice>().isWindowsPhone)
                        {
                            // For file number "123" the title becomes "Client n° 123". Other
                            // platforms leave their title unchanged.
                            Mvx.Resolve<ITitleSetter>().SetActionBarTitle("Client n° " + _fileNumber);
                        }
                        // Shows the legal family section when either the legal family name or its
                        // type has non-blank text.
                        LegalFamilyVisible = (!string.IsNullOrWhiteSpace(customerFile.LegalFamilyName)) || (!string.IsNullOrWhiteSpace(customerFile.LegalFamilyType));

                        IsPayHere = customerFile.SocialAndTaxInfos.PayHere ? "Oui" : "Non";
                        IsTvaHere = customerFile.SocialAndTaxInfos.TvaHere ? "Oui" : "Non";
                        IsFiscalIntegration = customerFile.SocialAndTaxInfos.TaxIntegration ? "Oui" : "Non";

                        // True only when the two GPS strings differ and the professional one is
                        // non-blank. For example legal "A" with professional "B" gives true, legal
                        // "A" with a blank professional gives false, and two equal values give
                        // false.
                        PostalAdressVisible = (customerFile.GpsAdress != customerFile.GpsProfessionalAdress) &&
                            (!string.IsNullOrWhiteSpace(customerFile.GpsProfessionalAdress));

                        // Both flags read the raw additions before any placeholder step, and each
                        // is true when its addition is blank.
                        IsAdditionStreetNumberPro = string.IsNullOrWhiteSpace(customerFile.ProfessionalAdress.ProfessionalAdressAdditionStreetNumber);
                        IsAdditionStreetNumber = string.IsNullOrWhiteSpace(customerFile.LegalAdress.LegalAdressAdditionStreetNumber);

                        #region TextEmptyFields

                        // Each blank text field gets a placeholder here. Some fields use "Non
                        // renseignée" and others "Non renseigné", and a maintainer should keep
                        // each field's spelling.
                        if (string.IsNullOrWhiteSpace(customerFile.LegalForm))
                        {
                            customerFile.LegalForm = "Non renseignée";
                        }

                        if (string.IsNullOrWhiteSpace(customerFile.Siret))
                        {
                            customerFile.Siret = "Non renseigné";
                        }
                        if (string.IsNullOrWhiteSpace(customerFile.SocialAndTaxInfos.PaymentPeriodicityWording))
                        {
                            customerFile.SocialAndTaxInfos.PaymentPeriodicityWording = "Non renseignée";
                        }
                        if (string.IsNullOrWhiteSpace(customerFile.SocialAndTaxInfos.BaseTaxationWording))
                        {
                            customerFile.SocialAndTaxInfos.BaseTaxationWording = "Non renseignée";
                        }
                        if (string.IsNullOrWhiteSpace(customerFile.SocialAndTaxInfos.DueWording))
                        {
                            customerFile.SocialAndTaxInfos.DueWording = "Non renseignée";
                        }
                        if (string.IsNullOrWhiteSpace(customerFile.SocialAndTaxInfos.TaxCategoryWording))
                        {
                            customerFile.SocialAndTaxInfos.TaxCategoryWording = "Non renseignée";
                        }
                        if (string.IsNullOrWhiteSpace(customerFile.SocialAndTaxInfos.TaxSystemWording))
                        {
                            customerFile.SocialAndTaxInfos.TaxSystemWording = "Non renseigné";
                        }
                        if (string.IsNullOrWhiteSpace(customerFile.SocialAndTaxInfos.TaxationWording))
                        {
                            customerFile.SocialAndTaxInfos.TaxationWording = "Non renseignée";
                        }

                        // Phone values replaced here become "Non renseigné". The call and SMS
                        // commands later read these same properties; the direct ones skip a value
                        // holding no digit.
                        if (customerFile.Communication != null)
                        {
                            if (string.IsNullOrWhiteSpace(customerFile.Communication.Phone))
                            {
                                customerFile.Communication.Phone = "Non renseigné";
                            }
                            if (string.IsNullOrWhiteSpace(customerFile.Communication.CellPhone))
                            {
                                customerFile.Communication.CellPhone = "Non renseigné";
                            }
                            if (string.IsNullOrWhiteSpace(customerFile.Communication.Email))
                            {
                                customerFile.Communication.Email = "Non renseigné";
                            }
                            if (string.IsNullOrWhiteSpace(customerFile.Communication.WebSite))
                            {
                                customerFile.Communication.WebSite = "Non renseigné";
                            }
                        }

                        #endregion TextEmptyFields

                        // The risk level is trimmed before conversion. A null level leaves
                        // FlagPictureBytes as it was.
                        if (customerFile.RiskLevel != null)
                        {
                            FlagPictureBytes = customerFile.RiskLevel.Trim().ToFlagPictureByte();
                        }

                        // When this block is null, neither the resource nor the free-table step
                        // runs, and their flags keep their current values, which are false on a
                        // first load.
                        if (customerFile.AdditionnalCustomerInfo != null)
                        {
                            #region Ressources INFOS

                            if (customerFile.AdditionnalCustomerInfo.ResourceInfo != null)
                            {
                                IsRessource1 = (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.ResourceInfo.Resource1Field)) ||
                                (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.ResourceInfo.Resource1Name));
                                IsRessource2 = (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.ResourceInfo.Resource2Field)) ||
                                (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.ResourceInfo.Resource2Name)); ;
                                IsRessource3 = (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.ResourceInfo.Resource3Field)) ||
                                (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.ResourceInfo.Resource3Name));

                                // With no resource present, the placeholder goes into
                                // Resource1Field for display. The flags stay false, so
                                // HaveNoRessources remains true.
                                if ((!IsRessource1 && !IsRessource2 && !IsRessource3))
                                {
                                    customerFile.AdditionnalCustomerInfo.ResourceInfo.Resource1Field = "Non renseignés";
                                }
                            }
                            else
                            {
                                // A missing resource block is replaced by a new one that carries
                                // only the placeholder, and the resource flags are left untouched.
                                customerFile.AdditionnalCustomerInfo.ResourceInfo = new ResourceInfo() { Resource1Field = "Non renseignés" };
                            }

                            #endregion Ressources INFOS

                            #region FreeTable INFOS

                            if (customerFile.AdditionnalCustomerInfo.FreeTableInfo != null)
                            {
                                // Two steps per slot: first, either part non-blank sets the flag;
                                // then a non-blank field whose trimmed text is ".-" clears it.
                                // Field " .- " with name "Code" ends false, while a blank field
                                // with name "Code" stays true. Each slot raises its notifications
                                // twice.
                                IsFreeTable1 = (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable1Field)) ||
                                (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable1Name));
                                if (IsFreeTable1)
                                {
                                    if (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable1Field))
                                    {
                                        IsFreeTable1 = customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable1Field.Trim() != ".-";
                                    }
                                }

                                IsFreeTable2 = (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable2Field)) ||
                                (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable2Name));
                                if (IsFreeTable2)
                                {
                                    if (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable2Field))
                                    {
                                        IsFreeTable2 = customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable2Field.Trim() != ".-";
                                    }
                                }

                                IsFreeTable3 = (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable3Field)) ||
                                (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable3Name));
                                if (IsFreeTable3)
                                {
                                    if (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable3Field))
                                    {
                                        IsFreeTable3 = customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable3Field.Trim() != ".-";
                                    }
                                }

                                IsFreeTable4 = (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable4Field)) ||
                                (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable4Name));
                                if (IsFreeTable4)
                                {
                                    if (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable4Field))
                                    {
                                        IsFreeTable4 = customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable4Field.Trim() != ".-";
                                    }
                                }

                                IsFreeTable5 = (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable5Field)) ||
                                (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable5Name));
                                if (IsFreeTable5)
                                {
                                    if (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable5Field))
                                    {
                                        IsFreeTable5 = customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable5Field.Trim() != ".-";
                                    }
                                }

                                IsFreeTable6 = (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable6Field)) ||
                                (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable6Name));
                                if (IsFreeTable6)
                                {
                                    if (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable6Field))
                                    {
                                        IsFreeTable6 = customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable6Field.Trim() != ".-";
                                    }
                                }

                                IsFreeTable7 = (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable7Field)) ||
                                (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable7Name));
                                if (IsFreeTable7)
                                {
                                    if (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable7Field))
                                    {
                                        IsFreeTable7 = customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable7Field.Trim() != ".-";
                                    }
                                }

                                IsFreeTable8 = (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable8Field)) ||
                                (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable8Name));
                                if (IsFreeTable8)
                                {
                                    if (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable8Field))
                                    {
                                        IsFreeTable8 = customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable8Field.Trim() != ".-";
                                    }
                                }

                                IsFreeTable9 = (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable9Field)) ||
                                (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable9Name));
                                if (IsFreeTable9)
                                {
                                    if (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable9Field))
                                    {
                                        IsFreeTable9 = customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable9Field.Trim() != ".-";
                                    }
                                }

                                IsFreeTableA = (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTableAField)) ||
                                (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTableAName));
                                if (IsFreeTableA)
                                {
                                    if (!string.IsNullOrWhiteSpace(customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTableAField))
                                    {
                                        IsFreeTableA = customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTableAField.Trim() != ".-";
                                    }
                                }



                                // Same rule as for resources: when every slot ends false, only the
                                // first field gets the placeholder, and HaveNoFreeTable stays
                                // true.
                                if ((!IsFreeTable1 && !IsFreeTable2 && !IsFreeTable3 && !IsFreeTable4 && !IsFreeTable5 && !IsFreeTable6 && !IsFreeTable7 && !IsFreeTable8 && !IsFreeTable9 && !IsFreeTableA))
                                {
                                    customerFile.AdditionnalCustomerInfo.FreeTableInfo.FreeTable1Field = "Non renseignés";
                                }
                            }
                            else
                            {
                                // A missing free-table block becomes a new one holding only the
                                // placeholder, and the free-table flags keep their values.
                                customerFile.AdditionnalCustomerInfo.FreeTableInfo = new FreeTableInfo() { FreeTable1Field = "Non renseignés" };
                            }

                            #endregion FreeTable INFOS
                        }
                        // This check sits outside the additional-info block, so it runs even when
                        // that block is null.
                        if (string.IsNullOrWhiteSpace(customerFile.Naf))
                        {
                            customerFile.Naf = "Non renseigné";
                        }
                    }

                    // Assigned after all placeholder writes, so views bound to Customer read the
                    // filled-in values.
                    Customer = customerFile;

                    // Raised here because FlagPictureBytes is a plain auto-property. It fires even
                    // when the risk level was null.
                    RaisePropertyChanged(() => FlagPictureBytes);
                }
            }
            catch (Exception e)
            {
                // The exception and the method name go to the base class's Throw, and the finally
                // block then clears IsBusy.
                Throw(e, "ExecuteLoadCommand");
            }
            finally
            {
                IsBusy = false;
            }
        }

        private void DoDocumentSelect(DocumentId documentId)
        {
            // Forwards the selected document to the base navigation helper with false as the
            // second argument.
            GoShowDocument(documentId, false);
        }

        private void DoAddContactToPhoneCommandCommand()
        {
            // The contact service is resolved at call time and receives the whole Customer object
            // as it stands.
            Mvx.Resolve<IAddContactToPhone>().AddContactToPhone(Customer);
        }

        /// <summary>
        /// Any value of who other than "Phone" selects the cell phone. Returns silently before the
        /// first load completes, like the map, e-mail and website commands.
        /// </summary>
        private async void DoMakeCallCommand(string who)
        {
            if (Customer == null)
            {
                return;
            }

            // The number is taken after the load, so it may be the placeholder text. The Validator
            // is told that a call follows.
            await Validator.ValidatePhoneNumber((who == "Phone") ? Customer.Communication.Phone : Customer.Communication.CellPhone, Customer.FullName, eNextAction.eNextCall);
        }

        /// <summary>
        /// This passes the number straight to the launcher without going through the Validator
        /// step; nothing is launched before the first load or for a value with no digit, such as
        /// the placeholder text.
        /// </summary>
        private void DoMakeDirectCallCommand(string who)
        {
            if (Customer == null)
            {
                return;
            }

            var number = (who == "Phone") ? Customer.Communication.Phone : Customer.Communication.CellPhone;
            if (Validator.CleanPhoneNumber(number).Length == 0)
            {
                return;
            }
            Mvx.Resolve<ICommunicationLauncher>().LaunchCall(number, Customer.FullName);
        }

        private async void DoMakeSMSCommand(string who)
        {
            if (Customer == null)
            {
                return;
            }

            // Same number choice as the call handler, but the Validator is told that an SMS
            // follows.
            await Validator.ValidatePhoneNumber((who == "Phone") ? Customer.Communication.Phone : Customer.Communication.CellPhone, Customer.FullName, eNextAction.eNextSMS);
        }

        /// <summary>
        /// Same selection rule and same skips as the direct call: "Phone" picks the landline and
        /// anything else picks the cell phone.
        /// </summary>
        private void DoMakeDirectSMSCommand(string who)
        {
            if (Customer == null)
            {
                return;
            }

            var number = (who == "Phone") ? Customer.Communication.Phone : Customer.Communication.CellPhone;
            if (Validator.CleanPhoneNumber(number).Length == 0)
            {
                return;
            }
            Mvx.Resolve<ICommunicationLauncher>().LaunchSMS(number);
        }

        private async void DoMakeMapCommand(string who)
        {
            // Starts empty and stays empty for any parameter other than "Pro" or "Legal". That
            // empty value is still passed on.
            string gpsAdress = string.Empty;

            if (Customer == null)
            {
                return;
            }

            switch (who)
            {
                case "Pro":
                    gpsAdress = Customer.ProfessionalAdress.GpsAdress;
                    break;

                case "Legal":
                    gpsAdress = Customer.LegalAdress.GpsAdress;
                    break;

                default:
                    break;
            }

            // The Validator receives the customer's name, the cell phone and the chosen address,
            // in that order.
            await Validator.ValidateGpsAdress(Customer.FullName, Customer.Communication.CellPhone, gpsAdress);
        }

        private async void DoMakeEmailCommand()
        {
            if (Customer == null)
            {
                return;
            }

            // After the load this holds either the customer's address or the placeholder text
            // written by the load.
            await Validator.ValidateMail(Customer.Communication.Email);
        }

        private async void DoMakeWebSiteCommandCommand()
        {
            if (Customer == null)
            {
                return;
            }

            // Like the e-mail handler, this passes the website exactly as the load left it,
            // placeholder included.
            await Validator.ValidateUrl(Customer.Communication.WebSite);
        }
    }
}
