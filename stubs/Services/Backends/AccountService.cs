// Stand-in for the game's account web service (webservice.example) and its info host
// (webservice-info.example): a game server and sign-in service that can't be had here. Accounts
// are kept in services/accounts.json in the data folder; each endpoint answers in the form and
// JSON that Mystic.WebService.Manager sends and parses, computed from the request. A registered
// account gets its "User" item in the DynamoDB replacement, as the real server wrote it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using System.Text.Json;
using System.Text.RegularExpressions;
using Amazon.DynamoDBv2.Model;

namespace ServiceStandIns
{
	public static class AccountService
	{
		public const string HOST = "webservice.example";
		public const string INFO_HOST = "webservice-info.example";

		/// <summary>
		/// Decrypts a password in the form the game's Qryptor.Decrypt reads ("cipher;iv"); the start
		/// program sets it to the game's own Qryptor, which holds the key.
		/// </summary>
		public static Func<string, string> Decrypt;

		/// <summary>Hourglasses a new account starts with, as the join reward popup announces.</summary>
		const int JOIN_REWARD = 30;
		const int SUCCESS = 1, INVALID = 0, EXISTING_EMAIL = 3, INVALID_EMAIL = 4, INVALID_PASSWORD = 5;

		class Account
		{
			public string UserId, Email, Salt, PasswordHash, SessionId, IdentityId;
			public bool IsGuest;
			public int Banned, UnbanChecked;
		}

		static readonly object sync = new object();
		static readonly JsonSerializerOptions options = new JsonSerializerOptions { IncludeFields = true, WriteIndented = true };
		/// <summary>Sign-in tokens issued to Cognito, by token, with the identity each names.</summary>
		static readonly Dictionary<string, string> issuedTokens = new Dictionary<string, string>();

		internal static Reply Handle(string host, string path, IDictionary<string, string> form)
		{
			lock (sync)
			{
				if (host == INFO_HOST && path == "/info/time" && form == null)
					return Reply.Json(Serialize(new Dictionary<string, object> { { "utc_now", DateTimeOffset.UtcNow.ToUnixTimeMilliseconds() / 1000.0 } }));
				if (form == null)
					return Reply.Failed(405, "Method Not Allowed");

				List<Account> accounts = Load();
				Func<List<Account>, IDictionary<string, string>, string> endpoint = Endpoint(host, path);
				if (endpoint == null)
					return Reply.Failed(404, "Not Found");

				string reply = endpoint(accounts, form);
				DataFolder.WriteAllText(DataFolder.Get("accounts.json"), JsonSerializer.Serialize(accounts, options));
				return Reply.Json(reply);
			}
		}

		static Func<List<Account>, IDictionary<string, string>, string> Endpoint(string host, string path)
		{
			if (host == INFO_HOST)
			{
				if (path == "/account/ban") return Ban;
				if (path == "/account/unban") return Unban;
				return null;
			}
			switch (path)
			{
				case "/login": return Login;
				case "/login/auto": return AutoLogin;
				case "/register": return Register;
				case "/account/password/forgot": return (accounts, form) => Code(Find(accounts, Field(form, "email")) != null ? SUCCESS : INVALID);
				case "/account/email/update": return EmailUpdate;
				case "/account/password/update": return PasswordUpdate;
				case "/account/guest/update": return GuestUpdate;
				case "/account/delete": return Delete;
				case "/session/refresh": return SessionRefresh;
				default: return null;
			}
		}

		static string Login(List<Account> accounts, IDictionary<string, string> form)
		{
			Account account = Authenticate(accounts, form);
			if (account == null)
				return Code(INVALID);
			account.SessionId = NewSecret();
			return LoginReply(account);
		}

		static string AutoLogin(List<Account> accounts, IDictionary<string, string> form)
		{
			Account account = Find(accounts, Field(form, "email"));
			if (account == null || account.SessionId == null || account.SessionId != Field(form, "session_id"))
				return Code(INVALID);
			return LoginReply(account);
		}

		static string Register(List<Account> accounts, IDictionary<string, string> form)
		{
			string email = Field(form, "email");
			string password = Plain(Field(form, "password"));
			int check = CheckNew(accounts, email, password);
			if (check != SUCCESS)
				return Code(check);

			Account account = new Account
			{
				UserId = Guid.NewGuid().ToString("N"),
				Email = email,
				IsGuest = Field(form, "is_guest") == "1",
				IdentityId = "us-east-1:" + Guid.NewGuid().ToString()
			};
			SetPassword(account, password);
			accounts.Add(account);
			DynamoStore.Update("User", "ID", account.UserId, NewUserItem(account), null);
			return Serialize(new Dictionary<string, object> { { "code", SUCCESS }, { "fhg", JOIN_REWARD } });
		}

