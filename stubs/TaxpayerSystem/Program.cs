// Stand-in, for this accounting program, for the national taxpayer (e-invoice) system, a
// provider's web service in front of it, and the maker's support desk: a small HTTP server on
// 127.0.0.1 that makes the checks the program's calls rest on and keeps what it accepts as files.
// Usage: dotnet TaxpayerSystem.dll port dataFolder client_id client_secret username password
// Prints "listening on http://127.0.0.1:PORT/" when ready. A route is told by the end of the path,
// so the three base addresses may share the server and differ by a prefix:
//   POST …/token      the provider's sign-in (OAuth2 password grant): a token for the credentials
//                     on the command line, else 401.
//   POST …/invoice    {"packet": "<packet JSON>", "signature", "certificate"}. With a bearer token
//                     it comes through the provider; without, straight from the taxpayer: the
//                     certificate must be the taxpayer's (dataFolder/certificate.crt) and verify
//                     the signature (RSA SHA-256 over the packet's UTF-8 bytes). The totals must
//                     add up; a corrective (type 2) or cancelling (type 3) packet must refer to a
//                     stored reference. Stored as dataFolder/invoices/REFERENCE.json.
//   GET  …/status/REF the status, computed from the stored packets: CANCELLED or CORRECTED when
//                     one cancels or corrects it, else SUCCESS.
//   POST …/ticket     the support desk: keeps the ticket as dataFolder/tickets/N.json.
// The rest is refused with a 4xx and {"error"}. On its first start it issues the taxpayer's key
// pair, as the system's key tool would: dataFolder/private.xml (the RSA key in the XML form .NET
// Framework reads) and dataFolder/certificate.crt.
using System.Net;
using System.Security.Cryptography;
using System.Security.Cryptography.X509Certificates;
using System.Text;
using System.Text.Json.Nodes;
using System.Web;

string folder = Path.GetFullPath(args[1]), invoices = Path.Combine(folder, "invoices"), tickets = Path.Combine(folder, "tickets");
string[] credentials = args[2..6];
Directory.CreateDirectory(invoices);
Directory.CreateDirectory(tickets);
string certificateFile = Path.Combine(folder, "certificate.crt");
if (!File.Exists(certificateFile))
{
	using RSA key = RSA.Create(2048);
	var request = new CertificateRequest("CN=taxpayer", key, HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1);
	File.WriteAllText(Path.Combine(folder, "private.xml"), key.ToXmlString(true));
	File.WriteAllText(certificateFile, request.CreateSelfSigned(DateTimeOffset.Now.AddDays(-1), DateTimeOffset.Now.AddYears(2)).ExportCertificatePem());
}
X509Certificate2 certificate = X509Certificate2.CreateFromPem(File.ReadAllText(certificateFile));
var tokens = new HashSet<string>();
var listener = new HttpListener();
listener.Prefixes.Add("http://127.0.0.1:" + args[0] + "/");
listener.Start();
Console.WriteLine("listening on http://127.0.0.1:" + args[0] + "/");
while (true)
{
	HttpListenerContext context = listener.GetContext();
	JsonObject answer;
	try { answer = Serve(context.Request); }
	catch (Exception e)
	{
		context.Response.StatusCode = e is Refused refused ? refused.Code : 400;
		answer = new JsonObject { ["error"] = e.Message };
	}
	byte[] body = Encoding.UTF8.GetBytes(answer.ToJsonString());
	context.Response.ContentType = "application/json; charset=utf-8";
	context.Response.OutputStream.Write(body);
	context.Response.Close();
}

