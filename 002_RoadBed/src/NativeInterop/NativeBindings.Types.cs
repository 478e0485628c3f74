using System;
using System.Reflection;
using System.Reflection.Emit;
using System.Runtime.InteropServices;

namespace NativeInterop
{
  // The rest of NativeBindings (its first part is NativeBindings.cs): the status and kind enumerations the
  // calls pass and return, and the DynamicInvoker constructor that emits the P/Invoke method.
  internal partial class NativeBindings
  {
    /// <summary>
    /// What a native call returns; 0 is success. The three codes past 0x70000000 are made up by InvokeNative.
    /// </summary>
    public enum StatusCode
    {
      Ok = 0,
    }

    /// <summary>
    /// Passed to QueryInfo as an int beside the status.
    /// </summary>
    public enum QueryKind
    {
      Default = 0,
    }

    /// <summary>
    /// Passed to EncryptRecord/DecryptRecord.
    /// </summary>
    public enum CipherKind
    {
      Default = 0,
    }

    /// <summary>
    /// Passed to WriteRecord.
    /// </summary>
    public enum RecordKind
    {
      Default = 0,
    }

    public partial class DynamicInvoker
    {
      /// <summary>
      /// Emits a static P/Invoke method for the native function on the dynamic type and creates the type, so
      /// InvokeNative can find the method by name. The native library is loaded only when the method is first
      /// called; a missing library then arrives in InvokeNative as the inner exception.
      /// </summary>
      public DynamicInvoker(
        string name,
        string library,
        MethodAttributes methodAttributes,
        CallingConventions callingConventions,
        Type returnType,
        Type[] parameterTypes,
        CallingConvention callingConvention,
        CharSet charSet,
        bool exactSpelling,
        bool setLastError,
        bool preserveSig,
        bool bestFitMapping,
        bool throwOnUnmappableChar)
        : this()
      {
        this.NativeMethod = this.typeBuilder.DefinePInvokeMethod(name, library, name, methodAttributes, callingConventions, returnType, parameterTypes, callingConvention, charSet);
        if (preserveSig)
          this.NativeMethod.SetImplementationFlags(this.NativeMethod.GetMethodImplementationFlags() | MethodImplAttributes.PreserveSig);
        this.typeBuilder.CreateType();
      }
    }
  }
}
