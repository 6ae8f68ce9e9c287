/*
 * Builds the menu entries for the travel section, picking one of two fixed sets by reading the
 * configuration flags. Each entry pairs a title key with image file names, a target page given as
 * a type name string, and an enabled flag. The B2B flag is tested first, so it wins when both
 * flags are set; with neither flag set the result is an empty list. Every call builds new entry
 * objects, so callers can change them without touching other menus.
 */
using System.Collections.Generic;
using Xamarin.Forms;
using MyTravelApp.MVVM.Controls.Menu;
using MyTravelApp.Models;

namespace MyTravelApp.MVVM.Pages.MyTravels.Menu
{
	/// <summary>
	/// Adds only the static factory below; the entries it returns are plain base-class items, not
	/// instances of this type.
	/// </summary>
	public class MyTravelsMenuItemModel : MenuItemModel
	{
		/// <summary>
		/// Default this instance.
		/// </summary>
		public static List<MenuItemModel> Default ()
		{
			// Configuration.Get() is called again for each flag check rather than being stored, so
			// both checks read the configuration as it stands at that moment.
			if (MyTravelApp.Models.Configuration.Get ().IsB2B) {
				// Six entries, in the same order and with the same pages and images as the B2C
				// list; only the Title keys differ.
				return new List<MenuItemModel> () {
					new MyTravelApp.MVVM.Controls.Menu.MenuItemModel {
						// Title is a resource key, not display text. Page is a fully qualified
						// type name held as a string, so renaming or moving a page class means
						// updating it here by hand, because the compiler will not flag it.
						Title = "lbl_travels_travels_my_policies",
						Bullet = "elmelia_icon_right.png",
						Background = "le_mie_polizze.png",
						Icon = "icona_le_mie_polizze.png",
						Page = "MyTravelApp.MVVM.Pages.Policy.PoliciesView",
						IsEnabled = true
					},
					new MyTravelApp.MVVM.Controls.Menu.MenuItemModel {
						Title = "lbl_travels_travels_list",
						Bullet = "elmelia_icon_right.png",
						Background = "listadiviaggio.png",
						Icon = "listadiviaggio_ico.png",
						Page = "MyTravelApp.MVVM.Pages.MyTravels.Travel.TravelsView",
						IsEnabled = true
					},
					new MyTravelApp.MVVM.Controls.Menu.MenuItemModel {
						Title = "lbl_travels_my_travels_embassysearch", 
						Bullet = "elmelia_icon_right.png",
						Background = "ambasciata.png", 
						Icon = "ambasciata_ico.png",
						Page = "MyTravelApp.MVVM.Pages.MyTravels.Embassy.EmbassiesView",
						IsEnabled = true
					},
					new MyTravelApp.MVVM.Controls.Menu.MenuItemModel {
						Title = "lbl_travels_currency_converter",
						Bullet = "elmelia_icon_right.png",
						Background = "convertitore.png",
						Icon = "convertitore_ico.png",
						Page = "MyTravelApp.MVVM.Pages.MyTravels.CurrencyConverter.CurrencyConverterPageView",
						IsEnabled = true
					},
					new MyTravelApp.MVVM.Controls.Menu.MenuItemModel {
						Title = "lbl_travels_my_travels_vaccinations",
						Bullet = "elmelia_icon_right.png",
						Background = "vaccinazione.png",
						Icon = "vaccinazione_ico.png",
						Page = "MyTravelApp.MVVM.Pages.MyTravels.Vaccination.VaccinationPageView",
						IsEnabled = true
					},
					new MyTravelApp.MVVM.Controls.Menu.MenuItemModel {
						Title = "lbl_travels_my_travels_emergencynumber",
						Bullet = "elmelia_icon_right.png",
						Background = "emergenza.png",
						Icon = "emergenze_ico.png",
						Page = "MyTravelApp.MVVM.Pages.EmergencyNumbers.EmergencyNumbersPage",
						IsEnabled = true
					}
				};
			}

			// Reached only when IsB2B is false.
			if (MyTravelApp.Models.Configuration.Get ().IsB2C) {
				return new List<MenuItemModel> () {
					new MyTravelApp.MVVM.Controls.Menu.MenuItemModel {
						// Uses the "ass"/"private" variants of the title keys, so each key needs
						// its own entry in the strings resource.
						Title = "lbl_travels_travels_ass_my_policies",
						Bullet = "elmelia_icon_right.png",
						Background = "le_mie_polizze.png",
						Icon = "icona_le_mie_polizze.png",
						Page = "MyTravelApp.MVVM.Pages.Policy.PoliciesView",
						IsEnabled = true
					},
					new MyTravelApp.MVVM.Controls.Menu.MenuItemModel {
						Title = "lbl_travels_ass_travels_list",
						Bullet = "elmelia_icon_right.png",
						Background = "listadiviaggio.png",
						Icon = "listadiviaggio_ico.png",
						Page = "MyTravelApp.MVVM.Pages.MyTravels.Travel.TravelsView",
						IsEnabled = true
					},
					new MyTravelApp.MVVM.Controls.Menu.MenuItemModel {
						Title = "lbl_travels_ass_embassysearch", 
						Bullet = "elmelia_icon_right.png",
						Background = "ambasciata.png", 
						Icon = "ambasciata_ico.png",
						Page = "MyTravelApp.MVVM.Pages.MyTravels.Embassy.EmbassiesView",
						IsEnabled = true
					},
					new MyTravelApp.MVVM.Controls.Menu.MenuItemModel {
						Title = "lbl_travels_ass_currency_converter",
						Bullet = "elmelia_icon_right.png",
						Background = "convertitore.png",
						Icon = "convertitore_ico.png",
						Page = "MyTravelApp.MVVM.Pages.MyTravels.CurrencyConverter.CurrencyConverterPageView",
						IsEnabled = true
					},
					new MyTravelApp.MVVM.Controls.Menu.MenuItemModel {
						Title = "lbl_private_ass_my_vaccinations",
						Bullet = "elmelia_icon_right.png",
						Background = "vaccinazione.png",
						Icon = "vaccinazione_ico.png",
						Page = "MyTravelApp.MVVM.Pages.MyTravels.Vaccination.VaccinationPageView",
						IsEnabled = true
					},
					new MyTravelApp.MVVM.Controls.Menu.MenuItemModel {
						Title = "lbl_private_ass_my_emergencynumber",
						Bullet = "elmelia_icon_right.png",
						Background = "emergenza.png",
						Icon = "emergenze_ico.png",
						Page = "MyTravelApp.MVVM.Pages.EmergencyNumbers.EmergencyNumbersPage",
						IsEnabled = true
					}
				};
			}	

			// With neither flag set, an empty list is returned rather than null, so callers can
			// iterate the result without a null check.
			return new List<MenuItemModel>();
		}
	}
}
