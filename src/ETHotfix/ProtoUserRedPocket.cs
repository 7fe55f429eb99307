// One red pocket of Actor_GetRedPocketProgress: the damage it needs and its reward range.
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(CommonModelOpcode.ProtoUserRedPocket)]
	public class ProtoUserRedPocket : Google.Protobuf.IMessage
	{
		private static readonly MessageParser<ProtoUserRedPocket> _parser = new MessageParser<ProtoUserRedPocket>(() => (ProtoUserRedPocket)MessagePool.Instance.Fetch(typeof(ProtoUserRedPocket)));
		public static MessageParser<ProtoUserRedPocket> Parser { get { return _parser; } }

		public int RedPocketCodition { get; set; }
		/// <summary>
		/// Tag 18 is field 2 with the length-delimited wire type, so RedDiamondRewards is written
		/// packed: one tag, one length, then the varints.
		/// </summary>
		private static readonly FieldCodec<int> _repeated_redDiamondRewards_codec = FieldCodec.ForInt32(18u);
		public RepeatedField<int> RedDiamondRewards { get; set; } = new RepeatedField<int>();

		public void WriteTo(CodedOutputStream output)
		{
			if (RedPocketCodition != 0) { output.WriteRawTag(8); output.WriteInt32(RedPocketCodition); }
			RedDiamondRewards.WriteTo(output, _repeated_redDiamondRewards_codec);
		}

		public int CalculateSize()
		{
			int size = 0;
			if (RedPocketCodition != 0) size += 1 + CodedOutputStream.ComputeInt32Size(RedPocketCodition);
			// RedPocketCodition 1000 and rewards {5, 300} give 1 + 2 bytes for the condition plus
			// 1 + 1 + 3 for the packed list, 8 bytes in all.
			size += RedDiamondRewards.CalculateSize(_repeated_redDiamondRewards_codec);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			RedPocketCodition = 0;
			// The list holds plain ints, so nothing is recycled and it is simply cleared.
			RedDiamondRewards.Clear();
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: RedPocketCodition = input.ReadInt32(); break;
					// Tag 16 is the same field sent unpacked, one varint per tag; both forms go to
					// AddEntriesFrom, which reads either.
					case 16:
					case 18: RedDiamondRewards.AddEntriesFrom(input, _repeated_redDiamondRewards_codec); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}
}
