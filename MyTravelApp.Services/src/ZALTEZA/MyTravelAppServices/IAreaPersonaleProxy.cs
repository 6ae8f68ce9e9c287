#pragma warning disable 1591

namespace MyTravelApp.Services.ZALTEZA.MyTravelAppServices {
    
    
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="ZALTEZA.MyTravelAppServices.IAreaPersonaleProxy")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IAreaPersonaleProxy {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAreaPersonaleProxy/GetNazioni", ReplyAction="http://tempuri.org/IAreaPersonaleProxy/GetNazioniResponse")]
        System.IAsyncResult BeginGetNazioni(NazioneInDto inDto, System.AsyncCallback callback, object asyncState);
        
        NazioneOutDto EndGetNazioni(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAreaPersonaleProxy/GetTipiDocumento", ReplyAction="http://tempuri.org/IAreaPersonaleProxy/GetTipiDocumentoResponse")]
        System.IAsyncResult BeginGetTipiDocumento(TipoDocumentoInDto inDto, System.AsyncCallback callback, object asyncState);
        
        TipoDocumentoOutDto EndGetTipiDocumento(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAreaPersonaleProxy/GetVaccinazioni", ReplyAction="http://tempuri.org/IAreaPersonaleProxy/GetVaccinazioniResponse")]
        System.IAsyncResult BeginGetVaccinazioni(VaccinazioneInDto inDto, System.AsyncCallback callback, object asyncState);
        
        VaccinazioneOutDto EndGetVaccinazioni(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAreaPersonaleProxy/GetVaccinazioniNazione", ReplyAction="http://tempuri.org/IAreaPersonaleProxy/GetVaccinazioniNazioneResponse")]
        System.IAsyncResult BeginGetVaccinazioniNazione(VaccinazioneInDto inDto, System.AsyncCallback callback, object asyncState);
        
        VaccinazioneOutDto EndGetVaccinazioniNazione(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAreaPersonaleProxy/GetAmbasciate", ReplyAction="http://tempuri.org/IAreaPersonaleProxy/GetAmbasciateResponse")]
        System.IAsyncResult BeginGetAmbasciate(AmbasciataInDto inDto, System.AsyncCallback callback, object asyncState);
        
        AmbasciataOutDto EndGetAmbasciate(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAreaPersonaleProxy/GetNumeriEmergenza", ReplyAction="http://tempuri.org/IAreaPersonaleProxy/GetNumeriEmergenzaResponse")]
        System.IAsyncResult BeginGetNumeriEmergenza(NumeroEmergenzaInDto inDto, System.AsyncCallback callback, object asyncState);
        
        NumeroEmergenzaOutDto EndGetNumeriEmergenza(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAreaPersonaleProxy/GetValute", ReplyAction="http://tempuri.org/IAreaPersonaleProxy/GetValuteResponse")]
        System.IAsyncResult BeginGetValute(ValutaInDto inDto, System.AsyncCallback callback, object asyncState);
        
        ValutaOutDto EndGetValute(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAreaPersonaleProxy/GetTipiInfoMedica", ReplyAction="http://tempuri.org/IAreaPersonaleProxy/GetTipiInfoMedicaResponse")]
        System.IAsyncResult BeginGetTipiInfoMedica(TipoInfoMedicaInDto inDto, System.AsyncCallback callback, object asyncState);
        
        TipoInfoMedicaOutDto EndGetTipiInfoMedica(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAreaPersonaleProxy/GetDocumenti", ReplyAction="http://tempuri.org/IAreaPersonaleProxy/GetDocumentiResponse")]
        System.IAsyncResult BeginGetDocumenti(DocumentoInDto inDto, System.AsyncCallback callback, object asyncState);
        
        DocumentoOutDto EndGetDocumenti(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAreaPersonaleProxy/GetDocumento", ReplyAction="http://tempuri.org/IAreaPersonaleProxy/GetDocumentoResponse")]
        System.IAsyncResult BeginGetDocumento(DocumentoInDto inDto, System.AsyncCallback callback, object asyncState);
        
        DocumentoOutDto EndGetDocumento(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAreaPersonaleProxy/GetUtente", ReplyAction="http://tempuri.org/IAreaPersonaleProxy/GetUtenteResponse")]
        System.IAsyncResult BeginGetUtente(UtenteInDto inDto, System.AsyncCallback callback, object asyncState);
        
        UtenteOutDto EndGetUtente(System.IAsyncResult result);
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://tempuri.org/IAreaPersonaleProxy/GetInfoUtili", ReplyAction="http://tempuri.org/IAreaPersonaleProxy/GetInfoUtiliResponse")]
        System.IAsyncResult BeginGetInfoUtili(InfoUtiliInDto inDto, System.AsyncCallback callback, object asyncState);
        
        InfoUtiliOutDto EndGetInfoUtili(System.IAsyncResult result);
    }
}

#pragma warning restore 1591
