/*
 * Adds buffer sizing, a match search that fills a distances array, and skipping to the input
 * window.
 */
namespace SevenZip.Compression.LZ
{
	internal interface IMatchFinder : IInWindowStream
	{
		void Create(uint historySize, uint keepAddBufferBefore, uint matchMaxLen, uint keepAddBufferAfter);

		uint GetMatches(uint[] distances);

		void Skip(uint num);
	}
}
