// Stand-in for the two cloud web services and the firmware download server that the app's cloud
// clients call (sign-in, tokens, readout and configuration uploads, loggers, shipments, firmware).
// It listens on 127.0.0.1 only; the app reaches it through its Custom cloud environment, whose
// base URL is this server's address. Start: dotnet run --project stubs/CloudServer -- <port>
// [data folder] [--user name:password]...
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Text;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Hosting;
using Microsoft.AspNetCore.Http;
using Microsoft.Extensions.Hosting;
using Microsoft.Extensions.Logging;

namespace CloudServer
{
    public static class Server
    {
        public static async Task Main(string[] args)
        {
            if (args.Length < 1 || !int.TryParse(args[0], out var port))
            {
                Console.WriteLine("usage: CloudServer <port> [data folder] [--user name:password]...");
                return;
            }
            var folder = args.Length > 1 && !args[1].StartsWith("--") ? args[1] : "cloud-data";
            var app = Start(port, folder, out var store);
            for (int i = 1; i < args.Length - 1; i++)
            {
                if (args[i] != "--user") continue;
                var parts = args[i + 1].Split(':', 2);
                lock (store) store.AddUser(parts[0], parts.Length > 1 ? parts[1] : "");
            }
            Console.WriteLine($"Cloud server on http://127.0.0.1:{port}/, data in {store.Folder}");
            await app.WaitForShutdownAsync();
        }

        /// <summary>Starts the server on 127.0.0.1:port with its data in folder.</summary>
        public static WebApplication Start(int port, string folder, out Store store)
        {
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}");
            var app = builder.Build();
            var s = store = new Store(folder);
            Map(app, s);
            app.StartAsync().GetAwaiter().GetResult();
            return app;
        }

        private static IResult Message(int status, string message) => Results.Json(new { message }, statusCode: status);

        private static User BasicUser(HttpRequest request, Store store)
        {
            var header = request.Headers.Authorization.ToString();
            if (!header.StartsWith("Basic ")) return null;
            string text;
            try { text = Encoding.UTF8.GetString(Convert.FromBase64String(header.Substring(6).Trim())); }
            catch (FormatException) { return null; }
            var parts = text.Split(':', 2);
            return parts.Length == 2 ? store.Check(parts[0], parts[1]) : null;
        }

        private static User BearerUser(HttpRequest request, Store store)
        {
            var header = request.Headers.Authorization.ToString();
            return header.StartsWith("Bearer ") ? store.TokenUser(header.Substring(7).Trim()) : null;
        }

        private static async Task<JsonObject> ReadJson(HttpRequest request)
        {
            var body = request.Headers.ContentEncoding.ToString().Contains("gzip")
                ? new GZipStream(request.Body, CompressionMode.Decompress) : request.Body;
            try { return await JsonNode.ParseAsync(body) as JsonObject; }
            catch (System.Text.Json.JsonException) { return null; }
        }

        private static string Text(JsonObject json, params string[] keys) =>
            keys.Select(k => json?[k]?.ToString()).FirstOrDefault(v => !string.IsNullOrEmpty(v));

        private static JsonObject Copy(JsonObject json) => (JsonObject)JsonNode.Parse(json.ToJsonString());

