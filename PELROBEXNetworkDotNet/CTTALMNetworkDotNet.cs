/*
 * Turns a managed RPC request into a call on the native PELROBEXNetwork.dll and turns the reply
 * back into managed data. CTTRPCRequest and DALRINORServerConnectionInfo each fill their own part
 * of an RPCRequestInfo with native UTF-8 buffers made by PtrToUTF8FromString. SendRPCRequest
 * copies that struct into a block from CreateRPCRequest, sends it, builds a CTTRPCResponse from
 * the returned RPCResponseInfo, and frees both native blocks. Enum methods reach the wire as text
 * through CTTRPCConstants.RPCMethodMap, while Init, Cleanup and Version pass straight through to
 * the library.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Runtime.InteropServices;

using PELROBEXDotNetCore;
using PELROBEXNetworkDotNet;
using PELROBEXNetworkDotNet.Constants;
using PELROBEXNetworkDotNet.Internal;

namespace PELROBEXNetworkDotNet
{
    namespace Internal
    {
#pragma warning disable IDE1006 // Naming Styles
#pragma warning disable IDE0044 // Add readonly modifier

        /// <summary>
        /// Layout passed to native code by Marshal.StructureToPtr. A struct defaults to sequential
        /// layout, so the field order and the explicit U8/U2 sizes fix the byte offsets the library
        /// reads, and reordering or resizing any field shifts them. Each IntPtr holds either a
        /// null-terminated UTF-8 buffer from PtrToUTF8FromString or IntPtr.Zero when the source
        /// string was null.
        /// </summary>
        internal struct RPCRequestInfo
        {
            public IntPtr m_AuthToken;

            public IntPtr m_RPCMethodName;
            [MarshalAs(UnmanagedType.U8)]
            public UInt64 m_RequestID;

            public IntPtr m_TempDirectory;

            public IntPtr m_RPCPayload;

            public IntPtr m_ServerAddress;
            [MarshalAs(UnmanagedType.U2)]
            public UInt16 m_ServerPort;

            /// <summary>
            /// Stays IntPtr.Zero when the connection's RSAKey is null, empty or whitespace.
            /// </summary>
            public IntPtr m_ServerRSAPublicKey;

            public IntPtr m_FilePath;
            public IntPtr m_FileName;

            [MarshalAs(UnmanagedType.U2)]
            public UInt16 m_ClientType;
        }

        /// <summary>
        /// Read back with Marshal.PtrToStructure from the pointer that SendRPCRequest returns, so
        /// its layout must match the library's in the same way as RPCRequestInfo.
        /// </summary>
        internal struct RPCResponseInfo
        {
            public IntPtr m_Payload;
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 m_PayloadByteLength;

            public IntPtr m_ErrorMessage;
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 m_ErrorMessageLength;

            [MarshalAs(UnmanagedType.U4)]
            public UInt32 m_CmdStatus;
        }
#pragma warning restore IDE0044 // Add readonly modifier
#pragma warning restore IDE1006 // Naming Styles
    }

public class CTTRPCRequest
{
    public string AuthToken { get; set; }
    /// <summary>
    /// Assigned once, when the object is constructed, so IDs follow construction order rather than
    /// send order, and sending the same instance again reuses its ID.
    /// </summary>
    public UInt32 RequestID { get; private set; } = CTTRPCRequestIDGenerator.GetNextRequestID();

    public CTTRPCMethod Method { get; set; }

    public string Filepath { get; set; }
    public string Filename { get; set; }

    /// <summary>
    /// Defaults to an empty JSON object, so an unset payload still sends "{}" rather than a zero
    /// pointer.
    /// </summary>
    public string PayloadJson { get; set; } = "{}";

    public DALRINORRequestClientType ClientType { get; set; }

    /// <summary>
    /// Fills only the request-specific fields; SendRPCRequest sets the server address, port, key
    /// and temp directory separately. A null AuthToken, Filepath or Filename becomes IntPtr.Zero,
    /// and an unmapped Method throws from GetMethodText.
    /// </summary>
    internal void PopulateNativeRequest(ref RPCRequestInfo requestInfo)
    {
        requestInfo.m_AuthToken = PELROBEXNetworkAPI.PtrToUTF8FromString(AuthToken);
        requestInfo.m_RPCMethodName = PELROBEXNetworkAPI.PtrToUTF8FromString(CTTRPCConstants.GetMethodText(Method));

        requestInfo.m_RequestID = RequestID;
        requestInfo.m_RPCPayload = PELROBEXNetworkAPI.PtrToUTF8FromString(PayloadJson);

        requestInfo.m_FilePath = PELROBEXNetworkAPI.PtrToUTF8FromString(Filepath);
        requestInfo.m_FileName = PELROBEXNetworkAPI.PtrToUTF8FromString(Filename);
        requestInfo.m_ClientType = (UInt16)ClientType;
    }

    private static class CTTRPCRequestIDGenerator
    {
        private static Int64 requestCounter = 0;

        /// <summary>
        /// Interlocked.Increment gives concurrent constructors distinct values, and the first ID is
        /// 1. The cast keeps the low 32 bits in an unchecked context, so a counter of 4294967297
        /// yields 1.
        /// </summary>
        public static UInt32 GetNextRequestID() => (UInt32)(System.Threading.Interlocked.Increment(ref requestCounter));
    }
}

    namespace Internal
    {
public class DALRINORRequestFailedException : CTTALMNetworkException
{   
    public DALRINORRequestFailedException(Exception innerException) : base("Unable to send request to Helix PELROBEX.", innerException) { }
}

internal static class PELROBEXNetworkAPI
{
    #region Extern functions
    private static class PELROBEXNetworkAPI_Interop
    {
        const string NativeLibraryName = "PELROBEXNetwork.dll";

        [DllImport(NativeLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.U4)]
        public static extern UInt32 GetNetworkAPIVersion();

        [DllImport(NativeLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool Init();

        [DllImport(NativeLibraryName, CallingConvention = CallingConvention.Cdecl)]
        [return: MarshalAs(UnmanagedType.Bool)]
        public static extern bool Cleanup();

        // Generator methods
        [DllImport(NativeLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr AllocateStringBuffer([MarshalAs(UnmanagedType.U4)] UInt32 length);

        [DllImport(NativeLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void FreeStringBuffer(IntPtr pBuffer);

        [DllImport(NativeLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr CreateRPCRequest();

        [DllImport(NativeLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void FreeRPCRequestInfo(IntPtr pRequestInfo);

        [DllImport(NativeLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern IntPtr SendRPCRequest(IntPtr pRequestInfo);

        [DllImport(NativeLibraryName, CallingConvention = CallingConvention.Cdecl)]
        public static extern void FreeRPCResponseInfo(IntPtr pResponseInfo);
    }
    #endregion

    #region Exposed methods
    public static UInt32 Version {
        get {
            return PELROBEXNetworkAPI_Interop.GetNetworkAPIVersion();
        }
    }

    public static bool Init() {
        return PELROBEXNetworkAPI_Interop.Init();
    }

    public static bool Cleanup() {
        return PELROBEXNetworkAPI_Interop.Cleanup();
    }

    /// <summary>
    /// Any failure inside, including a null request or an unmapped method, comes out as
    /// DALRINORRequestFailedException.
    /// </summary>
    public static CTTRPCResponse SendRPCRequest(DALRINORServerConnectionInfo serverInfo, string tempDirectory, CTTRPCRequest request) {
        // Checked outside the try block, so a null serverInfo surfaces as ArgumentNullException
        // rather than being wrapped.
        if(serverInfo == null) {
            throw new ArgumentNullException(nameof(serverInfo));
        }

        IntPtr pRequestInfo = IntPtr.Zero, pResponseInfo = IntPtr.Zero;

        CTTRPCResponse response = null;

        try {
            RPCRequestInfo requestInfo = new RPCRequestInfo();

            // The server, temp-directory and request writers touch disjoint fields, so all of
            // their values end up in the same struct whatever order they run in.
            serverInfo.PopulateNativeRequest(ref requestInfo);
            requestInfo.m_TempDirectory = PtrToUTF8FromString(tempDirectory);

            request.PopulateNativeRequest(ref requestInfo);

            pRequestInfo = PELROBEXNetworkAPI_Interop.CreateRPCRequest();
            // Copies the managed struct, pointers included, into the native block; with fDeleteOld
            // false, nothing already in that block is freed first.
            Marshal.StructureToPtr(requestInfo, pRequestInfo, fDeleteOld: false);

            pResponseInfo = PELROBEXNetworkAPI_Interop.SendRPCRequest(pRequestInfo);
            // The CTTRPCResponse is built here, inside the try, because the finally block frees
            // pResponseInfo before the method returns.
            RPCResponseInfo responseInfo = Marshal.PtrToStructure<RPCResponseInfo>(pResponseInfo);

            response = new CTTRPCResponse();
            response.PopulateFromNativeResponse(ref responseInfo);
        }
        catch(Exception sendException) {
            throw new DALRINORRequestFailedException(sendException);
        }
        finally {
            // Runs on success and on failure alike. Each block is freed only if it was obtained,
            // so a failure before CreateRPCRequest frees nothing here.
            if(pRequestInfo != IntPtr.Zero) {
                PELROBEXNetworkAPI_Interop.FreeRPCRequestInfo(pRequestInfo);
            }

            if(pResponseInfo != IntPtr.Zero) {
                PELROBEXNetworkAPI_Interop.FreeRPCResponseInfo(pResponseInfo);
            }
        }

        return response;
    }
    #endregion

    #region Utilities
    /// <summary>
    /// Copies exactly bufferLength bytes and decodes them as UTF-8 without looking for a
    /// terminator, so a 5-byte buffer holding hello yields "hello". A zero pointer yields null, not
    /// an empty string.
    /// </summary>
    internal static string StringFromPtrToUtf8(IntPtr nativeUTF8Buffer, int bufferLength) {
        string managedString = null;

        if(nativeUTF8Buffer != IntPtr.Zero) {
            byte[] nativeStrBuffer = new byte[bufferLength]; // Intentionally no null termination
            Marshal.Copy(nativeUTF8Buffer, nativeStrBuffer, startIndex: 0, length: bufferLength);

            // convert to UTF16
            managedString = Encoding.UTF8.GetString(nativeStrBuffer);
        }

        return managedString;
    }

    /// <summary>
    /// Returns a native buffer from AllocateStringBuffer that holds the UTF-8 bytes plus a trailing
    /// zero. For "abc" the byte count is 3, so a 4-byte array is allocated, and its last byte is 0
    /// because new arrays are zero-filled. Null input returns IntPtr.Zero and allocates nothing.
    /// </summary>
    internal static IntPtr PtrToUTF8FromString(string managedString) {
        IntPtr nativeUTF8Ptr = IntPtr.Zero;

        if(managedString != null) {
            // Encode managed string to UTF8
            byte[] nativeUTF8Buffer = new byte[Encoding.UTF8.GetByteCount(managedString) + 1]; // +1 for null terminated buffer

            Encoding.UTF8.GetBytes(managedString, charIndex: 0, charCount: managedString.Length,
                bytes: nativeUTF8Buffer, byteIndex: 0);

            // Assign null terminated UTF8 buffer to native buffer
            nativeUTF8Ptr = PELROBEXNetworkAPI_Interop.AllocateStringBuffer((UInt32)nativeUTF8Buffer.Length);

            Marshal.Copy(nativeUTF8Buffer, startIndex: 0,
                destination: nativeUTF8Ptr, length: nativeUTF8Buffer.Length);
        }

        return nativeUTF8Ptr;
    }
    #endregion
}
    }

    namespace Constants
    {

	//! DALRINOR RPC Method definitions
	public enum CTTRPCMethod
	{
		/// <summary>
		/// Values are implicit, 0 through 12 in declaration order; only the text from RPCMethodMap
		/// is sent, never these numbers.
		/// </summary>
		GetProjectList,
		GetAuthToken,
		GetItemList,
		CreateItems,
		UpdateItems,
		CreateSubItems,
		GetSubItems,
		UpdateSubItems,
		GenerateTestRuns,
		GetFiles,
		DeleteSubItems,
		GetProductVersion,
		RPCTest
	}

	//! DALRINOR RPC client type definitions
	public enum DALRINORRequestClientType : ushort
	{
		ClientUndefined = 0,
		/// <summary>
		/// The char literal is stored as its UTF-16 code unit, which PopulateNativeRequest passes
		/// to native code as a UInt16.
		/// </summary>
		ClientReqIFService = 'C',
	}

public class CTTRPCConstants
{
    /// <summary>
    /// The method text does not always match the enum name, e.g. GetItemList maps to "GetItems".
    /// </summary>
    public static readonly Dictionary<CTTRPCMethod, string> RPCMethodMap
        = new Dictionary<CTTRPCMethod, string>() {
            { CTTRPCMethod.GetProjectList, "GetProjects" },
            { CTTRPCMethod.GetAuthToken, "GetAuthToken" },
            { CTTRPCMethod.GetItemList, "GetItems" },
            
            { CTTRPCMethod.CreateItems, "CreateItems" },
            { CTTRPCMethod.UpdateItems, "UpdateItems" },

            { CTTRPCMethod.CreateSubItems, "CreateSubItems" },
            { CTTRPCMethod.GetSubItems, "GetSubItems" },
            { CTTRPCMethod.UpdateSubItems, "UpdateSubItems" },

            { CTTRPCMethod.GenerateTestRuns, "GenerateTestRuns" },

            { CTTRPCMethod.GetFiles, "GetFiles" },

            { CTTRPCMethod.DeleteSubItems, "DeleteSubItems" },

            { CTTRPCMethod.GetProductVersion, "GetProductVersion" },

            { CTTRPCMethod.RPCTest, "rpctest" }
        };

    /// <summary>
    /// The Dictionary indexer throws KeyNotFoundException for a value absent from RPCMethodMap,
    /// such as an integer cast to CTTRPCMethod.
    /// </summary>
    public static string GetMethodText(CTTRPCMethod inMethod) {
        return RPCMethodMap[inMethod];
    }
}

    }
}
