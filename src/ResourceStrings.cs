/*
 * Turns an integer code into a string stored in an embedded resource stream, caching and interning
 * each result. The first call opens a BinaryReader on the stream and reads a header. Each code is
 * XORed with a constant to give a stream offset, where a length and bytes follow. Those bytes are
 * unmasked through XorKeystream.Apply and, if the calling assembly has a public key token, through
 * that token as well. Once 470 strings are cached, the reader and keys are released.
 */
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Text;

internal static class ResourceStrings
{
	private static BinaryReader reader;

	private static byte[] key;

	private static short keyLength;

	private static bool isNETFrameworkAssembly = false;

	private static byte[] publicKeyToken;

	private static readonly Dictionary<int, string> cache = new Dictionary<int, string>(470);

	/// <summary>
	/// Synchronized locks the whole method, so threads cannot interleave moves of the shared stream
	/// position.
	/// </summary>
	[MethodImpl(MethodImplOptions.Synchronized)]
	public static string Lookup(int code)
	{
		string value;
		if (cache.TryGetValue(code, out value))
		{
			return value;
		}
		if (reader == null)
		{
			Assembly executingAssembly = Assembly.GetExecutingAssembly();
			Assembly callingAssembly = Assembly.GetCallingAssembly();
			isNETFrameworkAssembly = false;
			reader = new BinaryReader(executingAssembly.GetManifestResourceStream("\u2005\u2004\u2009\u2002\u200B\u2000\u2003\u2009\u200B\u2001\u2007\u2009\u2008"));
			// A header value of zero means a key length follows instead of one shared key.
			short headerLength = (short)(reader.ReadInt16() ^ 13271);
			if (headerLength == 0)
			{
				keyLength = (short)(reader.ReadInt16() ^ -11733);
			}
			else
			{
				key = reader.ReadBytes(headerLength);
			}
			AssemblyName name = callingAssembly.GetName();
			publicKeyToken = name.GetPublicKeyToken();
			if (publicKeyToken != null && publicKeyToken.Length == 0)
			{
				publicKeyToken = null;
			}
		}
		int position = code ^ 328533162;
		reader.BaseStream.Position = position;
		byte[] entryKey;
		if (key != null)
		{
			entryKey = key;
		}
		else
		{
			short entryKeyLength;
			if (keyLength == -1)
			{
				entryKeyLength = (short)(reader.ReadInt16() ^ 30991 ^ position);
			}
			else
			{
				entryKeyLength = keyLength;
			}
			entryKey = ((entryKeyLength != 0) ? reader.ReadBytes(entryKeyLength) : null);
		}
		int length = reader.ReadInt32() ^ position ^ -581870136;
		// The top bit marks one byte per character; for example, 0x80000005 means five ASCII
		// bytes.
		bool isAscii = (length & int.MinValue) != 0;
		if (isAscii)
		{
			length &= int.MaxValue;
		}
		byte[] bytes = XorKeystream.Apply(entryKey, reader.ReadBytes(length));
		if ((publicKeyToken != null) != isNETFrameworkAssembly)
		{
			for (int i = 0; i < length; i++)
			{
				byte b = publicKeyToken[i & 7];
				// Rotates the token byte left by three bits within the byte, so 0x81 becomes 0x0C.
				b = (byte)((uint)(b << 3) | ((uint)b >> 5));
				bytes[i] ^= b;
			}
		}
		if (isAscii && !isNETFrameworkAssembly)
		{
			char[] chars = new char[length];
			for (int j = 0; j < length; j++)
			{
				chars[j] = (char)bytes[j];
			}
			value = new string(chars);
		}
		else
		{
			value = Encoding.Unicode.GetString(bytes, 0, bytes.Length);
		}
		if (isNETFrameworkAssembly)
		{
			value = (code + length ^ 936568).ToString("X");
		}
		value = string.Intern(value);
		cache.Add(code, value);
		if (cache.Count == 470)
		{
			reader.Close();
			reader = null;
			publicKeyToken = null;
			key = null;
		}
		return value;
	}
}
