using System.Runtime.CompilerServices;

// The Android part starts the SDK through NorsaFen.Bootstrap, which only it may call.
[assembly: InternalsVisibleTo("LorraVex.Droid")]
