using Reply.Forms.ViewModels;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// A menu tile: background, bullet and icon images, a title in FontFamily and the command
    /// that opens its page.
    /// </summary>
    public class TileViewModel
    {
        public TileViewModel(string id, string background, string bullet, string fontFamily, string icon, string title, CommandViewModel navigate)
        {
            this.ID = id;
            this.Background = background;
            this.Bullet = bullet;
            this.FontFamily = fontFamily;
            this.Icon = icon;
            this.Title = title;
            this.Navigate = navigate;
        }

        public string ID { get; private set; }
        public string Background { get; private set; }
        public string Bullet { get; private set; }
        public string FontFamily { get; private set; }
        public string Icon { get; private set; }
        public string Title { get; private set; }
        public CommandViewModel Navigate { get; private set; }
    }
}
