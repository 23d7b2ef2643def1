using daldaDex.Annotations;
using System;
using System.Collections.Generic;
using System.Management;
using System.Net;
using daldaDex.Shared;
using Raize.CodeSiteLogging;

namespace daldaDex
{
	/// <summary>
	/// One entry per IP-enabled adapter that has an IPv4 address, filled from WMI.
	/// </summary>
	public class NetworkInfo
	{
		public string AdapterName { [UsedImplicitly] get; private set; }
		public string Description { [UsedImplicitly] private get; set; }
		public bool DHCPEnabled { get; set; }
		public string MacAddress { get; set; }
		public string IPAddress { get; set; }
		public string SubnetMask { get; set; }
		public string Gateway { get; set; }

		/// <summary>
		/// The next AdapterList read queries WMI again, e.g. after adapters change.
		/// </summary>
		public static void ResetAdapterList()
		{
			// indicate this list should be re-built when next requested
			adapterList = null;
		}

		private static List<NetworkInfo> adapterList;
		/// <summary>
		/// This is built lazily and cached until ResetAdapterList is called.
		/// </summary>
		public static List<NetworkInfo> AdapterList
		{
			get
			{
				// build the list of adapters when first requested
				if (adapterList == null)
				{
					FillAdapterList();
				}

				return adapterList;
			}
		}

		/// <summary>
		/// Explore the management object and see whether the given property is present
		/// </summary>
		/// <param name="mo">Management object to inspect</param>
		/// <param name="propName">Property to search for</param>
		/// <returns>true if property found with a non-null value, otherwise false</returns>
		private static bool CheckProperty(System.Management.ManagementBaseObject mo, string propName)
		{
			// Returns false both when the property is missing and when its value is null, so
			// callers can cast the value without null checks.
			foreach (PropertyData property in mo.Properties)
			{
				if (property.Name == propName)
				{
					// found it!

					if (property.Value == null)
					{
						LogHelper.SendVerbose("Property '{0}' has a null value", property.Name);
					}

					// if it's not null then life is good
					return property.Value != null;
				}
			}

			LogHelper.SendVerbose("Property '{0}' is not found", propName);

			// if we get here we didn't find it
			return false;
		}

		private static void FillAdapterList()
		{
			// clear current list
			adapterList = new List<NetworkInfo>();

			// get all the network adapters that include an IP address
			ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration WHERE IPEnabled = 'TRUE'");
			foreach (ManagementObject mo in mos.Get())
			{
				#region If this adapter has an IPv4 address
				// check adapter has IP address (should already be verified by query above)
				if (!CheckProperty(mo, "IPAddress")) continue;

				// store the IP address (if there's more than one IPv4 address take the first)
				string ipAddress = ((string[])mo.Properties["IPAddress"].Value)[0];

				// if this is an IPv4 address only:
				IPAddress addr;
				if (!System.Net.IPAddress.TryParse(ipAddress, out addr) || addr.AddressFamily != System.Net.Sockets.AddressFamily.InterNetwork)
				{
					continue;
				}
				#endregion
				#region Adapter name

				// The name stays empty if no Win32_NetworkAdapter row with this Index is found.
				string name = "";
				if (CheckProperty(mo, "Index"))
				{
					string index = mo.Properties["Index"].Value.ToString();

					// try to get the friendly adapter name
					ManagementObjectSearcher mos2 = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapter WHERE Index = " + index);
					foreach (ManagementObject mo2 in mos2.Get())
					{
						if (CheckProperty(mo2, "NetConnectionID"))
						{
							name = mo2.Properties["NetConnectioniD"].Value.ToString();
						}
					}
				}

				#endregion

				// create new adapter entry with IP address and name
				NetworkInfo ni = new NetworkInfo
				{
					IPAddress = ipAddress,
					AdapterName = name
				};

				#region Update other adapter values

				// verify the property and assign it to the entry
				if (CheckProperty(mo, "Description"))
				{
					ni.Description = mo["Description"].ToString();
				}

				// verify the property and assign it to the entry
				if (CheckProperty(mo, "DHCPEnabled"))
				{
					ni.DHCPEnabled = (bool)mo.Properties["DHCPEnabled"].Value;
				}

				// verify the property and assign it to the entry
				if (CheckProperty(mo, "MACAddress"))
				{
					ni.MacAddress = (string)mo.Properties["MACAddress"].Value;
				}

				// verify the property and assign it to the entry
				if (CheckProperty(mo, "IPSubnet"))
				{
					object subnet = mo.Properties["IPSubnet"].Value;
					// Only the first mask is kept, matching the first IP address above.
					ni.SubnetMask = ((string[])subnet)[0];
				}

				// verify the property and assign it to the entry
				if (!CheckProperty(mo, "DefaultIPGateway"))
				{
					ni.Gateway = "0.0.0.0";
				}
				else
				{
					object gateway = mo.Properties["DefaultIPGateway"].Value;
					ni.Gateway = ((string[])gateway)[0];
				}
				#endregion

				// update the adapter list with this new information
				adapterList.Add(ni);
			}
		}

	}
}
