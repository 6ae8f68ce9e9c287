using Xamarin.Forms;

namespace Reply.Forms
{
    /// <summary>
    /// A view model that is a name with a value, such as a group of a grouped list.
    /// </summary>
    public abstract class NameValueViewModel<T> : BaseViewModel
    {
        protected NameValueViewModel(Page page) : base(page)
        {
        }

        public abstract string getName();

        public abstract T getValue();
    }
}
