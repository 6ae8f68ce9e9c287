namespace MyTravelApp.Services.ZALTEZA.Services {
    
    
    /// <summary>
    /// Client proxy that implements the <see cref="IServices"/> service contract.
    /// </summary>
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public class ServicesClient : System.ServiceModel.ClientBase<IServices>, IServices {
        
        private System.ServiceModel.ClientBase<IServices>.BeginOperationDelegate onBeginServiceCommandDelegate;
        
        private System.ServiceModel.ClientBase<IServices>.EndOperationDelegate onEndServiceCommandDelegate;
        
        private System.Threading.SendOrPostCallback onServiceCommandCompletedDelegate;
        
        /// <summary>
        /// Initializes a new instance of the <see cref="ServicesClient"/> class.
        /// </summary>
        public ServicesClient() : 
                base(ServicesClient.GetDefaultBinding(), ServicesClient.GetDefaultEndpointAddress()) {
        }
        
        /// <summary>
        /// Occurs when the ServiceCommand operation completes.
        /// </summary>
        public event System.EventHandler<ServiceCommandCompletedEventArgs> ServiceCommandCompleted;
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        System.IAsyncResult IServices.BeginServiceCommand(ServiceCommandRequest request, System.AsyncCallback callback, object asyncState) {
            return base.Channel.BeginServiceCommand(request, callback, asyncState);
        }
        
        [System.ComponentModel.EditorBrowsableAttribute(System.ComponentModel.EditorBrowsableState.Advanced)]
        ServiceCommandResponse IServices.EndServiceCommand(System.IAsyncResult result) {
            return base.Channel.EndServiceCommand(result);
        }
        
        private System.IAsyncResult OnBeginServiceCommand(object[] inValues, System.AsyncCallback callback, object asyncState) {
            ServiceCommandRequest request = ((ServiceCommandRequest)(inValues[0]));
            return ((IServices)(this)).BeginServiceCommand(request, callback, asyncState);
        }
        
        private object[] OnEndServiceCommand(System.IAsyncResult result) {
            ServiceCommandResponse retVal = ((IServices)(this)).EndServiceCommand(result);
            return new object[] {
                    retVal};
        }
        
        private void OnServiceCommandCompleted(object state) {
            if ((this.ServiceCommandCompleted != null)) {
                System.ServiceModel.ClientBase<IServices>.InvokeAsyncCompletedEventArgs e = ((System.ServiceModel.ClientBase<IServices>.InvokeAsyncCompletedEventArgs)(state));
                this.ServiceCommandCompleted(this, new ServiceCommandCompletedEventArgs(e.Results, e.Error, e.Cancelled, e.UserState));
            }
        }
        
        /// <summary>
        /// Async implementation of the <see cref="IServices.BeginServiceCommand"/> operation.
        /// </summary>
        public void ServiceCommandAsync(ServiceCommandRequest request) {
            this.ServiceCommandAsync(request, null);
        }
        
        public void ServiceCommandAsync(ServiceCommandRequest request, object userState) {
            if ((this.onBeginServiceCommandDelegate == null)) {
                this.onBeginServiceCommandDelegate = new System.ServiceModel.ClientBase<IServices>.BeginOperationDelegate(this.OnBeginServiceCommand);
            }
            if ((this.onEndServiceCommandDelegate == null)) {
                this.onEndServiceCommandDelegate = new System.ServiceModel.ClientBase<IServices>.EndOperationDelegate(this.OnEndServiceCommand);
            }
            if ((this.onServiceCommandCompletedDelegate == null)) {
                this.onServiceCommandCompletedDelegate = new System.Threading.SendOrPostCallback(this.OnServiceCommandCompleted);
            }
            base.InvokeAsync(this.onBeginServiceCommandDelegate, new object[] {
                        request}, this.onEndServiceCommandDelegate, this.onServiceCommandCompletedDelegate, userState);
        }
        
        protected override IServices CreateChannel() {
            return new ServicesClientChannel(this);
        }
        
        private static System.ServiceModel.Channels.Binding GetDefaultBinding() {
            System.ServiceModel.BasicHttpBinding result = new System.ServiceModel.BasicHttpBinding(MyTravelApp.Models.Configuration.Get().ElmeliaAssistanceUrl.StartsWith("https:") ? System.ServiceModel.BasicHttpSecurityMode.Transport : System.ServiceModel.BasicHttpSecurityMode.None);
            result.MaxBufferSize = int.MaxValue;
            result.MaxReceivedMessageSize = int.MaxValue;
            return result;
        }
        
        private static System.ServiceModel.EndpointAddress GetDefaultEndpointAddress() {
            return new System.ServiceModel.EndpointAddress(MyTravelApp.Models.Configuration.Get().ElmeliaAssistanceUrl);
        }
        
        private class ServicesClientChannel : ChannelBase<IServices>, IServices {
            
            public ServicesClientChannel(System.ServiceModel.ClientBase<IServices> client) : base(client) {
            }
            
            public System.IAsyncResult BeginServiceCommand(ServiceCommandRequest request, System.AsyncCallback callback, object asyncState) {
                object[] _args = new object[1];
                _args[0] = request;
                System.IAsyncResult _result = base.BeginInvoke("ServiceCommand", _args, callback, asyncState);
                return _result;
            }
            
            public ServiceCommandResponse EndServiceCommand(System.IAsyncResult result) {
                object[] _args = new object[0];
                ServiceCommandResponse _result = ((ServiceCommandResponse)(base.EndInvoke("ServiceCommand", _args, result)));
                return _result;
            }
        }
    }
}
