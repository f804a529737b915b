// Stand-in for the backend's database: each table an in-memory list of JSON objects, seeded from
// seed.json.
using System.Globalization;
using System.Text.Json.Nodes;

namespace Api;

public class Store
{
    private readonly Dictionary<string, List<JsonObject>> _tables = new(StringComparer.OrdinalIgnoreCase);

    public Store(IWebHostEnvironment environment)
    {
        var seed = JsonNode.Parse(File.ReadAllText(Path.Combine(environment.ContentRootPath, "seed.json"))).AsObject();
        foreach (var (name, rows) in seed)
            _tables[name] = rows.AsArray().Select(row => row.AsObject().DeepClone().AsObject()).ToList();
        foreach (var review in Table("reviews"))
        {
            // Seeded reviews are dated relative to today, so the date filters have something to tell apart.
            review["datePosted"] = DateTime.UtcNow.AddDays(-(int)review["daysAgo"]).ToString("o");
            review.Remove("daysAgo");
        }
    }

    public bool Has(string table) => _tables.ContainsKey(table);

    public List<JsonObject> Table(string table) => _tables[table];

    public JsonObject Find(string table, int? id) => id == null ? null : Table(table).FirstOrDefault(row => Int(row, "id") == id);

    public JsonObject Add(string table, JsonObject row)
    {
        lock (_tables)
        {
            var rows = Table(table);
            row["id"] = rows.Count == 0 ? 1 : rows.Max(r => Int(r, "id")) + 1;
            rows.Add(row);
            return row;
        }
    }

    public static int? Int(JsonObject row, string key) => row[key] is JsonValue value && value.TryGetValue(out int number) ? number : null;

    public static string Text(JsonObject row, string key) => row[key] is JsonValue value && value.TryGetValue(out string text) ? text : null;

    public static bool Flag(JsonObject row, string key) => row[key] is JsonValue value && value.TryGetValue(out bool flag) && flag;

    public static DateTime? Date(JsonObject row, string key) =>
        Text(row, key) is string text ? DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.AdjustToUniversal | DateTimeStyles.AssumeUniversal) : null;
}
