/*
 * Builds the view model for the "add a policy" link. AddLinkModel carries the image names and a
 * title key, and Default supplies a fixed set of them. AddLinkViewModel copies these values once
 * at construction, passes the title through Resource, and wraps the navigation delegate in a
 * command.
 */
using MyTravelApp;
using MyTravelApp.Models;
using MyTravelApp.MVVM;
using Reply.Forms.ViewModels;
using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Xamarin.Forms;

namespace MyTravelApp.MVVM.Controls.Policy
{
    public class AddLinkModel
    {
        public string Background { get; set; }
        public string Title { get; set; }
        public string Bullet { get; set; }

        /// <summary>
        /// Background and Bullet are image file names; Title is a key resolved later by
        /// AddLinkViewModel, not display text.
        /// </summary>
        public static AddLinkModel Default()
        {
            return new AddLinkModel
            {
                Background = "pulsante_aggiungi_polizza.png",
                Title = "lbl_home_add_policy",
                Bullet = "plus.png"

            };
        }
    }

    /*
     * A view model of the add a policy link.
     * */
    public class AddLinkViewModel : MyTravelViewModel
    {
        private AddLinkModel model;

        public AddLinkViewModel(Page page, AddLinkModel model, string fontFamily, Func<Task> navigate)
            : base(page)
        {
            this.model = model;
            this.Background = model.Background;
            this.Title = Resource(model.Title);
            this.Bullet = model.Bullet;
            this.FontFamily = fontFamily;

            // Tapping the link runs the supplied delegate through CommandViewModel.
            this.Navigate = new CommandViewModel(navigate);
        }

        /// <summary>
        /// These are plain auto-properties that raise no change notification, so reassigning them
        /// after construction will not refresh a bound view.
        /// </summary>
        public string Background { get; set; }
        public string Title { get; set; }
        public ICommand Navigate { get; set; }
        public string Bullet { get; set; }
    }
}
