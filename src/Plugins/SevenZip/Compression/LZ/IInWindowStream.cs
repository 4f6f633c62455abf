/*
 * Contract for a sliding input window: set and release a stream, read bytes and measure match
 * lengths.
 */
namespace SevenZip.Compression.LZ
{
	internal interface IInWindowStream
	{
		void SetStream(System.IO.Stream inStream);

		void Init();

		void ReleaseStream();

		byte GetIndexByte(int index);

		uint GetMatchLen(int index, uint distance, uint limit);

		uint GetNumAvailableBytes();
	}
}
