// Stand-in for the AWS SDK's DynamoDB object persistence model (Amazon.DynamoDBv2.DataModel) as the
// game calls it: classes marked [DynamoDBTable]/[DynamoDBHashKey]/[DynamoDBProperty]/[DynamoDBIgnore]
// are saved, loaded, deleted, batch-written and scanned in the table files of the DynamoDB
// replacement (stubs/Services/Backends/DynamoStore.cs), with the V2 conversion: strings S, numbers
// N, bool BOOL, List<T> L, HashSet<T> SS or NS. Callbacks run at once on the calling thread.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using Amazon.DynamoDBv2.DocumentModel;
using Amazon.DynamoDBv2.Model;
using ServiceStandIns;

namespace Amazon.DynamoDBv2
{
	public class AmazonDynamoDBResult
	{
		public Exception Exception { get; set; }
	}

	public class AmazonDynamoDBResult<T> : AmazonDynamoDBResult
	{
		public T Result { get; set; }
	}

	public delegate void AmazonDynamoDBCallback(AmazonDynamoDBResult result);

	public delegate void AmazonDynamoDBCallback<T>(AmazonDynamoDBResult<T> result);

	public class DynamoDBEntryConversion
	{
		public static readonly DynamoDBEntryConversion V2 = new DynamoDBEntryConversion();
	}
}

namespace Amazon.DynamoDBv2.DocumentModel
{
	public enum ScanOperator
	{
		Equal
	}
}

namespace Amazon.DynamoDBv2.DataModel
{
	[AttributeUsage(AttributeTargets.Class)]
	public sealed class DynamoDBTableAttribute : Attribute
	{
		public DynamoDBTableAttribute(string tableName)
		{
			TableName = tableName;
		}

		public string TableName { get; private set; }
	}