		static string EmailUpdate(List<Account> accounts, IDictionary<string, string> form)
		{
			Account account = Authenticate(accounts, form);
			if (account == null)
				return Code(INVALID);
			string newEmail = Field(form, "new_email");
			if (!IsValidEmail(newEmail))
				return Code(INVALID_EMAIL);
			if (Find(accounts, newEmail) != null)
				return Code(EXISTING_EMAIL);
			SetEmail(account, newEmail);
			return Code(SUCCESS);
		}

		static string PasswordUpdate(List<Account> accounts, IDictionary<string, string> form)
		{
			Account account = Authenticate(accounts, form);
			if (account == null)
				return Code(INVALID);
			string newPassword = Plain(Field(form, "new_password"));
			if (!IsValidPassword(newPassword))
				return Code(INVALID_PASSWORD);
			SetPassword(account, newPassword);
			return Code(SUCCESS);
		}

		static string GuestUpdate(List<Account> accounts, IDictionary<string, string> form)
		{
			Account account = Authenticate(accounts, form);
			if (account == null)
				return Code(INVALID);
			string newPassword = Plain(Field(form, "new_password"));
			int check = CheckNew(accounts, Field(form, "new_email"), newPassword);
			if (check != SUCCESS)
				return Code(check);
			SetEmail(account, Field(form, "new_email"));
			SetPassword(account, newPassword);
			account.IsGuest = false;
			return Code(SUCCESS);
		}

		static string Delete(List<Account> accounts, IDictionary<string, string> form)
		{
			Account account = Authenticate(accounts, form);
			if (account == null)
				return Code(INVALID);
			accounts.Remove(account);
			return Code(SUCCESS);
		}

		static string SessionRefresh(List<Account> accounts, IDictionary<string, string> form)
		{
			Account account = accounts.Find(a => a.UserId == Field(form, "user_id"));
			if (account == null)
				return Code(INVALID);
			return Serialize(new Dictionary<string, object> { { "code", SUCCESS }, { "identity_id", account.IdentityId }, { "token", Issue(account) } });
		}

		static string Ban(List<Account> accounts, IDictionary<string, string> form)
		{
			Account account = Find(accounts, Field(form, "email"));
			if (account == null || account.SessionId == null || account.SessionId != Field(form, "session_id"))
				return Code(INVALID);
			account.Banned = 1;
			return Code(SUCCESS);
		}

		/// <summary>
		/// Lifts a ban; with compensation enabled, adds one hourglass for each whole day since the
		/// last chat room timestamp (Unix seconds) to the account's User item.
		/// </summary>
		static string Unban(List<Account> accounts, IDictionary<string, string> form)
		{
			Account account = accounts.Find(a => a.UserId == Field(form, "user_id"));
			if (account == null)
				return Code(INVALID);
			account.Banned = 0;
			account.UnbanChecked++;

			int compensation = 0;
			long lastTimestamp;
			if (Field(form, "enabled_compensation") == "1" && long.TryParse(Field(form, "last_timestamp"), out lastTimestamp) && lastTimestamp > 0)
				compensation = (int)Math.Max(0, (DateTimeOffset.UtcNow.ToUnixTimeSeconds() - lastTimestamp) / 86400);
			if (compensation > 0)
			{
				Dictionary<string, AttributeValue> user = DynamoStore.Get("User", account.UserId);
				int hourglass = user != null && user.ContainsKey("Hourglass") ? int.Parse(user["Hourglass"].N) : 0;
				DynamoStore.Update("User", "ID", account.UserId, new Dictionary<string, AttributeValue> { { "Hourglass", new AttributeValue { N = (hourglass + compensation).ToString() } } }, null);
			}
			return Serialize(new Dictionary<string, object> { { "code", SUCCESS }, { "compensation", compensation } });
		}

		/// <summary>True when the token was issued by this service for the identity.</summary>
		internal static bool IsIssued(string identityId, string token)
		{
			lock (sync)
			{
				string issuedTo;
				return token != null && issuedTokens.TryGetValue(token, out issuedTo) && issuedTo == identityId;
			}
		}

		static string LoginReply(Account account)
		{
			return Serialize(new Dictionary<string, object>
			{
				{ "code", SUCCESS }, { "user_id", account.UserId }, { "token", Issue(account) },
				{ "session_id", account.SessionId }, { "fhg", 0 }, { "banned", account.Banned },
				{ "unban_checked", account.UnbanChecked }, { "update", 0 }
			});
		}