        private static void Map(WebApplication app, Store store)
        {
            // Sign-in of both the first cloud service and the logger cloud: a new passkey per sign-in.
            app.MapPost("/restv2.5/userAuthentication", async (HttpContext c) =>
            {
                var body = await ReadJson(c.Request);
                lock (store)
                {
                    var user = store.Check(Text(body, "user"), body?["password"]?.ToString());
                    if (user == null) return Message(401, "Invalid user name or password");
                    if (!user.Activated) return Message(403, "The account is not activated");
                    user.Passkey = Random.Shared.Next(1, int.MaxValue);
                    store.Save();
                    var account = new JsonObject
                    {
                        ["accountID"] = user.Id, ["accountIsActive"] = true, ["accountName"] = user.Organization,
                        ["userIsActive"] = true, ["passkey"] = user.Passkey, ["roles"] = new JsonArray(),
                        ["configProfiles"] = new JsonArray(), ["tripInfoFields"] = new JsonArray(), ["gatewayConfigProfiles"] = new JsonArray()
                    };
                    return Results.Json(new JsonObject
                    {
                        ["isActive"] = true, ["userActivated"] = true, ["firstName"] = user.FirstName, ["lastName"] = user.LastName,
                        ["accounts"] = new JsonArray(account), ["userID"] = user.Id, ["passkey"] = user.Passkey, ["needsPasswordChange"] = false
                    });
                }
            });

            app.MapPost("/ws/auth/token", async (HttpContext c) =>
            {
                var form = await c.Request.ReadFormAsync();
                if (form["grant_type"] != "password") return Results.Json(new { error = "unsupported_grant_type" }, statusCode: 400);
                lock (store)
                {
                    var user = store.Check(form["username"], form["password"]);
                    if (user == null || !user.Activated) return Results.Json(new { error = "invalid_grant" }, statusCode: 401);
                    var lifetime = TimeSpan.FromHours(12);
                    return Results.Json(new
                    {
                        access_token = store.IssueToken(user, lifetime), token_type = "Bearer", expires_in = (int)lifetime.TotalSeconds,
                        refresh_token = store.IssueToken(user, lifetime * 2), refresh_token_expires_in = ((int)(lifetime * 2).TotalSeconds).ToString(CultureInfo.InvariantCulture)
                    });
                }
            });

            // Password reset requests: the code goes to the server's console in place of an e-mail.
            Func<User, IResult> reset = user =>
            {
                if (user == null) return Message(400, "Unknown user");
                user.ResetCode = Store.NewCode();
                store.Save();
                Console.WriteLine($"Password reset code for {user.Username}: {user.ResetCode}");
                return Results.Ok();
            };
            app.MapPost("/restv2.5/passwordReset", async (HttpContext c) =>
            {
                var form = await c.Request.ReadFormAsync();
                lock (store) return reset(store.FindUser(form["username"]));
            });
            app.MapPost("/restv2.5/userpassword/forgotPassword", async (HttpContext c) =>
            {
                var body = await ReadJson(c.Request);
                lock (store) return reset(store.FindUser(Text(body, "username", "emailAddress")));
            });

            // Names of the organization's loggers (from its shipments) set since the last call.
            app.MapPost("/restv2.5/private/devicesNames/post", async (HttpContext c) =>
            {
                var body = await ReadJson(c.Request);
                lock (store)
                {
                    var user = BasicUser(c.Request, store);
                    if (user == null) return Message(401, "Invalid user name or password");
                    if (Text(body, "organizationName") != user.Organization) return Message(403, "Not a member of this organization");
                    DateTime.TryParse(Text(body, "timeOfLastCall"), CultureInfo.InvariantCulture, DateTimeStyles.None, out var since);
                    var names = store.State.Shipments
                        .Where(sh => (long?)sh["organizatonId"] == user.Id && DateTime.Parse(sh["created"].ToString(), CultureInfo.InvariantCulture) > since)
                        .SelectMany(sh => sh["cloudLoggerConfigs"]?.AsArray() ?? new JsonArray())
                        .Select(l => new Dictionary<string, string> { ["serialNumber"] = l["serialNumber"]?.ToString(), ["label"] = l["label"]?.ToString() });
                    return Results.Json(names.ToList());
                }
            });

            // Readout files, from both cloud services: kept under uploads/<service>/<user>/.
            Func<HttpContext, string, Task<IResult>> upload = async (c, service) =>
            {
                var form = c.Request.HasFormContentType ? await c.Request.ReadFormAsync() : null;
                var file = form?.Files["fileData"];
                lock (store)
                {
                    var user = BasicUser(c.Request, store);
                    if (user == null) return Message(401, "Invalid user name or password");
                    if (file == null) return Message(400, "No fileData part");
                    var folder = Path.Combine(store.Folder, "uploads", service, user.Username);
                    Directory.CreateDirectory(folder);
                    var id = store.NewId();
                    var name = Path.GetFileName(file.FileName);
                    using (var stream = File.Create(Path.Combine(folder, $"{id}_{name}")))
                        file.CopyTo(stream);
                    var userData = JsonNode.Parse(string.IsNullOrEmpty(form["userData"]) ? "{}" : form["userData"].ToString());
                    var record = new JsonObject
                    {
                        ["id"] = id, ["fileName"] = name, ["size"] = file.Length, ["service"] = service, ["uploadedBy"] = user.Username,
                        ["uploadTime"] = DateTime.UtcNow.ToString("o"), ["requestingApp"] = userData["requestingApp"]?.DeepClone(),
                        ["eventList"] = userData["eventList"]?.DeepClone(), ["tripInfoList"] = userData["tripInfoList"]?.DeepClone()
                    };
                    store.State.Readouts.Add(record);
                    store.Save();
                    return Results.Json(new { id, fileName = name });
                }
            };
            app.MapPut("/intemp/data", (Func<HttpContext, Task<IResult>>)(c => upload(c, "intemp")));
            app.MapPut("/data", (Func<HttpContext, Task<IResult>>)(c => upload(c, "intempverify")));

            // Shipments of an organization (the organization's id is its first user's id).
            Func<HttpContext, long, (User, IResult)> member = (c, org) =>
            {
                var user = BasicUser(c.Request, store);
                if (user == null) return (null, Message(401, "Invalid user name or password"));
                return user.Id == org ? (user, null) : (null, Message(403, "Not a member of this organization"));
            };
            Func<long, Func<JsonObject, bool>, IResult> findShipment = (org, match) =>
            {
                var found = store.State.Shipments.LastOrDefault(sh => (long?)sh["organizatonId"] == org && match(sh));
                return found == null ? Message(404, "No such shipment") : Results.Json(found);
            };
            app.MapPost("/ws/shipments/organization/{org:long}/shipment", async (HttpContext c, long org) =>
            {
                var body = await ReadJson(c.Request);
                lock (store)
                {
                    var (user, refused) = member(c, org);
                    if (refused != null) return refused;
                    if (body == null) return Message(400, "No shipment");
                    var shipment = Copy(body);
                    shipment["id"] = store.NewId();
                    if (string.IsNullOrEmpty(Text(shipment, "shipmentNumber"))) shipment["shipmentNumber"] = shipment["id"].ToString();
                    shipment["organizatonId"] = org;
                    shipment["organizationName"] = user.Organization;
                    shipment["created"] = DateTime.UtcNow.ToString("o");
                    foreach (var end in new[] { "origin", "destination" })
                    {
                        if (!(shipment[end] is JsonObject place)) continue;
                        var known = store.State.Locations.FirstOrDefault(l => (long?)l["organization"] == org && Text(l, "location") == Text(place, "location") && Text(l, "area") == Text(place, "area"));
                        if (known == null)
                        {
                            known = Copy(place);
                            known["id"] = store.NewId();
                            known["organization"] = org;
                            store.State.Locations.Add(known);
                        }
                        place["id"] = known["id"].DeepClone();
                    }
                    foreach (var config in shipment["cloudLoggerConfigs"]?.AsArray() ?? new JsonArray())
                        if (config is JsonObject o && (long?)o["id"] is null or 0) o["id"] = (long)store.NewId();
                    store.State.Shipments.Add(shipment);
                    store.Save();
                    return Results.Json(shipment);
                }
            });
            app.MapGet("/ws/shipments/organization/{org:long}/locations", (HttpContext c, long org) =>
            {
                lock (store)
                {
                    var (_, refused) = member(c, org);
                    return refused ?? Results.Json(store.State.Locations.Where(l => (long?)l["organization"] == org).ToList());
                }
            });
            app.MapGet("/ws/shipments/organization/{org:long}/shipment/{number}", (HttpContext c, long org, string number) =>
            {
                lock (store) return member(c, org).Item2 ?? findShipment(org, sh => Text(sh, "shipmentNumber") == number);
            });
            app.MapGet("/ws/shipments/organization/{org:long}/config/{id:long}", (HttpContext c, long org, long id) =>
            {
                lock (store) return member(c, org).Item2 ?? findShipment(org, sh => (sh["cloudLoggerConfigs"]?.AsArray() ?? new JsonArray()).Any(l => (long?)l["id"] == id));
            });
            app.MapGet("/ws/shipments/organization/{org:long}/logger/{serial}", (HttpContext c, long org, string serial) =>
            {
                lock (store) return member(c, org).Item2 ?? findShipment(org, sh => (sh["cloudLoggerConfigs"]?.AsArray() ?? new JsonArray()).Any(l => l["serialNumber"]?.ToString() == serial));
            });

            // Second cloud service: accounts with activation codes, sign-in, the user's uploaded readouts.
            app.MapGet("/account/authenticate/{app}", (HttpContext c) =>
            {
                lock (store)
                {
                    var user = BasicUser(c.Request, store);
                    if (user == null) return Message(401, "Invalid user name or password");
                    if (!user.Activated) return Message(403, "The account is not activated");
                    return Results.Json(new { userId = user.Id, username = user.Username, firstName = user.FirstName, lastName = user.LastName, company = user.Company, emailAddress = user.EmailAddress });
                }
            });
            app.MapPost("/account/new", async (HttpContext c) =>
            {
                var body = await ReadJson(c.Request);
                lock (store)
                {
                    var username = Text(body, "username", "emailAddress");
                    var password = Text(body, "password");
                    if (username == null || password == null) return Message(400, "A user name and a password are needed");
                    if (store.FindUser(username) != null) return Message(409, "The user already exists");
                    var user = new User
                    {
                        Id = store.NewId(), Username = username, Password = password, FirstName = Text(body, "firstName"), LastName = Text(body, "lastName"),
                        Company = Text(body, "company"), EmailAddress = Text(body, "emailAddress") ?? username, ActivationCode = Store.NewCode()
                    };
                    store.State.Users.Add(user);
                    store.Save();
                    Console.WriteLine($"Activation code for {user.Username}: {user.ActivationCode}");
                    return Results.Json(new { userId = user.Id, username, firstName = user.FirstName, lastName = user.LastName, company = user.Company, emailAddress = user.EmailAddress }, statusCode: 201);
                }
            });
            // Codes come in a field whose name holds "code"; the user by user name or e-mail address.
            Func<JsonObject, string> code = body => body?.Where(p => p.Key.Contains("code", StringComparison.OrdinalIgnoreCase)).Select(p => p.Value?.ToString()).FirstOrDefault();
            app.MapPost("/account/verify", async (HttpContext c) =>
            {
                var body = await ReadJson(c.Request);
                lock (store)
                {
                    var user = store.FindUser(Text(body, "username", "emailAddress"));
                    if (user == null || user.ActivationCode == null || code(body) != user.ActivationCode) return Message(400, "Wrong activation code");
                    user.Activated = true;
                    user.ActivationCode = null;
                    store.Save();
                    return Results.NoContent();
                }
            });
            app.MapPost("/account/activation/resend/request", async (HttpContext c) =>
            {
                var body = await ReadJson(c.Request);
                lock (store)
                {
                    var user = store.FindUser(Text(body, "username", "emailAddress"));
                    if (user == null || user.Activated) return Message(400, "No account waits for activation");
                    user.ActivationCode = Store.NewCode();
                    store.Save();
                    Console.WriteLine($"Activation code for {user.Username}: {user.ActivationCode}");
                    return Results.NoContent();
                }
            });
            app.MapPost("/account/password/reset/request", async (HttpContext c) =>
            {
                var body = await ReadJson(c.Request);
                lock (store)
                {
                    var result = reset(store.FindUser(Text(body, "username", "emailAddress")));
                    return result is IStatusCodeHttpResult { StatusCode: 200 } ? Results.NoContent() : result;
                }
            });
            app.MapPost("/account/password/reset/verify", async (HttpContext c) =>
            {
                var body = await ReadJson(c.Request);
                lock (store)
                {
                    var user = store.FindUser(Text(body, "username", "emailAddress"));
                    var password = Text(body, "newPassword", "password");
                    if (user == null || user.ResetCode == null || code(body) != user.ResetCode || password == null) return Message(400, "Wrong reset code");
                    user.Password = password;
                    user.ResetCode = null;
                    store.Save();
                    return Results.NoContent();
                }
            });
            // The user's uploaded readouts; each field of the filter that a record holds must match.
            app.MapPost("/loggers", async (HttpContext c) =>
            {
                var body = await ReadJson(c.Request) ?? new JsonObject();
                lock (store)
                {
                    var user = BasicUser(c.Request, store);
                    if (user == null) return Message(401, "Invalid user name or password");
                    var filter = body.Where(p => p.Key != "requestingApp" && p.Value != null).ToList();
                    return Results.Json(store.State.Readouts.Where(r => Text(r, "uploadedBy") == user.Username
                        && filter.All(f => r[f.Key] == null || r[f.Key].ToString() == f.Value.ToString())).ToList());
                }
            });

            // Logger cloud: loggers, configurations and channel data, with the token from /ws/auth/token.
            Func<HttpContext, long, (User, IResult)> bearer = (c, userId) =>
            {
                var user = BearerUser(c.Request, store);
                if (user == null) return (null, Results.Json(new { error = "invalid_token" }, statusCode: 401));
                return userId < 0 || user.Id == userId ? (user, null) : (null, Results.Json(new { error = "forbidden" }, statusCode: 403));
            };
            app.MapPut("/ws/loggers", async (HttpContext c) =>
            {
                var body = await ReadJson(c.Request);
                lock (store)
                {
                    var (user, refused) = bearer(c, -1);
                    if (refused != null) return refused;
                    var serial = Text(body, "serial_number");
                    if (serial == null) return Results.Json(new { error = "DBM-001", message = "No serial number" }, statusCode: 400);
                    var logger = Copy(body);
                    logger["owner"] = user.Id;
                    store.State.Loggers[serial] = logger;
                    store.Save();
                    return Results.Json(logger);
                }
            });
            app.MapPost("/ws/loggers/configurations/{userId:long}", async (HttpContext c, long userId) =>
            {
                var body = await ReadJson(c.Request);
                lock (store)
                {
                    var (user, refused) = bearer(c, userId);
                    if (refused != null) return refused;
                    var serial = Text(body, "serial_number");
                    if (serial == null || !store.State.Loggers.ContainsKey(serial))
                        return Results.Json(new { error = "DBM-026", message = $"Logger {serial} is not registered", error_description = "Unknown logger" }, statusCode: 500);
                    var configuration = Copy(body);
                    configuration["user"] = user.Id;
                    store.State.Configurations.Add(configuration);
                    store.Save();
                    return Results.NoContent();
                }
            });
            app.MapPost("/ws/data/upload/channels/user/{userId:long}", async (HttpContext c, long userId) =>
            {
                var body = await ReadJson(c.Request);
                lock (store)
                {
                    var (user, refused) = bearer(c, userId);
                    if (refused != null) return refused;
                    if (body == null) return Results.Json(new { error = "bad_request", message = "No readout" }, statusCode: 400);
                    var folder = Path.Combine(store.Folder, "uploads", "hobolink", user.Username);
                    Directory.CreateDirectory(folder);
                    File.WriteAllText(Path.Combine(folder, $"{store.NewId()}.json"), body.ToJsonString());
                    foreach (var channel in body["channels"]?.AsArray() ?? new JsonArray())
                        foreach (var point in channel["sensor_data"]?.AsArray() ?? new JsonArray())
                            store.Extend(Text((JsonObject)channel, "logger_sn"), Text((JsonObject)channel, "configuration_date"), point["datetime"]?.ToString(), false);
                    foreach (var ev in body["events"]?.AsArray() ?? new JsonArray())
                        foreach (var point in ev["event_data"]?.AsArray() ?? new JsonArray())
                            store.Extend(Text((JsonObject)ev, "logger_sn"), Text((JsonObject)ev, "configuration_date"), point["event_time"]?.ToString(), true);
                    store.Save();
                    return Results.NoContent();
                }
            });
            app.MapGet("/ws/loggers/configurations/{userId:long}/minmax", (HttpContext c, long userId, string serialNumber, string configDate) =>
            {
                lock (store)
                {
                    var (_, refused) = bearer(c, userId);
                    if (refused != null) return refused;
                    store.State.Ranges.TryGetValue(Store.RangeKey(serialNumber, configDate), out var range);
                    string Iso(DateTime? d) => d?.ToString("yyyy-MM-ddTHH:mm:ss", CultureInfo.InvariantCulture);
                    return Results.Json(new { data_min_date = Iso(range?.DataMin), data_max_date = Iso(range?.DataMax), event_min_date = Iso(range?.EventMin), event_max_date = Iso(range?.EventMax) });
                }
            });

            // Firmware: files at firmware/<firmware family>/<type>/<version>.bin (the family the firmware manager asks for, e.g. MX2300 for an MX2301); the highest version is the latest.
            Func<string, string, (ushort, string)> latest = (model, type) =>
            {
                var folder = Path.Combine(store.FirmwareFolder, Path.GetFileName(model ?? ""), Path.GetFileName(type ?? ""));
                if (model == null || type == null || !Directory.Exists(folder)) return (0, null);
                return Directory.GetFiles(folder)
                    .Select(f => (ok: ushort.TryParse(Path.GetFileNameWithoutExtension(f), out var v), v, f))
                    .Where(x => x.ok).Select(x => (x.v, x.f)).OrderByDescending(x => x.v).FirstOrDefault();
            };
            app.MapPost("/loggerAPIV1/firmware/getLatestFWVersions", async (HttpContext c) =>
            {
                var body = await ReadJson(c.Request);
                if (string.IsNullOrEmpty(Text(body, "token"))) return Message(401, "No token");
                var versions = new Dictionary<string, Dictionary<string, ushort>>();
                foreach (var logger in body["loggers"]?.AsArray() ?? new JsonArray())
                {
                    var (model, type) = (logger?["loggerModel"]?.ToString(), logger?["type"]?.ToString());
                    var (version, file) = latest(model, type);
                    if (file == null) continue;
                    if (!versions.ContainsKey(model)) versions[model] = new Dictionary<string, ushort>();
                    versions[model][type] = version;
                }
                return Results.Json(versions);
            });
            app.MapPost("/loggerAPIV1/firmware/getLatestFWFile", async (HttpContext c) =>
            {
                var body = await ReadJson(c.Request);
                if (string.IsNullOrEmpty(Text(body, "token"))) return Message(401, "No token");
                var (_, file) = latest(body["logger"]?["loggerModel"]?.ToString(), body["logger"]?["type"]?.ToString());
                return file == null ? Message(404, "No firmware for this logger") : Results.Bytes(File.ReadAllBytes(file), "application/octet-stream");
            });
        }
    }
}
