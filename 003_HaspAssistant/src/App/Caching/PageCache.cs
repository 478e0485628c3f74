namespace App.Caching
{
    using System;
    using System.IO;
    using System.Text;
    using System.Runtime.CompilerServices;
    using App.Json;
    using LicenseActivation;
    
    /// <summary>
    /// The sign-in to a local licence manager, kept per host: one protected setting named by the
    /// host holds the token type, the access token, the client value from the profile response,
    /// the expiry and the profile. An empty setting means nobody is signed in to that host.
    /// (002 keeps the same store in App.Auth.AuthSession.LogToken / LoadFromCache.)
    /// </summary>
    class PageCache
    {
        private JsonObject payload;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JsonObject GetPayload()
        {
            return this.payload;
        }
        
        /// <summary>
        /// Returns null when nothing is stored for the host.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static PageCache LoadFromStore(string host)
        {
            string text = ActivationForm.ReadProtectedSetting(host);
            if (string.IsNullOrEmpty(text))
            {
                return null;
            }
            using (MemoryStream stream = new MemoryStream(Encoding.UTF8.GetBytes(text)))
            {
                JsonObject data = new JsonObject();
                JsonObject.ReadObject(new HaspAssistant.JsonReader(stream), data);
                PageCache cache = new PageCache();
                cache.payload = data.GetObject("metadata") ?? new JsonObject();
                return cache;
            }
        }
        
        /// <summary>
        /// Overwrites what was stored for the host. The expiry is kept as whole seconds after a
        /// fixed UTC moment.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SaveToStore(string host, string key, string label, string headerValue, DateTime expiryUtc, JsonObject payload)
        {
            TimeSpan span = expiryUtc.Subtract(new DateTime(2024, 12, 24, 0, 0, 0, DateTimeKind.Utc));
            using (StringWriter text = new StringWriter())
            {
                Json2.JsonWriter writer = new Json2.JsonWriter(text);
                writer.BeginObject();
                writer.WriteNamedString("type", key);
                writer.WriteNamedString("token", label);
                writer.WriteNamedString("client", headerValue);
                writer.WriteNamedInt("expires", (int)span.TotalSeconds);
                writer.BeginNamedObject("metadata");
                if (payload != null)
                {
                    JsonObject.WriteObject(writer, payload);
                }
                writer.EndObject();
                writer.EndObject();
                ActivationForm.WriteProtectedSetting(host, text.GetStringBuilder().ToString());
            }
        }
    }
}