JsonObject Serve(HttpListenerRequest request)
{
	string body = new StreamReader(request.InputStream, Encoding.UTF8).ReadToEnd();
	string[] path = request.Url.AbsolutePath.Trim('/').Split('/');
	string route = request.HttpMethod + " " + (path.Length > 1 && path[^2] == "status" ? "status" : path[^1]);
	string token = request.Headers["Authorization"]?.Replace("Bearer ", "");
	if (token != null && !tokens.Contains(token))
		throw new Refused(401, "توکن معتبر نیست");
	switch (route)
	{
		case "POST token":
			var form = HttpUtility.ParseQueryString(body);
			if (form["grant_type"] != "password" || !new[] { form["client_id"], form["client_secret"], form["username"], form["password"] }.SequenceEqual(credentials))
				throw new Refused(401, "invalid_grant");
			token = Convert.ToHexString(RandomNumberGenerator.GetBytes(16));
			tokens.Add(token);
			return new JsonObject { ["access_token"] = token, ["token_type"] = "bearer" };
		case "POST invoice":
			return Receive(JsonNode.Parse(body), token != null);
		case "GET status":
			return new JsonObject { ["referenceNumber"] = path[^1], ["status"] = Status(path[^1]) };
		case "POST ticket":
			JsonNode ticket = JsonNode.Parse(body);
			if (string.IsNullOrEmpty((string)ticket["subject"]) || string.IsNullOrEmpty((string)ticket["text"]))
				throw new Refused(400, "موضوع و متن تیکت لازم است");
			int number = Directory.GetFiles(tickets).Length + 1;
			File.WriteAllText(Path.Combine(tickets, number + ".json"), body);
			return new JsonObject { ["ticket"] = number };
	}
	throw new Refused(404, "مسیر نامعتبر است");
}

JsonObject Receive(JsonNode sent, bool throughProvider)
{
	string text = (string)sent["packet"];
	if (!throughProvider)
	{
		if (X509Certificate2.CreateFromPem((string)sent["certificate"]).Thumbprint != certificate.Thumbprint)
			throw new Refused(403, "گواهی امضا برای این مودی ثبت نشده است");
		if (!certificate.GetRSAPublicKey().VerifyData(Encoding.UTF8.GetBytes(text), Convert.FromBase64String((string)sent["signature"]), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1))
			throw new Refused(403, "امضای صورتحساب با گواهی مودی نمی خواند");
	}
	JsonNode packet = JsonNode.Parse(text), header = packet["header"];
	JsonArray lines = packet["lines"].AsArray();
	long total = 0, tax = 0;
	foreach (JsonNode line in lines)
	{
		long amount = (long)Math.Round((decimal)line["count"] * (long)line["fee"]) - (long)line["discount"];
		if ((long)line["amount"] != amount || string.IsNullOrEmpty((string)line["sstid"]))
			throw new Refused(400, "مبلغ یا شناسه کالای یک ردیف نادرست است");
		total += amount;
		tax += (long)line["tax"];
	}
	if (lines.Count == 0 || (long)header["total"] != total || (long)header["tax"] != tax || (long)header["payable"] != total + tax)
		throw new Refused(400, "جمع صورتحساب با ردیف های آن نمی خواند");
	if ((int)header["type"] != 1)
		Status((string)header["reference"]);
	string reference = Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(text)))[..20];
	if (File.Exists(Stored(reference)))
		throw new Refused(409, "این صورتحساب پیش از این دریافت شده است");
	File.WriteAllText(Stored(reference), text);
	return new JsonObject { ["referenceNumber"] = reference, ["status"] = Status(reference) };
}

string Status(string reference)
{
	if (!File.Exists(Stored(reference)))
		throw new Refused(404, "شماره مرجع یافت نشد");
	string status = "SUCCESS";
	foreach (string file in Directory.GetFiles(invoices))
	{
		JsonNode header = JsonNode.Parse(File.ReadAllText(file))["header"];
		if ((string)header["reference"] == reference)
			status = (int)header["type"] == 3 ? "CANCELLED" : status == "CANCELLED" ? status : "CORRECTED";
	}
	return status;
}

string Stored(string reference) => Path.Combine(invoices, Path.GetFileName(reference ?? "") + ".json");

class Refused(int code, string message) : Exception(message)
{
	public readonly int Code = code;
}
