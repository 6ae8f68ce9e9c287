/*
 * Backs a page that requests assistance for a workman. The user gives an address, a home
 * destination, a phone number and notes, while the device position is reverse-geocoded to fill in
 * the address. The constructor builds the panels and the Assistance command, starts the geolocator
 * if it is not already listening, and releases it when the page disappears. Each position update
 * places one pin on the map and, for a three-line geocoder result, updates Address, Town, Country
 * and the address panel. Submitting validates the form, checks the address, confirms with the
 * user, sends the request with the home destination as Remark and no licence plate, then notifies
 * the user and returns to the root page.
 */
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.Services;
using Reply.Forms.ViewModels;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using XLabs.Platform.Services.Geolocation;
using MyTravelApp.Models;
using System.Collections.ObjectModel;
using MyTravelApp.Business;

namespace MyTravelApp.MVVM.Pages.AssistanceRequest.WorkmanAssistance
{
    /// <summary>
    /// Properties with a backing field notify bindings only when a different value is assigned.
    /// Town and Country are plain auto-properties and only feed the request.
    /// </summary>
    public class WorkmanAssistanceViewModel : MyTravelViewModel
    {

        public string SaveLabel { get; set; }

        public string SaveIcon { get; set; }

        public Xamarin.Forms.Maps.Map MyMap { get; set; }

        private string registrationPlate;

        public string RegistrationPlate
        {
            get { return registrationPlate; }
            set
            {
                if (registrationPlate != value)
                {
                    registrationPlate = value;
                    NotifyPropertyChanged("RegistrationPlate");
                }
            }
        }

        private string fullAddress;

        public string FullAddress
        {
            get { return fullAddress; }
            set
            {
                if (fullAddress != value)
                {
                    fullAddress = value;
                    NotifyPropertyChanged("FullAddress");
                }
            }
        }

        private string address;

        public string Address
        {
            get { return address; }
            set
            {
                if (address != value)
                {
                    address = value;
                    NotifyPropertyChanged("Address");
                }
            }
        }

        private string phoneNumber;

        public string PhoneNumber
        {
            get { return phoneNumber; }
            set
            {
                if (phoneNumber != value)
                {
                    phoneNumber = value;
                    NotifyPropertyChanged("PhoneNumber");
                }
            }
        }

        private string note;

        public string Note
        {
            get { return note; }
            set
            {
                if (note != value)
                {
                    note = value;
                    NotifyPropertyChanged("Note");
                }
            }
        }

        public string Town { get; set; }

        public string ZipCode { get; set; }

        public string Country { get; set; }

        public string Title { get; set; }


        private MapViewModel map;




        /// <summary>
        /// Set once in the constructor. The position handler updates its Position and Pins on every
        /// update.
        /// </summary>
        public MapViewModel Map
        {
            get
            {
                return map;
            }
            set
            {
                if (map != value)
                {
                    map = value;
                    NotifyPropertyChanged("Map");
                }
            }
        }

        public ICommand Assistance { get; set; }

        public PanelViewModel RoadeRequestPanelViewModel { get; set; }

        public TextInputPanelViewModel AddressPanelViewModel { get; set; }
        /// <summary>
        /// Holds the home destination entered by the user. Its text is sent as the request's
        /// Remark.
        /// </summary>
        public TextInputPanelViewModel HomeTextViewModel { get; set; }
        public TextInputPanelViewModel PhoneNumberTextViewModel { get; set; }
        public TextInputPanelViewModel NoteTextViewModel { get; set; }

        private Models.Policy policy;
        private Insured insured;
        private MyTravelApp.Models.Event assistanceEvent;
        /// <summary>
        /// Created, subscribed and started in the constructor. It is unsubscribed and disposed by
        /// the page's Disappearing handler.
        /// </summary>
        private GeolocatorService geoService;

