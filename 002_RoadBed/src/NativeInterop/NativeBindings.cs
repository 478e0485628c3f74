using System;
using System.Collections.Generic;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
using Localization;
using Metadata;

namespace NativeInterop
{
  internal partial class NativeBindings
  {
    /// <summary>
    /// These three codes never come from the native library. InvokeNative returns them when the
    /// call throws, and QueryInfo turns them into fixed warning texts.
    /// </summary>
    private const NativeBindings.StatusCode OutdatedRuntime = (NativeBindings.StatusCode) 1879048192;
    private const NativeBindings.StatusCode RuntimeVersionMismatch = (NativeBindings.StatusCode) 1879048193;
    private const NativeBindings.StatusCode RuntimeTampered = (NativeBindings.StatusCode) 1879048194;
    private const NativeBindings.StatusCode InvalidArgument = (NativeBindings.StatusCode) 23;

    public sealed class NativeApi
    {
      private static string libraryPath;
      private static NativeBindings.DynamicInvoker reservedInvoker1;
      private static NativeBindings.DynamicInvoker queryInfoInvoker;
      private static NativeBindings.DynamicInvoker openConnectionInvoker;
      private static NativeBindings.DynamicInvoker closeHandleInvoker;
      private static NativeBindings.DynamicInvoker configureSessionInvoker;
      private static NativeBindings.DynamicInvoker reservedInvoker2;
      private static NativeBindings.DynamicInvoker closeSessionInvoker;
      private static NativeBindings.DynamicInvoker updateBufferInvoker;
      private static NativeBindings.DynamicInvoker errorMessageInvoker;
      private static NativeBindings.DynamicInvoker encryptRecordInvoker;
      private static NativeBindings.DynamicInvoker decryptRecordInvoker;
      private static NativeBindings.DynamicInvoker digestInvoker;
      private static NativeBindings.DynamicInvoker transformInvoker;
      private static NativeBindings.DynamicInvoker readLongInvoker;
      private static NativeBindings.DynamicInvoker readLongSecondaryInvoker;
      private static NativeBindings.DynamicInvoker readUintInvoker;
      private static NativeBindings.DynamicInvoker readUintSecondaryInvoker;
      private static NativeBindings.DynamicInvoker readIndexedLongInvoker;
      private static NativeBindings.DynamicInvoker writeBytesInvoker;
      private static NativeBindings.DynamicInvoker writeRecordInvoker;
      private static NativeBindings.DynamicInvoker freeBufferInvoker;
      private static NativeBindings.DynamicInvoker reservedInvoker3;
      private static NativeBindings.DynamicInvoker reservedInvoker4;
      private static NativeBindings.DynamicInvoker applyTextInvoker;
      private static NativeBindings.DynamicInvoker appendTextInvoker;
      private static NativeBindings.DynamicInvoker replaceTextInvoker;
      private static NativeBindings.DynamicInvoker destroyInvoker;
      private static NativeBindings.DynamicInvoker exportDataInvoker;
      private static NativeBindings.DynamicInvoker exportKeyInvoker;
      private static NativeBindings.DynamicInvoker encryptMessageInvoker;
      private static NativeBindings.DynamicInvoker reservedInvoker5;
      private static NativeBindings.DynamicInvoker exportSecretInvoker;
      private static NativeBindings.DynamicInvoker prepareDataInvoker;
      private static NativeBindings.DynamicInvoker reservedInvoker6;
      private static NativeBindings.DynamicInvoker sealMessageInvoker;
      private static NativeBindings.DynamicInvoker readBlobInvoker;
      private static NativeBindings.DynamicInvoker processBufferInvoker;
      private static NativeBindings.DynamicInvoker reservedInvoker7;

