/*
 * Holds one entry made of DataId, Time and a list of 32-bit integers, and moves it to and from
 * protobuf bytes. DataId and Time are varint fields 1 and 2. The integer list is field 3 and is
 * written packed under one tag. MergeFrom accepts the list either packed or as separate values,
 * and the list is cleared before reading.
 */
using Google.Protobuf;
namespace ETHotfix
{
	[ETModel.Message(22050)]
	public class ParticularMiltary : Google.Protobuf.IMessage
	{
		/// <summary>
		/// Plain ints, so there is nothing to hand back to MessagePool when the list is cleared.
		/// </summary>
		private Google.Protobuf.Collections.RepeatedField<int> getScoreInfos_ = new Google.Protobuf.Collections.RepeatedField<int>();

		private int dataId_;

		private long time_;

		public static Google.Protobuf.MessageParser<ParticularMiltary> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int DataId
		{
			get
			{
				return dataId_;
			}
			set
			{
				dataId_ = value;
			}
		}

		public long Time
		{
			get
			{
				return time_;
			}
			set
			{
				time_ = value;
			}
		}

		public Google.Protobuf.Collections.RepeatedField<int> GetScoreInfos
		{
			get
			{
				return getScoreInfos_;
			}
			set
			{
				getScoreInfos_ = value;
			}
		}

		/// <summary>
		/// Parsed instances come from MessagePool.Instance.Fetch.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<ParticularMiltary> _parser = new Google.Protobuf.MessageParser<ParticularMiltary>(() => (ParticularMiltary)MessagePool.Instance.Fetch(typeof(ParticularMiltary)));

		/// <summary>
		/// Tag 26 is field 3 with length-delimited type, so the codec writes the list packed: one
		/// tag, one length, then every value as a varint.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<int> _repeated_getScoreInfos_codec = Google.Protobuf.FieldCodec.ForInt32(26u);

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (DataId != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(DataId);
			}
			if (Time != 0L)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Time);
			}
			// For example, [1, 2, 300] costs a tag byte, a length byte and 1 + 1 + 2 payload
			// bytes, 6 in all. An empty list writes nothing.
			getScoreInfos_.WriteTo(output, _repeated_getScoreInfos_codec);
		}

		public int CalculateSize()
		{
			int num = 0;
			if (DataId != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(DataId);
			}
			if (Time != 0L)
			{
				num += 1 + CodedOutputStream.ComputeInt64Size(Time);
			}
			return num + getScoreInfos_.CalculateSize(_repeated_getScoreInfos_codec);
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			DataId = 0;
			Time = 0L;
			getScoreInfos_.Clear();
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				// Tags 8 and 16 read the scalars. Any other tag up to 16 falls through to
				// SkipLastField.
				if (num <= 16)
				{
					if (num == 8)
					{
						DataId = input.ReadInt32();
						continue;
					}
					if (num == 16)
					{
						Time = input.ReadInt64();
						continue;
					}
				}
				else if (num == 24 || num == 26)
				{
					getScoreInfos_.AddEntriesFrom(input, _repeated_getScoreInfos_codec);
					continue;
				}
				input.SkipLastField();
			}
		}
	}
}
