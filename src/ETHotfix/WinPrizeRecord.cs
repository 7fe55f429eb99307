// One entry of L2C_QueryWinPrizeRecord; no member of it is read.
using Google.Protobuf;

namespace ETHotfix
{
	public class WinPrizeRecord : Google.Protobuf.IMessage
	{
		private static readonly MessageParser<WinPrizeRecord> _parser = new MessageParser<WinPrizeRecord>(() => (WinPrizeRecord)MessagePool.Instance.Fetch(typeof(WinPrizeRecord)));
		public static MessageParser<WinPrizeRecord> Parser { get { return _parser; } }

		public void WriteTo(CodedOutputStream output) { }

		public int CalculateSize() { return 0; }

		/// <summary>
		/// Each tag is read and its field skipped until the input ends, so any record bytes are
		/// consumed and dropped; since WriteTo writes nothing, CalculateSize returns 0.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			while (input.ReadTag() != 0) input.SkipLastField();
		}
	}
}
