/*
 * Drives the list of hotels for one travel. LoadData fetches the hotels, keeps them in the private
 * model list, and builds one image button per hotel, ordered by check-in date. Each button's
 * command opens Show with that hotel's ID. The New command and the events of the show screen keep
 * the model list and the Hotels collection in step, and ShowHint turns on whenever the list is
 * empty. Both collections are matched by hotel ID, so IDs must be unique.
 */
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.Models;
using Reply.Forms.ViewModels;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Hotel
{
    public class HotelsViewModel : MyTravelViewModel
    {
        /// <summary>
        /// Backing list of hotel models. Show looks hotels up here by ID, so every change to Hotels
        /// is mirrored in this list.
        /// </summary>
        private List<MyTravelApp.Models.Hotel> model = new List<MyTravelApp.Models.Hotel>();

        private ObservableCollection<ImageButtonViewModel> hotels = new ObservableCollection<ImageButtonViewModel>();
        /// <summary>
        /// The setter raises a change notification only when a different collection is assigned.
        /// Adding or removing items relies on the ObservableCollection's own notifications.
        /// </summary>
        public ObservableCollection<ImageButtonViewModel> Hotels
        {
            get { return hotels; }
            set
            {
                if (hotels != value)
                {
                    hotels = value;
                    NotifyPropertyChanged("Hotels");
                }
            }
        }

        public ICommand New { get; set; }
        public string NewLabel { get; set; }
        public string NewIcon { get; set; }


        public string Title { get; set; }
        public PanelViewModel HotelsPanelViewModel { get; set; }
        public PanelViewModel HintPanelViewModel { get; set; }

        private bool showHint;
        public bool ShowHint
        {
            get { return showHint; }
            set
            {
                if (showHint != value)
                {
                    showHint = value;
                    NotifyPropertyChanged("ShowHint");
                }
            }
        }

        public HotelsViewModel(Page page, MyTravelApp.Models.Travel travel)
            : base(page)
        {
            HotelsPanelViewModel = new PanelViewModel(travel.Description, Resource("lbl_travels_location_hotel"));
           
            HintPanelViewModel = new PanelViewModel(string.Empty, Resource("lbl_travels_detail_add_hotel"));


            Title = Resource("lbl_travels_location_hotel");
            NewLabel = Resource("lbl_model_new");
            NewIcon = "add.png";
            // LoadData is async void, so the constructor returns before the list is filled and
            // Hotels stays empty until the load ends.
            LoadData(travel.ID);

            // Opens the create form with an empty hotel tied to this travel. When ModelCreated
            // fires, the new hotel is appended to both lists and the hint is hidden. It goes at
            // the end, so the check-in order from LoadData is not kept.
            New = new CommandViewModel(async () =>
            {
                var view = new HotelFormView();
                var viewModel = new NewHotelViewModel(view, new MyTravelApp.Models.Hotel(), travel.ID);

                view.BindingContext = viewModel;
                viewModel.ModelCreated += (sender, model) =>
                {
                    this.model.Add(model as MyTravelApp.Models.Hotel);
                    var result = new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", (model as MyTravelApp.Models.Hotel).ID, (model as MyTravelApp.Models.Hotel).Name, new CommandViewModel(Show, (model as MyTravelApp.Models.Hotel).ID));
                    Hotels.Add(result);
                    ShowHint = false;
                };
                await Page.Navigation.PushAsync(view);
            });

        }

        /// <summary>
        /// The collection is built separately and assigned once, so the view gets a single Hotels
        /// change instead of one per item. On a null result an error is shown and Hotels becomes an
        /// empty collection, which turns the hint on.
        /// </summary>
        private async void LoadData(int travelID)
        {
            IsBusy = true;
            model = await new MyTravelsBusiness().GetHotels(travelID);
            var result = new ObservableCollection<ImageButtonViewModel>();
            if (model == null)
            {
                await this.DisplayError<Strings>("lbl_dialog_error_title", "Eccezione", "lbl_dialog_error_confirm");
            }
            else
            {
                // Example: hotels with check-in on the 5th, 2nd and 9th appear as 2nd, 5th, 9th.
                // OrderBy is stable, so equal dates keep their fetched order.
                foreach (var hotel in model.OrderBy(h => h.CheckIn))
                    result.Add(new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", hotel.ID, hotel.Name, new CommandViewModel(Show, hotel.ID)));
            }
            IsNotBusy = true;
            Hotels = result;
            ShowHint = Hotels.Count <= 0;
        }

        /// <summary>
        /// Opens the detail screen on a clone of the chosen hotel, so edits there do not change the
        /// entry in the model list until ModelUpdated swaps it. SingleOrDefault throws if two
        /// hotels share the ID.
        /// </summary>
        private async Task Show(int id)
        {
            var currentModel = model.SingleOrDefault(x => x.ID == id);

            var view = new ShowHotelView();
            var viewModel = new ShowHotelViewModel(view, MyTravelApp.Models.Hotel.Clone(currentModel));
            viewModel.ModelDeleted += (sender, args) =>
            {
                ImageButtonViewModel removeItem = null;
                MyTravelApp.Models.Hotel hotelModel = null;

                // Scans the whole collection, and if several buttons match, the last one wins. If
                // none matches, nothing is removed.
                foreach (ImageButtonViewModel item in Hotels)
                    if (item.ID == (args as MyTravelApp.Models.Hotel).ID)
                    {
                        hotelModel = model.SingleOrDefault(x => x.ID == item.ID);
                        removeItem = item;
                    }
                if (removeItem != null)
                {
                    model.Remove(hotelModel);
                    Hotels.Remove(removeItem);
                    ShowHint = Hotels.Count <= 0;
                }
            };
            viewModel.ModelUpdated += (sender, args) =>
            {
                ImageButtonViewModel hotelToChange = null;
                MyTravelApp.Models.Hotel hotelModel = null;

                foreach (ImageButtonViewModel item in Hotels)
                    if (item.ID == (args as MyTravelApp.Models.Hotel).ID)
                    {
                        hotelModel = model.SingleOrDefault(x => x.ID == item.ID);
                        hotelToChange = item;
                    }
                if (hotelToChange != null)
                {
                    // The old model and button are replaced rather than edited, so the updated
                    // hotel moves to the end of the list and its new name shows on the button.
                    model.Remove(hotelModel);
                    model.Add(args as MyTravelApp.Models.Hotel);
                    Hotels.Remove(hotelToChange);
                    Hotels.Add(new ImageButtonViewModel("emergency_numbers_button.png", "elmelia_icon_right.png", (args as MyTravelApp.Models.Hotel).ID, (args as MyTravelApp.Models.Hotel).Name, new CommandViewModel(Show, (args as MyTravelApp.Models.Hotel).ID)));
                }
            };
            view.BindingContext = viewModel;

            await Page.Navigation.PushAsync(view);
        }
    }
}
