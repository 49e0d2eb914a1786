/*
 * Holds the server settings and temp directory that a client sends with each RPC, and hands them
 * to PELROBEXNetworkAPI.SendRPCRequest. DALRINORServerConnectionInfo supplies the address, port
 * and optional RSA key and writes them into the native request. DALRINORClient guards its server
 * settings and temp directory with locks, returns copies from its getters, and stamps its client
 * type onto each request before sending. SendRequestAsync runs the same synchronous send on the
 * thread pool.
 */
using System;
using System.Threading.Tasks;
using System.IO;

using PELROBEXNetworkDotNet.Constants;
using PELROBEXNetworkDotNet.Internal;
using PELROBEXDotNetCore;

namespace PELROBEXNetworkDotNet
{
public interface ITTClient {
    DALRINORServerConnectionInfo ServerInfo { get; }
    string TempDirectory { get; set; }

    CTTRPCResponse SendRequest(CTTRPCRequest request);
}

public class DALRINORServerConnectionInfo : ICloneable {
    public string Address { get; set; } = "localhost";
    /// <summary>
    /// The default port of 99 matches the default in DALRINORClient.
    /// </summary>
    public UInt16 Port { get; set; } = 99;

    public string RSAKey { get; set; } = string.Empty;

    public DALRINORServerConnectionInfo() {

    }

    public DALRINORServerConnectionInfo(string address, UInt16 port, string rsaKey = null) {
        Address = address;
        Port = port;
        // A null key becomes empty, which PopulateNativeRequest later treats as no key at all.
        RSAKey = rsaKey ?? string.Empty;
    }

    #region ICloneable Support
    /// <summary>
    /// Shallow copy; the fields are strings and a value type, so the clone shares no mutable state
    /// with the original.
    /// </summary>
    public object Clone() => MemberwiseClone();
    #endregion

    #region Utility methods
    internal void PopulateNativeRequest(ref PELROBEXNetworkDotNet.Internal.RPCRequestInfo nativeRequest) {
        nativeRequest.m_ServerAddress = PELROBEXNetworkAPI.PtrToUTF8FromString(Address);
        nativeRequest.m_ServerPort = Port;

        // A blank key leaves m_ServerRSAPublicKey as IntPtr.Zero instead of sending an empty
        // string.
        if(!string.IsNullOrWhiteSpace(RSAKey)) {
            nativeRequest.m_ServerRSAPublicKey = PELROBEXNetworkAPI.PtrToUTF8FromString(RSAKey);
        }
    }
    #endregion
}

public class DALRINORClient : ITTClient {
    readonly DALRINORRequestClientType clientType;

    DALRINORServerConnectionInfo serverInfo = new DALRINORServerConnectionInfo("localhost", 99, null);
    string tempDirectory = string.Empty;
    readonly object tempDirectoryLock = new object();

    public DALRINORClient(DALRINORServerConnectionInfo connectionInfo, DALRINORRequestClientType clientType, string tempDirectory = null) {
        // The caller's object is stored without cloning; only the getter hands out copies.
        ServerInfo = connectionInfo;

        this.clientType = clientType;
        // A null argument falls back to the system temp path.
        TempDirectory = tempDirectory ?? System.IO.Path.GetTempPath();
    }

    public DALRINORServerConnectionInfo ServerInfo {
        get {
            DALRINORServerConnectionInfo serverInfoClone = null;

            lock(serverInfo) {
                serverInfoClone = serverInfo.Clone() as DALRINORServerConnectionInfo;
            }

            return serverInfoClone;
        }

        private set {
            lock(serverInfo) {
                serverInfo = value;
            }
        }
    }

    public string TempDirectory {
        get {
            string tempDirCopy = null;

            lock(tempDirectoryLock) {
                tempDirCopy = tempDirectory;
            }

            return tempDirCopy;
        }

        set {
            lock(tempDirectoryLock) {
                tempDirectory = value;
            }
        }
    }

    #region ITTClient implementation
    public CTTRPCResponse SendRequest(CTTRPCRequest request) {
        // Overwrites the request's ClientType, replacing any value the caller set with this
        // client's type.
        request.ClientType = clientType;
        return PELROBEXNetworkAPI.SendRPCRequest(ServerInfo, TempDirectory, request);
    }
    #endregion

    /// <summary>
    /// Exceptions from SendRequest, such as DALRINORRequestFailedException, surface when the
    /// returned task is awaited.
    /// </summary>
    public Task<CTTRPCResponse> SendRequestAsync(CTTRPCRequest request) =>
        Task.Run(() => SendRequest(request));
}
}
