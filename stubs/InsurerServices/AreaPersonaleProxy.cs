// Stand-in for the insurer's services: IAreaPersonaleProxy, the reference data and the users.
using System;
using System.Collections.Generic;
using System.Linq;
using System.ServiceModel;
using MyTravelApp.Services.ZALTEZA.MyTravelAppServices;

namespace InsurerServices
{
	[ServiceContract(Name = "IAreaPersonaleProxy", Namespace = "http://tempuri.org/")]
	public interface IAreaPersonaleProxy
	{
		[OperationContract] NazioneOutDto GetNazioni(NazioneInDto inDto);
		[OperationContract] TipoDocumentoOutDto GetTipiDocumento(TipoDocumentoInDto inDto);
		[OperationContract] VaccinazioneOutDto GetVaccinazioni(VaccinazioneInDto inDto);
		[OperationContract] VaccinazioneOutDto GetVaccinazioniNazione(VaccinazioneInDto inDto);
		[OperationContract] AmbasciataOutDto GetAmbasciate(AmbasciataInDto inDto);
		[OperationContract] NumeroEmergenzaOutDto GetNumeriEmergenza(NumeroEmergenzaInDto inDto);
		[OperationContract] ValutaOutDto GetValute(ValutaInDto inDto);
		[OperationContract] TipoInfoMedicaOutDto GetTipiInfoMedica(TipoInfoMedicaInDto inDto);
		[OperationContract] DocumentoOutDto GetDocumenti(DocumentoInDto inDto);
		[OperationContract] DocumentoOutDto GetDocumento(DocumentoInDto inDto);
		[OperationContract] UtenteOutDto GetUtente(UtenteInDto inDto);
		[OperationContract] InfoUtiliOutDto GetInfoUtili(InfoUtiliInDto inDto);
	}

	/// <summary>
	/// A set with a version answers Cached when the client's LastUpdate is at or after it; every list is always sent whole.
	/// </summary>
	public class AreaPersonaleProxy : IAreaPersonaleProxy
	{
		readonly Data data;

		public AreaPersonaleProxy(Data data)
		{
			this.data = data;
		}

		public NazioneOutDto GetNazioni(NazioneInDto inDto)
		{
			var version = Check(inDto.Token, "Nazioni");
			return new NazioneOutDto { Nazioni = data.Nazioni, LastUpdate = version, Cached = UpToDate(inDto.LastUpdate, version) };
		}

		public VaccinazioneOutDto GetVaccinazioniNazione(VaccinazioneInDto inDto)
		{
			var version = Check(inDto.Token, "Vaccinazioni");
			return new VaccinazioneOutDto { Vaccinazioni = data.Vaccinazioni, LastUpdate = version, Cached = UpToDate(inDto.LastUpdate, version) };
		}

		public NumeroEmergenzaOutDto GetNumeriEmergenza(NumeroEmergenzaInDto inDto)
		{
			var version = Check(inDto.Token, "NumeriEmergenza");
			return new NumeroEmergenzaOutDto { NumeriEmergenza = data.NumeriEmergenza, LastUpdate = version, Cached = UpToDate(inDto.LastUpdate, version) };
		}

		public ValutaOutDto GetValute(ValutaInDto inDto)
		{
			var version = Check(inDto.Token, "Valute");
			return new ValutaOutDto { Valute = data.Valute, LastUpdate = version, Cached = UpToDate(inDto.LastUpdate, version) };
		}

		public VaccinazioneOutDto GetVaccinazioni(VaccinazioneInDto inDto)
		{
			Check(inDto.Token);
			return new VaccinazioneOutDto { Vaccinazioni = data.Vaccinazioni };
		}

		public AmbasciataOutDto GetAmbasciate(AmbasciataInDto inDto)
		{
			Check(inDto.Token);
			return new AmbasciataOutDto { Amabsciate = data.Ambasciate };
		}

		public TipoDocumentoOutDto GetTipiDocumento(TipoDocumentoInDto inDto)
		{
			Check(inDto.Token);
			return new TipoDocumentoOutDto { TipiDocumento = data.TipiDocumento };
		}

		public TipoInfoMedicaOutDto GetTipiInfoMedica(TipoInfoMedicaInDto inDto)
		{
			Check(inDto.Token);
			return new TipoInfoMedicaOutDto { TipiInfoMedica = data.TipiInfoMedica };
		}

		public InfoUtiliOutDto GetInfoUtili(InfoUtiliInDto inDto)
		{
			Check(inDto.Token);
			return new InfoUtiliOutDto { InfoUtili = data.InfoUtili.GetValueOrDefault(inDto.IDNazione) };
		}

		public DocumentoOutDto GetDocumenti(DocumentoInDto inDto)
		{
			Check(inDto.Token);
			return new DocumentoOutDto { Documenti = data.Documenti.Where(x => x.IDUtente == inDto.IDUtente).Select(x => Without(x.Documento)).ToArray() };
		}

		public DocumentoOutDto GetDocumento(DocumentoInDto inDto)
		{
			Check(inDto.Token);
			var found = data.Documenti.FirstOrDefault(x => x.IDUtente == inDto.IDUtente && x.Documento.Id == inDto.IDDocumento);
			if (found.Documento == null)
				throw new FaultException("Document not found");
			return new DocumentoOutDto { Documento = found.Documento };
		}

		/// <summary>
		/// Finds the user by e-mail, or registers it with the next ID.
		/// </summary>
		public UtenteOutDto GetUtente(UtenteInDto inDto)
		{
			Check(inDto.Token);
			if (string.IsNullOrWhiteSpace(inDto.Utente?.Email))
				throw new FaultException("E-mail required");
			lock (data.Users)
			{
				var user = data.Users.FirstOrDefault(x => string.Equals(x.Email, inDto.Utente.Email.Trim(), StringComparison.OrdinalIgnoreCase));
				if (user == null)
				{
					user = inDto.Utente;
					user.Email = user.Email.Trim();
					user.ID = data.Users.Count + 1;
					data.Users.Add(user);
				}
				return new UtenteOutDto { Utente = user };
			}
		}

		DateTime? Check(string token, string set = null)
		{
			if (token != data.Token)
				throw new FaultException("Invalid token");
			return set == null ? null : data.Version(set);
		}

		/// <summary>
		/// Compares wall-clock times to the second, whatever their kind.
		/// </summary>
		static bool UpToDate(DateTime? lastUpdate, DateTime? version) =>
			lastUpdate.HasValue && lastUpdate.Value.Ticks / TimeSpan.TicksPerSecond >= version.Value.Ticks / TimeSpan.TicksPerSecond;

		static Documento Without(Documento d) => new Documento { DataEmissione = d.DataEmissione, DataScadenza = d.DataScadenza, Descrizione = d.Descrizione, Ente = d.Ente, Id = d.Id, Note = d.Note, TipoDocumentoIID = d.TipoDocumentoIID };
	}
}
