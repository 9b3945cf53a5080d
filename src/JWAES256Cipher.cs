/*
 * Encrypts and decrypts strings with AES-256 in CBC mode with PKCS7 padding, using one fixed UTF-8
 * key and a fixed 16-byte IV. Text goes through UTF-8 bytes, and ciphertext travels as Base64.
 * GALLERIO encrypts each request body and decrypts each reply with these methods, so the server
 * has to use the same key, IV, mode and padding.
 */
using UnityEngine;
using System;
using System.IO;
using System.Text;
using System.Security.Cryptography;

public class JWAES256Cipher {

	private static string key = "YOUR_32_BYTE_AES_KEY_PLACEHOLDER";
	
	public static string AES_encrypt(string data){
		RijndaelManaged myRijndaelManaged = new RijndaelManaged ();
		
		myRijndaelManaged.KeySize = 256;
		myRijndaelManaged.BlockSize = 128;
		myRijndaelManaged.Mode = CipherMode.CBC;
		myRijndaelManaged.Padding = PaddingMode.PKCS7;
		// The key length comes from the string's UTF-8 bytes, and only 32 bytes keeps the 256-bit
		// size set above.
		myRijndaelManaged.Key = Encoding.UTF8.GetBytes (key);
		myRijndaelManaged.IV = new byte[ 16 ];

		ICryptoTransform encryptor = myRijndaelManaged.CreateEncryptor(myRijndaelManaged.Key,myRijndaelManaged.IV);
		byte[] encrypted = null;

		using (MemoryStream ms = new MemoryStream ())
		{
			// The CryptoStream must be disposed before ms.ToArray so that the final padded block
			// is flushed into ms.
			using (CryptoStream cs = new CryptoStream (ms, encryptor, CryptoStreamMode.Write))
			{
				byte[] inchar = Encoding.UTF8.GetBytes( data );
				cs.Write (inchar, 0, inchar.Length);
			}
			
			encrypted = ms.ToArray();
		}
		
		string returnstr = System.Convert.ToBase64String( encrypted );
		
		return returnstr;
	}
	
	public static string AES_decrypt(string data) {
		RijndaelManaged myRijndaelManaged = new RijndaelManaged ();

		myRijndaelManaged.KeySize = 256;
		myRijndaelManaged.BlockSize = 128;
		myRijndaelManaged.Mode = CipherMode.CBC;
		myRijndaelManaged.Padding = PaddingMode.PKCS7;
		myRijndaelManaged.Key = Encoding.UTF8.GetBytes (key);
		myRijndaelManaged.IV = new byte[ 16 ];
		
		ICryptoTransform decryptor = myRijndaelManaged.CreateDecryptor ();
		byte[] encrypted = null;
		
		using (MemoryStream ms = new MemoryStream ())
		{
			using (CryptoStream cs = new CryptoStream (ms, decryptor, CryptoStreamMode.Write))
			{
				byte[] inchar = System.Convert.FromBase64String( data );
				cs.Write (inchar, 0, inchar.Length);
			}
			
			encrypted = ms.ToArray();
		}



		string returnstr = Encoding.UTF8.GetString(encrypted);

		return returnstr;
	}
}
