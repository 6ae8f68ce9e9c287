/*
 * Builds the menu's bindable state. MenuViewModel holds the observable collection of entries. Each
 * MenuItemViewModel turns one MenuItemModel into a TileViewModel, using the configured menu font
 * and the model's title passed through Resource. Either overload makes the tile command's enabled
 * state follow the model's IsEnabled.
 */
using MyTravelApp.Models;
using Reply.Forms;
using Reply.Forms.Controls;
using Reply.Forms.ViewModels;
using System;
using System.Collections.ObjectModel;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Controls.Menu
{
    public class MenuViewModel : MyTravelViewModel
    {
        private ObservableCollection<MenuItemViewModel> items;

        public MenuViewModel(Page page)
            : base(page) { }

        public ObservableCollection<MenuItemViewModel> Items
        {
            get { return items; }
            set
            {
                // Assigning the same collection instance raises no notification; adds and removes
                // inside the collection are reported by ObservableCollection itself, not by this
                // setter.
                if (value != items)
                {
                    items = value;
                    NotifyPropertyChanged("Items");
                }
            }
        }
    }

    public class MenuItemViewModel : MyTravelViewModel
    {
        /// <summary>
        /// Wraps the delegate in a new CommandViewModel, so no other holder shares this tile's
        /// command.
        /// </summary>
        public MenuItemViewModel(Page page, MenuItemModel model, Func<Task> command)
            : base(page)
        {
            this.TileViewModel = new TileViewModel(
                model.ID,
                model.Background,
                model.Bullet,
                Configuration.Get().MenuFontFamily,
                model.Icon,
                Resource(model.Title),
                new CommandViewModel(command)
                {
                    IsEnabled = model.IsEnabled
                }
            );

        }

        public MenuItemViewModel(Page page, MenuItemModel model, CommandViewModel command)
            : base(page)
        {
            // Changes the caller's command object in place, so any other view bound to the same
            // CommandViewModel sees the new enabled state too.
            command.IsEnabled = model.IsEnabled;

            this.TileViewModel = new TileViewModel(
                model.ID,
                model.Background,
                model.Bullet,
                Configuration.Get().MenuFontFamily,
                model.Icon,
                Resource(model.Title),
                command

            );
        }

        public TileViewModel TileViewModel { get; set; }
    }

}
