// Stand-in for the obfuscator's metadata-token runtime (Metadata.MetadataHandles), which is not in the repo.
// The protected build resolved metadata tokens to type handles at run time. This stand-in decodes nothing: it
// answers per token with the type its call sites need, read from each site (the list is below). An unknown
// token throws, so a new site shows up at once.
using System;
using System.Collections.Generic;

namespace Metadata
{
    internal static class MetadataHandles
    {
        private static readonly Dictionary<int, Type> types = new Dictionary<int, Type>
        {
            // NativeInterop.NativeBindings: the P/Invoke signatures and the invoker's exception mapping.
            { 33554453, typeof(NativeInterop.NativeBindings.StatusCode) },  // every invoker's return, cast to StatusCode
            { 16777419, typeof(uint) },                 // the session handle argument (uint)
            { 16777232, typeof(int) },                  // lengths passed as int (data.Length, 1024)
            { 16777318, typeof(IntPtr) },               // buffers passed as new IntPtr(pointer)
            { 16777394, typeof(ushort) },               // SealMessage's ushort mode
            { 16777427, typeof(object) },               // DynamicInvoker.targetType (stored only)
            { 16777439, typeof(EntryPointNotFoundException) }, // -> RuntimeVersionMismatch (the library lacks the function)
            { 16777440, typeof(DllNotFoundException) },        // -> OutdatedRuntime (no runtime library)
            { 16777443, typeof(Delegate) },             // TypedInvoker<T>: T must be a delegate type
            // ConstructionEditor2.ConstructionPage: the material column holds the dynamic wrappers of several types.
            { 16777242, typeof(object) },
            // Not answered: 16777274..16777279 (Persistence2.TypeRegistry registers six types under hidden names;
            // nothing calls the registry, so which types they were is not read from any site).
        };

        public static RuntimeTypeHandle GetTypeHandle(int token)
        {
            Type type;
            if (!types.TryGetValue(token, out type))
                throw new ArgumentOutOfRangeException("token");
            return type.TypeHandle;
        }
    }
}
