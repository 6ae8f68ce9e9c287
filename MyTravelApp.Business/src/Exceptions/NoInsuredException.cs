/*
 * Exception with no message or inner exception, told apart only by its type.
 */
using System;

namespace MyTravelApp.Business.Exceptions
{
    public class NoInsuredException : Exception
    {
        public NoInsuredException() : base()
        {
        }
    }
}
