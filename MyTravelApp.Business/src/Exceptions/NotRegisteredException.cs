/*
 * Exception with no message; GetExisting returns it when no user is stored.
 */
using System;

namespace MyTravelApp.Business.Exceptions
{
    public class NotRegisteredException : Exception
    {
        public NotRegisteredException() : base()
        {
        }
    }
}
