/*
 * Carries a CloudResult through Messenger; HOBOlinkAccountService publishes one when a login
 * starts and another when it ends.
 */
using LorraVex.Cloud;
using LorraVex.Common;

namespace LorraVex.Cloud.HOBOlink
{
    public class CloudConnectionStatusChangeMessage : LorraVexMessege
    {
        public CloudResult AuthResult
        {
            get;
            set;
        }

        public CloudConnectionStatusChangeMessage(CloudResult authResult)
        {
            AuthResult = authResult;
        }
    }
}
