/*
 * Obtains, caches and refreshes an access token for one host, and builds authorized HTTP requests
 * with it. Browser sign-in opens a loopback listener and puts a SHA-256 hash of a random string in
 * the sign-in URI. A worker thread then takes the redirect, exchanges the returned code plus the
 * plain string for a token, trades that for a final token and saves it with LogToken.
 * LoadFromCache rebuilds a session from the saved entry, and the AccessToken getter refreshes near
 * expiry. IsRetryable runs under a per-host mutex and reloads, refreshes or repeats the browser
 * sign-in after a rejected request.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Authentication;
using Licensing;
using Localization;
using Elvora.Controls.Common;
using Elvora.FoundationClasses;
using Elvora.FoundationClasses.Json;

namespace App.Auth
{
    internal class AuthSession : IOAuthClient
    {
        private string host;
        private string tokenType;
        private string accessToken;
        private string clientId;
        /// <summary>
        /// Expiry stored as DateTime.ToBinary of a UTC time. Every expiry built in this class is
        /// UTC-kind, so these longs order like the times they encode and the getter can compare
        /// them with &gt;=.
        /// </summary>
        private long expiresAt;
        /// <summary>
        /// Metadata from the last token response or saved entry; FormatAuthorization returns the
        /// caller's fallback when this is null.
        /// </summary>
        private DynamicDictionary items;

        /// <summary>
        /// One mutex per host name, shared by every instance in the process and created on first
        /// use under a lock on the dictionary, so refreshes for the same host never run at once.
        /// </summary>
        private static Dictionary<string, Mutex> mutexes = new Dictionary<string, Mutex>();

        private AuthSession(string hostName,
            string type,
            string token,
            string client,
            DateTime expires,
            DynamicDictionary metadata)
        {
            host = hostName;
            tokenType = type;
            accessToken = token;
            clientId = client;
            expiresAt = expires.ToBinary();
            items = metadata;
        }

        /// <summary>
        /// Standard Base64 with '+' and '/' replaced by '-' and '_' and the trailing '=' padding
        /// removed. For example, 32 input bytes give 44 Base64 characters with one '=', so 43
        /// characters come back.
        /// </summary>
        public static string Base64UrlEncode(byte[] a)
        {
            var result = Convert.ToBase64String(a);
            var output = result.Replace('+', '-').Replace('/', '_').TrimEnd('=');
            return output;
        }

        /// <summary>
        /// Runs interactive sign-in for hostName and returns the new session. It returns null when
        /// none of the listed ports can be opened or the dialog ends without OK. The dialog result
        /// is set by LoginState.ListenForRedirect on a worker thread.
        /// </summary>
        public static AuthSession AuthorizeInBrowser(string hostName)
        {
            var context = new PkceContext();
            context.host = hostName;
            // 32 random bytes from the cryptographic generator become a 43-character string, which
            // is kept in the context for the later code exchange.
            var bytes = new byte[32];
            using (var random = new RNGCryptoServiceProvider())
                random.GetBytes(bytes);
            context.codeChallengeString = Base64UrlEncode(bytes);
            // Only the Base64Url SHA-256 hash of the string's UTF-8 bytes goes into the browser
            // URI; the plain string is sent later together with the code.
            var byteChallenge = Encoding.UTF8.GetBytes(context.codeChallengeString);
            var csp = new SHA256CryptoServiceProvider();
            var byteHash = csp.ComputeHash(byteChallenge);
            var stringHash = Base64UrlEncode(byteHash);
            // Tries the three ports in order and reports the one that opened through port, which
            // the URI format then receives alongside the host and the hash.
            context.listener = OpenListener(out var port, 19545, 30113, 50726);
            if (context.listener == null) // If no socket opened, fails.
                return null;
            try
            {
                var uri = new Uri(string.Format(
                    ResourceLookup.GetString(800),
                    context.host,
                    port,
                    stringHash));

                // Shows a waiting dialog while the user signs in.
                var window = new LoginWindow();
                // The worker thread sets DialogResult on this Form, so it must exist before the
                // thread starts.
                window.browser = new Form();
                using (var browser = window.browser)
                {
                    var state = new LoginState();
                    state.Window = window;
                    state.Pkce = context;

                    // Size scales with the GUI factor; at a factor of 1.5 the dialog is 375 by 150
                    // pixels.
                    browser.Width = (int)Math.Round(250f * GdiHelp.GetGuiScaling());
                    browser.Height = (int)Math.Round(100f * GdiHelp.GetGuiScaling());
                    browser.FormBorderStyle = FormBorderStyle.FixedDialog;
                    browser.StartPosition = FormStartPosition.CenterScreen;
                    browser.MinimizeBox = false;
                    browser.MaximizeBox = false;
                    browser.ShowIcon = false;
                    browser.ShowInTaskbar = false;

                    var label = new Label();
                    label.Text = ResourceLookup.GetString(922);
                    label.Dock = DockStyle.Fill;
                    label.AutoSize = false;
                    label.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
                    browser.Controls.Add(label);

                    state.provider = null;
                    state.handle = IntPtr.Zero;
                    // The worker blocks in AcceptTcpClient on the listener opened above and waits
                    // for a single incoming connection.
                    var start = new ThreadStart(state.ListenForRedirect);

                    var thread = new Thread(start);
                    thread.Start();

                    // Reading Handle creates the dialog's window if needed. The worker passes this
                    // handle to SetForegroundWindow after it answers the browser.
                    if (state.handle == IntPtr.Zero)
                        state.handle = browser.Handle;

                    // Hands the URI to the system's default handler after the listener has
                    // started, so an early redirect is queued rather than refused.
                    Process.Start(uri.AbsoluteUri);

                    // ShowDialog blocks this thread until the worker sets DialogResult; only OK
                    // returns the session the worker built.
                    if (browser.ShowDialog() == DialogResult.OK)
                        return state.provider;
                }
            }
            finally
            {
                // Closes socket.
                context.listener.Stop();
            }

            // Reached when the dialog closes with any result other than OK, including the worker's
            // Cancel.
            return null;
        }

        /// <summary>
        /// Returns a started listener on the loopback interface for the first port that starts,
        /// with that port in selectedPort. When none start, selectedPort is 0 and null is returned.
        /// </summary>
        private static TcpListener OpenListener(
            out int selectedPort, params int[] ports)
        {
            foreach (var port in ports)
            {
                TcpListener listener = null;
                try
                {
                    // Assigned before Start so the out value matches the listener returned in this
                    // iteration.
                    selectedPort = port;
                    var localAddress = IPAddress.Loopback;
                    listener = new TcpListener(localAddress, port);
                    listener.Start();
                    return listener;
                }
                catch
                {
                    // Errors from Stop are ignored, including when the constructor threw and
                    // listener is still null, so the loop always moves on to the next port.
                    try
                    {
                        listener.Stop();
                    }
                    catch
                    {
                    }
                }
            }

            selectedPort = 0;
            return null;
        }

        /// <summary>
        /// Saves a token for hostName through LicenseService as a serialized dictionary.
        /// LoadFromCache and ReloadFromCache read the entry back for the same host.
        /// </summary>
        public static void LogToken(
            string hostName, string type, string token, string client, DateTime expires,
            DynamicDictionary metadata)
        {
            // Expiry is stored as whole seconds after a fixed UTC epoch, so an expiry one hour
            // past it is written as 3600. The cast to int drops any fraction of a second.
            var span = expires.Subtract(
                new DateTime(2024, 12, 24, 0, 0, 0, DateTimeKind.Utc));
            var data = new DynamicDictionary();
            data.SetString(ResourceLookup.GetString(990), type);
            data.SetString(ResourceLookup.GetString(1014), token);
            data.SetString(ResourceLookup.GetString(1042), client);
            data.SetInt(ResourceLookup.GetString(1052), (int)span.TotalSeconds);
            data.SetDictionary(ResourceLookup.GetString(1074), metadata);

            LicenseService.WriteProtectedRegistryValue(hostName, data.ToString());
        }

        /// <summary>
        /// Returns null when nothing is saved for hostName or the saved text is empty; otherwise it
        /// builds a session from the stored fields.
        /// </summary>
        public static AuthSession LoadFromCache(string hostName)
        {
            DynamicDictionary data;
            string tokenType;
            string accessToken;

            var xml = LicenseService.ReadProtectedRegistryValue(hostName);
            if (string.IsNullOrEmpty(xml))
                return null;

            data = new DynamicDictionary(xml);

            tokenType = data.GetString(ResourceLookup.GetString(1082));
            accessToken = data.GetString(ResourceLookup.GetString(1106));

            var clientId = data.GetString(ResourceLookup.GetString(1134));
            // Adds the stored seconds to the same epoch LogToken subtracts, which gives a UTC-kind
            // expiry; a stored 3600 gives one hour past the epoch.
            var timestamp = new DateTime(2024, 12, 24, 0, 0, 0, DateTimeKind.Utc).Add(
                new TimeSpan(0, 0, data.GetInt(ResourceLookup.GetString(1144))));
            var metadata = data.GetDictionary(ResourceLookup.GetString(1166));

            return new AuthSession(hostName, tokenType, accessToken,
                clientId, timestamp, metadata);
        }

        /// <summary>
        /// Reads the saved entry for this host and adopts it only when its access token differs
        /// from the one held. True means something else has saved a different token. The host field
        /// is left as it is.
        /// </summary>
        private bool ReloadFromCache()
        {
            var token = LoadFromCache(host);
            if (token.accessToken != accessToken)
            {
                tokenType = token.tokenType;
                accessToken = token.accessToken;
                clientId = token.clientId;
                expiresAt = token.expiresAt;
                items = token.items;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Decides whether a failed request should be retried, after trying to get a usable token
        /// under the host's mutex. It first adopts a different saved token. Otherwise, for a 401
        /// WebException only, it forces a refresh through AccessToken. If that refresh is itself
        /// rejected with 401, it runs browser sign-in and adopts the new session.
        /// </summary>
        public bool IsRetryable(Exception error)
        {
            Mutex mutex;
            // The lock guards only the shared dictionary; the per-host mutex does the waiting, so
            // different hosts do not block each other.
            lock (mutexes)
                if (!mutexes.TryGetValue(host, out mutex))
                {
                    mutex = new Mutex();
                    mutexes[host] = mutex;
                }

            // Held across the refresh and any browser sign-in. Other threads for the same host
            // wait here, then pick up the saved token through ReloadFromCache.
            mutex.WaitOne();
            try
            {
                // Another thread may already have refreshed the token.
                if (ReloadFromCache())
                    return true;

                var exception = error as WebException;
                if (exception != null)
                {
                    var response = exception.Response as HttpWebResponse;
                    if (response != null
                        && response.StatusCode == HttpStatusCode.Unauthorized)
                    {
                        // The old expiry is kept so that a failed refresh leaves the session as it
                        // was.
                        var savedExpiry = expiresAt;

                        // An expiry five seconds in the past always meets the getter's test of
                        // UtcNow plus five seconds, so reading AccessToken must reload or request
                        // a token.
                        expiresAt = DateTime.UtcNow.Subtract(new TimeSpan(0, 0, 5)).ToBinary();
                        try
                        {
                            // The getter throws when its refresh request fails, so reaching return
                            // means a new token is held.
                            var token = AccessToken;
                            return true;
                        }
                        catch (WebException refreshError)
                        {
                            expiresAt = savedExpiry;

                            var refreshResponse = refreshError.Response as HttpWebResponse;
                            if (refreshResponse != null
                                && refreshResponse.StatusCode == HttpStatusCode.Unauthorized)
                            {
                                // When the refresh request itself gets 401, the user goes through
                                // browser sign-in again. A null session, from no free port or a
                                // cancelled dialog, falls through to false.
                                var session = AuthSession.AuthorizeInBrowser(host);
                                if (session != null)
                                {
                                    host = session.host;
                                    tokenType = session.tokenType;
                                    accessToken = session.accessToken;
                                    clientId = session.clientId;
                                    expiresAt = session.expiresAt;
                                    items = session.items;
                                    return true;
                                }
                            }

                            return false;
                        }
                        catch
                        {
                            // Any other failure of the refresh also restores the expiry and
                            // reports no retry.
                            expiresAt = savedExpiry;
                            return false;
                        }
                    }
                }
            }
            finally
            {
                mutex.ReleaseMutex();
            }

            // Non-web errors, missing responses and statuses other than 401 end here.
            return false;
        }

        /// <summary>
        /// Builds a message from three entries of the token metadata. The first entry defaults to a
        /// looked-up text and the others to empty text when absent. Without metadata, the caller's
        /// fallback is returned unchanged.
        /// </summary>
        public string FormatAuthorization(string fallback)
        {
            var item = GetItems();
            if (item != null)
            {
                var dict = item.Items;

                object code;

                string tokenType;
                if (!dict.TryGetValue(ResourceLookup.GetString(1174), out code))
                    tokenType = ResourceLookup.GetString(1186);
                else
                    tokenType = code.ToString();

                string message;
                if (!dict.TryGetValue(ResourceLookup.GetString(1202), out code))
                    message = string.Empty;
                else
                    message = code.ToString();

                string result;
                if (!dict.TryGetValue(ResourceLookup.GetString(1220), out code))
                    result = string.Empty;
                else
                    result = code.ToString();

                return string.Format(
                    ResourceLookup.GetString(1234),
                    tokenType, message, result);
            }

            return fallback;
        }

        /// <summary>
        /// Creates a request with the given method, a fixed user agent, Accept and an extra header,
        /// the authorization header, a cookie holding clientId and gzip or deflate decompression.
        /// </summary>
        public HttpWebRequest CreateRequest(string method, Uri uri)
        {
            var result = (HttpWebRequest)WebRequest.Create(uri);
            result.Method = method;
            result.UserAgent = ResourceLookup.GetString(1264);

            // Reading AccessToken first runs any needed refresh. TokenType is evaluated before
            // AccessToken in the header format below, so it already belongs to the new token.
            var token = AccessToken;
            var type = TokenType;

            result.Headers[ResourceLookup.GetString(1278)] =
                string.Format(ResourceLookup.GetString(1308), TokenType, AccessToken);
            result.Accept = ResourceLookup.GetString(1326);
            result.Headers[ResourceLookup.GetString(1336)] = ResourceLookup.GetString(1370);

            if (result.CookieContainer == null)
                result.CookieContainer = new CookieContainer();

            // The cookie domain is the request host cut at its last colon, if the host has one.
            var domain = uri.Host;
            var index = domain.LastIndexOf(':');
            if (index >= 0)
                domain = domain.Substring(0, index);

            result.CookieContainer.Add(new Cookie(ResourceLookup.GetString(1400),
                clientId, ResourceLookup.GetString(1410), domain));

            result.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

            return result;
        }

        /// <summary>
        /// Returns the held token, first replacing it when it expires within five seconds. A
        /// different saved token is adopted if there is one; otherwise a refresh request is sent
        /// with the current token. Request failures propagate from GetResponse, which IsRetryable
        /// depends on.
        /// </summary>
        public string AccessToken
        {
            get
            {
                // Example: with an expiry of 10:00:00 UTC, any read from 09:59:55 on triggers the
                // reload or refresh.
                if (DateTime.UtcNow.AddSeconds(5).ToBinary() >= expiresAt)
                    if (!ReloadFromCache())
                    {
                        // The clock is read before the request, so time spent waiting for the
                        // response shortens the new token's lifetime rather than lengthening it.
                        var timestamp = DateTime.UtcNow;
                        var uri = new Uri(
                            string.Format(ResourceLookup.GetString(1416), host));
                        var request = (HttpWebRequest)WebRequest.Create(uri);

                        request.Accept = ResourceLookup.GetString(1464);
                        request.Headers[ResourceLookup.GetString(1474)] = ResourceLookup.GetString(1508);
                        request.Headers[ResourceLookup.GetString(1538)] = string.Format(
                            ResourceLookup.GetString(1568), tokenType, accessToken);

                        // The cookie is added only when a client id is known; a session whose
                        // identity header was missing holds an empty one.
                        if (!string.IsNullOrEmpty(clientId))
                        {
                            if (request.CookieContainer == null)
                                request.CookieContainer = new CookieContainer();

                            var domain = uri.Host;
                            var index = domain.LastIndexOf(':');
                            if (index >= 0)
                                domain = domain.Substring(0, index);

                            request.CookieContainer.Add(new Cookie(ResourceLookup.GetString(1586), clientId,
                                ResourceLookup.GetString(1596), domain));
                        }

                        request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

                        request.Method = ResourceLookup.GetString(1602);
                        request.KeepAlive = false;
                        // No keep-alive and a 30-second read/write timeout for the refresh call.
                        request.ReadWriteTimeout = 30000;

                        using (var response = (HttpWebResponse)request.GetResponse())
                        using (var stream = response.GetResponseStream())
                        {
                            // Splits the identity header on ';', takes the first part that starts
                            // with the looked-up prefix and drops its first four characters. The
                            // identity stays empty when the header is missing or no part matches.
                            var identityCookie = response.Headers[ResourceLookup.GetString(1614)];
                            var identity = string.Empty;
                            if (!string.IsNullOrEmpty(identityCookie))
                            {
                                var cookieParts = identityCookie.Split(';');
                                foreach (var cookiePart in cookieParts)
                                    if (cookiePart.StartsWith(ResourceLookup.GetString(1638)))
                                    {
                                        identity = cookiePart.Substring(4);
                                        break;
                                    }
                            }

                            // The JSON body supplies the metadata, the new token, its type and a
                            // lifetime in seconds.
                            var jsonReader = new JsonReader(stream);
                            var jsonResult = new DynamicDictionary();
                            DynamicDictionary.Parse(jsonReader, jsonResult);

                            response.Close();

                            var metadata = jsonResult.GetDictionary(ResourceLookup.GetString(1650));
                            var newToken = jsonResult.GetString(ResourceLookup.GetString(1662));
                            var newType = jsonResult.GetString(ResourceLookup.GetString(1690));

                            // A lifetime of 3600 read at time T gives an expiry of T plus one
                            // hour.
                            timestamp = timestamp.Add(new TimeSpan(
                                0, 0, 0, jsonResult.GetInt(ResourceLookup.GetString(1714))));

                            // The entry is written before the fields change, so ReloadFromCache
                            // elsewhere finds the new token. The new identity goes into the entry,
                            // while clientId in memory keeps its current value.
                            AuthSession.LogToken(host, newType, newToken,
                                identity, timestamp, metadata);

                            accessToken = newToken;
                            tokenType = newType;
                            expiresAt = timestamp.ToBinary();
                            items = metadata;
                        }
                    }

                return accessToken;
            }
        }

        public string TokenType
        {
            get
            {
                return tokenType;
            }
        }

        public string Host
        {
            get
            {
                return host;
            }
        }

        public string ClientId
        {
            get
            {
                return clientId;
            }
        }

        public DynamicDictionary GetItems()
        {
            return items;
        }

        /// <summary>
        /// Data the sign-in shares with its worker: the plain random string, the listener and the
        /// host.
        /// </summary>
        private sealed class PkceContext
        {
            public string codeChallengeString;
            public TcpListener listener;
            public string host;
        }

        /// <summary>
        /// Holds the dialog Form so the worker thread can set its DialogResult.
        /// </summary>
        private sealed class LoginWindow
        {
            public Form browser;
        }

        /// <summary>
        /// State handed to the worker thread. AuthorizeInBrowser reads provider after ShowDialog
        /// returns OK, and the UI thread fills in handle after the thread starts.
        /// </summary>
        private sealed class LoginState
        {
            public LoginWindow Window;
            public PkceContext Pkce;
            public AuthSession provider;
            public IntPtr handle;

            /// <summary>
            /// Serves one redirect from the listener. It reads the first request line, pulls out
            /// the code with a looked-up pattern and exchanges it together with the plain string.
            /// It then calls a second endpoint with the token obtained, and saves the final token
            /// and wraps it in a new session. OK is set only after that save; other outcomes end in
            /// Cancel.
            /// </summary>
            public void ListenForRedirect()
            {
                TcpClient client = null;
                try
                {
                    // Blocks until the browser connects. If the listener is stopped first, the
                    // exception lands in the outer catch and the dialog is cancelled.
                    client = Pkce.listener.AcceptTcpClient();
                    var stream = client.GetStream();
                    var reader = new StreamReader(stream);
                    // Only the request's first line is read and matched; any headers or body are
                    // ignored.
                    var httpline = reader.ReadLine();
                    try
                    {
                        var m = System.Text.RegularExpressions.Regex
                            .Match(httpline, ResourceLookup.GetString(887612));
                        if (m.Success)
                        {
                            var code = m.Groups[ResourceLookup.GetString(887668)].Value;
                            try
                            {
                                // First exchange: the host, the code and the plain random string
                                // go into a looked-up URI format, and the response supplies a
                                // token and its type.
                                var uri2 = new Uri(string.Format(
                                    ResourceLookup.GetString(887682), Pkce.host,
                                    code, Pkce.codeChallengeString));
                                var request2 = (HttpWebRequest)WebRequest.Create(uri2);
                                request2.Method = ResourceLookup.GetString(887784);
                                request2.KeepAlive = false;
                                request2.UserAgent = LicenseService.BuildUserAgent;

                                using (var response2 = (HttpWebResponse)request2.GetResponse())
                                using (var stream2 = response2.GetResponseStream())
                                {
                                    var reader2 = new JsonReader(stream2);
                                    var data2 = new DynamicDictionary();
                                    DynamicDictionary.Parse(reader2, data2);

                                    var tok = data2.GetString(ResourceLookup.GetString(887796));
                                    var typ = data2.GetString(ResourceLookup.GetString(887824));
                                    // The final expiry is this time plus the lifetime from the
                                    // second response, not the time that response arrives.
                                    var ntp = DateTime.UtcNow;

                                    response2.Close();

                                    // The second call sends the first token as authorization. Its
                                    // response carries the identity header and the token that is
                                    // actually saved.
                                    var uri = new Uri(string.Format(ResourceLookup.GetString(887848), Pkce.host));
                                    var request = (HttpWebRequest)WebRequest.Create(uri);
                                    request.Accept = ResourceLookup.GetString(887896);
                                    request.Headers[ResourceLookup.GetString(887906)] = ResourceLookup.GetString(887940);
                                    request.Headers[ResourceLookup.GetString(887970)] =
                                        string.Format(ResourceLookup.GetString(888000), typ, tok);

                                    request.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

                                    request.Method = ResourceLookup.GetString(888018);
                                    request.KeepAlive = false;
                                    // No keep-alive and a 10-second read/write timeout for this
                                    // call.
                                    request.ReadWriteTimeout = 10000;
                                    using (var response = (HttpWebResponse)request.GetResponse())
                                    using (var stream3 = response.GetResponseStream())
                                    {
                                        // Same identity parsing as the AccessToken getter: the
                                        // first ';' part starting with the prefix, minus four
                                        // characters, or empty.
                                        var ckck = response.Headers[ResourceLookup.GetString(888030)];
                                        var ckvl = string.Empty;
                                        if (!string.IsNullOrEmpty(ckck))
                                        {
                                            var parts = ckck.Split(';');
                                            foreach (var part in parts)
                                                if (part.StartsWith(ResourceLookup.GetString(888054)))
                                                {
                                                    ckvl = part.Substring(4);
                                                    break;
                                                }
                                        }

                                        var jsonReader = new JsonReader(stream3);
                                        var jsonResult = new DynamicDictionary();
                                        DynamicDictionary.Parse(jsonReader, jsonResult);

                                        response.Close();

                                        var metadata = jsonResult.GetDictionary(ResourceLookup.GetString(888066));
                                        tok = jsonResult.GetString(ResourceLookup.GetString(888078));
                                        typ = jsonResult.GetString(ResourceLookup.GetString(888106));

                                        ntp = ntp.Add(new TimeSpan(0, 0, 0, jsonResult.GetInt(ResourceLookup.GetString(888130))));

                                        AuthSession.LogToken(Pkce.host, typ, tok, ckvl, ntp, metadata);

                                        // This is the session AuthorizeInBrowser returns; LogToken
                                        // has already saved the same values.
                                        provider = new AuthSession(
                                            Pkce.host, typ, tok, ckvl, ntp, metadata);
                                        // Setting DialogResult ends ShowDialog on the UI thread.
                                        // The return skips the Cancel at the end, while the
                                        // finally blocks still answer the browser and close the
                                        // client.
                                        Window.browser.DialogResult = DialogResult.OK;
                                        return;
                                    }
                                }
                            }
                            catch (Exception)
                            {
                                // Any failure in either exchange cancels the dialog, and the
                                // browser is still answered below.
                                Window.browser.DialogResult = DialogResult.Cancel;
                            }
                        }
                    }
                    finally
                    {
                        // Runs once the request line has been read, whatever the exchange did. The
                        // reply format receives the message's UTF-8 byte length and the message
                        // itself.
                        var message = ResourceLookup.GetString(888154);
                        var bytes = Encoding.UTF8.GetBytes(string.Format(
                            ResourceLookup.GetString(891288), Encoding.UTF8.GetBytes(message).Length,
                            message));
                        stream.Write(bytes, 0, bytes.Length);

                        // Brings the sign-in dialog to the front using the handle the UI thread
                        // stored.
                        LicenseService.SetForegroundWindow(handle);
                    }
                }
                catch
                {
                    Window.browser.DialogResult = DialogResult.Cancel;
                }
                finally
                {
                    if (client != null)
                        client.Close();
                }

                // Reached on every path except the successful return, including a request line the
                // pattern does not match.
                Window.browser.DialogResult = DialogResult.Cancel;
            }
        }
    }
}
