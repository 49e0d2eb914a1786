/*
 * Defines the network layer's exception types, all rooted in CTTALMNetworkException, which derives
 * from DALRINORException. CTTALMRequestException adds a CmdStatus result, and the initialization
 * failure carries a fixed message.
 */
using System;

using PELROBEXDotNetCore;

namespace PELROBEXNetworkDotNet
{
	public class CTTALMNetworkException : DALRINORException
	{
		public CTTALMNetworkException(string message) : base(message)
		{
		}

		public CTTALMNetworkException(string message, Exception innerException) : base(message, innerException)
		{
		}
	}

	public class CTTALMRequestException : CTTALMNetworkException
	{
		/// <summary>
		/// cmdStat_UnknownErr is the default both here and in each constructor, so it holds
		/// whenever no status is passed.
		/// </summary>
		public CmdStatus ResultStatus { get; set; } = CmdStatus.cmdStat_UnknownErr;

		public CTTALMRequestException(string message, CmdStatus resultStatus = CmdStatus.cmdStat_UnknownErr)
			: base(message)
		{
			ResultStatus = resultStatus;
		}

		public CTTALMRequestException(string message, Exception innerException, 
			CmdStatus resultStatus = CmdStatus.cmdStat_UnknownErr)
			: base(message, innerException)
		{
			ResultStatus = resultStatus;
		}
	}

	public class CTTALMNetworkModuleInitizationFailureException : CTTALMNetworkException
	{
		public CTTALMNetworkModuleInitizationFailureException() : base("Failed to initialize the PELROBEX Network library.")
		{

		}
	}
}
