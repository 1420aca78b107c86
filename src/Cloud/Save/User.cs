/*
 * Maps one DynamoDB item of the User table, keyed by ID, onto a plain object and keeps it in step
 * with raw attribute maps from the service. InitNewUserFromRemoteDocument fills every stored
 * property except CS. SyncWithRemoteDocument refreshes only a subset and leaves ID, Name, TZ,
 * LastConnection, RC, NRC, BRC, AE, S1E, S2E and the S3 key names untouched, so a fresh object
 * needs the first before the second is enough. SetAfterEnding and SetSecretEpisode rewrite flag
 * strings one character at a time. The remaining helpers answer presence checks or turn TZ into an
 * offset.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Amazon.DynamoDBv2.DataModel;
using Amazon.DynamoDBv2.Model;

namespace Mystic.Cloud.Save
{
	/// <summary>
	/// The DynamoDB object persistence model maps instances of this class to items of the table
	/// named User.
	/// </summary>
	[DynamoDBTable("User")]
	public class User
	{
		public User ()
		{

		}
        /// <summary>
        /// ID is the partition key, so it selects the item on load and save;
        /// InitNewUserFromRemoteDocument is the only method here that sets it from a map.
        /// </summary>
        [DynamoDBHashKey] 
		public string ID { get; set; }

		[DynamoDBProperty]
		public string Email { get; set; }

		[DynamoDBProperty]
		public string Name { get; set; }

		[DynamoDBProperty]
		public bool CS { get; set; }

		[DynamoDBProperty]
		public string TZ { get; set; }
		
		[DynamoDBProperty]
		public int LTH { get; set; }
		
		[DynamoDBProperty]
		public int Hourglass { get; set; }
		
		[DynamoDBProperty]
		public string RC { get; set; }
		
		[DynamoDBProperty]
		public string NRC { get; set; }
		
		[DynamoDBProperty]
		public string BRC { get; set; }

		[DynamoDBProperty]
		public string AE { get; set; }
		
		[DynamoDBProperty]
		public string S1E { get; set; }

		[DynamoDBProperty]
		public string S2E { get; set; }

		[DynamoDBProperty]
		public bool IsVIP { get; set; }

		[DynamoDBProperty]
		public string CT { get; set; }

		[DynamoDBProperty]
		public string CT_COUNT { get; set; }

		[DynamoDBProperty]
		public string LastConnection { get; set; }
		
		[DynamoDBProperty]
		public int SSPurchased { get; set; }
		
		[DynamoDBProperty]
		public bool DS { get; set; }
		
		[DynamoDBProperty]
		public bool MX { get; set; }
		
		[DynamoDBProperty]
		public bool NOTICE { get; set; }
		
		[DynamoDBProperty]
		public string SaveS3KeyName { get; set; }
		
		[DynamoDBProperty]
		public string PreviousSaveS3KeyName { get; set; }
		
		[DynamoDBProperty]
		public int UBANC { get; set; }
		
		[DynamoDBProperty]
		public string TZ_Edited { get; set; }

		[DynamoDBProperty]
		public string SST { get; set; }

		[DynamoDBProperty]
		public float SAS { get; set; }

		[DynamoDBProperty]
		public bool ASS {
			get;
			set;
		}

		[DynamoDBProperty]
		public bool ABS {
			get;
			set;
		}

		/// <summary>
		/// Rebuilds AE character by character, writing '1' at the slot chosen by type (h is 0, g is
		/// 1, s is 2, y is 3, j is 4) and copying every other position. For example AE "00000" with
		/// type "s" becomes "00100". An unknown type, or a slot beyond the end of AE, rebuilds the
		/// same string. AE must not be null because its Length is read.
		/// </summary>
		public void SetAfterEnding(string type) {
			string result = string.Empty;
			for (var i = 0; i < this.AE.Length; i++) {
				if (type == "h" && i == 0) {
					result += "1";
				} else if (type == "g" && i == 1) {
					result += "1";
				} else if (type == "s" && i == 2) {
					result += "1";
				} else if (type == "y" && i == 3) {
					result += "1";
				} else if (type == "j" && i == 4) {
					result += "1";
				} else {
					result += this.AE [i];
				}
			}

			this.AE = result;
		}

		/// <summary>
		/// Writes '1' at index in S1E when type is "se1" or in S2E when type is "se2", copying the
		/// rest; for example S2E "0000" with index 2 becomes "0010". Any other type changes
		/// nothing. An index that is negative or not below the length rebuilds the same string. The
		/// chosen string must not be null.
		/// </summary>
		public void SetSecretEpisode(string type, int index) {
			var result = string.Empty;
			if (type == "se1") {
				for (int i = 0; i < this.S1E.Length; i++) {
					if (i == index) {
						result += "1";
					} else {
						result += this.S1E [i];
					}
				}
				this.S1E = result;
			}

			if (type == "se2") {
				for (int i = 0; i < this.S2E.Length; i++) {
					if (i == index) {
						result += "1";
					} else {
						result += this.S2E [i];
					}
				}
				this.S2E = result;
			}
		}
		
		public bool IsNameSet() {
			return !String.IsNullOrEmpty(this.Name);
		}

		public bool IsTimeZoneSet() {
			return TZ != null && TZ.Length > 0;
		}
		
		/// <summary>
		/// Both key checks treat an empty name like a missing one, which matches the string.Empty
		/// that InitNewUserFromRemoteDocument stores when an attribute has no S value.
		/// </summary>
		public bool HasValidS3Key() {
			return !String.IsNullOrEmpty(SaveS3KeyName);
		}
		
		public bool HasValidPreviousS3Key() {
			return !String.IsNullOrEmpty(PreviousSaveS3KeyName);
		}

		/// <summary>
		/// Appends ":00" to TZ and parses it as hours and minutes, so "9" gives 9 hours and "-5"
		/// gives minus 5 hours. An unset TZ gives zero, and a failed TryParse also leaves
		/// TimeSpan.Zero, so callers cannot tell a bad value from no value.
		/// </summary>
		public TimeSpan GetTimeZone() {
			TimeSpan tzSpan = TimeSpan.Parse("00:00");
			if (IsTimeZoneSet()) {
				var tz = this.TZ;
				TimeSpan.TryParse (tz + ":00", out tzSpan);
			}
			return tzSpan;
		}
		
		/// <summary>
		/// Copies only the attributes named below that are present in the map; other keys are
		/// ignored and properties whose key is absent keep their value. Null S or N members fall
		/// back to an empty string, 0, "00000" or "0/0/0/0/0". Numbers go through int.Parse, which
		/// throws on text that is not a whole number.
		/// </summary>
		public void SyncWithRemoteDocument(Dictionary<string, AttributeValue> attributeList)
		{
			foreach (KeyValuePair<string, AttributeValue> kvp in attributeList)
			{
				string attributeName = kvp.Key;
				AttributeValue value = kvp.Value;
                if (attributeName == "Email") {
                    this.Email = value.S != null ? value.S : string.Empty;
                }
				if (attributeName == "LTH") {
					LTH = value.N != null ? int.Parse (value.N) : 0;
				}
				if (attributeName == "Hourglass") {
					Hourglass = value.N != null ? int.Parse (value.N) : 0;
				}
				if (attributeName == "IsVIP") {
					IsVIP = value.BOOL;
				}
				if (attributeName == "CT") {
					CT = value.S != null ? value.S : "00000";
				}
				if (attributeName == "CT_COUNT") {
					CT_COUNT = value.S != null ? value.S : "0/0/0/0/0";
				}
				if (attributeName == "SSPurchased") {
					SSPurchased = value.N != null ? int.Parse (value.N) : 0;
				}
				if (attributeName == "DS") {
					DS = value.BOOL;
				}
				if (attributeName == "MX") {
					MX = value.BOOL;
				}
				if (attributeName == "NOTICE") {
					NOTICE = value.BOOL;
				}
				if (attributeName == "UBANC") {
					UBANC = value.N != null ? int.Parse (value.N) : 0;
				}
				if (attributeName == "TZ_Edited") {
					TZ_Edited = value.S != null ? value.S : string.Empty;
				}
				if (attributeName == "SST") {
					SST = value.S != null ? value.S : string.Empty;
				}
				if (attributeName == "SAS") {
					// float.Parse uses the invariant culture, so "1.5" reads the same on every
					// device.
					SAS = value.N != null ? float.Parse(value.N, CultureInfo.InvariantCulture) : 0.0f;
				}
				if (attributeName == "ASS") {
					ASS = value.BOOL;
				}
				if (attributeName == "ABS") {
					ABS = value.BOOL;
				}
			}
		}

		/// <summary>
		/// Reads the ABS attribute from the map without touching this object; null means the key is
		/// absent, which lets a caller tell a value that was never stored from false.
		/// </summary>
		public bool? getButterChipState(Dictionary<string, AttributeValue> attributeList)
		{
			foreach (KeyValuePair<string, AttributeValue> kvp in attributeList)
			{
				string attributeName = kvp.Key;
				AttributeValue value = kvp.Value;
				if (attributeName == "ABS")
				{
					return value.BOOL;
				}
			}

			return null;
		}
		
		// Init all the attributte when a new user is created
		public void InitNewUserFromRemoteDocument(Dictionary<string, AttributeValue> attributeList)
		{
			// Unlike SyncWithRemoteDocument, this also fills ID, Name, TZ, the flag strings,
			// LastConnection and the S3 key names. Its null fallbacks match the sync method's, so
			// both give the same value for a key they share.
			foreach (KeyValuePair<string, AttributeValue> kvp in attributeList)
			{
				string attributeName = kvp.Key;
				AttributeValue value = kvp.Value;
				if (attributeName == "ID") {
					ID = value.S != null ? value.S : string.Empty;
				}
				if (attributeName == "Email") {
					this.Email = value.S != null ? value.S : string.Empty;
				}
				if (attributeName == "Name") {
					this.Name = value.S != null ? value.S : string.Empty;
				}
				if (attributeName == "TZ") {
					TZ = value.S != null ? value.S : string.Empty;
				}
				if (attributeName == "LTH") {
					LTH = value.N != null ? int.Parse (value.N) : 0;
				}
				if (attributeName == "Hourglass") {
					Hourglass = value.N != null ? int.Parse (value.N) : 0;
				}
				if (attributeName == "RC") {
					RC = value.S != null ? value.S : string.Empty;
				}
				if (attributeName == "NRC") {
					NRC = value.S != null ? value.S : string.Empty;
				}
				if (attributeName == "BRC") {
					BRC = value.S != null ? value.S : string.Empty;
				}
				if (attributeName == "AE") {
					AE = value.S != null ? value.S : string.Empty;
				}
				if (attributeName == "S1E") {
					S1E = value.S != null ? value.S : string.Empty;
				}
				if (attributeName == "S2E") {
					S2E = value.S != null ? value.S : string.Empty;
				}
				if (attributeName == "IsVIP") {
					IsVIP = value.BOOL;
				}
				if (attributeName == "CT") {
					CT = value.S != null ? value.S : "00000";
				}
				if (attributeName == "CT_COUNT") {
					CT_COUNT = value.S != null ? value.S : "0/0/0/0/0";
				}
				if (attributeName == "LastConnection") {
					LastConnection = value.S != null ? value.S : string.Empty;
				}
				if (attributeName == "SSPurchased") {
					SSPurchased = value.N != null ? int.Parse (value.N) : 0;
				}
				if (attributeName == "DS") {
					DS = value.BOOL;
				}
				if (attributeName == "MX") {
					MX = value.BOOL;
				}
				if (attributeName == "NOTICE") {
					NOTICE = value.BOOL;
				}
				if (attributeName == "SaveS3KeyName") {
					SaveS3KeyName = value.S != null ? value.S : string.Empty;
				}
				if (attributeName == "PreviousSaveS3KeyName") {
					PreviousSaveS3KeyName = value.S != null ? value.S : string.Empty;
				}
				if (attributeName == "UBANC") {
					UBANC = value.N != null ? int.Parse (value.N) : 0;
				}
				if (attributeName == "TZ_Edited") {
					TZ_Edited = value.S != null ? value.S : string.Empty;
				}
				if (attributeName == "SST") {
					SST = value.S != null ? value.S : string.Empty;
				}
				if (attributeName == "SAS") {
					SAS = value.N != null ? float.Parse(value.N, CultureInfo.InvariantCulture) : 0.0f;
				}
				if (attributeName == "ASS") {
					ASS = value.BOOL;
				}
				if (attributeName == "ABS") {
					ABS = value.BOOL;
				}
			}
		}		

		/// <summary>
		/// Lists all 29 stored properties in declaration order; a new property needs an entry in
		/// both the format string and the argument list, with matching indices.
		/// </summary>
		public override string ToString()
		{ 
			return string.Format("[User: ID={0}, Email={1}, Name={2}, CS={3}, TZ={4},LTH={5}, Hourglass={6}, RC={7}, NRC={8}, BRC={9}, AE={10}, S1E={11},S2E={12}, IsVIP={13}, CT={14}, CT_COUNT={15}, LastConnection={16}, SSPurchased={17},DS={18}, MX={19}, NOTICE={20}, SaveS3KeyName={21}, PreviousSaveS3KeyName={22}, UBANC={23}, TZ_Edited={24},SST={25}, SAS={26}, ASS={27}, ABS={28}]", ID, Email, Name, CS, TZ, LTH, Hourglass, RC, NRC, BRC, AE, S1E, S2E, IsVIP, CT, CT_COUNT, LastConnection, SSPurchased, DS, MX, NOTICE, SaveS3KeyName, PreviousSaveS3KeyName, UBANC, TZ_Edited, SST, SAS, ASS, ABS);
		}
	}
}