	[AttributeUsage(AttributeTargets.Property)]
	public sealed class DynamoDBHashKeyAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Property)]
	public sealed class DynamoDBPropertyAttribute : Attribute
	{
	}

	[AttributeUsage(AttributeTargets.Property)]
	public sealed class DynamoDBIgnoreAttribute : Attribute
	{
	}

	public class DynamoDBContextConfig
	{
		public DynamoDBEntryConversion Conversion { get; set; }
	}

	public class ScanCondition
	{
		/// <summary>
		/// The operator is ignored and AsyncSearch reads only the first value, so every condition
		/// is a test for equality, unlike the SDK, which applies the operator that is named with
		/// its values.
		/// </summary>
		public ScanCondition(string propertyName, ScanOperator op, params object[] values)
		{
			PropertyName = propertyName;
			Values = values;
		}

		public string PropertyName { get; private set; }
		public object[] Values { get; private set; }
	}

	public class DynamoDBContext
	{
		/// <summary>
		/// Both arguments are ignored, so every call goes to the local table files and the V2
		/// conversion applies whatever the config holds, unlike the SDK, which sends its requests
		/// through the client and follows the configured conversion.
		/// </summary>
		public DynamoDBContext(IAmazonDynamoDB client, DynamoDBContextConfig config)
		{
		}

		public void SaveAsync<T>(T value, AmazonDynamoDBCallback callback)
		{
			callback(Run(() => ItemMapper.Save(value)));
		}

		public void LoadAsync<T>(object hashKey, AmazonDynamoDBCallback<T> callback)
		{
			callback(Run(() => ItemMapper.Load<T>(hashKey)));
		}

		public void DeleteAsync<T>(object hashKey, AmazonDynamoDBCallback callback)
		{
			callback(Run(() => DynamoStore.Delete(ItemMapper.TableOf(typeof(T)), Convert.ToString(hashKey, CultureInfo.InvariantCulture))));
		}

		public BatchWrite<T> CreateBatchWrite<T>()
		{
			return new BatchWrite<T>();
		}

		public AsyncSearch<T> ScanAsync<T>(IEnumerable<ScanCondition> conditions)
		{
			return new AsyncSearch<T>(conditions);
		}

		internal static AmazonDynamoDBResult Run(Action operation)
		{
			AmazonDynamoDBResult result = new AmazonDynamoDBResult();
			try
			{
				operation();
			}
			catch (Exception e)
			{
				result.Exception = e;
			}
			return result;
		}

		internal static AmazonDynamoDBResult<T> Run<T>(Func<T> operation)
		{
			AmazonDynamoDBResult<T> result = new AmazonDynamoDBResult<T>();
			try
			{
				result.Result = operation();
			}
			catch (Exception e)
			{
				result.Exception = e;
			}
			return result;
		}
	}

	public class BatchWrite<T>
	{
		readonly List<T> puts = new List<T>();
		readonly List<T> deletes = new List<T>();

		public void AddPutItems(IEnumerable<T> values)
		{
			puts.AddRange(values);
		}

		public void AddDeleteItems(IEnumerable<T> values)
		{
			deletes.AddRange(values);
		}

		public void ExecuteAsync(AmazonDynamoDBCallback callback)
		{
			callback(DynamoDBContext.Run(delegate
			{
				foreach (T value in puts)
					ItemMapper.Save(value);
				foreach (T value in deletes)
					DynamoStore.Delete(ItemMapper.TableOf(typeof(T)), ItemMapper.KeyOf(value));
			}));
		}
	}

	/// <summary>A scan of every item of T's table whose properties equal the conditions' values.</summary>
	public class AsyncSearch<T>
	{
		readonly List<ScanCondition> conditions;

		internal AsyncSearch(IEnumerable<ScanCondition> conditions)
		{
			this.conditions = conditions.ToList();
		}

		public void GetRemainingAsync(AmazonDynamoDBCallback<List<T>> callback)
		{
			callback(DynamoDBContext.Run(() => DynamoStore.Scan(ItemMapper.TableOf(typeof(T)))
				.Select(item => ItemMapper.FromItem<T>(item))
				.Where(value => conditions.All(condition => Matches(value, condition)))
				.ToList()));
		}

		static bool Matches(T value, ScanCondition condition)
		{
			PropertyInfo property = typeof(T).GetProperty(condition.PropertyName);
			Type type = Nullable.GetUnderlyingType(property.PropertyType) ?? property.PropertyType;
			return Equals(property.GetValue(value), Convert.ChangeType(condition.Values[0], type, CultureInfo.InvariantCulture));
		}
	}

	/// <summary>Maps a marked class to a DynamoDB item and back, by its properties' names.</summary>
	internal static class ItemMapper
	{
		public static string TableOf(Type type)
		{
			DynamoDBTableAttribute table = type.GetCustomAttribute<DynamoDBTableAttribute>();
			return table != null ? table.TableName : type.Name;
		}

		/// <summary>Public read-write properties not marked [DynamoDBIgnore]; a private setter is used too.</summary>
		static IEnumerable<PropertyInfo> Properties(Type type)
		{
			return type.GetProperties(BindingFlags.Public | BindingFlags.Instance)
				.Where(p => p.CanRead && p.CanWrite && !p.IsDefined(typeof(DynamoDBIgnoreAttribute)));
		}

		static PropertyInfo HashKey(Type type)
		{
			PropertyInfo key = Properties(type).FirstOrDefault(p => p.IsDefined(typeof(DynamoDBHashKeyAttribute)));
			if (key == null)
				throw new InvalidOperationException(type.Name + " has no [DynamoDBHashKey] property");
			return key;
		}

		public static string KeyOf(object value)
		{
			string key = Convert.ToString(HashKey(value.GetType()).GetValue(value), CultureInfo.InvariantCulture);
			if (string.IsNullOrEmpty(key))
				throw new InvalidOperationException("The hash key of " + value.GetType().Name + " is not set");
			return key;
		}

		/// <summary>Writes the mapped properties into the item, removing those that are null, as UpdateItem does.</summary>
		public static void Save(object value)
		{
			Type type = value.GetType();
			Dictionary<string, AttributeValue> set = new Dictionary<string, AttributeValue>();
			List<string> remove = new List<string>();
			foreach (PropertyInfo property in Properties(type))
			{
				AttributeValue attribute = ToAttribute(property.GetValue(value));
				if (attribute != null)
					set[property.Name] = attribute;
				else
					remove.Add(property.Name);
			}
			DynamoStore.Update(TableOf(type), HashKey(type).Name, KeyOf(value), set, remove);
		}

		public static T Load<T>(object hashKey)
		{
			Dictionary<string, AttributeValue> item = DynamoStore.Get(TableOf(typeof(T)), Convert.ToString(hashKey, CultureInfo.InvariantCulture));
			return item == null ? default(T) : FromItem<T>(item);
		}

		public static T FromItem<T>(Dictionary<string, AttributeValue> item)
		{
			T value = (T)Activator.CreateInstance(typeof(T), true);
			foreach (PropertyInfo property in Properties(typeof(T)))
			{
				AttributeValue attribute;
				if (item.TryGetValue(property.Name, out attribute))
					property.SetValue(value, FromAttribute(attribute, property.PropertyType));
			}
			return value;
		}

		static AttributeValue ToAttribute(object value)
		{
			if (value == null)
				return null;
			if (value is string)
				return new AttributeValue { S = (string)value };
			if (value is bool)
				return new AttributeValue { BOOL = (bool)value };
			if (IsNumber(value.GetType()))
				return new AttributeValue { N = Convert.ToString(value, CultureInfo.InvariantCulture) };

			Type type = value.GetType();
			if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(HashSet<>))
			{
				List<string> members = ((IEnumerable)value).Cast<object>().Select(m => Convert.ToString(m, CultureInfo.InvariantCulture)).ToList();
				if (members.Count == 0)
					return null;
				return type.GetGenericArguments()[0] == typeof(string) ? new AttributeValue { SS = members } : new AttributeValue { NS = members };
			}
			if (value is IList)
				return new AttributeValue { L = ((IList)value).Cast<object>().Select(ToAttribute).ToList() };
			// Only strings, bools, int, long, float, double, HashSet and IList values convert in
			// this stub, and any other type throws, unlike the SDK, which also converts types such
			// as DateTime and the other numeric types.
			throw new NotSupportedException("No DynamoDB conversion for " + type.Name);
		}

		static object FromAttribute(AttributeValue attribute, Type type)
		{
			Type target = Nullable.GetUnderlyingType(type) ?? type;
			if (target == typeof(string))
				return attribute.S;
			if (target == typeof(bool))
				return attribute.BOOL;
			if (IsNumber(target))
				return attribute.N == null ? null : Convert.ChangeType(attribute.N, target, CultureInfo.InvariantCulture);

			Type element = target.GetGenericArguments()[0];
			IEnumerable<object> members = attribute.L != null
				? attribute.L.Select(m => FromAttribute(m, element))
				: (attribute.SS ?? attribute.NS ?? new List<string>()).Select(m => Convert.ChangeType(m, element, CultureInfo.InvariantCulture));
			object collection = Activator.CreateInstance(target);
			MethodInfo add = target.GetMethod("Add");
			foreach (object member in members)
				add.Invoke(collection, new[] { member });
			return collection;
		}

		static bool IsNumber(Type type)
		{
			return type == typeof(int) || type == typeof(long) || type == typeof(float) || type == typeof(double);
		}
	}
}
