/*
 * Manages the locally stored user and privacy acceptance, wrapping each outcome in a
 * BusinessResult that carries either a value or an exception. Registration checks the local store
 * by email first, then either invents an ID (mock mode) or asks the remote user service for one,
 * and only then saves the user locally. The lookup methods read the first stored row, and every
 * method except AddPrivacy returns failures as error results rather than throwing them.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using MyTravelApp.Business.Exceptions;
using MyTravelApp.Data;
using MyTravelApp.Models;
using MyTravelApp.Services;

namespace MyTravelApp.Business
{
    public class UserBusiness : BusinessBase
    {
        public UserBusiness() : base()
        {

        }

        public async Task<BusinessResult<User>> RegisterOrGetExisting(User user)
        {
            try
            {
                // SingleOrDefault throws if two stored users share this email; the catch below
                // turns that into an error result.
                var existing = DataContext.Users.Where(x => x.Email == user.Email).SingleOrDefault();

                if (existing != null)
                {
                    return new BusinessResult<User>(existing);
                }

                if (Configuration.Get().MockServices)
                {
                    // Random.Next yields a non-negative int, so a mock ID is never negative.
                    user.ID = await Task.FromResult(new Random().Next());
                }
                else
                {
                    var service = new UserService();
                    var serviceResult = await service.Register(user.Email, user.Surname, user.Name, user.BirthDay, user.Gender, user.Device, user.PhoneNumber, user.Imei, user.Token, user.NotificationExpirationDate);

                    if (serviceResult.Error != null)
                        return new BusinessResult<User>(serviceResult.Error);

                    // A zero ID from the service counts as failure even without an error, so
                    // nothing is saved locally.
                    if (serviceResult.Result != 0)
                        user.ID = serviceResult.Result;
                    else
                        return new BusinessResult<User>(new Exception("Bug"));
                }

                var result = await DataContext.Users.AddAsync(user);
                return new BusinessResult<User>(result);
            }
            catch (Exception ex)
            {
                return new BusinessResult<User>(ex);
            }
        }

        public async Task<BusinessResult<User>> GetExisting()
        {
            try
            {
                // No filter: whichever user row comes first counts as the registered user.
                var existing = DataContext.Users.FirstOrDefault();

                if (existing != null)
                {
                    return await Task.FromResult(new BusinessResult<User>(existing));
                }

                return new BusinessResult<User>(new NotRegisteredException());
            }
            catch (Exception ex)
            {
                return new BusinessResult<User>(ex);
            }
        }

        public async Task<BusinessResult<Privacy>> GetPrivacy()
        {
            try
            {
                // Wraps null when no privacy row has been stored yet.
                return await Task.FromResult(new BusinessResult<Privacy>(DataContext.Privacies.FirstOrDefault()));
            }
            catch (Exception ex)
            {
                return new BusinessResult<Privacy>(ex);
            }
        }

        public async Task<BusinessResult<Privacy>> AddPrivacy()
        {
            var privacy = new Privacy()
            {
                Accept = true
            };
            // With no try/catch here, AddAsync failures reach the caller as exceptions.
            return new BusinessResult<Privacy>(await DataContext.Privacies.AddAsync(privacy));
        }
    }
}
