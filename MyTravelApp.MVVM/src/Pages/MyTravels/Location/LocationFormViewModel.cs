/*
 * Shared form logic for adding and editing a location. The constructor builds one text input per
 * location field, each seeded from the model's current value. It wires the Save command to DoSave
 * and the Undo command to DoUndo, and both commands capture the model instance passed in.
 * Subclasses override DoSave to validate and persist, and they call this base version first so the
 * inputs are copied back onto the model.
 */
using System.Threading.Tasks;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using Xamarin.Forms;


namespace MyTravelApp.MVVM.Pages.MyTravels.Location
{
    public abstract class LocationFormViewModel : LocationViewModel
    {
        #region Properties

        public PanelViewModel LocationPanelViewModel { get; set; }

		public TextInputPanelViewModel DescriptionTextViewModel { get; set; }
		public TextInputPanelViewModel HotelTextViewModel { get; set; }
		public TextInputPanelViewModel AddressTextViewModel { get; set; }
		public TextInputPanelViewModel PhoneTextViewModel { get; set; }
		public TextInputPanelViewModel EmailTextViewModel { get; set; }
		public TextInputPanelViewModel UrlTextViewModel { get; set; }
        public TextInputPanelViewModel NoteTextViewModel { get; set; }

        #endregion

        #region Methods

		/// <summary>
		/// Writes each input's current text onto the given location and overwrites every listed
		/// field with whatever text the input holds. It neither validates nor persists anything.
		/// </summary>
		public virtual async Task DoSave(Models.Location location)
		{
			location.Description = DescriptionTextViewModel.Text;
			location.Address = AddressTextViewModel.Text;
			location.Hotel = HotelTextViewModel.Text;
			location.Phone = PhoneTextViewModel.Text;
			location.Email = EmailTextViewModel.Text;
			location.Url = UrlTextViewModel.Text;
			location.Note = NoteTextViewModel.Text;

			await Task.Run(() =>
			{
			});
		}
        /// <summary>
        /// Cancelling leaves the page without writing any input text back, so the model keeps its
        /// earlier values.
        /// </summary>
        public virtual async Task DoUndo()
        {
            await Page.Navigation.PopAsync();
        }

        #endregion

        #region Constructors

		public LocationFormViewModel(Page page, Models.Location model)
			: base(page, model)
		{
			LocationPanelViewModel = new PanelViewModel(Resource("lbl_travels_location_add_section"), string.Empty);
			// Only the description input passes the extra trailing true argument. The keyboard
			// type varies by field, using telephone, email or URL keyboards where they apply.
			DescriptionTextViewModel = new TextInputPanelViewModel(model.Description, Resource("lbl_travels_location_description"), true, Resource("lbl_travels_location_description"), Keyboard.Default, true);
			HotelTextViewModel = new TextInputPanelViewModel(model.Hotel, Resource("lbl_travels_location_hotel"), true, Resource("lbl_travels_location_hotel"), Keyboard.Default);
			AddressTextViewModel = new TextInputPanelViewModel(model.Address, Resource("lbl_travels_location_address"), true, Resource("lbl_travels_location_address"), Keyboard.Default);
			PhoneTextViewModel = new TextInputPanelViewModel(model.Phone, Resource("lbl_travels_location_phone"), true, Resource("lbl_travels_location_phone"), Keyboard.Telephone);
			EmailTextViewModel = new TextInputPanelViewModel(model.Email, Resource("lbl_travels_location_email"), true, Resource("lbl_travels_location_email"), Keyboard.Email);
			UrlTextViewModel = new TextInputPanelViewModel(model.Url, Resource("lbl_travels_location_url"), true, Resource("lbl_travels_location_url"), Keyboard.Url);
			NoteTextViewModel = new TextInputPanelViewModel(model.Note, Resource("lbl_travels_location_note"), true, Resource("lbl_travels_location_note"), Keyboard.Default);

			// SAVE
			Save = new CommandViewModel(async () =>
			{
				// The call dispatches virtually, so the subclass override runs, and it receives
				// the model given to this constructor.
				await DoSave(model);
			});

			// CANCEL
			Undo = new CommandViewModel(async () =>
			{
				await DoUndo();
			});
		}


        #endregion
    }
}
