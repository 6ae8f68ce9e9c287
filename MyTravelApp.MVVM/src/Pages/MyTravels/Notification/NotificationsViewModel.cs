using System;
using System.Linq;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Xamarin.Forms;
using MyTravelApp.Business;
using MyTravelApp.Models;
using Reply.Forms.Controls;
using Reply.Forms.Result;
using Reply.Forms.ViewModels;

namespace MyTravelApp.MVVM.Pages.MyTravels.Notification
{
	/// <summary>
	/// Notifications view model.
	/// </summary>
	public class NotificationsViewModel : MyTravelViewModel
	{
		/// <summary>
		/// The model.
		/// </summary>
		private List<Models.Notification> model;

		/// <summary>
		/// The notifications.
		/// </summary>
		private ObservableCollection<ImageButtonViewModel> notifications;

		/// <summary>
		/// Gets or sets the notifications.
		/// </summary>
		/// <value>The notifications.</value>
		public ObservableCollection<ImageButtonViewModel> Notifications {
			get {
				if (notifications == null) {
					// Reading Notifications before the first load finishes starts another load.
					// Each completed load replaces the collection.
					LoadData ();
				}

				return notifications;
			} 
			set {
				if (notifications != value) {
					notifications = value;
					NotifyPropertyChanged ("Notifications");
				}
			} 
		}

		/// <summary>
		/// Gets or sets the notifications panel view model.
		/// </summary>
		/// <value>The notifications panel view model.</value>
		public PanelViewModel NotificationsPanelViewModel{ get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="MyTravelApp.MVVM.Pages.MyTravels.Notification.NotificationsViewModel"/> class.
		/// </summary>
		/// <param name="page">Page.</param>
		public NotificationsViewModel (Page page)
			: base (page)
		{
			NotificationsPanelViewModel = new PanelViewModel (Resource ("lbl_travels_notifications"), string.Empty);			
			LoadData ();
			// The list reloads on every appearance. Together with the constructor load, the first
			// appearance fetches twice.
			Page.Appearing += Page_Appearing;
		}

		/// <summary>
		/// Loads the data.
		/// </summary>
		private async void LoadData ()
		{
			IsBusy = true;
			
			var notificationBusinessResult = await new NotificationBusiness ().GetNotifications ();

			if (notificationBusinessResult.Result != null) {				
				var notificationModelCollection = 
					new ObservableCollection<ImageButtonViewModel> ();

				// Show and the delete handler look ids up in this list, so it must match the rows
				// currently shown.
				model = notificationBusinessResult.Result;

				foreach (Models.Notification n in model) {
					// Each row's command passes n.ID to Show.
					notificationModelCollection.Add (
						new ImageButtonViewModel (
							"emergency_numbers_button.png",
							"elmelia_icon_right.png",
							n.ID,
							n.Title, new CommandViewModel (Show, n.ID)
						)
					);
				}

				Notifications = notificationModelCollection;
			} else {
				await DisplayError<Strings> ("lbl_dialog_error_title", notificationBusinessResult.ErrorKey, "lbl_dialog_error_confirm");
			}

			IsNotBusy = true;
		}

		/// <summary>
		/// Page the appearing.
		/// </summary>
		/// <param name="sender">Sender.</param>
		/// <param name="e">E.</param>
		async void Page_Appearing (object sender, EventArgs e)
		{
			LoadData ();
		}

		/// <summary>
		/// Show the specified id.
		/// </summary>
		/// <param name="id">Identifier.</param>
		async System.Threading.Tasks.Task Show (string id)
		{
			var business = new NotificationBusiness ();

			// The result is null if the id is no longer in the list. ShowNotificationViewModel
			// reads Title from it directly.
			Models.Notification model = this.model.SingleOrDefault (x => x.ID == id);
			
			var view = new ShowNotificationView ();

			var viewModel = new ShowNotificationViewModel (view, model);
			// The deleted notification arrives as args cast to Notification. It is removed from
			// both the model list and the rows.
			viewModel.ModelDeleted += (sender, args) => {
				ImageButtonViewModel toDelete = null;
				Models.Notification removedModel = null;

				foreach (Models.Notification notification in this.model) {
					if (notification.ID == ((Models.Notification)args).ID) {
						removedModel = notification;

						// The row is matched by its Guid being equal to the notification ID.
						toDelete = Notifications.SingleOrDefault (x => x.Guid.Equals (notification.ID));
					}
				}

				// Both lists change only when a matching row was found, so they stay in step.
				if (toDelete != null) {
					this.model.Remove (removedModel);
					Notifications.Remove (toDelete);
				}
			};

			view.BindingContext = viewModel;

			await Page.Navigation.PushAsync (view);
		}
	}
}
