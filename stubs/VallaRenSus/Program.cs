// Stand-in for the VallaRen (SyreBex) SUS in-store server that the VallaRen connector (POSVallaRen) talks to over TCP.
// Each connection carries one message, "MSGTYPE|<Type>!LABEL|v|v|…|!…" ended by an "END" line, and gets one line
// back. It answers GetStatus with the public half of an RSA key pair made at start, prices PriceOrder items from
// data.json (a product price per class/size/product code plus a price per topping slot, one tax rate), keeps the
// orders that AddOrder stores (its DIGSIGNATURE must match the order and items as priced here), decrypts the
// card data of PAYMENT elements with its private key, and answers GetSingleOrderDetail, GetOpenOrdersList, GetOrder,
// UpdateOrder and UpdateOrderStatus from those orders (in memory). The menu file that the connector fetches by SFTP
// (mmsmenu.mnu, compressed) is served by sftp.sh beside this file. Run:
//   dotnet run --project stubs/VallaRenSus -- --Port 5090 [--DataFile data.json]
using System.Net;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json.Nodes;

string Arg(string name, string fallback) => Array.IndexOf(args, "--" + name) is var i and >= 0 && i + 1 < args.Length ? args[i + 1] : fallback;
var data = JsonNode.Parse(File.ReadAllText(Arg("DataFile", Path.Combine(AppContext.BaseDirectory, "data.json"))))!;
var rsa = RSA.Create(2048);
var publicKey = Convert.ToBase64String(rsa.ExportSubjectPublicKeyInfo());
var signingKey = RandomNumberGenerator.GetBytes(32);
var orders = new List<StoredOrder>();

var listener = new TcpListener(IPAddress.Parse(Arg("Address", "127.0.0.1")), int.Parse(Arg("Port", "5090")));
listener.Start();
Console.WriteLine($"SUS stand-in listening on {listener.LocalEndpoint}");
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(async () =>
    {
        using (client)
        {
            var stream = client.GetStream();
            var reader = new StreamReader(stream);
            var lines = new List<string>();
            while (await reader.ReadLineAsync() is { } line && line != "END") lines.Add(line);
            string reply;
            try { lock (orders) reply = Answer(string.Join("\n", lines)); }
            catch (Exception e) { reply = Status("-1", "Message could not be read: " + e.Message); }
            Console.WriteLine($"<- {string.Join("\\n", lines)}\n-> {reply}");
            await stream.WriteAsync(Encoding.UTF8.GetBytes(reply + "\n"));
        }
    });
}

