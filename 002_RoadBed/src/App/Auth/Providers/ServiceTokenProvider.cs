/*
 * Supplies tokens for service requests from LicenseService instead of holding its own. The token
 * getter first sends a usage report when a check is due, and the retry decision is simply the
 * result of sending one. The authorization message comes from a JSON request built with the
 * caller's fallback. Request setup matches AuthSession but adds no client cookie.
 */
using System;
using System.Net;
using Authentication;
using Licensing;
using Localization;

namespace App.Auth.Providers
{
    internal class ServiceTokenProvider : IOAuthClient
    {
        string serviceHost;

        public ServiceTokenProvider(string host)
        {
            serviceHost = host;
        }

        public string AccessToken
        {
            get
            {
                // The due check runs on every read, so building any request may first trigger a
                // usage report.
                if (LicenseService.IsCheckDue())
                    LicenseService.SendUsageReport();

                return LicenseService.AccessToken;
            }
        }

        public string ClientId
        {
            get
            {
                return null;
            }
        }

        public string TokenType
        {
            get
            {
                return ResourceLookup.GetString(1738);
            }
        }

        public string Host
        {
            get
            {
                return serviceHost;
            }
        }

        public bool IsRetryable(Exception error)
        {
            // A retry is advised exactly when the usage report call returns true; the error itself
            // is not examined.
            return LicenseService.SendUsageReport();
        }

        public string FormatAuthorization(string fallback)
        {
            // Requests JSON through LicenseService, with this provider as the client and the
            // fallback placed in the URI. A null result returns the fallback unchanged.
            var dict =
                LicenseService.RequestJson(ResourceLookup.GetString(1754),
                    new Uri(string.Format(ResourceLookup.GetString(1764), fallback)), this, true);
            if (dict != null)
            {
                object value;

                // Missing entries default to a looked-up text for the first and empty text for the
                // other two.
                string tokenType;
                if (!dict.TryGetValue(ResourceLookup.GetString(1840), out value))
                    tokenType = ResourceLookup.GetString(1852);
                else
                    tokenType = value.ToString();

                string message;
                if (!dict.TryGetValue(ResourceLookup.GetString(1868), out value))
                    message = string.Empty;
                else
                    message = value.ToString();

                string details;
                if (!dict.TryGetValue(ResourceLookup.GetString(1886), out value))
                    details = string.Empty;
                else
                    details = value.ToString();

                return string.Format(
                    ResourceLookup.GetString(1900),
                    tokenType, message, details);
            }
            else
                return fallback;
        }

        public HttpWebRequest CreateRequest(string method, Uri uri)
        {
            var result = (HttpWebRequest)WebRequest.Create(uri);
            result.Method = method;
            result.UserAgent = ResourceLookup.GetString(1930);

            // Reading AccessToken first runs the due check and any usage report before the headers
            // are built.
            var token = AccessToken;
            var type = TokenType;

            result.Headers[ResourceLookup.GetString(1944)] =
                string.Format(ResourceLookup.GetString(1974), TokenType, AccessToken);
            result.Accept = ResourceLookup.GetString(1992);
            result.Headers[ResourceLookup.GetString(2002)] = ResourceLookup.GetString(2036);

            result.AutomaticDecompression = DecompressionMethods.GZip | DecompressionMethods.Deflate;

            return result;
        }
    }
}
