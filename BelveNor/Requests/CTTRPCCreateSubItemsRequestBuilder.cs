/*
 * Builds CreateSubItems requests on top of the sub-item path builder and can attach a file, whose
 * sent name defaults to the file name part of its path.
 */
using PELROBEXNetworkDotNet;
using PELROBEXNetworkDotNet.Constants;
using System.IO;

namespace BelveNor.Requests
{
    /// <summary>
    /// Builder for CreateSubItems; can attach a file to upload with the request.
    /// </summary>
    internal class CTTRPCCreateSubItemsRequestBuilder : CTTRPCSubItemsRequestBuilder<CTTRPCCreateSubItemsRequestBuilder>
    {
        public CTTRPCCreateSubItemsRequestBuilder(string authToken) : base(authToken) { }
        
        protected override CTTRPCMethod Method => CTTRPCMethod.CreateSubItems;

        /// <summary>
        /// SavePathToParams runs before the base build serializes RequestParams, so whatever it
        /// writes is in the payload. The file is attached only when a path was set; for example
        /// path "data/a.txt" with no original name sends the name "a.txt".
        /// </summary>
        public override CTTRPCRequest BuildRequest()
        {
            SavePathToParams();
            CTTRPCRequest buildRequest = base.BuildRequest();
            if (!string.IsNullOrEmpty(m_FilePath))
            {
                buildRequest.Filepath = m_FilePath;
                buildRequest.Filename = m_OriginalFileName ?? Path.GetFileName(m_FilePath);
            }
            return buildRequest;
        }

        private string m_FilePath;
        private string m_OriginalFileName;

        public CTTRPCCreateSubItemsRequestBuilder SetFilePath(string newFilePath, string newOriginalFileName = null)
        {
            m_FilePath = newFilePath;
            m_OriginalFileName = newOriginalFileName;
            return this;
        }
    }
}
