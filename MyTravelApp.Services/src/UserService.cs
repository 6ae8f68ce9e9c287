/*
 * Identifies or registers a user through the proxy's GetUtente call and returns the user's numeric
 * ID. Both methods send a Utente built from the caller's data, together with the configured API
 * key, and read e.Result.Utente.ID in the Completed handler. They differ only in how many Utente
 * fields they fill.
 */
using Reply.Forms.Services;
using MyTravelApp.Models;
using MyTravelApp.Services.ZALTEZA;
using MyTravelApp.Services.ZALTEZA.MyTravelAppServices;
using System;
using System.Threading.Tasks;

namespace MyTravelApp.Services
{
    public class UserService
    {
        #region Services

        /// <summary>
        /// Sends only surname, name, email, birth date and gender. Device, phone, IMEI, push token,
        /// expiry and App are left unset.
        /// </summary>
        public Task<ServiceResult<int>> GetID(string email, string surname, string name, DateTime dateOfBirth, string gender)
        {
            var tcs = new TaskCompletionSource<ServiceResult<int>>();

            try
            {
                var proxy = new AreaPersonaleProxyClient();

                proxy.GetUtenteCompleted += (sender, e) =>
                {
                    //If error return Error.
                    if (e.Error != null)
                    {
						tcs.SetResult(new ServiceResult<int>(e.Error));
                        return;
                    }

					// Only the ID is taken from the returned user; the other fields are dropped.
					tcs.SetResult(new ServiceResult<int>(e.Result.Utente.ID));
                };

                var request = new UtenteInDto()
                {
                    Token = Configuration.Get().APIKey,
                    Utente = new ZALTEZA.MyTravelAppServices.Utente()
                    {
                        Cognome = surname,
                        Nome = name,
                        Email = email,
                        DataDiNascita = dateOfBirth,
                        Sesso = gender
                    }
                };

                proxy.GetUtenteAsync(request);
            }
            catch (Exception e)
            {
				tcs.SetResult(new ServiceResult<int>(e));
            }

            return tcs.Task;
        }

        /// <summary>
        /// Uses the same GetUtente call as GetID but also sends device, phone number, IMEI, push
        /// token and notification expiry. notificationExpire may be null and is passed on unchanged
        /// as DataScadenza.
        /// </summary>
        public Task<ServiceResult<int>> Register(string email, string surname, string name, DateTime dateOfBirth,
            string gender, string device, string phoneNumber, string imei, string token, DateTime? notificationExpire)
        {
            var tcs = new TaskCompletionSource<ServiceResult<int>>();

            try
            {
                var proxy = new AreaPersonaleProxyClient();

                proxy.GetUtenteCompleted += (sender, e) =>
                {
                    //If error return Error.
                    if (e.Error != null)
                    {
                        tcs.SetResult(new ServiceResult<int>(e.Error));
                        return;
                    }

                    tcs.SetResult(new ServiceResult<int>(e.Result.Utente.ID));
                };

                // App is "B2B" when the configuration's IsB2B flag is set and "B2C" otherwise, so
                // the same call serves both app variants.
                var request = new UtenteInDto()
                {
                    Token = Configuration.Get().APIKey,
                    Utente = new ZALTEZA.MyTravelAppServices.Utente()
                    {
                        Cognome = surname,
                        Nome = name,
                        Email = email,
                        DataDiNascita = dateOfBirth,
                        Sesso = gender,
                        Device = device,
                        Numero = phoneNumber,
                        Imei = imei,
                        Token = token,
                        DataScadenza = notificationExpire,
						App = Configuration.Get().IsB2B ? "B2B" : "B2C"
                    }
                };

                proxy.GetUtenteAsync(request);
            }
            catch (Exception e)
            {
                tcs.SetResult(new ServiceResult<int>(e));
            }

            return tcs.Task;
        }

        #endregion
       
    }

    
}
