/*
 * Encrypts and decrypts strings with RijndaelManaged, using a key decoded from Base64 in
 * Constants.ENCRYPT.KEY. Encrypt generates a fresh IV on every call, stores it as Base64 in the IV
 * property, and returns only the Base64 ciphertext. Decrypt takes a single string holding Base64
 * ciphertext and Base64 IV joined by ';'. Text passes through StreamWriter and StreamReader with
 * their default UTF-8 encoding.
 */
using System;
using System.IO;
using System.Security.Cryptography;
using Mystic.Config;
using UnityEngine;

namespace Mystic.Qrypt {
	public class Qryptor {
		public Qryptor() {

		}

		/// <summary>
		/// Overwritten by each Encrypt call, so it must be read before encrypting again.
		/// </summary>
		public string IV { get; private set; }

		public string Encrypt(string text) {
			string cipherText;
			using (RijndaelManaged rm = new RijndaelManaged()) {
				rm.GenerateIV ();

				IV = Convert.ToBase64String (rm.IV);
				byte[] key = Convert.FromBase64String(Constants.ENCRYPT.KEY);
				cipherText = EncryptData (text, key, rm.IV);
			}
			return cipherText;
		}

		public string Decrypt(string text) {
			// Expects "ciphertext;iv". Input without ';' has no components[1] and throws.
			string[] components = text.Split (';');
			byte[] cipherText = Convert.FromBase64String(components[0]);
			byte[] key = Convert.FromBase64String(Constants.ENCRYPT.KEY);
			byte[] iv = Convert.FromBase64String(components[1]);
			return DecryptData (cipherText, key, iv);
		}

		private string EncryptData(string plainText, byte[] key, byte[] iv) {
			byte[] cipherText;
			using (RijndaelManaged rm = new RijndaelManaged()) {
				rm.Key = key;
				rm.IV = iv;
				// Default RijndaelManaged settings apply: 128-bit block, CBC mode, PKCS7 padding.
				ICryptoTransform encryptor = rm.CreateEncryptor(rm.Key, rm.IV);

				// Create the streams used for encryption
				using (MemoryStream msEncrypt = new MemoryStream ()) {
					using (CryptoStream csEncrypt = new CryptoStream (msEncrypt, encryptor, CryptoStreamMode.Write)) {
						// Disposing the writer flushes and closes the CryptoStream, writing the
						// final padded block. That is why ToArray comes after this block.
						using (StreamWriter sw = new StreamWriter (csEncrypt)) {
							sw.Write (plainText);
						}
						cipherText = msEncrypt.ToArray ();
					}
				}
			}
			return Convert.ToBase64String(cipherText);
		}

		private string DecryptData(byte[] cipherText, byte[] key, byte[] iv) {
			string plainText;
			using (RijndaelManaged rm = new RijndaelManaged()) {
				rm.Key = key;
				rm.IV = iv;
				ICryptoTransform decryptor = rm.CreateDecryptor(rm.Key, rm.IV);

				using (MemoryStream msDecrypt = new MemoryStream (cipherText)) {
					using (CryptoStream csDecrypt = new CryptoStream (msDecrypt, decryptor, CryptoStreamMode.Read)) {
						using (StreamReader srDecrypt = new StreamReader (csDecrypt)) {
							plainText = srDecrypt.ReadToEnd ();
						}
					}
				}
			}
			return plainText;
		}
	}
}
