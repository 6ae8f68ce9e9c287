/*
 * Holds a header's display data for binding, all fixed at construction. The eight-argument
 * constructor chains to the seven-argument one with no right command, then adds a colour and a
 * font family. The seven-argument one takes both corner commands but leaves Color at its default
 * and FontFamily null.
 */
using Reply.Forms.ViewModels;
using Xamarin.Forms;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// A page header: a background image, a logo, a title and two corner buttons, left (home or
    /// back) and right.
    /// </summary>
    public class MegaHeaderViewModel
    {
        public MegaHeaderViewModel(string background, string rightIcon, string leftIcon, string logo, string title, Color color, string fontFamily, CommandViewModel left = null)
            : this(background, rightIcon, leftIcon, logo, title, left, null)
        {
            this.Color = color;
            this.FontFamily = fontFamily;
        }

        public MegaHeaderViewModel(string background, string rightIcon, string leftIcon, string logo, string title, CommandViewModel left, CommandViewModel right)
        {
            this.Background = background;
            this.RightIcon = rightIcon;
            this.LeftIcon = leftIcon;
            this.Logo = logo;
            this.Title = title;
            this.Left = left;
            this.Right = right;
        }

        public string Background { get; private set; }
        public string RightIcon { get; private set; }
        public string LeftIcon { get; private set; }
        public string Logo { get; private set; }
        public string Title { get; private set; }
        public Color Color { get; private set; }
        public string FontFamily { get; private set; }
        public CommandViewModel Left { get; private set; }
        public CommandViewModel Right { get; private set; }
    }
}
