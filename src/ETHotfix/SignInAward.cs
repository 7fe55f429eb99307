// Sign-in list entries, the sign-in state and match room entries; no member of them is read.
using Google.Protobuf;

namespace ETHotfix
{
	[ETModel.Message(CommonModelOpcode.SignInAward)]
	public class SignInAward : Google.Protobuf.IMessage
	{
		private static readonly MessageParser<SignInAward> _parser = new MessageParser<SignInAward>(() => (SignInAward)MessagePool.Instance.Fetch(typeof(SignInAward)));
		public static MessageParser<SignInAward> Parser { get { return _parser; } }

		/// <summary>
		/// Nothing is written, so a SignInAward serializes to zero bytes; CalculateSize returns 0
		/// to match.
		/// </summary>
		public void WriteTo(CodedOutputStream output) { }

		public int CalculateSize() { return 0; }

		/// <summary>
		/// Every tag is read and its field skipped until ReadTag returns 0, so the whole payload is
		/// consumed and no value is kept.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			while (input.ReadTag() != 0) input.SkipLastField();
		}
	}

	[ETModel.Message(CommonModelOpcode.UserSingInState)]
	public class UserSingInState : Google.Protobuf.IMessage
	{
		/// <summary>
		/// Parsed from MessagePool like SignInAward, with the same empty write and skip-all read.
		/// </summary>
		private static readonly MessageParser<UserSingInState> _parser = new MessageParser<UserSingInState>(() => (UserSingInState)MessagePool.Instance.Fetch(typeof(UserSingInState)));
		public static MessageParser<UserSingInState> Parser { get { return _parser; } }

		public void WriteTo(CodedOutputStream output) { }

		public int CalculateSize() { return 0; }

		public void MergeFrom(CodedInputStream input)
		{
			while (input.ReadTag() != 0) input.SkipLastField();
		}
	}

	[ETModel.Message(CommonModelOpcode.MatchRoomConfig)]
	public class MatchRoomConfig : Google.Protobuf.IMessage
	{
		/// <summary>
		/// The same shape again: instances come from MessagePool, serialize to zero bytes and
		/// discard every field on parse.
		/// </summary>
		private static readonly MessageParser<MatchRoomConfig> _parser = new MessageParser<MatchRoomConfig>(() => (MatchRoomConfig)MessagePool.Instance.Fetch(typeof(MatchRoomConfig)));
		public static MessageParser<MatchRoomConfig> Parser { get { return _parser; } }

		public void WriteTo(CodedOutputStream output) { }

		public int CalculateSize() { return 0; }

		/// <summary>
		/// Input of any length leaves this object unchanged, since the loop only moves past fields.
		/// </summary>
		public void MergeFrom(CodedInputStream input)
		{
			while (input.ReadTag() != 0) input.SkipLastField();
		}
	}
}
