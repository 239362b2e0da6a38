// Stand-in for Xamarin.Essentials (the served package throws for these members on net10.0): device
// information, the app's data folder, network connections, the phone dialer and the email composer,
// answered from the machine the program runs on.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public class FeatureNotSupportedException : NotSupportedException
    {
        public FeatureNotSupportedException(string message) : base(message)
        {
        }
    }

    public static class Platform
    {
        /// <summary>The Android activity and its saved state are not needed on this machine.</summary>
        public static void Init(object activity, object bundle)
        {
        }
    }

    public readonly struct DeviceIdiom : IEquatable<DeviceIdiom>
    {
        private readonly string _name;

        private DeviceIdiom(string name) => _name = name;

        public static DeviceIdiom Phone { get; } = new DeviceIdiom("Phone");
        public static DeviceIdiom Tablet { get; } = new DeviceIdiom("Tablet");
        public static DeviceIdiom Desktop { get; } = new DeviceIdiom("Desktop");

        public bool Equals(DeviceIdiom other) => string.Equals(_name, other._name, StringComparison.Ordinal);
        public override bool Equals(object obj) => obj is DeviceIdiom other && Equals(other);
        public override int GetHashCode() => _name?.GetHashCode() ?? 0;
        public override string ToString() => _name ?? string.Empty;
        public static bool operator ==(DeviceIdiom left, DeviceIdiom right) => left.Equals(right);
        public static bool operator !=(DeviceIdiom left, DeviceIdiom right) => !left.Equals(right);
    }

    public static class DeviceInfo
    {
        /// <summary>This machine is a computer, not a phone or tablet.</summary>
        public static DeviceIdiom Idiom => DeviceIdiom.Desktop;

        /// <summary>Version of the operating system.</summary>
        public static Version Version => Environment.OSVersion.Version;
    }

    public static class FileSystem
    {
        /// <summary>The program's own folder under the user's local application data; made on first use.</summary>
        public static string AppDataDirectory
        {
            get
            {
                var path = Path.Combine(
                    Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create),
                    AppDomain.CurrentDomain.FriendlyName);
                Directory.CreateDirectory(path);
                return path;
            }
        }
    }

    public enum ConnectionProfile
    {
        Unknown = 0,
        Bluetooth = 1,
        Cellular = 2,
        Ethernet = 3,
        WiFi = 4
    }

    public static class Connectivity
    {
        /// <summary>The kinds of the network interfaces that are up, loopback left out.</summary>
        public static IEnumerable<ConnectionProfile> ConnectionProfiles =>
            NetworkInterface.GetAllNetworkInterfaces()
                .Where(n => n.OperationalStatus == OperationalStatus.Up && n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
                .Select(n => ProfileOf(n.NetworkInterfaceType))
                .Distinct()
                .ToList();

        private static ConnectionProfile ProfileOf(NetworkInterfaceType type)
        {
            switch (type)
            {
                case NetworkInterfaceType.Ethernet:
                case NetworkInterfaceType.Ethernet3Megabit:
                case NetworkInterfaceType.FastEthernetFx:
                case NetworkInterfaceType.FastEthernetT:
                case NetworkInterfaceType.GigabitEthernet:
                    return ConnectionProfile.Ethernet;
                case NetworkInterfaceType.Wireless80211:
                    return ConnectionProfile.WiFi;
                case NetworkInterfaceType.Ppp:
                case NetworkInterfaceType.Wwanpp:
                case NetworkInterfaceType.Wwanpp2:
                    return ConnectionProfile.Cellular;
                default:
                    return ConnectionProfile.Unknown;
            }
        }
    }

    public static class PhoneDialer
    {
        /// <summary>Hands a tel: link to the desktop's opener (xdg-open); a machine without one has no dialer.</summary>
        public static void Open(string number)
        {
            if (string.IsNullOrWhiteSpace(number))
                throw new ArgumentNullException(nameof(number));

            var opener = DesktopPrograms.Find("xdg-open");
            if (opener == null)
                throw new FeatureNotSupportedException("This machine has no phone dialer.");

            Process.Start(new ProcessStartInfo(opener, "tel:" + Uri.EscapeDataString(number.Trim())) { UseShellExecute = false });
        }
    }

    internal static class DesktopPrograms
    {
        /// <summary>The path of the named program in the first PATH folder that holds it, or null.</summary>
        public static string Find(string program) => (Environment.GetEnvironmentVariable("PATH") ?? string.Empty)
            .Split(Path.PathSeparator, StringSplitOptions.RemoveEmptyEntries)
            .Select(dir => Path.Combine(dir, program))
            .FirstOrDefault(File.Exists);
    }

    public class EmailAttachment
    {
        public EmailAttachment(string fullPath) => FullPath = fullPath;

        public string FullPath { get; }
    }

    public class EmailMessage
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public List<string> To { get; set; } = new List<string>();
        public List<EmailAttachment> Attachments { get; set; } = new List<EmailAttachment>();
    }

    public static class Email
    {
        /// <summary>
        /// Hands the message to the desktop's mail composer (xdg-email) and waits until it has taken it;
        /// a machine without one cannot compose email.
        /// </summary>
        public static async Task ComposeAsync(EmailMessage message)
        {
            var composer = DesktopPrograms.Find("xdg-email");
            if (composer == null)
                throw new FeatureNotSupportedException("This machine has no email composer.");

            var start = new ProcessStartInfo(composer) { UseShellExecute = false };
            void Option(string name, string value)
            {
                if (string.IsNullOrEmpty(value))
                    return;
                start.ArgumentList.Add(name);
                start.ArgumentList.Add(value);
            }
            Option("--subject", message?.Subject);
            Option("--body", message?.Body);
            foreach (var attachment in message?.Attachments ?? new List<EmailAttachment>())
                Option("--attach", attachment.FullPath);
            foreach (var address in message?.To ?? new List<string>())
                start.ArgumentList.Add(address);

            using var process = Process.Start(start);
            await process.WaitForExitAsync();
            if (process.ExitCode != 0)
                throw new InvalidOperationException($"xdg-email could not compose the message (exit code {process.ExitCode}).");
        }
    }
}
