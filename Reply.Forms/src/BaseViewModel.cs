using System;
using System.ComponentModel;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Reply.Forms.Attributes;
using Reply.Forms.Controls;
using Reply.Forms.Events;
using Reply.Forms.Models;
using Reply.Forms.Services;
using Xamarin.Forms;

namespace Reply.Forms
{
    /// <summary>
    /// Base of every page view model: the page it drives, its busy state, string lookups, the
    /// validation of its input panels and the events that hand a saved model back to the list.
    /// </summary>
    public abstract class BaseViewModel : INotifyPropertyChanged
    {
        private bool isBusy;
        private string fontFamily;
        private OS currentPlatform;

        protected BaseViewModel(Page page)
        {
            this.Page = page;
            this.Navigation = new NavigationService();
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public event ModelChangedEventHandler ModelCreated;
        public event ModelChangedEventHandler ModelUpdated;
        public event ModelChangedEventHandler ModelDeleted;

        public Page Page { get; private set; }

        public INavigationService Navigation { get; private set; }

        public OS CurrentPlatform
        {
            get { return currentPlatform ?? (currentPlatform = new OSService().GetOS()); }
        }

        /// <summary>
        /// IsBusy and IsNotBusy are one state seen from both sides: setting either changes both.
        /// </summary>
        public bool IsBusy
        {
            get { return isBusy; }
            set
            {
                isBusy = value;
                NotifyPropertyChanged("IsBusy");
                NotifyPropertyChanged("IsNotBusy");
            }
        }

        public bool IsNotBusy
        {
            get { return !isBusy; }
            set { IsBusy = !value; }
        }

        public string FontFamily
        {
            get { return fontFamily; }
            set
            {
                fontFamily = value;
                NotifyPropertyChanged("FontFamily");
            }
        }

        protected void NotifyPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        /// <summary>
        /// The text of key in the resources named after T, or null when key is null or missing.
        /// </summary>
        protected string ResourceFromType<T>(string key)
        {
            return Resource(key, typeof(T));
        }

        private static string Resource(string key, Type type)
        {
            return key == null ? null : new LocaleService().Resource(key, type);
        }

        /// <summary>
        /// Shows an alert with the looked-up texts; a message that is not a key is shown as it is.
        /// </summary>
        protected Task DisplayError<T>(string titleKey, string messageKey, string buttonKey)
        {
            return Page.DisplayAlert(ResourceFromType<T>(titleKey), ResourceFromType<T>(messageKey) ?? messageKey, ResourceFromType<T>(buttonKey));
        }

        /// <summary>
        /// Checks the text and select panels among this view model's public properties: a required
        /// panel must be filled, a filled text must suit its keyboard (numeric, telephone, e-mail).
        /// </summary>
        protected BaseValidationResult Validate()
        {
            var result = new BaseValidationResult();
            var panels = GetType().GetRuntimeProperties().Where(p => p.GetMethod != null && p.GetMethod.IsPublic && !p.GetMethod.IsStatic
                && (typeof(TextInputPanelViewModel).IsAssignableFrom(p.PropertyType) || typeof(SelectInputPanelViewModel).IsAssignableFrom(p.PropertyType)));
            foreach (var property in panels)
            {
                var text = property.GetValue(this) as TextInputPanelViewModel;
                var select = property.GetValue(this) as SelectInputPanelViewModel;
                BaseValidationType? error = null;
                if (text != null)
                {
                    error = Check(text);
                }
                else if (select != null && select.IsRequired && select.SelectedItem == null)
                {
                    error = BaseValidationType.Required;
                }
                if (error != null)
                {
                    var fieldName = property.GetCustomAttribute<FieldNameAttribute>();
                    var name = fieldName != null ? Resource(fieldName.Key, fieldName.ResourceType) : (text != null ? text.Title : select.Title);
                    result.Errors[name ?? property.Name] = error.Value;
                }
            }
            return result;
        }

        private static BaseValidationType? Check(TextInputPanelViewModel panel)
        {
            if (string.IsNullOrWhiteSpace(panel.Text))
            {
                return panel.IsRequired ? BaseValidationType.Required : (BaseValidationType?)null;
            }
            double number;
            if (panel.Keyboard == Keyboard.Numeric && !double.TryParse(panel.Text.Replace(',', '.'), NumberStyles.Float, CultureInfo.InvariantCulture, out number))
            {
                return BaseValidationType.Numeric;
            }
            if (panel.Keyboard == Keyboard.Telephone && !Regex.IsMatch(panel.Text, @"^\+?[0-9 ()/-]+$"))
            {
                return BaseValidationType.Phone;
            }
            if (panel.Keyboard == Keyboard.Email && !Regex.IsMatch(panel.Text, @"^[^@\s]+@[^@\s]+\.[^@\s]+$"))
            {
                return BaseValidationType.Email;
            }
            return null;
        }

        /// <summary>
        /// Raises ModelDeleted, ModelUpdated or ModelCreated from the model's flags, in that order
        /// of precedence; nothing for a null model.
        /// </summary>
        protected void setResult(BaseModel model)
        {
            if (model == null)
            {
                return;
            }
            if (model.Deleted)
            {
                ModelDeleted?.Invoke(this, model);
            }
            else if (model.Modified)
            {
                ModelUpdated?.Invoke(this, model);
            }
            else if (model.New)
            {
                ModelCreated?.Invoke(this, model);
            }
        }
    }
}
