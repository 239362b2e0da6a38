namespace LorraVex
{
    /// <summary>
    /// The SDK as <see cref="NorsaFen.Init"/> hands it back, set up.
    /// </summary>
    public interface INorsaFen
    {
    }
}
