namespace LorraVex.Cloud
{
    /// <summary>
    /// The server set the cloud services talk to. Each service names the environments in its own
    /// way; names of the same environment share one value. Custom takes its base URL from the
    /// caller.
    /// </summary>
    public enum CloudEnvironment
    {
        Dev,
        DEV = Dev,
        DEVELOPMENT = Dev,
        Development = Dev,
        DevReleaseCandidate,
        DEV_RC = DevReleaseCandidate,
        DevelopmentRC = DevReleaseCandidate,
        RELEASE_CANDIDATE = DevReleaseCandidate,
        Production,
        PROD = Production,
        PRODUCTION = Production,
        QA,
        STAGING,
        AUT,
        LORRAVEX_CLOUD,
        STAND_BY,
        Custom
    }
}
