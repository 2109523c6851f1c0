/*
 * Encrypts strings with AES-256 in CBC mode with PKCS7 padding and decrypts them back, through the
 * shared singleton instance. AES_encrypt turns UTF-8 text into Base64 ciphertext and AES_decrypt
 * reverses this, so both methods must use the same key, IV, mode and padding for a round trip to
 * return the input.
 */
using System;
using UnityEngine;
using System.Linq;
using System.Text;
using System.Security.Cryptography;
using System.IO;

public class AES256Cipher : ClassSingleton<AES256Cipher>
{
	public string AES_encrypt(string Input)
	{
    	RijndaelManaged aes = new RijndaelManaged();
    	aes.KeySize = 256;
    	aes.BlockSize = 128;
    	aes.Mode = CipherMode.CBC;
    	aes.Padding = PaddingMode.PKCS7;
    	aes.Key = System.Text.Encoding.UTF8.GetBytes(XMLSecurityKey);
    	aes.IV = new byte[16];   
		
		var encrypt = aes.CreateEncryptor(aes.Key, aes.IV);
		byte[] xBuff = null;
    	using (var ms = new MemoryStream())
    	{
    	    using (var cs = new CryptoStream(ms, encrypt, CryptoStreamMode.Write))
    	    {
    	        byte[] xXml = Encoding.UTF8.GetBytes(Input);
    	        cs.Write(xXml, 0, xXml.Length);
    	    }
		
    	    // Read only after the CryptoStream is disposed, because disposing writes the final
    	    // padded block; reading earlier would lose it.
    	    xBuff = ms.ToArray();
    	}
		
    	String Output = Convert.ToBase64String(xBuff);
    	return Output;
	}
	
	public string AES_decrypt(string Input)
	{
    	RijndaelManaged aes = new RijndaelManaged();
    	aes.KeySize = 256;
    	aes.BlockSize = 128;
    	aes.Mode = CipherMode.CBC;
    	aes.Padding = PaddingMode.PKCS7;
    	aes.Key = System.Text.Encoding.UTF8.GetBytes(XMLSecurityKey);
    	aes.IV = new byte[16];   
		
		var decrypt = aes.CreateDecryptor();
		byte[] xBuff = null;
		
    	using (var ms = new MemoryStream())
    	{
    	    using (var cs = new CryptoStream(ms, decrypt, CryptoStreamMode.Write))
    	    {
    	        // Input must be Base64 such as AES_encrypt returns; FromBase64String throws
    	        // FormatException otherwise, and a wrong key or altered data fails at padding
    	        // removal.
    	        byte[] xXml = Convert.FromBase64String(Input);
    	        cs.Write(xXml, 0, xXml.Length);
    	    }
		
    	    xBuff = ms.ToArray();
    	}
		
    	String Output = Encoding.UTF8.GetString(xBuff);
    	return Output;
	}
	
	/// <summary>
	/// Must encode to exactly 32 UTF-8 bytes to match KeySize 256.
	/// </summary>
	static string XMLSecurityKey = "YOUR_32_CHARACTER_AES_KEY_HERE!!";
}
