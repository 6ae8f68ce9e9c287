/*
 * Backs a page that requests road assistance. It tracks the device position, reverse-geocodes it
 * to fill in the address, and sends a request built from the form, the policy, the insured person
 * and the chosen event. The constructor sets up the form panels and the Assistance command, and
 * starts the geolocator, which it stops when the page disappears. Each position update moves a
 * single pin on the map. When the geocoder returns an address of three or more lines, the update
 * also overwrites Address, Town, Country and the address panel text. The command validates the
 * form, requires a non-empty address, then calls ConfirmAssistanceRequest, which validates again,
 * asks for confirmation, submits the request, posts a notification and returns to the root page.
 */
using MyTravelApp.Models;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.Services;
using Reply.Forms.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Maps;
using XLabs.Platform.Services.Geolocation;

namespace MyTravelApp.MVVM.Pages.AssistanceRequest.RoadAssistance
{
    /// <summary>
    /// Properties with a backing field raise a change notification only when a different value is
    /// assigned. The auto-properties, such as Town, Country, ZipCode and Title, raise none.
    /// </summary>
    public class RoadAssistancePageViewModel : MyTravelViewModel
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

        /// <summary>
        /// Written by the mock branch or by a geocoded position, and copied into the request's Town
        /// when it is submitted.
        /// </summary>
        public string Town { get; set; }

        public string ZipCode { get; set; }

        public string Country { get; set; }

        public string Title { get; set; }


        private MapViewModel map;




        /// <summary>
        /// Created once in the constructor. Each position update sets its Position and replaces
        /// Pins with a new collection.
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
        public TextInputPanelViewModel RegistrationPlateTextViewModel { get; set; }
        public TextInputPanelViewModel PhoneNumberTextViewModel { get; set; }
        public TextInputPanelViewModel NoteTextViewModel { get; set; }

        private Models.Policy policy;
        private Insured insured;
        private MyTravelApp.Models.Event assistanceEvent;
        /// <summary>
        /// Owned by this view model. It is subscribed and started in the constructor, then
        /// unsubscribed and disposed in the page's Disappearing handler.
        /// </summary>
        private GeolocatorService geoService;

