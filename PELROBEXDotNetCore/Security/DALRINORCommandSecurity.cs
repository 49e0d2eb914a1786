/*
 * Numbers the commands whose permission CanUserDo in ITTSecurityLookup checks. A member without an
 * explicit value takes one more than the member before it, so counting starts at AddDefect = 1 and
 * each later member adds one. Explicit values fix NoRestriction at 0, FirstCommand and AddDefect
 * at 1, ConfigItemMappingRules at 375 and LastCommand at 422. Inserting, moving or deleting an
 * implicit member shifts the value of every implicit member after it, up to the next explicit one.
 */
namespace PELROBEXDotNetCore.Security
{
    public enum DALRINORCommandSecurity
    {
        /// <summary>
        /// Zero is the default for any enum, so an unset variable or field of this type reads as
        /// NoRestriction.
        /// </summary>
        NoRestriction = 0,

        /// <summary>
        /// FirstCommand and AddDefect both equal 1; Enum.ToString on 1 may return either name, so
        /// compare values, not names.
        /// </summary>
        FirstCommand = 1,

        /// <summary>
        /// Defect commands take 1 to 4: AddDefect 1, ViewDefect 2, EditDefect 3, DeleteDefect 4.
        /// </summary>
        AddDefect = 1,
        ViewDefect,
        EditDefect,
        DeleteDefect,

        /// <summary>
        /// User commands take 5 to 8.
        /// </summary>
        AddUser,
        ViewUser,
        EditUser,
        DeleteUser,

        /// <summary>
        /// User group commands and SeeSecurityTab take 9 to 13.
        /// </summary>
        AddUserGroup,
        ViewUserGroup,
        EditUserGroup,
        DeleteUserGroup,
        SeeSecurityTab,

        /// <summary>
        /// Test config commands take 14 to 17, and the filter block after them 18 to 21.
        /// </summary>
        AddTestConfig,
        ViewTestConfig,
        EditTestConfig,
        DeleteTestConfig,

        AddFilter,
        ViewSharedFilter,
        EditSharedFilter,
        DeleteSharedFilter,

        /// <summary>
        /// Report commands take 22 to 26, ending with RunSharedReport at 26.
        /// </summary>
        AddReport,
        ViewSharedReport,
        EditSharedReport,
        DeleteSharedReport,
        RunSharedReport,

        /// <summary>
        /// Project commands take 27 to 30.
        /// </summary>
        EditProjectInfo,
        EditDatabaseOptions,
        SetupProjectFields,
        ShowLoggedOnUsers,

        /// <summary>
        /// AssignDefect through ReOpenDefect take 31 to 35.
        /// </summary>
        AssignDefect,
        FixDefect,
        VerifyDefect,
        CloseDefect,
        ReOpenDefect,

        /// <summary>
        /// CompactProject, SetPassword and ViewUserLoginInfo take 36 to 38.
        /// </summary>
        CompactProject,
        SetPassword,
        ViewUserLoginInfo,

        /// <summary>
        /// EditClosedDefects is 39, EstimateDefect 40 and CommentDefect 41.
        /// </summary>
        EditClosedDefects,
        EstimateDefect,

        CommentDefect,

        /// <summary>
        /// Task commands take 42 to 45.
        /// </summary>
        AddTask,
        ViewTask,
        EditTask,
        DeleteTask,

        /// <summary>
        /// ReleaseDefect through DuplicateDefect take 46 to 49.
        /// </summary>
        ReleaseDefect,
        MergeDefects,
        BackupProject,
        DuplicateDefect,

        /// <summary>
        /// Duplicate commands for users, groups, configs, filters and reports take 50 to 54.
        /// </summary>
        DuplicateUser,
        DuplicateUserGroup,
        DuplicateTestConfig,
        DuplicateSharedFilter,
        DuplicateSharedReport,

        /// <summary>
        /// Customer commands take 55 to 59.
        /// </summary>
        DuplicateCustomer,
        AddCustomer,
        ViewCustomer,
        EditCustomer,
        DeleteCustomer,

        /// <summary>
        /// AttachmentSettings through MakeCustomerUser take 60 to 66.
        /// </summary>
        AttachmentSettings,
        ToggleSUMU,
        NumberDefects,
        RenumberDefects,
        SetupDefectNumbering,
        MakeUserCustomer,
        MakeCustomerUser,

