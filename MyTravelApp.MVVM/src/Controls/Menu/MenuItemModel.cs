/*
 * Plain data for one menu entry, read by MenuItemViewModel to build its tile; Default returns a
 * new, empty list on each call, so callers can add to it without affecting others.
 */
using MyTravelApp;
using Reply.Forms.ViewModels;
using System.Collections.Generic;

namespace MyTravelApp.MVVM.Controls.Menu
{
    public class MenuItemModel
    {
        public string Icon { get; set; }
        public string Background { get; set; }
        public string Title { get; set; }
        public string Bullet { get; set; }
        public string Page { get; set; }
        public string ID { get; set; }
        /// <summary>
        /// Copied onto the entry's command by both MenuItemViewModel constructors, which is how a
        /// disabled entry ends up with a disabled tile command.
        /// </summary>
        public bool IsEnabled { get; set; }
        public CommandViewModel Command { get; set; }

        public static List<MenuItemModel> Default()
        {
            return new List<MenuItemModel>();
        }
    }
}