        public RoadAssistancePageViewModel(Page page, Models.Policy policy, Insured insured, MyTravelApp.Models.Event assistanceEvent) : base(page)
        {
            SaveLabel = Resource("lbl_model_save");
            SaveIcon = "check.png";

            // The subtitle is the event name with the "(T)" and "(M)" markers removed. For
            // example, "Breakdown (T)" becomes "Breakdown " and keeps its trailing space.
            RoadeRequestPanelViewModel = new PanelViewModel(Resource("lbl_assistance_request_title"), assistanceEvent.Name.Replace("(T)", "").Replace("(M)", ""));
            // The Text of this panel is what the command checks for emptiness and what the request
            // sends as Address. Geocoding and the mock branch both write to it.
            AddressPanelViewModel = new TextInputPanelViewModel(this.address, Resource("lbl_request_assistance_address"), true, Resource("lbl_request_assistance_address"), Keyboard.Default, true);

            RegistrationPlateTextViewModel = new TextInputPanelViewModel(this.registrationPlate, Resource("lbl_request_assistance_registration_plate"), true, Resource("lbl_request_assistance_registration_plate"), Keyboard.Default, true);
            PhoneNumberTextViewModel = new TextInputPanelViewModel(this.phoneNumber, Resource("lbl_request_assistance_phone_number"), true, Resource("lbl_request_assistance_phone_number"), Keyboard.Telephone, true);
            NoteTextViewModel = new TextInputPanelViewModel(this.note, Resource("lbl_request_assistance_notes"), true, Resource("lbl_request_assistance_notes"), Keyboard.Default);

            this.policy = policy;
            this.insured = insured;
            this.assistanceEvent = assistanceEvent;

            // Form validation runs first. A valid form still needs a non-empty address before the
            // confirmation flow starts, and an invalid form shows the default validation error.
            this.Assistance = new CommandViewModel(async () =>
            {
                BaseValidationResult validation = Validate();
                if (validation.Valid)
                {
                    // Passing validation does not by itself guarantee an address here. An empty
                    // address gets the GPS-specific alert instead of the confirmation dialog.
                    if (string.IsNullOrEmpty(AddressPanelViewModel.Text))
                    {
                        await Page.DisplayAlert(Resource("lbl_missing_required_gps_title"), Resource("lbl_missing_required_gps_field"), Resource("lbl_missing_required_ok"));
                    }
                    else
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
            // Starts listening with a time threshold of 5000 ms and a distance threshold of 5, so
            // PositionChanged can fire repeatedly while the page is open.
            geoService.StartListening(5000, 5);

            // With mock geolocation configured, the address and town are preset so the command can
            // proceed without a real fix. A later position update that geocodes successfully still
            // overwrites them.
            if (Models.Configuration.Get().MockGeoLocation)
            {
                AddressPanelViewModel.Text = "Sample Street 1";
                Address = "Sample Street 1";
                Town = "Milano";
            }

            // Detaches the handler before disposing the service, so no update reaches this view
            // model after the page disappears.
            base.Page.Disappearing += delegate (object sender, EventArgs e)
            {
                geoService.PositionChanged -= geoService_PositionChanged;
                geoService.Dispose();
            };
        }

        /// <summary>
        /// Runs for every position update. It builds a fresh pin at the reported coordinates and
        /// tries to derive the address fields from the first geocoder result before showing the pin
        /// on the map.
        /// </summary>
        private async void geoService_PositionChanged(object sender, PositionEventArgs e)
        {
            Business.AssistanceBusiness bsn = new Business.AssistanceBusiness();
            Xamarin.Forms.Maps.Pin myPin = new Pin();
            myPin.Type = PinType.Place;
            Xamarin.Forms.Maps.Position position = new Xamarin.Forms.Maps.Position(e.Position.Latitude, e.Position.Longitude);
            myPin.Position = position;
            try
            {
                // Any exception from geocoding or parsing is swallowed. Address, Town and Country
                // then keep their previous values.
                var possibleAddresses = await new Geocoder().GetAddressesForPositionAsync(myPin.Position);
                string fullAddress = string.Empty;
                if (possibleAddresses != null && possibleAddresses.Count() > 0)
                {
                    // Only the first candidate address is used, and it is exposed unchanged as
                    // FullAddress and as the pin's address.
                    fullAddress = possibleAddresses.FirstOrDefault();
                    FullAddress = fullAddress;

                    myPin.Label = Resource("lbl_request_assistance_map_label_pin");
                    myPin.Address = fullAddress;

                    // With an input such as "Street 1\n20100 Town\nCountry", group 1 is the street
                    // and group 2 is the locality line. Results with fewer than three lines leave
                    // Address, Town and Country unchanged.
                    Match match = Regex.Match(fullAddress, @"(.*?)\n(.*?)\n(.*)", RegexOptions.Singleline);


                    // Group 3 takes everything after the second line break. For example,
                    // "A\nB\nC\nD" gives Country "C\nD".
                    if (match.Success && match.Groups.Count > 2)
                    {
                        this.Address = match.Groups[1].Value;
                        // The raw locality line, for example "20100 Town", is passed with the
                        // current platform type, and the returned value becomes Town.
                        this.Town = bsn.GetTownByDevice(match.Groups[2].Value, CurrentPlatform.Type);
                        this.Country = match.Groups[3].Value;
                        // Overwrites whatever the user typed in the address panel each time a
                        // position geocodes successfully.
                        this.AddressPanelViewModel.Text = this.Address;
                    }
                }
            }
            catch (Exception) { }
            // Reached even when geocoding failed or returned nothing. In that case the pin moves
            // without a label.
            Map.Position = position;
            var pins = new ObservableCollection<Xamarin.Forms.Maps.Pin>();
            pins.Add(myPin);
            // A new one-item collection replaces the old one, so the map shows only the latest
            // pin.
            Map.Pins = pins;
        }

        /// <summary>
        /// Validates again because it is awaited from the command, then asks the user to confirm
        /// before anything is sent.
        /// </summary>
        private async Task ConfirmAssistanceRequest()
        {
            BaseValidationResult validation = Validate();
            if (validation.Valid)
            {
                bool confirm = await Page.DisplayAlert(Resource("lbl_assistance_assistancerequire_title"), Resource("lbl_assistance_assistancerequire_confirm"), Resource("lbl_contacts_call_confirm_yes"), Resource("lbl_contacts_call_confirm_no"));

                if (confirm)
                {
                    // Busy state is set before the network call. Both result branches clear it
                    // through IsNotBusy before showing their dialog.
                    IsBusy = true;
                    // The phone field fills both Phone and MobilePhone. The event time and both
                    // journey dates are set to the current local time.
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
                        LicensePlate = this.RegistrationPlateTextViewModel.Text,
                        Event = DateTime.Now,
                        JourneyStart = DateTime.Now,
                        JourneyEnd = DateTime.Now,
                        AdditionalRemark = this.NoteTextViewModel.Text
                    };

                    // A null Result marks a failed request, and the error is then described by
                    // ErrorKey.
                    var dossier = await new Business.AssistanceBusiness().CreateRequest(request);
                    if (dossier.Result != null)
                    {
                        IsNotBusy = true;
                        // The resource string is formatted with the phone number as argument 0 and
                        // the dossier file as argument 1.
                        await Page.DisplayAlert(Resource("lbl_request_assistance_title_success"), string.Format(Resource("lbl_request_assistance_dossier_number"), this.PhoneNumberTextViewModel.Text, dossier.Result.File), Resource("lbl_dialog_error_confirm"));

                        Business.NotificationBusiness nBsn = new Business.NotificationBusiness();
                        var title = Resource("lbl_notification_dossier_title");
                        // The dossier file is appended directly after the localized message text.
                        var message = Resource("lbl_notification_dossier_message") + dossier.Result.File;
                        await nBsn.CreateAssistanceDossierNotification(title, message);

                        // Navigates back to the root only after the notification has been created.
                        await Page.Navigation.PopToRootAsync();
                    }
                    else
                    {
                        IsNotBusy = true;
                        // ErrorKey is itself used as a resource key to obtain the localized error
                        // text.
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
