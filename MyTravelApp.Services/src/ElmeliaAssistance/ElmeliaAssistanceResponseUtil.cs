/*
 * Carries either a parsed result or an exception, and reads the service's XML replies.
 * ParseSoapResponse checks the execution_result status and, on success, returns the raw reply text
 * as Result. That is the same string form that ExtractPolicies and ExtractAssistanceDossier parse
 * into model objects.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Linq;
using MyTravelApp.Models;
using System.ServiceModel;
using MyTravelApp.Services.Exceptions;

namespace MyTravelApp.Services.ElmeliaAssistance
{
	public class ElmeliaAssistanceResponseUtil<T>
	{
		public T Result { get; set; }
		public Exception Error { get; set; }

		public ElmeliaAssistanceResponseUtil(T result)
		{
			Result = result;
		}

		public ElmeliaAssistanceResponseUtil (Exception exception) 
		{
			Error = exception;
		}

		public static List<Policy> ExtractPolicies(string response)
		{
			// Takes every polizza element at any depth, in document order; no match gives an empty
			// list.
			var items = XDocument.Parse (response)
				.Descendants("polizza")
				.Select(x=>x).ToList();

			var ls = new List<Policy> ();

			foreach (var item in items) {
				ls.Add (Policy.FromXElement (item));
			}

			return ls;
		}

		public static ElmeliaAssistanceResponseUtil<string> ParseSoapResponse(string resp)
		{
			try
			{
				// Only the first element named execution_result, in no namespace, is checked,
				// through its own execution_result attribute.
				var response = XDocument.Parse(resp).Descendants()
					.Where(x=>x.Name == "execution_result")
					.Select(x=> new { result = (string)x.Attribute("execution_result"),
						message = (string)x.Attribute("execution_message"),
						explanation = (string)x.Attribute("execution_explanation")}).FirstOrDefault();

				if (response != null && response.result == "OK")
				{
					return new ElmeliaAssistanceResponseUtil<string>(resp);
				}
				else if (response != null && response.result == "DataNotFound")
				{
					return new ElmeliaAssistanceResponseUtil<string>(new PolicyNotFoundException("DataNotFound"));
				}
				else
				{
					return new ElmeliaAssistanceResponseUtil<string>(new ProtocolException("Bad xml response"));
				}
			}
			catch(Exception ex)
			{
				// Parse errors and any other exception become a ProtocolException with the
				// original as inner exception, so this method returns rather than throws.
				return new ElmeliaAssistanceResponseUtil<string>(new ProtocolException("Bad xml response",ex));
			}
		}

		public static AssistanceDossier ExtractAssistanceDossier(string response)
		{
			// SingleOrDefault throws when more than one unity element exists and yields null when
			// there is none, and that null is passed on.
			var unity = XDocument.Parse (response).Descendants ("unity").Select (x => x).SingleOrDefault ();

			return AssistanceDossier.FromXElement (unity);
		}
	}
}
