#pragma warning disable 1591

namespace MyTravelApp.Services.ZALTEZA.Services {
    
    
    [System.ServiceModel.ServiceContractAttribute(Namespace="http://services.insurer.example", ConfigurationName="ZALTEZA.Services.IServices")]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    public interface IServices {
        
        [System.ServiceModel.OperationContractAttribute(AsyncPattern=true, Action="http://services.insurer.example/IServices/ServiceCommand", ReplyAction="http://services.insurer.example/IServices/ServiceCommandResponse")]
        System.IAsyncResult BeginServiceCommand(ServiceCommandRequest request, System.AsyncCallback callback, object asyncState);
        
        ServiceCommandResponse EndServiceCommand(System.IAsyncResult result);
    }
}

#pragma warning restore 1591