        /// <summary>
        /// SaveProjectTemplate through ReleaseToCustTesting take 67 to 70.
        /// </summary>
        SaveProjectTemplate,
        ReleaseToTesting,
        CustomerVerifyDefect,
        ReleaseToCustTesting,

        /// <summary>
        /// Text file import and export are 71 and 72.
        /// </summary>
        ImportFromTextFile,
        ExportToTextFile,

        /// <summary>
        /// Inactivate and kill commands take 73 to 75.
        /// </summary>
        InactivateUser,
        InactivateCustomer,
        KillLoggedOnUsers,

        /// <summary>
        /// Historical action and defect email tab commands take 76 to 79; SeeWorkflowTab is 80.
        /// </summary>
        EditOwnHistoricalActions,
        EditOthersHistoricalActions,
        DeleteDefectHistoricalActions,
        SeeDefectEmailTab,

        SeeWorkflowTab,

        EditOwnEmailNotifyOptions,

        /// <summary>
        /// Own filter commands take 82 to 86.
        /// </summary>
        MarkOwnFilterAsShared,
        ViewOwnFilter,
        EditOwnFilter,
        DeleteOwnFilter,
        DuplicateOwnFilter,

        /// <summary>
        /// Own report commands take 87 to 92.
        /// </summary>
        MarkReportAsShared,
        ViewOwnReport,
        EditOwnReport,
        DeleteOwnReport,
        RunOwnReport,
        DuplicateOwnReport,

        /// <summary>
        /// EditVersionFieldList through SeeSourceCodeTab take 93 to 102.
        /// </summary>
        EditVersionFieldList,
        AddAttachment,
        RemoveAttachment,
        ViewExtractAttachment,
        AddNotifyUser,
        RemoveNotifyUser,
        AddReportedByRecord,
        RemoveReportedByRecord,
        SeeHistoryTab,
        SeeSourceCodeTab,

        /// <summary>
        /// Source control through ViewHelpDeskTicket take 103 to 109; the two ModifyOwn commands
        /// are 110 and 111.
        /// </summary>
        ConfigureSourceControlIntegration,
        PerformSourceControlActions,
        EditFieldRelationships,
        ImportFromXMLFile,
        ExportToXMLFile,
        DeleteHistoricalDefectInfo,
        ViewHelpDeskTicket,

        ModifyOwnUserPassword,
        ModifyOwnGeneralUserSettings,

        /// <summary>
        /// Login permissions take 112 to 115.
        /// </summary>
        AllowWindowsClientLogin,
        AllowWebClientLogin,
        AllowAddInLogin,
        AllowSOAPLogin,

        /// <summary>
        /// ChangeOwnListCols through MarkSharedFilterAsShared take 116 to 124.
        /// </summary>
        ChangeOwnListCols,
        EditDefectsAssignedToAnyone,
        RenameFieldLabels,
        ConfigReqFieldsDefaultVals,
        ConfigEmailTemplates,
        CreateReleaseNotesOutput,
        EditUserGroupSettings,
        ConfigTriggerRules,
        MarkSharedFilterAsShared,

        EditDefectWorkflow,
        ConfigAutoNotifyRules,

        /// <summary>
        /// Defect event attachment through OverrideWorkflow take 127 to 131.
        /// </summary>
        AddDefectEventAttachment,
        RemoveDefectEventAttachment,
        ViewExtractDefectEventAttachment,
        BulkFieldChange,
        OverrideWorkflow,

        /// <summary>
        /// The two obsolete-suffixed members still hold 132 and 133; removing them would shift
        /// every implicit member after them down by two, up to ConfigItemMappingRules.
        /// </summary>
        AllowHLinkLogin_Obsolete,
        AllowHLinkAdmin_Obsolete,
        AllowSpellChecking,
        AllowSpellCheckOptionsEdit,
        ConfigureLinks,
        ViewLinkDefinition,
        AddLink,
        ViewLink,
        EditLink,
        DeleteLink,
        SeeLinksTab,

        /// <summary>
        /// ViewAuditLog is 143.
        /// </summary>
        ViewAuditLog,

