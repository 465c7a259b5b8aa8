namespace Query
{
    /// <summary>
    /// Query types
    /// </summary>
    public enum QueryType
    {
        //// Client only queries
        IsAdmin,

        /// Admin panel queries
        CommunityCenterRemoveMacro,
        CommunityCenterBanAccount,
        CommunityCenterClearReports,
        // Login query
        Login,
        // Change details query
        ChangeDetails,
        // Forgot password
        ForgotPassword,

        /// Community center queries
        CommunityByDownloads,
        CommunityByUpvotes,
        CommunityByRecent,
        AddMacro,
        DownloadMacro,
        ReportMacro,
        RemoveMacro,
        UpvoteMacro,

        /// Test query
        Test,
        CreateAccount,
        Refresh,
        IsTrialAccount,
        TrialAccountEndDate,
        CommumnityCenterGetMacros

    }
}
