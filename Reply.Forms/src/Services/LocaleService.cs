/*
 * Looks up localized resource strings for the culture name that the platform ILocaleService
 * reports.
 */
using System;
using System.Globalization;
using System.Reflection;
using System.Resources;
using Xamarin.Forms;

namespace Reply.Forms.Services {
    public class LocaleService : ILocaleService {
        private ILocaleService _platformService;
        public LocaleService() {
            _platformService = DependencyService.Get<ILocaleService>();
        }
        public string Resource(string key, Type t) {
            // A new ResourceManager is built on every call, with t's full name as the base name
            // and t's assembly as the source. The lookup culture is the platform's GetCurrent
            // value.
            return (new ResourceManager(t.FullName, t.GetTypeInfo().Assembly)).GetString(key, new CultureInfo(_platformService.GetCurrent()));
        }
        public string GetCurrent() {
            // This shared version returns an empty string. Resource reads the culture from the
            // platform service instead.
            return string.Empty;
        }
    }
}
