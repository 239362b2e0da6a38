// Stand-in for the cloud web services: what the server keeps (accounts, sign-in tokens, loggers,
// configurations, shipments, readout records and data ranges), in one JSON file of its folder.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace CloudServer
{
    public class User
    {
        public int Id;
        public string Username, Password, FirstName, LastName, Company, EmailAddress;
        public bool Activated;
        public int Passkey;
        public string ActivationCode, ResetCode;
        public string Organization => string.IsNullOrEmpty(Company) ? Username : Company;
    }

    public class Token
    {
        public int UserId;
        public DateTime Expires;
    }

    /// <summary>Dates of the data and events uploaded for one logger configuration.</summary>
    public class DataRange
    {
        public DateTime? DataMin, DataMax, EventMin, EventMax;
    }

    public class State
    {
        public int NextId = 1;
        public List<User> Users = new List<User>();
        public Dictionary<string, Token> Tokens = new Dictionary<string, Token>();
        public Dictionary<string, JsonObject> Loggers = new Dictionary<string, JsonObject>();
        public List<JsonObject> Configurations = new List<JsonObject>();
        public List<JsonObject> Shipments = new List<JsonObject>();
        public List<JsonObject> Locations = new List<JsonObject>();
        public List<JsonObject> Readouts = new List<JsonObject>();
        public Dictionary<string, DataRange> Ranges = new Dictionary<string, DataRange>();
    }

    /// <summary>
    /// The server's data. Every call takes the one lock; every change is written to state.json.
    /// </summary>
    public class Store
    {
        private static readonly JsonSerializerOptions Options = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };
        private readonly string _file;
        public readonly string Folder;
        public readonly State State;

        public Store(string folder)
        {
            Folder = Path.GetFullPath(folder);
            Directory.CreateDirectory(Folder);
            _file = Path.Combine(Folder, "state.json");
            State = File.Exists(_file) ? JsonSerializer.Deserialize<State>(File.ReadAllText(_file), Options) : new State();
        }

        public string FirmwareFolder => Path.Combine(Folder, "firmware");

        public void Save() => File.WriteAllText(_file, JsonSerializer.Serialize(State, Options));

        public int NewId() => State.NextId++;

        public static string NewCode() => RandomNumberGenerator.GetInt32(100000, 1000000).ToString(CultureInfo.InvariantCulture);

        public User FindUser(string username) =>
            username == null ? null : State.Users.FirstOrDefault(u => string.Equals(u.Username, username, StringComparison.OrdinalIgnoreCase));

        /// <summary>The user with this name and password, or null.</summary>
        public User Check(string username, string password)
        {
            var user = FindUser(username);
            return user != null && user.Password == password ? user : null;
        }

        /// <summary>Adds an account, active at once (from the command line); an existing one keeps its data.</summary>
        public User AddUser(string username, string password, string firstName = null, string lastName = null)
        {
            var user = FindUser(username);
            if (user != null) return user;
            user = new User { Id = NewId(), Username = username, Password = password, FirstName = firstName ?? username, LastName = lastName ?? "", EmailAddress = username, Activated = true };
            State.Users.Add(user);
            Save();
            return user;
        }

        public string IssueToken(User user, TimeSpan lifetime)
        {
            var token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24)).ToLowerInvariant();
            State.Tokens[token] = new Token { UserId = user.Id, Expires = DateTime.UtcNow + lifetime };
            foreach (var old in State.Tokens.Where(t => t.Value.Expires < DateTime.UtcNow).Select(t => t.Key).ToList())
                State.Tokens.Remove(old);
            Save();
            return token;
        }

        /// <summary>The user a token was issued to, while it is valid; else null.</summary>
        public User TokenUser(string token)
        {
            if (token == null || !State.Tokens.TryGetValue(token, out var entry) || entry.Expires < DateTime.UtcNow) return null;
            return State.Users.FirstOrDefault(u => u.Id == entry.UserId);
        }

        /// <summary>Key of a logger configuration: serial number and configuration date to the second.</summary>
        public static string RangeKey(string serial, string configDate)
        {
            var date = DateTime.TryParse(configDate, CultureInfo.InvariantCulture, DateTimeStyles.None, out var d) ? d.ToString("yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture) : configDate;
            return serial + "|" + date;
        }

        public void Extend(string serial, string configDate, string time, bool isEvent)
        {
            if (!DateTime.TryParse(time, CultureInfo.InvariantCulture, DateTimeStyles.None, out var t)) return;
            var key = RangeKey(serial, configDate);
            if (!State.Ranges.TryGetValue(key, out var range)) State.Ranges[key] = range = new DataRange();
            if (isEvent)
            {
                if (range.EventMin == null || t < range.EventMin) range.EventMin = t;
                if (range.EventMax == null || t > range.EventMax) range.EventMax = t;
            }
            else
            {
                if (range.DataMin == null || t < range.DataMin) range.DataMin = t;
                if (range.DataMax == null || t > range.DataMax) range.DataMax = t;
            }
        }
    }
}