        /// <summary>
        /// Test case commands take 144 to 169.
        /// </summary>
        NumberTestCases,
        RenumberTestCases,
        AddTestCases,
        ViewTestCases,
        EditTestCases,
        DeleteTestCases,
        DuplicateTestCases,
        EditTestCaseOwnHistoricalActions,
        EditTestCaseOthersHistoricalActions,
        DeleteTestCaseHistoricalActions,
        SeeTestCaseCoverageTab,
        SeeTestCaseWorkflowTab,
        SeeTestCaseLinksTab,
        SeeTestCaseHistoryTab,
        AddTestCaseAttachment,
        RemoveTestCaseAttachment,
        ViewExtractTestCaseAttachment,
        TestCaseBulkFieldChange,
        TestCaseOverrideWorkflow,
        AddTestCaseEventAttachment,
        RemoveTestCaseEventAttachment,
        ViewExtractTestCaseEventAttachment,
        EditClosedTestCases,
        EditTestCasesAssignedToAnyone,
        EditTestCaseWorkflow,
        DeleteHistoricalTestCaseInfo,

        /// <summary>
        /// Test run commands take 170 to 197.
        /// </summary>
        GenerateTestRuns,
        ViewTestRuns,
        EditTestRuns,
        DeleteTestRuns,
        DuplicateTestRuns,
        AddTestRunEventAttachment,
        RemoveTestRunEventAttachment,
        ViewExtractTestRunEventAttachment,
        EditClosedTestRuns,
        EditTestRunsAssignedToAnyone,
        EditTestRunOwnHistoricalActions,
        EditTestRunOthersHistoricalActions,
        DeleteTestRunHistoricalActions,
        SeeTestRunCoverageTab,
        SeeTestRunWorkflowTab,
        SeeTestRunLinksTab,
        SeeTestRunHistoryTab,
        RemoveAttachmentFromTestCase,
        ViewExtractAttachmentFromTestCase,
        AddTestRunResultAttachment,
        RemoveTestRunResultAttachment,
        ViewExtractTestRunResultAttachment,
        TestRunOverrideWorkflow,
        EditTestRunWorkflow,
        DeleteHistoricalTestRunInfo,
        TestRunBulkFieldChange,
        RunAutomatedScriptFromTestCase,
        RunAutomatedScriptFromTestRun,

        /// <summary>
        /// Coverage variables through PerformTestRunSourceControlActions take 198 to 219.
        /// </summary>
        AddCoverageVariables,
        EditCoverageVariables,
        RemoveCoverageVariables,
        AddAdditionalCoverageVariables,
        EditAdditionalCoverageVariables,
        DeleteAdditionalCoverageVariables,
        InsertProblemStatements,
        SeeTestCaseDetailsTab,
        SeeTestCaseStepsTab,
        SeeTestCaseFilesTab,
        SeeTestCaseScriptsTab,
        SeeTestCaseFileAttachmentsTab,
        SeeTestCaseSourceCodeTab,
        SeeTestCaseTestRunsTab,
        SeeTestRunDetailsTab,
        SeeTestRunStepsTab,
        SeeTestRunFilesTab,
        SeeTestRunScriptsTab,
        SeeTestRunFileAttachmentsTab,
        SeeTestRunSourceCodeTab,
        PerformTestCaseSourceControlActions,
        PerformTestRunSourceControlActions,

        /// <summary>
        /// Test case and test run email commands take 220 to 234.
        /// </summary>
        SeeTestCaseEmailTab,
        SeeTestRunEmailTab,
        WorkWithOrphanedEmail,
        ReplyToDefectEmail,
        ReplyToTestCaseEmail,
        ReplyToTestRunEmail,
        ViewDefectEmail,
        ViewTestCaseEmail,
        ViewTestRunEmail,
        DeleteDefectEmail,
        DeleteTestCaseEmail,
        DeleteTestRunEmail,
        SendTrackedDefectEmail,
        SendTrackedTestCaseEmail,
        SendTrackedTestRunEmail,

        /// <summary>
        /// ConfigEscalationRules is 235, RunExecutables 236, the overview tab pair 237 and 238,
        /// LockProject 239.
        /// </summary>
        ConfigEscalationRules,

        RunExecutables,

        SeeOverviewTab,
        HideOverviewTab,

        LockProject,

        /// <summary>
        /// Folder commands take 240 to 249.
        /// </summary>
        AddPublicFolder,
        ViewPublicFolder,
        EditPublicFolder,
        DeletePublicFolder,

        AddItemsToFolder,
        RemoveItemsFromFolder,
        MakePublicFolderPrivate,

        WorkWithPrivateFolders,

