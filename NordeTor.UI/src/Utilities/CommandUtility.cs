using System;
using System.Threading.Tasks;
using NordeTor.BL.Helpers;

namespace NordeTor.UI.Utilities
{
    public static class CommandUtility
    {
        /// <summary>
        /// Starts a task without awaiting it; an exception it ends with goes to onException, or is
        /// logged when there is none.
        /// </summary>
        public static async void SafeFireAndForget(Task task, Action<Exception> onException = null, bool continueOnCapturedContext = false)
        {
            try
            {
                await task.ConfigureAwait(continueOnCapturedContext);
            }
            catch (Exception ex)
            {
                if (onException != null)
                    onException(ex);
                else
                    ApplicationLogger._LogError(ex.Message, ex.ToString());
            }
        }
    }
}
