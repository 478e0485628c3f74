/*
 * Lets the user choose how the program is licensed, saves that choice to XML files next to the
 * executable, and signs in to an online account or a local manager through the browser. Sign-in
 * starts a loopback TcpListener and opens the system browser. A small modal form stays up until a
 * worker thread receives the redirect, exchanges the code and closes the form by setting its
 * DialogResult. Online tokens and their expiry are kept as DPAPI-protected values under a per-user
 * registry key, and online calls go through SendRequest, which first refreshes an expired token.
 * Manager sign-in stores its result through PageCache, keyed by the manager host text, and
 * GetProfile picks the source from the selected radio button.
 */
using Microsoft.Win32;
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
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml;
using App.Caching;
using App.Json;
using App.Timing;
using Data;
using Forms;
using HaspAssistant;
using StringLookup = Resources2.StringLookup;

namespace LicenseActivation
{
    /// <summary>
    /// The mode, license-info, server and manager settings are saved only when OK is clicked, while
    /// the account links act at once on the stored tokens or the manager cache.
    /// </summary>
    internal class ActivationForm : Form
    {
        /// <summary>
        /// Extra entropy passed to ProtectedData in both directions. A value protected with one set
        /// of bytes cannot be unprotected with another, so changing these bytes makes every stored
        /// token, expiry and installation id read back as empty.
        /// </summary>
        private static readonly byte[] Entropy = new byte[]
        {
            1, 2, 3, 4, 5
        };

        /// <summary>
        /// Full paths of the XML files that btnOK_Click writes or deletes. All of them sit in the
        /// startup directory and are set once in the static constructor.
        /// </summary>
        private static string lpInfoPath;
        private static string lpServerPath;
        private static string managerPath;
        private static string modePath;
        /// <summary>
        /// Zero means not yet computed. GetScaleFactor fills it on first use and keeps it for the
        /// life of the process.
        /// </summary>
        private static float scaleFactor;

        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TextBox tbLpInfoCustomId;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.CheckBox rbLicenseCheck;
        private System.Windows.Forms.CheckBox rbCustomId;
        private System.Windows.Forms.TextBox tbLpInfoHost;
        private System.Windows.Forms.LinkLabel lblRegister;
        private System.Windows.Forms.PictureBox picAvatar;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblEmail;
        private System.Windows.Forms.LinkLabel lnkExit;
        private System.Windows.Forms.LinkLabel lnkPortal;
        private System.Windows.Forms.RadioButton rbLpElvora;
        private System.Windows.Forms.RadioButton rbElvora;
        private System.Windows.Forms.LinkLabel lnkCompanyPortal;
        private System.Windows.Forms.RadioButton rbLpNetwork;
        private System.Windows.Forms.CheckBox chkLpServer;
        private System.Windows.Forms.TextBox tbLpServer;
        private System.Windows.Forms.LinkLabel lnkLPInfoAddress;
        private System.Windows.Forms.RadioButton rbLocalManager;
        private System.Windows.Forms.TextBox tbLocalManagerLicenseUrl;

        /// <summary>
        /// Runs before any static member is used, so the Load*Flag methods work without an instance
        /// of the form.
        /// </summary>
        static ActivationForm()
        {
            lpInfoPath = Path.Combine(Application.StartupPath, StringLookup.mo(7042));
            lpServerPath = Path.Combine(Application.StartupPath, StringLookup.mo(7072));
            managerPath = Path.Combine(Application.StartupPath, StringLookup.mo(7110));
            modePath = Path.Combine(Application.StartupPath, StringLookup.mo(7156));
        }

        /// <summary>
        /// Shows the window with the mode the mode file holds and the current sign-in.
        /// </summary>
        public ActivationForm()
        {
            InitializeComponent();

            // The four buttons share the form as their container, so checking one clears the
            // others and the last true flag wins. With no mode file only the company flag is true.
            // Setting Checked raises CheckedChanged when the value changes, so
            // rbElvora_CheckedChanged and rbLocalManager_CheckedChanged can run here, before the
            // window is shown. The second of these signs out of the online account when a profile
            // can be fetched.
            rbElvora.Checked = LoadPersonalFlag();
            rbLpElvora.Checked = LoadCompanyFlag();
            rbLpNetwork.Checked = LoadLocalFlag();
            rbLocalManager.Checked = LoadRemoteFlag();

            // Runs after the buttons are set because GetProfile chooses the manager or the online
            // source from rbLocalManager.
            UpdateAccountInfo();
        }

        /// <summary>
        /// Used by both callback threads to bring the main window back to the front once the
        /// browser has delivered its redirect.
        /// </summary>
        [DllImport("user32.dll", EntryPoint = "SetForegroundWindow")]
        private static extern bool SetForegroundWindow(IntPtr handle);

        /// <summary>
        /// Each of the four loaders reads the mode file again and looks for its own element and
        /// attribute. The value must be an integer, and only 1 counts as set. A non-integer value
        /// falls back to the default. An element that lacks the attribute throws
        /// NullReferenceException, and a malformed file throws from Load; neither is caught here.
        /// </summary>
        internal static bool LoadPersonalFlag()
        {
            if (File.Exists(modePath))
            {
                XmlDocument document = new XmlDocument();
                // With a null resolver, Load does not fetch external DTDs or entities that the
                // file may reference.
                document.XmlResolver = null;

                document.Load(modePath);

                XmlElement element = document.DocumentElement[StringLookup.mo(950)];

                int value;

                if (element != null && int.TryParse(element.Attributes[StringLookup.mo(958)].Value, out value))
                    return value == 1;
            }

            return false;
        }

        /// <summary>
        /// Unlike the other three loaders, this one defaults to true. With no mode file, no
        /// matching element or an unparsable value, the company option is the one selected.
        /// </summary>
        internal static bool LoadCompanyFlag()
        {
            if (File.Exists(modePath))
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;

                document.Load(modePath);

                XmlElement element = document.DocumentElement[StringLookup.mo(978)];

                int value;

                if (element != null && int.TryParse(element.Attributes[StringLookup.mo(990)].Value, out value))
                    return value == 1;
            }

            return true;
        }

        /// <summary>
        /// Defaults to false, as LoadPersonalFlag does, when the file, the element or an integer
        /// value is missing.
        /// </summary>
        internal static bool LoadLocalFlag()
        {
            if (File.Exists(modePath))
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;

                document.Load(modePath);

                XmlElement element = document.DocumentElement[StringLookup.mo(1010)];

                int value;

                if (element != null && int.TryParse(element.Attributes[StringLookup.mo(1030)].Value, out value))
                    return value == 1;
            }