        SeeDefectFoldersTab,

        DeleteHistoricalFolder,

        /// <summary>
        /// Published filter commands take 250 to 253.
        /// </summary>
        MarkFilterPublished,
        EditPublishedFilter,
        DeletePublishedFilter,
        DuplicatePublishedFilter,

        SeeTestCaseFoldersTab,
        SeeTestRunFoldersTab,

        /// <summary>
        /// ViewCompanyInfo, ViewGroupInfo and AddExternalReports take 256 to 258.
        /// </summary>
        ViewCompanyInfo,
        ViewGroupInfo,
        AddExternalReports,

        /// <summary>
        /// Requirement commands take 259 to 289.
        /// </summary>
        NumberRequirements,
        RenumberRequirements,
        AddRequirements,
        ViewRequirements,
        EditRequirements,
        DeleteRequirements,
        DuplicateRequirements,
        EditClosedRequirements,
        EditLockedRequirements,
        EditRequirementOwnHistoricalActions,
        EditRequirementOthersHistoricalActions,
        DeleteRequirementHistoricalActions,
        SeeRequirementDetailTab,
        SeeRequirementWorkflowTab,
        SeeRequirementVersionsTab,
        SeeRequirementDocumentsTab,
        SeeRequirementRelationshipsTab,
        SeeRequirementFilesTab,
        SeeRequirementEmailTab,
        SeeRequirementFoldersTab,
        SeeRequirementHistoryTab,
        AddRequirementAttachment,
        RemoveRequirementAttachment,
        ViewExtractRequirementAttachment,
        RequirementBulkFieldChange,
        RequirementOverrideWorkflow,
        PerformSourceControlActionRequirements,
        SendTrackedRequirementEmail,
        ReplyToRequirementEmail,
        ViewRequirementEmail,
        DeleteRequirementEmail,

        /// <summary>
        /// Holds value 290, which keeps the following requirement members at 291 to 299.
        /// </summary>
        Deperecated290,

        ViewAllReviewEventsRequirements,
        ViewSecGrpReviewEventsRequirements,

        MakeSuspectRequirements,
        ClearSuspectRequirements,
        ViewSuspectInfoRequirements,

        EditRequirementsAssignedToAnyone,
        AddRequirementEventAttachments,
        RemoveRequirementEventAttachments,
        ViewExtractRequirementEventAttachments,

        /// <summary>
        /// Document commands take 300 to 331.
        /// </summary>
        NumberDocuments,
        RenumberDocuments,
        AddDocuments,
        ViewDocuments,
        EditDocuments,
        DeleteDocuments,
        DuplicateDocuments,
        CreateDocumentSnapshot,
        ViewDocumentSnapshot,
        EditClosedDocuments,
        EditLockedDocuments,
        EditDocumentOwnHistoricalActions,
        EditDocumentOthersHistoricalActions,
        DeleteDocumentHistoricalActions,
        SeeDocumentDetailTab,
        SeeDocumentWorkflowTab,
        SeeDocumentSnapshotsTab,
        SeeDocumentRelationshipsTab,
        SeeDocumentFilesTab,
        SeeDocumentEmailTab,
        SeeDocumentFoldersTab,
        SeeDocumentHistoryTab,
        AddDocumentAttachment,
        RemoveDocumentAttachment,
        ViewExtractDocumentAttachment,
        DocumentBulkFieldChange,
        DocumentOverrideWorkflow,
        PerformSourceControlActionDocuments,
        SendTrackedDocumentEmail,
        ReplyToDocumentEmail,
        ViewDocumentEmail,
        DeleteDocumentEmail,

        /// <summary>
        /// Holds value 332, which keeps the following document members from 333 upward.
        /// </summary>
        Deprecated332,

        ViewAllReviewEventsDocuments,
        ViewSecGrpReviewEventsDocuments,

        /// <summary>
        /// Document requirement and suspect commands take 335 to 340.
        /// </summary>
        MoveRequirementsInDocuments,
        DeleteRequirementsFromDocuments,
        AddRequirementsToDocuments,
        MakeSuspectDocuments,
        ClearSuspectDocuments,
        ViewSuspectInfoDocuments,

        EditDocumentsAssignedToAnyone,
        AddDocumentEventAttachments,
        RemoveDocumentEventAttachments,
        ViewExtractDocumentEventAttachments,

