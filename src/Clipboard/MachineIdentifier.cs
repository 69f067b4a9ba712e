/*
 * Identifies the machine by a value read from a fixed HKLM registry key plus the MAC address of
 * the first network interface that is up. GetMachineFingerprint joins the two in that order.
 */
using System.Net.NetworkInformation;
using Localization;
using Microsoft.Win32;

namespace Clipboard
{
	internal class MachineIdentifier
	{
		public string ReadMachineRegistryValue()
		{
			RegistryKey registryKey = Registry.LocalMachine;
			string name = Strings.Dg();
			// OpenSubKey returns null when the key is missing, and GetValue then throws.
			return (string)registryKey.OpenSubKey(name).GetValue(Strings.DH());
		}

		public string GetMacAddress()
		{
			string result = Strings.C();
			NetworkInterface[] allNetworkInterfaces = NetworkInterface.GetAllNetworkInterfaces();
			foreach (NetworkInterface networkInterface in allNetworkInterfaces)
			{
				if (networkInterface.OperationalStatus == OperationalStatus.Up)
				{
					result = networkInterface.GetPhysicalAddress().ToString();
					break;
				}
			}

			return result;
		}

		public string GetMachineFingerprint()
		{
			string text = ReadMachineRegistryValue();
			string text2 = GetMacAddress();
			return text + text2;
		}
	}
}
