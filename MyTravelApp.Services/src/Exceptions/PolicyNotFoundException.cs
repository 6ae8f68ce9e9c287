/*
 * Signals a DataNotFound service result and carries only a message.
 */
using System;

namespace MyTravelApp.Services.Exceptions
{
	public class PolicyNotFoundException : Exception
	{
		public PolicyNotFoundException(string message) : base(message)
		{
		}
	}
}
