/*
 * Handles licensing and sign-in for the application: it stores OAuth tokens and a device id
 * encrypted in the current user's registry, reads feature switches from XML files beside the
 * executable, and talks to a licensing server over JSON. A license check first looks for a signed
 * offline license file bound to this machine's hardware identifiers, and only if none matches does
 * it send a request describing this machine and verify the RSA-signed reply. Server public keys
 * are either embedded or fetched, checked against another key, and cached per host. Browser
 * sign-in starts a loopback listener, opens the system browser, and waits in a small modal dialog
 * until a worker thread receives the redirect and exchanges it for tokens.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Management;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using Microsoft.Win32;
using App.Auth;
using App.Auth.Providers;
using Authentication;
using BuildDates;
using Localization;
using Elvora.Controls.Common;
using Elvora.FoundationClasses.Json;

namespace Licensing
{
	/// <summary>
	/// Static-only service; the shared state is the encrypted registry values and PublicKeyCache,
	/// which GetServerPublicKey reads and writes under a lock.
	/// </summary>
	internal class LicenseService
	{
		/// <summary>
		/// Used by the callback thread to bring the waiting dialog back to the front after the
		/// browser redirect has been handled.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
		internal static extern bool SetForegroundWindow(IntPtr hWnd);

		/// <summary>
		/// Encrypted per-user value; the getter returns an empty string, never null, when the value
		/// is missing or cannot be decrypted, so callers test it with string.IsNullOrEmpty.
		/// </summary>
		internal static string AccessToken
		{
			get
			{
				return ReadProtectedRegistryValue(DecodeLiteral(ResourceLookup.GetString(2066)));
			}
			set
			{
				WriteProtectedRegistryValue(DecodeLiteral(ResourceLookup.GetString(2078)), value);
			}
		}

		/// <summary>
		/// Written by ReadTokenResponse and sent as a URL argument by SendUsageReport; empty when
		/// absent.
		/// </summary>
		internal static string RefreshToken
		{
			get
			{
				return ReadProtectedRegistryValue(DecodeLiteral(ResourceLookup.GetString(2090)));
			}
			set
			{
				WriteProtectedRegistryValue(DecodeLiteral(ResourceLookup.GetString(2102)), value);
			}
		}

		/// <summary>
		/// Created lazily: the first read that finds no value (or one that fails to decrypt, since
		/// that also yields an empty string) stores a new random GUID and returns it, so later
		/// reads on the same account return that stored GUID.
		/// </summary>
		internal static string DeviceId
		{
			get
			{
				string text = ReadProtectedRegistryValue(DecodeLiteral(ResourceLookup.GetString(2114)));
				bool flag = string.IsNullOrEmpty(text);
				if (flag)
				{
					text = Guid.NewGuid().ToString();
					WriteProtectedRegistryValue(DecodeLiteral(ResourceLookup.GetString(2126)), text);
				}
				return text;
			}
			set
			{
				WriteProtectedRegistryValue(DecodeLiteral(ResourceLookup.GetString(2138)), value);
			}
		}

		/// <summary>
		/// Returns true only when the XML file exists, its root has the named child element, and
		/// that element's attribute parses as the integer 1; a missing file or element, or a
		/// non-integer attribute, gives false.
		/// </summary>
		internal static bool ReadSettingFlag
		{
			get
			{
				XmlElement documentElement = null;
				string path = Path.Combine(Application.StartupPath, ResourceLookup.GetString(2150));
				bool flag2 = !File.Exists(path);
				if (!flag2)
				{
					XmlDocument xmlDocument = new XmlDocument();
					// Clearing the resolver keeps Load from fetching any external DTD or entity
					// that the file references.
					xmlDocument.XmlResolver = null;
					xmlDocument.Load(path);
					documentElement = xmlDocument.DocumentElement[ResourceLookup.GetString(2166)];
					flag2 = (documentElement == null);
				}
				if (!flag2)
				{
					int num;
					flag2 = !int.TryParse(documentElement.Attributes[ResourceLookup.GetString(2174)].Value, out num);
					if (!flag2)
					{
						return num == 1;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// True when either of the two settings below is on; with no settings file at all this is
		/// true, because ReadSettingFlagDefaultTrue falls back to true.
		/// </summary>
		internal static bool ShouldNotify
		{
			get
			{
				return ReadSettingFlagDefaultTrue || ReadFeatureFlag;
			}
		}

		/// <summary>
		/// Same parsing as ReadSettingFlag, but the fallback when the file, element or integer is
		/// absent is true instead of false; an explicit value other than 1 still turns it off.
		/// </summary>
		internal static bool ReadSettingFlagDefaultTrue
		{
			get
			{
				XmlElement documentElement = null;
				string path = Path.Combine(Application.StartupPath, ResourceLookup.GetString(2194));
				bool flag2 = !File.Exists(path);
				if (!flag2)
				{
					XmlDocument xmlDocument = new XmlDocument();
					xmlDocument.XmlResolver = null;
					xmlDocument.Load(path);
					documentElement = xmlDocument.DocumentElement[ResourceLookup.GetString(2210)];
					flag2 = (documentElement == null);
				}
				if (!flag2)
				{
					int num;
					flag2 = !int.TryParse(documentElement.Attributes[ResourceLookup.GetString(2222)].Value, out num);
					if (!flag2)
					{
						return num == 1;
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Same file-element-attribute lookup as ReadSettingFlag with its own names, defaulting to
		/// false.
		/// </summary>
		internal static bool ReadFeatureFlag
		{
			get
			{
				XmlElement documentElement = null;
				string path = Path.Combine(Application.StartupPath, ResourceLookup.GetString(2242));
				bool flag2 = !File.Exists(path);
				if (!flag2)
				{
					XmlDocument xmlDocument = new XmlDocument();
					xmlDocument.XmlResolver = null;
					xmlDocument.Load(path);
					documentElement = xmlDocument.DocumentElement[ResourceLookup.GetString(2258)];
					flag2 = (documentElement == null);
				}
				if (!flag2)
				{
					int num;
					flag2 = !int.TryParse(documentElement.Attributes[ResourceLookup.GetString(2278)].Value, out num);
					if (!flag2)
					{
						return num == 1;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Same lookup pattern again, defaulting to false; LoadSession checks this flag before any
		/// other.
		/// </summary>
		internal static bool ReadTelemetryFlag
		{
			get
			{
				XmlElement documentElement = null;
				string path = Path.Combine(Application.StartupPath, ResourceLookup.GetString(2298));
				bool flag2 = !File.Exists(path);
				if (!flag2)
				{
					XmlDocument xmlDocument = new XmlDocument();
					xmlDocument.XmlResolver = null;
					xmlDocument.Load(path);
					documentElement = xmlDocument.DocumentElement[ResourceLookup.GetString(2314)];
					flag2 = (documentElement == null);
				}
				if (!flag2)
				{
					int num;
					flag2 = !int.TryParse(documentElement.Attributes[ResourceLookup.GetString(2342)].Value, out num);
					if (!flag2)
					{
						return num == 1;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Chooses the client in priority order: a cached session keyed by ReadConfigValue when
		/// ReadTelemetryFlag is set, otherwise a ServiceTokenProvider when ReadSettingFlag is set,
		/// otherwise null, so callers must handle a null client.
		/// </summary>
		internal static IOAuthClient LoadSession
		{
			get
			{
				bool flag = ReadTelemetryFlag;
				IOAuthClient result;
				if (flag)
				{
					result = AuthSession.LoadFromCache(ReadConfigValue);
				}
				else
				{
					bool flag2 = ReadSettingFlag;
					if (flag2)
					{
						result = new ServiceTokenProvider(DecodeLiteral(ResourceLookup.GetString(2362)));
					}
					else
					{
						result = null;
					}
				}
				return result;
			}
		}

		/// <summary>
		/// Reads one attribute from the root element of an XML file in the startup folder, but only
		/// when the root element's name matches the expected ResourceLookup string; a missing file,
		/// a different root name, or any load or lookup exception gives an empty string.
		/// </summary>
		internal static string ReadConfigValue
		{
			get
			{
				string path = Path.Combine(Application.StartupPath, ResourceLookup.GetString(2446));
				bool flag = File.Exists(path);
				if (flag)
				{
					try
					{
						XmlDocument xmlDocument = new XmlDocument();
						xmlDocument.XmlResolver = null;
						xmlDocument.Load(path);
						XmlElement documentElement = xmlDocument.DocumentElement;
						bool flag2 = documentElement != null && !(documentElement.Name != ResourceLookup.GetString(2492));
						if (flag2)
						{
							return documentElement.Attributes[ResourceLookup.GetString(2520)].Value;
						}
					}
					catch
					{
					}
				}
				return string.Empty;
			}
		}

		/// <summary>
		/// Builds the client identification string from the entry assembly: the version is the
		/// AssemblyVersionAttribute text when present and non-empty, otherwise the assembly name's
		/// version; the product is the AssemblyProductAttribute text when non-empty, otherwise the
		/// file name of CodeBase without extension. Both go into a format string from
		/// ResourceLookup.
		/// </summary>
		internal static string BuildUserAgent
		{
			get
			{
				Assembly entryAssembly = Assembly.GetEntryAssembly();
				object[] customAttributes = entryAssembly.GetCustomAttributes(typeof(AssemblyVersionAttribute), false);
				string text = entryAssembly.GetName().Version.ToString();
				bool flag2 = customAttributes.Length > 0;
				if (flag2)
				{
					AssemblyVersionAttribute assemblyVersionAttribute = (AssemblyVersionAttribute)customAttributes[0];
					bool flag3 = assemblyVersionAttribute.Version != "";
					if (flag3)
					{
						text = assemblyVersionAttribute.Version;
					}
				}
				customAttributes = entryAssembly.GetCustomAttributes(typeof(AssemblyProductAttribute), false);
				string text2 = Path.GetFileNameWithoutExtension(entryAssembly.CodeBase);
				flag2 = customAttributes.Length > 0;
				if (flag2)
				{
					AssemblyProductAttribute assemblyProductAttribute = (AssemblyProductAttribute)customAttributes[0];
					bool flag3 = assemblyProductAttribute.Product != "";
					if (flag3)
					{
						text2 = assemblyProductAttribute.Product;
					}
				}
				// SendLicenseRequest sends this same text to the server and later requires the
				// signed reply to echo it exactly, so any change here changes what the server must
				// return.
				return string.Format(ResourceLookup.GetString(2532), text2, text);
			}
		}

		/// <summary>
		/// Base64-decodes the input and XORs each byte with bits 16 to 23 of a linear congruential
		/// generator that starts at 1 and advances before every byte, then reads the result as
		/// UTF-8. The first step gives 1 × 214013 + 2531011 = 2745024, and 2745024 &gt;&gt; 16 =
		/// 41, so the first byte is XORed with 41. Because XOR undoes itself, applying the same
		/// keystream to plain bytes produces the stored form. uint arithmetic wraps modulo 2^32 in
		/// the default unchecked context.
		/// </summary>
		internal static string DecodeLiteral(string str)
		{
			byte[] bufItemTmp = Convert.FromBase64String(str);
			uint seedHi = 1u;
			for (int itemIndex = 0; itemIndex < bufItemTmp.Length; itemIndex++)
			{
				seedHi *= 214013u;
				seedHi += 2531011u;
				bufItemTmp[itemIndex] = (byte)((byte)(seedHi >> 16) ^ bufItemTmp[itemIndex]);
			}
			return Encoding.UTF8.GetString(bufItemTmp);
		}

		/// <summary>
		/// Collects an array's elements into obj until ArrayEnd (returns true) or a stray ObjectEnd
		/// (returns false). Nested objects are parsed into dictionaries, scalars are added as read,
		/// and nested arrays are skipped whole, so they do not appear in the list.
		/// </summary>
		private static bool ReadJsonArray(List<object> obj, JsonReader reader)
		{
			for (;;)
			{
				object value;
				JsonToken jsonToken = reader.ReadValue(out value);
				switch (jsonToken)
				{
					case JsonToken.ObjectEnd:
						return false;
					case JsonToken.ObjectBegin:
					{
						Dictionary<string, object> dictionary = new Dictionary<string, object>();
						ReadJsonObject(dictionary, reader);
						obj.Add(dictionary);
						// ReadJsonObject stops when no more member names remain and leaves the
						// closing brace unread, so it is consumed here and must be ObjectEnd.
						jsonToken = reader.ReadValue(out value);
						if (jsonToken != JsonToken.ObjectEnd)
						{
							return false;
						}
						break;
					}
					case JsonToken.ArrayBegin:
						reader.SkeepValue();
						break;
					case JsonToken.ArrayEnd:
						return true;
					default:
						obj.Add(value);
						break;
				}
			}
		}

		/// <summary>
		/// Fills obj with the members of an object whose opening brace has already been read, and
		/// returns true once ReadName reports no further names. The closing brace is left for the
		/// caller to read and check. A value token of None or an unexpected ObjectEnd or ArrayEnd
		/// returns false; a repeated name keeps the last value because of indexer assignment.
		/// </summary>
		private static bool ReadJsonObject(Dictionary<string, object> obj, JsonReader reader)
		{
			string name;
			while (reader.ReadName(out name))
			{
				object value;
				JsonToken jsonToken = reader.ReadValue(out value);
				switch (jsonToken)
				{
					case JsonToken.None:
						return false;
					case JsonToken.String:
						obj[name] = (string)value;
						break;
					case JsonToken.Integer:
						obj[name] = (int)value;
						break;
					case JsonToken.Double:
						obj[name] = (double)value;
						break;
					case JsonToken.Boolean:
						obj[name] = (bool)value;
						break;
					case JsonToken.Null:
						obj[name] = null;
						break;
					case JsonToken.ObjectBegin:
					{
						Dictionary<string, object> dictionary = new Dictionary<string, object>();
						// The nested call's own result is not used; the following read must still
						// be the nested object's closing brace, or the whole object is rejected.
						ReadJsonObject(dictionary, reader);
						obj[name] = dictionary;
						jsonToken = reader.ReadValue(out value);
						if (jsonToken != JsonToken.ObjectEnd)
						{
							return false;
						}
						break;
					}
					case JsonToken.ObjectEnd:
						return false;
					case JsonToken.ArrayBegin:
					{
						List<object> list = new List<object>();
						ReadJsonArray(list, reader);
						obj[name] = list;
						break;
					}
					case JsonToken.ArrayEnd:
						return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Lets the client build the request from the method text and URI, then accepts the
		/// response only if it is exactly one JSON object whose members parse and whose closing
		/// brace follows. Every failure returns null. A WebException that the client marks
		/// retryable is retried once, because the retry passes false, so there are at most two
		/// attempts.
		/// </summary>
		internal static Dictionary<string, object> RequestJson(string str, Uri uri, IOAuthClient authorizer, bool retry)
		{
			try
			{
				HttpWebRequest httpWebRequest = authorizer.CreateRequest(str, uri);
				using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
				{
					using (Stream responseStream = httpWebResponse.GetResponseStream())
					{
						JsonReader jsonReader = new JsonReader(responseStream);
						Dictionary<string, object> dictionary = new Dictionary<string, object>();
						object obj;
						JsonToken jsonToken = jsonReader.ReadValue(out obj);
						if (jsonToken == JsonToken.ObjectBegin && ReadJsonObject(dictionary, jsonReader))
						{
							JsonToken jsonToken2 = jsonReader.ReadValue(out obj);
							if (jsonToken2 == JsonToken.ObjectEnd)
							{
								return dictionary;
							}
						}
					}
				}
			}
			catch (WebException ex)
			{
				if (retry)
				{
					bool flag = authorizer.IsRetryable(ex);
					if (flag)
					{
						return RequestJson(str, uri, authorizer, false);
					}
				}
			}
			catch (Exception)
			{
			}
			return null;
		}

		/// <summary>
		/// Returns null without any network call when the provider has no access token; otherwise
		/// it issues a single request with retry enabled.
		/// </summary>
		internal static Dictionary<string, object> FetchAccountInfo()
		{
			ServiceTokenProvider provider = new ServiceTokenProvider(DecodeLiteral(ResourceLookup.GetString(2550)));
			bool flag = string.IsNullOrEmpty(provider.AccessToken);
			Dictionary<string, object> result;
			if (flag)
			{
				result = null;
			}
			else
			{
				result = RequestJson(ResourceLookup.GetString(2618), new Uri(DecodeLiteral(ResourceLookup.GetString(2628))), provider, true);
			}
			return result;
		}

		/// <summary>
		/// The argument is appended directly to a decoded base address, so it must already be a
		/// valid, escaped path or query fragment or the Uri constructor throws.
		/// </summary>
		internal static Dictionary<string, object> FetchResource(string str)
		{
			string str2 = ResourceLookup.GetString(2712);
			Dictionary<string, object> dictionary = RequestJson(ResourceLookup.GetString(2812), new Uri(DecodeLiteral(str2) + str), new ServiceTokenProvider(DecodeLiteral(ResourceLookup.GetString(2822))), true);
			return dictionary;
		}

		/// <summary>
		/// The client's Host fills the placeholder of the formatted address, so each host gets its
		/// own URL.
		/// </summary>
		internal static Dictionary<string, object> FetchHostInfo(IOAuthClient authorizer)
		{
			Dictionary<string, object> dictionary = RequestJson(ResourceLookup.GetString(2890), new Uri(string.Format(ResourceLookup.GetString(2900), authorizer.Host)), authorizer, true);
			return dictionary;
		}

		/// <summary>
		/// Prefers the host address that shares its network prefix with the default gateway, then
		/// the first IPv4 address of the host entry, and finally 0.0.0.0. With no gateway,
		/// IsSameSubnet is false for every address, so the second loop decides.
		/// </summary>
		internal static IPAddress GetLocalIpAddress()
		{
			IPAddress ipaddress = GetDefaultGateway();
			IPAddress[] hostAddresses = Dns.GetHostAddresses(Dns.GetHostName());
			foreach (IPAddress ipaddress2 in hostAddresses)
			{
				bool flag2 = IsSameSubnet(ipaddress2, ipaddress);
				if (flag2)
				{
					return ipaddress2;
				}
			}
			foreach (IPAddress ipaddress3 in Dns.GetHostEntry(Dns.GetHostName()).AddressList)
			{
				bool flag3 = ipaddress3.AddressFamily == AddressFamily.InterNetwork;
				if (flag3)
				{
					return ipaddress3;
				}
			}
			return new IPAddress(0L);
		}

		/// <summary>
		/// A null address on either side counts as not matching; this is the case when
		/// GetDefaultGateway finds nothing.
		/// </summary>
		private static bool IsSameSubnet(IPAddress ip1, IPAddress ip2)
		{
			bool flag = ip1 == null || ip2 == null;
			return !flag && AddressPrefixEquals(ip1.GetAddressBytes(), ip2.GetAddressBytes());
		}

		private static bool AddressPrefixEquals(byte[] ip1, byte[] ip2)
		{
			bool flag = ip1 == null || ip2 == null;
			if (flag)
			{
				return false;
			}
			int num = ip2.Length;
			if (num <= 0)
			{
				return false;
			}
			if (ip1.Length != ip2.Length)
			{
				return false;
			}
			num--;
			int num2 = 0;
			for (int i = 0; i < num; i++)
			{
				if (ip1[i] != ip2[i])
				{
					break;
				}
				num2++;
			}
			return num2 == num;
		}

		/// <summary>
		/// Walks the interfaces that are Up and returns the first IPv4 gateway whose text differs
		/// from the ResourceLookup string; the order follows GetAllNetworkInterfaces, and null
		/// means none was found.
		/// </summary>
		private static IPAddress GetDefaultGateway()
		{
			foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
			{
				bool flag = networkInterface.OperationalStatus == OperationalStatus.Up;
				if (flag)
				{
					IPInterfaceProperties iPProperties = networkInterface.GetIPProperties();
					using (IEnumerator<GatewayIPAddressInformation> enumerator2 = iPProperties.GatewayAddresses.GetEnumerator())
					{
						while (enumerator2.MoveNext())
						{
							GatewayIPAddressInformation gatewayIPAddressInformation = enumerator2.Current;
							bool flag2 = gatewayIPAddressInformation.Address.AddressFamily == AddressFamily.InterNetwork;
							if (flag2)
							{
								bool flag3 = gatewayIPAddressInformation.Address.ToString() != ResourceLookup.GetString(2936);
								if (flag3)
								{
									return gatewayIPAddressInformation.Address;
								}
							}
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Same walk as GetDefaultGateway, but it returns the hardware address of the interface
		/// that owns that gateway; PhysicalAddress.ToString gives hex digits without separators,
		/// and an empty string means no such interface.
		/// </summary>
		private static string GetGatewayMacAddress()
		{
			foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
			{
				bool flag = networkInterface.OperationalStatus == OperationalStatus.Up;
				if (flag)
				{
					IPInterfaceProperties iPProperties = networkInterface.GetIPProperties();
					using (IEnumerator<GatewayIPAddressInformation> enumerator2 = iPProperties.GatewayAddresses.GetEnumerator())
					{
						while (enumerator2.MoveNext())
						{
							GatewayIPAddressInformation gatewayIPAddressInformation = enumerator2.Current;
							bool flag2 = gatewayIPAddressInformation.Address.AddressFamily == AddressFamily.InterNetwork;
							if (flag2)
							{
								bool flag3 = gatewayIPAddressInformation.Address.ToString() != ResourceLookup.GetString(2954);
								if (flag3)
								{
									return networkInterface.GetPhysicalAddress().ToString();
								}
							}
						}
					}
				}
			}
			return "";
		}

		/// <summary>
		/// Runs the WMI query and returns the named property of the first result only; no results,
		/// or any WMI or conversion exception, gives an empty string. LoadOfflineLicense compares
		/// this value with a field of the license.
		/// </summary>
		private static string QueryWmiIdentifier()
		{
			ManagementObjectSearcher managementObjectSearcher = new ManagementObjectSearcher(ResourceLookup.GetString(2972), ResourceLookup.GetString(2996));
			try
			{
				using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = managementObjectSearcher.Get().GetEnumerator())
				{
					while (enumerator.MoveNext())
					{
						ManagementObject managementObject = (ManagementObject)enumerator.Current;
						return managementObject[ResourceLookup.GetString(3058)].ToString();
					}
				}
				return "";
			}
			catch
			{
			}
			return "";
		}

		/// <summary>
		/// Returns the named property of the first instance of the WMI class, or an empty string
		/// when there are no instances; unlike the neighbouring helpers it has no exception
		/// handler, so WMI errors reach the caller.
		/// </summary>
		private static string GetWmiClassIdentifier()
		{
			string text = string.Empty;
			ManagementClass managementClass = new ManagementClass(ResourceLookup.GetString(3086));
			ManagementObjectCollection instances = managementClass.GetInstances();
			using (ManagementObjectCollection.ManagementObjectEnumerator enumerator = instances.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					ManagementBaseObject managementBaseObject = enumerator.Current;
					bool flag = text == "";
					if (flag)
					{
						text = managementBaseObject.Properties[ResourceLookup.GetString(3120)].Value.ToString();
						break;
					}
				}
			}
			return text;
		}

		/// <summary>
		/// Builds a WMI object path around the drive text, loads the object and reads one property;
		/// any failure, including a drive that does not exist, gives an empty string.
		/// </summary>
		private static string GetDriveIdentifier(string drive)
		{
			try
			{
				ManagementObject managementObject = new ManagementObject(ResourceLookup.GetString(3146) + drive + ResourceLookup.GetString(3206));
				managementObject.Get();
				string result = managementObject[ResourceLookup.GetString(3214)].ToString();
				managementObject.Dispose();
				return result;
			}
			catch
			{
				return string.Empty;
			}
		}

		/// <summary>
		/// Tries a fixed drive first. If that yields nothing, it uses the root of the first ready
		/// drive, drops the last two characters when the root ends with the ResourceLookup suffix,
		/// and queries that instead. If no drive is ready, the query gets an empty drive text and
		/// normally returns empty.
		/// </summary>
		private static string GetSystemDriveIdentifier()
		{
			string text = GetDriveIdentifier(ResourceLookup.GetString(3254));
			bool flag2 = string.IsNullOrEmpty(text);
			if (flag2)
			{
				string text2 = string.Empty;
				foreach (DriveInfo driveInfo in DriveInfo.GetDrives())
				{
					bool isReady = driveInfo.IsReady;
					if (isReady)
					{
						text2 = driveInfo.RootDirectory.ToString();
						break;
					}
				}
				bool flag3 = text2.EndsWith(ResourceLookup.GetString(3260));
				if (flag3)
				{
					text2 = text2.Substring(0, text2.Length - 2);
				}
				text = GetDriveIdentifier(text2);
			}
			return text;
		}

		/// <summary>
		/// Trims surrounding whitespace and decodes; malformed Base64 gives null instead of
		/// throwing, which ParsePublicKey then receives.
		/// </summary>
		public static byte[] ParseBase64(string base64ascii)
		{
			string text = base64ascii.Trim();
			StringBuilder stringBuilder = new StringBuilder(text);
			string text2 = stringBuilder.ToString().Trim();
			byte[] result;
			try
			{
				result = Convert.FromBase64String(text2);
			}
			catch (FormatException)
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Checks lengths first and then stops at the first differing byte; both arrays must be
		/// non-null.
		/// </summary>
		private static bool BytesEqual(byte[] arrBytesA, byte[] arrBytesB)
		{
			bool flag2 = arrBytesA.Length != arrBytesB.Length;
			if (flag2)
			{
				return false;
			}
			int num = 0;
			foreach (byte b in arrBytesA)
			{
				bool flag3 = b != arrBytesB[num];
				if (flag3)
				{
					return false;
				}
				num++;
			}
			return true;
		}

		/// <summary>
		/// Reads a public-key structure that must begin with a fixed 15-byte prefix and returns an
		/// RSA provider holding only the modulus and exponent. Each of the 16-bit markers read
		/// below has exactly two accepted values that tell whether one or two length bytes follow;
		/// any other value returns null. Reading past the end of the data throws, which the catch
		/// turns into null.
		/// </summary>
		public static RSACryptoServiceProvider ParsePublicKey(byte[] snkPrivateKey)
		{
			byte[] oid6 = new byte[]
			{
				48,
				13,
				6,
				9,
				42,
				134,
				72,
				134,
				247,
				13,
				1,
				1,
				1,
				5,
				0
			};
			using (MemoryStream memoryStream = new MemoryStream(snkPrivateKey))
			{
				using (BinaryReader binaryReader = new BinaryReader(memoryStream))
				{
					try
					{
						ushort num = binaryReader.ReadUInt16();
						ushort num2 = num;
						if (num2 == 33072)
						{
							binaryReader.ReadByte();
						}
						else
						{
							if (num2 != 33328)
							{
								return null;
							}
							binaryReader.ReadInt16();
						}
						// The prefix must equal oid6 byte for byte; otherwise the data is not in
						// the layout this parser handles.
						byte[] a = binaryReader.ReadBytes(15);
						bool flag = !BytesEqual(a, oid6);
						if (flag)
						{
							return null;
						}
						num = binaryReader.ReadUInt16();
						bool flag2 = num == 33027;
						if (flag2)
						{
							binaryReader.ReadByte();
						}
						else
						{
							bool flag3 = num == 33283;
							if (!flag3)
							{
								return null;
							}
							binaryReader.ReadInt16();
						}
						// A single zero byte is required here before the inner part begins.
						byte b = binaryReader.ReadByte();
						bool flag4 = b != 0;
						if (flag4)
						{
							return null;
						}
						num = binaryReader.ReadUInt16();
						num2 = num;
						if (num2 == 33072)
						{
							binaryReader.ReadByte();
						}
						else
						{
							if (num2 != 33328)
							{
								return null;
							}
							binaryReader.ReadInt16();
						}
						// The modulus length comes in one or two bytes. In the two-byte case the
						// first byte read is the high byte: reading 0x01 then 0x01 gives the array
						// {1, 1, 0, 0}, which BitConverter reads as 257.
						num = binaryReader.ReadUInt16();
						byte b2 = 0;
						byte b3 = 0;
						bool flag5 = num == 33026;
						if (flag5)
						{
							b2 = binaryReader.ReadByte();
						}
						else
						{
							bool flag6 = num == 33282;
							if (!flag6)
							{
								return null;
							}
							b3 = binaryReader.ReadByte();
							b2 = binaryReader.ReadByte();
						}
						byte[] value = new byte[]
						{
							b2,
							b3,
							0,
							0
						};
						int length = BitConverter.ToInt32(value, 0);
						// Peeks at the next byte by reading it and stepping back one position. A
						// leading zero byte is a sign pad rather than part of the number, so it is
						// skipped and the length shrinks: 257 becomes a 256-byte modulus.
						byte b4 = binaryReader.ReadByte();
						binaryReader.BaseStream.Seek(-1L, SeekOrigin.Current);
						bool flag7 = b4 == 0;
						if (flag7)
						{
							binaryReader.ReadByte();
							length--;
						}
						byte[] modulus = binaryReader.ReadBytes(length);
						// The exponent must be introduced by the byte 2 and has a one-byte length,
						// so exponents longer than 255 bytes are not supported.
						bool flag8 = binaryReader.ReadByte() != 2;
						if (flag8)
						{
							return null;
						}
						int count = (int)binaryReader.ReadByte();
						byte[] exponent = binaryReader.ReadBytes(count);
						RSACryptoServiceProvider rsacryptoServiceProvider = new RSACryptoServiceProvider();
						RSAParameters parameters = new RSAParameters
						{
							Modulus = modulus,
							Exponent = exponent
						};
						rsacryptoServiceProvider.ImportParameters(parameters);
						return rsacryptoServiceProvider;
					}
					catch (Exception)
					{
						return null;
					}
				}
			}
		}

		/// <summary>
		/// Removes the two ResourceLookup marker texts and all newlines, then decodes the rest.
		/// Unlike ParseBase64, malformed text throws FormatException to the caller.
		/// </summary>
		private static RSACryptoServiceProvider ParsePemPublicKey(string snk)
		{
			string str = snk.Replace(ResourceLookup.GetString(3268), "").Replace(ResourceLookup.GetString(3324), "").Replace(Environment.NewLine, "").Trim();
			byte[] snkPrivateKey = Convert.FromBase64String(str);
			return ParsePublicKey(snkPrivateKey);
		}

		/// <summary>
		/// Returns the RSA key used to check a host's signed replies. One host uses a key built
		/// into the code. For other hosts, the signed key text is cached together with
		/// Environment.TickCount and reused for 6,000,000 ms, which is 100 minutes. After that it
		/// is fetched again from the host and verified through VerifyReceipt with a fixed provider
		/// before it is cached and parsed. A failed fetch or verification returns null.
		/// </summary>
		private static RSACryptoServiceProvider GetServerPublicKey(IOAuthClient authorizer)
		{
			bool flag2 = authorizer.Host == DecodeLiteral(ResourceLookup.GetString(3376));
			if (flag2)
			{
				string str = DecodeLiteral(ResourceLookup.GetString(3460));
				byte[] snkPrivateKey = ParseBase64(str);
				return ParsePublicKey(snkPrivateKey);
			}
			// VerifyReceipt calls back into this method for the fixed provider while the lock is
			// held; C# locks can be re-entered by the same thread, so that nested call does not
			// block itself.
			lock (PublicKeyCache)
			{
				KeyValuePair<long, string> keyValuePair;
				if (PublicKeyCache.TryGetValue(authorizer.Host, out keyValuePair) && Environment.TickCount - keyValuePair.Key < 6000000L)
				{
					return ParsePemPublicKey(keyValuePair.Value);
				}
				Dictionary<string, object> dictionary = RequestJson(ResourceLookup.GetString(4528), new Uri(string.Format(ResourceLookup.GetString(4538), authorizer.Host)), authorizer, true);
				if (dictionary == null)
				{
					return null;
				}
				Dictionary<string, object> dictionary2 = VerifyReceipt(dictionary, new ServiceTokenProvider(DecodeLiteral(ResourceLookup.GetString(4572))));
				if (dictionary2 == null)
				{
					return null;
				}
				object obj3;
				if (dictionary2.TryGetValue(ResourceLookup.GetString(4656), out obj3))
				{
					PublicKeyCache[authorizer.Host] = new KeyValuePair<long, string>((long)Environment.TickCount, (string)obj3);
					return ParsePemPublicKey((string)obj3);
				}
				return null;
			}
		}

		/// <summary>
		/// Expects the receipt to hold a Base64 signature and a JSON text payload as string fields.
		/// It verifies the payload's UTF-8 bytes against the signature with the client host's key
		/// and the hash named by the decoded string, and only then parses the payload as a single
		/// JSON object. A missing or non-string field, no key, a bad signature or malformed JSON
		/// gives null; the key is cleared in every case once it was obtained.
		/// </summary>
		private static Dictionary<string, object> VerifyReceipt(Dictionary<string, object> receipt, IOAuthClient authorizer)
		{
			bool flag2 = receipt == null;
			if (flag2)
			{
				return null;
			}
			object bufObject;
			flag2 = !receipt.TryGetValue(ResourceLookup.GetString(4668), out bufObject);
			if (!flag2)
			{
				string text = bufObject as string;
				flag2 = (text == null);
				if (!flag2)
				{
					byte[] signature = Convert.FromBase64String(text);
					flag2 = !receipt.TryGetValue(ResourceLookup.GetString(4690), out bufObject);
					if (!flag2)
					{
						string text2 = bufObject as string;
						flag2 = (text2 == null);
						if (!flag2)
						{
							byte[] data = Encoding.UTF8.GetBytes(text2);
							RSACryptoServiceProvider rsacryptoServiceProvider = GetServerPublicKey(authorizer);
							flag2 = (rsacryptoServiceProvider == null);
							if (flag2)
							{
								return null;
							}
							try
							{
								string @object = ResourceLookup.GetString(4708);
								flag2 = !rsacryptoServiceProvider.VerifyData(data, CryptoConfig.MapNameToOID(DecodeLiteral(@object)), signature);
								if (!flag2)
								{
									using (MemoryStream memoryStream = new MemoryStream(data))
									{
										JsonReader jsonReader = new JsonReader(memoryStream);
										Dictionary<string, object> dictionary = new Dictionary<string, object>();
										object obj;
										JsonToken jsonToken = jsonReader.ReadValue(out obj);
										flag2 = (jsonToken != JsonToken.ObjectBegin);
										if (!flag2)
										{
											flag2 = !ReadJsonObject(dictionary, jsonReader);
											if (flag2)
											{
												return null;
											}
											JsonToken jsonToken2 = jsonReader.ReadValue(out obj);
											flag2 = (jsonToken2 != JsonToken.ObjectEnd);
											if (!flag2)
											{
												return dictionary;
											}
										}
									}
								}
							}
							finally
							{
								rsacryptoServiceProvider.Clear();
							}
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// The three license operations below differ only in the method text handed to
		/// SendLicenseRequest; each one still tries an offline license file first.
		/// </summary>
		internal static Dictionary<string, object> CheckLicense(string code, IOAuthClient authorizer)
		{
			return SendLicenseRequest(ResourceLookup.GetString(4728), code, authorizer);
		}

		internal static Dictionary<string, object> ActivateLicense(string code, IOAuthClient authorizer)
		{
			return SendLicenseRequest(ResourceLookup.GetString(4740), code, authorizer);
		}

		internal static Dictionary<string, object> RefreshLicense(string code, IOAuthClient authorizer)
		{
			return SendLicenseRequest(ResourceLookup.GetString(4756), code, authorizer);
		}

		/// <summary>
		/// Scans the startup folder for files matching a decoded pattern and returns the first
		/// verified license that fits this installation. A file qualifies only if it is one signed
		/// JSON object and the verified payload holds all of the following: a field equal to the
		/// receipt plus a fixed suffix; a nested object with a string field; three machine
		/// identifiers equal to QueryWmiIdentifier, GetWmiClassIdentifier and
		/// GetSystemDriveIdentifier; and a date later than the build date. Files that fail any
		/// check are skipped.
		/// </summary>
		private static Dictionary<string, object> LoadOfflineLicense(string receipt)
		{
			string sourceText = ResourceLookup.GetString(4770);
			string[] array = Directory.GetFiles(Application.StartupPath, DecodeLiteral(sourceText));
			// The build date is the lower bound for an offline license, so a license dated at or
			// before this build is never accepted.
			DateTime d = BuildDateInfo.BuildDate.ToUniversalTime();
			foreach (string path in array)
			{
				using (FileStream fileStream = new FileStream(path, FileMode.Open, FileAccess.Read, FileShare.None))
				{
					JsonReader jsonReader = new JsonReader(fileStream);
					Dictionary<string, object> dictionary = new Dictionary<string, object>();
					object obj;
					JsonToken jsonToken = jsonReader.ReadValue(out obj);
					if (jsonToken != JsonToken.ObjectBegin)
					{
						continue;
					}
					if (!ReadJsonObject(dictionary, jsonReader))
					{
						return null;
					}
					JsonToken jsonToken2 = jsonReader.ReadValue(out obj);
					if (jsonToken2 != JsonToken.ObjectEnd)
					{
						continue;
					}
					Dictionary<string, object> dictionary2 = VerifyReceipt(dictionary, new ServiceTokenProvider(DecodeLiteral(ResourceLookup.GetString(4790))));
					if (dictionary2 == null)
					{
						continue;
					}
					string part = ResourceLookup.GetString(4874);
					string part2 = ResourceLookup.GetString(4894);
					object obj2;
					if (!dictionary2.TryGetValue(DecodeLiteral(part2), out obj2))
					{
						continue;
					}
					string a = obj2 as string;
					if (a == null || a != receipt + DecodeLiteral(part))
					{
						continue;
					}
					part2 = ResourceLookup.GetString(4906);
					if (!dictionary2.TryGetValue(DecodeLiteral(part2), out obj2))
					{
						continue;
					}
					Dictionary<string, object> dictionary3 = obj2 as Dictionary<string, object>;
					if (dictionary3 == null)
					{
						continue;
					}
					part2 = ResourceLookup.GetString(4926);
					if (!dictionary3.TryGetValue(DecodeLiteral(part2), out obj2) || !(obj2 is string))
					{
						continue;
					}
					part2 = ResourceLookup.GetString(4938);
					if (!dictionary3.TryGetValue(DecodeLiteral(part2), out obj2))
					{
						continue;
					}
					string text = obj2 as string;
					// The machine checks run in this order, and each comparison runs its WMI query
					// again for every candidate file.
					if (text == null || !string.Equals(text, QueryWmiIdentifier()))
					{
						continue;
					}
					part2 = ResourceLookup.GetString(4958);
					if (!dictionary3.TryGetValue(DecodeLiteral(part2), out obj2))
					{
						continue;
					}
					text = obj2 as string;
					if (text == null || !string.Equals(text, GetWmiClassIdentifier()))
					{
						continue;
					}
					part2 = ResourceLookup.GetString(4970);
					if (!dictionary3.TryGetValue(DecodeLiteral(part2), out obj2))
					{
						continue;
					}
					text = obj2 as string;
					if (text == null || !string.Equals(text, GetSystemDriveIdentifier()))
					{
						continue;
					}
					part2 = ResourceLookup.GetString(4990);
					if (!dictionary2.TryGetValue(DecodeLiteral(part2), out obj2))
					{
						continue;
					}
					text = obj2 as string;
					DateTime d2;
					// The text is parsed with DateTime.TryParse under the current culture, and an
					// unparseable date skips the file.
					if (text != null && DateTime.TryParse(text, out d2) && d2 > d)
					{
						return dictionary2;
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Uses a matching offline license when there is one. Otherwise it sends the server a
		/// request URL filled with eleven values describing this build, machine, user and process,
		/// plus a fresh nonce. The reply is accepted only when its signature verifies with the host
		/// key, its payload echoes the nonce, and its nested object repeats this client's
		/// identification string. A signed reply recorded for an earlier call carries a different
		/// nonce and fails the comparison.
		/// </summary>
		internal static Dictionary<string, object> SendLicenseRequest(string message, string receipt, IOAuthClient authorizer)
		{
			Dictionary<string, object> dictionary = LoadOfflineLicense(receipt);
			bool flag2 = dictionary != null;
			if (flag2)
			{
				return dictionary;
			}
			DateTime d = BuildDateInfo.BuildDate.ToUniversalTime();
			string value = d.ToString(ResourceLookup.GetString(5018));
			string str = BuildUserAgent;
			string str2 = GetLocalIpAddress().ToString();
			// The placeholders are filled by position, so the order of this array must match the
			// decoded URL template exactly.
			int id = Process.GetCurrentProcess().Id;
			string str3 = DeviceId;
			string machineName = SystemInformation.ComputerName;
			string str4 = SystemInformation.UserDomainName + ResourceLookup.GetString(5060) + SystemInformation.UserName;
			string str5 = GetGatewayMacAddress();
			// A new GUID per call makes every request unique, and the reply must return it
			// unchanged.
			Guid guid = Guid.NewGuid();
			string nonce = guid.ToString();
			Uri uri = new Uri(string.Format(DecodeLiteral(ResourceLookup.GetString(5066)), new object[]
			{
				authorizer.Host,
				receipt,
				value,
				str2,
				id,
				str3,
				str4,
				machineName,
				nonce,
				str,
				str5
			}));
			dictionary = VerifyReceipt(RequestJson(message, uri, authorizer, true), authorizer);
			bool flag3 = dictionary != null;
			if (flag3)
			{
				string part = ResourceLookup.GetString(5374);
				object obj;
				bool flag4 = dictionary.TryGetValue(DecodeLiteral(part), out obj);
				if (flag4)
				{
					string a = obj as string;
					bool flag6 = a != null;
					if (flag6)
					{
						bool flag7 = a == nonce;
						if (flag7)
						{
							part = ResourceLookup.GetString(5402);
							flag4 = dictionary.TryGetValue(DecodeLiteral(part), out obj);
							if (flag4)
							{
								Dictionary<string, object> dictionary2 = obj as Dictionary<string, object>;
								bool flag9 = dictionary2 != null;
								if (flag9)
								{
									part = ResourceLookup.GetString(5422);
									flag4 = dictionary2.TryGetValue(DecodeLiteral(part), out obj);
									if (flag4)
									{
										a = (obj as string);
										bool flag11 = a != null;
										if (flag11)
										{
											bool flag12 = a == str;
											if (flag12)
											{
												return dictionary;
											}
										}
									}
								}
							}
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Reads a token response object and stores the access token, the refresh token and the
		/// expiry as each member is seen. Unrelated members are skipped. It returns true only when
		/// the object closes properly and three recognised members were counted. A member with the
		/// wrong value type returns false, but any tokens stored before that point stay written.
		/// </summary>
		private static bool ReadTokenResponse(Stream webStream)
		{
			JsonReader jsonReader = new JsonReader(webStream);
			object obj;
			JsonToken jsonToken = jsonReader.ReadValue(out obj);
			bool flag2 = jsonToken != JsonToken.ObjectBegin;
			if (flag2)
			{
				return false;
			}
			string text = DecodeLiteral(ResourceLookup.GetString(5434));
			string text2 = DecodeLiteral(ResourceLookup.GetString(5470));
			string text3 = DecodeLiteral(ResourceLookup.GetString(5514));
			int num = 0;
			string text4;
			while (jsonReader.ReadName(out text4))
			{
				if (text4 == text)
				{
					if (jsonReader.ReadValue(out obj) != JsonToken.String)
					{
						return false;
					}
					AccessToken = (string)obj;
					num++;
				}
				else if (text4 == text2)
				{
					if (jsonReader.ReadValue(out obj) != JsonToken.String)
					{
						return false;
					}
					RefreshToken = (string)obj;
					num++;
				}
				else if (text4 == text3)
				{
					if (jsonReader.ReadValue(out obj) != JsonToken.Integer)
					{
						return false;
					}
					// The integer is a number of seconds from now, so 3600 stores an expiry one
					// hour after this call; IsCheckDue then compares against it.
					LastCheckTime = DateTime.UtcNow.AddSeconds((double)((int)obj));
					num++;
				}
				else
				{
					jsonReader.SkeepValue();
				}
			}
			jsonToken = jsonReader.ReadValue(out obj);
			bool flag9 = jsonToken == JsonToken.ObjectEnd;
			if (flag9)
			{
				// The counter adds one per recognised member rather than per distinct member, so a
				// repeated name also adds to it.
				return num == 3;
			}
			return false;
		}

		/// <summary>
		/// Tries the ports in the given order and returns the first listener that starts on the
		/// loopback address, with its port in the out parameter. A port that fails to start has its
		/// listener stopped and the next one is tried. If none start, port is 0 and the result is
		/// null.
		/// </summary>
		private static TcpListener StartLoopbackListener(out int port, params int[] ports)
		{
			foreach (int num in ports)
			{
				TcpListener tcpListener = null;
				try
				{
					port = num;
					IPAddress loopback = IPAddress.Loopback;
					tcpListener = new TcpListener(loopback, num);
					tcpListener.Start();
					return tcpListener;
				}
				catch
				{
					try
					{
						tcpListener.Stop();
					}
					catch
					{
					}
				}
			}
			port = 0;
			return null;
		}

		/// <summary>
		/// Runs browser sign-in and returns true only if the callback thread stores tokens
		/// successfully. It starts a loopback listener, builds the callback address from the chosen
		/// port, and builds the authorization address from the client id and that callback; for
		/// relogin, the whole address is escaped and wrapped in another address. The system browser
		/// is then opened while a small modal dialog waits. The outer finally stops the listener
		/// whatever happens, and any exception gives false.
		/// </summary>
		internal static bool AuthorizeWithBrowser(bool relogin)
		{
			try
			{
				AuthContext authContext = new AuthContext();
				authContext.client_id = DecodeLiteral(ResourceLookup.GetString(5550));
				int num;
				authContext.listener = StartLoopbackListener(out num, new int[]
				{
					19545,
					30113,
					50726
				});
				bool flag2 = authContext.listener == null;
				if (flag2)
				{
					return false;
				}
				try
				{
					CallbackState callbackState = new CallbackState();
					callbackState.callback = string.Format(DecodeLiteral(ResourceLookup.GetString(5706)), num);
					Uri uri = new Uri(string.Format(DecodeLiteral(ResourceLookup.GetString(5798)), authContext.client_id, callbackState.callback));
					if (relogin)
					{
						uri = new Uri(string.Format(DecodeLiteral(ResourceLookup.GetString(6098)), Uri.EscapeDataString(uri.AbsoluteUri)));
					}
					BrowserWindow browserWindow = new BrowserWindow();
					browserWindow.browser = new Form();
					try
					{
						LoopbackListener loopbackListener = new LoopbackListener();
						loopbackListener.Window = browserWindow;
						loopbackListener.CallbackState = callbackState;
						loopbackListener.Auth = authContext;
						float guiScaling = GdiHelp.GetGuiScaling();
						browserWindow.browser.Width = (int)Math.Round((double)(250f * guiScaling));
						browserWindow.browser.Height = (int)Math.Round((double)(100f * guiScaling));
						browserWindow.browser.FormBorderStyle = FormBorderStyle.FixedDialog;
						browserWindow.browser.StartPosition = FormStartPosition.CenterScreen;
						browserWindow.browser.MinimizeBox = false;
						browserWindow.browser.MaximizeBox = false;
						browserWindow.browser.ShowIcon = false;
						browserWindow.browser.ShowInTaskbar = false;
						Label label = new Label();
						label.Text = DecodeLiteral(ResourceLookup.GetString(6222));
						label.Dock = DockStyle.Fill;
						label.AutoSize = false;
						label.TextAlign = ContentAlignment.MiddleCenter;
						browserWindow.browser.Controls.Add(label);
						// The handle is cleared before the thread starts and then filled from the
						// dialog. Reading Handle creates the window, so the thread has a window to
						// bring forward. The browser is opened only after this, so the redirect
						// the thread waits for normally arrives once the handle is set.
						loopbackListener.handle = IntPtr.Zero;
						ThreadStart start = new ThreadStart(loopbackListener.WaitForCallback);
						Thread thread = new Thread(start);
						thread.Start();
						flag2 = (loopbackListener.handle == IntPtr.Zero);
						if (flag2)
						{
							loopbackListener.handle = browserWindow.browser.Handle;
						}
						// Process.Start with a URL hands it to the shell, which opens the user's
						// default browser.
						Process.Start(uri.AbsoluteUri);
						// ShowDialog blocks until the worker thread sets DialogResult: OK after
						// tokens are stored, Cancel on any other outcome. Closing the dialog by
						// hand also ends the wait.
						flag2 = (browserWindow.browser.ShowDialog() == DialogResult.OK);
						if (flag2)
						{
							return true;
						}
					}
					finally
					{
						flag2 = (browserWindow.browser != null);
						if (flag2)
						{
							((IDisposable)browserWindow.browser).Dispose();
						}
					}
				}
				finally
				{
					authContext.listener.Stop();
				}
			}
			catch (Exception)
			{
			}
			return false;
		}

		/// <summary>
		/// If the token is due for renewal, returns whether the refresh succeeded. Otherwise it
		/// compares AccessToken before and after FetchAccountInfo and returns true when the stored
		/// value changed; the fetched data itself is not used.
		/// </summary>
		internal static bool HasAccountChanged()
		{
			bool flag = IsCheckDue();
			bool result;
			if (flag)
			{
				result = SendUsageReport();
			}
			else
			{
				string a = AccessToken;
				FetchAccountInfo();
				result = !string.Equals(a, AccessToken);
			}
			return result;
		}

		/// <summary>
		/// Requires a non-empty access token, but sends the refresh token in the formatted URL. The
		/// response goes to ReadTokenResponse, which stores the new tokens and expiry. Any network
		/// or parsing exception gives false.
		/// </summary>
		internal static bool SendUsageReport()
		{
			try
			{
				bool flag2 = string.IsNullOrEmpty(AccessToken);
				if (flag2)
				{
					return false;
				}
				string @string = DecodeLiteral(ResourceLookup.GetString(6306));
				string string2 = DecodeLiteral(ResourceLookup.GetString(6462));
				string uriString = string.Format(DecodeLiteral(ResourceLookup.GetString(6538)), @string, string2, RefreshToken);
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(uriString));
				httpWebRequest.UserAgent = BuildUserAgent;
				using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
				{
					using (Stream responseStream = httpWebResponse.GetResponseStream())
					{
						return ReadTokenResponse(responseStream);
					}
				}
			}
			catch (Exception)
			{
			}
			return false;
		}

		/// <summary>
		/// Sends the access token in the URL with the method from ResourceLookup and reads the
		/// whole body without using it. GetResponse throws WebException for error status codes, so
		/// true means the server answered with a success status.
		/// </summary>
		internal static bool PingServer()
		{
			try
			{
				bool flag2 = string.IsNullOrEmpty(AccessToken);
				if (flag2)
				{
					return false;
				}
				string @string = DecodeLiteral(ResourceLookup.GetString(6838));
				string string2 = DecodeLiteral(ResourceLookup.GetString(6994));
				string uriString = string.Format(DecodeLiteral(ResourceLookup.GetString(7070)), @string, string2, AccessToken);
				HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(new Uri(uriString));
				httpWebRequest.Method = ResourceLookup.GetString(7362);
				httpWebRequest.UserAgent = BuildUserAgent;
				using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
				{
					using (Stream responseStream = httpWebResponse.GetResponseStream())
					{
						byte[] array = new byte[1024];
						while (responseStream.Read(array, 0, array.Length) > 0)
						{
						}
					}
				}
				return true;
			}
			catch (Exception)
			{
			}
			return false;
		}

		/// <summary>
		/// Stored as invariant-culture text, which keeps whole seconds only. An empty stored value
		/// makes Parse throw, and the catch returns one hour before now, so a missing value always
		/// makes IsCheckDue true.
		/// </summary>
		internal static DateTime LastCheckTime
		{
			get
			{
				try
				{
					string text = ReadProtectedRegistryValue(DecodeLiteral(ResourceLookup.GetString(7374)));
					bool flag = text != null;
					if (flag)
					{
						return DateTime.Parse(text.ToString(), CultureInfo.InvariantCulture);
					}
				}
				catch
				{
				}
				return DateTime.UtcNow.AddSeconds(-3600.0);
			}
			set
			{
				WriteProtectedRegistryValue(DecodeLiteral(ResourceLookup.GetString(7386)), value.ToString(CultureInfo.InvariantCulture));
			}
		}

		/// <summary>
		/// True from five seconds before the stored expiry onward. With the expiry 3600 s after a
		/// refresh, at 3594 s now+5 is 3599 and the result is false; at 3596 s it is 3601 and the
		/// result is true.
		/// </summary>
		internal static bool IsCheckDue()
		{
			bool flag = DateTime.UtcNow.AddSeconds(5.0) > LastCheckTime;
			return flag;
		}

		/// <summary>
		/// Opens the current user's subkey read-only, Base64-decodes the value and decrypts it with
		/// DPAPI in CurrentUser scope, so only the same Windows account can read it. A missing key
		/// or value, bad Base64 or a failed decryption all give an empty string, never null.
		/// </summary>
		internal static string ReadProtectedRegistryValue(string name)
		{
			try
			{
				using (RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(DecodeLiteral(ResourceLookup.GetString(7398)), false))
				{
					bool flag2 = registryKey != null;
					if (flag2)
					{
						object value = registryKey.GetValue(name, null);
						flag2 = (value != null);
						if (flag2)
						{
							byte[] bytes = ProtectedData.Unprotect(Convert.FromBase64String(value.ToString()), new byte[]
							{
								0x00,
								0x00,
								0x00,
								0x00,
								0x00
							}, DataProtectionScope.CurrentUser);
							return Encoding.UTF8.GetString(bytes);
						}
					}
				}
			}
			catch
			{
			}
			return string.Empty;
		}

		/// <summary>
		/// Reverses the read path: encrypts with DPAPI for the current user, stores the result as
		/// Base64 text, and creates the subkey if needed. Any failure is ignored, so the caller has
		/// no sign that nothing was written.
		/// </summary>
		internal static void WriteProtectedRegistryValue(string name, string value)
		{
			try
			{
				byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(value), new byte[]
				{
					0x00,
					0x00,
					0x00,
					0x00,
					0x00
				}, DataProtectionScope.CurrentUser);
				string value2 = Convert.ToBase64String(data);
				RegistryKey registryKey = Registry.CurrentUser.OpenSubKey(DecodeLiteral(ResourceLookup.GetString(7466)), true);
				bool flag2 = registryKey == null;
				if (flag2)
				{
					registryKey = Registry.CurrentUser.CreateSubKey(DecodeLiteral(ResourceLookup.GetString(7534)));
				}
				registryKey.SetValue(name, value2);
			}
			catch
			{
			}
		}

		/// <summary>
		/// Maps a host to the TickCount at which its key text was stored and the key text itself;
		/// only GetServerPublicKey uses it, under a lock on the dictionary.
		/// </summary>
		private static Dictionary<string, KeyValuePair<long, string>> PublicKeyCache = new Dictionary<string, KeyValuePair<long, string>>();

		/// <summary>
		/// Shared between AuthorizeWithBrowser and the callback thread: the client id for the token
		/// exchange and the listener the thread accepts from.
		/// </summary>
		private sealed class AuthContext
		{
			public string client_id;

			public TcpListener listener;
		}

		/// <summary>
		/// Holds the formatted callback address; it must match the one in the authorization URL
		/// because the token exchange sends it again.
		/// </summary>
		private sealed class CallbackState
		{
			public string callback;
		}

		private sealed class BrowserWindow
		{
			public Form browser;
		}

		/// <summary>
		/// State for the worker thread; all four fields are assigned on the UI thread before the
		/// thread starts, except handle, which may be filled just after.
		/// </summary>
		private sealed class LoopbackListener
		{
			/// <summary>
			/// Accepts one connection and reads its first line. If the line lacks the expected
			/// prefix, the dialog is cancelled. Otherwise the prefix is removed and the text from
			/// the last space onward is dropped; for example, the remainder "abc def" becomes
			/// "abc". That value is exchanged for tokens, and on success the dialog is set to OK.
			/// Whatever happens, a fixed reply is written back to the browser and the dialog is
			/// brought forward.
			/// </summary>
			public void WaitForCallback()
			{
				TcpClient tcpClient = null;
				try
				{
					tcpClient = this.Auth.listener.AcceptTcpClient();
					NetworkStream networkStream = tcpClient.GetStream();
					StreamReader streamReader = new StreamReader(networkStream);
					// If the connection closes before a full line, text is null, and the exception
					// from StartsWith is caught by the outer handler, which cancels the dialog.
					string text = streamReader.ReadLine();
					try
					{
						string @string = LicenseService.DecodeLiteral(ResourceLookup.GetString(891540));
						if (!text.StartsWith(@string))
						{
							this.Window.browser.DialogResult = DialogResult.Cancel;
							return;
						}
						string text2 = text.Substring(@string.Length);
						int num = text2.LastIndexOf(' ');
						if (num > 0)
						{
							text2 = text2.Substring(0, num);
						}
						try
						{
							string string2 = LicenseService.DecodeLiteral(ResourceLookup.GetString(891600));
							Uri requestUri = new Uri(string.Format(LicenseService.DecodeLiteral(ResourceLookup.GetString(891676)), new object[]
							{
								this.Auth.client_id,
								string2,
								text2,
								this.CallbackState.callback
							}));
							HttpWebRequest httpWebRequest = (HttpWebRequest)WebRequest.Create(requestUri);
							httpWebRequest.UserAgent = LicenseService.BuildUserAgent;
							using (HttpWebResponse httpWebResponse = (HttpWebResponse)httpWebRequest.GetResponse())
							{
								using (Stream responseStream = httpWebResponse.GetResponseStream())
								{
									bool flag5 = LicenseService.ReadTokenResponse(responseStream);
									if (flag5)
									{
										this.Window.browser.DialogResult = DialogResult.OK;
										return;
									}
								}
							}
						}
						catch (Exception)
						{
						}
					}
					finally
					{
						// This finally runs even after the early returns, so the browser always
						// gets a reply before the connection closes.
						byte[] bytes = Encoding.UTF8.GetBytes(LicenseService.DecodeLiteral(ResourceLookup.GetString(892008)));
						networkStream.Write(bytes, 0, bytes.Length);
						LicenseService.SetForegroundWindow(this.handle);
					}
				}
				catch
				{
				}
				finally
				{
					bool flag7 = tcpClient != null;
					if (flag7)
					{
						tcpClient.Close();
					}
				}
				// Reached only when no return ran, meaning the exchange failed or an exception was
				// caught; the successful path and the prefix mismatch both leave earlier.
				this.Window.browser.DialogResult = DialogResult.Cancel;
			}

			/// <summary>
			/// The dialog whose DialogResult this thread sets to end ShowDialog on the UI thread.
			/// </summary>
			public BrowserWindow Window;

			public CallbackState CallbackState;

			public AuthContext Auth;

			/// <summary>
			/// Window handle passed to SetForegroundWindow once the reply has been written.
			/// </summary>
			public IntPtr handle;
		}
	}
}
