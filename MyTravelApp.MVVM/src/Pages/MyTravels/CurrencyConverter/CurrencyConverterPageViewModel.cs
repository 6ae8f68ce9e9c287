/*
 * Shows a currency converter. The constructor builds localized panels and inputs, then LoadData
 * fetches the currency list, fills both pickers with it and runs a first conversion. After that,
 * every change to the from picker, the to picker or the amount text runs ConvertBusiness again.
 * ConvertBusiness reads the current selections and text straight from those input view models and
 * writes the converted figure into ResultPanelViewModel. The models list is the shared state:
 * picker items carry only an ID and a title, so exchange rates are looked up in models by ID.
 */
using System.Collections.ObjectModel;
using System.Windows.Input;
using MyTravelApp.Models;
using MyTravelApp.Business;
using Reply.Forms;
using Reply.Forms.Attributes;
using Reply.Forms.Controls;
using Xamarin.Forms;
using System.Linq;
using System;
using System.Collections.Generic;

namespace MyTravelApp.MVVM.Pages.MyTravels.CurrencyConverter
{
    public class CurrencyConverterPageViewModel : MyTravelViewModel
    {
        /// <summary>
        /// Currencies as loaded, sorted by description. ConvertBusiness finds exchange rates here,
        /// so this list must match the picker items built from it. It is empty until LoadData
        /// succeeds, and while empty no lookup matches, so no result is written.
        /// </summary>
        List<Currency> models = new List<Currency>();
        decimal amount = 1;
        string result;
        ObservableCollection<PickerItemViewModel> currencies;
        PickerItemViewModel fromCurrency;
        PickerItemViewModel toCurrency;

        public string ConvertLabel { get; set; }

        public string ConvertIcon { get; set; }

        public ICommand Convert { get; set; }

        public string CurrencyConverterLabel { get; set; }

        public string AmountLabel { get; set; }

        public string AmountPlaceholder { get; set; }

        public string FromLabel { get; set; }

        public string ToLabel { get; set; }

        public string ResultLabel { get; set; }

        public decimal Amount
        {
            get
            {
                return amount;
            }
            set
            {
                if (this.amount != value)
                {
                    this.amount = value;
                    this.NotifyPropertyChanged("Amount");
                }
            }
        }

        public string Result
        {
            get
            {
                return result;
            }
            set
            {
                if (this.result != value)
                {
                    this.result = value;
                    this.NotifyPropertyChanged("Result");
                }
            }
        }

        public ObservableCollection<PickerItemViewModel> Currencies
        {
            get
            {
                return currencies;
            }
            set
            {
                if (this.currencies != value)
                {
                    this.currencies = value;
                    this.NotifyPropertyChanged("Currencies");
                }
            }
        }

        public PickerItemViewModel FromCurrency
        {
            get
            {
                return fromCurrency;
            }
            set
            {
                if (this.fromCurrency != value)
                {
                    this.fromCurrency = value;
                    this.NotifyPropertyChanged("FromCurrency");
                }
            }
        }

        public PickerItemViewModel ToCurrency
        {
            get
            {
                return toCurrency;
            }
            set
            {
                if (this.toCurrency != value)
                {
                    this.toCurrency = value;
                    this.NotifyPropertyChanged("ToCurrency");
                }
            }
        }

        public PanelViewModel CurrencyConverterPanelViewModel { get; set; }

        public SelectInputPanelViewModel FromSelectViewModel { get; set; }

        public SelectInputPanelViewModel ToSelectViewModel { get; set; }

        [FieldName(typeof(Strings), "lbl_field_amount")]
        public TextInputPanelViewModel AmountTextViewModel { get; set; }

        public PanelViewModel ResultPanelViewModel { get; set; }

        public PanelViewModel LastUpdatePanelViewModel { get; set; }

