namespace MyTravelApp.Services.ZALTEZA.MyTravelAppServices {
    
    
    /// <summary>
    /// Client proxy that implements the <see cref="IAreaPersonaleProxy"/> service contract.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class AreaPersonaleProxyClient : System.ServiceModel.ClientBase<IAreaPersonaleProxy>, IAreaPersonaleProxy {
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate onBeginGetNazioniDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate onEndGetNazioniDelegate;
        
        private System.Threading.SendOrPostCallback onGetNazioniCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate onBeginGetTipiDocumentoDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate onEndGetTipiDocumentoDelegate;
        
        private System.Threading.SendOrPostCallback onGetTipiDocumentoCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate onBeginGetVaccinazioniDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate onEndGetVaccinazioniDelegate;
        
        private System.Threading.SendOrPostCallback onGetVaccinazioniCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate onBeginGetVaccinazioniNazioneDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate onEndGetVaccinazioniNazioneDelegate;
        
        private System.Threading.SendOrPostCallback onGetVaccinazioniNazioneCompletedDelegate;

        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate onBeginGetAmbasciateDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate onEndGetAmbasciateDelegate;
        
        private System.Threading.SendOrPostCallback onGetAmbasciateCompletedDelegate;

        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate onBeginGetNumeriEmergenzaDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate onEndGetNumeriEmergenzaDelegate;
        
        private System.Threading.SendOrPostCallback onGetNumeriEmergenzaCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate onBeginGetValuteDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate onEndGetValuteDelegate;
        
        private System.Threading.SendOrPostCallback onGetValuteCompletedDelegate;

        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate onBeginGetTipiInfoMedicaDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate onEndGetTipiInfoMedicaDelegate;
        
        private System.Threading.SendOrPostCallback onGetTipiInfoMedicaCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate onBeginGetDocumentiDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate onEndGetDocumentiDelegate;
        
        private System.Threading.SendOrPostCallback onGetDocumentiCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate onBeginGetDocumentoDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate onEndGetDocumentoDelegate;
        
        private System.Threading.SendOrPostCallback onGetDocumentoCompletedDelegate;

        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate onBeginGetUtenteDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate onEndGetUtenteDelegate;
        
        private System.Threading.SendOrPostCallback onGetUtenteCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate onBeginGetInfoUtiliDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate onEndGetInfoUtiliDelegate;
        
        private System.Threading.SendOrPostCallback onGetInfoUtiliCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate onBeginOpenDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate onEndOpenDelegate;
        
        private System.Threading.SendOrPostCallback onOpenCompletedDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate onBeginCloseDelegate;
        
        private System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate onEndCloseDelegate;
        