      private NativeApi()
      {
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private static unsafe int GetStringLength(byte* text)
      {
        int num = 0;
        for (; *text != (byte) 0; ++text)
          ++num;
        return num;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private static unsafe string ReadUtf8String(byte* text)
      {
        int length = NativeBindings.NativeApi.GetStringLength(text);
        // An empty string is returned without touching Marshal.Copy when the first byte is 0.
        if (length == 0)
          return "";
        byte[] bytes = new byte[length];
        // The exact byte count found before the terminator is copied, so the terminator is not
        // included.
        Marshal.Copy(new IntPtr((void*) text), bytes, 0, bytes.Length);
        return Encoding.UTF8.GetString(bytes);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private static NativeBindings.NativeOptions ToNativeOptions(NativeBindings.SessionOptions options) => new NativeBindings.NativeOptions(options.Flags, options.Mode, options.Options);

      [MethodImpl(MethodImplOptions.NoInlining)]
      static NativeApi()
      {
        // The path starts empty so that EnsureLibraryPath substitutes the default name. A later
        // SetBasePath or SelectLibraryPath replaces it.
        NativeBindings.NativeApi.libraryPath = "";
        NativeBindings.NativeApi.EnsureLibraryPath();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private static string GetDefaultLibraryName() => "HaspNet";

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void SetBasePath(string path)
      {
        // A separator is added only when the path is non-empty and does not already end in one. An
        // empty path leaves a bare library name for the system loader to search.
        if (path.Length != 0)
        {
          char ch = path[path.Length - 1];
          if (ch != '\\' && ch != '/')
            path += "\\";
        }
        NativeBindings.NativeApi.libraryPath = path + NativeBindings.NativeApi.GetDefaultLibraryName();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static void SelectLibraryPath(string path, string library32, string library64)
      {
        if (path.Length != 0)
        {
          char ch = path[path.Length - 1];
          if (ch != '\\' && ch != '/')
            path += "\\";
        }
        // IntPtr.Size is 8 in a 64-bit process, which selects library64; otherwise library32 is
        // used.
        NativeBindings.NativeApi.libraryPath = IntPtr.Size == 8 ? path + library64 : path + library32;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private static void EnsureLibraryPath()
      {
        // An existing path is left alone, so a path chosen before a session is created is not
        // overwritten.
        if (!(NativeBindings.NativeApi.libraryPath == ""))
          return;
        NativeBindings.NativeApi.libraryPath = NativeBindings.NativeApi.GetDefaultLibraryName();
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static unsafe NativeBindings.StatusCode QueryInfo(NativeBindings.StatusCode status, NativeBindings.QueryKind kind, out string message)
      {
        // The synthetic codes are checked before the invoker is created or called. A message can
        // still be produced when the library itself could not be loaded.
        if (status == NativeBindings.OutdatedRuntime)
        {
          message = "WARNING!!!\r\nYou are trying to use old version of Hasp runtime environment.\r\n\r\nAll applications using this runtime environment will be terminated.";
          return 0;
        }
        if (status == NativeBindings.RuntimeVersionMismatch)
        {
          message = "WARNING!!!\r\nYou are trying to use old version of Hasp runtime environment.\r\nVersion of Hasp runtime environment used by application is wrong.\r\n\r\nAll applications using this runtime environment will be terminated.";
          return 0;
        }
        if (status == NativeBindings.RuntimeTampered)
        {
          message = "WARNING!!!\r\nAttempt to tamper with Hasp runtime environment was detected.\r\n\r\nAll applications using this runtime environment will be terminated.";
          return 0;
        }
        if (NativeBindings.NativeApi.queryInfoInvoker == null)
          NativeBindings.NativeApi.queryInfoInvoker = new NativeBindings.DynamicInvoker("hasp_confirm", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[4]
          {
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232))
          }, CallingConvention.Winapi, CharSet.Auto);
        // This placeholder is what the caller receives when the native call returns a non-zero
        // status. The buffer is read only on success.
        message = "hasp_normal_update";
        // This is a fixed 1024-byte output buffer, and its length is passed alongside it. The
        // native side is expected to write a zero-terminated string that fits.
        byte[] numArray = new byte[1024];
        fixed (byte* buffer = numArray)
        {
          // The array stays pinned for the whole call and the string read, so the native side
          // writes into stable memory.
          NativeBindings.StatusCode result = (NativeBindings.StatusCode) NativeBindings.NativeApi.queryInfoInvoker.InvokeNative((object) (int) status, (object) (int) kind, (object) new IntPtr((void*) buffer), (object) 1024);
          if (result == 0)
            message = NativeBindings.NativeApi.ReadUtf8String(buffer);
          return result;
        }
      }

      /// <summary>
      /// On success, info holds the returned text, and the native buffer has already been freed.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static unsafe NativeBindings.StatusCode OpenConnection(string scope, NativeBindings.SessionOptions options, out string info)
      {
        // Every invoker is created on first use and then reused for the life of the process, bound
        // to whatever libraryPath was at that moment. Changing the path later does not affect
        // invokers already created.
        if (NativeBindings.NativeApi.openConnectionInvoker == null)
          NativeBindings.NativeApi.openConnectionInvoker = new NativeBindings.DynamicInvoker("hasp_encrypt", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[3]
          {
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
            typeof (byte**)
          }, CallingConvention.Winapi, CharSet.Auto);
        info = (string) null;
        IntPtr zero = IntPtr.Zero;
        NativeBindings.NativeOptions nativeOptions;
        if (options != null)
        {
          nativeOptions = NativeBindings.NativeApi.ToNativeOptions(options);
          // This points at a stack local and is valid only until this method returns. IntPtr.Zero
          // is passed when no options are given.
          zero = new IntPtr((void*) &nativeOptions);
        }
        byte[] numArray = new byte[0];
        if (scope != null)
          numArray = Encoding.UTF8.GetBytes(scope);
        byte* result;
        NativeBindings.StatusCode status;
        // A null scope becomes an empty array. Pinning an empty array yields a null pointer, so
        // the native side sees no scope rather than an empty string.
        fixed (byte* scopePtr = numArray)
          status = (NativeBindings.StatusCode) NativeBindings.NativeApi.openConnectionInvoker.InvokeNative((object) new IntPtr((void*) scopePtr), (object) zero, (object) new IntPtr((void*) &result));
        if (status != 0)
          return status;
        // The text must be copied out before FreeBuffer releases the native memory; reading after
        // the free would touch released memory.
        info = NativeBindings.NativeApi.ReadUtf8String(result);
        NativeBindings.NativeApi.FreeBuffer(new IntPtr((void*) result));
        return 0;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static unsafe NativeBindings.StatusCode TransformBuffers(byte[] first, byte[] second, byte[] third)
      {
        if (NativeBindings.NativeApi.transformInvoker == null)
          NativeBindings.NativeApi.transformInvoker = new NativeBindings.DynamicInvoker("hasp_verify_key", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[6]
          {
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318))
          }, CallingConvention.Winapi, CharSet.Auto);
        // Null arrays become empty ones, so each pointer is null and each length is 0 rather than
        // the call failing on a null array.
        if (first == null)
          first = new byte[0];
        if (second == null)
          second = new byte[0];
        if (third == null)
          third = new byte[0];
        fixed (byte* firstPtr = first)
        {
          fixed (byte* secondPtr = second)
          {
            // All three arrays are pinned together, and each length is passed before its pointer.
            fixed (byte* thirdPtr = third)
              return (NativeBindings.StatusCode) NativeBindings.NativeApi.transformInvoker.InvokeNative((object) first.Length, (object) new IntPtr((void*) firstPtr), (object) second.Length, (object) new IntPtr((void*) secondPtr), (object) third.Length, (object) new IntPtr((void*) thirdPtr));
          }
        }
      }

      /// <summary>
      /// This takes only a handle and returns the native status unchanged, with no managed checks.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static NativeBindings.StatusCode CloseHandle(uint handle)
      {
        if (NativeBindings.NativeApi.closeHandleInvoker == null)
          NativeBindings.NativeApi.closeHandleInvoker = new NativeBindings.DynamicInvoker("hasp_free", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[1]
          {
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419))
          }, CallingConvention.Winapi, CharSet.Auto);
        return (NativeBindings.StatusCode) NativeBindings.NativeApi.closeHandleInvoker.InvokeNative((object) handle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static unsafe NativeBindings.StatusCode ConfigureSession(NativeBindings.SessionOptions options, uint first, uint second)
      {
        if (NativeBindings.NativeApi.configureSessionInvoker == null)
          NativeBindings.NativeApi.configureSessionInvoker = new NativeBindings.DynamicInvoker("hasp_fetch_rtc", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[3]
          {
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419))
          }, CallingConvention.Winapi, CharSet.Auto);
        // Null options are rejected with InvalidArgument without calling the library.
        if (options == null)
          return NativeBindings.InvalidArgument;
        NativeBindings.NativeOptions nativeOptions = NativeBindings.NativeApi.ToNativeOptions(options);
        // This address is taken from a local struct and is only valid for the duration of the call
        // below.
        IntPtr num = new IntPtr((void*) &nativeOptions);
        return (NativeBindings.StatusCode) NativeBindings.NativeApi.configureSessionInvoker.InvokeNative((object) num, (object) first, (object) second);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static unsafe NativeBindings.StatusCode ProcessBuffer(byte[] data)
      {
        if (NativeBindings.NativeApi.processBufferInvoker == null)
          NativeBindings.NativeApi.processBufferInvoker = new NativeBindings.DynamicInvoker("hasp_login", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[2]
          {
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232))
          }, CallingConvention.Winapi, CharSet.Auto);
        if (data == null)
          data = new byte[0];
        fixed (byte* dataPtr = data)
          return (NativeBindings.StatusCode) NativeBindings.NativeApi.processBufferInvoker.InvokeNative((object) new IntPtr((void*) dataPtr), (object) data.Length);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      private static void FreeBuffer(IntPtr buffer)
      {
        if (NativeBindings.NativeApi.freeBufferInvoker == null)
          NativeBindings.NativeApi.freeBufferInvoker = new NativeBindings.DynamicInvoker("hasp_free_buffer", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[1]
          {
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318))
          }, CallingConvention.Winapi, CharSet.Auto);
        NativeBindings.NativeApi.freeBufferInvoker.InvokeNative((object) buffer);
      }

