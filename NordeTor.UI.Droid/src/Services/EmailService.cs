using NordeTor.BL.Helpers;
using NordeTor.UI.Services.EmailService;
using System;
using System.Linq;
using System.Threading.Tasks;
using Xamarin.Essentials;

namespace NordeTor.UI.Droid.Services
{
    public class EmailService : IEmailService
    {
        /// <summary>
        /// Opens the mail app with the message and the attached file. Failures are logged and
        /// swallowed, so the caller gets no signal that the mail app did not open.
        /// </summary>
        public async Task ComposeAndSendEmailWithAttachment(string subject, string body, string attachmentPath, string[] recipients)
        {
            try
            {
                var message = new EmailMessage
                {
                    Subject = subject,
                    Body = body,
                    To = recipients.ToList()
                };
                message.Attachments.Add(new EmailAttachment(attachmentPath));
                await Email.ComposeAsync(message);
            }
            catch (FeatureNotSupportedException ex)
            {
                ApplicationLogger._LogError(this, $"Feature Not Supported Exeption: {ex.Message}", "", "ComposeAndSendEmailWithAttachment");
            }
            catch (Exception ex)
            {
                ApplicationLogger._LogError(this, $"Exeption: {ex.Message}", "", "ComposeAndSendEmailWithAttachment");
            }
        }
    }
}