            return false;
        }

        /// <summary>
        /// Same rules as LoadLocalFlag. A true result checks rbLocalManager in the constructor, and
        /// that raises its handler.
        /// </summary>
        internal static bool LoadRemoteFlag()
        {
            if (File.Exists(modePath))
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;

                document.Load(modePath);

                XmlElement element = document.DocumentElement[StringLookup.mo(1050)];

                int value;

                if (element != null && int.TryParse(element.Attributes[StringLookup.mo(1078)].Value, out value))
                    return value == 1;
            }

            return false;
        }

        /// <summary>
        /// Calls GetProfile, and when a profile exists calls GetOnlineProfile again for the company
        /// link, so one refresh can make two network requests. The exit link text switches between
        /// the exit and enter resources to match what lnkExit_LinkClicked will do.
        /// </summary>
        private void UpdateAccountInfo()
        {
            IDictionary<string, object> profile = GetProfile();

            if (profile != null)
            {
                object firstName;
                // A missing first name, last name or email falls back to an empty string, so the
                // format and the hash below always get input. A key that is present with a null
                // value still throws at email.ToString().
                if (!profile.TryGetValue(StringLookup.mo(1336), out firstName))
                    firstName = string.Empty;

                object lastName;
                if (!profile.TryGetValue(StringLookup.mo(1348), out lastName))
                    lastName = string.Empty;

                object email;
                if (!profile.TryGetValue(StringLookup.mo(1366), out email))
                    email = string.Empty;

                lblUser.Text = string.Format(StringLookup.mo(1380), firstName, lastName);

                lblEmail.Text = email.ToString();
                lnkExit.Text = HaspAssistant.Properties.Resources.sExit;
                lnkPortal.Visible = true;
                lnkCompanyPortal.Visible = GetOnlineProfile() != null;

                picAvatar.Image = null;

                // The avatar key is the lowercase hex MD5 of the email's UTF-8 bytes, with the
                // lookup separator removed from BitConverter's output. LoadAsync returns at once
                // and fills the picture later; the Image was cleared first so a previous user's
                // picture does not stay while it loads.
                using (MD5CryptoServiceProvider md5 = new MD5CryptoServiceProvider())
                {
                    string hash = BitConverter.ToString(md5.ComputeHash(Encoding.UTF8.GetBytes(email.ToString())))
                        .Replace(StringLookup.mo(1398), string.Empty).ToLower();

                    picAvatar.LoadAsync(string.Format(StringLookup.mo(1404), hash, picAvatar.Width));
                }
            }
            else
            {
                lblUser.Text = string.Empty;
                lblEmail.Text = string.Empty;
                lnkExit.Text = HaspAssistant.Properties.Resources.sEnter;
                lnkPortal.Visible = false;
                lnkCompanyPortal.Visible = false;
                picAvatar.Image = null;
            }
        }

        /// <summary>
        /// Used as the user agent on every web request and as the caption of the activation
        /// messages.
        /// </summary>
        private static string GetFallbackProductName()
        {
            return StringLookup.mo(1506);
        }

        /// <summary>
        /// The first choice is the name, without extension, of the first file in the startup
        /// directory that matches the lookup pattern. Directory.GetFiles does not define an order,
        /// so with several matches any of them may win. Next comes the product attribute of this
        /// assembly, then the fixed fallback.
        /// </summary>
        private string GetProductName()
        {
            string[] files = Directory.GetFiles(Application.StartupPath, StringLookup.mo(1538));

            if (files != null &&
                files.Length > 0)
                return Path.GetFileNameWithoutExtension(files[0]);

            object[] attributes = GetType().Assembly.GetCustomAttributes(
                typeof(AssemblyProductAttribute), true);

            // The loop returns on its first element, so only the first attribute counts. An empty
            // array falls through to the fallback.
            if (attributes != null)
                foreach (AssemblyProductAttribute attribute in attributes)
                    return attribute.Product;

            return GetFallbackProductName();
        }

        /// <summary>
        /// The text boxes start disabled in InitializeComponent and are enabled only while their
        /// check box is set.
        /// </summary>
        private void rbLicenseCheck_CheckedChanged(object sender, EventArgs e)
        {
            tbLpInfoHost.Enabled = rbLicenseCheck.Checked;
        }

        private void rbCustomId_CheckedChanged(object sender, EventArgs e)
        {
            tbLpInfoCustomId.Enabled = rbCustomId.Checked;
        }

        /// <summary>
        /// Checks the sign-in the chosen mode needs, then writes every settings file and closes.
        /// The early returns come before any file is touched, so a failed check leaves the previous
        /// files as they were.
        /// </summary>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (rbElvora.Checked)
            {
                // Personal mode needs a live online profile. The panel is refreshed before the
                // warning so that it shows the signed-out state.
                if (GetOnlineProfile() == null)
                {
                    UpdateAccountInfo();

                    MessageBox.Show(HaspAssistant.Properties.Resources.sConnectingElvoraIdRequire,
                        HaspAssistant.Properties.Resources.sEnter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                    return;
                }
            }
            else if (rbLocalManager.Checked && GetManagerProfile() == null)
            {
                // Manager mode needs a cached manager page for the current host text.
                UpdateAccountInfo();

                MessageBox.Show(HaspAssistant.Properties.Resources.sRequireLocalManager,
                    HaspAssistant.Properties.Resources.sEnter, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);

                return;
            }

            // Rewrites the mode file with one element per radio button, each holding 1 or 0, which
            // the Load*Flag methods read back. XmlTextWriter truncates an existing file.
            using (XmlTextWriter writer = new XmlTextWriter(modePath, Encoding.UTF8))
            {
                writer.Formatting = Formatting.Indented;
                writer.WriteStartDocument();
                writer.WriteStartElement(StringLookup.mo(1558));
                writer.WriteStartElement(StringLookup.mo(1568));
                writer.WriteAttributeString(StringLookup.mo(1576), (rbElvora.Checked ? 1 : 0).ToString());
                writer.WriteEndElement();
                writer.WriteStartElement(StringLookup.mo(1596));
                writer.WriteAttributeString(StringLookup.mo(1608), (rbLpElvora.Checked ? 1 : 0).ToString());
                writer.WriteEndElement();
                writer.WriteStartElement(StringLookup.mo(1628));
                writer.WriteAttributeString(StringLookup.mo(1648), (rbLpNetwork.Checked ? 1 : 0).ToString());
                writer.WriteEndElement();
                writer.WriteStartElement(StringLookup.mo(1668));
                writer.WriteAttributeString(StringLookup.mo(1696), (rbLocalManager.Checked ? 1 : 0).ToString());
                writer.WriteEndElement();
                writer.WriteEndElement();
                writer.WriteEndDocument();
                writer.Flush();
            }

            // With neither box checked the file is removed. File.Delete does nothing when the file
            // is already absent.
            if (!rbLicenseCheck.Checked && !rbCustomId.Checked)
                File.Delete(lpInfoPath);
            else
                using (XmlTextWriter writer = new XmlTextWriter(lpInfoPath, Encoding.UTF8))
                {
                    writer.Formatting = Formatting.Indented;
                    writer.WriteStartDocument();
                    writer.WriteStartElement(StringLookup.mo(1716));

                    // When both boxes are checked, the host element is written inside the custom
                    // id element, which stays open until the second check below. With only the
                    // host box checked, the host element sits directly under the root.
                    if (rbCustomId.Checked)
                    {
                        writer.WriteStartElement(StringLookup.mo(1738));
                        writer.WriteAttributeString(StringLookup.mo(1750), tbLpInfoCustomId.Text);
                    }

                    if (rbLicenseCheck.Checked)
                    {
                        writer.WriteStartElement(StringLookup.mo(1758));
                        writer.WriteAttributeString(StringLookup.mo(1792), tbLpInfoHost.Text);
                        writer.WriteEndElement();
                    }

                    if (rbCustomId.Checked)
                        writer.WriteEndElement();

                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Flush();
                }

            // The server file exists only while chkLpServer is set, and it holds the text of
            // tbLpServer as typed.
            if (!chkLpServer.Checked)
                File.Delete(lpServerPath);
            else
                using (XmlTextWriter writer = new XmlTextWriter(lpServerPath, Encoding.UTF8))
                {
                    writer.Formatting = Formatting.Indented;
                    writer.WriteStartDocument();
                    writer.WriteStartElement(StringLookup.mo(1800));

                    if (chkLpServer.Checked)
                    {
                        writer.WriteStartElement(StringLookup.mo(1830));
                        writer.WriteAttributeString(StringLookup.mo(1864), tbLpServer.Text);
                        writer.WriteEndElement();
                    }

                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Flush();
                }

            // The manager file stores GetManagerHost, which is the host text with trailing slashes
            // trimmed, not the raw box text.
            if (!rbLocalManager.Checked)
                File.Delete(managerPath);
            else
                using (XmlTextWriter writer = new XmlTextWriter(managerPath, Encoding.UTF8))
                {
                    writer.Formatting = Formatting.Indented;
                    writer.WriteStartDocument();
                    writer.WriteStartElement(StringLookup.mo(1872));
                    writer.WriteAttributeString(StringLookup.mo(1900), GetManagerHost());
                    writer.WriteEndElement();
                    writer.WriteEndDocument();
                    writer.Flush();
                }

            // Close is reached only after every write has succeeded. An IO error from any of them
            // propagates out of the handler and leaves the form open with some files already
            // rewritten.
            Close();
        }

        /// <summary>
        /// Launch failures are swallowed, so a failed launch makes the click do nothing.
        /// </summary>
        private void lnkRegister_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(StringLookup.mo(1912));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Reverses a byte-wise XOR against a keystream from a linear congruential sequence. The
        /// seed starts at 1, each step multiplies it by 214013 and adds 2531011, and bits 16 to 23
        /// of the new seed mask the current byte. First step: 1 * 214013 + 2531011 = 2745024, and
        /// shifting right by 16 gives 41, so the first byte is XORed with 41. The arithmetic relies
        /// on int overflow wrapping. Input that is not Base64 throws FormatException.
        /// </summary>
        private static string Unscramble(string value)
        {
            byte[] data = Convert.FromBase64String(value);
            int seed = 1;

            for (int index = 0; index < data.Length; index++)
            {
                seed *= 214013;
                seed += 2531011;
                data[index] = (byte)((byte)(seed >> 16) ^ data[index]);
            }

            return Encoding.UTF8.GetString(data);
        }

        /// <summary>
        /// Base64url without padding. 32 input bytes give 44 Base64 characters ending in one '=',
        /// which is trimmed to 43, and '+' and '/' become '-' and '_'.
        /// </summary>
        private static string ToBase64Url(byte[] data)
        {
            return Convert.ToBase64String(data).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        /// <summary>
        /// Returns the decrypted value as UTF-8 text, or an empty string when the key or value is
        /// missing or decryption fails. A missing key makes OpenSubKey return null, and the
        /// exception that follows is caught, so callers never receive null.
        /// </summary>
        public static string ReadProtectedSetting(string name)
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(Unscramble(StringLookup.mo(1996)), false);

                object value = key.GetValue(name, null);

                if (value != null)
                {
                    byte[] data = ProtectedData.Unprotect(Convert.FromBase64String(value.ToString()), Entropy,
                        DataProtectionScope.CurrentUser);

                    return Encoding.UTF8.GetString(data);
                }
            }
            catch
            {
            }

            return string.Empty;
        }

        /// <summary>
        /// Stores the value DPAPI-protected for the current user and Base64-encoded under the given
        /// name, creating the key if it is missing. Every failure is swallowed, so a caller cannot
        /// tell whether the write happened.
        /// </summary>
        public static void WriteProtectedSetting(string name, string value)
        {
            try
            {
                byte[] data = ProtectedData.Protect(Encoding.UTF8.GetBytes(value), Entropy,
                    DataProtectionScope.CurrentUser);

                string encoded = Convert.ToBase64String(data);

                // The key name is unscrambled separately for opening and for creating, and both
                // lookups must name the same key.
                RegistryKey key = Registry.CurrentUser.OpenSubKey(Unscramble(StringLookup.mo(2064)), true);

                if (key == null)
                    key = Registry.CurrentUser.CreateSubKey(Unscramble(StringLookup.mo(2132)));

                key.SetValue(name, encoded);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Creates the key if it is missing so that DeleteValue always has a target. Deleting a
        /// name that does not exist throws, and the empty catch absorbs it, as it does a key that
        /// cannot be opened.
        /// </summary>
        public static void DeleteProtectedSetting(string name)
        {
            try
            {
                RegistryKey key = Registry.CurrentUser.OpenSubKey(Unscramble(StringLookup.mo(2200)), true);

                if (key == null)
                    key = Registry.CurrentUser.CreateSubKey(Unscramble(StringLookup.mo(2268)));

                key.DeleteValue(name);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Rounds the menu font height relative to 16 down to a half step, with 1 as the minimum. A
        /// height of 24 gives 24/16*2 = 3, so 1.5. A height of 19 gives 2.375, truncated to 2, so
        /// 1.0. A height of 12 gives 1.5, truncated to 1, so 0.5, which is raised to 1.
        /// </summary>
        public static float GetScaleFactor()
        {
            if (scaleFactor == 0f)
            {
                scaleFactor = (float)((int)(SystemFonts.MenuFont.Height / 16d * 2d) / 2d);

                if (scaleFactor < 1f)
                    scaleFactor = 1f;
            }

            return scaleFactor;
        }

        /// <summary>
        /// Tries each port in order on the loopback address and returns the first listener that
        /// starts, with its port in the out parameter. When every port fails, port is 0 and the
        /// result is null, and both sign-in methods check for that before going on. The inner catch
        /// absorbs a failing Stop, including the case where the constructor threw and listener is
        /// still null.
        /// </summary>
        private static TcpListener StartListener(out int port, params int[] ports)
        {
            foreach (int candidate in ports)
            {
                TcpListener listener = null;

                try
                {
                    port = candidate;

                    IPAddress address = IPAddress.Loopback;

                    listener = new TcpListener(address, candidate);
                    listener.Start();

                    return listener;
                }
                catch
                {
                    try
                    {
                        listener.Stop();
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
        /// Runs the browser sign-in for the online account. Returns true only when the worker
        /// thread stored new tokens and set the modal form's DialogResult to OK. With viaPortal,
        /// the sign-in address is escaped and placed inside a second address, which the browser
        /// opens first.
        /// </summary>
        private bool AuthorizeOnline(bool viaPortal)
        {
            try
            {
                int port;

                ListenerContext listenerContext = new ListenerContext();
                listenerContext.client_id = Unscramble(StringLookup.mo(2336));
                // AuthorizeManager tries the same three ports. Whichever port binds goes into the
                // callback address, so the redirect must come back to exactly that port.
                listenerContext.listener = StartListener(out port,
                    19545,
                    30113,
                    50726);

                if (listenerContext.listener == null)
                {
                    MessageBox.Show(HaspAssistant.Properties.Resources.sAuthorizeError,
                        HaspAssistant.Properties.Resources.sError,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);

                    return false;
                }

                try
                {
                    CallbackInfo callbackInfo = new CallbackInfo();
                    // CallbackInfo keeps the callback address because the code exchange on the
                    // worker thread must send the same value used here.
                    callbackInfo.callback = string.Format(Unscramble(StringLookup.mo(2492)), port);

                    Uri uri = new Uri(string.Format(Unscramble(StringLookup.mo(2584)),
                        listenerContext.client_id, callbackInfo.callback));

                    if (viaPortal)
                        uri = new Uri(string.Format(Unscramble(StringLookup.mo(2884)),
                            Uri.EscapeDataString(uri.AbsoluteUri)));

                    // The worker thread reaches the modal form only through this holder, and it
                    // closes the form by setting its DialogResult.
                    BrowserHolder holder = new BrowserHolder();
                    holder.browser = new Form();

                    try
                    {
                        CallbackWaiter waiter = new CallbackWaiter();
                        waiter.BrowserState = holder;
                        waiter.CallbackState = callbackInfo;
                        waiter.ListenerState = listenerContext;

                        float scale = GetScaleFactor();

                        // The form is 250 by 100 at scale 1 and 375 by 150 at scale 1.5.
                        holder.browser.Width = (int)Math.Round(250f * scale);
                        holder.browser.Height = (int)Math.Round(100f * scale);
                        holder.browser.FormBorderStyle = FormBorderStyle.FixedDialog;
                        holder.browser.StartPosition = FormStartPosition.CenterParent;
                        holder.browser.MinimizeBox = false;
                        holder.browser.MaximizeBox = false;
                        holder.browser.ShowIcon = false;
                        holder.browser.ShowInTaskbar = false;

                        Label label = new Label();
                        label.Text = HaspAssistant.Properties.Resources.sConnectingElvoraId;
                        label.Dock = DockStyle.Fill;
                        label.AutoSize = false;
                        label.TextAlign = ContentAlignment.MiddleCenter;
                        holder.browser.Controls.Add(label);

                        // Handle is read here on the UI thread, so the worker can call
                        // SetForegroundWindow without touching the form itself.
                        waiter.handle = Handle;

                        ThreadStart start = new ThreadStart(waiter.WaitForCallback);
                        Thread thread = new Thread(start);
                        // The worker blocks in AcceptTcpClient until the browser connects. The
                        // thread is not a background thread, so if no connection ever comes it
                        // ends only when the listener is stopped below and the accept throws.
                        thread.Start();

                        // Process.Start with an address opens it in the default browser. If it
                        // throws, the outer catch shows the message and the finally blocks stop
                        // the listener.
                        Process.Start(uri.AbsoluteUri);

                        try
                        {
                            // ShowDialog blocks until DialogResult is set, either by the worker or
                            // by the user closing the form. Any result other than OK falls through
                            // to false.
                            if (holder.browser.ShowDialog() == DialogResult.OK)
                                return true;
                        }
                        finally
                        {
                            // Runs on success and on failure, so the panel shows whatever tokens
                            // are stored now.
                            UpdateAccountInfo();
                        }
                    }
                    finally
                    {
                        if (holder.browser != null)
                            holder.browser.Dispose();
                    }
                }
                finally
                {
                    // Stopping the listener also makes a still-waiting AcceptTcpClient throw, and
                    // the worker catches that, so cancelling the dialog does not leave the thread
                    // blocked.
                    listenerContext.listener.Stop();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message,
                    HaspAssistant.Properties.Resources.sError,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }

            return false;
        }

        /// <summary>
        /// Returns whether a new access token is now stored. When the stored expiry has passed it
        /// refreshes directly. Otherwise it fetches the profile, whose SendRequest may refresh
        /// after a timeout status, and compares the stored token before and after.
        /// </summary>
        private static bool EnsureAccessToken()
        {
            if (IsTokenExpired())
                return RefreshAccessToken();

            string accessToken = GetAccessToken();

            GetOnlineProfile();

            return !string.Equals(accessToken, GetAccessToken());
        }

        /// <summary>
        /// Fills items from the reader and returns true only on ArrayEnd. A nested array or object
        /// is filled by recursion whose result is not checked, and then the next token must be
        /// ObjectEnd for the loop to continue; any other token there ends with false. ObjectEnd met
        /// as a plain element, or Error, also returns false. Every other token's value is added as
        /// it is.
        /// </summary>
        private static bool ReadJsonArray(List<object> items, JsonReader reader)
        {
            while (true)
            {
                object value;
                JsonToken token = reader.ReadValue(out value);

                switch (token)
                {
                    case JsonToken.ObjectEnd:
                        return false;
                    case JsonToken.ArrayBegin:
                        List<object> list = new List<object>();

                        ReadJsonArray(list, reader);

                        items.Add(list);

                        token = reader.ReadValue(out value);

                        if (token == JsonToken.ObjectEnd)
                            continue;

                        return false;
                    case JsonToken.ObjectBegin:
                        Dictionary<string, object> dictionary = new Dictionary<string, object>();

                        ReadJsonObject(dictionary, reader);

                        items.Add(dictionary);

                        token = reader.ReadValue(out value);

                        if (token == JsonToken.ObjectEnd)
                            continue;

                        return false;
                    case JsonToken.ArrayEnd:
                        return true;
                    case JsonToken.Error:
                        return false;
                    default:
                        items.Add(value);
                        continue;
                }
            }
        }

        /// <summary>
        /// Reads name and value pairs until ReadName reports no further name, then returns true and
        /// leaves the object's closing token for the caller to read. Scalars are stored by type,
        /// and a repeated name overwrites the earlier value. A nested object must be followed by
        /// its closing token, or the result is false; a nested array's result is not checked.
        /// Error, ObjectEnd or ArrayEnd where a value is expected return false, and the partly
        /// filled dictionary stays with the caller.
        /// </summary>
        private static bool ReadJsonObject(Dictionary<string, object> values, JsonReader reader)
        {
            string name;

            while (reader.ReadName(out name))
            {
                object value;

                JsonToken token = reader.ReadValue(out value);

                switch (token)
                {
                    case JsonToken.Error:
                        return false;
                    case JsonToken.String:
                        values[name] = (string)value;
                        break;
                    case JsonToken.Integer:
                        values[name] = (int)value;
                        break;
                    case JsonToken.Double:
                        values[name] = (double)value;
                        break;
                    case JsonToken.Boolean:
                        values[name] = (bool)value;
                        break;
                    case JsonToken.Null:
                        values[name] = null;
                        break;
                    case JsonToken.ObjectBegin:
                        Dictionary<string, object> child = new Dictionary<string, object>();

                        ReadJsonObject(child, reader);

                        values[name] = child;

                        token = reader.ReadValue(out value);

                        if (token != JsonToken.ObjectEnd)
                            return false;

                        break;
                    case JsonToken.ObjectEnd:
                        return false;
                    case JsonToken.ArrayBegin:
                        List<object> list = new List<object>();

                        ReadJsonArray(list, reader);

                        values[name] = list;

                        break;
                    case JsonToken.ArrayEnd:
                        return false;
                }
            }

            return true;
        }

        /// <summary>
        /// Makes an authorized request and returns the top-level JSON object, or null on any
        /// failure. An expired token is refreshed first, and if the refresh fails no request is
        /// made. The body must start with ObjectBegin, parse fully and close with ObjectEnd;
        /// anything else gives null.
        /// </summary>
        private static Dictionary<string, object> SendRequest(string method, Uri uri)
        {
            try
            {
                if (IsTokenExpired() && !RefreshAccessToken())
                    return null;

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);

                request.Method = method;
                request.UserAgent = GetFallbackProductName();

                // The header name and the format of its value are unscrambled here. The value
                // holds the stored access token read at this moment, so a refresh just above is
                // already in effect.
                request.Headers[Unscramble(StringLookup.mo(3008))] =
                    string.Format(Unscramble(StringLookup.mo(3052)), GetAccessToken());

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        JsonReader reader = new JsonReader(stream);

                        Dictionary<string, object> result =
                            new Dictionary<string, object>();

                        object value;

                        if (reader.ReadValue(out value) == JsonToken.ObjectBegin)
                        {
                            if (!ReadJsonObject(result, reader))
                                return null;

                            if (reader.ReadValue(out value) == JsonToken.ObjectEnd)
                                return result;
                        }
                    }
                }
            }
            catch (WebException exception)
            {
                // A 408 status triggers a token refresh and, if that succeeds, a recursive retry
                // of the whole request, so each retry needs another successful refresh. Any other
                // web error, and any other exception, ends in null.
                HttpWebResponse response = exception.Response as HttpWebResponse;

                if (response != null &&
                    response.StatusCode == HttpStatusCode.RequestTimeout &&
                    RefreshAccessToken())
                    return SendRequest(method, uri);
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// The address is built before SendRequest's own catch. An address that cannot be built
        /// (Unscramble throws on text that is not its Base64 form) fails the request like any
        /// other, with null.
        /// </summary>
        private static IDictionary<string, object> GetOnlineProfile()
        {
            try
            {
                return SendRequest(StringLookup.mo(3088), new Uri(Unscramble(StringLookup.mo(3098))));
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Looks up the cache that the manager sign-in saved for the current host text. No cache
        /// gives null, which btnOK_Click treats as not signed in.
        /// </summary>
        private IDictionary<string, object> GetManagerProfile()
        {
            PageCache cache = PageCache.LoadFromStore(GetManagerHost());

            if (cache == null)
                return null;

            return cache.GetPayload().AsDictionary();
        }

        /// <summary>
        /// The source follows the radio button at the time of the call, so the panel changes when
        /// the mode changes.
        /// </summary>
        private IDictionary<string, object> GetProfile()
        {
            if (rbLocalManager.Checked)
                return GetManagerProfile();

            return GetOnlineProfile();
        }

        /// <summary>
        /// Exchanges the stored refresh token for new tokens, which ReadTokenResponse writes.
        /// Returns false without a request when no access token is stored, so no refresh is
        /// attempted after a sign-out has cleared it.
        /// </summary>
        private static bool RefreshAccessToken()
        {
            try
            {
                if (string.IsNullOrEmpty(GetAccessToken()))
                    return false;

                string clientId = Unscramble(StringLookup.mo(3182));

                string clientSecret = Unscramble(StringLookup.mo(3338));

                string address = string.Format(Unscramble(StringLookup.mo(3414)), clientId, clientSecret, GetRefreshToken());

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(address));

                request.UserAgent = GetFallbackProductName();

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        return ReadTokenResponse(stream);
                    }
                }
            }
            catch (Exception)
            {
            }

            return false;
        }

        /// <summary>
        /// Asks the server to revoke the stored access token and reads the response body to its
        /// end, discarding it. Returns true once the response arrives, and false when no token is
        /// stored or the request fails. The stored token is left in place; callers clear it.
        /// </summary>
        private static bool RevokeToken()
        {
            try
            {
                if (string.IsNullOrEmpty(GetAccessToken()))
                    return false;

                string clientId = Unscramble(StringLookup.mo(3714));

                string clientSecret = Unscramble(StringLookup.mo(3870));

                string address = string.Format(Unscramble(StringLookup.mo(3946)), clientId, clientSecret, GetAccessToken());

                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(new Uri(address));

                request.Method = StringLookup.mo(4238);

                request.UserAgent = GetFallbackProductName();

                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                {
                    using (Stream stream = response.GetResponseStream())
                    {
                        byte[] buffer = new byte[1024];

                        while (stream.Read(buffer, 0, buffer.Length) > 0)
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
        /// Reads the stored expiry in invariant format. A missing value comes back as an empty
        /// string, Parse throws, and the catch returns one hour before now, so a missing expiry
        /// counts as expired.
        /// </summary>
        private static DateTime GetTokenExpiry()
        {
            try
            {
                string value = ReadProtectedSetting(Unscramble(StringLookup.mo(4250)));

                if (value != null)
                    return DateTime.Parse(
                        value,
                        CultureInfo.InvariantCulture);
            }
            catch
            {
            }

            return DateTime.UtcNow.AddSeconds(-3600.0);
        }

        /// <summary>
        /// Written with the invariant culture so that GetTokenExpiry can parse it whatever the
        /// user's regional settings are.
        /// </summary>
        private static void SetTokenExpiry(DateTime value)
        {
            WriteProtectedSetting(Unscramble(StringLookup.mo(4262)), value.ToString(
                CultureInfo.InvariantCulture));
        }

        /// <summary>
        /// Stored values come from UtcNow and are parsed back without a kind. DateTime comparison
        /// uses ticks only, so they compare correctly with UtcNow.
        /// </summary>
        private static bool IsTokenExpired()
        {
            return DateTime.UtcNow > GetTokenExpiry();
        }

        /// <summary>
        /// Reads a token response object and stores the access token, the refresh token and the
        /// expiry (now plus the given seconds) as each is met, skipping other fields. Returns true
        /// only when three of these were counted and the object closes properly. Each value is
        /// stored as soon as it is read, so a response that fails later still replaces what was
        /// stored before.
        /// </summary>
        private static bool ReadTokenResponse(Stream stream)
        {
            JsonReader reader = new JsonReader(stream);

            object value;

            JsonToken token = reader.ReadValue(out value);

            if (token == JsonToken.ObjectBegin)
            {
                string accessTokenName = Unscramble(StringLookup.mo(4274));

                string refreshTokenName = Unscramble(StringLookup.mo(4310));

                string expiresInName = Unscramble(StringLookup.mo(4354));

                int found = 0;
                string name;

                while (reader.ReadName(out name))
                {
                    if (name == accessTokenName)
                    {
                        if (reader.ReadValue(out value) != JsonToken.String)
                            return false;

                        SetAccessToken((string)value);

                        ++found;
                    }
                    else if (name == refreshTokenName)
                    {
                        if (reader.ReadValue(out value) != JsonToken.String)
                            return false;

                        SetRefreshToken((string)value);

                        ++found;
                    }
                    else if (name == expiresInName)
                    {
                        if (reader.ReadValue(out value) != JsonToken.Integer)
                            return false;

                        SetTokenExpiry(DateTime.UtcNow.AddSeconds((int)value));

                        ++found;
                    }
                    else
                        reader.SkeepValue();
                }

                token = reader.ReadValue(out value);

                if (token == JsonToken.ObjectEnd)
                    return found == 3;
            }

            return false;
        }

        /// <summary>
        /// The registry value names are unscrambled on each call. The getter returns an empty
        /// string when nothing is stored.
        /// </summary>
        private static string GetAccessToken()
        {
            return ReadProtectedSetting(Unscramble(StringLookup.mo(4390)));
        }

        private static void SetAccessToken(string value)
        {
            WriteProtectedSetting(Unscramble(StringLookup.mo(4402)), value);
        }

        private static string GetRefreshToken()
        {
            return ReadProtectedSetting(Unscramble(StringLookup.mo(4414)));
        }

        private static void SetRefreshToken(string value)
        {
            WriteProtectedSetting(Unscramble(StringLookup.mo(4426)), value);
        }

        /// <summary>
        /// Signs in or signs out depending on the current state, matching the link text that
        /// UpdateAccountInfo sets.
        /// </summary>
        private void lnkExit_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (rbLocalManager.Checked)
            {
                if (string.IsNullOrEmpty(tbLocalManagerLicenseUrl.Text))
                {
                    MessageBox.Show(HaspAssistant.Properties.Resources.sEnterServerAddress,
                        HaspAssistant.Properties.Resources.sError,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);

                    return;
                }

                // The setting named after the host is deleted first. If a cache is still found,
                // the same name is written empty and the panel refreshed, which ends as a
                // sign-out. Otherwise a browser sign-in against the host starts.
                DeleteProtectedSetting(GetManagerHost());

                PageCache cache = PageCache.LoadFromStore(GetManagerHost());

                if (cache != null)
                {
                    WriteProtectedSetting(GetManagerHost(), string.Empty);

                    UpdateAccountInfo();

                    return;
                }

                if (AuthorizeManager(GetManagerHost()))
                    UpdateAccountInfo();
            }
            else
            {
                // No profile means signed out: any leftover token is revoked and a sign-in starts.
                // Otherwise the token is revoked and cleared, and the expiry is set to now so that
                // IsTokenExpired treats it as stale.
                if (GetOnlineProfile() == null)
                {
                    RevokeToken();

                    AuthorizeOnline(false);

                    return;
                }

                RevokeToken();
                UpdateAccountInfo();

                SetAccessToken(string.Empty);
                SetRefreshToken(string.Empty);
                SetTokenExpiry(DateTime.UtcNow);
            }
        }

        /// <summary>
        /// Trailing slashes are trimmed so that 'host/' and 'host' name the same manager in the
        /// cache, in the settings and in the manager file.
        /// </summary>
        private string GetManagerHost()
        {
            return tbLocalManagerLicenseUrl.Text.TrimEnd('/');
        }

        /// <summary>
        /// Browser sign-in using a code verifier. The challenge goes in the sign-in address and the
        /// verifier goes in the later code exchange, where the worker thread also fetches the
        /// profile and saves it through PageCache. Returns the worker's success flag after the
        /// dialog closes.
        /// </summary>
        private bool AuthorizeManager(string host)
        {
            ManagerContext context = new ManagerContext();
            context.host = host;

            try
            {
                PkceContext pkce = new PkceContext();

                // 32 random bytes give a 43-character verifier. The SHA-256 challenge of its UTF-8
                // text is also 32 bytes, so it is also 43 characters.
                byte[] verifierBytes = new byte[32];

                using (RNGCryptoServiceProvider random = new RNGCryptoServiceProvider())
                    random.GetBytes(verifierBytes);

                pkce.codeVerifier = ToBase64Url(verifierBytes);

                string challenge = ToBase64Url(new SHA256CryptoServiceProvider().ComputeHash(
                    Encoding.UTF8.GetBytes(pkce.codeVerifier)));

                int port;

                pkce.listener = StartListener(out port,
                    19545,
                    30113,
                    50726);

                if (pkce.listener == null)
                {
                    MessageBox.Show(HaspAssistant.Properties.Resources.sAuthorizeError,
                        HaspAssistant.Properties.Resources.sError,
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Hand);

                    return false;
                }

                try
                {
                    Uri uri = new Uri(string.Format(StringLookup.mo(4438), context.host, port, challenge));

                    ManagerBrowserHolder holder = new ManagerBrowserHolder();
                    holder.browser = new Form();

                    try
                    {
                        ManagerCallbackWaiter waiter = new ManagerCallbackWaiter();
                        waiter.BrowserState = holder;
                        waiter.PkceState = pkce;
                        waiter.ManagerState = context;

                        float scale = GetScaleFactor();

                        holder.browser.Width = (int)Math.Round(250f * scale);
                        holder.browser.Height = (int)Math.Round(100f * scale);
                        holder.browser.FormBorderStyle = FormBorderStyle.FixedDialog;
                        holder.browser.StartPosition = FormStartPosition.CenterParent;
                        holder.browser.MinimizeBox = false;
                        holder.browser.MaximizeBox = false;
                        holder.browser.ShowIcon = false;
                        holder.browser.ShowInTaskbar = false;

                        Label label = new Label();
                        label.Text = HaspAssistant.Properties.Resources.sConnectingLocalManager;
                        label.Dock = DockStyle.Fill;
                        label.AutoSize = false;
                        label.TextAlign = ContentAlignment.MiddleCenter;
                        holder.browser.Controls.Add(label);

                        // success is set to false before the thread starts, and only the worker
                        // sets it true, just before it closes the dialog.
                        waiter.success = false;
                        waiter.handle = Handle;

                        ThreadStart start = new ThreadStart(waiter.WaitForManagerCallback);
                        Thread thread = new Thread(start);
                        thread.Start();

                        Process.Start(uri.AbsoluteUri);

                        // Unlike AuthorizeOnline, the dialog result is ignored here and success
                        // alone decides the outcome.
                        holder.browser.ShowDialog();

                        return waiter.success;
                    }
                    finally
                    {
                        if (holder.browser != null)
                            holder.browser.Dispose();
                    }
                }
                finally
                {
                    // Stopping the listener also releases a worker still blocked in
                    // AcceptTcpClient.
                    pkce.listener.Stop();
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(exception.Message,
                    HaspAssistant.Properties.Resources.sError,
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Hand);
            }

            return false;
        }

        /// <summary>
        /// Does nothing in manager mode. When signed out, it revokes leftovers and signs in through
        /// the portal. When signed in, it sets the old tokens aside while a new portal sign-in
        /// runs.
        /// </summary>
        private void lnkPortal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            if (rbLocalManager.Checked)
                return;

            if (GetOnlineProfile() == null)
            {
                RevokeToken();

                AuthorizeOnline(true);

                return;
            }

            string accessToken = GetAccessToken();

            string refreshToken = GetRefreshToken();

            DateTime expiry = GetTokenExpiry();

            if (AuthorizeOnline(true))
            {
                string newAccessToken = GetAccessToken();
                string newRefreshToken = GetRefreshToken();
                DateTime newExpiry = GetTokenExpiry();

                // RevokeToken revokes whatever token is stored, so the old set is put back,
                // revoked, and then replaced by the new set. Reversing this order would revoke the
                // new token instead.
                SetAccessToken(accessToken);
                SetRefreshToken(refreshToken);
                SetTokenExpiry(expiry);

                RevokeToken();

                SetAccessToken(newAccessToken);
                SetRefreshToken(newRefreshToken);
                SetTokenExpiry(newExpiry);
            }
            else
            {
                // A failed or cancelled sign-in may have left partial values from
                // ReadTokenResponse, so the old set is restored.
                SetAccessToken(accessToken);
                SetRefreshToken(refreshToken);
                SetTokenExpiry(expiry);
            }

            UpdateAccountInfo();
        }

        /// <summary>
        /// Builds the selectable licences from two lists. Personal entries get a null Category and
        /// the personal resource as Name; company entries carry the company id and name. An entry
        /// qualifies only when its label ends with the lookup suffix and its count is above zero.
        /// Entries of the personal list and of each company's licence list are cast to Dictionary
        /// in the foreach, so a non-object entry throws InvalidCastException. Company entries that
        /// are not dictionaries are skipped.
        /// </summary>
        private static List<NamedValue> GetLicences(Dictionary<string, object> licences)
        {
            List<NamedValue> result = new List<NamedValue>();

            object value;

            IList<object> items;

            if (licences.TryGetValue(StringLookup.mo(4560), out value) &&
                (items = value as IList<object>) != null)
                foreach (Dictionary<string, object> item in items)
                    if (item.TryGetValue(StringLookup.mo(4580), out value))
                    {
                        string label = (string)value;

                        if (label.EndsWith(StringLookup.mo(4590)) && item.TryGetValue(StringLookup.mo(4606), out value))
                        {
                            int count = (int)value;

                            if (count > 0)
                                result.Add(new NamedValue()
                                {
                                    Category = null,
                                    Name = HaspAssistant.Properties.Resources.sPersonal,
                                    Label = label
                                });
                        }
                    }

            if (licences.TryGetValue(StringLookup.mo(4626), out value) &&
                (items = value as IList<object>) != null)
                for (int index = 0; index < items.Count; index++)
                {
                    IDictionary<string, object> company = items[index] as IDictionary<string, object>;

                    if (company != null &&
                        company.TryGetValue(StringLookup.mo(4648), out value))
                    {
                        string companyId = (string)value;

                        if (company.TryGetValue(StringLookup.mo(4656), out value))
                        {
                            string companyName = (string)value;

                            IList<object> companyLicences;

                            if (company.TryGetValue(StringLookup.mo(4668), out value) &&
                                (companyLicences = value as IList<object>) != null)
                                foreach (Dictionary<string, object> licence in companyLicences)
                                {
                                    if (licence.TryGetValue(StringLookup.mo(4688), out value))
                                    {
                                        string label = (string)value;

                                        if (label.EndsWith(StringLookup.mo(4698)) && licence.TryGetValue(StringLookup.mo(4714), out value))
                                        {
                                            int count = (int)value;

                                            if (count > 0)
                                                result.Add(new NamedValue()
                                                {
                                                    Category = companyId,
                                                    Name = companyName,
                                                    Label = label
                                                });
                                        }
                                    }
                                }
                        }
                    }
                }

            return result;
        }

        /// <summary>
        /// Maps each feature's key to its value. Items that are not objects, or that lack either
        /// field, are skipped, and a repeated key keeps the later value. A value that is not a
        /// string throws on the cast.
        /// </summary>
        private static Dictionary<string, string> GetFeatures(
            Dictionary<string, object> features)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            object value;

            if (features.TryGetValue(StringLookup.mo(4734), out value))
            {
                IList<object> items = value as IList<object>;

                if (items != null)
                {
                    for (int index = 0; index < items.Count; index++)
                    {
                        Dictionary<string, object> item = items[index] as Dictionary<string, object>;

                        if (item != null &&
                            item.TryGetValue(StringLookup.mo(4754), out value))
                        {
                            string key = (string)value;

                            if (item.TryGetValue(StringLookup.mo(4764), out value))
                                result[key] = (string)value;
                        }
                    }
                }
            }

            return result;
        }

        /// <summary>
        /// Returns the first IPv4 gateway, other than the address the lookup excludes, on the first
        /// interface that is up. Returns null when there is none.
        /// </summary>
        private static IPAddress GetGatewayAddress()
        {
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                if (networkInterface.OperationalStatus == OperationalStatus.Up)
                {
                    IPInterfaceProperties properties = networkInterface.GetIPProperties();

                    foreach (GatewayIPAddressInformation gateway in properties.GatewayAddresses)
                        if (gateway.Address.AddressFamily == AddressFamily.InterNetwork &&
                            gateway.Address.ToString() != StringLookup.mo(4776))
                            return gateway.Address;
                }

            return null;
        }

        /// <summary>
        /// Compares every byte except the last, so for four-byte IPv4 addresses it checks the first
        /// three bytes. Arrays of different lengths, such as IPv4 against IPv6, and empty arrays
        /// never match. Example: two four-byte addresses equal in bytes 0 to 2 give length 3 and
        /// matched 3, so true. A difference at byte 1 breaks with matched 1, so false.
        /// </summary>
        private static bool HaveSamePrefix(byte[] first, byte[] second)
        {
            if (first == null || second == null)
                return false;

            int length = second.Length;

            if (length <= 0 || first.Length != second.Length)
                return false;

            --length;
            int matched = 0;

            for (int index = 0; index < length; index++)
            {
                if (first[index] != second[index])
                    break;

                ++matched;
            }

            return matched == length;
        }

        private static bool IsSameSubnet(IPAddress first, IPAddress second)
        {
            return first != null && second != null && HaveSamePrefix(first.GetAddressBytes(), second.GetAddressBytes());
        }

        /// <summary>
        /// Prefers a host address that shares the gateway's leading bytes, then the first IPv4
        /// address of the host entry, then 0.0.0.0. With no gateway, IsSameSubnet is false for
        /// every address and the second pass decides. DNS errors are not caught here.
        /// </summary>
        private static IPAddress GetLocalAddress()
        {
            IPAddress gateway = GetGatewayAddress();

            IPAddress[] addresses = Dns.GetHostAddresses(Dns.GetHostName());

            foreach (IPAddress address in addresses)
                if (IsSameSubnet(address, gateway))
                {
                    return address;
                }

            IPHostEntry entry = Dns.GetHostEntry(Dns.GetHostName());

            foreach (IPAddress address in entry.AddressList)
                if (address.AddressFamily == AddressFamily.InterNetwork)
                {
                    return address;
                }

            return new IPAddress(0L);
        }

        /// <summary>
        /// Uses the same interface and gateway test as GetGatewayAddress. Returns that interface's
        /// physical address as hex digits without separators, or an empty string when no interface
        /// qualifies.
        /// </summary>
        private static string GetMacAddress()
        {
            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
                if (networkInterface.OperationalStatus == OperationalStatus.Up)
                {
                    IPInterfaceProperties properties = networkInterface.GetIPProperties();

                    foreach (GatewayIPAddressInformation gateway in properties.GatewayAddresses)
                        if (gateway.Address.AddressFamily == AddressFamily.InterNetwork &&
                            gateway.Address.ToString() != StringLookup.mo(4794))
                            return networkInterface.GetPhysicalAddress().ToString();
                }

            return "";
        }

        /// <summary>
        /// Creates and stores a new GUID the first time, so later calls return the same id. If the
        /// write fails, which happens silently, each call makes a new id.
        /// </summary>
        private static string GetInstallationId()
        {
            string id = ReadProtectedSetting(Unscramble(StringLookup.mo(4812)));

            if (string.IsNullOrEmpty(id))
            {
                id = Guid.NewGuid().ToString();

                WriteProtectedSetting(Unscramble(StringLookup.mo(4824)), id);
            }

            return id;
        }

        private static void SetInstallationId(string value)
        {
            WriteProtectedSetting(Unscramble(StringLookup.mo(4836)), value);
        }

        /// <summary>
        /// Takes the property from the first WMI instance only; no instances gives an empty string.
        /// WMI errors and a null property value are not caught, so they reach ActivateLicence and
        /// then the click handler.
        /// </summary>
        private static string GetProcessorId()
        {
            string id = string.Empty;

            ManagementClass managementClass = new ManagementClass(StringLookup.mo(4848));

            ManagementObjectCollection instances = managementClass.GetInstances();

            foreach (ManagementBaseObject instance in instances)
                if (id == "")
                {
                    id = instance.Properties[StringLookup.mo(4882)].Value.ToString();
                    break;
                }

            return id;
        }

        /// <summary>
        /// Reads one property of a WMI object built from the drive name. Any failure, including a
        /// missing drive, returns an empty string.
        /// </summary>
        private static string GetVolumeSerial(string drive)
        {
            try
            {
                ManagementObject disk = new ManagementObject(
                    StringLookup.mo(4908) + drive + StringLookup.mo(4968));

                disk.Get();

                string serial = disk[StringLookup.mo(4976)].ToString();

                disk.Dispose();

                return serial;
            }
            catch
            {
                return string.Empty;
            }
        }

        /// <summary>
        /// Tries the lookup's default drive first. When that gives nothing, it uses the root of the
        /// first ready drive, cut by two characters when it ends with the lookup suffix. With no
        /// ready drive, the second lookup is made with an empty drive name.
        /// </summary>
        private static string GetSystemVolumeSerial()
        {
            string serial = GetVolumeSerial(StringLookup.mo(5016));

            if (string.IsNullOrEmpty(serial))
            {
                string drive = string.Empty;

                DriveInfo[] drives = DriveInfo.GetDrives();

                for (int index = 0; index < drives.Length; index++)
                {
                    DriveInfo info = drives[index];

                    if (info.IsReady)
                    {
                        drive = info.RootDirectory.ToString();
                        break;
                    }
                }

                if (drive.EndsWith(StringLookup.mo(5022)))
                    drive = drive.Substring(0, drive.Length - 2);

                serial = GetVolumeSerial(drive);
            }

            return serial;
        }

        /// <summary>
        /// Returns the property of the first result of the WMI query, or an empty string when there
        /// is no result or the query fails.
        /// </summary>
        private static string GetBoardSerial()
        {
            ManagementObjectSearcher searcher =
                new ManagementObjectSearcher(StringLookup.mo(5030), StringLookup.mo(5054));

            try
            {
                foreach (ManagementObject item in searcher.Get())
                    return item[StringLookup.mo(5116)].ToString();

                return "";
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Gathers machine and user details, escapes each one, and sends them through SendRequest
        /// with the licence label, plus the company id for a company licence. A confirmation
        /// appears only for a non-null result; a failed request shows nothing.
        /// </summary>
        private void ActivateLicence(NamedValue licence)
        {
            string address = StringLookup.mo(5144);

            DateTime deadline = ExpiryClock.RefreshDeadline.ToUniversalTime();
            // The deadline is converted to UTC before it is formatted with the lookup pattern.
            string time = deadline.ToString(StringLookup.mo(5260));
            string productName = GetProductName();
            string localAddress = GetLocalAddress().ToString();
            string computerName = SystemInformation.ComputerName;
            // Domain and user name are joined with the lookup separator.
            string userName = SystemInformation.UserDomainName + StringLookup.mo(5302) + SystemInformation.UserName;
            string installationId = GetInstallationId();
            string macAddress = GetMacAddress();
            string processorId = GetProcessorId();
            string volumeSerial = GetSystemVolumeSerial();
            string boardSerial = GetBoardSerial();

            string format = StringLookup.mo(5308);

            // The format is unscrambled at run time and takes the eleven values in this order.
            // Reordering the arguments changes which field each value lands in.
            string query = string.Format(Unscramble(format),
                Uri.EscapeUriString(time),
                Uri.EscapeUriString(localAddress),
                Uri.EscapeUriString(computerName),
                Uri.EscapeUriString(userName),
                Uri.EscapeUriString(macAddress),
                Uri.EscapeUriString(boardSerial),
                Uri.EscapeUriString(processorId),
                Uri.EscapeUriString(volumeSerial),
                Uri.EscapeUriString(installationId),
                Uri.EscapeUriString(productName),
                Uri.EscapeUriString(licence.Label));

            // A company licence adds its id as a second query part. Personal licences, whose
            // Category is null, are sent without it.
            if (licence.Category != null)
            {
                format = StringLookup.mo(5600);
                query += string.Format(Unscramble(format), Uri.EscapeUriString(licence.Category));
            }

            Dictionary<string, object> result = SendRequest(StringLookup.mo(5636),
                new Uri(Unscramble(address) + query));

            if (result != null)
            {
                if (licence.Category == null)
                {
                    MessageBox.Show(HaspAssistant.Properties.Resources.sActivateUser,
                        GetFallbackProductName(),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    return;
                }

                MessageBox.Show(string.Format(HaspAssistant.Properties.Resources.sActivateCompany, licence.Name),
                    GetFallbackProductName(),
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Lists licences, keeps those whose label appears among the features, lets the user choose
        /// one, and activates it. A failed licence request does nothing, and a failed features
        /// request leaves the list unfiltered.
        /// </summary>
        private void lnkCompanyPortal_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            string address = StringLookup.mo(5648);

            Dictionary<string, object> licences = SendRequest(StringLookup.mo(5764),
                new Uri(Unscramble(address)));

            if (licences != null)
            {
                List<NamedValue> available = GetLicences(licences);

                if (available.Count == 0)
                {
                    MessageBox.Show(HaspAssistant.Properties.Resources.sNotLocalLicences,
                        GetFallbackProductName(),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    return;
                }

                address = StringLookup.mo(5774);

                Dictionary<string, object> features = SendRequest(StringLookup.mo(5890),
                    new Uri(Unscramble(address)));

                if (features != null)
                {
                    Dictionary<string, string> values = GetFeatures(features);

                    // Walks backwards so that RemoveAt does not shift entries not yet visited.
                    // Each kept licence gets its feature value written into licence.Value.
                    for (int index = available.Count - 1; index >= 0; index--)
                    {
                        NamedValue licence = available[index];

                        if (!values.TryGetValue(licence.Label, out licence.Value))
                            available.RemoveAt(index);
                    }
                }

                if (available.Count == 0)
                {
                    MessageBox.Show(HaspAssistant.Properties.Resources.sNotLocalLicences,
                        GetFallbackProductName(),
                        MessageBoxButtons.OK,
                        MessageBoxIcon.Asterisk);

                    return;
                }

                NamedValue selected = available[0];

                // Count is above zero here, so the selection dialog appears even for a single
                // licence, and its choice replaces the default first entry. Cancelling returns
                // without activating.
                if (available.Count > 0)
                {
                    selected = LicenceSelectionForm.SelectLicence(available);

                    if (selected == null)
                        return;
                }

                ActivateLicence(selected);
            }
        }

        private void lnkLPInfoAddress_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
        {
            try
            {
                Process.Start(StringLookup.mo(5900));
            }
            catch (Exception)
            {
            }
        }

        private void chkLpServer_CheckedChanged(object sender, EventArgs e)
        {
            tbLpServer.Enabled = chkLpServer.Checked;
        }

        /// <summary>
        /// Fires on both checking and unchecking. Whenever a manager profile is cached for the host
        /// text, the setting named after the host is written empty, which is the same step
        /// lnkExit_LinkClicked takes to sign out of the manager.
        /// </summary>
        private void rbElvora_CheckedChanged(object sender, EventArgs e)
        {
            if (GetManagerProfile() != null)
            {
                WriteProtectedSetting(GetManagerHost(), string.Empty);
                UpdateAccountInfo();
            }
        }

        private void rbLpNetwork_CheckedChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Enables the address box together with the button. On every change, checking or
        /// unchecking, a live online profile is revoked and cleared, so switching into or out of
        /// manager mode signs out of the online account.
        /// </summary>
        private void rbLocalManager_CheckedChanged(object sender, EventArgs e)
        {
            tbLocalManagerLicenseUrl.Enabled = rbLocalManager.Checked;

            if (GetOnlineProfile() != null)
            {
                RevokeToken();
                UpdateAccountInfo();

                SetAccessToken(string.Empty);
                SetRefreshToken(string.Empty);
                SetTokenExpiry(DateTime.UtcNow);
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }

            base.Dispose(disposing);
        }

        /// <summary>
        /// Creates, places and wires the controls. The four text boxes start disabled, and control
        /// names and texts come from the lookup.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ActivationForm));
            this.tbLpInfoCustomId = new System.Windows.Forms.TextBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.rbLicenseCheck = new System.Windows.Forms.CheckBox();
            this.rbCustomId = new System.Windows.Forms.CheckBox();
            this.tbLpInfoHost = new System.Windows.Forms.TextBox();
            this.lblRegister = new System.Windows.Forms.LinkLabel();
            this.picAvatar = new System.Windows.Forms.PictureBox();
            this.lblUser = new System.Windows.Forms.Label();
            this.lblEmail = new System.Windows.Forms.Label();
            this.lnkExit = new System.Windows.Forms.LinkLabel();
            this.lnkPortal = new System.Windows.Forms.LinkLabel();
            this.rbLpElvora = new System.Windows.Forms.RadioButton();
            this.rbElvora = new System.Windows.Forms.RadioButton();
            this.lnkCompanyPortal = new System.Windows.Forms.LinkLabel();
            this.rbLpNetwork = new System.Windows.Forms.RadioButton();
            this.chkLpServer = new System.Windows.Forms.CheckBox();
            this.tbLpServer = new System.Windows.Forms.TextBox();
            this.lnkLPInfoAddress = new System.Windows.Forms.LinkLabel();
            this.rbLocalManager = new System.Windows.Forms.RadioButton();
            this.tbLocalManagerLicenseUrl = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.picAvatar)).BeginInit();
            this.SuspendLayout();
            // 
            // tbLpInfoCustomId
            // 
            this.tbLpInfoCustomId.Enabled = false;
            this.tbLpInfoCustomId.Location = new System.Drawing.Point(224, 82);
            this.tbLpInfoCustomId.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tbLpInfoCustomId.Name = StringLookup.mo(5948);
            this.tbLpInfoCustomId.Size = new System.Drawing.Size(181, 20);
            this.tbLpInfoCustomId.TabIndex = 3;
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.btnOK.Location = new System.Drawing.Point(278, 383);
            this.btnOK.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.btnOK.Name = StringLookup.mo(5968);
            this.btnOK.Size = new System.Drawing.Size(147, 47);
            this.btnOK.TabIndex = 4;
            this.btnOK.Text = StringLookup.mo(5986);
            this.btnOK.UseVisualStyleBackColor = true;
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // rbLicenseCheck
            // 
            this.rbLicenseCheck.AutoSize = true;
            this.rbLicenseCheck.Location = new System.Drawing.Point(47, 44);
            this.rbLicenseCheck.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.rbLicenseCheck.Name = StringLookup.mo(6008);
            this.rbLicenseCheck.Size = new System.Drawing.Size(72, 17);
            this.rbLicenseCheck.TabIndex = 0;
            this.rbLicenseCheck.Text = StringLookup.mo(6020);
            this.rbLicenseCheck.UseVisualStyleBackColor = true;
            this.rbLicenseCheck.CheckedChanged += new System.EventHandler(this.rbLicenseCheck_CheckedChanged);
            // 
            // rbCustomId
            // 
            this.rbCustomId.AutoSize = true;
            this.rbCustomId.Location = new System.Drawing.Point(47, 84);
            this.rbCustomId.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.rbCustomId.Name = StringLookup.mo(6042);
            this.rbCustomId.Size = new System.Drawing.Size(97, 17);
            this.rbCustomId.TabIndex = 2;
            this.rbCustomId.Text = StringLookup.mo(6062);
            this.rbCustomId.UseVisualStyleBackColor = true;
            this.rbCustomId.CheckedChanged += new System.EventHandler(this.rbCustomId_CheckedChanged);
            // 
            // tbLpInfoHost
            // 
            this.tbLpInfoHost.Enabled = false;
            this.tbLpInfoHost.Location = new System.Drawing.Point(224, 44);
            this.tbLpInfoHost.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tbLpInfoHost.Name = StringLookup.mo(6090);
            this.tbLpInfoHost.Size = new System.Drawing.Size(181, 20);
            this.tbLpInfoHost.TabIndex = 1;
            // 
            // lblRegister
            // 
            this.lblRegister.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblRegister.AutoSize = true;
            this.lblRegister.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lblRegister.Location = new System.Drawing.Point(299, 14);
            this.lblRegister.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lblRegister.Name = StringLookup.mo(6102);
            this.lblRegister.Size = new System.Drawing.Size(106, 13);
            this.lblRegister.TabIndex = 5;
            this.lblRegister.TabStop = true;
            this.lblRegister.Text = StringLookup.mo(6126);
            this.lblRegister.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkRegister_LinkClicked);
            // 
            // picAvatar
            // 
            this.picAvatar.Location = new System.Drawing.Point(48, 244);
            this.picAvatar.Name = StringLookup.mo(6170);
            this.picAvatar.Size = new System.Drawing.Size(48, 48);
            this.picAvatar.TabIndex = 8;
            this.picAvatar.TabStop = false;
            // 
            // lblUser
            // 
            this.lblUser.AutoSize = true;
            this.lblUser.Font = new System.Drawing.Font(StringLookup.mo(6186), 10F);
            this.lblUser.Location = new System.Drawing.Point(102, 248);
            this.lblUser.Name = StringLookup.mo(6230);
            this.lblUser.Size = new System.Drawing.Size(51, 17);
            this.lblUser.TabIndex = 9;
            this.lblUser.Text = StringLookup.mo(6246);
            // 
            // lblEmail
            // 
            this.lblEmail.AutoSize = true;
            this.lblEmail.Location = new System.Drawing.Point(103, 272);
            this.lblEmail.Name = StringLookup.mo(6262);
            this.lblEmail.Size = new System.Drawing.Size(21, 13);
            this.lblEmail.TabIndex = 10;
            this.lblEmail.Text = StringLookup.mo(6274);
            // 
            // lnkExit
            // 
            this.lnkExit.AutoSize = true;
            this.lnkExit.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkExit.Location = new System.Drawing.Point(44, 313);
            this.lnkExit.Name = StringLookup.mo(6286);
            this.lnkExit.Size = new System.Drawing.Size(39, 13);
            this.lnkExit.TabIndex = 11;
            this.lnkExit.TabStop = true;
            this.lnkExit.Text = StringLookup.mo(6306);
            this.lnkExit.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkExit_LinkClicked);
            // 
            // lnkPortal
            // 
            this.lnkPortal.AutoSize = true;
            this.lnkPortal.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkPortal.Location = new System.Drawing.Point(45, 295);
            this.lnkPortal.Name = StringLookup.mo(6320);
            this.lnkPortal.Size = new System.Drawing.Size(133, 13);
            this.lnkPortal.TabIndex = 12;
            this.lnkPortal.TabStop = true;
            this.lnkPortal.Text = StringLookup.mo(6342);
            this.lnkPortal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkPortal_LinkClicked);
            // 
            // rbLpElvora
            // 
            this.rbLpElvora.AutoSize = true;
            this.rbLpElvora.Location = new System.Drawing.Point(32, 12);
            this.rbLpElvora.Name = StringLookup.mo(6390);
            this.rbLpElvora.Size = new System.Drawing.Size(130, 17);
            this.rbLpElvora.TabIndex = 13;
            this.rbLpElvora.TabStop = true;
            this.rbLpElvora.Text = StringLookup.mo(6412);
            this.rbLpElvora.UseVisualStyleBackColor = true;
            // 
            // rbElvora
            // 
            this.rbElvora.AutoSize = true;
            this.rbElvora.Location = new System.Drawing.Point(32, 185);
            this.rbElvora.Name = StringLookup.mo(6450);
            this.rbElvora.Size = new System.Drawing.Size(182, 17);
            this.rbElvora.TabIndex = 14;
            this.rbElvora.TabStop = true;
            this.rbElvora.Text = StringLookup.mo(6470);
            this.rbElvora.UseVisualStyleBackColor = true;
            this.rbElvora.CheckedChanged += new System.EventHandler(this.rbElvora_CheckedChanged);
            // 
            // lnkCompanyPortal
            // 
            this.lnkCompanyPortal.AutoSize = true;
            this.lnkCompanyPortal.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkCompanyPortal.Location = new System.Drawing.Point(44, 343);
            this.lnkCompanyPortal.Name = StringLookup.mo(6526);
            this.lnkCompanyPortal.Size = new System.Drawing.Size(173, 13);
            this.lnkCompanyPortal.TabIndex = 15;
            this.lnkCompanyPortal.TabStop = true;
            this.lnkCompanyPortal.Text = StringLookup.mo(6556);
            this.lnkCompanyPortal.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkCompanyPortal_LinkClicked);
            // 
            // rbLpNetwork
            // 
            this.rbLpNetwork.AutoSize = true;
            this.rbLpNetwork.Location = new System.Drawing.Point(32, 126);
            this.rbLpNetwork.Name = StringLookup.mo(6616);
            this.rbLpNetwork.Size = new System.Drawing.Size(145, 17);
            this.rbLpNetwork.TabIndex = 16;
            this.rbLpNetwork.TabStop = true;
            this.rbLpNetwork.Text = StringLookup.mo(6648);
            this.rbLpNetwork.UseVisualStyleBackColor = true;
            this.rbLpNetwork.CheckedChanged += new System.EventHandler(this.rbLpNetwork_CheckedChanged);
            // 
            // chkLpServer
            // 
            this.chkLpServer.AutoSize = true;
            this.chkLpServer.Location = new System.Drawing.Point(47, 155);
            this.chkLpServer.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.chkLpServer.Name = StringLookup.mo(6694);
            this.chkLpServer.Size = new System.Drawing.Size(72, 17);
            this.chkLpServer.TabIndex = 19;
            this.chkLpServer.Text = StringLookup.mo(6722);
            this.chkLpServer.UseVisualStyleBackColor = true;
            this.chkLpServer.CheckedChanged += new System.EventHandler(this.chkLpServer_CheckedChanged);
            // 
            // tbLpServer
            // 
            this.tbLpServer.Enabled = false;
            this.tbLpServer.Location = new System.Drawing.Point(224, 153);
            this.tbLpServer.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tbLpServer.Name = StringLookup.mo(6744);
            this.tbLpServer.Size = new System.Drawing.Size(181, 20);
            this.tbLpServer.TabIndex = 20;
            // 
            // lnkLPInfoAddress
            // 
            this.lnkLPInfoAddress.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lnkLPInfoAddress.AutoSize = true;
            this.lnkLPInfoAddress.LinkColor = System.Drawing.Color.DodgerBlue;
            this.lnkLPInfoAddress.Location = new System.Drawing.Point(284, 126);
            this.lnkLPInfoAddress.Margin = new System.Windows.Forms.Padding(8, 0, 8, 0);
            this.lnkLPInfoAddress.Name = StringLookup.mo(6772);
            this.lnkLPInfoAddress.Size = new System.Drawing.Size(121, 13);
            this.lnkLPInfoAddress.TabIndex = 21;
            this.lnkLPInfoAddress.TabStop = true;
            this.lnkLPInfoAddress.Text = StringLookup.mo(6796);
            this.lnkLPInfoAddress.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.lnkLPInfoAddress_LinkClicked);
            // 
            // rbLocalManager
            // 
            this.rbLocalManager.AutoSize = true;
            this.rbLocalManager.Location = new System.Drawing.Point(32, 208);
            this.rbLocalManager.Name = StringLookup.mo(6846);
            this.rbLocalManager.Size = new System.Drawing.Size(189, 17);
            this.rbLocalManager.TabIndex = 22;
            this.rbLocalManager.TabStop = true;
            this.rbLocalManager.Text = StringLookup.mo(6878);
            this.rbLocalManager.UseVisualStyleBackColor = true;
            this.rbLocalManager.CheckedChanged += new System.EventHandler(this.rbLocalManager_CheckedChanged);
            // 
            // tbLocalManagerLicenseUrl
            // 
            this.tbLocalManagerLicenseUrl.Enabled = false;
            this.tbLocalManagerLicenseUrl.Location = new System.Drawing.Point(224, 205);
            this.tbLocalManagerLicenseUrl.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.tbLocalManagerLicenseUrl.Name = StringLookup.mo(6936);
            this.tbLocalManagerLicenseUrl.Size = new System.Drawing.Size(181, 20);
            this.tbLocalManagerLicenseUrl.TabIndex = 23;
            // 
            // ActivationForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(442, 446);
            this.Controls.Add(this.tbLocalManagerLicenseUrl);
            this.Controls.Add(this.rbLocalManager);
            this.Controls.Add(this.lnkLPInfoAddress);
            this.Controls.Add(this.chkLpServer);
            this.Controls.Add(this.tbLpServer);
            this.Controls.Add(this.rbLpNetwork);
            this.Controls.Add(this.lnkCompanyPortal);
            this.Controls.Add(this.rbElvora);
            this.Controls.Add(this.rbLpElvora);
            this.Controls.Add(this.lnkPortal);
            this.Controls.Add(this.lnkExit);
            this.Controls.Add(this.lblEmail);
            this.Controls.Add(this.lblUser);
            this.Controls.Add(this.picAvatar);
            this.Controls.Add(this.lblRegister);
            this.Controls.Add(this.tbLpInfoHost);
            this.Controls.Add(this.rbCustomId);
            this.Controls.Add(this.rbLicenseCheck);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.tbLpInfoCustomId);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject(StringLookup.mo(6968))));
            this.Margin = new System.Windows.Forms.Padding(8, 7, 8, 7);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = StringLookup.mo(6992);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = StringLookup.mo(7012);
            ((System.ComponentModel.ISupportInitialize)(this.picAvatar)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        /// <summary>
        /// Shared by AuthorizeOnline and its worker thread. It holds the client id for the code
        /// exchange and the listener the worker accepts from.
        /// </summary>
        private sealed class ListenerContext
        {
            public string client_id;
            public TcpListener listener;
        }

        private sealed class CallbackInfo
        {
            public string callback;
        }

        private sealed class BrowserHolder
        {
            public Form browser;
        }

        /// <summary>
        /// Worker state for AuthorizeOnline: the modal form to close, the callback address and
        /// client id for the code exchange, and the window to bring to the front.
        /// </summary>
        private sealed class CallbackWaiter
        {
            public BrowserHolder BrowserState;
            public CallbackInfo CallbackState;
            public ListenerContext ListenerState;
            public IntPtr handle;

            /// <summary>
            /// Accepts one connection, takes the code from the browser's request line, exchanges it
            /// for tokens, and closes the dialog with OK when ReadTokenResponse succeeds. Once a
            /// line has been read, the response page is written and the window brought forward on
            /// every path. Success returns before the last line; every other path ends with Cancel.
            /// </summary>
            public void WaitForCallback()
            {
                TcpClient client = null;

                try
                {
                    try
                    {
                        client = ListenerState.listener.AcceptTcpClient();

                        NetworkStream stream = client.GetStream();
                        StreamReader reader = new StreamReader(stream);
                        // Only the first line is read. line is null when the browser closes
                        // without sending anything; StartsWith then throws, and the outer catch
                        // absorbs it.
                        string line = reader.ReadLine();

                        try
                        {
                            string prefix = Unscramble(StringLookup.mo(7884));

                            if (!line.StartsWith(prefix))
                            {
                                BrowserState.browser.DialogResult = DialogResult.Cancel;
                                return;
                            }

                            // The code is everything after the prefix up to the last space, which
                            // drops the protocol part of the request line: for 'abc HTTP/1.1' the
                            // code is 'abc'. With no space after the prefix, the whole remainder
                            // is used.
                            string code = line.Substring(prefix.Length);
                            int space = code.LastIndexOf(' ');

                            if (space > 0)
                                code = code.Substring(0, space);

                            try
                            {
                                string clientSecret = Unscramble(StringLookup.mo(7944));

                                Uri uri = new Uri(string.Format(Unscramble(StringLookup.mo(8020)),
                                    ListenerState.client_id, clientSecret, code, CallbackState.callback));

                                HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                                request.UserAgent = GetFallbackProductName();

                                using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                                {
                                    using (Stream responseStream = response.GetResponseStream())
                                    {
                                        if (ReadTokenResponse(responseStream))
                                        {
                                            BrowserState.browser.DialogResult = DialogResult.OK;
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
                            // Writes the page as it is to the raw socket and brings the main
                            // window forward so the user returns from the browser.
                            byte[] page = Encoding.UTF8.GetBytes(Unscramble(StringLookup.mo(8352)));
                            stream.Write(page, 0, page.Length);
                            SetForegroundWindow(handle);
                        }
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    if (client != null)
                        client.Close();
                }

                // Reached after any exception, including the one AcceptTcpClient throws when
                // AuthorizeOnline stops the listener.
                BrowserState.browser.DialogResult = DialogResult.Cancel;
            }
        }

        private sealed class ManagerContext
        {
            public string host;
        }

        /// <summary>
        /// Holds the verifier whose challenge was sent in the sign-in address, and the listener the
        /// worker accepts from.
        /// </summary>
        private sealed class PkceContext
        {
            public string codeVerifier;
            public TcpListener listener;
        }

        private sealed class ManagerBrowserHolder
        {
            public Form browser;
        }

        private sealed class ManagerCallbackWaiter
        {
            public ManagerBrowserHolder BrowserState;
            public PkceContext PkceState;
            public ManagerContext ManagerState;
            /// <summary>
            /// Read by AuthorizeManager after ShowDialog returns; only this worker sets it true.
            /// </summary>
            public bool success;
            public IntPtr handle;

            /// <summary>
            /// Follows the same accept-and-exchange flow as WaitForCallback, with three
            /// differences. The code comes from a regular-expression group, and the exchange also
            /// sends the code verifier. A second authorized request then fetches the profile, which
            /// is saved through PageCache before the dialog closes with OK.
            /// </summary>
            public void WaitForManagerCallback()
            {
                TcpClient client = null;

                try
                {
                    try
                    {
                        client = PkceState.listener.AcceptTcpClient();

                        NetworkStream stream = client.GetStream();
                        StreamReader reader = new StreamReader(stream);
                        string line = reader.ReadLine();

                        try
                        {
                            // A null line is matched as empty, so a dropped connection fails the
                            // match instead of throwing.
                            Match match = Regex.Match(line ?? string.Empty, StringLookup.mo(8532));

                            if (match.Success)
                            {
                                string code = match.Groups[StringLookup.mo(8588)].Value;

                                try
                                {
                                    Uri uri = new Uri(string.Format(StringLookup.mo(8602),
                                        ManagerState.host, code, PkceState.codeVerifier));

                                    HttpWebRequest request = (HttpWebRequest)WebRequest.Create(uri);
                                    request.Method = StringLookup.mo(8704);
                                    request.KeepAlive = false;
                                    request.UserAgent = GetFallbackProductName();

                                    using (HttpWebResponse response = (HttpWebResponse)request.GetResponse())
                                    {
                                        using (Stream responseStream = response.GetResponseStream())
                                        {
                                            JsonReader tokenReader = new JsonReader(responseStream);
                                            JsonObject token = new JsonObject();
                                            JsonObject.ReadObject(tokenReader, token);

                                            string accessToken = token.GetString(StringLookup.mo(8716));
                                            string tokenType = token.GetString(StringLookup.mo(8744));

                                            // The profile request uses the token type and access
                                            // token from the exchange, accepts compressed
                                            // responses, and waits at most 10 seconds on reads.
                                            HttpWebRequest profileRequest = (HttpWebRequest)WebRequest.Create(
                                                string.Format(StringLookup.mo(8768), ManagerState.host));
                                            profileRequest.Accept = StringLookup.mo(8816);
                                            profileRequest.Headers[StringLookup.mo(8826)] = StringLookup.mo(8860);
                                            profileRequest.Headers[StringLookup.mo(8890)] =
                                                string.Format(StringLookup.mo(8920), tokenType, accessToken);
                                            profileRequest.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;
                                            profileRequest.Method = StringLookup.mo(8938);
                                            profileRequest.KeepAlive = false;
                                            profileRequest.ReadWriteTimeout = 10000;

                                            using (HttpWebResponse profileResponse = (HttpWebResponse)profileRequest.GetResponse())
                                            {
                                                using (Stream profileStream = profileResponse.GetResponseStream())
                                                {
                                                    // The header is split on ';', and the first part
                                                    // that starts with the lookup text after its leading
                                                    // spaces are removed is kept from its fifth
                                                    // character on. An absent header or no matching part
                                                    // leaves the value empty.
                                                    string header = profileResponse.Headers[StringLookup.mo(8950)];
                                                    string headerValue = string.Empty;

                                                    if (!string.IsNullOrEmpty(header))
                                                    {
                                                        foreach (string part in header.Split(';'))
                                                        {
                                                            string trimmed = part.TrimStart();

                                                            if (trimmed.StartsWith(StringLookup.mo(8974)))
                                                            {
                                                                headerValue = trimmed.Substring(4);
                                                                break;
                                                            }
                                                        }
                                                    }

                                                    JsonReader profileReader = new JsonReader(profileStream);
                                                    JsonObject profile = new JsonObject();
                                                    JsonObject.ReadObject(profileReader, profile);

                                                    JsonObject payload = profile.GetObject(StringLookup.mo(8986));
                                                    string label = profile.GetString(StringLookup.mo(8998));
                                                    string key = profile.GetString(StringLookup.mo(9026));
                                                    // The expiry is now plus the profile's seconds
                                                    // value. The payload, label, key, header part and
                                                    // expiry are saved under the host.
                                                    DateTime expiry = DateTime.UtcNow.AddSeconds(profile.GetInt(StringLookup.mo(9050)));

                                                    PageCache.SaveToStore(ManagerState.host, key, label, headerValue, expiry, payload);

                                                    // success is set before DialogResult, so it is
                                                    // already true when ShowDialog returns in
                                                    // AuthorizeManager.
                                                    success = true;
                                                    BrowserState.browser.DialogResult = DialogResult.OK;
                                                    return;
                                                }
                                            }
                                        }
                                    }
                                }
                                catch (Exception)
                                {
                                }
                            }
                        }
                        finally
                        {
                            string page = StringLookup.mo(9074);
                            // The format receives the page's UTF-8 byte count, not its character
                            // count, so the figure stays correct for non-ASCII text.
                            byte[] data = Encoding.UTF8.GetBytes(string.Format(StringLookup.mo(12166),
                                Encoding.UTF8.GetBytes(page).Length, page));
                            stream.Write(data, 0, data.Length);
                            SetForegroundWindow(handle);
                        }
                    }
                    catch
                    {
                    }
                }
                finally
                {
                    if (client != null)
                        client.Close();
                }

                // Reached after any exception, including the one AcceptTcpClient throws when
                // AuthorizeManager stops the listener. success stays false on this path.
                BrowserState.browser.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
