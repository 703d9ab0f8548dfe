/*
 * Sends identification, installation, uninstallation and error reports through one shared service
 * client, adding the hardware ID from IdentificationReport.INSTANCE to each call. Every method
 * returns the service's integer on success and turns any exception into -1, so callers never see a
 * failure thrown.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using InstallAssistant.TrackingCapabilityServiceReference;

namespace InstallAssistant
{
    class Reporter
    {
        /// <summary>
        /// Static, so every Reporter in the process reuses this one client, which the default
        /// constructor configures from the application's endpoint configuration.
        /// </summary>
        public static StatisticsServiceClient serviceClient = new StatisticsServiceClient();

        /// <summary>
        /// Parameters arrive in command-line order and are reordered to the service signature:
        /// installerId, distributorId and osId go second to fourth, and softwareId goes after
        /// customerEmail.
        /// </summary>
        public int reportId(String osId, String installerId, String softwareId, String distributorId, String customerEmail, String customerName, String customerPhone, String customerCountry)
        {
            try
            {
                return serviceClient.ReportIdentification(IdentificationReport.INSTANCE.HardwareId,installerId,distributorId,osId,customerEmail,softwareId,customerName,customerPhone,customerCountry);
            }
            catch (Exception)
            {
                return -1;
            }
        }

        public int reportInstall(String stepDescription)
        {
            try
            {
                return serviceClient.ReportInstallation(IdentificationReport.INSTANCE.HardwareId, stepDescription);
            }
            catch (Exception)
            {
                return -1;
            }
           
        }
        /// <summary>
        /// The text is sent to the service as the uninstall reason.
        /// </summary>
        public int reportUninstall(String stepDescription)
        {
            try
            {
                return serviceClient.ReportUninstallation(IdentificationReport.INSTANCE.HardwareId, stepDescription);
            }
            catch (Exception)
            {
                return -1;
            }
           
        }

        public int reportError(String errorLevel,String errorDescription)
        {
            try
            {
                return serviceClient.ReportError(IdentificationReport.INSTANCE.HardwareId, errorLevel,errorDescription);

            }
            catch (Exception)
            {
                return -1;
            }
            
        }
    }
}
