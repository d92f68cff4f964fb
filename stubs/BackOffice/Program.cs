// Stand-in for the app's back office: the JSON web services that CyveNix.Core's CyveNixService and
// LoginService call, and the RSS 2.0 news feeds that ELNENIX.RssReader reads (GET /rss/{name}).
// Same paths, query names and JSON fields as the app's code; every answer is computed from
// data.json (--data PATH, else the copy beside the program), uploads are kept in memory.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text.Json.Nodes;
using System.Xml.Linq;
using Microsoft.AspNetCore.Builder;
using Microsoft.AspNetCore.Http;

// Builds an ASP.NET Core app, parses data.json with case-insensitive property names and maps all
// endpoints onto one BackOffice holding that tree. Login matches the login, password and folder
// query values against Users, then stores a random hex crypted id with its token. The service GETs
// other than the RSS feeds need a stored crypted id, and a bearer, when sent, must equal that id's
// token. Their answers are built under a lock on the data, as is the upload that appends to
// Documents. Paging skips pageIndex times pageCount items, so index 2 with count 10 gives items 20
// to 29.
BackOfficeApp.Create(args).Run();

public static class BackOfficeApp
{
    /// <summary>Builds the service; the caller starts it (e.g. with --urls http://127.0.0.1:0).</summary>
    public static WebApplication Create(string[] args)
    {
        var app = WebApplication.CreateBuilder(args).Build();
        var path = app.Configuration["data"] ?? Path.Combine(AppContext.BaseDirectory, "data.json");
        new BackOffice(JsonNode.Parse(File.ReadAllText(path), new JsonNodeOptions { PropertyNameCaseInsensitive = true }).AsObject()).Map(app);
        return app;
    }
}

class BackOffice
{
    readonly JsonObject data;
    // crypted id handed out at login -> its access token
    readonly ConcurrentDictionary<string, string> tokens = new ConcurrentDictionary<string, string>();

    public BackOffice(JsonObject data) { this.data = data; }

    public void Map(WebApplication app)
    {
        const string dossier = "/InternalManagementModuleService/DossierService.svc/json/";
        const string contact = "/InternalManagementModuleService/ContactService.svc/json/";
        const string document = "/DocumentManagementModuleService/DocumentManagementService.svc/json/";
        const string search = "/SearchManagement/SearchManagementService.svc/json/";

        app.MapGet("/LoginModuleService/LoginModuleService.svc/json/GetIxrirenId", Login);
        Get(app, dossier + "FindDossiersId", q => new JsonObject { ["CustomerIds"] = Page(Customers().Select(CustomerId), q) });
        Get(app, dossier + "FindOneFile", q => One("Customer", Customers().FirstOrDefault(c => S(c, "CustomerCode") == Q(q, "guid"))));
        Get(app, dossier + "FindDossierContains", q => new JsonObject { ["Dossiers"] = Arr(Customers()
            .Where(c => Has(Q(q, "text"), S(c, "DossierCode"), FullName(c)))
            .Select(c => new JsonObject { ["FileNumber"] = S(c, "DossierCode"), ["FileName"] = FullName(c) })) });
        Get(app, contact + "FindDossierContacts", q => new JsonObject { ["Contacts"] = Arr(List("Contacts")
            .Where(k => S(k, "CustomerCode") == Q(q, "dossierGuid")).OrderBy(k => (int)k["Number"])) });
        Get(app, dossier + "FindDossierContributors", q => new JsonObject { ["Contributors"] = Arr(List("Contributors")
            .Where(k => S(k, "CustomerCode") == Q(q, "guid"))) });
        Get(app, contact + "FindOneYearBookContact", q => One("Contact", Contact(q)));
        Get(app, contact + "FindOneCustomerContact", q => One("Contact", Contact(q)));
        Get(app, "/InternalManagementModuleService/AssistantService.svc/json/GetAllAssistantsByPage", q => new JsonObject { ["Assisants"] = Page(List("Assistants"), q) });

        Get(app, document + "GetAllCupboardsByLevel", q => Trees(t => (int)t["LinkType"] == 0 && S(t, "TreeType") == Q(q, "treeType")));
        Get(app, document + "GetAllWorkbookFromCupboard", q => Trees(t => (int)t["LinkType"] == 1 && S(t, "Code").StartsWith(Q(q, "cupboardCode"))));
        Get(app, document + "GetAllInsetFromWorkbook", q => Trees(t => (int)t["LinkType"] == 2 && S(t, "Code").StartsWith(Q(q, "workbookCode"))));
        Get(app, document + "GetAllDocumentsByTreeByPage", q => new JsonObject { ["DocumentIds"] = Page(Documents(q, null).Select(DocumentId), q) });
        Get(app, document + "GetAllDocumentsByDossierAndTree", q => new JsonObject { ["DocumentIds"] = Arr(Documents(q, Q(q, "dossier")).Select(DocumentId)) });
        Get(app, document + "GetAllDocumentsByDossierAndTreeByPage", q => new JsonObject { ["DocumentIds"] = Page(Documents(q, Q(q, "dossier")).Select(DocumentId), q) });
        Get(app, document + "GetDocumentForRead", q => One("Document", Document(Q(q, "id"))));
        Get(app, document + "GetFile", q => Find(Q(q, "id")) is JsonNode d ? Convert.FromBase64String(S(d, "Content")) : null);
        app.MapPost(document + "AddNewDocumentForMobile", AddDocument);

        Get(app, search + "GetPersonElements", q => new JsonObject { ["Elements"] = Persons(Q(q, "text")) });
        Get(app, search + "GetDocumentElementsByPage", q => new JsonObject { ["DocumentItemSearches"] = Page(List("Documents")
            .Where(d => Has(Q(q, "text"), S(d, "FileName"), S(d, "Description"), S(d, "NumDossier"))).OrderByDescending(Date).Select(DocumentId), q) });

        app.MapGet("/rss/{name}", (string name) => Rss(name));
    }

