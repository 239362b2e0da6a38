using System;

namespace LorraVex.Platform
{
    /// <summary>
    /// The operating system and form of the host device.
    /// </summary>
    public interface IPlatformInfo
    {
        Platform CurrentPlatform { get; }
        Idiom CurrentIdiom { get; }
        Version SystemVersion { get; }
    }
}
