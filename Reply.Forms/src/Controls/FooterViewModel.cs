using System.Windows.Input;

namespace Reply.Forms.Controls
{
    /// <summary>
    /// A page footer: a logo and an info icon that runs Disclaimer.
    /// </summary>
    public class FooterViewModel
    {
        public string Logo { get; set; }
        public string Icon { get; set; }
        public ICommand Disclaimer { get; set; }
    }
}
