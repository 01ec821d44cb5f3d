#region Using directives
using System;
using System.IO.Ports;
using System.Management;
using Microsoft.Win32;
using System.Windows.Forms;
#endregion

namespace CPMUtility
{
    public class WMIClass
    {
        public WMIClass()
        {
        }
 
        /// <summary>
        /// Query WMI for the serial ports of USB-serial adapters with hardware ID VID_067B&PID_2303.
        /// </summary>
        public string[] _ScanComPort()
        {
            int iCount = 0;
            ManagementObjectSearcher searcher = new ManagementObjectSearcher("root\\WMI", "SELECT * FROM MSSerial_PortName Where InstanceName like '%VID_067B&PID_2303%'");

                foreach (ManagementBaseObject m in searcher.Get())
                {
                    iCount++;
                }
                string[] ret = new string[iCount];
                iCount = 0;
                // The query runs a second time to fill the array sized by the first pass; if the
                // port list changes in between, the index can run past the end.
                foreach (ManagementObject m in searcher.Get())
                {
                    ret[iCount++] = m["PortName"].ToString();
                }
                return ret;
 
        }

        /// <summary>
        /// Scan the COM port list on the PC and return the ports where the device answers.
        /// </summary>
        public string[] ScanComPort()
        {

            RegistryKey rk; //DeviceMap
            rk = Registry.LocalMachine.OpenSubKey(@"Hardware\DeviceMap\SerialComm");
            int i;
            byte b;
            // An absent SerialComm key (a machine without serial ports) gives an empty list.
            string[] skey = rk == null ? new string[0] : rk.GetValueNames();
            b = 0;
            foreach (string ss in skey)
            {
                try
                {

                    if (ss.Contains("VCP") || ss.Contains("Prolific") || ss.Contains("756X") || ss.Contains("756x"))
                    {
                        string COMname = (string)rk.GetValue(ss);
                        //==========skip ports already found =========

                        for (i = 0; i < b; i++)
                        {
                            if (COMname == skey[i]) break;
                        }
                        if (i < b) continue;

                        //==============================
                        SerialPort sp = new SerialPort(COMname, 921600, Parity.None, 8, StopBits.One);
                        // Short timeouts keep a silent port from stalling the scan; a missing
                        // reply throws and falls to the catch that closes the port.
                        sp.ReadTimeout = 80;
                        sp.WriteTimeout = 50;
                        try
                        {
                            sp.Open();
                            sp.WriteLine("$00M");
                            string sddd = sp.ReadLine();

                            // A port counts as the device only if its reply line contains this
                            // identity string; other replies are ignored and the scan goes on.
                            if (sddd.Contains("!007565CPM"))
                            {
                                // Found ports are stored back into the front of skey, reusing the
                                // value-name array; b counts them and skey[0..b) is the result.
                                skey[b] = COMname;

                                b++;
                            }
                            sp.Close();
                        }
                        catch (System.InvalidOperationException ex)
                        {
                            // Open failures such as a port already open land here and move on to
                            // the next registry entry without closing.
                            if (ex.Message != "") continue;
                        }
                        catch
                        {
                            sp.Close();
                        }
                    }
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
            }
            if (rk != null) rk.Close();
            string[] comports = new string[b];
            Array.Copy(skey, comports, b);
            return comports;
        }

        /// <summary>
        /// Check the port busy state.
        /// </summary>
        public bool IsPortBusy(string Port)
        {
            ManagementClass Win32_SerialPortConfiguration = new ManagementClass("Win32_SerialPortConfiguration");
            ManagementObjectCollection strCol = Win32_SerialPortConfiguration.GetInstances();
            foreach (ManagementObject obj in strCol)
            {
                if (obj["Name"].ToString() == Port)
                {
                    return (bool)obj["IsBusy"];
                }
            }
            // A port not listed by WMI is reported as busy.
            return true;
        }

        private static DateTime fixdate(string inDate)
        {
            string year = inDate.Substring(0, 4);
            string month = inDate.Substring(4, 2);
            string day = inDate.Substring(6, 2);
            string hour = inDate.Substring(8, 2);
            string min = inDate.Substring(10, 2);
            string sec = inDate.Substring(12, 2);


            // Input is a 14-character yyyyMMddHHmmss prefix, e.g. "20240115083000" becomes
            // "01/15/2024 08:30:00" and is parsed month first, whatever the culture.
            return DateTime.Parse(month + "/" + day + "/" + year + " " + hour + ":" + min + ":" + sec, System.Globalization.CultureInfo.InvariantCulture);

        }
    }
}
