/*
 * Drives the accident assistance request page. The constructor builds the input panels and the
 * Assistance command, starts position updates, and unhooks and disposes the geolocator when the
 * page disappears. Each position fix is reverse-geocoded into the address fields and a single map
 * pin. Submitting validates, requires a non-empty address, and asks the user to confirm. It then
 * sends an AssistanceRequest built from the panel texts and the stored policy, insured and event.
 * On success it shows the dossier number, creates a notification and returns to the root page. On
 * failure it shows the error and reports it to analytics.
 */
using MyTravelApp;
using MyTravelApp.Business;
using MyTravelApp.Models;
using MyTravelApp.MVVM;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.Result;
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

namespace MyTravelApp.MVVM.Pages.AssistanceRequest.AccidentAssistance
{
    public class AccidentAssistanceViewModel : MyTravelViewModel
    {
        #region Variables & Properties

        /// <summary>
        /// Set in the constructor and read only when the request is built.
        /// </summary>
        private Models.Policy policy;
        private Insured insured;
        private Event assistanceEvent;

        public string SaveLabel { get; set; }
        public string SaveIcon { get; set; }

        public Map MyMap { get; set; }

        private GeolocatorService geoService;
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

        /// <summary>
        /// Holds the whole first geocoded address, line breaks included, before it is split.
        /// </summary>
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
        /// <summary>
        /// Takes the first line of the geocoded address and is mirrored into
        /// AddressPanelViewModel.Text, which is what the request actually sends.
        /// </summary>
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

        /// <summary>
        /// These properties raise no change notification. Town and Country are filled by geocoding
        /// or by mock mode and are copied into the request.
        /// </summary>
        public string Town { get; set; }
        public string ZipCode { get; set; }
        public string Country { get; set; }
        public string Title { get; set; }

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

