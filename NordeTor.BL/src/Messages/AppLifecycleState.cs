/*
 * Stages of the app lifecycle: none, start, sleep and resume.
 */
namespace NordeTor.BL.Messages
{
    public enum AppLifecycleState
    {
        NONE,
        START,
        SLEEP,
        RESUME
    }
}
