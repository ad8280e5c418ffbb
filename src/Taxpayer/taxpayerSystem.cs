using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace accounting.Taxpayer;

/// <summary>
/// The calls to the taxpayer (e-invoice) system that the sending screens make, through the
/// route that taxSettings turned on: straight to the system (taxInfo.status), the packet signed
/// with the private key file (an RSA key in the XML form .NET reads) and the certificate file
/// sent beside it; or through the provider's web service (taxSharifInfo.status), with a token
/// asked first for the stored credentials. The base addresses are the address columns of
/// taxSettings and taxSharitSettings. A refusal shows the program's message and returns null.
/// </summary>
public static class taxpayerSystem
{
	/// <summary>One line of an invoice: the goods' taxpayer-system id and title
	/// (commodity.sstid, sstt), count, unit price, discount, and tax and toll.</summary>
	public class line
	{
		public string sstid, sstt;
		public decimal count;
		public long fee, discount, tax;
	}

	/// <summary>The packet of one invoice with its totals. type 1 is an invoice, 2 a corrective
	/// and 3 a cancelling one; those two give the reference number of the invoice they
	/// correct or cancel.</summary>
	public static JObject packet(string number, string history, int type, string reference, string buyerName, string buyerCode, IEnumerable<line> lines)
	{
		JArray rows = new JArray();
		long total = 0, tax = 0;
		foreach (line item in lines)
		{
			long amount = (long)Math.Round(item.count * item.fee) - item.discount;
			rows.Add(new JObject { ["sstid"] = item.sstid, ["sstt"] = item.sstt, ["count"] = item.count, ["fee"] = item.fee, ["discount"] = item.discount, ["amount"] = amount, ["tax"] = item.tax });
			total += amount;
			tax += item.tax;
		}
		JObject header = new JObject { ["number"] = number, ["history"] = history, ["type"] = type, ["reference"] = reference ?? "", ["seller"] = store.economicCode,
			["buyerName"] = buyerName, ["buyerCode"] = buyerCode, ["total"] = total, ["tax"] = tax, ["payable"] = total + tax };
		return new JObject { ["header"] = header, ["lines"] = rows };
	}

	/// <summary>Sends the packet through the route that is on; the answer holds its
	/// referenceNumber and status.</summary>
	public static JObject send(IWin32Window owner, JObject packet)
	{
		string token = null, address = route(owner, ref token);
		if (address == null)
			return null;
		packet["header"]["sender"] = token == null ? taxInfo.memoryId : taxSharifInfo.taxCode;
		string text = packet.ToString(Formatting.None);
		JObject body = new JObject { ["packet"] = text };
		if (token == null)
		{
			try
			{
				using (RSA key = RSA.Create())
				{
					key.FromXmlString(File.ReadAllText(taxInfo.privateKeyFile));
					body["signature"] = Convert.ToBase64String(key.SignData(Encoding.UTF8.GetBytes(text), HashAlgorithmName.SHA256, RSASignaturePadding.Pkcs1));
				}
				body["certificate"] = File.ReadAllText(taxInfo.certificateFile);
			}
			catch (Exception)
			{
				MessageBox.Show(owner, ".فایل کلید خصوصی یا گواهی امضا خوانده نشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
				return null;
			}
		}
		return call(owner, HttpMethod.Post, address + "invoice", new StringContent(body.ToString(), Encoding.UTF8, "application/json"), token);
	}

	/// <summary>Asks the system for the current status of a submission.</summary>
	public static string status(IWin32Window owner, string referenceNumber)
	{
		string token = null, address = route(owner, ref token);
		JObject answer = address == null ? null : call(owner, HttpMethod.Get, address + "status/" + Uri.EscapeDataString(referenceNumber), null, token);
		return answer?["status"].ToString();
	}

	/// <summary>The base address of the route that is on and, on the provider's route, a
	/// token; null after the message when no route is on or no token is given.</summary>
	private static string route(IWin32Window owner, ref string token)
	{
		if (taxInfo.status)
			return address("taxSettings", "address");
		if (!taxSharifInfo.status)
		{
			MessageBox.Show(owner, ".ارسال به سامانه مودیان در تنظیم سامانه مودیان روشن نشده است", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			return null;
		}
		string provider = address("taxSharitSettings", "address");
		JObject answer = call(owner, HttpMethod.Post, provider + "token", new FormUrlEncodedContent(new Dictionary<string, string> {
			{ "client_id", taxSharifInfo.client_id }, { "client_secret", taxSharifInfo.client_secret }, { "grant_type", taxSharifInfo.grant_type },
			{ "username", taxSharifInfo.username }, { "password", taxSharifInfo.password }, { "scope", taxSharifInfo.scope } }));
		token = answer?["access_token"].ToString();
		return token == null ? null : provider;
	}

	/// <summary>A base address kept with the tax settings, ending in "/".</summary>
	public static string address(string table, string column)
	{
		DataTable rows = data.dAdapter("taxAddress", "select top 1 " + column + " from " + table);
		return (rows.Rows.Count > 0 ? rows.Rows[0][column].ToString() : "").TrimEnd('/') + "/";
	}

	/// <summary>Sends a request and returns the JSON answer; on a refusal or no answer shows the
	/// program's message and returns null.</summary>
	public static JObject call(IWin32Window owner, HttpMethod method, string address, HttpContent content, string token = null)
	{
		try
		{
			using (HttpClient client = new HttpClient())
			using (HttpRequestMessage request = new HttpRequestMessage(method, address) { Content = content })
			{
				if (token != null)
					request.Headers.Authorization = new AuthenticationHeaderValue("Bearer", token);
				HttpResponseMessage response = client.SendAsync(request).GetAwaiter().GetResult();
				JObject answer = JObject.Parse(response.Content.ReadAsStringAsync().GetAwaiter().GetResult());
				if (response.IsSuccessStatusCode)
					return answer;
				MessageBox.Show(owner, response.StatusCode == HttpStatusCode.Unauthorized ? ".نام کاربری یا رمز عبور سامانه مودیان نادرست است" : "درخواست پذیرفته نشد: " + answer["error"], "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
			}
		}
		catch (Exception)
		{
			MessageBox.Show(owner, ".ارتباط با " + address + " برقرار نشد", "پیام برنامه", MessageBoxButtons.OK, MessageBoxIcon.Hand);
		}
		return null;
	}
}
