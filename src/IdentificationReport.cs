/*
 * Computes a hardware ID once, as the MAC address of the fastest network interface that has one,
 * and shares it through a static instance that every statistics report reads.
 */
using System;
using System.Net.NetworkInformation;

namespace InstallAssistant
{
    public class IdentificationReport
    {
        /// <summary>
        /// Built during type initialization, so the interface scan runs once per process, before
        /// the first HardwareId read.
        /// </summary>
        public static readonly IdentificationReport INSTANCE=new IdentificationReport();       
        
        private String hardwareId;        

        public String HardwareId    // property
        {
            get { return hardwareId; }   // get method            
        }

        //constructor
        public IdentificationReport()
        {
            hardwareId = getMacAddress();
        }

        //This method tries to find a physical network interface with the fastest speed and returns its respective MAC
        private String getMacAddress()
        {        
            String macAddressStr="";
            long maxSpeed=-1;            
            String currMacAddress;

            //find the network interface with the highest speed
            NetworkInterface[] nic = NetworkInterface.GetAllNetworkInterfaces();           

            foreach(var currNic in nic){
                currMacAddress=currNic.GetPhysicalAddress().ToString();
                // Strict greater-than keeps the first interface on a speed tie, and starting
                // maxSpeed at -1 lets a speed of 0 still win. MAC strings shorter than 12 hex
                // characters are skipped, and if none qualify the ID stays empty.
                if ((currNic.Speed > maxSpeed)&&(!String.IsNullOrEmpty(currMacAddress)) && (currMacAddress.Length >= 12))
                {
                    maxSpeed = currNic.Speed;
                    macAddressStr = currMacAddress;
                }
            }
            return macAddressStr;
        }
 
    }
}
