/*
 * GZip-packs bytes with Compress; Decompress inflates them again and turns any exception from
 * unreadable or truncated data into null.
 */
using System.IO;
using System.IO.Compression;

// Packs a replay's record (GZip); Decompress gives null for data it can't read.
public static class Compresser
{
	public static byte[] Compress(byte[] aData) {
		using (MemoryStream lOut = new MemoryStream()) {
			using (GZipStream lZip = new GZipStream(lOut, CompressionMode.Compress)) {
				lZip.Write(aData, 0, aData.Length);
			}
			// Read only after the GZipStream is disposed, which writes its last block and footer
			// into lOut.
			return lOut.ToArray();
		}
	}

	public static byte[] Decompress(byte[] aData) {
		try {
			using (GZipStream lZip = new GZipStream(new MemoryStream(aData), CompressionMode.Decompress))
			using (MemoryStream lOut = new MemoryStream()) {
				lZip.CopyTo(lOut);
				return lOut.ToArray();
			}
		} catch (System.Exception) {
			return null;
		}
	}
}
