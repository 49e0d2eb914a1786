/*
 * Holds a named, machine-wide mutex so that only one holder at a time gets past the constructor.
 * The constructor waits for the mutex and throws TimeoutException if the wait runs out; Dispose
 * releases it. The mutex name comes from the given GUID string or from the entry assembly's
 * GuidAttribute.
 */
using System;
using System.Threading;
using System.Reflection;
using System.Runtime.InteropServices;

namespace PELROBEXDotNetCore.Helpers
{
    public class DALRINORSingleSystemInstance : IDisposable
    {
        private readonly bool hasHandle;
        private Mutex mutex;

        #region IDisposable Support

        private bool disposedValue = false; // To detect redundant calls

        public DALRINORSingleSystemInstance(int timeOut, string appGuid = null)
        {
            InitMutex(appGuid);

            try
            {
                // A negative timeOut waits without limit; any other value is in milliseconds, so
                // 5000 waits up to five seconds.
                if (timeOut < 0)
                    hasHandle = mutex.WaitOne(Timeout.Infinite, false);
                else
                    hasHandle = mutex.WaitOne(timeOut, false);

                // Throws when the wait runs out, so the object only exists after the mutex was
                // gained or found abandoned; the mutex handle is closed first.
                if (!hasHandle)
                {
                    mutex.Dispose();
                    throw new TimeoutException("Timeout waiting for exclusive access on DALRINORSingleSystemInstance");
                }
            }
            catch (AbandonedMutexException)
            {
                // An abandoned mutex is now owned by this thread, so Dispose must release it.
                hasHandle = true;
            }
        }

        private void InitMutex(string inGuid = null)
        {
            if (inGuid == null)
            {
                // Reads the first GuidAttribute on the entry assembly; if there is none,
                // GetValue(0) on the empty array throws IndexOutOfRangeException.
                inGuid = ((GuidAttribute)Assembly.GetEntryAssembly().GetCustomAttributes(typeof(GuidAttribute), false).GetValue(0)).Value;
            }
            if (inGuid == null)
            {
                throw new ArgumentNullException("inGuid");
            }

            // For "abc" the name is Global\{abc}; on Windows the Global\ prefix places the name in
            // the system-wide namespace, across sessions.
            string id = string.Format("Global\\{{{0}}}", inGuid);

            if(mutex != null)
            {
                mutex.Dispose();
            }

            mutex = new Mutex(false, id);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!disposedValue)
            {
                if (disposing)
                {
                    if (mutex != null)
                    {
                        if (hasHandle)
                        {
                            // ReleaseMutex must run on the thread that acquired the mutex, so
                            // Dispose must be called on the thread that constructed this object.
                            mutex.ReleaseMutex();
                        }
                        mutex.Close();
                        mutex.Dispose();
                    }
                }

                disposedValue = true;
            }
        }

        public void Dispose()
        {
            Dispose(true);
        }
        #endregion
    }
}
