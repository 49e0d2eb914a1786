using System;
using EnvDTE;
using EnvDTE80;
using Microsoft.VisualStudio.Shell.Interop;
using Microsoft.VisualStudio.Shell;
using Microsoft.VisualStudio.CommandBars;

namespace Alrelia.TTVS
{
	public class TTVSCommandManager : IDisposable
	{
		DTE2				        _application;	// Handle to VS Application object
		TTVSCommandHandler	        _handler;		// Handle to the command handler
		WorkbookVisibility	        _wbState;
		AddTaskVisibility	        _atState;

		// Commands handled by this add-in (menu commands)
		CommandEnableState	        _enableState = CommandEnableState.EnableForDisconnected;
		OleMenuCommand		        _commandConnect = null;
		OleMenuCommand		        _commandDisconnect = null;
		OleMenuCommand		        _commandDefectList = null;
		OleMenuCommand		        _commandAddDefect = null;
		OleMenuCommand		        _commandTaskList = null;
		OleMenuCommand		        _commandAddTask = null;
		OleMenuCommand		        _commandOptions = null;
		OleMenuCommand		        _commandAbout = null;

		/// <summary>
		/// The current enabling state of the commands
		/// </summary>
		public CommandEnableState CurrentEnableState
		{
			get { return _enableState; }
		}

		/// <summary>
		/// Last visibility passed to UpdateVisibility for the task list command.
		/// </summary>
		public WorkbookVisibility CurrentWbVisState
		{
			get { return _wbState; }
		}

		public AddTaskVisibility CurrentAtVisState
		{
			get { return _atState; }
		}

		/// <summary>
		/// Constructor
		/// </summary>
		/// <param name="application">Reference to VS Application object</param>
		/// <param name="uiShell">Reference to VS UI Shell object</param>
		/// <param name="windowManager">Reference to the window manager</param>
		/// <param name="commandService">Reference to the command service</param>
		public TTVSCommandManager(DTE2 application, IVsUIShell uiShell, TTVSWindowManager windowManager, OleMenuCommandService commandService)
		{
			if (commandService != null)
			{
				// The IDs of PkgCmdIDList must match the command IDs declared for this command set,
				// or the menu items will not bind to these handlers.
				Guid commandSetGuid = VSPackage.GuidList.guidTTVSPackageCmdSet;
				
				_application = application;

				// Add commands
				_commandConnect = CreateCommand(commandService, Properties.Resources.CmdText_Connect, commandSetGuid, (int)VSPackage.PkgCmdIDList.cmdTTConnect, Connect);
				_commandDisconnect = CreateCommand(commandService, Properties.Resources.CmdText_Disconnect, commandSetGuid, (int)VSPackage.PkgCmdIDList.cmdTTDisconnect, Disconnect);
				// Defect command captions contain renameable field codes, which are substituted
				// before the command is created.
				string cmdText = Properties.Resources.CmdText_DefectList;
				RenameableFields.ReplaceRenameableFieldCodes(ref cmdText);
				_commandDefectList = CreateCommand(commandService, cmdText, commandSetGuid, (int)VSPackage.PkgCmdIDList.cmdTTDefectList, DisplayDefectList);
				cmdText = Properties.Resources.CmdText_AddDefect;
				RenameableFields.ReplaceRenameableFieldCodes(ref cmdText);
				_commandAddDefect = CreateCommand(commandService, cmdText, commandSetGuid, (int)VSPackage.PkgCmdIDList.cmdTTAddDefect, DisplayAddDefectWindow);
				_commandTaskList = CreateCommand(commandService, Properties.Resources.CmdText_TaskList, commandSetGuid, (int)VSPackage.PkgCmdIDList.cmdTTTaskList, DisplayTaskList);
				_commandAddTask = CreateCommand(commandService, Properties.Resources.CmdText_AddTask, commandSetGuid, (int)VSPackage.PkgCmdIDList.cmdTTAddTask, DisplayAddTaskWindow);
				_commandOptions = CreateCommand(commandService, Properties.Resources.CmdText_Options, commandSetGuid, (int)VSPackage.PkgCmdIDList.cmdTTOptions, ConfigureOptions);
				_commandAbout = CreateCommand(commandService, Properties.Resources.CmdText_About, commandSetGuid, (int)VSPackage.PkgCmdIDList.cmdTTAbout, DisplayAbout);

				// Set command enabling
				UpdateCommandEnabling(CommandEnableState.EnableForDisconnected);
				UpdateVisibility(WorkbookVisibility.NotVisible, AddTaskVisibility.NotVisible);

				// Create the command handler
				_handler = new TTVSCommandHandler( application, uiShell, this, windowManager );
				// Runs after the handler has updated the renameable fields from the interface, so
				// captions use the server's names.
				UpdateCommandText();
			}
		}