        private MapViewModel map;
        /// <summary>
        /// Its Position and Pins are replaced on every position change.
        /// </summary>
        public MapViewModel Map
        {
            get { return map; }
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
        #endregion

        public PanelViewModel RoadeRequestPanelViewModel { get; set; }

        //Request
        public TextInputPanelViewModel AddressPanelViewModel { get; set; }
        public TextInputPanelViewModel PhoneNumberTextViewModel { get; set; }
        public TextInputPanelViewModel NoteTextViewModel { get; set; }

        public AccidentAssistanceViewModel(Page page, Models.Policy policy, Insured insured, Event assistanceEvent)
            : base(page)
        {
            SaveLabel = Resource("lbl_model_save");
            SaveIcon = "check.png";
            // The subtitle is the event name with the "(T)" and "(M)" markers removed; "Breakdown
            // (T)" becomes "Breakdown " with the space kept.
            RoadeRequestPanelViewModel = new PanelViewModel(Resource("lbl_assistance_request_title"), assistanceEvent.Name.Replace("(T)", "").Replace("(M)", ""));
            // The backing fields are still null here, so the address, phone and notes panels all
            // start with null text. The request later reads the panel Text values rather than the
            // Address, PhoneNumber and Note properties.
            AddressPanelViewModel = new TextInputPanelViewModel(address, Resource("lbl_request_assistance_address"), true, Resource("lbl_request_assistance_address"), Keyboard.Default, true);
            PhoneNumberTextViewModel = new TextInputPanelViewModel(phoneNumber, Resource("lbl_request_assistance_phone_number"), true, Resource("lbl_request_assistance_phone_number"), Keyboard.Telephone, true);
            NoteTextViewModel = new TextInputPanelViewModel(note, Resource("lbl_request_assistance_notes"), true, Resource("lbl_request_assistance_notes"), Keyboard.Default, false);

            this.policy = policy;
            this.insured = insured;
            this.assistanceEvent = assistanceEvent;

            // The address check sits after validation because the panel is empty whenever no
            // geocode has succeeded yet and mock mode is off. ConfirmAssistanceRequest validates
            // again before it sends anything.
            Assistance = new CommandViewModel(async () =>
            {
                var validation = Validate();
                if (validation.Valid)
                {
                    if (String.IsNullOrEmpty(AddressPanelViewModel.Text))
                    {
                        await Page.DisplayAlert(
                            Resource("lbl_missing_required_gps_title"),
                            Resource("lbl_missing_required_gps_field"),
                            Resource("lbl_missing_required_ok")
                        );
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
            // Subscribing before StartListening means the first fix reaches the handler.
            geoService.PositionChanged += geoService_PositionChanged;

            if (!this.geoService.IsListening)
            {
                // XLabs takes a minimum interval in milliseconds and a minimum distance, which
                // throttles how often geocoding runs.
                geoService.StartListening(5000, 5);
            }

            // Mock mode pre-fills the address so the empty-address alert does not block the
            // request. Listening still runs, so a later successful geocode overwrites these
            // values.
            if (Configuration.Get().MockGeoLocation)
            {
                AddressPanelViewModel.Text = "via Esempio 1";
                Address = "via Esempio 1";
                Town = "Milano";
            }

            // Detaching the handler before Dispose stops new fixes from reaching this view model
            // once the page goes away.
            Page.Disappearing += (sender, e) =>
            {
                geoService.PositionChanged -= geoService_PositionChanged;
                geoService.Dispose();
            };
        }

        /// <summary>
        /// Each fix builds a fresh geocoder and pin. If geocoding throws, the error is swallowed
        /// and possibleAddresses stays null. In that case only the map position and an unlabeled
        /// pin are updated, and the address fields keep their previous values.
        /// </summary>
        async void geoService_PositionChanged(object sender, XLabs.Platform.Services.Geolocation.PositionEventArgs e)
        {
            var bsn = new AssistanceBusiness();

            var geocoder = new Geocoder();

            var myPin = new Pin();
            myPin.Type = PinType.Place;
            var position = new Xamarin.Forms.Maps.Position(e.Position.Latitude, e.Position.Longitude);
            myPin.Position = position;

            System.Collections.Generic.IEnumerable<string> possibleAddresses = null;
            try
            {
                possibleAddresses = await geocoder.GetAddressesForPositionAsync(myPin.Position);
            }
            catch (Exception) { }
            
            var first = string.Empty;
            if (possibleAddresses != null && possibleAddresses.Count() > 0)
            {
                first = possibleAddresses.FirstOrDefault();
                FullAddress = first;
                myPin.Label = Resource("lbl_request_assistance_map_label_pin");
                myPin.Address = first;

                // The first geocoded address is split on line breaks: the first two groups take one
                // line each, and with Singleline the last group takes any further lines.
                var m = new Regex(@"(.*?)\n(.*?)\n(.*)", RegexOptions.Singleline).Match(first);
                // For "Street 1\nCity\nCountry", Address gets "Street 1", "City" goes to
                // GetTownByDevice along with the platform type, and Country gets "Country". An
                // address with fewer than two line breaks does not match, so Address, Town and
                // Country are left unchanged.
                if (m.Success && m.Groups.Count > 2)
                {
                    Address = m.Groups[1].Value;
                    Town = bsn.GetTownByDevice(m.Groups[2].Value, CurrentPlatform.Type);
                    Country = m.Groups[3].Value;
                    AddressPanelViewModel.Text = Address;
                }
            }
            

            // The map is recentred even when no address was found. The pin list is replaced with a
            // new one-item collection, so only the latest fix is shown.
            this.Map.Position = position;
            
            // Add the Pin here..
            this.Map.Pins = new System.Collections.ObjectModel.ObservableCollection<Pin>() { myPin };
        }

        /// <summary>
        /// Builds and submits the request only after a second validation and an explicit yes from
        /// the user. IsBusy is raised before the network call, and IsNotBusy is set in both result
        /// branches before any alert is shown.
        /// </summary>
        private async Task ConfirmAssistanceRequest()
        {
            var validation = Validate();
            if (validation.Valid)
            {
                bool confirm = await Page.DisplayAlert(
                    Resource("lbl_assistance_assistancerequire_title"),
                    Resource("lbl_assistance_assistancerequire_confirm"),
                    Resource("lbl_contacts_call_confirm_yes"),
                    Resource("lbl_contacts_call_confirm_no")
                );

                if (confirm)
                {
                    IsBusy = true;

                    // Both phone fields take the same panel text, and the notes go to
                    // AdditionalRemark. Event, JourneyStart and JourneyEnd are each read from
                    // DateTime.Now at this moment. LicensePlate and Remark are sent empty.
                    var request = new MyTravelApp.Models.AssistanceRequest
                    {
                        FileType = assistanceEvent.FyleType,
                        IDProduct = policy.ProductID,
                        IDEvent = assistanceEvent.IDEvento,
                        Surname = insured.Surname,
                        Name = insured.Name,
                        Phone = this.PhoneNumberTextViewModel.Text,
                        MobilePhone = this.PhoneNumberTextViewModel.Text,
                        Policy = policy.Number,
                        Address = this.AddressPanelViewModel.Text,
                        Town = this.Town,
                        Country = this.Country,
                        LicensePlate = String.Empty,
                        Event = DateTime.Now,
                        JourneyStart = DateTime.Now,
                        JourneyEnd = DateTime.Now,
                        Remark = String.Empty,
                        AdditionalRemark = this.NoteTextViewModel.Text
                    };

                    var bsn = new AssistanceBusiness();
                    var result = await bsn.CreateRequest(request);

                    // A non-null Result marks success; otherwise ErrorKey is a resource key that
                    // is resolved for both the alert and analytics.
                    if (result.Result != null)
                    {
                        IsNotBusy = true;

                        // The format string gets the phone number as {0} and the dossier File as
                        // {1}.
                        await Page.DisplayAlert(
                            Resource("lbl_request_assistance_title_success"),
                            String.Format(Resource("lbl_request_assistance_dossier_number"), this.PhoneNumberTextViewModel.Text, result.Result.File),
                            Resource("lbl_dialog_error_confirm")
                        );

                        var nBsn = new NotificationBusiness();
                        var title = Resource("lbl_notification_dossier_title");
                        // The notification message is the localized prefix with the file number
                        // appended directly after it, with no separator added.
                        var message = Resource("lbl_notification_dossier_message") + result.Result.File;
                        await nBsn.CreateAssistanceDossierNotification(title, message);

                        // GO back to the Home Page
                        await Page.Navigation.PopToRootAsync();
                    }
                    else
                    {
                        IsNotBusy = true;

                        await Page.DisplayAlert(
                            Resource("lbl_dialog_error_title"),
                            Resource(result.ErrorKey),
                            Resource("lbl_dialog_error_confirm")
                        );

                        var ga = new GoogleAnalyticsService();
                        ga.Track_App_Exception(Resource(result.ErrorKey), false);
                    }

                }
            }
            else
            {
                // The same default validation alert is used as in the Assistance command.
                await DisplayDefaultValidationError(validation);
            }
        }
    }
}
