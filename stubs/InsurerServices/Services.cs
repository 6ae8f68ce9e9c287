// Stand-in for the insurer's services: IServices.ServiceCommand, the policy check and the assistance dossiers.
using System;
using System.Linq;
using System.ServiceModel;
using System.Xml;
using System.Xml.Linq;
using MyTravelApp.Services.ZALTEZA.Services;

namespace InsurerServices
{
	[ServiceContract(Name = "IServices", Namespace = "http://services.insurer.example")]
	public interface IServices
	{
		[OperationContract(Action = "http://services.insurer.example/IServices/ServiceCommand", ReplyAction = "http://services.insurer.example/IServices/ServiceCommandResponse")]
		ServiceCommandResponse ServiceCommand(ServiceCommandRequest request);
	}

	/// <summary>
	/// Reads the execute document, checks the partner of the command's segment (names ending in B2c are B2C) and answers an execution_results document.
	/// </summary>
	public class Services : IServices
	{
		readonly Data data;

		public Services(Data data)
		{
			this.data = data;
		}

		public ServiceCommandResponse ServiceCommand(ServiceCommandRequest request)
		{
			XElement execute;
			try
			{
				execute = XElement.Parse(request.requestMessage ?? "");
			}
			catch (XmlException)
			{
				return Answer("KO", "Bad request");
			}
			var command = execute.Descendants("command").FirstOrDefault();
			var name = (string)command?.Attribute("name") ?? "";
			var segment = name.EndsWith("B2c") ? "B2C" : "B2B";
			var configurations = execute.Element("configurations");
			if (!data.Root.Element("partners").Elements().Any(x => (string)x.Attribute("segment") == segment
				&& (string)x.Attribute("partner_code") == (string)configurations?.Element("partner_code")
				&& (string)x.Attribute("auth_code") == (string)configurations?.Element("auth_code")))
				return Answer("KO", "Invalid credentials");

			string Param(string key) => command.Descendants("command_parameter").FirstOrDefault(x => (string)x.Attribute("name") == key)?.Value ?? "";
			switch (segment == "B2C" ? name.Substring(0, name.Length - 3) : name)
			{
				case "CheckTravelPolicyData":
					var policy = Policy(Param("PolicyNumber"));
					if (policy == null || Insured(policy, Param("SurName"), Param("Name")) == null)
						return Answer("DataNotFound", "Policy not found");
					return Answer("OK", "Command executed", name, new XElement("polizze", policy));
				case "CreateAssistanceFile":
					return CreateAssistanceFile(name, Param);
				default:
					return Answer("KO", "Unknown command");
			}
		}

		ServiceCommandResponse CreateAssistanceFile(string name, Func<string, string> param)
		{
			var policy = Policy(param("PolicyNumber"));
			if (policy == null)
				return Answer("DataNotFound", "Policy not found");
			var product = policy.Element("Unity").Element("Product");
			var insured = Insured(policy, param("Surname"), param("Name"));
			if (param("IDProduct") != (string)product.Element("IDProduct") || insured == null
				|| !product.Descendants("IDEvent").Any(x => (string)x.Attribute("id") == param("IDEvent")))
				return Answer("KO", "Product, event or insured not in the policy");

			lock (data.Dossiers)
			{
				var unity = new XElement("unity",
					new XElement("IDFile", string.Format("D{0:yyyy}{1:D8}", DateTime.Now, ++data.LastFile)),
					new XElement("IDEndCustomer", string.Format("C{0}-{1}", (string)policy.Element("id"), insured.ElementsBeforeSelf().Count() + 1)),
					new XElement("EndCustomerName", param("Name")),
					new XElement("EndCustomerSurname", param("Surname")),
					new XElement("CreationDate", DateTime.Now.ToString("yyyy-MM-ddTHH:mm:ss")),
					new XElement("PolicyNumber", param("PolicyNumber")));
				data.Dossiers.Add(new XElement("dossier", unity.Elements(),
					new[] { "FyleType", "IDProduct", "IDEvent", "MobilePhone", "Phone", "EventDate", "EventCountry", "EventProvince", "EventTown", "EventLocation", "EventStreet", "LicencePlate", "ChassisNumber", "Remark", "AdditionalRemarks", "CoverBegin", "CoverEnd", "JourneyStartDate", "JourneyEndDate" }
						.Select(x => new XElement(x, param(x)))));
				Console.Error.WriteLine("dossier {0}: town \"{1}\", country \"{2}\"", unity.Element("IDFile").Value, param("EventTown"), param("EventCountry"));
				return Answer("OK", "Command executed", name, unity);
			}
		}

		XElement Policy(string number) =>
			data.Root.Element("polizze").Elements().FirstOrDefault(x => (string)x.Element("num_pol") == number);

		static XElement Insured(XElement policy, string surname, string name) =>
			policy.Element("assicurati").Elements().FirstOrDefault(x => Same((string)x.Element("assicurato_cognome"), surname) && Same((string)x.Element("assicurato_nome"), name));

		static bool Same(string a, string b) => string.Equals(a?.Trim(), b?.Trim(), StringComparison.OrdinalIgnoreCase);

		static ServiceCommandResponse Answer(string result, string message, string command = null, XElement content = null)
		{
			var answer = new XElement("execution_results", new XElement("execution_result",
				new XAttribute("execution_result", result), new XAttribute("execution_message", message), new XAttribute("execution_explanation", "")));
			if (content != null)
				answer.Add(new XElement("command_result", new XAttribute("command_id", "0"), new XAttribute("command_name", command), content));
			return new ServiceCommandResponse(result == "OK" ? 0 : 1, answer.ToString(SaveOptions.DisableFormatting));
		}
	}
}