        public WorkmanAssistanceViewModel(Page page, Models.Policy policy, Insured insured, MyTravelApp.Models.Event assistanceEvent) : base(page)
        {
            SaveLabel = Resource("lbl_model_save");
            SaveIcon = "check.png";

            // The event name without its "(T)" and "(M)" markers becomes the panel subtitle. For
            // example, "Locksmith (M)" gives "Locksmith ".
            RoadeRequestPanelViewModel = new PanelViewModel(Resource("lbl_assistance_request_title"), assistanceEvent.Name.Replace("(T)","").Replace("(M)",""));
            // The address text must be non-empty before submission. It is filled by geocoding or
            // the mock branch, and later sent as Address.
            AddressPanelViewModel = new TextInputPanelViewModel(this.address, Resource("lbl_request_assistance_address"), true, Resource("lbl_request_assistance_address"), Keyboard.Default, true);

            HomeTextViewModel = new TextInputPanelViewModel(this.registrationPlate, Resource("lbl_request_assistance_home_destination"), true, Resource("lbl_request_assistance_home_destination"), Keyboard.Default, true);
            PhoneNumberTextViewModel = new TextInputPanelViewModel(this.phoneNumber, Resource("lbl_request_assistance_phone_number"), true, Resource("lbl_request_assistance_phone_number"), Keyboard.Telephone, true);
            NoteTextViewModel = new TextInputPanelViewModel(this.note, Resource("lbl_request_assistance_notes"), true, Resource("lbl_request_assistance_notes"), Keyboard.Default);

            this.policy = policy;
            this.insured = insured;
            this.assistanceEvent = assistanceEvent;

            // The order is form validation, then the address check, then confirmation. Each
            // failure shows its own alert and stops the flow.
            this.Assistance = new CommandViewModel(async () =>
            {
                BaseValidationResult validation = Validate();
                if (validation.Valid)
                {
                    // An empty address produces the GPS-related alert even when every other field
                    // is valid.
                    if(string.IsNullOrEmpty(AddressPanelViewModel.Text))
                    {
                        await Page.DisplayAlert(Resource("lbl_missing_required_gps_title"), Resource("lbl_missing_required_gps_field"), Resource("lbl_missing_required_ok"));
                    }else
                    {
                        await ConfirmAssistanceRequest();
                    }
                }
                else
                {
                    await DisplayDefaultValidationError(validation);
                }
            });

            Map = new MapViewModel(page);

            geoService = new GeolocatorService();
            geoService.PositionChanged += geoService_PositionChanged;

            // Listening starts only if the new service is not already listening, using a 5000 ms
            // time threshold and a distance threshold of 5.
            if (!geoService.IsListening)
            {
                geoService.StartListening(5000, 5);
            }

            // The mock configuration presets the address and town so a request can be sent without
            // a position fix. A successful geocode later replaces them.
            if (Configuration.Get().MockGeoLocation)
            {
                AddressPanelViewModel.Text = "Sample Street 1";
                Address = "Sample Street 1";
                Town = "Milano";
            }

            // Removing the handler before Dispose keeps late position events from reaching this
            // view model.
            base.Page.Disappearing += delegate (object sender, EventArgs e)
            {
                geoService.PositionChanged -= geoService_PositionChanged;
                geoService.Dispose();
            };
        }

        /// <summary>
        /// Async void event handler. A failed reverse geocoding is treated as no address found, as
        /// in the road-assistance version.
        /// </summary>
        private async void geoService_PositionChanged(object sender, PositionEventArgs e)
        {
            // Each call uses a new business instance and a new pin, so nothing from the previous
            // update is reused except the properties it set.
            AssistanceBusiness bsn = new AssistanceBusiness();
            Xamarin.Forms.Maps.Pin myPin = new Pin();
            myPin.Type = PinType.Place;
            Xamarin.Forms.Maps.Position position = new Xamarin.Forms.Maps.Position(e.Position.Latitude, e.Position.Longitude);
            myPin.Position = position;
            System.Collections.Generic.IEnumerable<string> possibleAddresses = null;
            try
            {
                // Only the geocoder call is guarded here. A failure leaves possibleAddresses null
                // and skips the address parsing.
                possibleAddresses = await new Geocoder().GetAddressesForPositionAsync(myPin.Position);
            }
            catch (Exception) { }
            string fullAddress = string.Empty;
            // When no address is found, the pin still moves to the new position, but it has no
            // label and the previous Address, Town and Country are kept.
            if (possibleAddresses != null && possibleAddresses.Count() > 0)
            {
                // The first candidate wins. It is stored as FullAddress and also shown as the
                // pin's address.
                fullAddress = possibleAddresses.FirstOrDefault();
                FullAddress = fullAddress;

                myPin.Label = Resource("lbl_request_assistance_map_label_pin");
                myPin.Address = fullAddress;

                // With Singleline, group 1 is the text before the first line break, group 2 the
                // text up to the second, and group 3 all the rest. For example, "Street 1\n20100
                // Town\nCountry" gives "Street 1", "20100 Town" and "Country". A result with fewer
                // than three lines does not match.
                Match match = Regex.Match(fullAddress, @"(.*?)\n(.*?)\n(.*)", RegexOptions.Singleline);


                if (match.Success && match.Groups.Count > 2)
                {
                    this.Address = match.Groups[1].Value;
                    // The locality line and the current platform type are handed to
                    // GetTownByDevice, whose result is stored as Town.
                    this.Town = bsn.GetTownByDevice(match.Groups[2].Value,CurrentPlatform.Type);
                    this.Country = match.Groups[3].Value;
                    // The parsed street replaces the address panel text, including any text the
                    // user typed there.
                    this.AddressPanelViewModel.Text = this.Address;
                }
            }
            Map.Position = position;
            var pins = new ObservableCollection<Xamarin.Forms.Maps.Pin>();
            pins.Add(myPin);
            // Assigning a new collection that holds only the current pin leaves the map showing
            // the latest position only.
            Map.Pins = pins;
        }