		static string Issue(Account account)
		{
			string token = NewSecret();
			issuedTokens[token] = account.IdentityId;
			return token;
		}

		/// <summary>
		/// The new account's User item: its id, email and join reward, and the progress flag strings
		/// (one digit per route H, G, S, Y, J, per secret episode, or per bad-ending segment); the
		/// name and time zone stay unset until the player gives them.
		/// </summary>
		static Dictionary<string, AttributeValue> NewUserItem(Account account)
		{
			Dictionary<string, AttributeValue> item = new Dictionary<string, AttributeValue>();
			item["ID"] = new AttributeValue { S = account.UserId };
			item["Email"] = new AttributeValue { S = account.Email };
			item["Hourglass"] = new AttributeValue { N = JOIN_REWARD.ToString() };
			item["RC"] = new AttributeValue { S = "00000" };
			item["NRC"] = new AttributeValue { S = "00000" };
			item["BRC"] = new AttributeValue { S = "00/00000/00000/00000/00000/00000" };
			item["AE"] = new AttributeValue { S = "00000" };
			item["S1E"] = new AttributeValue { S = "0000000" };
			item["S2E"] = new AttributeValue { S = "0000000" };
			item["CT"] = new AttributeValue { S = "00000" };
			item["CT_COUNT"] = new AttributeValue { S = "0/0/0/0/0" };
			return item;
		}

		static void SetEmail(Account account, string email)
		{
			account.Email = email;
			DynamoStore.Update("User", "ID", account.UserId, new Dictionary<string, AttributeValue> { { "Email", new AttributeValue { S = email } } }, null);
		}

		/// <summary>Register's checks: the email's form, the password's 8 to 32 characters, then a free email.</summary>
		static int CheckNew(List<Account> accounts, string email, string password)
		{
			if (!IsValidEmail(email))
				return INVALID_EMAIL;
			if (!IsValidPassword(password))
				return INVALID_PASSWORD;
			if (Find(accounts, email) != null)
				return EXISTING_EMAIL;
			return SUCCESS;
		}

		static bool IsValidEmail(string email)
		{
			return email != null && Regex.IsMatch(email, @"^[^@\s]+@[^@\s]+\.[^@\s]+$");
		}

		static bool IsValidPassword(string password)
		{
			return password != null && password.Length >= 8 && password.Length <= 32;
		}

		static Account Authenticate(List<Account> accounts, IDictionary<string, string> form)
		{
			Account account = Find(accounts, Field(form, "email"));
			string password = Plain(Field(form, "password"));
			if (account == null || password == null || Hash(password, account.Salt) != account.PasswordHash)
				return null;
			return account;
		}

		/// <summary>The password from the form's "iv;cipher", or null when it does not decrypt.</summary>
		static string Plain(string encrypted)
		{
			if (Decrypt == null)
				throw new InvalidOperationException("AccountService.Decrypt is not set");
			string[] parts = encrypted == null ? new string[0] : encrypted.Split(';');
			if (parts.Length != 2)
				return null;
			try
			{
				return Decrypt(parts[1] + ";" + parts[0]);
			}
			catch (FormatException)
			{
				return null;
			}
			catch (CryptographicException)
			{
				return null;
			}
		}

		static void SetPassword(Account account, string password)
		{
			account.Salt = Convert.ToBase64String(RandomNumberGenerator.GetBytes(16));
			account.PasswordHash = Hash(password, account.Salt);
		}

		static string Hash(string password, string salt)
		{
			return Convert.ToBase64String(Rfc2898DeriveBytes.Pbkdf2(Encoding.UTF8.GetBytes(password), Convert.FromBase64String(salt), 10000, HashAlgorithmName.SHA256, 32));
		}

		static Account Find(List<Account> accounts, string email)
		{
			return email == null ? null : accounts.Find(a => string.Equals(a.Email, email, StringComparison.OrdinalIgnoreCase));
		}

		static List<Account> Load()
		{
			string path = DataFolder.Get("accounts.json");
			return File.Exists(path) ? JsonSerializer.Deserialize<List<Account>>(File.ReadAllText(path), options) : new List<Account>();
		}

		static string Field(IDictionary<string, string> form, string name)
		{
			string value;
			return form.TryGetValue(name, out value) ? value : null;
		}

		static string NewSecret()
		{
			return Convert.ToHexString(RandomNumberGenerator.GetBytes(16)).ToLowerInvariant();
		}

		static string Code(int code)
		{
			return Serialize(new Dictionary<string, object> { { "code", code } });
		}

		static string Serialize(Dictionary<string, object> reply)
		{
			return JsonSerializer.Serialize(reply);
		}
	}
}
