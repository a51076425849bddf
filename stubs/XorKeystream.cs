/*
 * Stand-in for the keystream that unmasks the hidden string table read by ResourceStrings.Lookup.
 * The real keystream is not part of this source; this one hands back the bytes it is given, and
 * the stand-in table (HiddenStrings.targets) holds only empty entries, so every hidden string
 * reads as "".
 */
internal static class XorKeystream
{
	public static byte[] Apply(byte[] key, byte[] data)
	{
		return data;
	}
}
