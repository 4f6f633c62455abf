// CRC-32 (polynomial 0xEDB88320) continued from a seed: over the chars of a text (GetCRC, each
// char as its two bytes) or over bytes (GetCRCL).
public static class CRC
{
	private static uint[] mTable = null;

	private static uint[] GetTable() {
		if (mTable == null) {
			mTable = new uint[256];
			for (uint i = 0; i < 256; i++) {
				uint c = i;
				for (int k = 0; k < 8; k++) {
					c = ((c & 1) != 0) ? (0xEDB88320 ^ (c >> 1)) : (c >> 1);
				}
				mTable[i] = c;
			}
		}
		return mTable;
	}

	private static uint Add(uint aCrc, int aByte) {
		return GetTable()[(aCrc ^ (uint)aByte) & 0xFF] ^ (aCrc >> 8);
	}

	public static int GetCRC(int aCrc, char[] aChars, int aStart, int aLength) {
		uint crc = ~(uint)aCrc;
		for (int i = aStart; i < aStart + aLength; i++) {
			crc = Add(crc, aChars[i] & 0xFF);
			crc = Add(crc, aChars[i] >> 8);
		}
		return (int)~crc;
	}

	public static long GetCRCL(long aCrc, byte[] aData, int aStart, int aLength) {
		uint crc = ~(uint)aCrc;
		for (int i = aStart; i < aStart + aLength; i++) {
			crc = Add(crc, aData[i]);
		}
		return ~crc;
	}
}
