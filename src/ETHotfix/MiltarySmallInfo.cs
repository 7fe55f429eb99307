/*
 * Holds a MiltaryId plus a list of ParticularMiltary entries, and converts them to and from
 * protobuf bytes. The id is field 1 and the list is field 2, with one length-delimited entry per
 * element. It is the nested object inside L2C_GetMiltarySmallInfo. On read, existing entries are
 * returned to MessagePool and cleared before new ones are appended.
 */
using Google.Protobuf;
namespace ETHotfix
{
	[ETModel.Message(22049)]
	public class MiltarySmallInfo : Google.Protobuf.IMessage
	{
		private Google.Protobuf.Collections.RepeatedField<ParticularMiltary> particularMiltarys_ = new Google.Protobuf.Collections.RepeatedField<ParticularMiltary>();

		private int miltaryId_;

		public static Google.Protobuf.MessageParser<MiltarySmallInfo> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int MiltaryId
		{
			get
			{
				return miltaryId_;
			}
			set
			{
				miltaryId_ = value;
			}
		}

		public Google.Protobuf.Collections.RepeatedField<ParticularMiltary> ParticularMiltarys
		{
			get
			{
				return particularMiltarys_;
			}
			set
			{
				particularMiltarys_ = value;
			}
		}

		/// <summary>
		/// Parsed instances come from MessagePool.Instance.Fetch.
		/// </summary>
		private static readonly Google.Protobuf.MessageParser<MiltarySmallInfo> _parser = new Google.Protobuf.MessageParser<MiltarySmallInfo>(() => (MiltarySmallInfo)MessagePool.Instance.Fetch(typeof(MiltarySmallInfo)));

		/// <summary>
		/// Tag 18 is field 2 with length-delimited type. Elements are built by
		/// ParticularMiltary.Parser.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<ParticularMiltary> _repeated_particularMiltarys_codec = Google.Protobuf.FieldCodec.ForMessage(18u, ParticularMiltary.Parser);

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (MiltaryId != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(MiltaryId);
			}
			// Entries follow the id. They contribute nothing when the list is empty.
			particularMiltarys_.WriteTo(output, _repeated_particularMiltarys_codec);
		}

		public int CalculateSize()
		{
			int num = 0;
			if (MiltaryId != 0)
			{
				num += 1 + CodedOutputStream.ComputeInt32Size(MiltaryId);
			}
			// The codec adds tag, length prefix and body for each entry. For example, three 8-byte
			// entries add 3 × (1 + 1 + 8) = 30.
			return num + particularMiltarys_.CalculateSize(_repeated_particularMiltarys_codec);
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			MiltaryId = 0;
			// Recycling happens before Clear because Clear drops the only references to the old
			// entries.
			for (int i = 0; i < particularMiltarys_.Count; i++)
			{
				MessagePool.Instance.Recycle(particularMiltarys_[i]);
			}
			particularMiltarys_.Clear();
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				// This nesting acts as a switch. Tag 8 reads the id, tag 18 falls through to the
				// AddEntriesFrom call at the bottom, and any other tag is skipped.
				if (num != 8)
				{
					if (num != 18)
					{
						input.SkipLastField();
						continue;
					}
				}
				else
				{
					MiltaryId = input.ReadInt32();
					continue;
				}
				particularMiltarys_.AddEntriesFrom(input, _repeated_particularMiltarys_codec);
			}
		}
	}
}
