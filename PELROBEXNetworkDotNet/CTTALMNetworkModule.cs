using System;

using PELROBEXNetworkDotNet.Internal;

namespace PELROBEXNetworkDotNet
{
public class CTTALMNetworkModule : IDisposable {
    public UInt32 Version {
        get {
            return PELROBEXNetworkAPI.Version;
        }
    }

    /// <summary>
    /// Each instance calls Init, and each Dispose or finalizer calls Cleanup once, so the calls
    /// come in pairs per instance.
    /// </summary>
    public CTTALMNetworkModule() {
        if(!PELROBEXNetworkAPI.Init()) { // Failed to initialize network module
            throw new CTTALMNetworkModuleInitizationFailureException();
        }
    }

    #region IDisposable Support
    private bool disposedValue = false; // To detect redundant calls

    /// <summary>
    /// Cleanup runs whether or not disposing is true, because the native state is not a managed
    /// object.
    /// </summary>
    protected virtual void Dispose(bool disposing) {
        if(!disposedValue) {
            PELROBEXNetworkAPI.Cleanup();
            disposedValue = true;
        }
    }

    ~CTTALMNetworkModule() {
        // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
        Dispose(false);
    }

    // This code added to correctly implement the disposable pattern.
    public void Dispose() {
        // Do not change this code. Put cleanup code in Dispose(bool disposing) above.
        Dispose(true);
        // Prevents the finalizer from calling Cleanup a second time.
        GC.SuppressFinalize(this);
    }
    #endregion
}
}