string Answer(string message)
{
    var parts = message.Split('!');
    var type = parts[0].StartsWith("MSGTYPE|") ? parts[0][8..] : throw new FormatException("no MSGTYPE");
    var elements = parts.Skip(1).Where(p => p.Contains('|')).Select(p => p.Split('|')).Select(f => (Label: f[0], Values: f[1..])).ToList();
    string[] One(string label) => elements.First(e => e.Label == label).Values;
    string[][] All(string label) => elements.Where(e => e.Label == label).Select(e => e.Values).ToArray();
    var unit = One("HEADER")[1];
    if (unit != (string?)data["storeId"]) return Status("-1", $"Unknown store {unit}");
    StoredOrder? Find(string ticket) => orders.FirstOrDefault(o => o.Order[2] == ticket);
    switch (type)
    {
        case "GetStatus":
            return $"MSGTYPE|UpdateInfo!PUBKEY|{publicKey}|!";
        case "PriceOrder":
            return Price(One("ORDER")[..60], All("ITEM").Select(i => i[..46]).ToArray());
        case "AddOrder":
        {
            var order = One("ORDER")[..60];
            var items = All("ITEM").Select(i => i[..46]).ToList();
            if (One("DIGSIGNATURE")[0] != Checksum(order, items)) return Status("-1", $"Order {order[2]} does not match an order priced here");
            if (Find(order[2]) != null) return Status("-1", $"Order {order[2]} already exists");
            var stored = new StoredOrder(orders.Count + 1, order, items, One("CUST"), DateTime.Now.ToString("HHmm"));
            if (Pay(stored, All("PAYMENT")) is { } error) return Status("-1", error);
            orders.Add(stored);
            return Status("0", $"Order {stored.Seq} accepted");
        }
        case "UpdateOrder":
        {
            var order = One("ORDER")[..60];
            if (Find(order[2]) is not { } stored) return Status("-1", $"Order {order[2]} not found");
            stored.Order = order;
            stored.Items = All("ITEM").Select(i => i[..46]).ToList();
            stored.Customer = One("CUST");
            return Pay(stored, All("PAYMENT")) is { } error ? Status("-1", error) : Status("0", $"Order {stored.Seq} updated");
        }
        case "UpdateOrderStatus":
        {
            var status = One("ORDERSTATUS");
            if (Find(status[0]) is not { } stored) return Status("-1", $"Order {status[0]} not found");
            (stored.StatusCode, stored.ChangeWho, stored.ChangeTime) = (status[1], status[2], status[3]);
            return Status("0", $"Order {stored.Seq} status {status[1]}");
        }
        case "GetOrder":
            return Find(One("ORDERGUID")[0]) is { } found
                ? "MSGTYPE|Order" + Element("ORDER", found.Order) + string.Concat(found.Items.Select(i => Element("ITEM", i))) + "!"
                : Status("-1", $"Order {One("ORDERGUID")[0]} not found");
        case "GetSingleOrderDetail":
            return Find(One("ORDERGUID")[0]) is { } detail
                ? "MSGTYPE|SingleOrderDetail" + Element("ORDERDETAIL", Detail(detail)) + "!"
                : Status("-1", $"Order {One("ORDERGUID")[0]} not found");
        case "GetOpenOrdersList":
            return "MSGTYPE|OpenOrdersList" + string.Concat(orders.Select(o => Element("ORDERDETAIL", Detail(o)))) + "!";
        default:
            return Status("-1", $"Unsupported message type {type}");
    }
}

// Prices each ITEM: Topping is a run of 4-character slots; the first slot of each half is the product code, the rest
// are toppings ("+X" = one more of topping X…, "-X" = removed, free). The toppings of a half item cost half.
string Price(string[] order, string[][] items)
{
    var rate = (double)data["taxRate"]!;
    var subtotal = 0;
    var tax = 0;
    foreach (var item in items)
    {
        var slots = item[5].Chunk(4).Select(c => new string(c)).ToList();
        var halves = item[1] == "H" && int.TryParse(item[13], out var split) ? new[] { slots[..split], slots[split..] } : new[] { slots };
        var product = data["products"]!.AsArray().FirstOrDefault(p => (string?)p!["class"] == item[2].Trim() && (string?)p["size"] == item[3].Trim()
            && (string?)p["product"] == slots.FirstOrDefault()?.Trim());
        var toppingPrices = halves.SelectMany(h => h.Skip(1)).Select(s => s.Trim())
            .Select(s => s == "" || s.StartsWith('-') ? 0 : TryTopping(s.TrimStart('+')) ?? -1).ToList();
        if (product == null || toppingPrices.Contains(-1) || !int.TryParse(item[0], out var qty))
        {
            (item[14], item[15]) = ("-1", "0");
            continue;
        }
        var line = ((int)product["price"]! + toppingPrices.Sum() / halves.Length) * qty;
        var lineTax = (int)Math.Round(line * rate);
        (item[14], item[15], item[16]) = (line.ToString(), line.ToString(), lineTax.ToString());
        for (var t = 17; t <= 21; t++) item[t] = "0";
        subtotal += line;
        tax += lineTax;
    }
    var due = TimeSpan.FromMinutes(int.Parse(order[13]) / 100 * 60 + int.Parse(order[13]) % 100 + (int)data["prepMinutes"]!);
    (order[15], order[20], order[26]) = ($"{due.Hours:D2}{due.Minutes:D2}", tax.ToString(), (subtotal + tax).ToString());
    for (var t = 21; t <= 25; t++) order[t] = "0";
    var checksum = Checksum(order, items);
    return "MSGTYPE|PricedOrder" + Element("ORDER", order) + Element("DIGSIGNATURE", [checksum, DateTime.Now.ToString("HHmm"), DateTime.Now.ToString("yyyyMMdd")])
        + string.Concat(items.Select(i => Element("ITEM", i))) + "!";
}

