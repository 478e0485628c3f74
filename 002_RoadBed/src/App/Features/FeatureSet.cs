namespace App.Features
{
    using System;
    using System.Runtime.CompilerServices;
    using App.Models;
    using NativeInterop;

    /// <summary>
    /// The protection-key features the program runs under, one key session (NativeInterop.NativeBindings) per
    /// feature id. UserPreferences creates it at start, checks it in the background (ValidateState), asks it
    /// before each protected action (ReleaseResources, through TryHeartbeat) and closes it at the end
    /// (FlushBuffers). A feature whose key does not answer makes these calls throw; with no key (or no native
    /// "HaspNet" library) TryHeartbeat therefore answers false and the caller shows sHaspNotFound.
    /// </summary>
    internal class FeatureSet
    {
        private readonly int[] features;
        private readonly NativeBindings.NativeApi.SessionHandle[] sessions;

        /// <summary>
        /// checkNow asks the key at once and throws when it does not answer; UserPreferences.Start passes false,
        /// so a missing key is found at the first heartbeat instead of ending the start.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public FeatureSet(bool checkNow, int[] features)
        {
            this.features = features;
            this.sessions = new NativeBindings.NativeApi.SessionHandle[features.Length];
            for (int i = 0; i < features.Length; i++)
                this.sessions[i] = new NativeBindings.NativeApi.SessionHandle((uint)features[i]);
            if (checkNow)
                ReleaseResources();
        }

        /// <summary>
        /// The background check: every session must give its time value.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ValidateState()
        {
            foreach (NativeBindings.NativeApi.SessionHandle session in this.sessions)
            {
                long time;
                Verify(session.ReadLongValue(out time));
            }
        }

        /// <summary>
        /// The heartbeat before a protected action: every session must answer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReleaseResources()
        {
            foreach (NativeBindings.NativeApi.SessionHandle session in this.sessions)
            {
                uint size;
                Verify(session.ReadUintValue(out size));
            }
        }

        /// <summary>
        /// Closes the sessions at the end of the program.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FlushBuffers()
        {
            foreach (NativeBindings.NativeApi.SessionHandle session in this.sessions)
                session.Close();
        }

        /// <summary>
        /// What the key reports for the first feature: its id, size and time values, and the key's message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Descriptor CreateDescriptor()
        {
            Descriptor descriptor = new Descriptor();
            descriptor.Title = this.features.Length > 0 ? this.features[0].ToString() : string.Empty;
            if (this.sessions.Length > 0)
            {
                uint size;
                long time;
                NativeBindings.StatusCode status = this.sessions[0].ReadUintValue(out size);
                if (status == 0)
                    status = this.sessions[0].ReadLongValue(out time);
                else
                    time = 0;
                descriptor.Width = size;
                descriptor.Height = time;
                string message;
                NativeBindings.NativeApi.QueryInfo(status, NativeBindings.QueryKind.Default, out message);
                descriptor.Path = message;
            }
            return descriptor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void Verify(NativeBindings.StatusCode status)
        {
            if (status == 0)
                return;
            string message;
            NativeBindings.NativeApi.QueryInfo(status, NativeBindings.QueryKind.Default, out message);
            throw new InvalidOperationException(message);
        }
    }
}
