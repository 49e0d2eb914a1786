using TTIntegrationDotNet;

namespace Alrelia.TTVS
{
    public partial class TTVSCommandHandler
    {
        /// <summary>Takes version 4 of the integration interface; one that fails to initialize is not kept.</summary>
        private void InitializeInterface()
        {
            _interface = TTVersionIndependent.GetVersionSpecificInterface(4) as TTIntegration_v4;
            if (_interface != null && _interface.TTAPIInitialize(HostApp.VisualStudio) != ErrorCode.ERROR_CODE_SUCCESS)
            {
                _interface = null;
            }
        }
    }
}
