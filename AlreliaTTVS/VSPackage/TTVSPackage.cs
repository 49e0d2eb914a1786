/*
 * Registers a Visual Studio package that auto-loads both when no solution is open and when one
 * exists. Initialize gathers the automation object, the UI shell and the menu command service. It
 * hands them, with a new TTVSWindowManager, to a TTVSCommandManager that the package keeps until
 * Dispose.
 */
using System;
using System.Runtime.InteropServices;
using System.ComponentModel.Design;

using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Shell;
using EnvDTE80;

namespace Alrelia.TTVS.VSPackage
{
    [PackageRegistration(UseManagedResourcesOnly = true)]
    [InstalledProductRegistration("#110", "#112", "1.0", IconResourceID = 400)]
    [ProvideMenuResource("Menus.ctmenu", 1)]
    [Guid(GuidList.guidTTVSPackagePkgString)]    
    [ProvideAutoLoad(UIContextGuids80.NoSolution)]
    [ProvideAutoLoad(UIContextGuids80.SolutionExists)]
    public sealed class TTVSPackage : Package
    {
        private TTVSCommandManager _commandManager;
        public TTVSPackage()
        {
        }
        protected override void Initialize()
        {            
            base.Initialize();
            _commandManager = new TTVSCommandManager(
                            (DTE2)this.GetService(typeof(SDTE)),
                            (IVsUIShell)this.GetService(typeof(SVsUIShell)),
                            new TTVSWindowManager(this, (IVsUIShell)this.GetService(typeof(SVsUIShell))),
                            (OleMenuCommandService)this.GetService(typeof(IMenuCommandService)));
        }


        protected override void Dispose(bool disposing)
        {
            // The null check and reset make a second Dispose call skip the command manager.
            if (_commandManager != null) {                
                _commandManager.Dispose();
                _commandManager = null;
                System.GC.SuppressFinalize(this);
            }
            base.Dispose(disposing);
         }


    }
}
