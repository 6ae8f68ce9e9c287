using Reply.Forms.ViewModels;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// A wide button: a background image, a title, an arrow icon and a command.
    /// </summary>
    public class ImageButtonWithArrowViewModel
    {
        public ImageButtonWithArrowViewModel(string background, string arrow, string title, CommandViewModel command)
        {
            this.Background = background;
            this.Arrow = arrow;
            this.Title = title;
            this.Command = command;
        }

        public string Background { get; private set; }
        public string Arrow { get; private set; }
        public string Title { get; private set; }
        public CommandViewModel Command { get; private set; }
    }
}
