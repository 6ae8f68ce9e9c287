/*
 * Lists the transports of one travel as image buttons and keeps that list in step with the detail
 * and form pages. The constructor starts an asynchronous load of the travel's transports and wires
 * the New command. Creations, updates and deletions reported by pages opened from here are applied
 * both to the model list and to the Transports collection the view binds to. Each button's command
 * calls Show with the transport id, which looks the transport up in the model list, so the two
 * collections must stay matched by id.
 */
using MyTravelApp.Business;
using MyTravelApp.Models;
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
using XLabs.Ioc;

namespace MyTravelApp.MVVM.Pages.MyTravels.Travel.Detail.Transport
{
    class TransportsViewModel : MyTravelViewModel
    {
        /// <summary>
        /// Backing data for the buttons. LoadData replaces it wholesale and the event handlers
        /// below edit it in place.
        /// </summary>
        private List<Models.Transport> model = new List<Models.Transport>();

        private ObservableCollection<ImageButtonViewModel> transports = new ObservableCollection<ImageButtonViewModel>();

        public ICommand New { get; set; }

        public string NewLabel { get; set; }

        public string NewIcon { get; set; }

        public string Title { get; set; }

        /// <summary>
        /// The setter raises a change notification only when a different collection is assigned.
        /// LoadData relies on this to publish its freshly built list in one step.
        /// </summary>
        public ObservableCollection<ImageButtonViewModel> Transports
        {
            get { return transports; }
            set
            {
                if (transports != value)
                {
                    transports = value;
                    NotifyPropertyChanged("Transports");
                }
            }
        }

        public PanelViewModel TransportsPanelViewModel { get; set; }

        public PanelViewModel HintPanelViewModel { get; set; }

        private bool showHint;
        /// <summary>
        /// True while the list is empty; recomputed after every load, add and delete.
        /// </summary>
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

        public TransportsViewModel(Page page, MyTravelApp.Models.Travel travel)
            : base(page)
        {
            TransportsPanelViewModel = new PanelViewModel(travel.Description, Resource("lbl_travels_detail_transport"));
            HintPanelViewModel = new PanelViewModel(string.Empty, Resource("lbl_travels_detail_add_transport"));

            Title = Resource("lbl_travels_detail_transport");
            NewLabel = Resource("lbl_model_new");
            NewIcon = "add.png";

            // LoadData is async void, so the constructor returns before the data arrives and the
            // list fills in later.
            LoadData(travel.ID);

            New = new CommandViewModel(async () =>
            {
                TransportFormView form = new TransportFormView();
                NewTransportViewModel newModel = new NewTransportViewModel(form, new Models.Transport(), travel.ID);
                form.BindingContext = newModel;

                // The handler appends the reported transport to both collections without
                // re-sorting, so the new item appears at the end of the list.
                newModel.ModelCreated += (sender, model) =>
                {
                    this.model.Add((Models.Transport)model);
                    var viewModel = new ImageButtonViewModel("emergency_numbers_button.png",
                                                      "elmelia_icon_right.png",
                                                      ((Models.Transport)model).ID,
                                                      ((Models.Transport)model).StartPlace,
                                                      new CommandViewModel(Show, ((Models.Transport)model).ID));
                    Transports.Add(viewModel);
                    ShowHint = Transports.Count <= 0;
                };
                await Page.Navigation.PushAsync(form);
            });
        }

        private async void LoadData(int travelID)
        {
            IsBusy = true;
            // A null result is treated as a load failure: an error is shown and the list is
            // published empty, which turns the hint on.
            model = await new MyTravelsBusiness().GetTransport(travelID);

            ObservableCollection<ImageButtonViewModel> items = new ObservableCollection<ImageButtonViewModel>();

            if (model == null)
                await this.DisplayError<Strings>("lbl_dialog_error_title", "Eccezione", "lbl_dialog_error_confirm");
            else
            {
                // Buttons are ordered by departure date, and each one carries the transport id so
                // Show can find it again.
                foreach (var item in model.OrderBy(h => h.StartDate))
                {
                    items.Add(new ImageButtonViewModel("emergency_numbers_button.png",
                                                      "elmelia_icon_right.png",
                                                      item.ID,
                                                      item.StartPlace,
                                                      new CommandViewModel(Show, item.ID)));
                }
            }

            IsNotBusy = true;

            Transports = items;

            ShowHint = (Transports.Count <= 0);
        }

        private async Task Show(int id)
        {
            var item = model.SingleOrDefault(x => x.ID == id);

            ShowTransportView form = new ShowTransportView();
            // The detail page gets a clone, so its edits and deletes work on its own copy. Changes
            // come back here only through the two events below.
            ShowTransportViewModel showModel = new ShowTransportViewModel(form, Models.Transport.Clone(item));
            showModel.ModelDeleted += (sender, args) =>
            {
                //Gestisce l'eliminazione all'interno del models contenuto nella view model 
                ImageButtonViewModel deleted = null;
                Models.Transport removedItem = null;

                // The loop only records the match and the removal happens afterwards, because
                // removing from Transports while enumerating it would throw.
                foreach (var transport in this.Transports)
                {
                    if (transport.ID == ((Models.Transport)args).ID)
                    {
                        removedItem = this.model.SingleOrDefault(x => x.ID == transport.ID);
                        deleted = transport;
                    }
                }

                //Eliminazione visuale
                if (deleted != null)
                {
                    model.Remove(removedItem);
                    this.Transports.Remove(deleted);
                    ShowHint = Transports.Count <= 0;
                }
            };

            showModel.ModelUpdated += (sender, args) =>
            {
                ImageButtonViewModel deleted = null;
                Models.Transport removed = null;

                foreach (var transport in this.Transports)
                {
                    if (transport.ID == ((Models.Transport)args).ID)
                    {
                        removed = this.model.SingleOrDefault(x => x.ID == transport.ID);
                        deleted = transport;
                    }
                }

                // An edited transport replaces the old entry in both collections. The new button
                // is appended, so the edited item moves to the end of the list.
                if (deleted != null)
                {
                    model.Remove(removed);
                    model.Add((Models.Transport)args);
                    this.Transports.Remove(deleted);
                    this.Transports.Add(new ImageButtonViewModel("emergency_numbers_button.png",
                                                      "elmelia_icon_right.png",
                                                      ((Models.Transport)args).ID,
                                                      ((Models.Transport)args).StartPlace,
                                                      new CommandViewModel(Show, ((Models.Transport)args).ID)));
                }
            };

            form.BindingContext = showModel;
            await Page.Navigation.PushAsync(form);
        }
    }
}