		/// <summary>
		/// Create a menu command.
		/// </summary>
		/// <param name="commandService">Command service</param>
		/// <param name="text">Command text</param>
		/// <param name="commandSet">Command set GUID</param>
		/// <param name="commandID">Command ID</param>
		/// <param name="handlerFunction">Event handler function</param>
		private OleMenuCommand CreateCommand(OleMenuCommandService commandService, string text, Guid commandSet, int commandID, EventHandler handlerFunction)
		{
			OleMenuCommand command = null;

			if (commandService != null)
			{
				System.ComponentModel.Design.CommandID cID = new System.ComponentModel.Design.CommandID(commandSet, commandID);
				command = new OleMenuCommand(handlerFunction, cID);
				command.Text = text;
				commandService.AddCommand(command);
			}
			
			return command;
		}

		public void Dispose()
		{
			// Any command invoked after this point does nothing, because every handler checks
			// _handler for null.
			_handler?.Dispose();
			_handler = null;
			_application = null;
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Update the enabling state of the commands.
		/// </summary>
		/// <param name="state">Enabling state</param>
		public void UpdateCommandEnabling(CommandEnableState state)
		{
			_enableState = state;

			if (_commandConnect != null)
			{
				// Connect, Options and About stay available in every state except DisableAll.
				_commandConnect.Enabled = (state != CommandEnableState.DisableAll);
			}

			if (_commandDisconnect != null)
			{
				_commandDisconnect.Enabled = (state == CommandEnableState.EnableForConnected);
			}

			if (_commandDefectList != null)
			{
				_commandDefectList.Enabled = (state == CommandEnableState.EnableForDisconnected || state == CommandEnableState.EnableForConnected);
			}

			if (_commandAddDefect != null)
			{
				_commandAddDefect.Enabled = (state == CommandEnableState.EnableForDisconnected || state == CommandEnableState.EnableForConnected);
			}

			if (_commandTaskList != null)
			{
				_commandTaskList.Enabled = (state == CommandEnableState.EnableForDisconnected || state == CommandEnableState.EnableForConnected);
			}

			if (_commandAddTask != null)
			{
				_commandAddTask.Enabled = (state == CommandEnableState.EnableForDisconnected || state == CommandEnableState.EnableForConnected);
			}

			if (_commandOptions != null)
			{
				_commandOptions.Enabled = (state != CommandEnableState.DisableAll);
			}

			if (_commandAbout != null)
			{
				_commandAbout.Enabled = (state != CommandEnableState.DisableAll);
			}
		}

		/// <summary>
		/// Update the visibility of the commands.
		/// </summary>
		/// <param name="wbVis">Task list visibility state</param>
		/// <param name="atVis">Add task visibility state</param>
		public void UpdateVisibility(WorkbookVisibility wbVis, AddTaskVisibility atVis)
		{
		  _atState = atVis;
		  _wbState = wbVis;
		  
		  // Get a reference to controls for locating their posisions
			CommandBarControl		taskListCtrl = null;
			CommandBarControl		addTaskCtrl = null;
			CommandBars 	cmdBars = _application.CommandBars as CommandBars;
			
			try
			{
				if (cmdBars != null)
				{
					// Controls are looked up by their caption, so this must run while the captions
					// still match the current command text.
					CommandBar cmdBar = cmdBars["Helix PELROBEX"];
					if (cmdBar != null)
					{
						taskListCtrl = cmdBar.Controls[_commandTaskList.Text];
						addTaskCtrl = cmdBar.Controls[_commandAddTask.Text];
					}
				}
			}
			catch
			{
			}
			
			if (_commandTaskList != null)
			{
				bool tl_visible = wbVis.Equals(WorkbookVisibility.Visible);
				// Also sets Enabled, so this overrides what UpdateCommandEnabling chose for these
				// two commands; callers invoke it after UpdateCommandEnabling.
				_commandTaskList.Enabled = tl_visible;
				_commandTaskList.Visible = tl_visible;
			  if (taskListCtrl != null)
			  {
				  taskListCtrl.Visible = tl_visible;
			  }
			}

			if (_commandAddTask != null)
			{
			  bool at_visible = atVis.Equals(AddTaskVisibility.Visible);
				_commandAddTask.Enabled = at_visible;
				_commandAddTask.Visible = at_visible;
				if (addTaskCtrl != null)
				{
				  addTaskCtrl.Visible = at_visible;
				}
			}
			
			return;
		}

		/// <summary>
		/// Update the command text.
		/// </summary>
		public void UpdateCommandText()
		{
			// Get a reference to controls for setting their tooltip text
			CommandBarControl		defectListCtrl = null;
			CommandBarControl		addDefectCtrl = null;
			
			try
			{
				CommandBars 	cmdBars = _application.CommandBars as CommandBars;
				if (cmdBars != null)
				{
					CommandBar cmdBar = cmdBars["Helix PELROBEX"];
					if (cmdBar != null)
					{
						// The lookup uses the current captions, so it runs before the text is
						// replaced below.
						defectListCtrl = cmdBar.Controls[_commandDefectList.Text];
						addDefectCtrl = cmdBar.Controls[_commandAddDefect.Text];
					}
				}
			}
			catch(Exception exception)
			{
			  // Prevent this exception from flagging an error in the internal event log
			  System.Diagnostics.Debug.WriteLine("Exception: " + exception.Message);
			}
			
			// Set text for defect list command
			string cmdText = Properties.Resources.CmdText_DefectList;
			RenameableFields.ReplaceRenameableFieldCodes(ref cmdText);
			// Applied even if the control lookup failed; only the tooltip depends on the control.
			_commandDefectList.Text = cmdText;
		  if (defectListCtrl != null)
		  {
			  string tooltip = Properties.Resources.CmdTooltip_DefectList;
			  RenameableFields.ReplaceRenameableFieldCodes(ref tooltip);
			  defectListCtrl.TooltipText = tooltip;
		  }

			// Set text for add defect command
			cmdText = Properties.Resources.CmdText_AddDefect;
			RenameableFields.ReplaceRenameableFieldCodes(ref cmdText);
			_commandAddDefect.Text = cmdText;
		  if (addDefectCtrl != null)
		  {
			  string tooltip = Properties.Resources.CmdTooltip_AddDefect;
			  RenameableFields.ReplaceRenameableFieldCodes(ref tooltip);
			  addDefectCtrl.TooltipText = tooltip;
		  }
		}

		/// <summary>
		/// Connect/Reconnect to a server.
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Event arguments</param>
		private void Connect(object sender, EventArgs e)
		{
			if (_handler != null)
			{
				_handler.Connect();
			}
		}

		/// <summary>
		/// Disconnect from the server
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Event arguments</param>
		private void Disconnect(object sender, EventArgs e)
		{
			if (_handler != null)
			{
				_handler.Disconnect();
			}
		}

		/// <summary>
		/// Display the defect list window
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Event arguments</param>
		private void DisplayDefectList(object sender, EventArgs e)
		{
			if (_handler != null)
			{
				_handler.DisplayDefectList();
			}
		}

		/// <summary>
		/// Display the add defect window
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Event arguments</param>
		private void DisplayAddDefectWindow(object sender, EventArgs e)
		{
			if (_handler != null)
			{
				_handler.DisplayAddDefectWindow();
			}
		}

		/// <summary>
		/// Display the task list window
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Event arguments</param>
		private void DisplayTaskList(object sender, EventArgs e)
		{
			if (_handler != null)
			{
				_handler.DisplayTaskList();
			}
		}

		/// <summary>
		/// Display the add task window
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Event arguments</param>
		private void DisplayAddTaskWindow(object sender, EventArgs e)
		{
			if (_handler != null)
			{
				_handler.DisplayAddTaskWindow();
			}
		}

		/// <summary>
		/// Open the options dialog
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Event arguments</param>
		private void ConfigureOptions(object sender, EventArgs e)
		{
			if (_handler != null)
			{
				_handler.ConfigureOptions();
			}
		}

		/// <summary>
		/// Display the about dialog
		/// </summary>
		/// <param name="sender">Sender object</param>
		/// <param name="e">Event arguments</param>
		private void DisplayAbout(object sender, EventArgs e)
		{
			if (_handler != null)
			{
				_handler.DisplayAbout();
			}
		}
	}
}