        /// <summary>
        /// ConfigureRequirementTypes is 345.
        /// </summary>
        ConfigureRequirementTypes,

        /// <summary>
        /// Suspect commands for defects, test cases and test runs take 346 to 354.
        /// </summary>
        MakeSuspectDefects,
        ClearSuspectDefects,
        ViewSuspectInfoDefects,
        MakeSuspectTestCases,
        ClearSuspectTestCases,
        ViewSuspectInfoTestCases,
        MakeSuspectTestRuns,
        ClearSuspectTestRuns,
        ViewSuspectInfoTestRuns,

        CanImportWordDocument,
        CanExportWordDocument,

        /// <summary>
        /// Workflow, history, tab and requirement-type commands take 357 to 366.
        /// </summary>
        EditRequirementWorkflow,
        EditDocumentWorkflow,
        DeleteHistoricalRequirementInfo,
        DeleteHistoricalDocumentInfo,
        SeeRequirementAttachmentsTab,
        SeeRequirementSourceCodeTab,
        SeeDocumentAttachmentsTab,
        SeeDocumentSourceCodeTab,
        MakeRequirementsCurrent,
        ChangeRequirementType,

        ShareFolderWithGroups,
        SeeAllPublicFolders,

        /// <summary>
        /// ConfigureFolderTypes is 369, the last implicit value before the jump.
        /// </summary>
        ConfigureFolderTypes,
        /// <summary>
        /// The explicit 375 leaves 370 to 374 with no name; casting those integers to this enum
        /// still succeeds but matches no member.
        /// </summary>
        ConfigItemMappingRules = 375,
        /// <summary>
        /// ListWinEditInPlace through ConfigureTaskBoards take 376 to 394.
        /// </summary>
        ListWinEditInPlace,
        RankFolderItems,
        SeeWorkflowDiagramTab,
        SeeTestCaseWorkflowDiagramTab,
        SeeTestRunWorkflowDiagramTab,
        SeeRequirementWorkflowDiagramTab,
        SeeDocumentWorkflowDiagramTab,
        SeeEntireWorkflowDiagram,
        SeeTestCaseEntireWorkflowDiagram,
        SeeTestRunEntireWorkflowDiagram,
        SeeRequirementEntireWorkflowDiagram,
        SeeDocumentEntireWorkflowDiagram,
        RunProjectConfigReport,
        ViewDashboard,
        ConfigureDashboardWidgets,
        ConfigureFieldValueFormats,
        ConfigureSourceControlProviders,
        ConfigureListValues,
        ConfigureTaskBoards,

        /// <summary>
        /// ReqIFImport through ConfigureExternalIntegration take 395 to 401.
        /// </summary>
        ReqIFImport,
        EditLockedTestRuns,
        EditLockedDefects,
        EditLockedTestCases,
        ConfigureDashboardTabs,
        ConfigureDocumentExportTemplates,
        ConfigureExternalIntegration,

        /// <summary>
        /// External integration item commands take 402 to 411.
        /// </summary>
        SeeDefectExternalIntegrationItemTabs,
        WorkWithDefectExternalIntegrationItems,
        SeeTestCaseExternalIntegrationItemTabs,
        WorkWithTestCaseExternalIntegrationItems,
        SeeTestRunExternalIntegrationItemTabs,
        WorkWithTestRunExternalIntegrationItems,
        SeeRequirementExternalIntegrationItemTabs,
        WorkWithRequirementExternalIntegrationItems,
        SeeDocumentExternalIntegrationItemTabs,
        WorkWithDocumentExternalIntegrationItems,

        /// <summary>
        /// CanViewWorkbook is 412; the view commands take 413 to 415.
        /// </summary>
        CanViewWorkbook,

        ShareViews,
        ManageOtherUsersViews,
        SetDefaultViewsForSecurityGroups,

        /// <summary>
        /// The two manage commands are 416 and 417.
        /// </summary>
        ManageUsersWatchingItems,
        ManageAllFoldersRegardlessOfPermissions,

        /// <summary>
        /// Baseline commands take 418 to 421.
        /// </summary>
        AddBaselines,
        ViewBaselines,
        EditBaselines,
        DeleteBaselines,
        /// <summary>
        /// Explicit 422 sits one above DeleteBaselines at 421, so no command shares it; a member
        /// added just before this one would implicitly take 422 too.
        /// </summary>
        LastCommand = 422
    }
}