      /// <summary>
      /// On success, data holds a managed copy of the native output, and the native buffer has been
      /// freed.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public static unsafe NativeBindings.StatusCode SealMessage(
        string name,
        NativeBindings.SegmentInfo[] segments,
        uint flags,
        ushort mode,
        string text,
        out byte[] data)
      {
        if (NativeBindings.NativeApi.sealMessageInvoker == null)
          NativeBindings.NativeApi.sealMessageInvoker = new NativeBindings.DynamicInvoker("hasp_read", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[9]
          {
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777394)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318))
          }, CallingConvention.Winapi, CharSet.Auto);
        data = (byte[]) null;
        // A null or empty segment list is rejected. The pin below takes the address of the first
        // header, which needs at least one element.
        if (segments == null || segments.Length == 0)
          return NativeBindings.InvalidArgument;
        byte[] numArray1 = new byte[0];
        if (name != null)
          numArray1 = Encoding.UTF8.GetBytes(name);
        uint num = 0;
        // Text must not be null, because Encoding.GetBytes throws on a null string. It is not
        // checked like name.
        byte[] bytes = Encoding.UTF8.GetBytes(text);
        // Segments are copied into packed 8-byte headers, one per segment. For example, two
        // segments give 16 contiguous bytes.
        NativeBindings.SegmentHeader[] headers = new NativeBindings.SegmentHeader[segments.Length];
        for (int index = 0; index < segments.Length; ++index)
          headers[index] = new NativeBindings.SegmentHeader(segments[index].Offset, segments[index].Length);
        byte* buffer;
        NativeBindings.StatusCode status;
        fixed (byte* namePtr = numArray1)
        {
          fixed (byte* textPtr = bytes)
          {
            fixed (NativeBindings.SegmentHeader* headerPtr = &headers[0])
              status = (NativeBindings.StatusCode) NativeBindings.NativeApi.sealMessageInvoker.InvokeNative((object) new IntPtr((void*) namePtr), (object) new IntPtr((void*) headerPtr), (object) (uint) segments.Length, (object) flags, (object) mode, (object) new IntPtr((void*) textPtr), (object) new IntPtr((void*) &buffer), (object) new IntPtr((void*) &num));
          }
        }
        if (status != 0)
          return status;
        // The native side reports both the buffer and its length. Data is sized from that length,
        // copied, and the native buffer is then released.
        data = new byte[num];
        Marshal.Copy(new IntPtr((void*) buffer), data, 0, data.Length);
        NativeBindings.NativeApi.FreeBuffer(new IntPtr((void*) buffer));
        return 0;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public static unsafe NativeBindings.StatusCode ReadBlob(uint handle, out byte[] data)
      {
        if (NativeBindings.NativeApi.readBlobInvoker == null)
          NativeBindings.NativeApi.readBlobInvoker = new NativeBindings.DynamicInvoker("hasp_read_buffer", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[3]
          {
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
            Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318))
          }, CallingConvention.Winapi, CharSet.Auto);
        data = (byte[]) null;
        uint num = 0;
        byte* buffer;
        // The out pointer and the length are written by the native call, and both are read only
        // when the status is 0.
        NativeBindings.StatusCode status = (NativeBindings.StatusCode) NativeBindings.NativeApi.readBlobInvoker.InvokeNative((object) handle, (object) new IntPtr((void*) &buffer), (object) new IntPtr((void*) &num));
        if (status != 0)
          return status;
        data = new byte[num];
        Marshal.Copy(new IntPtr((void*) buffer), data, 0, data.Length);
        NativeBindings.NativeApi.FreeBuffer(new IntPtr((void*) buffer));
        return 0;
      }

      public class SessionHandle
      {
        private uint identifier;
        private uint handle;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public SessionHandle(uint identifier)
        {
          // uint.MaxValue marks "no open session". The finalizer and Close both depend on this
          // value.
          this.handle = uint.MaxValue;
          NativeBindings.NativeApi.EnsureLibraryPath();
          this.identifier = identifier;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        ~SessionHandle()
        {
          // Logout is skipped when nothing is open, so a handle that was never set or was already
          // closed is not sent again from the finalizer.
          if (this.handle == uint.MaxValue)
            return;
          this.Close();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NativeBindings.StatusCode Close()
        {
          if (NativeBindings.NativeApi.closeSessionInvoker == null)
            NativeBindings.NativeApi.closeSessionInvoker = new NativeBindings.DynamicInvoker("hasp_logout", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[1]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419))
            }, CallingConvention.Winapi, CharSet.Auto);
          NativeBindings.StatusCode status = (NativeBindings.StatusCode) NativeBindings.NativeApi.closeSessionInvoker.InvokeNative((object) this.handle);
          // The handle is reset whatever the status, so the finalizer does not log out a second
          // time.
          this.handle = uint.MaxValue;
          return status;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode UpdateBuffer(byte[] data)
        {
          if (NativeBindings.NativeApi.updateBufferInvoker == null)
            NativeBindings.NativeApi.updateBufferInvoker = new NativeBindings.DynamicInvoker("hasp_change_password", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[3]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318))
            }, CallingConvention.Winapi, CharSet.Auto);
          if (data == null)
            data = new byte[0];
          fixed (byte* dataPtr = data)
            return (NativeBindings.StatusCode) NativeBindings.NativeApi.updateBufferInvoker.InvokeNative((object) this.handle, (object) data.Length, (object) new IntPtr((void*) dataPtr));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode GetErrorMessage(out string message)
        {
          if (NativeBindings.NativeApi.errorMessageInvoker == null)
            NativeBindings.NativeApi.errorMessageInvoker = new NativeBindings.DynamicInvoker("hasp_get_info_session", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[2]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              typeof (byte**)
            }, CallingConvention.Winapi, CharSet.Auto);
          message = (string) null;
          byte* buffer;
          NativeBindings.StatusCode status = (NativeBindings.StatusCode) NativeBindings.NativeApi.errorMessageInvoker.InvokeNative((object) this.handle, (object) new IntPtr((void*) &buffer));
          if (status != 0)
            return status;
          message = NativeBindings.NativeApi.ReadUtf8String(buffer);
          NativeBindings.NativeApi.FreeBuffer(new IntPtr((void*) buffer));
          return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode EncryptRecord(byte[] data, NativeBindings.CipherKind kind, NativeBindings.KeyMaterial keyMaterial)
        {
          if (NativeBindings.NativeApi.encryptRecordInvoker == null)
            NativeBindings.NativeApi.encryptRecordInvoker = new NativeBindings.DynamicInvoker("hasp_encrypt_session", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[6]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232))
            }, CallingConvention.Winapi, CharSet.Auto);
          if (data == null)
            data = new byte[0];
          IntPtr num = IntPtr.Zero;
          // The key block is zero-filled. When keyMaterial is null, a null pointer is passed, but
          // the size of the block is still sent.
          NativeBindings.KeyBlock keyBlock = new NativeBindings.KeyBlock();
          if (keyMaterial != null)
          {
            // Key fills KeyPart (16 bytes) and Nonce fills NoncePart (8 bytes), matching the sizes
            // KeyMaterial allocates by default.
            Marshal.Copy(keyMaterial.Key, 0, new IntPtr((void*) keyBlock.KeyPart), keyMaterial.Key.Length);
            Marshal.Copy(keyMaterial.Nonce, 0, new IntPtr((void*) keyBlock.NoncePart), keyMaterial.Nonce.Length);
            num = new IntPtr((void*) &keyBlock);
          }
          NativeBindings.StatusCode status;
          fixed (byte* dataPtr = data)
            status = (NativeBindings.StatusCode) NativeBindings.NativeApi.encryptRecordInvoker.InvokeNative((object) this.handle, (object) data.Length, (object) new IntPtr((void*) dataPtr), (object) kind, (object) num, (object) Marshal.SizeOf((object) keyBlock));
          // Key and nonce are written back into the caller's arrays only on success. On failure
          // the caller's arrays keep their old contents.
          if (status == 0 && keyMaterial != null)
          {
            Marshal.Copy(new IntPtr((void*) keyBlock.KeyPart), keyMaterial.Key, 0, keyMaterial.Key.Length);
            Marshal.Copy(new IntPtr((void*) keyBlock.NoncePart), keyMaterial.Nonce, 0, keyMaterial.Nonce.Length);
          }
          return status;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode DecryptRecord(byte[] data, NativeBindings.CipherKind kind, NativeBindings.KeyMaterial keyMaterial)
        {
          if (NativeBindings.NativeApi.decryptRecordInvoker == null)
            NativeBindings.NativeApi.decryptRecordInvoker = new NativeBindings.DynamicInvoker("hasp_decrypt_session", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[6]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232))
            }, CallingConvention.Winapi, CharSet.Auto);
          if (data == null)
            data = new byte[0];
          IntPtr num = IntPtr.Zero;
          NativeBindings.KeyBlock keyBlock = new NativeBindings.KeyBlock();
          if (keyMaterial != null)
          {
            // This is the same copy-in and copy-back as EncryptRecord. The 24-byte block goes by
            // pointer together with its size.
            Marshal.Copy(keyMaterial.Key, 0, new IntPtr((void*) keyBlock.KeyPart), keyMaterial.Key.Length);
            Marshal.Copy(keyMaterial.Nonce, 0, new IntPtr((void*) keyBlock.NoncePart), keyMaterial.Nonce.Length);
            num = new IntPtr((void*) &keyBlock);
          }
          NativeBindings.StatusCode status;
          fixed (byte* dataPtr = data)
            status = (NativeBindings.StatusCode) NativeBindings.NativeApi.decryptRecordInvoker.InvokeNative((object) this.handle, (object) data.Length, (object) new IntPtr((void*) dataPtr), (object) kind, (object) num, (object) Marshal.SizeOf((object) keyBlock));
          if (status == 0 && keyMaterial != null)
          {
            Marshal.Copy(new IntPtr((void*) keyBlock.KeyPart), keyMaterial.Key, 0, keyMaterial.Key.Length);
            Marshal.Copy(new IntPtr((void*) keyBlock.NoncePart), keyMaterial.Nonce, 0, keyMaterial.Nonce.Length);
          }
          return status;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode ComputeDigest(byte[] data, out byte[] digest)
        {
          if (NativeBindings.NativeApi.digestInvoker == null)
            NativeBindings.NativeApi.digestInvoker = new NativeBindings.DynamicInvoker("hasp_login_scope", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[5]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318))
            }, CallingConvention.Winapi, CharSet.Auto);
          if (data == null)
            data = new byte[0];
          // The digest buffer is always 40 bytes, and that length is passed to the native side. On
          // failure the caller still receives a 40-byte array.
          digest = new byte[40];
          fixed (byte* dataPtr = data)
          {
            fixed (byte* digestPtr = digest)
              return (NativeBindings.StatusCode) NativeBindings.NativeApi.digestInvoker.InvokeNative((object) this.handle, (object) data.Length, (object) new IntPtr((void*) dataPtr), (object) digest.Length, (object) new IntPtr((void*) digestPtr));
          }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode ReadLongValue(out long value)
        {
          if (NativeBindings.NativeApi.readLongInvoker == null)
            NativeBindings.NativeApi.readLongInvoker = new NativeBindings.DynamicInvoker("hasp_get_time", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[2]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318))
            }, CallingConvention.Winapi, CharSet.Auto);
          value = 0L;
          // The out variable is pinned so the native side can write the 8-byte value straight into
          // it. It stays 0 if the call fails before writing.
          fixed (long* valuePtr = &value)
            return (NativeBindings.StatusCode) NativeBindings.NativeApi.readLongInvoker.InvokeNative((object) this.handle, (object) new IntPtr((void*) valuePtr));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode ReadLongSecondary(out long value)
        {
          if (NativeBindings.NativeApi.readLongSecondaryInvoker == null)
            NativeBindings.NativeApi.readLongSecondaryInvoker = new NativeBindings.DynamicInvoker("hasp_get_sessioninfo_long_size", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[2]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318))
            }, CallingConvention.Winapi, CharSet.Auto);
          value = 0L;
          fixed (long* valuePtr = &value)
            return (NativeBindings.StatusCode) NativeBindings.NativeApi.readLongSecondaryInvoker.InvokeNative((object) this.handle, (object) new IntPtr((void*) valuePtr));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode ReadUintValue(out uint value)
        {
          if (NativeBindings.NativeApi.readUintInvoker == null)
            NativeBindings.NativeApi.readUintInvoker = new NativeBindings.DynamicInvoker("hasp_get_sessioninfo_size", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[2]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318))
            }, CallingConvention.Winapi, CharSet.Auto);
          value = 0U;
          // This works like the long reads, but the target is 4 bytes.
          fixed (uint* valuePtr = &value)
            return (NativeBindings.StatusCode) NativeBindings.NativeApi.readUintInvoker.InvokeNative((object) this.handle, (object) new IntPtr((void*) valuePtr));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode ReadUintSecondary(out uint value)
        {
          if (NativeBindings.NativeApi.readUintSecondaryInvoker == null)
            NativeBindings.NativeApi.readUintSecondaryInvoker = new NativeBindings.DynamicInvoker("hasp_get_size", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[2]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318))
            }, CallingConvention.Winapi, CharSet.Auto);
          value = 0U;
          fixed (uint* valuePtr = &value)
            return (NativeBindings.StatusCode) NativeBindings.NativeApi.readUintSecondaryInvoker.InvokeNative((object) this.handle, (object) new IntPtr((void*) valuePtr));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode ReadIndexedLong(uint index, out long value)
        {
          if (NativeBindings.NativeApi.readIndexedLongInvoker == null)
            NativeBindings.NativeApi.readIndexedLongInvoker = new NativeBindings.DynamicInvoker("hasp_get_sessioninfo_long", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[3]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318))
            }, CallingConvention.Winapi, CharSet.Auto);
          value = 0L;
          fixed (long* valuePtr = &value)
            return (NativeBindings.StatusCode) NativeBindings.NativeApi.readIndexedLongInvoker.InvokeNative((object) this.handle, (object) index, (object) new IntPtr((void*) valuePtr));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode WriteBytes(uint first, uint second, uint third, byte[] data)
        {
          if (NativeBindings.NativeApi.writeBytesInvoker == null)
            NativeBindings.NativeApi.writeBytesInvoker = new NativeBindings.DynamicInvoker("hasp_get_sessioninfo", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[6]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318))
            }, CallingConvention.Winapi, CharSet.Auto);
          if (data == null)
            data = new byte[0];
          // The length is sent before third, which differs from the order of the parameters in
          // this method's own signature.
          fixed (byte* dataPtr = data)
            return (NativeBindings.StatusCode) NativeBindings.NativeApi.writeBytesInvoker.InvokeNative((object) this.handle, (object) first, (object) second, (object) data.Length, (object) third, (object) new IntPtr((void*) dataPtr));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode WriteRecord(uint first, uint second, NativeBindings.RecordKind kind, uint third, byte[] data)
        {
          if (NativeBindings.NativeApi.writeRecordInvoker == null)
            NativeBindings.NativeApi.writeRecordInvoker = new NativeBindings.DynamicInvoker("hasp_get_sessioninfo_ex", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[7]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318))
            }, CallingConvention.Winapi, CharSet.Auto);
          if (data == null)
            data = new byte[0];
          fixed (byte* dataPtr = data)
            return (NativeBindings.StatusCode) NativeBindings.NativeApi.writeRecordInvoker.InvokeNative((object) this.handle, (object) first, (object) second, (object) kind, (object) data.Length, (object) third, (object) new IntPtr((void*) dataPtr));
        }
      }

      public class EncodedText
      {
        private string text;
        private byte[] textBytes;
        private uint parameter;

        /// <summary>
        /// The text is encoded once here and reused by every call. Parameter is reinterpreted as
        /// unsigned, so -1 becomes 4294967295.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public EncodedText(string text, int parameter)
        {
          this.text = text;
          this.textBytes = Encoding.UTF8.GetBytes(this.text);
          this.parameter = (uint) parameter;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private unsafe NativeBindings.ProfileRecord ToProfileRecord(NativeBindings.ProfileInfo profile)
        {
          NativeBindings.ProfileRecord record = new NativeBindings.ProfileRecord();
          if (profile != null)
          {
            byte[] bytes1 = Encoding.UTF8.GetBytes(profile.Label);
            // At most 63 bytes are copied into the 64-byte field. The record starts zeroed, so the
            // last byte always stays 0 as a terminator. Longer text is cut at a byte boundary.
            int length1 = Math.Min(63, bytes1.Length);
            Marshal.Copy(bytes1, 0, new IntPtr((void*) record.LabelText), length1);
            byte[] bytes2 = Encoding.UTF8.GetBytes(profile.Kind);
            int length2 = Math.Min(63, bytes2.Length);
            Marshal.Copy(bytes2, 0, new IntPtr((void*) record.KindText), length2);
            byte[] bytes3 = Encoding.UTF8.GetBytes(profile.Origin);
            // The 128-byte fields take at most 127 bytes, keeping the final zero.
            int length3 = Math.Min(127, bytes3.Length);
            Marshal.Copy(bytes3, 0, new IntPtr((void*) record.DetailText), length3);
            byte[] bytes4 = Encoding.UTF8.GetBytes(profile.Detail);
            int length4 = Math.Min(127, bytes4.Length);
            Marshal.Copy(bytes4, 0, new IntPtr((void*) record.OriginText), length4);
            byte[] bytes5 = Encoding.UTF8.GetBytes(profile.Comment);
            // The 32-byte field takes at most 31 bytes.
            int length5 = Math.Min(31, bytes5.Length);
            Marshal.Copy(bytes5, 0, new IntPtr((void*) record.CommentText), length5);
          }
          return record;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode ApplyText(uint handle)
        {
          if (NativeBindings.NativeApi.applyTextInvoker == null)
            NativeBindings.NativeApi.applyTextInvoker = new NativeBindings.DynamicInvoker("hasp_update", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[3]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419))
            }, CallingConvention.Winapi, CharSet.Auto);
          // The bytes encoded in the constructor are pinned only for this call.
          fixed (byte* textPtr = this.textBytes)
            return (NativeBindings.StatusCode) NativeBindings.NativeApi.applyTextInvoker.InvokeNative((object) handle, (object) new IntPtr((void*) textPtr), (object) this.parameter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode AppendText(uint handle)
        {
          if (NativeBindings.NativeApi.appendTextInvoker == null)
            NativeBindings.NativeApi.appendTextInvoker = new NativeBindings.DynamicInvoker("hasp_update_async", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[3]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419))
            }, CallingConvention.Winapi, CharSet.Auto);
          fixed (byte* textPtr = this.textBytes)
            return (NativeBindings.StatusCode) NativeBindings.NativeApi.appendTextInvoker.InvokeNative((object) handle, (object) new IntPtr((void*) textPtr), (object) this.parameter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode ReplaceText(uint handle)
        {
          if (NativeBindings.NativeApi.replaceTextInvoker == null)
            NativeBindings.NativeApi.replaceTextInvoker = new NativeBindings.DynamicInvoker("hasp_context", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[3]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419))
            }, CallingConvention.Winapi, CharSet.Auto);
          fixed (byte* textPtr = this.textBytes)
            return (NativeBindings.StatusCode) NativeBindings.NativeApi.replaceTextInvoker.InvokeNative((object) handle, (object) new IntPtr((void*) textPtr), (object) this.parameter);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public NativeBindings.StatusCode Destroy(uint handle)
        {
          if (NativeBindings.NativeApi.destroyInvoker == null)
            NativeBindings.NativeApi.destroyInvoker = new NativeBindings.DynamicInvoker("hasp_context_free ", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[1]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419))
            }, CallingConvention.Winapi, CharSet.Auto);
          return (NativeBindings.StatusCode) NativeBindings.NativeApi.destroyInvoker.InvokeNative((object) handle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode ExportData(out byte[] data)
        {
          if (NativeBindings.NativeApi.exportDataInvoker == null)
            NativeBindings.NativeApi.exportDataInvoker = new NativeBindings.DynamicInvoker("hasp_context_dump", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[2]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318))
            }, CallingConvention.Winapi, CharSet.Auto);
          data = (byte[]) null;
          uint length = 0;
          byte* buffer;
          NativeBindings.StatusCode status = (NativeBindings.StatusCode) NativeBindings.NativeApi.exportDataInvoker.InvokeNative((object) new IntPtr((void*) &buffer), (object) new IntPtr((void*) &length));
          if (status != 0)
            return status;
          // The native buffer is copied into managed memory before it is released. Data stays null
          // on any failure.
          data = new byte[length];
          Marshal.Copy(new IntPtr((void*) buffer), data, 0, data.Length);
          NativeBindings.NativeApi.FreeBuffer(new IntPtr((void*) buffer));
          return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode ExportKey(uint handle, out byte[] data)
        {
          if (NativeBindings.NativeApi.exportKeyInvoker == null)
            NativeBindings.NativeApi.exportKeyInvoker = new NativeBindings.DynamicInvoker("hasp_context_transport_prepare_first", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[3]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318))
            }, CallingConvention.Winapi, CharSet.Auto);
          data = (byte[]) null;
          uint length = 0;
          byte* buffer;
          NativeBindings.StatusCode status = (NativeBindings.StatusCode) NativeBindings.NativeApi.exportKeyInvoker.InvokeNative((object) handle, (object) new IntPtr((void*) &buffer), (object) new IntPtr((void*) &length));
          if (status != 0)
            return status;
          data = new byte[length];
          Marshal.Copy(new IntPtr((void*) buffer), data, 0, data.Length);
          NativeBindings.NativeApi.FreeBuffer(new IntPtr((void*) buffer));
          return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode EncryptMessage(string name, NativeBindings.ProfileInfo profile, byte[] payload, out byte[] data)
        {
          if (NativeBindings.NativeApi.encryptMessageInvoker == null)
            NativeBindings.NativeApi.encryptMessageInvoker = new NativeBindings.DynamicInvoker("hasp_context_transport_prepare_last", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[8]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318))
            }, CallingConvention.Winapi, CharSet.Auto);
          data = (byte[]) null;
          if (payload == null)
            payload = new byte[0];
          // Name is required, while null payload and null profile are both accepted; a null
          // profile is sent as an all-zero record.
          if (name == null)
            return NativeBindings.InvalidArgument;
          NativeBindings.ProfileRecord record = this.ToProfileRecord(profile);
          byte[] bytes = Encoding.UTF8.GetBytes(name);
          uint length = 0;
          byte* buffer;
          NativeBindings.StatusCode status;
          fixed (byte* namePtr = bytes)
          {
            fixed (byte* payloadPtr = payload)
            {
              // The record is a stack local, so its address needs no pinning. Name, payload and
              // text are each pinned for the call.
              fixed (byte* textPtr = this.textBytes)
                status = (NativeBindings.StatusCode) NativeBindings.NativeApi.encryptMessageInvoker.InvokeNative((object) new IntPtr((void*) namePtr), (object) new IntPtr((void*) &record), (object) new IntPtr((void*) payloadPtr), (object) payload.Length, (object) new IntPtr((void*) textPtr), (object) this.parameter, (object) new IntPtr((void*) &buffer), (object) new IntPtr((void*) &length));
            }
          }
          if (status != 0)
            return status;
          data = new byte[length];
          Marshal.Copy(new IntPtr((void*) buffer), data, 0, data.Length);
          NativeBindings.NativeApi.FreeBuffer(new IntPtr((void*) buffer));
          return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode ExportSecret(uint handle, out byte[] data)
        {
          if (NativeBindings.NativeApi.exportSecretInvoker == null)
            NativeBindings.NativeApi.exportSecretInvoker = new NativeBindings.DynamicInvoker("hasp_context_transport_prepare_name", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[3]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318))
            }, CallingConvention.Winapi, CharSet.Auto);
          data = (byte[]) null;
          uint length = 0;
          byte* buffer;
          NativeBindings.StatusCode status = (NativeBindings.StatusCode) NativeBindings.NativeApi.exportSecretInvoker.InvokeNative((object) handle, (object) new IntPtr((void*) &buffer), (object) new IntPtr((void*) &length));
          if (status != 0)
            return status;
          data = new byte[length];
          Marshal.Copy(new IntPtr((void*) buffer), data, 0, data.Length);
          NativeBindings.NativeApi.FreeBuffer(new IntPtr((void*) buffer));
          return 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public unsafe NativeBindings.StatusCode PrepareData(byte[] data)
        {
          if (NativeBindings.NativeApi.prepareDataInvoker == null)
            NativeBindings.NativeApi.prepareDataInvoker = new NativeBindings.DynamicInvoker("hasp_context_transport", NativeBindings.NativeApi.libraryPath, Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(33554453)), new Type[4]
            {
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777419)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777318)),
              Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777232))
            }, CallingConvention.Winapi, CharSet.Auto);
          if (data == null)
            data = new byte[0];
          fixed (byte* dataPtr = data)
          {
            // The text pointer comes first and the data pointer with its length comes last.
            fixed (byte* textPtr = this.textBytes)
              return (NativeBindings.StatusCode) NativeBindings.NativeApi.prepareDataInvoker.InvokeNative((object) new IntPtr((void*) textPtr), (object) this.parameter, (object) new IntPtr((void*) dataPtr), (object) data.Length);
          }
        }
      }
    }

    public class SessionOptions
    {
      public uint Flags;
      public uint Mode;
      public uint Options;

      public SessionOptions(uint flags)
        : this(flags, 0U, 0U)
      {
      }

      public SessionOptions(uint flags, uint mode)
        : this(flags, mode, 0U)
      {
      }

      public SessionOptions(uint flags, uint mode, uint options)
      {
        this.Flags = flags;
        this.Mode = mode;
        this.Options = options;
      }
    }

    public class ProfileInfo
    {
      public string Label;
      public string Kind;
      public string Origin;
      public string Detail;
      public string Comment;

      public ProfileInfo(string label, string kind, string origin, string detail, string comment)
      {
        this.Label = label;
        this.Kind = kind;
        this.Origin = origin;
        this.Detail = detail;
        this.Comment = comment;
      }
    }

    public class KeyMaterial
    {
      public byte[] Key;
      public byte[] Nonce;

      public KeyMaterial()
      {
        this.Key = new byte[16];
        this.Nonce = new byte[8];
      }
    }

    public class SegmentInfo
    {
      public uint Offset;
      public uint Length;

      public SegmentInfo(uint offset, uint length)
      {
        this.Offset = offset;
        this.Length = length;
      }
    }

    /// <summary>
    /// Pack=1 lays out three uints with no padding, 12 bytes in total. The native side reads this
    /// layout by pointer.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct NativeOptions
    {
      public uint Flags;
      public uint Mode;
      public uint Options;

      public NativeOptions(uint flags, uint mode, uint options)
      {
        this.Flags = flags;
        this.Mode = mode;
        this.Options = options;
      }
    }

    /// <summary>
    /// The two uints give exactly 8 bytes per element, and the headers are passed as a contiguous
    /// array.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public struct SegmentHeader
    {
      public uint Offset;
      public uint Length;

      public SegmentHeader(uint offset, uint length)
      {
        this.Offset = offset;
        this.Length = length;
      }
    }

    public partial class DynamicInvoker : MarshalByRefObject
    {
      private readonly AssemblyBuilder assemblyBuilder;
      private readonly ModuleBuilder moduleBuilder;
      private readonly TypeBuilder typeBuilder;
      private readonly Type targetType;
      public string ErrorMessage;
      protected readonly MethodBuilder NativeMethod;

      public DynamicInvoker()
      {
        this.assemblyBuilder = AppDomain.CurrentDomain.DefineDynamicAssembly(new AssemblyName("MyDynamicAssembly"), AssemblyBuilderAccess.Run);
        this.moduleBuilder = this.assemblyBuilder.DefineDynamicModule("MyDynamicModule");
        this.typeBuilder = this.moduleBuilder.DefineType("MyDynamicType", TypeAttributes.Abstract | TypeAttributes.Sealed | TypeAttributes.AutoClass | TypeAttributes.BeforeFieldInit);
        this.targetType = Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777427));
      }

      /// <summary>
      /// This shorthand forwards a fixed set of method attributes and flags. Only the name,
      /// library, signature, calling convention and charset vary.
      /// </summary>
      public DynamicInvoker(
        string name,
        string library,
        Type returnType,
        Type[] parameterTypes,
        CallingConvention callingConvention,
        CharSet charSet)
        : this(name, library, MethodAttributes.PinvokeImpl | MethodAttributes.Static | MethodAttributes.Family | MethodAttributes.FamANDAssem, CallingConventions.Standard, returnType, parameterTypes, callingConvention, charSet, false, false, true, true, false)
      {
      }

      public DynamicInvoker(
        string name,
        string library,
        Type returnType,
        Type[] parameterTypes,
        CallingConvention callingConvention,
        CharSet charSet,
        bool option1,
        bool option2,
        bool option3,
        bool option4,
        bool option5)
        : this(name, library, MethodAttributes.PinvokeImpl | MethodAttributes.Static | MethodAttributes.Family | MethodAttributes.FamANDAssem, CallingConventions.Standard, returnType, parameterTypes, callingConvention, charSet, option1, option2, option3, option4, option5)
      {
      }

      [SpecialName]
      public ParameterInfo[] GetParameters() => this.NativeMethod.GetParameters();

      public object InvokeNative(params object[] args)
      {
        try
        {
          // The emitted method is looked up by name on each call. Arguments must match the
          // declared parameter types exactly, because reflection does not convert them.
          return this.moduleBuilder.GetType("MyDynamicType").GetMethod(this.MethodName()).Invoke((object) null, args);
        }
        catch (Exception ex)
        {
          Type type = ex.InnerException.GetType();
          this.ErrorMessage = ex.InnerException.Message;
          // The native call runs through reflection, so a failure arrives as a wrapper exception
          // with the real cause in InnerException. The cause's type is mapped to one of the three
          // synthetic status codes, and its message is kept in ErrorMessage. Callers therefore
          // always get a status code and never an exception from a failed load or call.
          return !(type == Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777439)))
            ? (!(type == Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777440)))
              ? (object) NativeBindings.RuntimeTampered
              : (object) NativeBindings.OutdatedRuntime)
            : (object) NativeBindings.RuntimeVersionMismatch;
        }
      }

      [SpecialName]
      public string MethodName() => this.NativeMethod.Name;

      protected RuntimeMethodHandle GetMethodHandle() => this.moduleBuilder.GetType("MyDynamicType").GetMethod(this.MethodName()).MethodHandle;
    }

    public class TypedInvoker<T> : NativeBindings.DynamicInvoker
    {
      private static readonly Type returnType;
      private static readonly Type[] parameterTypes;
      private static readonly string typeName;
      private readonly Delegate invoker;

      static TypedInvoker()
      {
        Type type = typeof (T);
        // T must derive from the required base type. Otherwise the static constructor throws, and
        // every use of this generic instantiation fails with a type initialisation error.
        if (!type.IsSubclassOf(Type.GetTypeFromHandle(MetadataHandles.GetTypeHandle(16777443))))
          throw new ArgumentException(ResourceLookup.GetString(9796));
        // The return and parameter types are copied from the method that T declares, so the native
        // signature follows T.
        MethodInfo method = type.GetMethod(ResourceLookup.GetString(9864));
        NativeBindings.TypedInvoker<T>.returnType = method.ReturnType;
        List<Type> typeList = new List<Type>();
        foreach (ParameterInfo parameter in method.GetParameters())
          typeList.Add(parameter.ParameterType);
        NativeBindings.TypedInvoker<T>.parameterTypes = typeList.ToArray();
        NativeBindings.TypedInvoker<T>.typeName = type.Name;
      }

      [SpecialName]
      public T GetDelegate() => (T)(object) this.invoker;
    }

    /// <summary>
    /// The fields total 416 bytes (64+64+128+128+32) with no padding. Each field is a fixed buffer,
    /// which is why the struct must be unsafe.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct ProfileRecord
    {
      public fixed byte LabelText[64];
      public fixed byte KindText[64];
      public fixed byte DetailText[128];
      public fixed byte OriginText[128];
      public fixed byte CommentText[32];
    }

    /// <summary>
    /// The block is 24 bytes (16 + 8), and this is the size that Marshal.SizeOf reports to the
    /// native call.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack = 1)]
    public unsafe struct KeyBlock
    {
      public fixed byte KeyPart[16];
      public fixed byte NoncePart[8];
    }
  }
}
