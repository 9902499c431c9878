/*
 * Provides hex encoding, MD5 digests of ASCII text, and RC2-CBC encryption of strings to lowercase
 * hex and back. Both RC2 methods derive the same key and IV from the key string through
 * CreateAndPrepareRC2. Text encrypted with a key string therefore decrypts only with that same key
 * string. Both RC2 methods return an empty string instead of throwing on failure.
 */
using System;
using System.IO;
using System.Text;
using System.Globalization;
using System.Security.Cryptography;

namespace ZaldeRia.Helpers
{
	public sealed class Crypter
	{
		// Make methods
		public static string ToHexString(byte[] bta)
		{
			return ToHexString(bta, 0, bta.Length);
		}

		public static string ToHexString(byte[] bta, int istart, int ilength)
		{
			StringBuilder strbld = new StringBuilder(ilength * 2);
			for (int i = istart; i < istart + ilength; i++)
				strbld.Append(bta[i].ToString("x2"));
			return strbld.ToString();
		}

		public static byte[] FromHexString(string shexstr)
		{
			shexstr = shexstr.Trim();
			// Expects an even number of digits; an odd trailing digit makes Substring throw.
			byte[] bta = new byte[shexstr.Length / 2];
			for (int i = 0; i < shexstr.Length; i += 2)
				bta[i / 2] = Byte.Parse(shexstr.Substring(i, 2), NumberStyles.AllowHexSpecifier);
			
			return bta;
		}

		//**********************
		// ComputeMD5
		//**********************
		public static byte[] ComputeMD5(string shash)
		{
			// ASCII encoding replaces non-ASCII characters, so strings that differ only in such
			// characters hash alike.
			return	(new MD5CryptoServiceProvider()).
					ComputeHash(Encoding.ASCII.GetBytes(shash));
		}

		//**********************
		// ComputeMD5Digest
		//**********************
		public static string ComputeMD5Digest(string shash)
		{
			return ToHexString(ComputeMD5(shash));
		}

		private static RC2 CreateAndPrepareRC2(string skey)
		{
			RC2	rc2 = RC2.Create();
			rc2.Mode			= CipherMode.CBC;
			int		iBlockSize	= rc2.BlockSize / 8;
			int		iMaxKeySize = rc2.LegalKeySizes[0].MaxSize / 8;
			byte[]	iv			= new byte[iBlockSize];
			byte[]	key			= new byte[iMaxKeySize];
			// The IV is a fixed pattern of the byte index and is the same on each call, so equal
			// plaintexts under the same key give equal ciphertexts.
			for (int i = 0; i < iBlockSize; i++)
				iv[i] = (byte)(i % 69);
			byte[]	mdtmp		= ComputeMD5(skey);
			// The MD5 digest is repeated to fill the largest legal key size; for a 16-byte key the
			// 16 digest bytes are used once.
			for (int i = 0; i < iMaxKeySize; i++)
				key[i] = mdtmp[i % mdtmp.Length];
			rc2.IV				= iv;
			rc2.Key				= key;
			return rc2;
		}

		public static string RC2Encrypt(string sdata, string skey)
		{
			StringBuilder		strbld = null;
			MemoryStream		ms	   = null;
			CryptoStream		cs	   = null;
			StreamWriter		sw	   = null;
			try
			{
				RC2 rc2			= CreateAndPrepareRC2(skey);
				ms				= new MemoryStream();
				cs				= new CryptoStream(ms, rc2.CreateEncryptor(), CryptoStreamMode.Write);
				sw				= new StreamWriter(cs);
				sw.Write(sdata);
				sw.Flush();
				cs.FlushFinalBlock();

				strbld			= new StringBuilder((int)ms.Length * 2);
				// GetBuffer can return a buffer longer than the written data, so the loop stops at
				// ms.Length.
				byte[] msbuf	= ms.GetBuffer();
				for (int i = 0; i < ms.Length; i++)
					strbld.Append(msbuf[i].ToString("x2"));
			}
			catch(Exception)
			{
				strbld = null;
			}
			finally
			{
				// Closing the outermost wrapper that was created also closes the streams beneath
				// it, so only one Close is made.
				if (sw != null)
					sw.Close();
				else if (cs != null)
					cs.Close();
				else if (ms != null)
					ms.Close();
			}
			return strbld==null ? string.Empty : strbld.ToString();
		}

		//**********************
		// RC2Decrypt
		//**********************
		public static string RC2Decrypt(string sdata, string skey)
		{
			string			result = string.Empty;
			MemoryStream	ms	= null;
			CryptoStream	cs	= null;
			StreamReader	sr	= null;
			try
			{
				RC2 rc2			= CreateAndPrepareRC2(skey);
				byte[] cipher	= new byte[sdata.Length / 2];
				for (int i = 0; i < sdata.Length; i += 2)
					cipher[i / 2] = Byte.Parse(sdata.Substring(i, 2), NumberStyles.AllowHexSpecifier);
				ms				= new MemoryStream(cipher);
				cs				= new CryptoStream(ms, rc2.CreateDecryptor(), CryptoStreamMode.Read);
				sr				= new StreamReader(cs);
				result			= sr.ReadToEnd();
			}
			catch(Exception)
			{
				result = string.Empty;
			}
			finally
			{
				if (sr != null)
					sr.Close();
				else if (cs != null)
					cs.Close();
				else if (ms != null)
					ms.Close();
			}
			return result;
		}
	}
}
