/*
 * Runs the main settings window. It reflects and saves the startup, port-forwarding and
 * authorization choices in XML files beside the executable, signs the user in to a remote account
 * through a browser redirect caught on a loopback port, and requests licence activation. The
 * access token, refresh token, expiry time and machine GUID are kept per user under
 * Registry.CurrentUser, encrypted with DPAPI by SaveValue and read back by ExtractValue.
 * ProcessRequest is the shared path for signed-in calls: it refreshes an expired token, sends the
 * stored token in a header and parses the JSON reply with the WriteHASPAccessToken overloads. A
 * null from GetElvoraUser means "not signed in", and LoadConfig, the exit check and the link
 * handlers all act on that.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using System.Xml;

using Microsoft.Win32;
using System.Runtime.InteropServices;
using System.Management;
using System.IO;

using HaspAssistant.Properties;
using HaspLicence = Data.NamedValue;
using FormChooseLicence = Forms.LicenceSelectionForm;

namespace HaspAssistant
{
	/// <summary>
	/// The main application window.
	/// </summary>
	public partial class MainForm : Form
	{
		/// <summary>
		/// The path to the config file <c>autorun.xml</c>, which remains across multiple executions of the application.
		/// </summary>
		static string AutorunConfigFilePath = Path.Combine(Application.StartupPath, "autorun.xml");

		/// <summary>
		/// The path to the connection config file <c>aeConnectionConfig.xml</c>, which remains across multiple executions of the application.
		/// </summary>
		static string AEConnectionConfigFilePath = Path.Combine(Application.StartupPath, "aeConnectionConfig.xml");

		/// <summary>
		/// The path to the config file <c>hasp.xml</c>, which remains across multiple executions of the application.
		/// </summary>
		static string ConfigFilePath = Path.Combine(Application.StartupPath, "hasp.xml");


		/// <summary>
		/// Native call used by the sign-in thread to bring this window back to the front after the
		/// browser has delivered its callback.
		/// </summary>
		[DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
		static extern bool SetForegroundWindow(IntPtr hWnd);


		/// <summary>
		/// Reads an integer attribute of a named child element in hasp.xml and returns true only
		/// when it parses to 1. A missing file, a missing element or a non-integer value gives
		/// false. The file is loaded again on every access.
		/// </summary>
		internal static bool IsAutorun
		{
			get
			{
				if (File.Exists(ConfigFilePath))
				{
					XmlDocument xml = new XmlDocument();
					xml.Load(ConfigFilePath);
					XmlElement root = xml.DocumentElement[StringTable.Get(88)];
					int autorun;
					if (root != null && Int32.TryParse(root.Attributes[StringTable.Get(96)].Value, out autorun))
					{
						return autorun == 1;
					}
				}
				return false;
			}
		}

		/// <summary>
		/// Same lookup as IsAutorun but with different element and attribute names. Here the
		/// default is true, so this setting counts as on unless the file explicitly stores a value
		/// other than 1.
		/// </summary>
		internal static bool IsRemoteLicenseEnabled
		{
			get
			{
				if (File.Exists(ConfigFilePath))
				{
					XmlDocument xml = new XmlDocument();
					xml.Load(ConfigFilePath);
					XmlElement root = xml.DocumentElement[StringTable.Get(116)];
					int enabled;
					if (root != null && Int32.TryParse(root.Attributes[StringTable.Get(128)].Value, out enabled))
					{
						return enabled == 1;
					}
				}
				return true;
			}
		}

		/// <summary>
		/// Same lookup pattern again. The default is false when the file or element is absent or
		/// the value is not an integer.
		/// </summary>
		internal static bool IsRemoteDesktopEnabled
		{
			get
			{
				if (File.Exists(ConfigFilePath))
				{
					XmlDocument xml = new XmlDocument();
					xml.Load(ConfigFilePath);
					XmlElement root = xml.DocumentElement[StringTable.Get(148)];
					int enabled;
					if (root != null && Int32.TryParse(root.Attributes[StringTable.Get(168)].Value, out enabled))
					{
						return enabled == 1;
					}
				}
				return false;
			}
		}


		/// <summary>
		/// Refreshes the account area of the form from a live user-info request. When GetElvoraUser
		/// returns a dictionary, missing first name, second name or email keys fall back to empty
		/// strings. The link then reads as an exit action, and the switch and licence links appear.
		/// When it returns null, every account control is cleared or hidden. Because this makes a
		/// network call, every caller that refreshes the UI also triggers a request.
		/// </summary>
		void LoadConfig()
		{
			Dictionary<string, object> userinfo = GetElvoraUser();
			if (userinfo != null)
			{
				object firstname;
				if (!userinfo.TryGetValue(StringTable.Get(386), out firstname)) firstname = String.Empty;
				object secondname;
				if (!userinfo.TryGetValue(StringTable.Get(398), out secondname)) secondname = String.Empty;
				object email;
				if (!userinfo.TryGetValue(StringTable.Get(416), out email)) email = String.Empty;
				labelElvoraId.Text = String.Format(StringTable.Get(430), firstname, secondname);
				labelElvoraEmail.Text = email.ToString();
				linkElvoraId.Text = Resources.sExit;
				linkElvoraSwitch.Visible = true;
				linkRequireLicence.Visible = true;
				_pictureAvatar.Image = null;

				// Builds the avatar URL from an MD5 hash of the UTF-8 email. The hex text from
				// BitConverter has the string-table separator removed and is lowercased, and the
				// picture box width is passed into the URL template. LoadAsync fetches the image
				// without blocking the form, and the image is cleared first so an old avatar does
				// not stay on screen.
				using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
				{
					string hash = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(email.ToString()))).Replace(StringTable.Get(448), String.Empty).ToLower();
					_pictureAvatar.LoadAsync(String.Format(StringTable.Get(454), hash, _pictureAvatar.Width));
				}
			}
			else
			{
				labelElvoraId.Text = String.Empty;
				labelElvoraEmail.Text = String.Empty;
				linkElvoraId.Text = Resources.sEnter;
				linkElvoraSwitch.Visible = false;
				linkRequireLicence.Visible = false;
				_pictureAvatar.Image = null;
			}
		}


		/// <summary>
		/// Fixed string-table text. It is sent as the HTTP User-Agent on every request and used as
		/// the caption of the licence message boxes.
		/// </summary>
		static string Trademark
		{
			get
			{
				return StringTable.Get(556);
			}
		}


		/// <summary>
		/// Picks a product name in three steps. First it takes the name, without extension, of the
		/// first file in the startup folder that matches a string-table pattern. If none matches,
		/// it uses the assembly's AssemblyProductAttribute. If that is also absent, it falls back
		/// to Trademark.
		/// </summary>
		string Product
		{
			get
			{
				string[] executables = Directory.GetFiles(Application.StartupPath, StringTable.Get(588));
				if (executables != null && executables.Length > 0)
					return Path.GetFileNameWithoutExtension(executables[0]);
				object[] attributes = GetType().Assembly.GetCustomAttributes(typeof(AssemblyProductAttribute), true);
				if (attributes != null)
					foreach (AssemblyProductAttribute attribute in attributes)
						return attribute.Product;
				return Trademark;
			}
		}


		/// <summary>
		/// Keeps each text box editable only while its check box is ticked. InitializeComponent
		/// starts all three text boxes disabled to match the unchecked state.
		/// </summary>
		void Checkbox_runOnWindows_CheckedChanged(object sender, EventArgs e)
		{
			_textBoxRunOnWindows.Enabled = _checkboxRunOnWindows.Checked;
		}


		void Checkbox_runAsService_CheckedChanged(object sender, EventArgs e)
		{
			_textBoxRunAsService.Enabled = _checkboxRunAsService.Checked;
		}


		/// <summary>
		/// Saving the account-based option requires a signed-in user. If nobody is signed in, the
		/// UI is refreshed, a warning is shown and the method returns before any file is written,
		/// so nothing is saved.
		/// </summary>
		void Button_Exit_Click(object sender, EventArgs e)
		{
			if (_radioAuthorizeBranevo.Checked && GetElvoraUser() == null)
			{
				LoadConfig();
				MessageBox.Show(Resources.sConnectingElvoraIdRequire, Resources.sEnter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
				return;
			}

			// Rewrites hasp.xml with one element per radio button, each holding 1 or 0. All three
			// radios are direct children of the form and so form one exclusive group. At most one
			// element therefore holds 1, and all hold 0 when no radio is checked.
			using (XmlTextWriter xml = new XmlTextWriter(ConfigFilePath, Encoding.UTF8))
			{
				xml.Formatting = Formatting.Indented;
				xml.WriteStartDocument();
				xml.WriteStartElement(StringTable.Get(608));

				xml.WriteStartElement(StringTable.Get(618));
				xml.WriteAttributeString(StringTable.Get(626), (_radioAuthorizeBranevo.Checked ? 1 : 0).ToString());
				xml.WriteEndElement();

				xml.WriteStartElement(StringTable.Get(646));
				xml.WriteAttributeString(StringTable.Get(658), (_radioAuthorizeElvora.Checked ? 1 : 0).ToString());
				xml.WriteEndElement();

				xml.WriteStartElement(StringTable.Get(678));
				xml.WriteAttributeString(StringTable.Get(698), (_radioNoAuthorize.Checked ? 1 : 0).ToString());
				xml.WriteEndElement();

				xml.WriteEndElement();
				xml.WriteEndDocument();
				xml.Flush();
			}

			// With both startup options off, the autorun file is removed; File.Delete does not
			// throw when the file is already absent.
			if (_checkboxRunOnWindows.Checked == false && _checkboxRunAsService.Checked == false)
			{
				File.Delete(AutorunConfigFilePath);
			}
			else
			{
				using (XmlTextWriter xml = new XmlTextWriter(AutorunConfigFilePath, Encoding.UTF8))
				{
					xml.Formatting = Formatting.Indented;
					xml.WriteStartDocument();
					xml.WriteStartElement(StringTable.Get(718));

					// When the service option is on, its element stays open while the other
					// element is written. The startup element then ends up nested inside the
					// service element, and the service element is closed afterwards. With only the
					// startup option on, that element sits directly under the root.
					if (_checkboxRunAsService.Checked)
					{
						xml.WriteStartElement(StringTable.Get(740));
						xml.WriteAttributeString(StringTable.Get(752), _textBoxRunAsService.Text);
					}

					if (_checkboxRunOnWindows.Checked)
					{
						xml.WriteStartElement(StringTable.Get(760));
						xml.WriteAttributeString(StringTable.Get(794), _textBoxRunOnWindows.Text);
						xml.WriteEndElement();
					}

					if (_checkboxRunAsService.Checked)
						xml.WriteEndElement();

					xml.WriteEndElement();
					xml.WriteEndDocument();
					xml.Flush();
				}
			}

			// The port-forwarding file exists only while forwarding is ticked. The text box value
			// is written as it was typed.
			if (_checkboxForwardPort.Checked == false)
			{
				File.Delete(AEConnectionConfigFilePath);
			}
			else
			{
				using (XmlTextWriter xml = new XmlTextWriter(AEConnectionConfigFilePath, Encoding.UTF8))
				{
					xml.Formatting = Formatting.Indented;
					xml.WriteStartDocument();
					xml.WriteStartElement(StringTable.Get(802));

					if (_checkboxForwardPort.Checked)
					{
						xml.WriteStartElement(StringTable.Get(832));
						xml.WriteAttributeString(StringTable.Get(866), _textBoxForwardedPort.Text);
						xml.WriteEndElement();
					}

					xml.WriteEndElement();
					xml.WriteEndDocument();
					xml.Flush();
				}
			}

			Close();
		}


		/// <summary>
		/// Opens a fixed address from the string table with the default handler. Any failure to
		/// start it is ignored.
		/// </summary>
		void LinkElvoraMain_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			try
			{
                Process.Start(StringTable.Get(874));
			}
			catch (Exception)
			{
			}
		}


		/// <summary>
		/// Base64-decodes the input, then XORs each byte with bits 16 to 23 of a linear
		/// congruential sequence started at seed 1. For the first byte, the seed becomes 1 * 214013
		/// + 2531011 = 2745024, and 2745024 &gt;&gt; 16 gives 41. The int multiplication relies on
		/// wrap-around in the default unchecked context. The result is read as UTF-8.
		/// </summary>
		static string DecodeString(string encoded)
		{
			byte[] data = Convert.FromBase64String(encoded);
			int seed = 1;
			for (int i = 0; i < data.Length; i++)
			{
				seed *= 0x343FD;
				seed += 0x269EC3;
				data[i] = (byte)((byte)(seed >> 0x10) ^ data[i]);
			}
			return Encoding.UTF8.GetString(data);
		}


		/// <summary>
		/// Reads a named value from a per-user registry key and undoes SaveValue: Base64 decoding,
		/// then DPAPI Unprotect with the same entropy bytes and CurrentUser scope. A missing key, a
		/// missing value or any decoding failure ends in the empty string, never null.
		/// </summary>
		static string ExtractValue(string name)
		{
			try
			{
				RegistryKey key = Registry.CurrentUser.OpenSubKey(DecodeString(StringTable.Get(958)), false);
				object obj = key.GetValue(name, null);
				if (obj != null)
				{
					byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(obj.ToString()), new byte[] { 0, 0, 0, 0, 0 }, DataProtectionScope.CurrentUser);
					return Encoding.UTF8.GetString(data);
				}
			}
			catch
			{
			}
			return String.Empty;
		}


		/// <summary>
		/// Encrypts the UTF-8 value with DPAPI for the current user and stores it as Base64 text.
		/// The key is created when it cannot be opened for writing. All failures are swallowed, so
		/// callers cannot tell whether the write happened.
		/// </summary>
		static void SaveValue(string name, string value)
		{
			try
			{
				byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(value), new byte[] { 0, 0, 0, 0, 0 }, DataProtectionScope.CurrentUser);
				string serialized = Convert.ToBase64String(data);
				RegistryKey key = Registry.CurrentUser.OpenSubKey(DecodeString(StringTable.Get(1026)), true);
				if (key == null)
					key = Registry.CurrentUser.CreateSubKey(DecodeString(StringTable.Get(1094)));
				key.SetValue(name, serialized);
			}
			catch
			{
			}
		}


		/// <summary>
		/// Cached scale factor; zero means not yet computed. It is clamped to at least 1, so it is
		/// computed once.
		/// </summary>
		static float _uiScaling = 0;
		/// <summary>
		/// Gets the scale factor of the user interface.
		/// </summary>
		public static float GetGuiScaling()
		{
			if (_uiScaling == 0)
			{
				// Rounds MenuFont.Height / 16 down to a multiple of 0.5. A height of 24 gives 3.0,
				// then 3 / 2 = 1.5. A height of 20 gives 2.5, truncated to 2, then 1.0. A height
				// of 12 gives 1, then 0.5, which is clamped to 1.
				_uiScaling = (int)(SystemFonts.MenuFont.Height / 16.0 * 2.0) / 2.0f;
				if (_uiScaling < 1.0f)
					_uiScaling = 1.0f;
			}
			return _uiScaling;
		}

		/// <summary>
		/// Tries each port in order on the loopback address and returns the first listener that
		/// starts, with its port in the out parameter. For example, if 19545 is busy and 30113 is
		/// free, port is 30113. If every port fails, port is 0 and the result is null. Only
		/// loopback is bound, so the callback is reachable only from this machine.
		/// </summary>
		static TcpListener ListenFirstAvailablePort(out int port, params int[] ports)
		{
			foreach (int p in ports)
			{
				TcpListener listener = null;
				try
				{
					port = p;
					IPAddress loopback = IPAddress.Loopback;
					listener = new TcpListener(loopback, p);
					listener.Start();
					return listener;
				}
				catch
				{
					// When the TcpListener constructor itself threw, listener is still null. Stop
					// then throws, and the inner catch absorbs that.
					try { listener.Stop(); }
					catch { }
				}
			}
			port = 0;
			return null;
		}


		/// <summary>
		/// Signs in through the system browser. A loopback listener is opened and its port goes
		/// into the callback address, which is embedded in the authorization URI. When registerHasp
		/// is set, that whole URI is escaped and wrapped in a further URI template. A small modal
		/// dialog blocks this form while a worker thread waits for the browser's single callback.
		/// The method returns true only when that thread reports OK after new tokens were saved.
		/// Every other outcome, including exceptions, returns false.
		/// </summary>
		bool ElvoraLogin(bool registerHasp)
		{
			try
			{
				string clientId = DecodeString(StringTable.Get(1162));
				TcpListener listener = ListenFirstAvailablePort(out int port, 19545, 30113, 50726);
				if (listener == null)
				{
					MessageBox.Show(Resources.sAuthorizeError, Resources.sError, MessageBoxButtons.OK, MessageBoxIcon.Error);
					return false;
				}
				try
				{
					string callback = String.Format(DecodeString(StringTable.Get(1318)), port);
					Uri uri = new Uri(String.Format(DecodeString(StringTable.Get(1410)), clientId, callback));
					if (registerHasp)
						uri = new Uri(String.Format(DecodeString(StringTable.Get(1710)), Uri.EscapeDataString(uri.AbsoluteUri)));
					Form browser = new Form();
					try
					{
						browser.Width = (int)Math.Round(250 * GetGuiScaling());
						browser.Height = (int)Math.Round(100 * GetGuiScaling());
						browser.FormBorderStyle = FormBorderStyle.FixedDialog;
						browser.StartPosition = FormStartPosition.CenterParent;
						browser.MinimizeBox = false;
						browser.MaximizeBox = false;
						browser.ShowIcon = false;
						browser.ShowInTaskbar = false;
						Label label = new Label();
						label.Text = Resources.sConnectingElvoraId;
						label.Dock = DockStyle.Fill;
						label.AutoSize = false;
						label.TextAlign = ContentAlignment.MiddleCenter;
						browser.Controls.Add(label);
						// The handle is read here on the UI thread, because the worker needs it
						// later for SetForegroundWindow.
						IntPtr handle = Handle;
						Thread thread = new Thread(() =>
						{
							TcpClient client = null;
							try
							{
								// Accepts only one connection and reads only the first line of the
								// browser's HTTP request. That line must start with a decoded
								// prefix, or the dialog is cancelled.
								client = listener.AcceptTcpClient();
								NetworkStream stream = client.GetStream();
								StreamReader reader = new StreamReader(stream);
								string firstLine = reader.ReadLine();
                                try
								{
									string prefix = DecodeString(StringTable.Get(6270));
									if (firstLine.StartsWith(prefix) == false)
									{
										browser.DialogResult = DialogResult.Cancel;
										return;
									}
									string clientCode = firstLine.Substring(prefix.Length);

									// Cuts the text after the last space from the code. For
									// example, a remainder of "xyz HTTP/1.1" becomes "xyz". When
									// no space follows the first character, the whole remainder is
									// kept.
									int end = clientCode.LastIndexOf(' ');
									if (end > 0)
									{
										clientCode = clientCode.Substring(0, end);
									}

                                    try
									{
										string accessTokenUri = DecodeString(StringTable.Get(6330));
										// Exchanges the received code for tokens with a GET to a
										// decoded URI template filled with the client id, token
										// endpoint, code and callback. SaveAccessTokens persists
										// the reply, and OK is set only when it reports success.
										Uri getTokenUri = new Uri(String.Format(DecodeString(StringTable.Get(6406)), clientId, accessTokenUri, clientCode, callback));

										HttpWebRequest req = (HttpWebRequest)WebRequest.Create(getTokenUri);
										req.UserAgent = Trademark;
										HttpWebResponse res = (HttpWebResponse)req.GetResponse();
										try
										{
											using (Stream outs = res.GetResponseStream())
											{
												bool done = SaveAccessTokens(outs);
												if (done)
												{
													browser.DialogResult = DialogResult.OK;
													return;
												}
											}
										}
										finally
										{
											res.Close();
										}
									}
									catch (Exception)
									{
									}

								}
								finally
								{
									// Runs on every path once the request line has been read, even
									// after an early return. It sends a fixed decoded reply to the
									// browser and raises this window, so the user sees a page and
									// returns to the app.
									byte[] response = Encoding.UTF8.GetBytes(DecodeString(StringTable.Get(6738)));
									stream.Write(response, 0, response.Length);

									SetForegroundWindow(handle);
								}
							}
							catch
							{
							}
							finally
							{
								if (client != null) client.Close();
							}
							// Reached only when no earlier return happened: a failed exchange, a
							// failed save or an exception. Setting DialogResult ends the modal
							// ShowDialog wait on the UI thread.
							browser.DialogResult = DialogResult.Cancel;
						});
						thread.Start();
						
						// The browser is opened only after the listener thread has started, so a
						// fast redirect cannot arrive before anything is accepting.
						Process.Start(uri.AbsoluteUri);

						try
						{
							if (browser.ShowDialog() == DialogResult.OK)
								return true;
						}
						finally
						{
							// Refreshes the account UI whether sign-in succeeded or not, so the
							// form always shows the state of the stored tokens.
							LoadConfig();
						}
					}
					finally
					{
						if (browser != null) browser.Dispose();
					}
				}
				finally
				{
					// Stops the listener after the dialog closes. If no connection ever arrived,
					// this ends the worker's blocking accept with an exception that the worker
					// catches.
					listener.Stop();
				}
			}
			catch (Exception) { }
			return false;
		}


		/// <summary>
		/// When the stored expiry has passed, the result is that of a token refresh. Otherwise it
		/// makes one user-info request, which may refresh the token inside ProcessRequest. It
		/// returns true when the stored access token differs before and after that request.
		/// </summary>
		static bool ValidateHASPAccessToken()
		{
			if (GetTokenExpired())
				return RefreshHASPAccessTokens();
			string hasp = GetHASPAccessToken();
			GetElvoraUser();
			bool invalid = String.Equals(hasp, GetHASPAccessToken()) == false;
			return invalid;
		}


		/// <summary>
		/// Fills a list from the reader's values. Scalars are appended, and nested arrays and
		/// objects are parsed recursively. After a nested array or object, the next read must be
		/// ObjectEnd to continue. A nested array followed by anything else ends with false, and so
		/// does a nested object. An ArrayEnd token returns true. Error or ObjectEnd at the top of
		/// the loop returns false.
		/// </summary>
		static bool WriteHASPAccessToken(List<object> obj, JsonReader json)
		{
			while (true)
            {
                object o;
				switch (json.ReadValue(out o))
				{
					case JsonToken.ObjectEnd:
						return false;
					case JsonToken.ArrayBegin:
						List<object> list = new List<object>();
						WriteHASPAccessToken(list, json);
						obj.Add(list);

						if (json.ReadValue(out o) == JsonToken.ObjectEnd)
							continue;
						break;
					case JsonToken.ObjectBegin:
						Dictionary<string, object> dict = new Dictionary<string, object>();
						WriteHASPAccessToken(dict, json);
						obj.Add(dict);

						if (json.ReadValue(out o) == JsonToken.ObjectEnd)
							continue;
						return false;
					case JsonToken.ArrayEnd:
						return true;
					case JsonToken.Error:
						return false;
					default:
						obj.Add(o);
						continue;
				}
				break;
			}

			return false;
		}


		/// <summary>
		/// Reads name and value pairs until ReadName fails, storing each value under its name. A
		/// repeated name overwrites the earlier value. A nested object must be followed by an
		/// ObjectEnd read. The result of a nested array parse is not checked. The closing ObjectEnd
		/// of this object is left for the caller to read.
		/// </summary>
		static bool WriteHASPAccessToken(Dictionary<string, object> obj, JsonReader json)
		{
			while (json.ReadName(out string name))
			{
                switch (json.ReadValue(out object o))
                {
					case JsonToken.Error:
						return false;
					case JsonToken.String:
						obj[name] = (string)o;
						break;
					case JsonToken.Integer:
						obj[name] = (int)o;
						break;
					case JsonToken.Double:
						obj[name] = (double)o;
						break;
					case JsonToken.Boolean:
						obj[name] = (bool)o;
						break;
					case JsonToken.Null:
						obj[name] = null;
						break;
					case JsonToken.ObjectBegin:
						Dictionary<string, object> map = new Dictionary<string, object>();
						WriteHASPAccessToken(map, json);
						obj[name] = map;

						if (json.ReadValue(out o) != JsonToken.ObjectEnd)
							return false;
						break;
					case JsonToken.ObjectEnd:
						return false;
					case JsonToken.ArrayBegin:
						List<object> list = new List<object>();
						WriteHASPAccessToken(list, json);
						obj[name] = list;
						break;
					case JsonToken.ArrayEnd:
						return false;
				}
			}

			return true;
		}


		/// <summary>
		/// Authenticated JSON call. It refreshes an expired token first and returns null if that
		/// fails. The header name and value format come from decoded string-table entries, filled
		/// with the stored access token. A dictionary is returned only when the reply is one
		/// complete JSON object that ends in ObjectEnd. Any other reply shape or error gives null.
		/// </summary>
		static Dictionary<string, object> ProcessRequest(string method, Uri uri)
		{
			try
			{
				if (GetTokenExpired())
				{
					if (RefreshHASPAccessTokens() == false)
						return null;
				}

				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(uri);
				req.Method = method;
				req.UserAgent = Trademark;
				string bearer = DecodeString(StringTable.Get(1834));
				req.Headers[bearer] = String.Format(DecodeString(StringTable.Get(1878)), GetHASPAccessToken());
				HttpWebResponse res = (HttpWebResponse)req.GetResponse();
				try
				{
					using (Stream strm = res.GetResponseStream())
					{
						JsonReader json = new JsonReader(strm);
						Dictionary<string, object> obj = new Dictionary<string, object>();

						object o;
						JsonToken token = json.ReadValue(out o);

						if (token == JsonToken.ObjectBegin)
						{
							if (WriteHASPAccessToken(obj, json) == false) return null;

							token = json.ReadValue(out o);
							if (token == JsonToken.ObjectEnd)
								return obj;
						}
					}
				}
				finally
				{
					res.Close();
				}
			}
			catch (WebException exc)
			{
				HttpWebResponse res = exc.Response as HttpWebResponse;
				if (res != null)
				{
					// A 408 reply triggers a token refresh and a full retry through the same
					// method. When the refresh fails, the WebException ends in null like other
					// errors.
					if (res.StatusCode == HttpStatusCode.RequestTimeout && RefreshHASPAccessTokens())
					{
						return ProcessRequest(method, uri);
					}
				}
			}
			catch (Exception) { }
			return null;
		}


		/// <summary>
		/// Fetches the signed-in user's profile. Throughout this form, null from here is treated as
		/// "no user signed in".
		/// </summary>
		static Dictionary<string, object> GetElvoraUser()
		{
            return ProcessRequest(StringTable.Get(1914), new Uri(DecodeString(StringTable.Get(1924))));
		}


		/// <summary>
		/// Requires a stored access token, even though the request carries the refresh token. With
		/// an empty access token, it returns false without any network call. Success means
		/// SaveAccessTokens accepted the reply.
		/// </summary>
		static bool RefreshHASPAccessTokens()
		{
			try
			{
				if (String.IsNullOrEmpty(GetHASPAccessToken()))
					return false;

				string uri = DecodeString(StringTable.Get(2008));
				string body = DecodeString(StringTable.Get(2164));
				string data = String.Format(DecodeString(StringTable.Get(2240)), uri, body, GetHASPRefreshToken());
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(new Uri(data));
				req.UserAgent = Trademark;
				HttpWebResponse res = (HttpWebResponse)req.GetResponse();
				try
				{
					using (Stream outs = res.GetResponseStream())
					{
						return SaveAccessTokens(outs);
					}
				}
				finally
				{
					res.Close();
				}
			}
			catch (Exception) { }
			return false;
		}


		/// <summary>
		/// Sends the current access token to a decoded endpoint, using the request method from the
		/// string table. The body is drained and discarded. True means only that the request
		/// completed without an exception, and the stored tokens are not changed here.
		/// </summary>
		static bool ExpireAccessTokens()
		{
			try
			{
				if (String.IsNullOrEmpty(GetHASPAccessToken()))
					return false;

				string uri = DecodeString(StringTable.Get(2540));
				string body = DecodeString(StringTable.Get(2696));
				string data = String.Format(DecodeString(StringTable.Get(2772)), uri, body, GetHASPAccessToken());
				HttpWebRequest req = (HttpWebRequest)WebRequest.Create(new Uri(data));
				req.Method = StringTable.Get(3064);
				req.UserAgent = Trademark;
				HttpWebResponse res = (HttpWebResponse)req.GetResponse();
				try
				{
					using (Stream outs = res.GetResponseStream())
					{
						byte[] buf = new byte[1024];
						while (outs.Read(buf, 0, buf.Length) > 0) ;
					}
				}
				finally
				{
					res.Close();
				}
				return true;
			}
			catch (Exception) { }
			return false;
		}


		/// <summary>
		/// ExtractValue yields an empty string rather than null when nothing is stored.
		/// DateTime.Parse then throws, and the fallback of one hour before now makes the token
		/// count as expired.
		/// </summary>
		static DateTime GetTokenExpiresTime()
		{
			try
			{
				object s = ExtractValue(DecodeString(StringTable.Get(3076)));
				if (s != null)
					return DateTime.Parse(s.ToString(), CultureInfo.InvariantCulture);
			}
			catch { }
			return DateTime.UtcNow.AddSeconds(-3600);
		}


		/// <summary>
		/// Stored with the invariant culture so GetTokenExpiresTime can parse it back on any system
		/// locale. Sub-second precision is lost in that text form.
		/// </summary>
		static void SetTokenExpiresTime(DateTime value)
		{
			SaveValue(DecodeString(StringTable.Get(3088)), value.ToString(CultureInfo.InvariantCulture));
		}


		/// <summary>
		/// Compares against UtcNow, matching the UtcNow-based values that SaveAccessTokens and the
		/// sign-out handler store. For example, an expiry of 10:00 read at 10:00:01 counts as
		/// expired.
		/// </summary>
		static bool GetTokenExpired()
		{
			return DateTime.UtcNow > GetTokenExpiresTime();
		}


		/// <summary>
		/// Parses a token reply object and saves two string properties and one integer lifetime in
		/// seconds as it meets them. Other properties are skipped. It returns true only when all
		/// three were counted and the object closes properly. Values already saved stay stored even
		/// when a later check fails. A lifetime of 3600 stores an expiry one hour after UtcNow.
		/// </summary>
		static bool SaveAccessTokens(Stream stream)
		{
			JsonReader json = new JsonReader(stream);
			object o;
			JsonToken token = json.ReadValue(out o);
			if (token == JsonToken.ObjectBegin)
			{
                string tokenProperty1 = DecodeString(StringTable.Get(3100));
                string tokenProperty2 = DecodeString(StringTable.Get(3136));
                string tokenProperty3 = DecodeString(StringTable.Get(3180));
                int p = 0;
				while (json.ReadName(out string name))
				{
					if (name == tokenProperty1)
					{
						if (json.ReadValue(out o) != JsonToken.String) return false;
						SetHASPAccessToken((string)o);
						p++;
					}
					else if (name == tokenProperty2)
					{
						if (json.ReadValue(out o) != JsonToken.String) return false;
						SetHASPRefreshToken((string)o);
						p++;
					}
					else if (name == tokenProperty3)
					{
						if (json.ReadValue(out o) != JsonToken.Integer) return false;
						SetTokenExpiresTime(DateTime.UtcNow.AddSeconds((int)o));
						p++;
					}
					else
					{
						json.SkeepValue();
					}
				}

				token = json.ReadValue(out o);
				if (token == JsonToken.ObjectEnd)
					return p == 3;
			}
			return false;
		}


		/// <summary>
		/// The four accessors below keep the token pair in the per-user encrypted registry store.
		/// The getters return an empty string when nothing is stored.
		/// </summary>
		static string GetHASPAccessToken()
		{
			return ExtractValue(DecodeString(StringTable.Get(3216)));
		}


		static void SetHASPAccessToken(string value)
		{
			SaveValue(DecodeString(StringTable.Get(3228)), value);
		}


		static string GetHASPRefreshToken()
		{
			return ExtractValue(DecodeString(StringTable.Get(3240)));
		}


		static void SetHASPRefreshToken(string value)
		{
			SaveValue(DecodeString(StringTable.Get(3252)), value);
		}


		/// <summary>
		/// The same link signs in or signs out, depending on whether a user request succeeds.
		/// Before a fresh sign-in, any leftover token is expired on the server. On sign-out, the
		/// server-side expiry comes first, because it needs the token that is cleared next. The
		/// expiry is set to now, so later calls see an expired token and fail to refresh it, since
		/// the access token is then empty.
		/// </summary>
		void LinkElvoraLogin_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (GetElvoraUser() == null)
			{
				ExpireAccessTokens();
				ElvoraLogin(false);
			}
			else
			{
				ExpireAccessTokens();
				LoadConfig();

				SetHASPAccessToken(string.Empty);
				SetHASPRefreshToken(string.Empty);
				SetTokenExpiresTime(DateTime.UtcNow);
			}
		}


		/// <summary>
		/// Signs in as another user through the wrapped sign-in URI. The current tokens are saved
		/// first because ElvoraLogin overwrites them. On success, the old tokens are briefly
		/// restored so ExpireAccessTokens revokes the old session, and then the new tokens are
		/// written back. On failure, the old tokens are simply restored.
		/// </summary>
		void LinkElvoraSwitch_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			if (GetElvoraUser() == null)
			{
				ExpireAccessTokens();
				ElvoraLogin(true);
			}
			else
			{
				string prevHaspToken = GetHASPAccessToken();
				string prevHaspRefresh = GetHASPRefreshToken();
				DateTime prevHaspExpires = GetTokenExpiresTime();
				if (ElvoraLogin(true))
				{
					string nextHaspToken = GetHASPAccessToken();
					string nextHaspRefresh = GetHASPRefreshToken();
					DateTime nextHaspExpires = GetTokenExpiresTime();

					SetHASPAccessToken(prevHaspToken);
					SetHASPRefreshToken(prevHaspRefresh);
					SetTokenExpiresTime(prevHaspExpires);

					ExpireAccessTokens();

					SetHASPAccessToken(nextHaspToken);
					SetHASPRefreshToken(nextHaspRefresh);
					SetTokenExpiresTime(nextHaspExpires);
				}
				else
				{
					SetHASPAccessToken(prevHaspToken);
					SetHASPRefreshToken(prevHaspRefresh);
					SetTokenExpiresTime(prevHaspExpires);
				}
				LoadConfig();
			}
		}


		/// <summary>
		/// Builds the licence list from two arrays in the reply. Personal device entries get a null
		/// Category and a localized name. Company device entries carry the company id as Category
		/// and the company name as Name. An entry is kept only when its id ends with a string-table
		/// suffix and its count is above zero. Array elements are cast directly to dictionaries.
		/// The count is cast to int.
		/// </summary>
		static List<HaspLicence> GetHaspLicences(Dictionary<string, object> licences)
		{
			List<HaspLicence> data = new List<HaspLicence>();
			if (licences.TryGetValue(StringTable.Get(3264), out object list1))
			{
				IList<object> devices = list1 as IList<object>;
				if (devices != null)
				{
					foreach (Dictionary<string, object> dict in devices)
					{
						if (dict.TryGetValue(StringTable.Get(3284), out object id))
						{
							if (((string)id).EndsWith(StringTable.Get(3294)) && dict.TryGetValue(StringTable.Get(3310), out object count) && (int)count > 0)
							{
								HaspLicence licence = new HaspLicence();
								licence.Category = null;
								licence.Name = Resources.sPersonal;
								licence.Label = (string)id;
								data.Add(licence);
							}
						}
					}
				}
			}

			if (licences.TryGetValue(StringTable.Get(3330), out object list2))
			{
				IList<object> companies = list2 as IList<object>;
				if (companies != null)
				{
					for (int n = 0; n < companies.Count; n++)
					{
						if (companies[n] is IDictionary<string, object> company)
						{
							if (company.TryGetValue(StringTable.Get(3352), out object namez))
							{
								string companyId = (string)namez;
								if (company.TryGetValue(StringTable.Get(3360), out namez))
								{
									string companyName = (string)namez;
									if (company.TryGetValue(StringTable.Get(3372), out namez))
									{
										IList<object> devices = namez as IList<object>;
										if (devices != null)
										{
											foreach (Dictionary<string, object> dict in devices)
											{
												if (dict.TryGetValue(StringTable.Get(3392), out namez))
												{
													string id = (string)namez;
													if (id.EndsWith(StringTable.Get(3402)) && dict.TryGetValue(StringTable.Get(3418), out namez))
													{
														int count = (int)namez;
														if (count > 0)
														{
															HaspLicence licence = new HaspLicence();
															licence.Category = companyId;
															licence.Name = companyName;
															licence.Label = id;
															data.Add(licence);
														}
													}
												}
											}
										}
									}
								}
							}
						}
					}
				}
			}

			return data;
		}


		/// <summary>
		/// Maps each feature id to its string value. Items without both keys are skipped, and a
		/// repeated id keeps the last value.
		/// </summary>
		static Dictionary<string, string> GetLicenceFeatures(Dictionary<string, object> features)
		{
			Dictionary<string, string> dict = new Dictionary<string, string>();
			if (features.TryGetValue(StringTable.Get(3438), out object list))
			{
				if (list is IList<object> data)
					for (int n = 0; n < data.Count; n++)
					{
						if (data[n] is Dictionary<string, object> item)
						{
							if (item.TryGetValue(StringTable.Get(3458), out object id))
							{
								string key = (string)id;
								if (item.TryGetValue(StringTable.Get(3468), out object val))
								{
									dict[key] = (string)val;
								}
							}
						}
					}
			}
			return dict;
		}


		/// <summary>
		/// Gets the address of the gateway with which the computer communicates. If the default route does not exist, it returns an empty value.
		/// </summary>
		/// <returns>Gateway IP address, if network is connected, otherwise null.</returns>
		static IPAddress GetLocalIP()
		{
			IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
			NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
			foreach (NetworkInterface ni in adapters)
			{
				// Only interfaces that are up are considered, in the order the platform returns
				// them. The first IPv4 gateway that does not equal a string-table address wins.
				if (ni.OperationalStatus == OperationalStatus.Up)
				{
					IPInterfaceProperties ipProps = ni.GetIPProperties();
					foreach (GatewayIPAddressInformation gw in ipProps.GatewayAddresses)
					{
						if (gw.Address.AddressFamily == AddressFamily.InterNetwork &&
							gw.Address.ToString() != StringTable.Get(3480))
						{
							return gw.Address;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Both arrays must be non-null, non-empty and of equal length, or the result is false.
		/// </summary>
		static bool SafeEqual(byte[] a1, byte[] a2)
		{
			if (a1 == null || a2 == null)
			{
				return false;
			}
			int p = a2.Length;
			if (p <= 0 || a1.Length != a2.Length)
			{
				return false;
			}
			p--;
			int n = 0;
			for (int i = 0; i < p; i++)
			{
				if (a1[i] != a2[i])
				{
					break;
				}
				n++;
			}
			return n == p;
		}

		static bool SafeEqual(IPAddress a1, IPAddress a2)
		{
			return a1 != null && a2 != null && SafeEqual(a1.GetAddressBytes(), a2.GetAddressBytes());
		}

		/// <summary>
		/// First looks among the host's DNS addresses for one equal to the gateway from GetLocalIP.
		/// Failing that, it takes the first IPv4 address of the host entry. Failing both, it
		/// returns address 0, which prints as 0.0.0.0.
		/// </summary>
		static IPAddress GetLocalAddress()
		{
			IPAddress gateway = GetLocalIP();
			IPAddress[] ipAddressList = Dns.GetHostAddresses(Dns.GetHostName());
			foreach (IPAddress address in ipAddressList)
			{
				if (SafeEqual(address, gateway))
				{
					return address;
				}
			}

			IPHostEntry ipEntry = Dns.GetHostEntry(Dns.GetHostName());
			foreach (IPAddress address in ipEntry.AddressList)
			{
				if (address.AddressFamily == AddressFamily.InterNetwork)
				{
					return address;
				}
			}
			return new IPAddress(0);
		}

		/// <summary>
		/// Uses the same interface and gateway test as GetLocalIP, but returns that interface's
		/// hardware address. PhysicalAddress.ToString gives hex digits without separators. The
		/// result is an empty string when no interface qualifies.
		/// </summary>
		static string GetPhysicalAddress()
		{
			IPGlobalProperties properties = IPGlobalProperties.GetIPGlobalProperties();
			NetworkInterface[] adapters = NetworkInterface.GetAllNetworkInterfaces();
			foreach (NetworkInterface ni in adapters)
			{
				if (ni.OperationalStatus == OperationalStatus.Up)
				{
					IPInterfaceProperties ipProps = ni.GetIPProperties();
					foreach (GatewayIPAddressInformation gw in ipProps.GatewayAddresses)
					{
						if (gw.Address.AddressFamily == AddressFamily.InterNetwork &&
							gw.Address.ToString() != StringTable.Get(3498))
						{
							return ni.GetPhysicalAddress().ToString();
						}
					}
				}
			}
			return "";
		}

		/// <summary>
		/// When the stored value is empty, a new random GUID is generated, saved through SaveValue
		/// and returned.
		/// </summary>
		static string GetMachineGUID()
		{
			string machineGUID = ExtractValue(DecodeString(StringTable.Get(3516)));
			if (String.IsNullOrEmpty(machineGUID))
			{
				machineGUID = Guid.NewGuid().ToString();
				SaveValue(DecodeString(StringTable.Get(3528)), machineGUID);
			}
			return machineGUID;
		}

		static void SetMachineGUID(string value)
		{
			SaveValue(DecodeString(StringTable.Get(3540)), value);
		}

		/// <summary>
		/// Queries a WMI class named in the string table and returns one property of its first
		/// instance. It returns an empty string when there are no instances.
		/// </summary>
		static string GetCPUId()
		{
            string cpuId = string.Empty;
            ManagementClass mc = new ManagementClass(StringTable.Get(3552));
            ManagementObjectCollection moc = mc.GetInstances();
            foreach (ManagementBaseObject mo in moc)
            {
                if (cpuId == "")
                {
                    cpuId = mo.Properties[StringTable.Get(3586)].Value.ToString();
                    break;
                }
            }
            return cpuId;
        }


		/// <summary>
		/// Builds a WMI object path from two string-table parts around the drive name and reads one
		/// property from it. Any WMI failure gives an empty string.
		/// </summary>
		static string GetHDSerialNumber(String drive)
		{
			try
			{
				ManagementObject dsk = new ManagementObject(StringTable.Get(3612) + drive + StringTable.Get(3672));
				dsk.Get();
				string serialnum = dsk[StringTable.Get(3680)].ToString();
				dsk.Dispose();
				return serialnum;
			}
			catch
			{
				return String.Empty;
			}
		}


		/// <summary>
		/// Tries a fixed drive name first. If that yields nothing, it uses the root of the first
		/// ready drive and drops two characters when the root ends with a string-table suffix. If
		/// no drive is ready, the empty name is passed on and normally yields an empty serial.
		/// </summary>
		static string GetHDSerialNumber()
		{
			string id = GetHDSerialNumber(StringTable.Get(3720));
			if (String.IsNullOrEmpty(id))
			{
				string dir = String.Empty;
				DriveInfo[] drives = DriveInfo.GetDrives();
				for (int n = 0; n < drives.Length; n++)
				{
					DriveInfo drive = drives[n];
					if (drive.IsReady)
					{
						dir = drive.RootDirectory.ToString();
						break;
					}
				}
				if (dir.EndsWith(StringTable.Get(3726)))
					dir = dir.Substring(0, dir.Length - 2);
				id = GetHDSerialNumber(dir);
			}
			return id;
		}


        /// <summary>
        /// Runs a WMI query with the scope and query from the string table and returns one property
        /// of the first result. It returns "" when there is no result or the query fails.
        /// </summary>
        static string GetHostName()
        {
            ManagementObjectSearcher computerSystemQueryObjectSearcher = new ManagementObjectSearcher(StringTable.Get(3734), StringTable.Get(3758));
            try
            {
                foreach (ManagementObject computerSystem in computerSystemQueryObjectSearcher.Get())
                {
                    return computerSystem[StringTable.Get(3820)].ToString();
                }
                return "";
            }
            catch
            {
                return "";
            }
        }


		/// <summary>
		/// Gathers the time and machine identifiers, and escapes each one into a decoded URI
		/// template. The eleven positional arguments must stay in the order the template's
		/// placeholders expect. For company licences (non-null Category), a second template adds
		/// the company id. A non-null reply from ProcessRequest counts as success, and the message
		/// differs between personal and company licences. A null reply shows nothing.
		/// </summary>
		void AuthorizeLicence(HaspLicence licence)
		{
            string url = StringTable.Get(3848);
			// The time comes from the API worker's Online value, converted to UTC, and is
			// formatted with a string-table pattern.
			DateTime currentTime = BranevoApi.Worker.Online.ToUniversalTime();
			string timeSend = currentTime.ToString(StringTable.Get(3964));
			string txMachineName = Product;
			string txHostAddress = GetLocalAddress().ToString();
			string txComputerHostaname = SystemInformation.ComputerName;
			string txUsername = SystemInformation.UserDomainName + StringTable.Get(4006) + SystemInformation.UserName;
			string txGUID = GetMachineGUID();
			string txPhysicalAddress = GetPhysicalAddress();
			string txPCId = GetCPUId();
			string txHDId = GetHDSerialNumber();
			string txHostname = GetHostName();
			string parametersNoCompany = StringTable.Get(4012);
            string parameters = string.Format(DecodeString(parametersNoCompany), new object[]
            {
                Uri.EscapeUriString(timeSend),
                Uri.EscapeUriString(txHostAddress),
                Uri.EscapeUriString(txComputerHostaname),
                Uri.EscapeUriString(txUsername),
                Uri.EscapeUriString(txPhysicalAddress),
                Uri.EscapeUriString(txHostname),
                Uri.EscapeUriString(txPCId),
                Uri.EscapeUriString(txHDId),
                Uri.EscapeUriString(txGUID),
                Uri.EscapeUriString(txMachineName),
                Uri.EscapeUriString(licence.Label)
            });
            if (licence.Category != null)
            {
                parametersNoCompany = StringTable.Get(4304);
                parameters += string.Format(DecodeString(parametersNoCompany), Uri.EscapeUriString(licence.Category));
            }
			Dictionary<string, object> json = ProcessRequest(StringTable.Get(4340), new Uri(DecodeString(url) + parameters));
			if (json != null)
			{
				if (licence.Category == null)
				{
					MessageBox.Show(Resources.sActivateUser, Trademark, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
				else
				{
					MessageBox.Show(String.Format(Resources.sActivateCompany, licence.Name), Trademark, MessageBoxButtons.OK, MessageBoxIcon.Information);
				}
			}
        }


		/// <summary>
		/// Lists usable licences and activates the one the user picks. A null reply from the first
		/// request ends silently. An empty filtered list shows an informational message.
		/// </summary>
		void RequireLicence_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
            string url = StringTable.Get(4352);
            Dictionary<string, object> licences = ProcessRequest(StringTable.Get(4468), new Uri(DecodeString(url)));
            if (licences != null)
            {
                List<HaspLicence> licenceList = GetHaspLicences(licences);
                if (licenceList.Count == 0)
                {
                    MessageBox.Show(Resources.sNotLocalLicences, Trademark, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }

                url = StringTable.Get(4478);
                Dictionary<string, object> features = ProcessRequest(StringTable.Get(4594), new Uri(DecodeString(url)));
                if (features != null)
                {
                    Dictionary<string, string> licenceFeatures = GetLicenceFeatures(features);
                    // Walks backwards so RemoveAt does not shift entries that are still to be
                    // visited. Each kept licence gets its feature value written into Value by
                    // TryGetValue. If the features request fails, the list is kept unfiltered.
                    for (int k = licenceList.Count - 1; k >= 0; k--)
                    {
                        HaspLicence item = licenceList[k];
                        if (licenceFeatures.TryGetValue(item.Label, out item.Value) == false)
                        {
                            licenceList.RemoveAt(k);
                        }
                    }
                }
                if (licenceList.Count == 0)
                {
                    MessageBox.Show(Resources.sNotLocalLicences, Trademark, MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return;
                }
                HaspLicence licence = licenceList[0];
                if (licenceList.Count > 0)
                {
                    // The selection form is shown for any non-empty list. A null selection means
                    // the user cancelled, and nothing is activated.
                    licence = FormChooseLicence.SelectLicence(licenceList);
                    if (licence == null)
                        return;
                }
                AuthorizeLicence(licence);
            }
        }


		/// <summary>
		/// Opens another fixed string-table address with the default handler and ignores any
		/// failure to start it.
		/// </summary>
		void BranevoHomeLink(object sender, LinkLabelLinkClickedEventArgs e)
		{
            try
            {
                Process.Start(StringTable.Get(4604));
            }
            catch (Exception)
            {
            }
		}


        void _checkboxForwardPort_CheckedChanged(object sender, EventArgs e)
        {
            _textBoxForwardedPort.Enabled = _checkboxForwardPort.Checked;
        }
    }
}
