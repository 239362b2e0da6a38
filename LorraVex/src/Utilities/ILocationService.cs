namespace LorraVex.Utilities
{
    /// <summary>
    /// Platform location service handed to readout uploads; the platform part supplies it.
    /// </summary>
    public interface ILocationService
    {
    }
}
