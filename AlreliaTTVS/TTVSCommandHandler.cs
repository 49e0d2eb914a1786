using System;
using System.Windows.Forms;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.Shell.Interop;
using TTIntegrationDotNet;

namespace Alrelia.TTVS
{
	public partial class TTVSCommandHandler : IDisposable
	{
		// Private members
		TTIntegration_v4		        _interface;		// Reference to the interface DLL
		DTE2					        _application;	// Handle to VS Application object
		IVsUIShell				        _uiShell;		// Handle to the VS UI Shell
		TTVSCommandManager		        _commandManager;	// Handle to command manager
		TTVSWindowManager		        _windowManager;		// Handle to window manager
		System.Windows.Forms.Timer	    _timerSolutionLoading;	// Timer to handle detection of loaded solution
		int						        _timerSolutionLoadingTicks;	// Number of ticks the solution loading timer has counted
		EnvDTE.SolutionEvents	        _solutionEvents;	// Reference to the VS solution events

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="application">Reference to the Visual Studio application object</param>
		/// <param name="uiShell">Reference to the Visual Studio UI shell</param>
		/// <param name="commandManager">Reference to the command manager</param>
		/// <param name="windowManager">Reference to the window manager</param>
		public TTVSCommandHandler(DTE2 application, IVsUIShell uiShell, TTVSCommandManager commandManager, TTVSWindowManager windowManager)
		{
			_application = application;
			_uiShell = uiShell;
			_commandManager = commandManager;
			_windowManager = windowManager;
			_solutionEvents = _application.Events.SolutionEvents;
			_solutionEvents.Opened += HandleSolutionOpened;
			
            // Create the interface object
			InitializeInterface();
			
			// Update the renamable fields if the interface was initialized
			RenameableFields.UpdateRenameableFields(_interface);
		}

		/// <summary>
		/// Check to see if the interface has been initialized.
		/// </summary>
		/// <returns>True if the object is initialized, otherwise false</returns>
		public bool IsInitialized()
		{
			return (_interface != null);
		}

