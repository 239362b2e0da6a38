using System.Threading.Tasks;

namespace NordeTor.UI.Services.EmailService
{
    /// <summary>Platform service that opens the mail app with a message and one attached file.</summary>
    public interface IEmailService
    {
        Task ComposeAndSendEmailWithAttachment(string subject, string body, string attachmentPath, string[] recipients);
    }
}