    /// <summary>
    /// Maps a GET that needs the crypted id of a login (and its token when a bearer is sent);
    /// a null answer is a 404, bytes are sent as a file.
    /// </summary>
    void Get(WebApplication app, string path, Func<IQueryCollection, object> answer) =>
        app.MapGet(path, (HttpRequest r) =>
        {
            if (!Allowed(r, Q(r.Query, "cryptedIxrirenId"))) return Results.Unauthorized();
            object reply;
            lock (data) reply = answer(r.Query);
            return reply == null ? Results.NotFound() : reply is byte[] bytes ? Results.Bytes(bytes, "application/octet-stream") : Results.Json(reply);
        });

    bool Allowed(HttpRequest r, string id)
    {
        string token, auth = r.Headers.Authorization.ToString();
        return id != null && tokens.TryGetValue(id, out token) && (auth.Length == 0 || auth.Split(' ').Last() == token);
    }

    IResult Login(HttpRequest r)
    {
        var user = List("Users").FirstOrDefault(u => S(u, "Login") == Q(r.Query, "login") && S(u, "Password") == Q(r.Query, "password")
            && S(u, "Folder") == Q(r.Query, "foldernameAndDatabaseId"));
        if (user == null) return Results.Unauthorized();
        string id = Convert.ToHexString(RandomNumberGenerator.GetBytes(16)), token = Convert.ToHexString(RandomNumberGenerator.GetBytes(24));
        tokens[id] = token;
        return Results.Json(new JsonObject { ["CryptedIxrirenId"] = id, ["AccessToken"] = token, ["UserName"] = S(user, "UserName") });
    }

    /// <summary>Body {cryptedIxrirenId, documentDTO} with the byte arrays as arrays of numbers.</summary>
    IResult AddDocument(HttpRequest r, JsonObject body)
    {
        if (!Allowed(r, S(body, "cryptedIxrirenId"))) return Results.Unauthorized();
        var dto = body["documentDTO"];
        var doc = Pick(dto, "Code", "FileName", "NumDossier", "Tree", "Description", "FileModificationDate");
        doc["Guid"] = Guid.NewGuid().ToString().ToUpperInvariant();
        doc["Thumbnail"] = Convert.ToBase64String(Bytes(dto["Thumbnail"]));
        doc["Content"] = Convert.ToBase64String(Bytes(dto["Content"]));
        lock (data) List("Documents").Add(doc);
        return Results.Ok();
    }

    IResult Rss(string name)
    {
        if (!(data["Feeds"][name] is JsonArray items)) return Results.NotFound();
        var channel = new XElement("channel", new XElement("title", name), new XElement("link", "https://news.example/" + name), new XElement("description", name),
            items.Select(i => new XElement("item", new XElement("title", S(i, "Title")), new XElement("link", S(i, "Link")),
                new XElement("description", S(i, "Description")), new XElement("pubDate", S(i, "PubDate")))));
        return Results.Text(new XElement("rss", new XAttribute("version", "2.0"), channel).ToString(), "application/rss+xml");
    }

    JsonArray List(string name) => data[name].AsArray();
    IOrderedEnumerable<JsonNode> Customers() => List("Customers").OrderBy(c => S(c, "Name")).ThenBy(c => S(c, "FirstNameOrComplementName"));
    static string FullName(JsonNode c) => (S(c, "Name") + " " + S(c, "FirstNameOrComplementName")).Trim();

