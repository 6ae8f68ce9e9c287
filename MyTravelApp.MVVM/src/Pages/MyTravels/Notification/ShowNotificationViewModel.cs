using System;
using Xamarin.Forms;
using Reply.Forms.Controls;
using Reply.Forms.Events;
using Reply.Forms.ViewModels;
using MyTravelApp.Models;
using MyTravelApp.Business;

namespace MyTravelApp.MVVM.Pages.MyTravels.Notification
{
	/// <summary>
	/// Notification view model.
	/// </summary>
	public class NotificationViewModel : MyTravelViewModel
	{
		/// <summary>
		/// Gets or sets the model.
		/// </summary>
		/// <value>The model.</value>
		public Models.Notification model { get; set; }

		/// <summary>
		/// Gets or sets the show.
		/// </summary>
		/// <value>The show.</value>
		public System.Windows.Input.ICommand Show { get; set; }

		/// <summary>
		/// Gets or sets the edit.
		/// </summary>
		/// <value>The edit.</value>
		public System.Windows.Input.ICommand Edit { get; set; }

		/// <summary>
		/// Gets or sets the edit label.
		/// </summary>
		/// <value>The edit label.</value>
		public string EditLabel { get; set; }

		/// <summary>
		/// Gets or sets the edit icon.
		/// </summary>
		/// <value>The edit icon.</value>
		public string EditIcon { get; set; }

		/// <summary>
		/// Gets or sets the destroy.
		/// </summary>
		/// <value>The destroy.</value>
		public System.Windows.Input.ICommand Destroy { get; set; }

		/// <summary>
		/// Gets or sets the destroy label.
		/// </summary>
		/// <value>The destroy label.</value>
		public string DestroyLabel { get; set; }

		/// <summary>
		/// Gets or sets the destroy icon.
		/// </summary>
		/// <value>The destroy icon.</value>
		public string DestroyIcon { get; set; }

		/// <summary>
		/// Gets or sets the save.
		/// </summary>
		/// <value>The save.</value>
		public System.Windows.Input.ICommand Save { get; set; }

		/// <summary>
		/// Gets or sets the save label.
		/// </summary>
		/// <value>The save label.</value>
		public string SaveLabel { get; set; }

		/// <summary>
		/// Gets or sets the save icon.
		/// </summary>
		/// <value>The save icon.</value>
		public string SaveIcon { get; set; }

		/// <summary>
		/// Gets or sets the undo.
		/// </summary>
		/// <value>The undo.</value>
		public System.Windows.Input.ICommand Undo { get; set; }

		/// <summary>
		/// Gets or sets the undo label.
		/// </summary>
		/// <value>The undo label.</value>
		public string UndoLabel { get; set; }

		/// <summary>
		/// Gets or sets the undo icon.
		/// </summary>
		/// <value>The undo icon.</value>
		public string UndoIcon { get; set; }

		/// <summary>
		/// Gets or sets the new.
		/// </summary>
		/// <value>The new.</value>
		public System.Windows.Input.ICommand New { get; set; }

		/// <summary>
		/// Gets or sets the new label.
		/// </summary>
		/// <value>The new label.</value>
		public string NewLabel { get; set; }

		/// <summary>
		/// Gets or sets the new icon.
		/// </summary>
		/// <value>The new icon.</value>
		public string NewIcon { get; set; }

		/// <summary>
		/// Gets or sets the notification panel view model.
		/// </summary>
		/// <value>The notification panel view model.</value>
		public PanelViewModel NotificationPanelViewModel { get; set; }

		/// <summary>
		/// Gets or sets the show notification panel view model.
		/// </summary>
		/// <value>The show notification panel view model.</value>
		public PanelViewModel ShowNotificationPanelViewModel { get; set; }

		/// <summary>
		/// Gets or sets the message panel view model.
		/// </summary>
		/// <value>The message panel view model.</value>
		public PanelViewModel MessagePanelViewModel { get; set; }

		/// <summary>
		/// Gets or sets the received panel view model.
		/// </summary>
		/// <value>The received panel view model.</value>
		public PanelViewModel ReceivedPanelViewModel { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="MyTravelApp.MVVM.Pages.MyTravels.Notification.NotificationViewModel"/> class.
		/// </summary>
		/// <param name="page">Page.</param>
		public NotificationViewModel (Page page, Models.Notification model) 
			: base (page)
		{
			// The derived ShowNotificationViewModel declares its own private model field that
			// hides this property. Both are set to the same object.
			this.model = model;

			// Labels are resolved through Resource keys, so the text follows the current
			// localization.
			EditLabel = Resource ("lbl_model_edit");
			DestroyLabel = Resource ("lbl_model_destroy");
			SaveLabel = Resource ("lbl_model_save");
			UndoLabel = Resource ("lbl_model_undo");
			NewLabel = Resource ("lbl_model_new");

			// These are image file names resolved by the platform, not resource keys.
			EditIcon = "edit.png";
			NewIcon = "add.png";
			UndoIcon = "cancel.png";
			DestroyIcon = "delete.png";
			SaveIcon = "check.png";
		}
	}

	/// <summary>
	/// Show notification view model.
	/// </summary>
	public class ShowNotificationViewModel : NotificationViewModel
	{
		/// <summary>
		/// The model.
		/// </summary>
		private Models.Notification model;

		/// <summary>
		/// Gets or sets the destroy.
		/// </summary>
		/// <value>The destroy.</value>
		public System.Windows.Input.ICommand Destroy { get; set; }

		/// <summary>
		/// Initializes a new instance of the <see cref="MyTravelApp.MVVM.Pages.MyTravels.Notification.ShowNotificationViewModel"/> class.
		/// </summary>
		/// <param name="page">Page.</param>
		/// <param name="model">Model.</param>
		public ShowNotificationViewModel (Page page, Models.Notification model) 
			: base (page, model)
		{
			// This sets the private field that hides the base model property. The Destroy command
			// below reads this field.
			this.model = model;

			// model must not be null, because Title, Message and Received are read directly.
			ShowNotificationPanelViewModel = new PanelViewModel (Resource ("lbl_travels_notifications"), model.Title);
			MessagePanelViewModel = new PanelViewModel (Resource ("lbl_travels_my_travels_notification_message"), model.Message);
			// The received date is formatted with a format string taken from resources, so the
			// layout follows the localization.
			ReceivedPanelViewModel = new PanelViewModel (Resource ("lbl_travels_my_travels_notification_received"), model.Received.ToString(Resource ("lbl_notification_received_format")));

			// This assigns this class's own Destroy, which hides the base property. The base
			// Destroy stays null.
			Destroy = new CommandViewModel (async () => {
				var business = new NotificationBusiness ();

				// A clone, not the displayed instance, is passed to RemoveNotification.
				var notificationOrigin = Models.Notification.Clone (this.model);

				var notification = await business.RemoveNotification (notificationOrigin);
				// The result is handed to setResult before the page is popped, whatever
				// RemoveNotification returned.
				setResult (notification);

				// The page is popped on every completed call, whether or not the removal
				// succeeded.
				await Page.Navigation.PopAsync ();
			});
		}
	}
}
