namespace App.Models
{
    using System.Runtime.CompilerServices;

    /// <summary>
    /// What the protection key reports about a session (FeatureSet.CreateDescriptor; UserPreferences.GetSessionInfo
    /// hands the four values on).
    /// </summary>
    internal class Descriptor
    {
        public string Title {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; set;
        }

        public uint Width {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; set;
        }

        public long Height {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; set;
        }

        public string Path {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get; set;
        }
    }
}