        /// <summary>
        /// Validation runs again before the confirmation dialog, and nothing is sent unless the
        /// user answers yes.
        /// </summary>
        private async Task ConfirmAssistanceRequest()
        {
            BaseValidationResult validation = Validate();
            if (validation.Valid)
            {
                bool confirm = await Page.DisplayAlert(Resource("lbl_assistance_assistancerequire_title"), Resource("lbl_assistance_assistancerequire_confirm"), Resource("lbl_contacts_call_confirm_yes"), Resource("lbl_contacts_call_confirm_no"));

                if (confirm)
                {
                    // Set before building and sending the request. Each result branch clears the
                    // busy state before its alert.
                    IsBusy = true;
                    // Unlike road assistance, no licence plate is sent and the home destination
                    // goes in Remark. The event time and journey dates all take the current local
                    // time.
                    MyTravelApp.Models.AssistanceRequest request = new MyTravelApp.Models.AssistanceRequest()
                    {
                        FileType = this.assistanceEvent.FyleType,
                        IDProduct = this.policy.ProductID,
                        IDEvent = this.assistanceEvent.IDEvento,
                        Surname = this.insured.Surname,
                        Name = this.insured.Name,
                        Phone = this.PhoneNumberTextViewModel.Text,
                        MobilePhone = this.PhoneNumberTextViewModel.Text,
                        Policy = this.policy.Number,
                        Address = this.AddressPanelViewModel.Text,
                        Town = this.Town,
                        Country = this.Country,
                        LicensePlate = string.Empty,
                        Event = DateTime.Now,
                        JourneyStart = DateTime.Now,
                        JourneyEnd = DateTime.Now,
                        Remark = this.HomeTextViewModel.Text,
                        AdditionalRemark = this.NoteTextViewModel.Text
                    };

                    // The request outcome is carried in dossier. A null Result means failure, and
                    // ErrorKey then names the message.
                    var dossier = await new AssistanceBusiness().CreateRequest(request);
                    if (dossier.Result != null)
                    {
                        IsNotBusy = true;
                        // The success text is formatted with the phone number as argument 0 and
                        // the dossier file as argument 1.
                        await Page.DisplayAlert(Resource("lbl_request_assistance_title_success"), string.Format(Resource("lbl_request_assistance_dossier_number"), this.PhoneNumberTextViewModel.Text, dossier.Result.File), Resource("lbl_dialog_error_confirm"));

                        NotificationBusiness nBsn = new NotificationBusiness();
                        var title = Resource("lbl_notification_dossier_title");
                        // The notification message is the localized text followed directly by the
                        // dossier file.
                        var message = Resource("lbl_notification_dossier_message") + dossier.Result.File;
                        await nBsn.CreateAssistanceDossierNotification(title, message);

                        // Returns to the root page after the success alert and the notification
                        // have both completed.
                        await Page.Navigation.PopToRootAsync();
                    }
                    else
                    {
                        IsNotBusy = true;
                        // ErrorKey is passed to Resource, so the service's error key picks the
                        // localized message.
                        await Page.DisplayAlert(Resource("lbl_dialog_error_title"), Resource(dossier.ErrorKey), Resource("lbl_dialog_error_confirm"));
                    }
                }
            }
            else
            {
                await DisplayDefaultValidationError(validation);
            }
      }
    }
}
