using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Reply.Forms;
using Reply.Forms.Attributes;
using Reply.Forms.Controls;
using Reply.Forms.Models;
using Reply.Forms.ViewModels;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace MyTravelApp.Tests
{
	public class ReplyFormsTests
	{
		class FormViewModel : BaseViewModel
		{
			public FormViewModel() : base(new ContentPage { IsPlatformEnabled = true }) { }

			/// <summary>
			/// With these defaults Check passes: "1.5" reads as a number, and Note, left null,
			/// gives no error.
			/// </summary>
			public TextInputPanelViewModel Name { get; } = new TextInputPanelViewModel("Ann", "Name", true, null, Keyboard.Default, true);
			/// <summary>
			/// The attribute renames the field's error key: Sum's error comes back under "Amount",
			/// the text found in Strings under lbl_field_amount.
			/// </summary>
			[FieldName(typeof(Strings), "lbl_field_amount")]
			public TextInputPanelViewModel Sum { get; } = new TextInputPanelViewModel("1.5", "Sum", true, null, Keyboard.Numeric, true);
			public TextInputPanelViewModel Mail { get; } = new TextInputPanelViewModel("ann@example.com", "Mail", true, null, Keyboard.Email);
			public TextInputPanelViewModel Note { get; } = new TextInputPanelViewModel(null, "Note", true, null);

			public BaseValidationResult Check() => Validate();
			public void Result(BaseModel model) => setResult(model);
			public Task Error(string title, string message, string button) => DisplayError<Strings>(title, message, button);
		}

		public ReplyFormsTests() => FormsInit.Init();

		[Fact]
		public void BusyAndNotBusyStayOppositeAndBothNotify()
		{
			var vm = new FormViewModel();
			var changed = new List<string>();
			vm.PropertyChanged += (s, e) => changed.Add(e.PropertyName);
			vm.IsBusy = true;
			Assert.False(vm.IsNotBusy);
			// Setting IsBusy raises IsBusy then IsNotBusy; setting IsNotBusy flips IsBusy back and
			// raises two more, four in all.
			Assert.Equal(new[] { "IsBusy", "IsNotBusy" }, changed);
			vm.IsNotBusy = true;
			Assert.False(vm.IsBusy);
			Assert.Equal(4, changed.Count);
		}

		[Fact]
		public void SetResultRaisesTheEventOfTheModelFlagsDeletedFirst()
		{
			var vm = new FormViewModel();
			var raised = new List<string>();
			vm.ModelCreated += (s, m) => raised.Add("created");
			vm.ModelUpdated += (s, m) => raised.Add("updated");
			vm.ModelDeleted += (s, m) => raised.Add("deleted");
			// One event at most per call, by precedence: New alone creates, Modified beats New to
			// update, Deleted beats Modified to delete, and null raises none.
			vm.Result(new BaseModel { New = true });
			vm.Result(new BaseModel { New = true, Modified = true });
			vm.Result(new BaseModel { Modified = true, Deleted = true });
			vm.Result(null);
			Assert.Equal(new[] { "created", "updated", "deleted" }, raised);
		}

		[Fact]
		public void ValidateChecksRequiredNumericAndMailFields()
		{
			Assert.True(new FormViewModel().Check().Valid);

			var vm = new FormViewModel();
			// Blank, non-numeric and incomplete mail text give one error each, keyed by field
			// name; Note stays null and adds nothing, so the count is three.
			vm.Name.Text = " ";
			vm.Sum.Text = "ten";
			vm.Mail.Text = "ann@";
			var errors = vm.Check().Errors;
			Assert.Equal(3, errors.Count);
			Assert.Equal(BaseValidationType.Required, errors["Name"]);
			Assert.Equal(BaseValidationType.Numeric, errors["Amount"]);
			Assert.Equal(BaseValidationType.Email, errors["Mail"]);
		}

		[Fact]
		public async Task DisplayErrorShowsTheLookedUpTexts()
		{
			var alerts = new List<AlertArguments>();
			// Completing each alert with false lets the awaited DisplayError return; the handler
			// is dropped afterwards because MessagingCenter is static and would keep it for other
			// tests.
			MessagingCenter.Subscribe<Page, AlertArguments>(this, "Xamarin.SendAlert", (page, alert) => { alerts.Add(alert); alert.SetResult(false); });
			var vm = new FormViewModel();
			await vm.Error("lbl_dialog_error_title", "lbl_dialog_error_no_internet", "lbl_dialog_error_confirm");
			// A key found in Strings is shown as its text; "Eccezione" is no key, so it is shown
			// as it stands.
			await vm.Error("lbl_dialog_error_title", "Eccezione", "lbl_dialog_error_confirm");
			MessagingCenter.Unsubscribe<Page, AlertArguments>(this, "Xamarin.SendAlert");
			Assert.Equal(new[] { "Error", "No internet connection.", "OK" }, new[] { alerts[0].Title, alerts[0].Message, alerts[0].Cancel });
			Assert.Equal("Eccezione", alerts[1].Message);
		}

		[Fact]
		public void CommandRunsItsDelegateWithItsParameterOnlyWhenEnabled()
		{
			string got = null;
			// The command keeps 7 as its parameter and passes it whatever Execute gets; disabling
			// it raises CanExecuteChanged once and makes CanExecute false.
			var command = new CommandViewModel(id => { got = "id " + id; return Task.CompletedTask; }, 7);
			var changes = 0;
			command.CanExecuteChanged += (s, e) => changes++;
			command.IsEnabled = false;
			Assert.False(command.CanExecute(null));
			Assert.Equal(1, changes);
			command.IsEnabled = true;
			Assert.True(command.CanExecute(null));
			command.Execute("ignored");
			Assert.Equal("id 7", got);
			// The string variant likewise passes its stored "P1" on Execute(null).
			new CommandViewModel(s => { got = s; return Task.CompletedTask; }, "P1").Execute(null);
			Assert.Equal("P1", got);
		}

		[Fact]
		public void SettingSelectedItemCallsTheCallback()
		{
			var calls = new List<PickerItemViewModel>();
			var item = new PickerItemViewModel { ID = "M", Title = "Male" };
			var select = new SelectInputPanelViewModel("Gender", "Gender", true, new ObservableCollection<PickerItemViewModel> { item }, null, true, calls.Add);
			// The callback hears every assignment, the clear to null included.
			select.SelectedItem = item;
			select.SelectedItem = null;
			Assert.Equal(new[] { item, null }, calls);
		}

		[Fact]
		public void ControlViewsLoadAndBindTheirViewModels()
		{
			var text = new TextInputPanelViewModel("Rome", "City", true, "Where", Keyboard.Email);
			// Each panel view's Content is a StackLayout whose second child is the input; the
			// Entry shows text, placeholder and keyboard, and typing in it writes back to the view
			// model.
			var entry = (Entry)((StackLayout)new TextInputPanelView { BindingContext = text }.Content).Children[1];
			Assert.Equal(new object[] { "Rome", "Where", Keyboard.Email }, new object[] { entry.Text, entry.Placeholder, entry.Keyboard });
			entry.Text = "Milan";
			Assert.Equal("Milan", text.Text);

			var item = new PickerItemViewModel { ID = "F", Title = "Female" };
			PickerItemViewModel picked = null;
			var select = new SelectInputPanelViewModel("Gender", "Choose", true, new ObservableCollection<PickerItemViewModel> { item }, null, true, x => picked = x);
			var picker = (Picker)((StackLayout)new SelectInputPanelView { BindingContext = select }.Content).Children[1];
			// Choosing index 0 on the picker sets SelectedItem and so calls the callback with that
			// item.
			picker.SelectedIndex = 0;
			Assert.Same(item, picked);

			var panel = (StackLayout)new PanelView { BindingContext = new PanelViewModel("Label", "Text") }.Content;
			Assert.Equal("Text", ((Label)panel.Children[1]).Text);
			foreach (var view in new ContentView[] { new DateInputPanelView(), new ImageButtonView(), new ImageButtonWithArrowView(), new CheckBoxImageButtonView(),
				new TileView(), new MegaHeaderView(), new FooterView(), new MapView(), new ImagePanelView(), new ImageInputPanelView() })
				Assert.NotNull(view.Content);
		}
	}
}
