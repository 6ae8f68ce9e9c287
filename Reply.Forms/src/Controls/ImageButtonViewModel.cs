/*
 * Holds what a row or button displays and runs. The two longer constructors both chain to the
 * four-argument one, then add either a numeric ID with a colour or a string Guid. Only Title can
 * change after construction, and it raises PropertyChanged so a bound label updates.
 */
using Reply.Forms.ViewModels;
using Xamarin.Forms;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// A list row or button: a background image, an icon, a title and a command; ID or Guid tell
    /// which model it shows.
    /// </summary>
    public class ImageButtonViewModel : ControlViewModel
    {
        private string title;

        /// <summary>
        /// Guid stays null on this path.
        /// </summary>
        public ImageButtonViewModel(string background, string icon, int id, string title, CommandViewModel command, Color color = default(Color))
            : this(background, icon, title, command)
        {
            this.ID = id;
            this.Color = color;
        }

        /// <summary>
        /// ID stays 0 and Color keeps its default on this path.
        /// </summary>
        public ImageButtonViewModel(string background, string icon, string guid, string title, CommandViewModel command)
            : this(background, icon, title, command)
        {
            this.Guid = guid;
        }

        public ImageButtonViewModel(string background, string icon, string title, CommandViewModel command)
        {
            this.Background = background;
            this.Icon = icon;
            this.title = title;
            this.Command = command;
        }

        public int ID { get; private set; }
        public string Guid { get; private set; }
        public string Background { get; private set; }
        public string Icon { get; private set; }
        public CommandViewModel Command { get; private set; }
        public Color Color { get; private set; }

        public string Title
        {
            get { return title; }
            set
            {
                title = value;
                NotifyPropertyChanged();
            }
        }
    }
}