        public CurrencyConverterPageViewModel(Page page) : base(page)
        {
            this.ConvertIcon = "check.png";
            this.ConvertLabel = this.Resource("lbl_currency_converter_convert");

            this.CurrencyConverterPanelViewModel = new PanelViewModel(this.Resource("lbl_currency_converter_title"), string.Empty);

            // Items and selection are still null here because LoadData has not run yet; LoadData
            // assigns them later. The callback converts again whenever the selection changes.
            this.FromSelectViewModel = new SelectInputPanelViewModel(this.Resource("lbl_currency_converter_from"), this.Resource("lbl_currency_converter_from"), true, this.Currencies, this.FromCurrency, false, x =>
            {
                this.ConvertBusiness();
            });

            this.ToSelectViewModel = new SelectInputPanelViewModel(this.Resource("lbl_currency_converter_to"), this.Resource("lbl_currency_converter_to"), true, this.Currencies, this.ToCurrency, false, x => 
                {
                    this.ConvertBusiness();
                });

            // The text starts as "1", so the first conversion, run at the end of LoadData, shows
            // the value of one unit.
            this.AmountTextViewModel = new TextInputPanelViewModel("1", this.Resource("lbl_currency_converter_amount_ph"), true, this.Resource("lbl_currency_converter_amount_ph"), Keyboard.Numeric, true, x => 
                {
                    ConvertBusiness();
                });

            this.ResultPanelViewModel = new PanelViewModel(this.Resource("lbl_currency_converter_result"), string.Empty);
            this.LastUpdatePanelViewModel = new PanelViewModel(this.Resource("lbl_currency_converter_last_update"), string.Empty);

            // LoadData is async void, so the constructor returns before the currencies arrive, and
            // the pickers stay empty until then.
            this.LoadData ();
        }

        public async void LoadData()
        {
            BusinessResult<List<Currency>> businessResult = await new MyTravelsBusiness().GetCurrencies();

            if ( businessResult.Result != null )
            {
                // Sorting by Description puts the pickers in alphabetical order. Each picker item
                // keeps the ID so it can be mapped back to its Currency.
                this.models = businessResult.Result.OrderBy(x => x.Description).ToList();
                ObservableCollection<PickerItemViewModel> availableCurrencies = new ObservableCollection<PickerItemViewModel>();
                foreach (var item in this.models)
                {
                    availableCurrencies.Add(new PickerItemViewModel(){ ID = item.ID, Title = item.Description });
                }

                this.Currencies = availableCurrencies;

                // Defaults are picked by ID. If either code is missing, FirstOrDefault yields
                // null, that picker has no selection, and ConvertBusiness writes no result until
                // the user picks one.
                this.ToCurrency = availableCurrencies.Where(x => x.ID == "USD").FirstOrDefault ();
                this.FromCurrency = availableCurrencies.Where(x => x.ID == "EUR").FirstOrDefault ();

                // DefaultIfEmpty keeps Max from throwing on an empty list. The resulting MinValue
                // then signals that the never-updated label should be shown instead of a short
                // date.
                DateTime lastUpdate = this.models.Select(x => x.LastUpdate).DefaultIfEmpty(DateTime.MinValue).Max();
                this.LastUpdatePanelViewModel.Description = lastUpdate != DateTime.MinValue ? lastUpdate.ToString("d") : this.Resource("lbl_currency_converter_last_update_never");

                this.FromSelectViewModel.Items = availableCurrencies;
                this.FromSelectViewModel.SelectedItem = this.FromCurrency;
                this.ToSelectViewModel.Items = availableCurrencies;
                this.ToSelectViewModel.SelectedItem = this.ToCurrency;

                // Runs once now so a result appears without any user input.
                this.ConvertBusiness();
            }
            else
            {
                // A null Result counts as failure, and the error key from the business call
                // chooses the message.
                await this.DisplayError<Strings>("lbl_dialog_error_title", businessResult.ErrorKey, "lbl_dialog_error_confirm");
            }
        }

        private void ConvertBusiness()
        {
            // Nothing is recomputed while the form fails validation, so the last shown result
            // stays.
            if (this.Validate().Valid)
            {
                decimal amount = 0;
                // Commas become dots and the text is read in the invariant culture, so "1,5" and
                // "1.5" are both one and a half in any language; if parsing fails the amount stays 0.
                decimal.TryParse(this.AmountTextViewModel.Text.Replace(",", "."), System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out amount);

                // Selections are read from the picker view models, not from FromCurrency and
                // ToCurrency, so choices the user makes after loading are used.
                if (this.FromSelectViewModel.SelectedItem != null && this.ToSelectViewModel.SelectedItem != null)
                {
                    var fromCurrency = this.models.Where(x => x.ID == this.FromSelectViewModel.SelectedItem.ID).FirstOrDefault();
                    var toCurrency = this.models.Where(x => x.ID == this.ToSelectViewModel.SelectedItem.ID).FirstOrDefault();

                    // Each rate is treated as units per common base. The amount is divided by the
                    // source rate to reach the base, then multiplied by the target rate and
                    // rounded to three decimals. For example, an amount of 10 with source rate 4
                    // and target rate 1.5 gives 10 / 4 = 2.5, and 2.5 × 1.5 = 3.75.
                    if (fromCurrency != null && toCurrency != null)
                        this.ResultPanelViewModel.Description = (Math.Round(amount / fromCurrency.ChangeRate * toCurrency.ChangeRate, 3)).ToString();
                }
            }
        }
    }
}
