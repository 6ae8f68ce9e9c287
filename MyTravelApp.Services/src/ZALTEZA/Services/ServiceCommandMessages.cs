namespace MyTravelApp.Services.ZALTEZA.Services {
    using System;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ServiceCommand", WrapperNamespace="http://services.elmelia-assistance.it", IsWrapped=true)]
    public partial class ServiceCommandRequest {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.elmelia-assistance.it", Order=0)]
        public string requestMessage;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.elmelia-assistance.it", Order=1)]
        public string resultMessage;
        
        public ServiceCommandRequest() {
        }
        
        public ServiceCommandRequest(string requestMessage, string resultMessage) {
            this.requestMessage = requestMessage;
            this.resultMessage = resultMessage;
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ServiceModel.MessageContractAttribute(WrapperName="ServiceCommandResponse", WrapperNamespace="http://services.elmelia-assistance.it", IsWrapped=true)]
    public partial class ServiceCommandResponse {
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.elmelia-assistance.it", Order=0)]
        public int ServiceCommandResult;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://services.elmelia-assistance.it", Order=1)]
        public string resultMessage;
        
        public ServiceCommandResponse() {
        }
        
        public ServiceCommandResponse(int ServiceCommandResult, string resultMessage) {
            this.ServiceCommandResult = ServiceCommandResult;
            this.resultMessage = resultMessage;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public partial class ServiceCommandCompletedEventArgs : System.ComponentModel.AsyncCompletedEventArgs {
        private object[] results;
        
        public ServiceCommandCompletedEventArgs(object[] results, System.Exception exception, bool cancelled, object userState) : 
                base(exception, cancelled, userState) {
            this.results = results;
        }
        
        public ServiceCommandResponse Result {
            get {
                this.RaiseExceptionIfNecessary();
                return ((ServiceCommandResponse)(this.results[0]));
            }
        }
    }
}
