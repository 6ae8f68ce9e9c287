// Stand-in for the insurer's two SOAP services, which can't be reached from here:
// /AreaPersonaleProxy.svc and /Services.svc, answered from data.xml beside it.
// Run: dotnet run --project stubs/InsurerServices -- --urls http://127.0.0.1:PORT
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using System.Xml.Serialization;
using InsurerServices;
using Microsoft.AspNetCore.Builder;
using Microsoft.Extensions.DependencyInjection;
using MyTravelApp.Services.ZALTEZA.MyTravelAppServices;
using SoapCore;

var builder = WebApplication.CreateBuilder(args);
builder.Services.AddSoapCore();
builder.Services.AddSingleton(new Data(Path.Combine(AppContext.BaseDirectory, "data.xml")));
builder.Services.AddSingleton<IAreaPersonaleProxy, AreaPersonaleProxy>();
builder.Services.AddSingleton<IServices, Services>();
var app = builder.Build();
IApplicationBuilder pipeline = app;
pipeline.UseSoapEndpoint<IAreaPersonaleProxy>("/AreaPersonaleProxy.svc", new SoapEncoderOptions(), SoapSerializer.DataContractSerializer);
pipeline.UseSoapEndpoint<IServices>("/Services.svc", new SoapEncoderOptions(), SoapSerializer.XmlSerializer);
app.Run();

namespace InsurerServices
{
	/// <summary>
	/// Stand-in for the insurer's services: the data of data.xml, and the users and dossiers created while it runs.
	/// </summary>
	public class Data
	{
		public readonly XElement Root;
		public readonly string Token;
		public readonly Nazione[] Nazioni;
		public readonly Ambasciata[] Ambasciate;
		public readonly Valuta[] Valute;
		public readonly Vaccinazione[] Vaccinazioni;
		public readonly NumeroEmergenza[] NumeriEmergenza;
		public readonly TipoDocumento[] TipiDocumento;
		public readonly TipoInfoMedica[] TipiInfoMedica;
		public readonly Dictionary<int, InfoUtili> InfoUtili;
		public readonly List<(int IDUtente, Documento Documento)> Documenti;
		public readonly List<Utente> Users = new List<Utente>();
		public readonly List<XElement> Dossiers = new List<XElement>();
		// Starts from the seconds gone this year, so that a restarted server hands out no IDFile again.
		public int LastFile = (int)(DateTime.Now - new DateTime(DateTime.Now.Year, 1, 1)).TotalSeconds;

		public Data(string path)
		{
			Root = XElement.Load(path);
			Token = (string)Root.Element("token");
			Nazioni = List<Nazione>("Nazioni").OrderBy(x => x.Descrizione).ToArray();
			Ambasciate = List<Ambasciata>("Ambasciate");
			Valute = List<Valuta>("Valute");
			Vaccinazioni = List<Vaccinazione>("Vaccinazioni");
			NumeriEmergenza = List<NumeroEmergenza>("NumeriEmergenza");
			TipiDocumento = List<TipoDocumento>("TipiDocumento");
			TipiInfoMedica = List<TipoInfoMedica>("TipiInfoMedica");
			InfoUtili = Root.Element("InfoUtili").Elements().ToDictionary(x => (int)x.Attribute("IDNazione"), Read<InfoUtili>);
			Documenti = Root.Element("Documenti").Elements().Select(x => ((int)x.Attribute("IDUtente"), Read<Documento>(x))).ToList();
		}

		/// <summary>
		/// The version of a set: the LastUpdate sent with it.
		/// </summary>
		public DateTime Version(string set) => DateTime.Parse((string)Root.Element(set).Attribute("version"), CultureInfo.InvariantCulture);

		T[] List<T>(string set) => Root.Element(set).Elements().Select(Read<T>).ToArray();

		static T Read<T>(XElement e) => (T)new XmlSerializer(typeof(T), new XmlRootAttribute(e.Name.LocalName)).Deserialize(new StringReader(e.ToString()));
	}
}
