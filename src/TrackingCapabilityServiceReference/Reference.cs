namespace InstallAssistant.TrackingCapabilityServiceReference {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="TrackingCapabilityServiceReference.IStatisticsService")]
    public interface IStatisticsService {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStatisticsService/ReportIdentification", ReplyAction="http://tempuri.org/IStatisticsService/ReportIdentificationResponse")]
        int ReportIdentification(string Hardware_ID, string Installer_Version, string Distributor_ID, string Os_ID, string Customer_Email, string Software_Version, string Customer_Name, string Customer_Phone, string Customer_Country);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStatisticsService/ReportInstallation", ReplyAction="http://tempuri.org/IStatisticsService/ReportInstallationResponse")]
        int ReportInstallation(string Hardware_ID, string StepDescription);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStatisticsService/ReportUninstallation", ReplyAction="http://tempuri.org/IStatisticsService/ReportUninstallationResponse")]
        int ReportUninstallation(string Hardware_ID, string UninstallReason);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStatisticsService/ReportProgramOpen", ReplyAction="http://tempuri.org/IStatisticsService/ReportProgramOpenResponse")]
        int ReportProgramOpen(string Hardware_ID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStatisticsService/ReportProgramClose", ReplyAction="http://tempuri.org/IStatisticsService/ReportProgramCloseResponse")]
        int ReportProgramClose(string Hardware_ID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStatisticsService/ReportActivation", ReplyAction="http://tempuri.org/IStatisticsService/ReportActivationResponse")]
        int ReportActivation(string Hardware_ID, string ActivationKey, string LicenseType, string DaysLeft);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStatisticsService/ReportLogin", ReplyAction="http://tempuri.org/IStatisticsService/ReportLoginResponse")]
        int ReportLogin(string Hardware_ID, string Student_Email);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStatisticsService/ReportLogout", ReplyAction="http://tempuri.org/IStatisticsService/ReportLogoutResponse")]
        int ReportLogout(string Hardware_ID);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStatisticsService/ReportLessonStart", ReplyAction="http://tempuri.org/IStatisticsService/ReportLessonStartResponse")]
        int ReportLessonStart(string Hardware_ID, string LessonName);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStatisticsService/ReportLessonEnd", ReplyAction="http://tempuri.org/IStatisticsService/ReportLessonEndResponse")]
        int ReportLessonEnd(string Hardware_ID, string LessonName, string AdditionalInfo1, string Additionalinfo2, string AdditionalInfo3);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/IStatisticsService/ReportError", ReplyAction="http://tempuri.org/IStatisticsService/ReportErrorResponse")]
        int ReportError(string Hardware_ID, string ErrorLevel, string ErrorDescription);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "4.0.0.0")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    public partial class StatisticsServiceClient : System.ServiceModel.ClientBase<IStatisticsService>, IStatisticsService {
        
        public StatisticsServiceClient() {
        }
        
        public StatisticsServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
        
        public StatisticsServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public StatisticsServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
        
        public StatisticsServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        
        public int ReportIdentification(string Hardware_ID, string Installer_Version, string Distributor_ID, string Os_ID, string Customer_Email, string Software_Version, string Customer_Name, string Customer_Phone, string Customer_Country) {
            return base.Channel.ReportIdentification(Hardware_ID, Installer_Version, Distributor_ID, Os_ID, Customer_Email, Software_Version, Customer_Name, Customer_Phone, Customer_Country);
        }
        
        public int ReportInstallation(string Hardware_ID, string StepDescription) {
            return base.Channel.ReportInstallation(Hardware_ID, StepDescription);
        }
        
        public int ReportUninstallation(string Hardware_ID, string UninstallReason) {
            return base.Channel.ReportUninstallation(Hardware_ID, UninstallReason);
        }
        
        public int ReportProgramOpen(string Hardware_ID) {
            return base.Channel.ReportProgramOpen(Hardware_ID);
        }
        
        public int ReportProgramClose(string Hardware_ID) {
            return base.Channel.ReportProgramClose(Hardware_ID);
        }
        
        public int ReportActivation(string Hardware_ID, string ActivationKey, string LicenseType, string DaysLeft) {
            return base.Channel.ReportActivation(Hardware_ID, ActivationKey, LicenseType, DaysLeft);
        }
        
        public int ReportLogin(string Hardware_ID, string Student_Email) {
            return base.Channel.ReportLogin(Hardware_ID, Student_Email);
        }
        
        public int ReportLogout(string Hardware_ID) {
            return base.Channel.ReportLogout(Hardware_ID);
        }
        
        public int ReportLessonStart(string Hardware_ID, string LessonName) {
            return base.Channel.ReportLessonStart(Hardware_ID, LessonName);
        }
        
        public int ReportLessonEnd(string Hardware_ID, string LessonName, string AdditionalInfo1, string Additionalinfo2, string AdditionalInfo3) {
            return base.Channel.ReportLessonEnd(Hardware_ID, LessonName, AdditionalInfo1, Additionalinfo2, AdditionalInfo3);
        }
        
        public int ReportError(string Hardware_ID, string ErrorLevel, string ErrorDescription) {
            return base.Channel.ReportError(Hardware_ID, ErrorLevel, ErrorDescription);
        }
    }
}
