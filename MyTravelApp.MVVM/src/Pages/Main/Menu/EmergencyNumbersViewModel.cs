/*
 * Groups single emergency-number view models under a name; getValue returns the Items list as a
 * non-generic IEnumerable to match the base's type argument.
 */
using System.Collections;
using System.Collections.Generic;
using Xamarin.Forms;
using Reply.Forms;
using System.Windows.Input;

namespace MyTravelApp.MVVM.Pages.Main.Menu
{
    public class EmergencyNumbersViewModel : NameValueViewModel<IEnumerable>
	{
		public override string getName() { return this.Name; }
		public override IEnumerable getValue() { return this.Items; }

		public EmergencyNumbersViewModel(Page page, string name, List<EmergencyNumberViewModel> numbers) : base(page)
		{
			this.Name = name;
			// The list is stored as given, so later changes to the caller's list show through
			// Items.
			this.Items = numbers;
		}

        public List<EmergencyNumberViewModel> Items { get; set; }
        public string Name { get; set; }
        public ICommand Navigate { get; set; }
		public string ButtonImage { get; set; }
    }
}
