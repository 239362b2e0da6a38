namespace LorraVex.Cloud
{
    /// <summary>
    /// Which cloud service an account or result belongs to.
    /// </summary>
    public enum CloudType
    {
        INVALID,
        HOBOlink,
        InTemp,
        IN_TEMP_CONNECT = InTemp,
        IN_TEMP_CONTROL,
        INTEMP_VERIFY
    }
}