        private System.Threading.SendOrPostCallback onCloseCompletedDelegate;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AreaPersonaleProxyClient"/> class.
        /// </summary>
        public AreaPersonaleProxyClient() : 
                base(AreaPersonaleProxyClient.GetDefaultBinding(), AreaPersonaleProxyClient.GetDefaultEndpointAddress()) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AreaPersonaleProxyClient"/> class.
        /// </summary>
        /// <param name="endpointConfiguration">The endpoint configuration.</param>
        public AreaPersonaleProxyClient(EndpointConfiguration endpointConfiguration) : 
                base(AreaPersonaleProxyClient.GetBindingForEndpoint(endpointConfiguration), AreaPersonaleProxyClient.GetEndpointAddress(endpointConfiguration)) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AreaPersonaleProxyClient"/> class.
        /// </summary>
        /// <param name="endpointConfiguration">The endpoint configuration.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public AreaPersonaleProxyClient(EndpointConfiguration endpointConfiguration, string remoteAddress) : 
                base(AreaPersonaleProxyClient.GetBindingForEndpoint(endpointConfiguration), new System.ServiceModel.EndpointAddress(remoteAddress)) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AreaPersonaleProxyClient"/> class.
        /// </summary>
        /// <param name="endpointConfiguration">The endpoint configuration.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public AreaPersonaleProxyClient(EndpointConfiguration endpointConfiguration, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(AreaPersonaleProxyClient.GetBindingForEndpoint(endpointConfiguration), remoteAddress) {
        }
        
        /// <summary>
        /// Initializes a new instance of the <see cref="AreaPersonaleProxyClient"/> class.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public AreaPersonaleProxyClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public System.Net.CookieContainer CookieContainer {
            get {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    return httpCookieContainerManager.CookieContainer;
                }
                else {
                    return null;
                }
            }
            set {
                System.ServiceModel.Channels.IHttpCookieContainerManager httpCookieContainerManager = this.InnerChannel.GetProperty<System.ServiceModel.Channels.IHttpCookieContainerManager>();
                if ((httpCookieContainerManager != null)) {
                    httpCookieContainerManager.CookieContainer = value;
                }
                else {
                    throw new System.InvalidOperationException("Unable to set the CookieContainer. Please make sure the binding contains an HttpC" +
                            "ookieContainerBindingElement.");
                }
            }
        }
        
        /// <summary>
        /// Occurs when the GetNazioni operation completes.
        /// </summary>
        public event System.EventHandler<GetNazioniCompletedEventArgs> GetNazioniCompleted;
        
        /// <summary>
        /// Occurs when the GetTipiDocumento operation completes.
        /// </summary>
        public event System.EventHandler<GetTipiDocumentoCompletedEventArgs> GetTipiDocumentoCompleted;
        
        /// <summary>
        /// Occurs when the GetVaccinazioni operation completes.
        /// </summary>
        public event System.EventHandler<GetVaccinazioniCompletedEventArgs> GetVaccinazioniCompleted;
        
        /// <summary>
        /// Occurs when the GetVaccinazioniNazione operation completes.
        /// </summary>
        public event System.EventHandler<GetVaccinazioniNazioneCompletedEventArgs> GetVaccinazioniNazioneCompleted;
        
        /// <summary>
        /// Occurs when the GetAmbasciate operation completes.
        /// </summary>
        public event System.EventHandler<GetAmbasciateCompletedEventArgs> GetAmbasciateCompleted;
        
        /// <summary>
        /// Occurs when the GetNumeriEmergenza operation completes.
        /// </summary>
        public event System.EventHandler<GetNumeriEmergenzaCompletedEventArgs> GetNumeriEmergenzaCompleted;
        
        /// <summary>
        /// Occurs when the GetValute operation completes.
        /// </summary>
        public event System.EventHandler<GetValuteCompletedEventArgs> GetValuteCompleted;
        
        /// <summary>
        /// Occurs when the GetTipiInfoMedica operation completes.
        /// </summary>
        public event System.EventHandler<GetTipiInfoMedicaCompletedEventArgs> GetTipiInfoMedicaCompleted;
        
        /// <summary>
        /// Occurs when the GetDocumenti operation completes.
        /// </summary>
        public event System.EventHandler<GetDocumentiCompletedEventArgs> GetDocumentiCompleted;
        
        /// <summary>
        /// Occurs when the GetDocumento operation completes.
        /// </summary>
        public event System.EventHandler<GetDocumentoCompletedEventArgs> GetDocumentoCompleted;
        
        /// <summary>
        /// Occurs when the GetUtente operation completes.
        /// </summary>
        public event System.EventHandler<GetUtenteCompletedEventArgs> GetUtenteCompleted;
        
        /// <summary>
        /// Occurs when the GetInfoUtili operation completes.
        /// </summary>
        public event System.EventHandler<GetInfoUtiliCompletedEventArgs> GetInfoUtiliCompleted;
        
        /// <summary>
        /// Occurs when the Open operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> OpenCompleted;
        
        /// <summary>
        /// Occurs when the Close operation completes.
        /// </summary>
        public event System.EventHandler<System.ComponentModel.AsyncCompletedEventArgs> CloseCompleted;
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.BeginGetNazioni"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IAreaPersonaleProxy.BeginGetNazioni(NazioneInDto inDto, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNazioni(inDto, callback, asyncState);
        }

        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.EndGetNazioni"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NazioneOutDto IAreaPersonaleProxy.EndGetNazioni(System.IAsyncResult result) {
            return base.Channel.EndGetNazioni(result);
        }
        
        private System.IAsyncResult OnBeginGetNazioni(object[] inValues, System.AsyncCallback callback, object asyncState) {
            NazioneInDto inDto = ((NazioneInDto)(inValues[0]));
            return ((IAreaPersonaleProxy)(this)).BeginGetNazioni(inDto, callback, asyncState);
        }
        
        private object[] OnEndGetNazioni(System.IAsyncResult result) {
            NazioneOutDto retVal = ((IAreaPersonaleProxy)(this)).EndGetNazioni(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetNazioniCompleted(object state) {
            if ((this.GetNazioniCompleted != null)) {
                System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs)(state));
                this.GetNazioniCompleted(this, new GetNazioniCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }

        /// <summary>
        /// Async implementation of the <see cref="IAreaPersonaleProxy.GetNazioni"/> operation.
        /// </summary>
        public void GetNazioniAsync(NazioneInDto inDto) {
            this.GetNazioniAsync(inDto, null);
        }

        public void GetNazioniAsync(NazioneInDto inDto, object userState) {
            if ((this.onBeginGetNazioniDelegate == null)) {
                this.onBeginGetNazioniDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate(this.OnBeginGetNazioni);
            }
            if ((this.onEndGetNazioniDelegate == null)) {
                this.onEndGetNazioniDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate(this.OnEndGetNazioni);
            }
            if ((this.onGetNazioniCompletedDelegate == null)) {
                this.onGetNazioniCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNazioniCompleted);
            }
            base.InvokeAsync(this.onBeginGetNazioniDelegate, new object[] {
                        inDto}, this.onEndGetNazioniDelegate, this.onGetNazioniCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.BeginGetTipiDocumento"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IAreaPersonaleProxy.BeginGetTipiDocumento(TipoDocumentoInDto inDto, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTipiDocumento(inDto, callback, asyncState);
        }
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.EndGetTipiDocumento"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TipoDocumentoOutDto IAreaPersonaleProxy.EndGetTipiDocumento(System.IAsyncResult result) {
            return base.Channel.EndGetTipiDocumento(result);
        }
        
        private System.IAsyncResult OnBeginGetTipiDocumento(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TipoDocumentoInDto inDto = ((TipoDocumentoInDto)(inValues[0]));
            return ((IAreaPersonaleProxy)(this)).BeginGetTipiDocumento(inDto, callback, asyncState);
        }
        
        private object[] OnEndGetTipiDocumento(System.IAsyncResult result) {
            TipoDocumentoOutDto retVal = ((IAreaPersonaleProxy)(this)).EndGetTipiDocumento(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTipiDocumentoCompleted(object state) {
            if ((this.GetTipiDocumentoCompleted != null)) {
                System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTipiDocumentoCompleted(this, new GetTipiDocumentoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Async implementation of the <see cref="IAreaPersonaleProxy.GetTipiDocumento"/> operation.
        /// </summary>
        public void GetTipiDocumentoAsync(TipoDocumentoInDto inDto) {
            this.GetTipiDocumentoAsync(inDto, null);
        }
        
        public void GetTipiDocumentoAsync(TipoDocumentoInDto inDto, object userState) {
            if ((this.onBeginGetTipiDocumentoDelegate == null)) {
                this.onBeginGetTipiDocumentoDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate(this.OnBeginGetTipiDocumento);
            }
            if ((this.onEndGetTipiDocumentoDelegate == null)) {
                this.onEndGetTipiDocumentoDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate(this.OnEndGetTipiDocumento);
            }
            if ((this.onGetTipiDocumentoCompletedDelegate == null)) {
                this.onGetTipiDocumentoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTipiDocumentoCompleted);
            }
            base.InvokeAsync(this.onBeginGetTipiDocumentoDelegate, new object[] {
                        inDto}, this.onEndGetTipiDocumentoDelegate, this.onGetTipiDocumentoCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.BeginGetVaccinazioni"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IAreaPersonaleProxy.BeginGetVaccinazioni(VaccinazioneInDto inDto, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVaccinazioni(inDto, callback, asyncState);
        }
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.EndGetVaccinazioni"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VaccinazioneOutDto IAreaPersonaleProxy.EndGetVaccinazioni(System.IAsyncResult result) {
            return base.Channel.EndGetVaccinazioni(result);
        }
        
        private System.IAsyncResult OnBeginGetVaccinazioni(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VaccinazioneInDto inDto = ((VaccinazioneInDto)(inValues[0]));
            return ((IAreaPersonaleProxy)(this)).BeginGetVaccinazioni(inDto, callback, asyncState);
        }
        
        private object[] OnEndGetVaccinazioni(System.IAsyncResult result) {
            VaccinazioneOutDto retVal = ((IAreaPersonaleProxy)(this)).EndGetVaccinazioni(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetVaccinazioniCompleted(object state) {
            if ((this.GetVaccinazioniCompleted != null)) {
                System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs)(state));
                this.GetVaccinazioniCompleted(this, new GetVaccinazioniCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Async implementation of the <see cref="IAreaPersonaleProxy.GetVaccinazioni"/> operation.
        /// </summary>
        public void GetVaccinazioniAsync(VaccinazioneInDto inDto) {
            this.GetVaccinazioniAsync(inDto, null);
        }
        
        public void GetVaccinazioniAsync(VaccinazioneInDto inDto, object userState) {
            if ((this.onBeginGetVaccinazioniDelegate == null)) {
                this.onBeginGetVaccinazioniDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate(this.OnBeginGetVaccinazioni);
            }
            if ((this.onEndGetVaccinazioniDelegate == null)) {
                this.onEndGetVaccinazioniDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate(this.OnEndGetVaccinazioni);
            }
            if ((this.onGetVaccinazioniCompletedDelegate == null)) {
                this.onGetVaccinazioniCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetVaccinazioniCompleted);
            }
            base.InvokeAsync(this.onBeginGetVaccinazioniDelegate, new object[] {
                        inDto}, this.onEndGetVaccinazioniDelegate, this.onGetVaccinazioniCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.BeginGetVaccinazioniNazione"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IAreaPersonaleProxy.BeginGetVaccinazioniNazione(VaccinazioneInDto inDto, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetVaccinazioniNazione(inDto, callback, asyncState);
        }
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.EndGetVaccinazioniNazione"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        VaccinazioneOutDto IAreaPersonaleProxy.EndGetVaccinazioniNazione(System.IAsyncResult result) {
            return base.Channel.EndGetVaccinazioniNazione(result);
        }
        
        private System.IAsyncResult OnBeginGetVaccinazioniNazione(object[] inValues, System.AsyncCallback callback, object asyncState) {
            VaccinazioneInDto inDto = ((VaccinazioneInDto)(inValues[0]));
            return ((IAreaPersonaleProxy)(this)).BeginGetVaccinazioniNazione(inDto, callback, asyncState);
        }
        
        private object[] OnEndGetVaccinazioniNazione(System.IAsyncResult result) {
            VaccinazioneOutDto retVal = ((IAreaPersonaleProxy)(this)).EndGetVaccinazioniNazione(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetVaccinazioniNazioneCompleted(object state) {
            if ((this.GetVaccinazioniNazioneCompleted != null)) {
                System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs)(state));
                this.GetVaccinazioniNazioneCompleted(this, new GetVaccinazioniNazioneCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Async implementation of the <see cref="IAreaPersonaleProxy.GetVaccinazioniNazione"/> operation.
        /// </summary>
        public void GetVaccinazioniNazioneAsync(VaccinazioneInDto inDto) {
            this.GetVaccinazioniNazioneAsync(inDto, null);
        }
        
        public void GetVaccinazioniNazioneAsync(VaccinazioneInDto inDto, object userState) {
            if ((this.onBeginGetVaccinazioniNazioneDelegate == null)) {
                this.onBeginGetVaccinazioniNazioneDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate(this.OnBeginGetVaccinazioniNazione);
            }
            if ((this.onEndGetVaccinazioniNazioneDelegate == null)) {
                this.onEndGetVaccinazioniNazioneDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate(this.OnEndGetVaccinazioniNazione);
            }
            if ((this.onGetVaccinazioniNazioneCompletedDelegate == null)) {
                this.onGetVaccinazioniNazioneCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetVaccinazioniNazioneCompleted);
            }
            base.InvokeAsync(this.onBeginGetVaccinazioniNazioneDelegate, new object[] {
                        inDto}, this.onEndGetVaccinazioniNazioneDelegate, this.onGetVaccinazioniNazioneCompletedDelegate, userState);
        }

        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.BeginGetAmbasciate"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IAreaPersonaleProxy.BeginGetAmbasciate(AmbasciataInDto inDto, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetAmbasciate(inDto, callback, asyncState);
        }
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.EndGetAmbasciate"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        AmbasciataOutDto IAreaPersonaleProxy.EndGetAmbasciate(System.IAsyncResult result) {
            return base.Channel.EndGetAmbasciate(result);
        }
        
        private System.IAsyncResult OnBeginGetAmbasciate(object[] inValues, System.AsyncCallback callback, object asyncState) {
            AmbasciataInDto inDto = ((AmbasciataInDto)(inValues[0]));
            return ((IAreaPersonaleProxy)(this)).BeginGetAmbasciate(inDto, callback, asyncState);
        }
        
        private object[] OnEndGetAmbasciate(System.IAsyncResult result) {
            AmbasciataOutDto retVal = ((IAreaPersonaleProxy)(this)).EndGetAmbasciate(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetAmbasciateCompleted(object state) {
            if ((this.GetAmbasciateCompleted != null)) {
                System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs)(state));
                this.GetAmbasciateCompleted(this, new GetAmbasciateCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Async implementation of the <see cref="IAreaPersonaleProxy.GetAmbasciate"/> operation.
        /// </summary>
        public void GetAmbasciateAsync(AmbasciataInDto inDto) {
            this.GetAmbasciateAsync(inDto, null);
        }
        
        public void GetAmbasciateAsync(AmbasciataInDto inDto, object userState) {
            if ((this.onBeginGetAmbasciateDelegate == null)) {
                this.onBeginGetAmbasciateDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate(this.OnBeginGetAmbasciate);
            }
            if ((this.onEndGetAmbasciateDelegate == null)) {
                this.onEndGetAmbasciateDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate(this.OnEndGetAmbasciate);
            }
            if ((this.onGetAmbasciateCompletedDelegate == null)) {
                this.onGetAmbasciateCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetAmbasciateCompleted);
            }
            base.InvokeAsync(this.onBeginGetAmbasciateDelegate, new object[] {
                        inDto}, this.onEndGetAmbasciateDelegate, this.onGetAmbasciateCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.BeginGetNumeriEmergenza"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IAreaPersonaleProxy.BeginGetNumeriEmergenza(NumeroEmergenzaInDto inDto, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetNumeriEmergenza(inDto, callback, asyncState);
        }
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.EndGetNumeriEmergenza"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        NumeroEmergenzaOutDto IAreaPersonaleProxy.EndGetNumeriEmergenza(System.IAsyncResult result) {
            return base.Channel.EndGetNumeriEmergenza(result);
        }
        
        private System.IAsyncResult OnBeginGetNumeriEmergenza(object[] inValues, System.AsyncCallback callback, object asyncState) {
            NumeroEmergenzaInDto inDto = ((NumeroEmergenzaInDto)(inValues[0]));
            return ((IAreaPersonaleProxy)(this)).BeginGetNumeriEmergenza(inDto, callback, asyncState);
        }
        
        private object[] OnEndGetNumeriEmergenza(System.IAsyncResult result) {
            NumeroEmergenzaOutDto retVal = ((IAreaPersonaleProxy)(this)).EndGetNumeriEmergenza(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetNumeriEmergenzaCompleted(object state) {
            if ((this.GetNumeriEmergenzaCompleted != null)) {
                System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs)(state));
                this.GetNumeriEmergenzaCompleted(this, new GetNumeriEmergenzaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Async implementation of the <see cref="IAreaPersonaleProxy.GetNumeriEmergenza"/> operation.
        /// </summary>
        public void GetNumeriEmergenzaAsync(NumeroEmergenzaInDto inDto) {
            this.GetNumeriEmergenzaAsync(inDto, null);
        }
        
        public void GetNumeriEmergenzaAsync(NumeroEmergenzaInDto inDto, object userState) {
            if ((this.onBeginGetNumeriEmergenzaDelegate == null)) {
                this.onBeginGetNumeriEmergenzaDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate(this.OnBeginGetNumeriEmergenza);
            }
            if ((this.onEndGetNumeriEmergenzaDelegate == null)) {
                this.onEndGetNumeriEmergenzaDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate(this.OnEndGetNumeriEmergenza);
            }
            if ((this.onGetNumeriEmergenzaCompletedDelegate == null)) {
                this.onGetNumeriEmergenzaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetNumeriEmergenzaCompleted);
            }
            base.InvokeAsync(this.onBeginGetNumeriEmergenzaDelegate, new object[] {
                        inDto}, this.onEndGetNumeriEmergenzaDelegate, this.onGetNumeriEmergenzaCompletedDelegate, userState);
        }

        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.BeginGetValute"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IAreaPersonaleProxy.BeginGetValute(ValutaInDto inDto, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetValute(inDto, callback, asyncState);
        }
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.EndGetValute"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ValutaOutDto IAreaPersonaleProxy.EndGetValute(System.IAsyncResult result) {
            return base.Channel.EndGetValute(result);
        }
        
        private System.IAsyncResult OnBeginGetValute(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ValutaInDto inDto = ((ValutaInDto)(inValues[0]));
            return ((IAreaPersonaleProxy)(this)).BeginGetValute(inDto, callback, asyncState);
        }
        
        private object[] OnEndGetValute(System.IAsyncResult result) {
            ValutaOutDto retVal = ((IAreaPersonaleProxy)(this)).EndGetValute(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetValuteCompleted(object state) {
            if ((this.GetValuteCompleted != null)) {
                System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs)(state));
                this.GetValuteCompleted(this, new GetValuteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Async implementation of the <see cref="IAreaPersonaleProxy.GetValute"/> operation.
        /// </summary>
        public void GetValuteAsync(ValutaInDto inDto) {
            this.GetValuteAsync(inDto, null);
        }
        
        public void GetValuteAsync(ValutaInDto inDto, object userState) {
            if ((this.onBeginGetValuteDelegate == null)) {
                this.onBeginGetValuteDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate(this.OnBeginGetValute);
            }
            if ((this.onEndGetValuteDelegate == null)) {
                this.onEndGetValuteDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate(this.OnEndGetValute);
            }
            if ((this.onGetValuteCompletedDelegate == null)) {
                this.onGetValuteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetValuteCompleted);
            }
            base.InvokeAsync(this.onBeginGetValuteDelegate, new object[] {
                        inDto}, this.onEndGetValuteDelegate, this.onGetValuteCompletedDelegate, userState);
        }

        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.BeginGetTipiInfoMedica"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IAreaPersonaleProxy.BeginGetTipiInfoMedica(TipoInfoMedicaInDto inDto, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetTipiInfoMedica(inDto, callback, asyncState);
        }
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.EndGetTipiInfoMedica"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        TipoInfoMedicaOutDto IAreaPersonaleProxy.EndGetTipiInfoMedica(System.IAsyncResult result) {
            return base.Channel.EndGetTipiInfoMedica(result);
        }
        
        private System.IAsyncResult OnBeginGetTipiInfoMedica(object[] inValues, System.AsyncCallback callback, object asyncState) {
            TipoInfoMedicaInDto inDto = ((TipoInfoMedicaInDto)(inValues[0]));
            return ((IAreaPersonaleProxy)(this)).BeginGetTipiInfoMedica(inDto, callback, asyncState);
        }
        
        private object[] OnEndGetTipiInfoMedica(System.IAsyncResult result) {
            TipoInfoMedicaOutDto retVal = ((IAreaPersonaleProxy)(this)).EndGetTipiInfoMedica(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetTipiInfoMedicaCompleted(object state) {
            if ((this.GetTipiInfoMedicaCompleted != null)) {
                System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs)(state));
                this.GetTipiInfoMedicaCompleted(this, new GetTipiInfoMedicaCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Async implementation of the <see cref="IAreaPersonaleProxy.GetTipiInfoMedica"/> operation.
        /// </summary>
        public void GetTipiInfoMedicaAsync(TipoInfoMedicaInDto inDto) {
            this.GetTipiInfoMedicaAsync(inDto, null);
        }
        
        public void GetTipiInfoMedicaAsync(TipoInfoMedicaInDto inDto, object userState) {
            if ((this.onBeginGetTipiInfoMedicaDelegate == null)) {
                this.onBeginGetTipiInfoMedicaDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate(this.OnBeginGetTipiInfoMedica);
            }
            if ((this.onEndGetTipiInfoMedicaDelegate == null)) {
                this.onEndGetTipiInfoMedicaDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate(this.OnEndGetTipiInfoMedica);
            }
            if ((this.onGetTipiInfoMedicaCompletedDelegate == null)) {
                this.onGetTipiInfoMedicaCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetTipiInfoMedicaCompleted);
            }
            base.InvokeAsync(this.onBeginGetTipiInfoMedicaDelegate, new object[] {
                        inDto}, this.onEndGetTipiInfoMedicaDelegate, this.onGetTipiInfoMedicaCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.BeginGetDocumenti"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IAreaPersonaleProxy.BeginGetDocumenti(DocumentoInDto inDto, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDocumenti(inDto, callback, asyncState);
        }
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.EndGetDocumenti"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DocumentoOutDto IAreaPersonaleProxy.EndGetDocumenti(System.IAsyncResult result) {
            return base.Channel.EndGetDocumenti(result);
        }
        
        private System.IAsyncResult OnBeginGetDocumenti(object[] inValues, System.AsyncCallback callback, object asyncState) {
            DocumentoInDto inDto = ((DocumentoInDto)(inValues[0]));
            return ((IAreaPersonaleProxy)(this)).BeginGetDocumenti(inDto, callback, asyncState);
        }
        
        private object[] OnEndGetDocumenti(System.IAsyncResult result) {
            DocumentoOutDto retVal = ((IAreaPersonaleProxy)(this)).EndGetDocumenti(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDocumentiCompleted(object state) {
            if ((this.GetDocumentiCompleted != null)) {
                System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDocumentiCompleted(this, new GetDocumentiCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Async implementation of the <see cref="IAreaPersonaleProxy.GetDocumenti"/> operation.
        /// </summary>
        public void GetDocumentiAsync(DocumentoInDto inDto) {
            this.GetDocumentiAsync(inDto, null);
        }
        
        public void GetDocumentiAsync(DocumentoInDto inDto, object userState) {
            if ((this.onBeginGetDocumentiDelegate == null)) {
                this.onBeginGetDocumentiDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate(this.OnBeginGetDocumenti);
            }
            if ((this.onEndGetDocumentiDelegate == null)) {
                this.onEndGetDocumentiDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate(this.OnEndGetDocumenti);
            }
            if ((this.onGetDocumentiCompletedDelegate == null)) {
                this.onGetDocumentiCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDocumentiCompleted);
            }
            base.InvokeAsync(this.onBeginGetDocumentiDelegate, new object[] {
                        inDto}, this.onEndGetDocumentiDelegate, this.onGetDocumentiCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.BeginGetDocumento"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IAreaPersonaleProxy.BeginGetDocumento(DocumentoInDto inDto, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetDocumento(inDto, callback, asyncState);
        }
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.EndGetDocumento"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        DocumentoOutDto IAreaPersonaleProxy.EndGetDocumento(System.IAsyncResult result) {
            return base.Channel.EndGetDocumento(result);
        }
        
        private System.IAsyncResult OnBeginGetDocumento(object[] inValues, System.AsyncCallback callback, object asyncState) {
            DocumentoInDto inDto = ((DocumentoInDto)(inValues[0]));
            return ((IAreaPersonaleProxy)(this)).BeginGetDocumento(inDto, callback, asyncState);
        }
        
        private object[] OnEndGetDocumento(System.IAsyncResult result) {
            DocumentoOutDto retVal = ((IAreaPersonaleProxy)(this)).EndGetDocumento(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetDocumentoCompleted(object state) {
            if ((this.GetDocumentoCompleted != null)) {
                System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs)(state));
                this.GetDocumentoCompleted(this, new GetDocumentoCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Async implementation of the <see cref="IAreaPersonaleProxy.GetDocumento"/> operation.
        /// </summary>
        public void GetDocumentoAsync(DocumentoInDto inDto) {
            this.GetDocumentoAsync(inDto, null);
        }
        
        public void GetDocumentoAsync(DocumentoInDto inDto, object userState) {
            if ((this.onBeginGetDocumentoDelegate == null)) {
                this.onBeginGetDocumentoDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate(this.OnBeginGetDocumento);
            }
            if ((this.onEndGetDocumentoDelegate == null)) {
                this.onEndGetDocumentoDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate(this.OnEndGetDocumento);
            }
            if ((this.onGetDocumentoCompletedDelegate == null)) {
                this.onGetDocumentoCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetDocumentoCompleted);
            }
            base.InvokeAsync(this.onBeginGetDocumentoDelegate, new object[] {
                        inDto}, this.onEndGetDocumentoDelegate, this.onGetDocumentoCompletedDelegate, userState);
        }

        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.BeginGetUtente"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IAreaPersonaleProxy.BeginGetUtente(UtenteInDto inDto, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetUtente(inDto, callback, asyncState);
        }
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.EndGetUtente"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        UtenteOutDto IAreaPersonaleProxy.EndGetUtente(System.IAsyncResult result) {
            return base.Channel.EndGetUtente(result);
        }
        
        private System.IAsyncResult OnBeginGetUtente(object[] inValues, System.AsyncCallback callback, object asyncState) {
            UtenteInDto inDto = ((UtenteInDto)(inValues[0]));
            return ((IAreaPersonaleProxy)(this)).BeginGetUtente(inDto, callback, asyncState);
        }
        
        private object[] OnEndGetUtente(System.IAsyncResult result) {
            UtenteOutDto retVal = ((IAreaPersonaleProxy)(this)).EndGetUtente(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetUtenteCompleted(object state) {
            if ((this.GetUtenteCompleted != null)) {
                System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs)(state));
                this.GetUtenteCompleted(this, new GetUtenteCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Async implementation of the <see cref="IAreaPersonaleProxy.GetUtente"/> operation.
        /// </summary>
        public void GetUtenteAsync(UtenteInDto inDto) {
            this.GetUtenteAsync(inDto, null);
        }
        
        public void GetUtenteAsync(UtenteInDto inDto, object userState) {
            if ((this.onBeginGetUtenteDelegate == null)) {
                this.onBeginGetUtenteDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate(this.OnBeginGetUtente);
            }
            if ((this.onEndGetUtenteDelegate == null)) {
                this.onEndGetUtenteDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate(this.OnEndGetUtente);
            }
            if ((this.onGetUtenteCompletedDelegate == null)) {
                this.onGetUtenteCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetUtenteCompleted);
            }
            base.InvokeAsync(this.onBeginGetUtenteDelegate, new object[] {
                        inDto}, this.onEndGetUtenteDelegate, this.onGetUtenteCompletedDelegate, userState);
        }
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.BeginGetInfoUtili"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IAreaPersonaleProxy.BeginGetInfoUtili(InfoUtiliInDto inDto, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginGetInfoUtili(inDto, callback, asyncState);
        }
        
        /// <summary>
        /// Implementation of the <see cref="IAreaPersonaleProxy.EndGetInfoUtili"/> operation.
        /// </summary>
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        InfoUtiliOutDto IAreaPersonaleProxy.EndGetInfoUtili(System.IAsyncResult result) {
            return base.Channel.EndGetInfoUtili(result);
        }
        
        private System.IAsyncResult OnBeginGetInfoUtili(object[] inValues, System.AsyncCallback callback, object asyncState) {
            InfoUtiliInDto inDto = ((InfoUtiliInDto)(inValues[0]));
            return ((IAreaPersonaleProxy)(this)).BeginGetInfoUtili(inDto, callback, asyncState);
        }
        
        private object[] OnEndGetInfoUtili(System.IAsyncResult result) {
            InfoUtiliOutDto retVal = ((IAreaPersonaleProxy)(this)).EndGetInfoUtili(result);
            return new object[] {
                    retVal};
        }
        
        private void OnGetInfoUtiliCompleted(object state) {
            if ((this.GetInfoUtiliCompleted != null)) {
                System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs)(state));
                this.GetInfoUtiliCompleted(this, new GetInfoUtiliCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Async implementation of the <see cref="IAreaPersonaleProxy.GetInfoUtili"/> operation.
        /// </summary>
        public void GetInfoUtiliAsync(InfoUtiliInDto inDto) {
            this.GetInfoUtiliAsync(inDto, null);
        }
        
        public void GetInfoUtiliAsync(InfoUtiliInDto inDto, object userState) {
            if ((this.onBeginGetInfoUtiliDelegate == null)) {
                this.onBeginGetInfoUtiliDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate(this.OnBeginGetInfoUtili);
            }
            if ((this.onEndGetInfoUtiliDelegate == null)) {
                this.onEndGetInfoUtiliDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate(this.OnEndGetInfoUtili);
            }
            if ((this.onGetInfoUtiliCompletedDelegate == null)) {
                this.onGetInfoUtiliCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnGetInfoUtiliCompleted);
            }
            base.InvokeAsync(this.onBeginGetInfoUtiliDelegate, new object[] {
                        inDto}, this.onEndGetInfoUtiliDelegate, this.onGetInfoUtiliCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginOpen(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginOpen(callback, asyncState);
        }
        
        private object[] OnEndOpen(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndOpen(result);
            return null;
        }
        
        private void OnOpenCompleted(object state) {
            if ((this.OpenCompleted != null)) {
                System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs)(state));
                this.OpenCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Async implementation of the <see cref="ICommunicationObject.Open"/> operation.
        /// </summary>
        public void OpenAsync() {
            this.OpenAsync(null);
        }
        
        public void OpenAsync(object userState) {
            if ((this.onBeginOpenDelegate == null)) {
                this.onBeginOpenDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate(this.OnBeginOpen);
            }
            if ((this.onEndOpenDelegate == null)) {
                this.onEndOpenDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate(this.OnEndOpen);
            }
            if ((this.onOpenCompletedDelegate == null)) {
                this.onOpenCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnOpenCompleted);
            }
            base.InvokeAsync(this.onBeginOpenDelegate, null, this.onEndOpenDelegate, this.onOpenCompletedDelegate, userState);
        }
        
        private System.IAsyncResult OnBeginClose(object[] inValues, System.AsyncCallback callback, object asyncState) {
            return ((System.ServiceModel.ICommunicationObject)(this)).BeginClose(callback, asyncState);
        }
        
        private object[] OnEndClose(System.IAsyncResult result) {
            ((System.ServiceModel.ICommunicationObject)(this)).EndClose(result);
            return null;
        }
        
        private void OnCloseCompleted(object state) {
            if ((this.CloseCompleted != null)) {
                System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IAreaPersonaleProxy>.InvokeAsyncCompletedEventArgs)(state));
                this.CloseCompleted(this, new System.ComponentModel.AsyncCompletedEventArgs(e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Async implementation of the <see cref="ICommunicationObject.Close"/> operation.
        /// </summary>
        public void CloseAsync() {
            this.CloseAsync(null);
        }
        
        public void CloseAsync(object userState) {
            if ((this.onBeginCloseDelegate == null)) {
                this.onBeginCloseDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.BeginOperationDelegate(this.OnBeginClose);
            }
            if ((this.onEndCloseDelegate == null)) {
                this.onEndCloseDelegate = new System.ServiceModel.ClientBase<IAreaPersonaleProxy>.EndOperationDelegate(this.OnEndClose);
            }
            if ((this.onCloseCompletedDelegate == null)) {
                this.onCloseCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnCloseCompleted);
            }
            base.InvokeAsync(this.onBeginCloseDelegate, null, this.onEndCloseDelegate, this.onCloseCompletedDelegate, userState);
        }
        
        protected override IAreaPersonaleProxy CreateChannel() {
            return new AreaPersonaleProxyClientChannel(this);
        }
        
        private static System.ServiceModel.Channels.Binding GetBindingForEndpoint(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IAreaPersonaleProxy)) {
                System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding(MyTravelApp.Models.Configuration.Get().AreaPersonaleUrl.StartsWith("https:") ? System.ServiceModel.BasicHttpSecurityMode.Transport : System.ServiceModel.BasicHttpSecurityMode.None);
                result.MaxBufferSize = int.MaxValue;
                result.MaxReceivedMessageSize = int.MaxValue;
                return result;
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.EndpointAddress GetEndpointAddress(EndpointConfiguration endpointConfiguration) {
            if ((endpointConfiguration == EndpointConfiguration.BasicHttpBinding_IAreaPersonaleProxy)) {
                return new System.ServiceModel.EndpointAddress(MyTravelApp.Models.Configuration.Get().AreaPersonaleUrl);
            }
            throw new System.InvalidOperationException(string.Format("Could not find endpoint with name \'{0}\'.", endpointConfiguration));
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            return AreaPersonaleProxyClient.GetBindingForEndpoint(EndpointConfiguration.BasicHttpBinding_IAreaPersonaleProxy);
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return AreaPersonaleProxyClient.GetEndpointAddress(EndpointConfiguration.BasicHttpBinding_IAreaPersonaleProxy);
        }
        
        /// <summary>
        /// Represents the endpoint configuration.
        /// </summary>
        public enum EndpointConfiguration {
            
            BasicHttpBinding_IAreaPersonaleProxy,
        }
        
        private class AreaPersonaleProxyClientChannel : ChannelBase<IAreaPersonaleProxy>, IAreaPersonaleProxy {
            
            public AreaPersonaleProxyClientChannel(System.ServiceModel.ClientBase<IAreaPersonaleProxy> client) : base(client) {
            }
            
            public System.IAsyncResult BeginGetNazioni(NazioneInDto inDto, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = inDto;
                System.IAsyncResult _result = base.BeginInvoke("GetNazioni", _args, callback, asyncState);
                return _result;
            }

            public NazioneOutDto EndGetNazioni(System.IAsyncResult result) {
                object[] _args = new object[0];
                NazioneOutDto _result = ((NazioneOutDto)(base.EndInvoke("GetNazioni", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetTipiDocumento(TipoDocumentoInDto inDto, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = inDto;
                System.IAsyncResult _result = base.BeginInvoke("GetTipiDocumento", _args, callback, asyncState);
                return _result;
            }
            
            public TipoDocumentoOutDto EndGetTipiDocumento(System.IAsyncResult result) {
                object[] _args = new object[0];
                TipoDocumentoOutDto _result = ((TipoDocumentoOutDto)(base.EndInvoke("GetTipiDocumento", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetVaccinazioni(VaccinazioneInDto inDto, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = inDto;
                System.IAsyncResult _result = base.BeginInvoke("GetVaccinazioni", _args, callback, asyncState);
                return _result;
            }
            
            public VaccinazioneOutDto EndGetVaccinazioni(System.IAsyncResult result) {
                object[] _args = new object[0];
                VaccinazioneOutDto _result = ((VaccinazioneOutDto)(base.EndInvoke("GetVaccinazioni", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetVaccinazioniNazione(VaccinazioneInDto inDto, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = inDto;
                System.IAsyncResult _result = base.BeginInvoke("GetVaccinazioniNazione", _args, callback, asyncState);
                return _result;
            }
            
            public VaccinazioneOutDto EndGetVaccinazioniNazione(System.IAsyncResult result) {
                object[] _args = new object[0];
                VaccinazioneOutDto _result = ((VaccinazioneOutDto)(base.EndInvoke("GetVaccinazioniNazione", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGetAmbasciate(AmbasciataInDto inDto, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = inDto;
                System.IAsyncResult _result = base.BeginInvoke("GetAmbasciate", _args, callback, asyncState);
                return _result;
            }
            
            public AmbasciataOutDto EndGetAmbasciate(System.IAsyncResult result) {
                object[] _args = new object[0];
                AmbasciataOutDto _result = ((AmbasciataOutDto)(base.EndInvoke("GetAmbasciate", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetNumeriEmergenza(NumeroEmergenzaInDto inDto, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = inDto;
                System.IAsyncResult _result = base.BeginInvoke("GetNumeriEmergenza", _args, callback, asyncState);
                return _result;
            }
            
            public NumeroEmergenzaOutDto EndGetNumeriEmergenza(System.IAsyncResult result) {
                object[] _args = new object[0];
                NumeroEmergenzaOutDto _result = ((NumeroEmergenzaOutDto)(base.EndInvoke("GetNumeriEmergenza", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetValute(ValutaInDto inDto, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = inDto;
                System.IAsyncResult _result = base.BeginInvoke("GetValute", _args, callback, asyncState);
                return _result;
            }
            
            public ValutaOutDto EndGetValute(System.IAsyncResult result) {
                object[] _args = new object[0];
                ValutaOutDto _result = ((ValutaOutDto)(base.EndInvoke("GetValute", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGetTipiInfoMedica(TipoInfoMedicaInDto inDto, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = inDto;
                System.IAsyncResult _result = base.BeginInvoke("GetTipiInfoMedica", _args, callback, asyncState);
                return _result;
            }
            
            public TipoInfoMedicaOutDto EndGetTipiInfoMedica(System.IAsyncResult result) {
                object[] _args = new object[0];
                TipoInfoMedicaOutDto _result = ((TipoInfoMedicaOutDto)(base.EndInvoke("GetTipiInfoMedica", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetDocumenti(DocumentoInDto inDto, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = inDto;
                System.IAsyncResult _result = base.BeginInvoke("GetDocumenti", _args, callback, asyncState);
                return _result;
            }
            
            public DocumentoOutDto EndGetDocumenti(System.IAsyncResult result) {
                object[] _args = new object[0];
                DocumentoOutDto _result = ((DocumentoOutDto)(base.EndInvoke("GetDocumenti", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetDocumento(DocumentoInDto inDto, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = inDto;
                System.IAsyncResult _result = base.BeginInvoke("GetDocumento", _args, callback, asyncState);
                return _result;
            }
            
            public DocumentoOutDto EndGetDocumento(System.IAsyncResult result) {
                object[] _args = new object[0];
                DocumentoOutDto _result = ((DocumentoOutDto)(base.EndInvoke("GetDocumento", _args, result)));
                return _result;
            }

            public System.IAsyncResult BeginGetUtente(UtenteInDto inDto, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = inDto;
                System.IAsyncResult _result = base.BeginInvoke("GetUtente", _args, callback, asyncState);
                return _result;
            }
            
            public UtenteOutDto EndGetUtente(System.IAsyncResult result) {
                object[] _args = new object[0];
                UtenteOutDto _result = ((UtenteOutDto)(base.EndInvoke("GetUtente", _args, result)));
                return _result;
            }
            
            public System.IAsyncResult BeginGetInfoUtili(InfoUtiliInDto inDto, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = inDto;
                System.IAsyncResult _result = base.BeginInvoke("GetInfoUtili", _args, callback, asyncState);
                return _result;
            }
            
            public InfoUtiliOutDto EndGetInfoUtili(System.IAsyncResult result) {
                object[] _args = new object[0];
                InfoUtiliOutDto _result = ((InfoUtiliOutDto)(base.EndInvoke("GetInfoUtili", _args, result)));
                return _result;
            }
        }
    }
}
