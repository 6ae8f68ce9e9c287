/*
 * Bindable name/value pair for one emergency number: getName and getValue hand the Name and Value
 * properties to the NameValueViewModel base, and only Name is set by the constructor.
 */
using Reply.Forms;
using Xamarin.Forms;
using System.Windows.Input;

namespace MyTravelApp.MVVM.Pages.Main.Menu
{
    public class EmergencyNumberViewModel : NameValueViewModel<string>
	{
		public override string getName() { return this.Name; }
		public override string getValue() { return this.Value; }

		public EmergencyNumberViewModel(Page page, string name) : base(page)
        {
			this.Name = name;
        }

        public string Name { get; set; }
        public string Value { get; set; }
        public ICommand Navigate { get; set; }
        public string ButtonImage { get; set; }
    }
}
