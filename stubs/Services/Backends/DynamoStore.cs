// Replacement for the DynamoDB service: each table is a JSON file under services/dynamodb/ in the
// data folder, holding its items by hash key, each item an attribute map in DynamoDB's JSON form
// ({"S":..}, {"N":..}, {"BOOL":..}, {"SS":[..]}, {"NS":[..]}, {"L":[..]}).
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json;
using System.Text.Json.Nodes;
using Amazon.DynamoDBv2.Model;

namespace ServiceStandIns
{
	internal static class DynamoStore
	{
		static readonly object sync = new object();

		public static Dictionary<string, AttributeValue> Get(string table, string key)
		{
			lock (sync)
			{
				Dictionary<string, AttributeValue> item;
				return Load(table).TryGetValue(key, out item) ? item : null;
			}
		}

		/// <summary>
		/// Writes the given attributes into the item with this hash key (made when absent) and
		/// removes the named ones, leaving its other attributes as they are, as UpdateItem does.
		/// </summary>
		public static void Update(string table, string hashKeyName, string key, Dictionary<string, AttributeValue> set, IEnumerable<string> remove)
		{
			lock (sync)
			{
				Dictionary<string, Dictionary<string, AttributeValue>> items = Load(table);
				Dictionary<string, AttributeValue> item;
				if (!items.TryGetValue(key, out item))
					items[key] = item = new Dictionary<string, AttributeValue> { { hashKeyName, new AttributeValue { S = key } } };
				foreach (KeyValuePair<string, AttributeValue> attribute in set)
					item[attribute.Key] = attribute.Value;
				if (remove != null)
					foreach (string name in remove)
						item.Remove(name);
				Save(table, items);
			}
		}

		public static void Delete(string table, string key)
		{
			lock (sync)
			{
				Dictionary<string, Dictionary<string, AttributeValue>> items = Load(table);
				if (items.Remove(key))
					Save(table, items);
			}
		}

		/// <summary>Every item of the table, in key order.</summary>
		public static List<Dictionary<string, AttributeValue>> Scan(string table)
		{
			lock (sync)
			{
				// The whole table comes back in one list, where DynamoDB's Scan returns pages of
				// at most 1 MB and continues from LastEvaluatedKey.
				return Load(table).OrderBy(pair => pair.Key, System.StringComparer.Ordinal).Select(pair => pair.Value).ToList();
			}
		}

		static string PathOf(string table)
		{
			return DataFolder.Get("dynamodb", table + ".json");
		}

		static Dictionary<string, Dictionary<string, AttributeValue>> Load(string table)
		{
			Dictionary<string, Dictionary<string, AttributeValue>> items = new Dictionary<string, Dictionary<string, AttributeValue>>();
			string path = PathOf(table);
			if (!File.Exists(path))
				return items;
			foreach (KeyValuePair<string, JsonNode> pair in JsonNode.Parse(File.ReadAllText(path)).AsObject())
				items[pair.Key] = ReadMap(pair.Value.AsObject());
			return items;
		}

		static void Save(string table, Dictionary<string, Dictionary<string, AttributeValue>> items)
		{
			JsonObject file = new JsonObject();
			foreach (KeyValuePair<string, Dictionary<string, AttributeValue>> pair in items)
				file[pair.Key] = WriteMap(pair.Value);
			DataFolder.WriteAllText(PathOf(table), file.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
		}

		static Dictionary<string, AttributeValue> ReadMap(JsonObject map)
		{
			Dictionary<string, AttributeValue> item = new Dictionary<string, AttributeValue>();
			foreach (KeyValuePair<string, JsonNode> pair in map)
				item[pair.Key] = Read(pair.Value.AsObject());
			return item;
		}

		static AttributeValue Read(JsonObject json)
		{
			AttributeValue value = new AttributeValue();
			JsonNode node;
			if (json.TryGetPropertyValue("S", out node)) value.S = node.GetValue<string>();
			if (json.TryGetPropertyValue("N", out node)) value.N = node.GetValue<string>();
			if (json.TryGetPropertyValue("BOOL", out node)) value.BOOL = node.GetValue<bool>();
			if (json.TryGetPropertyValue("SS", out node)) value.SS = node.AsArray().Select(n => n.GetValue<string>()).ToList();
			if (json.TryGetPropertyValue("NS", out node)) value.NS = node.AsArray().Select(n => n.GetValue<string>()).ToList();
			if (json.TryGetPropertyValue("L", out node)) value.L = node.AsArray().Select(n => Read(n.AsObject())).ToList();
			return value;
		}

		static JsonObject WriteMap(Dictionary<string, AttributeValue> item)
		{
			JsonObject map = new JsonObject();
			foreach (KeyValuePair<string, AttributeValue> pair in item)
				map[pair.Key] = Write(pair.Value);
			return map;
		}

		static JsonObject Write(AttributeValue value)
		{
			JsonObject json = new JsonObject();
			if (value.S != null) json["S"] = value.S;
			else if (value.N != null) json["N"] = value.N;
			else if (value.SS != null) json["SS"] = new JsonArray(value.SS.Select(s => (JsonNode)s).ToArray());
			else if (value.NS != null) json["NS"] = new JsonArray(value.NS.Select(s => (JsonNode)s).ToArray());
			else if (value.L != null) json["L"] = new JsonArray(value.L.Select(v => Write(v)).ToArray());
			else json["BOOL"] = value.BOOL;
			return json;
		}
	}
}
