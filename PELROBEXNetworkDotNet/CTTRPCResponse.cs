/*
 * Holds the outcome of one RPC call as a status, an error text and a JSON payload. A new instance
 * starts as OK with both strings null, and PopulateFromNativeResponse then copies all three out of
 * the native response before that memory is freed.
 */
using PELROBEXDotNetCore;

using PELROBEXNetworkDotNet.Internal;

namespace PELROBEXNetworkDotNet
{
public class CTTRPCResponse {
    public CTTRPCResponse() {
        CmdStat = CmdStatus.cmdStat_OK;

        ErrorMessage = null;
        PayloadJson = null;
    }

    public CmdStatus CmdStat { get; set; }

    public string ErrorMessage { get; set; }
    public string PayloadJson { get; set; }

    /// <summary>
    /// Assumes the native lengths fit in int; a value above int.MaxValue would turn negative after
    /// the cast.
    /// </summary>
    internal void PopulateFromNativeResponse(ref RPCResponseInfo nativeResponse) {
        CmdStat = DALRINORConstants.ConvertCmdStatus(nativeResponse.m_CmdStatus);

        // A zero pointer leaves ErrorMessage null, while a nonzero pointer with length 0 gives an
        // empty string.
        ErrorMessage = PELROBEXNetworkAPI.StringFromPtrToUtf8(nativeResponse.m_ErrorMessage,
            (int)nativeResponse.m_ErrorMessageLength);
        PayloadJson = PELROBEXNetworkAPI.StringFromPtrToUtf8(nativeResponse.m_Payload,
            (int)nativeResponse.m_PayloadByteLength);
    }

    /// <summary>
    /// Success is judged only from CmdStat, not from whether ErrorMessage is set.
    /// </summary>
    public bool IsSuccess() {
        return DALRINORConstants.IsSuccess(CmdStat);
    }
}
}
