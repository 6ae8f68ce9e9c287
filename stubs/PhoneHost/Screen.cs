// Stand-in for the Android phone's screen: prints the shown page as text, numbers what a person can
// act on, and acts on it as a touch would.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace PhoneHost
{
	class Screen
	{
		readonly Application app;
		readonly List<object> numbered = new List<object>();
		Page shown;

		public Screen(Application app) { this.app = app; }

		Page Current()
		{
			var page = app.MainPage;
			while (page is IPageContainer<Page> container && container.CurrentPage != null && container.CurrentPage != page)
				page = container.CurrentPage;
			return page;
		}

		/// <summary>Enables the pages and sends Appearing/Disappearing when the shown page changed; true if it did.</summary>
		public bool Sync()
		{
			if (app.MainPage == null)
				return false;
			app.MainPage.IsPlatformEnabled = true;
			foreach (var p in app.MainPage.Navigation.NavigationStack)
				p.IsPlatformEnabled = true;
			var page = Current();
			if (page == shown)
				return false;
			var old = shown;
			shown = page;
			if (old != null)
				((IPageController)old).SendDisappearing();
			((IPageController)page).SendAppearing();
			return true;
		}

		public void Print()
		{
			numbered.Clear();
			if (shown == null)
			{
				Phone.Print("== (no page)");
				return;
			}
			Phone.Print("== " + (string.IsNullOrEmpty(shown.Title) ? shown.GetType().Name : shown.Title));
			Walk(shown);
			foreach (var item in shown.ToolbarItems)
				Act(item, "Toolbar: " + (item.Text ?? item.IconImageSource?.ToString()) + (item.IsEnabled ? "" : " (disabled)"));
		}

		void Act(object element, string text)
		{
			numbered.Add(element);
			Phone.Print("[" + numbered.Count + "] " + text);
		}

		static string Texts(Element e) =>
			string.Join(" / ", Descendants(e).OfType<Label>().Where(l => l.IsVisible && !string.IsNullOrEmpty(l.Text)).Select(l => l.Text));

		static IEnumerable<Element> Descendants(Element e) =>
			((IElementController)e).LogicalChildren.SelectMany(c => new[] { c }.Concat(Descendants(c)));

		void Walk(Element e)
		{
			if (e is VisualElement v && !v.IsVisible)
				return;
			var disabled = e is VisualElement ve && !ve.IsEnabled ? " (disabled)" : "";
			if (e is View view && view.GestureRecognizers.OfType<TapGestureRecognizer>().Any())
			{
				var tap = view.GestureRecognizers.OfType<TapGestureRecognizer>().First();
				if (tap.Command != null && !tap.Command.CanExecute(tap.CommandParameter))
					disabled = " (disabled)";
				Act(view, "Tap: " + Texts(view) + disabled);
				return;
			}
			switch (e)
			{
				case Label l:
					var text = l.FormattedText?.ToString() ?? l.Text;
					if (!string.IsNullOrEmpty(text))
						Phone.Print(text);
					break;
				case Entry en:
					Act(en, "Entry" + Placeholder(en.Placeholder) + ": " + en.Text + disabled);
					break;
				case Editor ed:
					Act(ed, "Editor" + Placeholder(ed.Placeholder) + ": " + ed.Text + disabled);
					break;
				case Picker p:
					Act(p, "Picker " + p.Title + ": " + (p.SelectedIndex >= 0 && p.SelectedIndex < p.Items.Count ? p.Items[p.SelectedIndex] : "(none)") + disabled);
					for (var i = 0; i < p.Items.Count; i++)
						Phone.Print("      " + i + ") " + p.Items[i]);
					break;
				case DatePicker d:
					Act(d, "Date: " + d.Date.ToString("yyyy-MM-dd") + disabled);
					break;
				case Switch s:
					Act(s, "Switch: " + (s.IsToggled ? "on" : "off") + disabled);
					break;
				case CheckBox c:
					Act(c, "CheckBox: " + (c.IsChecked ? "[x]" : "[ ]") + disabled);
					break;
				case Button b:
					Act(b, "Button: " + (string.IsNullOrEmpty(b.Text) && b.ImageSource is FileImageSource icon ? "(" + icon.File + ")" : b.Text) + disabled);
					break;
				case Image i when i.Source != null && !(i.Source is FileImageSource):
					Phone.Print("Image: (picture)");
					break;
			}
			foreach (var child in ((IElementController)e).LogicalChildren)
				Walk(child);
		}

		static string Placeholder(string placeholder) => string.IsNullOrEmpty(placeholder) ? "" : " (" + placeholder + ")";

		public void Do(string line)
		{
			var words = line.Split(' ', 3, StringSplitOptions.RemoveEmptyEntries);
			object Target() => numbered[int.Parse(words[1]) - 1];
			switch (words.FirstOrDefault())
			{
				case "tap":
					switch (Target())
					{
						case Button b: ((IButtonController)b).SendClicked(); break;
						case ToolbarItem t: ((IMenuItemController)t).Activate(); break;
						case CheckBox c: c.IsChecked = !c.IsChecked; break;
						case Switch s: s.IsToggled = !s.IsToggled; break;
						case View v: foreach (var g in v.GestureRecognizers.OfType<TapGestureRecognizer>().ToList()) g.SendTapped(v); break;
					}
					break;
				case "type":
					var text = words.Length > 2 ? words[2] : "";
					// Completed is raised after every type command in this stub; on a real phone,
					// Xamarin.Forms raises it only when the user presses the keyboard's return or
					// done key.
					if (Target() is Entry entry) { entry.Text = text; ((IEntryController)entry).SendCompleted(); }
					else ((Editor)Target()).Text = text;
					break;
				case "pick":
					((Picker)Target()).SelectedIndex = int.Parse(words[2]);
					break;
				case "date":
					((DatePicker)Target()).Date = DateTime.ParseExact(words[2], "yyyy-MM-dd", CultureInfo.InvariantCulture);
					break;
				case "back":
					Android.Handset.Back();
					break;
				case "home":
					Android.Handset.Home();
					break;
				case "open":
					Android.Handset.Open();
					break;
				case "push":
					var parts = line.Substring(5).Split('|', 2);
					Android.Handset.Push(parts[0], parts.Length > 1 ? parts[1] : "");
					break;
				case "gps":
					XLabs.Platform.Services.Geolocation.Geolocator.MoveTo(double.Parse(words[1], CultureInfo.InvariantCulture), double.Parse(words[2], CultureInfo.InvariantCulture));
					break;
				default:
					throw new FormatException("tap N, type N TEXT, pick N INDEX, date N YYYY-MM-DD, back, home, open, push TITLE|MESSAGE, gps LAT LON, quit");
			}
		}

		public static void PrintAlert(object alert)
		{
			if (alert is AlertArguments a)
			{
				Phone.Print("== ALERT: " + a.Title);
				Phone.Print(a.Message);
				Phone.Print(a.Accept == null ? "[yes] " + a.Cancel : "[yes] " + a.Accept + "  [no] " + a.Cancel);
			}
			else if (alert is ActionSheetArguments s)
			{
				Phone.Print("== CHOOSE: " + s.Title);
				var i = 0;
				foreach (var choice in Choices(s))
					Phone.Print("[" + ++i + "] " + choice);
			}
		}

		static IEnumerable<string> Choices(ActionSheetArguments s) =>
			new[] { s.Destruction }.Concat(s.Buttons ?? new string[0]).Concat(new[] { s.Cancel }).Where(c => c != null);

		/// <summary>Answers the alert shown; false if the line is no answer to it.</summary>
		public static bool Answer(object alert, string line)
		{
			if (alert is AlertArguments a && (line == "yes" || line == "no"))
			{
				a.SetResult(line == "yes" && a.Accept != null);
				return true;
			}
			if (alert is ActionSheetArguments s)
			{
				var choices = Choices(s).ToList();
				var choice = int.TryParse(line, out var n) && n >= 1 && n <= choices.Count ? choices[n - 1] : choices.FirstOrDefault(c => c == line);
				if (choice != null)
				{
					s.SetResult(choice);
					return true;
				}
			}
			Phone.Print("(answer the alert first: " + (alert is AlertArguments ? "yes or no" : "a choice") + ")");
			return false;
		}
	}
}
