/*
 * Dispatches on the first command-line argument to a GeneralInstaller or Reporter action, passes
 * the following positional arguments through, and returns that action's integer as the process
 * exit code.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;

namespace InstallAssistant
{
    class Program
    {  
        static int Main(string[] args)
        {                       
            int ret_code = 0;
            try
            {
                
                GeneralInstaller gi = new GeneralInstaller();                
                Reporter reporter = new Reporter();
                // Having no arguments, or too few for the chosen action, throws an index error
                // that is caught below as -1. For example, reportError given only a level fails
                // when reading args[2]. Extra arguments are ignored.
                switch (args[0])
                {
                    case "copySoftware": ret_code = gi.copySoftware(args[1], args[2]); break;
                    case "deleteSoftware": ret_code = gi.deleteSoftware(args[1]); break;
                    case "installLessons": gi.installLessons(args[1], args[2]); break;
                    case "reportId": ret_code = reporter.reportId(args[1], args[2],args[3],args[4],args[5],args[6],args[7],args[8]); break;                    
                    case "reportInstall": ret_code = reporter.reportInstall(args[1]); break;
                    case "reportUninstall": ret_code = reporter.reportUninstall(args[1]); break;
                    case "reportError": ret_code = reporter.reportError(args[1],args[2]); break;
                    default:  ret_code = -1;  break;
                }

               
            }
            catch (Exception)
            {
                ret_code = -1;

            }
            return ret_code;
        }
    }
}
