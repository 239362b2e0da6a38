/*
 * A message carrying whether the layout is landscape, set only by the constructor.
 */
namespace NordeTor.BL.Messages
{
    public class OrientationChangeMessage : NordeTorMessage
    {
        public bool IsLandScapeMode { get; private set; }
        public OrientationChangeMessage(bool isLandScapeMode)
        {
            IsLandScapeMode = isLandScapeMode;
        }
    }
}
