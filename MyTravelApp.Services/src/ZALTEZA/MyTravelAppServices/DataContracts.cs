// The data contracts of IAreaPersonaleProxy. stubs/InsurerServices compiles this same file, so the
// client and the stand-in share one data-contract namespace (DataContractSerializer writes the
// members in alphabetical order).
namespace MyTravelApp.Services.ZALTEZA.MyTravelAppServices {
    using System.Runtime.Serialization;

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class NazioneInDto {
        /// <summary>
        /// The request types from NazioneInDto through TipoInfoMedicaInDto all carry Cached,
        /// LastUpdate and Token. Their reply types carry the same Cached and LastUpdate. No
        /// DataMember here sets a Name, so each member goes on the wire under its property name,
        /// and renaming a property changes the element the other side expects.
        /// </summary>
        [DataMember] public bool Cached { get; set; }
        /// <summary>
        /// Nullable, so when left unset it is written as a nil element instead of
        /// DateTime.MinValue.
        /// </summary>
        [DataMember] public System.DateTime? LastUpdate { get; set; }
        [DataMember] public string Token { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class TipoDocumentoInDto {
        [DataMember] public bool Cached { get; set; }
        [DataMember] public System.DateTime? LastUpdate { get; set; }
        [DataMember] public string Token { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class VaccinazioneInDto {
        [DataMember] public bool Cached { get; set; }
        [DataMember] public System.DateTime? LastUpdate { get; set; }
        [DataMember] public string Token { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class AmbasciataInDto {
        [DataMember] public bool Cached { get; set; }
        [DataMember] public System.DateTime? LastUpdate { get; set; }
        [DataMember] public string Token { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class NumeroEmergenzaInDto {
        [DataMember] public bool Cached { get; set; }
        [DataMember] public System.DateTime? LastUpdate { get; set; }
        [DataMember] public string Token { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class ValutaInDto {
        [DataMember] public bool Cached { get; set; }
        [DataMember] public System.DateTime? LastUpdate { get; set; }
        [DataMember] public string Token { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class TipoInfoMedicaInDto {
        [DataMember] public bool Cached { get; set; }
        [DataMember] public System.DateTime? LastUpdate { get; set; }
        [DataMember] public string Token { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class InfoUtiliInDto {
        /// <summary>
        /// InfoUtiliInDto carries IDNazione where the other lookup requests carry Cached. Being a
        /// plain int, it is sent as 0 when never assigned.
        /// </summary>
        [DataMember] public int IDNazione { get; set; }
        [DataMember] public System.DateTime? LastUpdate { get; set; }
        [DataMember] public string Token { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class DocumentoInDto {
        /// <summary>
        /// Both IDs are plain ints, so an unset one is sent as 0 rather than left out.
        /// </summary>
        [DataMember] public int IDDocumento { get; set; }
        [DataMember] public int IDUtente { get; set; }
        [DataMember] public string Token { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class UtenteInDto {
        [DataMember] public string Token { get; set; }
        /// <summary>
        /// Sends a whole Utente record beside this request's own Token. Utente also has a Token
        /// member, and the two are separate properties.
        /// </summary>
        [DataMember] public Utente Utente { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class NazioneOutDto {
        /// <summary>
        /// GetNazioniCompletedEventArgs.Result casts results[0] to this type. Each OutDto here
        /// pairs with a CompletedEventArgs class in the same way, so changing an OutDto's shape
        /// affects that Result property.
        /// </summary>
        [DataMember] public bool Cached { get; set; }
        [DataMember] public System.DateTime? LastUpdate { get; set; }
        /// <summary>
        /// No member is marked IsRequired, so a reply that omits the array leaves it null. Readers
        /// should check it before iterating.
        /// </summary>
        [DataMember] public Nazione[] Nazioni { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class TipoDocumentoOutDto {
        [DataMember] public bool Cached { get; set; }
        [DataMember] public System.DateTime? LastUpdate { get; set; }
        [DataMember] public TipoDocumento[] TipiDocumento { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class VaccinazioneOutDto {
        /// <summary>
        /// Both GetVaccinazioniCompletedEventArgs and GetVaccinazioniNazioneCompletedEventArgs cast
        /// their result to this type, so any change here reaches both.
        /// </summary>
        [DataMember] public bool Cached { get; set; }
        [DataMember] public System.DateTime? LastUpdate { get; set; }
        [DataMember] public Vaccinazione[] Vaccinazioni { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class AmbasciataOutDto {
        /// <summary>
        /// Amabsciate is the element name exactly as spelled. It sorts before Cached, so it is
        /// written first in this type.
        /// </summary>
        [DataMember] public Ambasciata[] Amabsciate { get; set; }
        [DataMember] public bool Cached { get; set; }
        [DataMember] public System.DateTime? LastUpdate { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class NumeroEmergenzaOutDto {
        [DataMember] public bool Cached { get; set; }
        [DataMember] public System.DateTime? LastUpdate { get; set; }
        [DataMember] public NumeroEmergenza[] NumeriEmergenza { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class ValutaOutDto {
        [DataMember] public bool Cached { get; set; }
        [DataMember] public System.DateTime? LastUpdate { get; set; }
        [DataMember] public Valuta[] Valute { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class TipoInfoMedicaOutDto {
        [DataMember] public bool Cached { get; set; }
        [DataMember] public System.DateTime? LastUpdate { get; set; }
        [DataMember] public TipoInfoMedica[] TipiInfoMedica { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class DocumentoOutDto {
        /// <summary>
        /// Both GetDocumentiCompletedEventArgs and GetDocumentoCompletedEventArgs return this type.
        /// It holds both an array and a single Documento, and either may be null in a given reply.
        /// </summary>
        [DataMember] public Documento[] Documenti { get; set; }
        [DataMember] public Documento Documento { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class UtenteOutDto {
        [DataMember] public Utente Utente { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class InfoUtiliOutDto {
        [DataMember] public bool Cached { get; set; }
        /// <summary>
        /// Holds one InfoUtili record rather than an array, unlike the other lookup replies.
        /// </summary>
        [DataMember] public InfoUtili InfoUtili { get; set; }
        [DataMember] public System.DateTime? LastUpdate { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class Nazione {
        [DataMember] public string Descrizione { get; set; }
        [DataMember] public int Id { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class TipoDocumento {
        [DataMember] public string Descrizione { get; set; }
        [DataMember] public int Id { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class TipoInfoMedica {
        [DataMember] public string Descrizione { get; set; }
        [DataMember] public int Id { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class Vaccinazione {
        [DataMember] public string Descrizione { get; set; }
        /// <summary>
        /// A plain int, so it reads 0 when the reply omits it. NumeroEmergenza's IDNazione, by
        /// contrast, is nullable.
        /// </summary>
        [DataMember] public int IDNazione { get; set; }
        [DataMember] public int Id { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class Ambasciata {
        [DataMember] public string Descrizione { get; set; }
        [DataMember] public string Email { get; set; }
        [DataMember] public string Fax { get; set; }
        [DataMember] public int IDNazione { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public string Indirizzo { get; set; }
        [DataMember] public string Telefono { get; set; }
        [DataMember] public string Url { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class NumeroEmergenza {
        [DataMember] public string Descrizione { get; set; }
        /// <summary>
        /// Upper-case ID rather than the Id used by most other types. Data-contract names are
        /// case-sensitive, so these are distinct elements and must keep this casing.
        /// </summary>
        [DataMember] public int ID { get; set; }
        /// <summary>
        /// Nullable, unlike Vaccinazione.IDNazione and Ambasciata.IDNazione, so a nil element stays
        /// null instead of becoming 0.
        /// </summary>
        [DataMember] public int? IDNazione { get; set; }
        [DataMember] public string Numero { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class Valuta {
        /// <summary>
        /// Decimal keeps values exactly as sent; for example, 1.1 stays 1.1 instead of becoming the
        /// nearest binary double.
        /// </summary>
        [DataMember] public decimal Cambio { get; set; }
        [DataMember] public string Descrizione { get; set; }
        /// <summary>
        /// A string Id, unlike the int Id of the other lookup records, so comparisons with it are
        /// textual.
        /// </summary>
        [DataMember] public string Id { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class Documento {
        /// <summary>
        /// DataContractSerializer writes a byte array as base64 text, so the payload grows by about
        /// a third. For example, 3 bytes become 4 characters and 300 KB becomes about 400 KB.
        /// </summary>
        [DataMember] public byte[] Allegato { get; set; }
        /// <summary>
        /// Both dates are nullable, so a document can travel with neither an issue date nor an
        /// expiry date set.
        /// </summary>
        [DataMember] public System.DateTime? DataEmissione { get; set; }
        [DataMember] public System.DateTime? DataScadenza { get; set; }
        [DataMember] public string Descrizione { get; set; }
        [DataMember] public string Ente { get; set; }
        [DataMember] public int Id { get; set; }
        [DataMember] public string Note { get; set; }
        /// <summary>
        /// Nullable int kept under this exact name. Renaming it changes the element name and loses
        /// the value in transit.
        /// </summary>
        [DataMember] public int? TipoDocumentoIID { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class Utente {
        [DataMember] public string App { get; set; }
        [DataMember] public string Cognome { get; set; }
        /// <summary>
        /// Not nullable, unlike DataScadenza, so an Utente built without a birth date sends
        /// DateTime.MinValue.
        /// </summary>
        [DataMember] public System.DateTime DataDiNascita { get; set; }
        [DataMember] public System.DateTime? DataScadenza { get; set; }
        [DataMember] public string Device { get; set; }
        [DataMember] public string Email { get; set; }
        /// <summary>
        /// Upper-case ID, like NumeroEmergenza.ID. Its wire name differs from the Id used
        /// elsewhere.
        /// </summary>
        [DataMember] public int ID { get; set; }
        [DataMember] public string Imei { get; set; }
        [DataMember] public string Nome { get; set; }
        [DataMember] public string Numero { get; set; }
        [DataMember] public string Sesso { get; set; }
        [DataMember] public string Token { get; set; }
    }

    [DataContract(Namespace="http://schemas.datacontract.org/2004/07/AreaPersonale.Dto")]
    public partial class InfoUtili {
        /// <summary>
        /// Every member of InfoUtili is a string, so this type does no parsing or typing of the
        /// values it carries.
        /// </summary>
        [DataMember] public string Continente { get; set; }
        [DataMember] public string Documento { get; set; }
        [DataMember] public string Donna { get; set; }
        [DataMember] public string Elettricita { get; set; }
        [DataMember] public string GuidaComportamento { get; set; }
        [DataMember] public string Paese { get; set; }
        [DataMember] public string RischioGenerale { get; set; }
        [DataMember] public string RischioSalute { get; set; }
        [DataMember] public string Vaccino { get; set; }
        [DataMember] public string Valigia { get; set; }
    }
}
