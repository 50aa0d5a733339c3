namespace HelpManagerCustomActions
{
  /// <summary>
  /// Exit codes of the HelpLibraryManagerLauncher tool.
  /// </summary>
  // ReSharper disable once InconsistentNaming
  public enum HelpVwLauncherErrors : int
  {
    #region error codes
    /// <summary>
    /// Successful operation
    /// </summary>
    NoError = 0x00,

    /// <summary>
    /// Cannot find Help Library Manager executable. Help Library Manager executable should be in the same folder as the help launcher executable.
    /// HLM is the app that actually installs help content. We can't proceed if we can't find it.
    /// </summary>
    HelpLibraryManagerNoFound = 0x01,

    /// <summary>
    /// Help Library manager is already running 
    /// </summary>
    HelpLibraryManagerAlreadyRunning = 0x02,

    /// <summary>
    /// Failure when launching help library manager process.
    /// </summary>
    LocalStoreNoInitialized = 0x03,

    /// <summary>
    /// Failure because one of the necessary arguments is mssing.
    /// </summary>
    CmdArgumentIsMissing = 0x04,

    /// <summary>
    /// Requested catalog is not installed. 
    /// </summary>
    CatalogNotInstalled = 0x05,

    /// <summary>
    /// Intentionally unknown error.
    /// </summary>
    UnknownError = 0x06,

    /// <summary>
    /// From 0x83 on, values are the Help Library Manager's own codes passed through, not the
    /// launcher's small codes 0 to 6.
    /// </summary>
    InvalidCatalogInfo = 0x83,

    FailOnSettingLocalStore = 0x8C,

    InvalidHelpLocation = 0x96,
    #region HLM Error Codes 2.x

    /// <summary>
    /// Listed here out of numeric order; the values, not the order, decide which member an exit
    /// code maps to.
    /// </summary>
    FailOnSilentInstall = 0x191,

    NonAdminSetsLocalStoreOnSilentMode = 0x192,

    /// <summary>
    /// Failure to elevate (maps to 6)
    /// </summary>
    FailureToElevate = 0x64,
    /// <summary>
    /// One or more command line arguments was missing or invalid.
    /// </summary>
    InvalidCmdArgs = 0x65,

    /// <summary>
    /// 
    /// Fail on fetching online content 
    /// </summary>
    FailOnFetchingOnlineContent = 0x6E,

    /// <summary>
    /// 
    /// Fail on fetching content from disk
    /// </summary>
    FailOnFetchingContentFromDisk = 0x78,

    /// <summary>
    /// Fail on fetching installed books
    /// </summary>
    FailOnFetchingInstalledBooks = 0x82,

    /// <summary>
    /// The arguments passed to HLM did not result in content being uninstalled. This can occur when the content is already uninstalled.
    /// </summary>
    NoBooksToUninstall = 0xC8,

    /// <summary>
    /// The arguments passed to HLM did not result in content being installed. This can occur when the content is already installed.
    /// </summary>
    NoBooksToInstall = 0x12C,
    /// <summary>
    /// Fail on uninstall.
    /// </summary>
    FailOnUninstall = 0x190,

    /// <summary>
    /// Fail on install.
    /// </summary>
    FailOnInstall = 0x1F4,

    /// <summary>
    /// Enum values must match the exit codes exactly, because RegisterHelp casts the raw code
    /// straight to this type.
    /// </summary>
    FailOnMove = 0x258,
    /// <summary>
    /// Fail on update.
    /// </summary>
    FailOnUpdate = 0x2BC,

    /// <summary>
    /// Cancelled.
    /// </summary>
    Cancelled = 0x384,


    /// <summary>
    /// Unknown error occurred.
    /// </summary>
    Others = 0x3E7,

    /// <summary>
    /// 0x4B0 and 0x4B1 are consecutive, unlike the steps of 100 used by most other failure codes.
    /// </summary>
    ContentManagementDisabled = 0x4B0,

    OnlineHelpPreferenceDisabled = 0x4B1,




    /// <summary>
    /// Signals that the update didn't run because another was in progress.
    /// </summary>
    UpdateAlreadyRunning = 0x514,
    #endregion
    #endregion

    }

}
