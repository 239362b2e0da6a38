namespace LorraVex.Cloud
{
    /// <summary>
    /// The server set the cloud services talk to. Each service names the environments in its own
    /// way; names of the same environment share one value. Custom (AUT for InTemp, LORRAVEX_CLOUD
    /// for InTempVerify) takes its base URL from the caller, so one call can point every service
    /// at the same server.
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
        STAND_BY,
        Custom,
        AUT = Custom,
        LORRAVEX_CLOUD = Custom
    }
}
