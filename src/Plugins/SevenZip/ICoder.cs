namespace SevenZip
{
	/// <summary>
	/// Callback that receives input and output sizes during coding.
	/// </summary>
	public interface ICodeProgress
	{
		void SetProgress(long inSize, long outSize);
	};

	/// <summary>
	/// Provides the fields that represent properties idenitifiers for compressing.
	/// </summary>

	public enum CoderPropID
	{
		/// <summary>
		/// DefaultProp is pinned to 0 and the rest count up from it, so inserting a member shifts
		/// every later ID.
		/// </summary>
		DefaultProp = 0,
		DictionarySize,
		UsedMemorySize,
		Order,
		BlockSize,
		PosStateBits,
		LitContextBits,
		LitPosBits,
		NumFastBytes,
		MatchFinder,
		MatchFinderCycles,
		NumPasses,
		Algorithm,
		NumThreads,
		EndMarker
	};

	/// <summary>
	/// The ICoder interface
	/// </summary>
	public interface ICoder
	{
		/// <summary>
		/// Codes streams.
		/// </summary>
		/// <param name="inStream">input Stream.</param>
		/// <param name="outStream">output Stream.</param>
		/// <param name="inSize">input Size. -1 if unknown.</param>
		/// <param name="outSize">output Size. -1 if unknown.</param>
		/// <param name="progress">callback progress reference.</param>
		void Code(System.IO.Stream inStream, System.IO.Stream outStream,
			long inSize, long outSize, ICodeProgress progress);
	};

	/// <summary>
	/// Provides the fields that represent coding properties 
	/// </summary>
	public interface ISetCoderProperties
	{
		/// <summary>
		/// propIDs and properties pair up by index, so both arrays must be the same length.
		/// </summary>
		void SetCoderProperties(CoderPropID[] propIDs, object[] properties);
	};

	/// <summary>
	/// Provides the fields that represent coding for encoding
	/// </summary>
	public interface IWriteCoderProperties
	{
		void WriteCoderProperties(System.IO.Stream outStream);
	}

	/// <summary>
	/// Provides the fields that represent coding for decoding
	/// </summary>
	public interface ISetDecoderProperties
	{
		void SetDecoderProperties(byte[] properties);
	}
}