		public void Dispose()
		{
			if (_timerSolutionLoading != null)
			{
				_timerSolutionLoading.Dispose();
				_timerSolutionLoading = null;
			}
			
			if (_interface != null)
			{
				if (_interface.IsConnected())
				{
					_interface.Disconnect();
				}
				_interface.TTAPIDeinitialize();
				_interface = null;
			}

			if (_windowManager != null)
			{
				_windowManager.Dispose();
				_windowManager = null;
			}

			_solutionEvents = null;
		    
			_application = null;
			_commandManager = null;
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Project has been opened.
		/// </summary>
		private void HandleSolutionOpened()
		{
			// The state captured here is what the finally block restores when no reconnect
			// happens, so commands return to how they were before the solution opened.
			CommandEnableState	commandState = _commandManager.CurrentEnableState;
			WorkbookVisibility	wbVis = _commandManager.CurrentWbVisState;
			AddTaskVisibility	atVis = _commandManager.CurrentAtVisState;

			// Disable all commands until we know whether we need to disconnect or not
			_commandManager.UpdateCommandEnabling(CommandEnableState.DisableAll);

			// If anything below throws, the finally block still re-enables commands; without it
			// every command would stay disabled after a failed reconnect.
			try
			{
				// Sometimes the solution is not fully loaded yet, so we can't always get back the solution name 
				// right away.  To ensure that we get back the solution name(s) we start a timer.
				// Once the loop determines the solution name, then the timer is disposed.
				if (_application.Solution.FullName == string.Empty)
				{
					// It is possible that the solution was opened and closed quickly (can happen 
					// when another client has locked TTVS.  In this situation the user may have 
					// selected a new workspace so we need to stop the previous timer and start a 
					// new one using the new workspace information.
					if (_timerSolutionLoading != null)
					{
						_timerSolutionLoading.Stop();
						_timerSolutionLoading.Dispose();
						_timerSolutionLoading = null;
						_timerSolutionLoadingTicks = 0;
					}
					
					// Polls every 200 ms; HandleSolutionTimerTick gives up after six ticks,
					// roughly 1.2 seconds, if the solution name never appears.
					_timerSolutionLoading = new Timer();
					_timerSolutionLoading.Tick += new EventHandler(HandleSolutionTimerTick);
					_timerSolutionLoading.Interval = 200;
					_timerSolutionLoading.Start();

				}
				else
				{
					ConnectionInfo_v4	loginInfo = null;

					// A false result leaves the current connection and windows untouched,
					// including when the saved settings ask for no action.
					if (WillSolutionOpenRequireDisconnect(_application.Solution.FullName, out loginInfo) == true)
					{
						// The task commands are shown again only if the new connection grants them.
						wbVis = WorkbookVisibility.NotVisible;
						atVis = AddTaskVisibility.NotVisible;

						// Close windows
						_windowManager.HideAllToolWindows();

						// Disconnect and reconnect
						_interface.Disconnect();
						// Windows are hidden before the disconnect and closed after it, so no tool
						// window is left showing data from the old connection.
						_windowManager.CloseAllToolWindows();

						// A null loginInfo still forces the disconnect above; the IDE is then
						// simply left disconnected.
						if (loginInfo != null)
						{
							_interface.Connect(loginInfo);

							// Update renamed fields and command button text
							RenameableFields.UpdateRenameableFields(_interface);
							_commandManager.UpdateCommandText();
						}

						// Update command enabling state
						commandState = _interface.IsConnected() == true ? CommandEnableState.EnableForConnected : CommandEnableState.EnableForDisconnected;
						if (_interface.IsConnected() == true)
						{
							if (_interface.CanUserDoForSecurity(TableID.TableID_Task, 0, SecurityType.SecurityType_View) == true)
							{
								wbVis = WorkbookVisibility.Visible;
							}
							if (_interface.CanUserDoForSecurity(TableID.TableID_Task, 0, SecurityType.SecurityType_Add) == true)
							{
								atVis = AddTaskVisibility.Visible;
							}
						}
					}
				}
			}
			catch (Exception exception)
			{
				TTVSUtils.HandleException(_application, _windowManager, exception, "HandleSolutionOpened");
			}
			finally
			{
				// Restore commands enabling state
				_commandManager.UpdateCommandEnabling(commandState);
				_commandManager.UpdateVisibility(wbVis, atVis);
			}
		}

		/// <summary>
		/// Timer event handler to determine when it is okay to get solutions names
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Event arguments</param>
		private void HandleSolutionTimerTick(object sender, EventArgs e)
		{
			// A tick can still arrive after the timer was disposed elsewhere; the null check makes
			// such a tick do nothing.
			if (_timerSolutionLoading != null)
			{
				_timerSolutionLoadingTicks++;

				// The timer is torn down before HandleSolutionOpened runs, because that method
				// would otherwise see a non-null timer and treat it as stale. After six ticks with
				// no name it stops without connecting.
				if (_application.Solution.FullName != string.Empty || _timerSolutionLoadingTicks > 5)
				{
					_timerSolutionLoading.Stop();
					_timerSolutionLoading.Dispose();
					_timerSolutionLoading = null;
					_timerSolutionLoadingTicks = 0;
				}

				if (_application.Solution.FullName != string.Empty)
				{
					HandleSolutionOpened();
				}
			}
		}

		/// <summary>
		/// Determine if opening a solution will require a disconnect to the currently connected server.
		/// </summary>
		/// <param name="solution">Solution name</param>
		/// <param name="newLoginInfo">The login information loaded for the solution</param>
		private bool WillSolutionOpenRequireDisconnect(string solution, out ConnectionInfo_v4 newLoginInfo)
		{
			// Callers read newLoginInfo only when the result is true; on false it is always null.
			newLoginInfo = null;

			ConnectionInfo_v4 	loginInfo = null;
			VSAddinOptions_v4	options = null;

			// Determine what server to connect to based the users selected option of what to do on load.
			TTVSRegistrySettings.LoadAddinOptions(out options);
			// Any option other than the two handled here leaves loginInfo null, which forces a
			// disconnect with no reconnect.
			if (options.WorkspaceOpenedOption == WorkspaceOpenedOptions.workspaceOpenedOption_ConnectToDefault)
			{
				loginInfo = options.DefaultLoginInfo;
			}
			else if (options.WorkspaceOpenedOption == WorkspaceOpenedOptions.workspaceOpenedOption_ConnectToWorkspaceSpecific)
			{
				// An override for this solution takes priority over the no-workspace option.
				SpecificWorkspaceLoginInfo_v4 workspaceOverride = options.WorkspaceSpecificLoginInfoList.FindWorkspaceOverride(solution);

				if (workspaceOverride != null)
				{
					loginInfo = workspaceOverride.LoginInfo;
				}
				else if (options.NoWorkspaceOption == NoWorkspaceOptions.noWorkspaceOption_PromptForLogin)
				{
					loginInfo = options.DefaultLoginInfo;
				}
				else if (options.NoWorkspaceOption == NoWorkspaceOptions.noWorkspaceOption_NoAction)
				{
					loginInfo = null;
				}
			}

			if (DoesLoginInfoRequireDisconnect(loginInfo) == true)
			{
				newLoginInfo = loginInfo;
				return true;
			}

			return false;
		}

		/// <summary>
		/// This function reviews the specified login info, it's current connection info, and determines if a disconnect
		/// is in order.
		/// </summary>
		/// <param name="loginInfo">The login info to compare to</param>
		/// <returns>True if a disconnect is required, otherwise false</returns>
		private bool DoesLoginInfoRequireDisconnect(ConnectionInfo_v4 loginInfo)
		{
			// Defaults to true, so a null loginInfo, no interface, an idle connection or a failed
			// options query all mean disconnect.
			bool disconnectRequired = true;
			ConnectionInfo_v4 currentConnectionInfo = null;

			// If login info is not valid, there is nothing to do, disconnect required.
			if (loginInfo != null)
			{
				// If we are current disconnected, disconnect required
				if (_interface != null && _interface.IsConnected() == true)
				{
					// All three must match: server address exactly, project per
					// AreProjectIDsEqual, and user name ignoring case, so "Alice" matches "alice".
					if (_interface.GetConnectionOptions(ref currentConnectionInfo) == ErrorCode.ERROR_CODE_SUCCESS)
					{
						if (currentConnectionInfo != null)
						{
							// Check to see if current connection is to a different server, repository, or user, if so, disconnect required
							if (currentConnectionInfo.ServerAddress == loginInfo.ServerAddress &&
								AreProjectIDsEqual(currentConnectionInfo.ProjectIdentifier, loginInfo.ProjectIdentifier) == true &&
								currentConnectionInfo.Username.Equals(loginInfo.Username, StringComparison.CurrentCultureIgnoreCase) == true)
							{
								disconnectRequired = false;
							}
						}
					}
				}
			}

			return disconnectRequired;
		}

		/// <summary>
		/// This function compares two ProjectIdentifierInfo_v1 structures and checks for compatibility.
		/// Array entries are ignored.
		/// </summary>
		/// <param name="lhs">Left side structure to compare</param>
		/// <param name="rhs">Right side structure to compare</param>
		/// <returns>True if the left and right hand side structures are equal, otherwise false</returns>
		private bool AreProjectIDsEqual(ProjectIdentifierInfo_v1 lhs, ProjectIdentifierInfo_v1 rhs)
		{
			// Comparison falls back by precision: UUIDs when both are set, then numeric IDs when
			// both are positive, else names. For example IDs 5 and 5 with one empty UUID compare
			// equal even if the names differ.
			if (lhs.ProjectUUID != Guid.Empty && rhs.ProjectUUID != Guid.Empty)
			{
				return lhs.ProjectUUID == rhs.ProjectUUID;
			}
			else if (lhs.ProjectID > 0 && rhs.ProjectID > 0)
			{
				return lhs.ProjectID == rhs.ProjectID;
			}
			else
			{
				return lhs.ProjectName == rhs.ProjectName;
			}	
		}

		/// <summary>
		/// Connect/Reconnect to a server.
		/// </summary>
		public void Connect()
		{
			CommandEnableState	commandState = _commandManager.CurrentEnableState;
			WorkbookVisibility	wbVis = WorkbookVisibility.NotVisible;
			AddTaskVisibility	atVis = AddTaskVisibility.NotVisible;
			
			// Prevent multiple connect attempts
			_commandManager.UpdateCommandEnabling(CommandEnableState.DisableAll);

			try
			{
				// Close windows
				_windowManager.HideAllToolWindows();

				// Disconnect first if already connected
				if (_interface.IsConnected() == true)
				{
					// The user may cancel this prompt, leaving the connection open; the check
					// below then only restores the hidden windows.
					_interface.DisconnectWithPrompt(_windowManager.GetParentWindowHandle());
				}
				else
				{
					// Close windows
					_windowManager.CloseAllToolWindows();
				}
				
				// Connect
				if (_interface.IsConnected() == false)
				{
					// Close windows
					_windowManager.CloseAllToolWindows();
					
					// Connect
					_interface.Connect(_windowManager.GetParentWindowHandle());
					
					// Update renamed fields and command button text
					RenameableFields.UpdateRenameableFields(_interface);
					_commandManager.UpdateCommandText();
				}
				else
				{
					_windowManager.RestoreToolWindowVisibility();
				}

				// Update command enabling state
				commandState = _interface.IsConnected() == true ? CommandEnableState.EnableForConnected : CommandEnableState.EnableForDisconnected;
				// The task-list and add-task commands are shown only when the server grants view
				// or add rights on tasks.
				if (_interface.IsConnected() == true)
				{
					if (_interface.CanUserDoForSecurity(TableID.TableID_Task, 0, SecurityType.SecurityType_View) == true)
					{
						wbVis = WorkbookVisibility.Visible;
					}
					if (_interface.CanUserDoForSecurity(TableID.TableID_Task, 0, SecurityType.SecurityType_Add) == true)
					{
						atVis = AddTaskVisibility.Visible;
					}
				}
			}
			catch (Exception exception)
			{
				TTVSUtils.HandleException(_application, _windowManager, exception, "Connect");
			}
			finally
			{
				// Runs even after an exception, so the commands disabled at the start are always
				// re-enabled.
				_commandManager.UpdateCommandEnabling(commandState);
				_commandManager.UpdateVisibility(wbVis, atVis);
			}
		}

		/// <summary>
		/// Disconnect from the server
		/// </summary>
		public void Disconnect()
		{
			CommandEnableState	commandState = _commandManager.CurrentEnableState;
			WorkbookVisibility	wbVis = WorkbookVisibility.NotVisible;
			AddTaskVisibility	atVis = AddTaskVisibility.NotVisible;
			
			// Prevent multiple disconnect attempts
			_commandManager.UpdateCommandEnabling(CommandEnableState.DisableAll);

			try
			{
				// Close windows
				_windowManager.HideAllToolWindows();
				
				// Disconnect
				_interface.DisconnectWithPrompt(_windowManager.GetParentWindowHandle());
				// Still connected here means the user cancelled the disconnect prompt.
				if (_interface.IsConnected() == false)
				{			
					// Close windows
					_windowManager.CloseAllToolWindows();
					
					// Update renamed fields and command button text
					RenameableFields.UpdateRenameableFields(_interface);
					_commandManager.UpdateCommandText();
				
					commandState = CommandEnableState.EnableForDisconnected;
				}
				else
				{
					_windowManager.RestoreToolWindowVisibility();		// Prompt to disconnect was cancelled by the user, restore
					commandState = CommandEnableState.EnableForConnected;
					if (_interface.CanUserDoForSecurity(TableID.TableID_Task, 0, SecurityType.SecurityType_View) == true)
					{
						wbVis = WorkbookVisibility.Visible;
					}
					if (_interface.CanUserDoForSecurity(TableID.TableID_Task, 0, SecurityType.SecurityType_Add) == true)
					{
						atVis = AddTaskVisibility.Visible;
					}
				}
			}
			catch (Exception exception)
			{
				TTVSUtils.HandleException(_application, _windowManager, exception, "Disconnect");
			}
			finally
			{
				_commandManager.UpdateCommandEnabling(commandState);
				_commandManager.UpdateVisibility(wbVis, atVis);
			}
		}

		/// <summary>
		/// Display the defect list window
		/// </summary>
		public void DisplayDefectList()
		{
			DisplayItemListWindow(TableID.TableID_Defect);
		}

		/// <summary>
		/// Display the add defect window
		/// </summary>
		public void DisplayAddDefectWindow()
		{
			DisplayAddItemWindow(TableID.TableID_Defect);
		}

		/// <summary>
		/// Display the task list window
		/// </summary>
		public void DisplayTaskList()
		{
			DisplayItemListWindow(TableID.TableID_Task);
		}

		/// <summary>
		/// Display the add task window
		/// </summary>
		public void DisplayAddTaskWindow()
		{
			DisplayAddItemWindow(TableID.TableID_Task);
		}

		/// <summary>
		/// Open the options dialog
		/// </summary>
		public void ConfigureOptions()
		{
			CommandEnableState	commandState = _commandManager.CurrentEnableState;
			
			// Prevent re-entrance
			_commandManager.UpdateCommandEnabling(CommandEnableState.DisableAll);

			try
			{
				VSAddinOptions_v4 options = null;
				if (TTVSRegistrySettings.LoadAddinOptions(out options) == true)
				{
					if (_interface.ShowVSOptionsDialog(ref options, _application.Solution.FullName, _windowManager.GetParentWindowHandle()) == ErrorCode.ERROR_CODE_SUCCESS)
					{
						TTVSRegistrySettings.SaveAddinOptions(options);
					}
				}
			}
			catch (Exception exception)
			{
				TTVSUtils.HandleException(_application, _windowManager, exception, "ConfigureOptions");
			}
			finally
			{
				// Restore commands enabling state
				_commandManager.UpdateCommandEnabling(commandState);
			}
		}

		/// <summary>
		/// Display the about dialog
		/// </summary>
		public void DisplayAbout()
		{			
			CommandEnableState	commandState = _commandManager.CurrentEnableState;

			// Prevent re-entrance
			_commandManager.UpdateCommandEnabling(CommandEnableState.DisableAll);

			try
			{
				_interface.AboutDlg(_windowManager.GetParentWindowHandle());
			}
			catch (Exception exception)
			{
				TTVSUtils.HandleException(_application, _windowManager, exception, "DisplayAbout");
			}
			finally
			{
				// Restore commands enabling state
				_commandManager.UpdateCommandEnabling(commandState);
			}
		}

		/// <summary>
		/// Display the defect/task list window
		/// </summary>
		/// <param name="entityType">Defect or task</param>
		private void DisplayItemListWindow(TableID entityType)
		{
			// Update the view of the data
			CommandEnableState	commandState = _commandManager.CurrentEnableState;
			
			// Prevent re-entrance
			_commandManager.UpdateCommandEnabling(CommandEnableState.DisableAll);

			try
			{
				if (_interface.IsConnected() == true)
				{
					// Check the users security before creating the result window
					if (_interface.CanUserDoForSecurity(entityType, 0, SecurityType.SecurityType_View) == true)
					{
						// Display results
						_windowManager.CreateListWindow(entityType);
						_windowManager.DisplayListWindow(entityType);
					}
				}
				else
				{
					// The connection was lost without this class noticing, so the menu falls back
					// to the disconnected state.
					commandState = CommandEnableState.EnableForDisconnected;
				}
				
			}
			catch (Exception exception)
			{
				TTVSUtils.HandleException(_application, _windowManager, exception, "DisplayItemListWindow");
			}
			finally
			{
				// Restore commands enabling state
				_commandManager.UpdateCommandEnabling(commandState);
			}
		}

		/// <summary>
		/// Display the add task/defect window;
		/// </summary>
		/// <param name="entityType">Defect or task</param>
		private void DisplayAddItemWindow(TableID entityType)
		{
			// Update the view of the data
			CommandEnableState	commandState = _commandManager.CurrentEnableState;
			bool				modelessDisabled = false;
			
			// Prevent re-entrance
			_commandManager.UpdateCommandEnabling(CommandEnableState.DisableAll);

			try
			{
				if (_interface.IsConnected() == true)
				{
					uint		windowID = 0;
					
					ItemInfo_v1 info = new ItemInfo_v1();
					info.ItemType = entityType;
					
					// Modeless IDE windows are suspended while the add window is opened; the
					// finally block turns them back on, even if OpenAddWin throws.
					_uiShell.EnableModeless(0);
					modelessDisabled = true;
					_interface.OpenAddWin(info, _windowManager.GetParentWindowHandle(), ref windowID);
				}
				else
				{
					commandState = CommandEnableState.EnableForDisconnected;
				}
			}
			catch (Exception exception)
			{
				TTVSUtils.HandleException(_application, _windowManager, exception, "DisplayAddItemWindow");
			}
			finally
			{
			  if (modelessDisabled)
			  {
				  _uiShell.EnableModeless(1);
			  }
			
				// Restore commands enabling state
				_commandManager.UpdateCommandEnabling(commandState);
			}
		}
	}
}
