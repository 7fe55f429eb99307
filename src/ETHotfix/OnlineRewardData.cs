// One online reward: Type 1 after Time seconds online today, else after Time full days.
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(CommonModelOpcode.OnlineRewardData)]
	public class OnlineRewardData : Google.Protobuf.IMessage
	{
		private static readonly MessageParser<OnlineRewardData> _parser = new MessageParser<OnlineRewardData>(() => (OnlineRewardData)MessagePool.Instance.Fetch(typeof(OnlineRewardData)));
		public static MessageParser<OnlineRewardData> Parser { get { return _parser; } }

		public int Index { get; set; }
		public int Type { get; set; }
		/// <summary>
		/// Tag 26 is field 3 length-delimited (3 &lt;&lt; 3 | 2); each ItemInfo in Rewards is
		/// written with its own tag.
		/// </summary>
		private static readonly FieldCodec<ItemInfo> _repeated_rewards_codec = FieldCodec.ForMessage(26u, ItemInfo.Parser);
		public RepeatedField<ItemInfo> Rewards { get; set; } = new RepeatedField<ItemInfo>();
		public int Time { get; set; }
		public bool IsGet { get; set; }

		/// <summary>
		/// Fields are written in field-number order, with Rewards between Type and Time; zero
		/// values, false and an empty list are left out.
		/// </summary>
		public void WriteTo(CodedOutputStream output)
		{
			if (Index != 0) { output.WriteRawTag(8); output.WriteInt32(Index); }
			if (Type != 0) { output.WriteRawTag(16); output.WriteInt32(Type); }
			Rewards.WriteTo(output, _repeated_rewards_codec);
			if (Time != 0) { output.WriteRawTag(32); output.WriteInt32(Time); }
			if (IsGet) { output.WriteRawTag(40); output.WriteBool(IsGet); }
		}

		/// <summary>
		/// Matches WriteTo exactly: Index 2, Type 1, Time 3600 and IsGet true give 2 + 2 + 3 + 2 =
		/// 9 bytes before the rewards.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (Index != 0) size += 1 + CodedOutputStream.ComputeInt32Size(Index);
			if (Type != 0) size += 1 + CodedOutputStream.ComputeInt32Size(Type);
			size += Rewards.CalculateSize(_repeated_rewards_codec);
			if (Time != 0) size += 1 + CodedOutputStream.ComputeInt32Size(Time);
			if (IsGet) size += 1 + 1;
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			Index = 0;
			Type = 0;
			// Previous rewards go back to MessagePool before the list is cleared, so a reused
			// instance hands its old entries on instead of keeping them.
			for (int i = 0; i < Rewards.Count; i++) MessagePool.Instance.Recycle(Rewards[i]);
			Rewards.Clear();
			Time = 0;
			IsGet = false;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: Index = input.ReadInt32(); break;
					case 16: Type = input.ReadInt32(); break;
					case 26: Rewards.AddEntriesFrom(input, _repeated_rewards_codec); break;
					case 32: Time = input.ReadInt32(); break;
					case 40: IsGet = input.ReadBool(); break;
					// Unknown tags are skipped, so extra fields in the stream are dropped without
					// error.
					default: input.SkipLastField(); break;
				}
			}
		}
	}
}
