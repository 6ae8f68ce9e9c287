/*
 * Holds app-wide settings: service endpoints, mock switches, fonts, phone numbers, links and an
 * analytics tracking ID. Four private factories each build a fixed set of values. Get creates one
 * of them, the Production set, on its first call and caches it in a static field. Every caller of
 * Get receives the same instance, so a change to one of its settable properties is seen by every
 * later caller. Debug, Dev and Test differ from Production in using test endpoints over HTTP with
 * certificate validation skipped, and only Dev turns both mock flags on.
 */
using System.Xml.Serialization;

using Reply.Forms.Models;

namespace MyTravelApp.Models
{
    public class Configuration : BaseModel
    {
        #region Static Methods

        /// <summary>
        /// Cached result of Get; it stays null until the first call.
        /// </summary>
        static Configuration instance;

        /// <summary>
        /// Only the Production factory is reached from here. The first call builds it and later
        /// calls return the cached object, so using a different set means changing the factory
        /// called on this path.
        /// </summary>
        public static Configuration Get ()
        {
            if (instance == null) {
                instance = Production ();
            }
            return instance;
        }

        /// <summary>
        /// Test endpoints with both mock flags false, so real services and real geolocation are
        /// used.
        /// </summary>
        static Configuration Debug ()
        {
            return new Configuration {
                Version = "2.1",
                ElmeliaAssistanceUrl = "http://services-test.insurer.example/Services.svc",
                AreaPersonaleUrl = "http://serviceapp.example/AreaPersonaleProxy.svc",
				MockServices = false,
                MockGeoLocation = false,
                APIKey = "YOUR_API_KEY",
                IsB2C = true,
                MenuFontFamily = "ElmeliaSans-Bold.otf",
                TrackingIDGoogleAnalytics = "YOUR_TRACKING_ID",
                AppName = "MyTravelAssistance",
                AssistancePhoneNumber = "0200000001",
                InfoPhoneNumber = "0200000002",
                BuyPolicyUrl = "http://www.insurer.example",
                RequestIndemnityUrl = "http://www.claims-portal.example",
                SkipCertificateValidation = true,
                FontFamily = "ElmeliaSans-Light.otf",
                BoldFontFamily = "ElmeliaSans-Bold.otf"
            };
        }

        /// <summary>
        /// The only set with both MockServices and MockGeoLocation set to true.
        /// </summary>
        static Configuration Dev ()
        {
            return new Configuration {
                Version = "2.1",
                ElmeliaAssistanceUrl = "http://services-test.insurer.example/Services.svc",
                AreaPersonaleUrl = "http://serviceapp.example/AreaPersonaleProxy.svc",
                MockServices = true,
                MockGeoLocation = true,
                APIKey = "YOUR_API_KEY",
                SkipCertificateValidation = true,
                IsB2C = true,
                MenuFontFamily = "ElmeliaSans-Bold.otf",
                TrackingIDGoogleAnalytics = "YOUR_TRACKING_ID",
                AppName = "MyTravelAssistance",
                AssistancePhoneNumber = "0200000001",
                InfoPhoneNumber = "0200000002",
                BuyPolicyUrl = "http://www.insurer.example",
                RequestIndemnityUrl = "http://www.claims-portal.example",
                FontFamily = "ElmeliaSans-Light.otf",
                BoldFontFamily = "ElmeliaSans-Bold.otf"
            };
        }

        /// <summary>
        /// Sets the same values as Debug, only listed in a different order.
        /// </summary>
        static Configuration Test ()
        {
            return new Configuration {
                Version = "2.1",
                ElmeliaAssistanceUrl = "http://services-test.insurer.example/Services.svc",
                AreaPersonaleUrl = "http://serviceapp.example/AreaPersonaleProxy.svc",
                MockServices = false,
                MockGeoLocation = false,
                SkipCertificateValidation = true,
                IsB2C = true,
                MenuFontFamily = "ElmeliaSans-Bold.otf",
                TrackingIDGoogleAnalytics = "YOUR_TRACKING_ID",
                AppName = "MyTravelAssistance",
                AssistancePhoneNumber = "0200000001",
                InfoPhoneNumber = "0200000002",
                BuyPolicyUrl = "http://www.insurer.example",
                RequestIndemnityUrl = "http://www.claims-portal.example",
                APIKey = "YOUR_API_KEY",
                FontFamily = "ElmeliaSans-Light.otf",
                BoldFontFamily = "ElmeliaSans-Bold.otf"
            };
        }

        /// <summary>
        /// The only set that uses the production URLs, over HTTPS, and keeps certificate validation on.
        /// </summary>
        static Configuration Production ()
        {
            return new Configuration {
                Version = "2.1",
                ElmeliaAssistanceUrl = "https://services.insurer.example/Services.svc",
                AreaPersonaleUrl = "https://serviceapp.example/AreaPersonaleProxy.svc",
                MockServices = false,
                MockGeoLocation = false,
                SkipCertificateValidation = false,
                IsB2C = true,
                MenuFontFamily = "ElmeliaSans-Bold.otf",
                TrackingIDGoogleAnalytics = "YOUR_TRACKING_ID",
                AppName = "MyTravelAssistance",
                AssistancePhoneNumber = "0200000001",
                InfoPhoneNumber = "0200000002",
                BuyPolicyUrl = "http://www.insurer.example",
                RequestIndemnityUrl = "http://www.claims-portal.example",
                APIKey = "YOUR_API_KEY",
                FontFamily = "ElmeliaSans-Light.otf",
                BoldFontFamily = "ElmeliaSans-Bold.otf"
            };
        }
        #endregion

        #region Properties

        public string Version { get; set; }

        public string ElmeliaAssistanceUrl { get; set; }

        public string AreaPersonaleUrl { get; set; }

        /// <summary>
        /// True only in the Dev set.
        /// </summary>
        public bool MockServices { get; set; }

        public bool IsB2C { get; set; }

        /// <summary>
        /// No factory sets IsB2B, so it stays false, while IsB2C is true in every set.
        /// </summary>
        public bool IsB2B { get; set; }

        public bool MockGeoLocation { get; set; }

        /// <summary>
        /// FontFamily, MenuFontFamily and BoldFontFamily hold font file names that are the same in
        /// all four sets.
        /// </summary>
        public string FontFamily { get; set; }

        public string MenuFontFamily { get; set; }

        public string AssistancePhoneNumber { get; set; }

        public string InfoPhoneNumber { get; set; }

        /// <summary>
        /// Both links use HTTP in all four sets, Production included.
        /// </summary>
        public string BuyPolicyUrl { get; set; }

        public string RequestIndemnityUrl { get; set; }

        public string BoldFontFamily { get; set; }

        /// <summary>
        /// True in Debug, Dev and Test; false only in Production.
        /// </summary>
        public bool SkipCertificateValidation { get; set; }

        public string APIKey { get; set; }

        public string AppName { get; set; }

        /// <summary>
        /// A getter-only property with an initializer, so every instance carries the same value and
        /// no factory can change it.
        /// </summary>
        public string SenderID { get; } = "YOUR_SENDER_ID";

        public string TrackingIDGoogleAnalytics { get; set; }

        #endregion
    }
}
