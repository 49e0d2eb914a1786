/*
 * Wraps an RPC token string that converts implicitly to and from string. On the first query it
 * decodes the middle of three dot-separated parts as base64 JSON into a Token, which supplies the
 * expiry and project fields. Decoding is done under the upgradeable lock, and later readers share
 * a read lock.
 */
using PELROBEXDotNetCore.Extensions;
using BelveNor.JsonTypes.RPC;
using Newtonsoft.Json;
using System;
using System.Threading;

namespace BelveNor.Utility
{
    public class CTTRPCToken
    {
        public CTTRPCToken(string rpcToken) => RPCToken = rpcToken;
        public string RPCToken { get; private set; }

        private Token deserializedToken = null;
        private readonly ReaderWriterLockSlim deserializedTokenLock = new ReaderWriterLockSlim();

        public static implicit operator string(CTTRPCToken token) => token.RPCToken;

        /// <summary>
        /// Each conversion from a string creates a new wrapper, so a decoded token is never shared
        /// between conversions of the same string.
        /// </summary>
        public static implicit operator CTTRPCToken(string strToken) => new CTTRPCToken(strToken);

        public bool IsTokenExpired()
        {
            EnsureTokenDeserialized();
            bool isTokenExpired = false;

            deserializedTokenLock.EnterReadLock();
            try
            {
                // Compares exp with the current UTC time, so a token counts as expired only once
                // exp is strictly earlier than now.
                isTokenExpired = deserializedToken.exp < DateTimeOffset.UtcNow;
            }
            finally
            {
                deserializedTokenLock.ExitReadLock();
            }
            return isTokenExpired;
        }

        public string GetProjectUUID()
        {
            EnsureTokenDeserialized();
            string projectUUID = "";
            deserializedTokenLock.EnterReadLock();
            try
            {
                projectUUID = deserializedToken.pud;
            }
            finally
            {
                deserializedTokenLock.ExitReadLock();
            }
            return projectUUID;
        }

        public string GetProjectName()
        {
            EnsureTokenDeserialized();
            string projectName = "";
            deserializedTokenLock.EnterReadLock();
            try
            {
                projectName = deserializedToken.pnm;
            }
            finally
            {
                deserializedTokenLock.ExitReadLock();
            }
            return projectName;
        }

        /// <summary>
        /// Only one thread at a time can hold the upgradeable lock, so a second caller waits and
        /// then finds the token already set instead of decoding it again. A token without exactly
        /// three dot-separated parts throws and leaves the field null, so the next call tries
        /// again.
        /// </summary>
        private void EnsureTokenDeserialized()
        {
            deserializedTokenLock.EnterUpgradeableReadLock();
            try
            {
                if (deserializedToken == null)
                {
                    deserializedTokenLock.EnterWriteLock();
                    try
                    {
                        string[] tokenSplit = RPCToken.Split('.');
                        if(tokenSplit.Length != 3)
                        {
                            throw new CTTRPCException("Invalid RPC Token");
                        }
                        string decodedJsonToken = tokenSplit[1].FromBase64();
                        // This deserializes into the most up-to-date json definition, which means extra properties are okay 
                        deserializedToken = JsonConvert.DeserializeObject<Token>(decodedJsonToken);
                    }
                    finally
                    {
                        deserializedTokenLock.ExitWriteLock();
                    }
                }
            }
            finally
            {
                deserializedTokenLock.ExitUpgradeableReadLock();
            }
        }
    }
}
