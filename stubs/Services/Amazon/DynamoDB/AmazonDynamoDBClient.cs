// Stand-in for the AWS SDK's low-level DynamoDB client (Amazon.DynamoDBv2, .Model) as the game
// calls it: Query with key conditions, answered from the table files of the DynamoDB replacement
// (stubs/Services/Backends/DynamoStore.cs). The callback runs at once on the calling thread.
using System;
using System.Collections.Generic;
using System.Linq;
using Amazon.DynamoDBv2.Model;
using Amazon.Runtime;
using ServiceStandIns;

namespace Amazon.DynamoDBv2
{
	public interface IAmazonDynamoDB
	{
		void QueryAsync(QueryRequest request, AmazonServiceCallback<QueryRequest, QueryResponse> callback);
	}

	public class AmazonDynamoDBClient : IAmazonDynamoDB
	{
		public AmazonDynamoDBClient(AWSCredentials credentials, RegionEndpoint region)
		{
		}

		/// <summary>The items whose attributes equal every key condition's value, up to Limit.</summary>
		public void QueryAsync(QueryRequest request, AmazonServiceCallback<QueryRequest, QueryResponse> callback)
		{
			AmazonServiceResult<QueryRequest, QueryResponse> result = new AmazonServiceResult<QueryRequest, QueryResponse>();
			try
			{
				IEnumerable<Dictionary<string, AttributeValue>> items = DynamoStore.Scan(request.TableName)
					.Where(item => request.KeyConditions.All(condition => Matches(item, condition.Key, condition.Value)));
				if (request.Limit > 0)
					items = items.Take(request.Limit);
				result.Response = new QueryResponse { Items = items.ToList() };
			}
			catch (Exception e)
			{
				result.Exception = e;
			}
			callback(result);
		}

		static bool Matches(Dictionary<string, AttributeValue> item, string name, Condition condition)
		{
			if (condition.ComparisonOperator != "EQ")
				throw new NotSupportedException("Query supports the EQ key condition only");
			AttributeValue value;
			AttributeValue wanted = condition.AttributeValueList[0];
			return item.TryGetValue(name, out value) && value.S == wanted.S && value.N == wanted.N;
		}
	}
}

namespace Amazon.DynamoDBv2.Model
{
	/// <summary>One attribute, in the member that its DynamoDB type names.</summary>
	public class AttributeValue
	{
		public string S { get; set; }
		public string N { get; set; }
		public bool BOOL { get; set; }
		public List<string> SS { get; set; }
		public List<string> NS { get; set; }
		public List<AttributeValue> L { get; set; }
	}

	public class Condition
	{
		public string ComparisonOperator { get; set; }
		public List<AttributeValue> AttributeValueList { get; set; }
	}

	public class QueryRequest
	{
		public string TableName { get; set; }
		public bool ConsistentRead { get; set; }
		public int Limit { get; set; }
		public Dictionary<string, AttributeValue> ExclusiveStartKey { get; set; }
		public Dictionary<string, Condition> KeyConditions { get; set; }
	}

	public class QueryResponse
	{
		public List<Dictionary<string, AttributeValue>> Items { get; set; }
	}
}
