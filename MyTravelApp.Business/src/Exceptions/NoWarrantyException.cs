/*
 * Exception with no message or inner exception, told apart only by its type.
 */
using System;

namespace MyTravelApp.Business.Exceptions
{
    public class NoWarrantyException : Exception
    {
        public NoWarrantyException() : base()
        {
        }
    }
}