// The signature covers the ticket, taxes, total and items (not the Instructions, to which the connector adds " - Paid").
string Checksum(string[] order, IEnumerable<string[]> items) => BitConverter.ToUInt16(HMACSHA256.HashData(signingKey,
    Encoding.UTF8.GetBytes(string.Join("|", order[2..3].Concat(order[20..27]).Concat(items.SelectMany(i => i)))))).ToString();

int? TryTopping(string code) => data["toppings"]!.AsObject().FirstOrDefault(t => t.Key.StartsWith(code)) is { Value: { } price } ? (int)price : null;

// Card payments (EncryptType 4) carry "card|MMYYYY|YY|" RSA-encrypted (PKCS#1 v1.5) with the key GetStatus gave out.
string? Pay(StoredOrder order, string[][] payments)
{
    foreach (var payment in payments)
    {
        var card = payment[0];
        var expiry = payment[3];
        if (payment[6] == "4")
        {
            try
            {
                var fields = Encoding.UTF8.GetString(rsa.Decrypt(Convert.FromBase64String(payment[5]), RSAEncryptionPadding.Pkcs1)).Split('|');
                (card, expiry) = (fields[0], fields[1]);
            }
            catch (Exception e) when (e is CryptographicException or FormatException or IndexOutOfRangeException)
            {
                return "Card payment data could not be decrypted";
            }
        }
        order.CardPmtInfo = $"{payment[2]} {card} {expiry}";
    }
    return null;
}

string[] Detail(StoredOrder o)
{
    var due = DateTime.TryParseExact(o.Order[14] + o.Order[15].PadLeft(4, '0'), "yyyyMMddHHmm", null, System.Globalization.DateTimeStyles.None, out var d) ? d : DateTime.Now;
    return [o.Order[2], o.Seq.ToString(), o.Order[8], o.Order[3], o.Order[13], o.Order[30], o.Order[14], o.Order[15], ((int)(due - DateTime.Now).TotalMinutes).ToString(),
        o.ChangeTime, o.ChangeWho, "", "", "", "", "", "", "", "", o.Order[26], o.Customer.ElementAtOrDefault(5) ?? "", o.Customer[0],
        $"{o.Customer.ElementAtOrDefault(2)} {o.Customer.ElementAtOrDefault(3)}".Trim(), o.Order[29], o.Order[28], o.Order[30], "N", o.Order[3], o.PostTime,
        o.CardPmtInfo, o.StatusCode, "N", "N", "N", "N", "", "", "", "", "",
        o.Customer.ElementAtOrDefault(41) ?? "", o.Customer.ElementAtOrDefault(42) ?? "", o.Order[58], o.Order[59]];
}

static string Element(string label, IEnumerable<string> values) => $"!{label}|{string.Join("|", values)}|";

static string Status(string code, string text) => "MSGTYPE|Status" + Element("STATUS", [code, code == "-1" ? "1" : "0", text])
    + (code == "-1" ? Element("ERROR", ["SUS", "E", "ORDER", "100", text]) : "") + "!";

class StoredOrder(int seq, string[] order, List<string[]> items, string[] customer, string postTime)
{
    public int Seq { get; } = seq;
    public string[] Order { get; set; } = order;
    public List<string[]> Items { get; set; } = items;
    public string[] Customer { get; set; } = customer;
    public string PostTime { get; } = postTime;
    public string StatusCode { get; set; } = "";
    public string ChangeTime { get; set; } = "";
    public string ChangeWho { get; set; } = "";
    public string CardPmtInfo { get; set; } = "";
}