    static JsonObject CustomerId(JsonNode c)
    {
        var id = Pick(c, "CustomerCode", "DossierCode", "Name", "FirstNameOrComplementName");
        foreach (var k in new[] { "Phone", "CellPhone", "Email" }) id[k] = c["Communication"]?[k]?.DeepClone();
        foreach (var k in new[] { "ModificationDate", "User" }) id[k] = c["SystemInfo"]?[k]?.DeepClone();
        return id;
    }

    JsonNode Contact(IQueryCollection q) =>
        List("Contacts").FirstOrDefault(k => S(k, "ContactId") == Q(q, "contactId") && S(k, "Number") == Q(q, "number"));

    /// <summary>Customers by name or code, contacts by name; Type is the app's ElementType.</summary>
    JsonArray Persons(string text) => Arr(Customers()
        .Where(c => Has(text, S(c, "Name"), S(c, "FirstNameOrComplementName"), S(c, "DossierCode"), S(c, "CustomerCode")))
        .Select(c => Person(2, S(c, "CustomerCode"), 0, c, S(c, "FirstNameOrComplementName"), S(c, "Name")))
        .Concat(List("Contacts").Where(k => Has(text, S(k["Identification"], "Name"), S(k["Identification"], "FirstName")))
        .Select(k => Person(k["CustomerCode"] == null ? 1 : 0, S(k, "ContactId"), (int)k["Number"],
            List("Customers").FirstOrDefault(c => S(c, "CustomerCode") == S(k, "CustomerCode")), S(k["Identification"], "FirstName"), S(k["Identification"], "Name")))));

    static JsonNode Person(int type, string code, int number, JsonNode customer, string firstName, string name) => new JsonObject { ["Type"] = type, ["Code"] = code,
        ["NumContact"] = number, ["DossierCode"] = S(customer, "DossierCode"), ["DossierName"] = customer == null ? null : FullName(customer), ["FirstName"] = firstName, ["Name"] = name };

    JsonObject Trees(Func<JsonNode, bool> which) => new JsonObject { ["DocumentTrees"] = Arr(List("DocumentTrees").Where(which).OrderBy(t => S(t, "Code"))) };

    /// <summary>Documents under a tree code (the app sends "D " for a whole level), newest first.</summary>
    IOrderedEnumerable<JsonNode> Documents(IQueryCollection q, string dossier) => List("Documents")
        .Where(d => S(d, "Code").StartsWith(Q(q, "code").Trim()) && (dossier == null || S(d, "NumDossier") == dossier)).OrderByDescending(Date);

    static DateTime Date(JsonNode d) => DateTime.Parse(S(d, "FileModificationDate"), CultureInfo.InvariantCulture);
    static JsonObject DocumentId(JsonNode d) => Pick(d, "Guid", "Code", "FileName", "NumDossier", "Tree", "Thumbnail", "FileModificationDate");
    JsonNode Find(string id) => List("Documents").FirstOrDefault(d => string.Equals(S(d, "Guid"), id, StringComparison.OrdinalIgnoreCase));

    /// <summary>The reading form: the Guid as Id and the names of the tree levels its code lies under.</summary>
    JsonObject Document(string id)
    {
        var d = Find(id);
        if (d == null) return null;
        var doc = Pick(d, "Code", "FileName", "NumDossier", "Tree", "Thumbnail");
        doc["Id"] = S(d, "Guid");
        var code = S(d, "Code");
        foreach (var (key, length) in new[] { ("Cupboard", 2), ("Workbook", 4), ("Insert", 6) })
            doc[key] = code.Length < length ? null : List("DocumentTrees").Where(t => S(t, "Code") == code.Substring(0, length)).Select(t => S(t, "Name")).FirstOrDefault();
        return doc;
    }

    /// <summary>pageIndex counts from 0.</summary>
    static JsonArray Page(IEnumerable<JsonNode> items, IQueryCollection q)
    {
        int index = int.Parse(Q(q, "pageIndex")), count = int.Parse(Q(q, "pageCount"));
        return Arr(items.Skip(index * count).Take(count));
    }

    static bool Has(string text, params string[] values) => values.Any(v => v != null && v.Contains(text, StringComparison.OrdinalIgnoreCase));
    static JsonArray Arr(IEnumerable<JsonNode> items) => new JsonArray(items.Select(i => i.DeepClone()).ToArray());
    static JsonObject One(string name, JsonNode item) => item == null ? null : new JsonObject { [name] = item.DeepClone() };
    static JsonObject Pick(JsonNode n, params string[] keys) => new JsonObject(keys.Select(k => KeyValuePair.Create(k, n[k]?.DeepClone())));
    static byte[] Bytes(JsonNode n) => n == null ? new byte[0] : n.AsArray().Select(b => (byte)b).ToArray();
    static string S(JsonNode n, string key) => n?[key]?.ToString();
    static string Q(IQueryCollection q, string name) => q[name].ToString();
}
