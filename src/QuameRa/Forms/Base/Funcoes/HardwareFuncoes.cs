/*
 * Asks WMI for the Win32_OperatingSystem instance and returns its caption and architecture joined
 * by " - ". It falls back to "Windows" when no instance comes back.
 */
using System;
using System.Management;

namespace QuameRa.Forms.Base.Funcoes
{
    public static class HardwareFuncoes
    {
        /// <summary>
        /// Verefica Sistema Operacional
        /// </summary>
        public static String GetCurrentOS()
        {
            String tipo = "Windows";

            using (ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem"))
            {
                using (ManagementObjectCollection managementObj = mos.Get())
                {
                    if (managementObj != null)
                    {
                        foreach (ManagementObject managementObject in managementObj)
                        {
                            using (managementObject)
                                tipo = managementObject["Caption"].ToString() + " - " + managementObject["OSArchitecture"].ToString();
                        }
                    }
                }

                // The replacements also run on the fallback text, where they change nothing; only
                // captions containing these exact strings are rewritten.
                tipo = tipo.Replace("NT 5.1.2600", "XP");
                tipo = tipo.Replace("NT 5.2.3790", "Server 2003");
            }
            return tipo;
        }
    }
}
