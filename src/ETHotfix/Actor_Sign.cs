/*
 * Actor_GetSign and Actor_GetSignReward are two Protocol Buffers messages, both with the RpcId,
 * Error, Message and ActorId fields shared by the actor messages. Actor_GetSign carries a
 * DayCount, an IsGet flag and a list of ProtoUserSign entries. Actor_GetSignReward carries a Day
 * and a list of ItemInfo entries. In each class, instances come from MessagePool through Parser,
 * MergeFrom clears all fields and recycles nested entries before reading, and WriteTo and
 * CalculateSize agree on leaving out zero, false and empty values.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
namespace ETHotfix
{
	[ETModel.Message(17034)]
	public class Actor_GetSign : IActorMessage, Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Actor_GetSign> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<Actor_GetSign> _parser = new Google.Protobuf.MessageParser<Actor_GetSign>(() => (Actor_GetSign)MessagePool.Instance.Fetch(typeof(Actor_GetSign)));
		
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public long ActorId { get; set; }
		/// <summary>
		/// Tag 26 = (3 &lt;&lt; 3) | 2, so SignConfigs is field 3. DayCount is field 1 (tag 8) and
		/// IsGet is field 2 (tag 16), both varints.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<ETHotfix.ProtoUserSign> _repeated_signConfigs_codec = Google.Protobuf.FieldCodec.ForMessage<ETHotfix.ProtoUserSign>(26, ETHotfix.ProtoUserSign.Parser);
		private Google.Protobuf.Collections.RepeatedField<ETHotfix.ProtoUserSign> signConfigs_ = new Google.Protobuf.Collections.RepeatedField<ETHotfix.ProtoUserSign>();
		public Google.Protobuf.Collections.RepeatedField<ETHotfix.ProtoUserSign> SignConfigs
		{
			get { return signConfigs_; }
			set { this.signConfigs_ = value; }
		}
		public int DayCount { get; set; }
		/// <summary>
		/// IsGet is written only when true. A false value is absent on the wire and comes back as
		/// false from the reset in MergeFrom.
		/// </summary>
		public bool IsGet { get; set; }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// DayCount and IsGet are written before the list, but the list can be decoded in any
			// order because MergeFrom dispatches on each tag.
			if (DayCount != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(DayCount);
			}
			if (IsGet != false)
			{
				output.WriteRawTag(16);
				output.WriteBool(IsGet);
			}
			signConfigs_.WriteTo(output, _repeated_signConfigs_codec);
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			var size = 0;
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			if (ActorId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (DayCount != 0)
			{
				size += 1 + CodedOutputStream.ComputeInt32Size(DayCount);
			}
			if (IsGet != false)
			{
				// A bool always takes one tag byte plus one value byte, so no size computation is
				// needed.
				size += 1 + 1;
			}
			size += signConfigs_.CalculateSize(_repeated_signConfigs_codec);
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// DayCount, IsGet and the shared fields are reset, and old SignConfigs entries are
			// returned to MessagePool. This happens before reading so that a reused instance
			// starts empty.
			DayCount = 0;
			IsGet = false;
			uint tag;
			for (int i = 0; i < this.signConfigs_.Count; ++i)
			{
				MessagePool.Instance.Recycle(this.signConfigs_[i]);
			}
			this.signConfigs_.Clear();
			this.RpcId = 0;
			this.Error = 0;
			this.Message = "";
			this.ActorId = 0;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					case 8:
					{
						DayCount = input.ReadInt32();
						break;
					}
					case 16:
					{
						IsGet = input.ReadBool();
						break;
					}
					case 26:
					{
						// AddEntriesFrom appends one ProtoUserSign per occurrence of tag 26, so
						// the list order follows the order on the wire.
						this.signConfigs_.AddEntriesFrom(input, _repeated_signConfigs_codec);
						break;
					}
					case 720:
					{
						RpcId = input.ReadInt32();
						break;
					}
					case 728:
					{
						Error = input.ReadInt32();
						break;
					}
					case 738:
					{
						Message = input.ReadString();
						break;
					}
					case 744:
					{
						ActorId = input.ReadInt64();
						break;
					}
					default:
					{
						// Unknown tags are skipped instead of stopping the parse.
						input.SkipLastField();
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// The attribute tags this type with the number 17035.
	/// </summary>
	[ETModel.Message(17035)]
	public class Actor_GetSignReward : IActorMessage, Google.Protobuf.IMessage
	{
		public static Google.Protobuf.MessageParser<Actor_GetSignReward> Parser { get { return _parser; } }
		private static readonly Google.Protobuf.MessageParser<Actor_GetSignReward> _parser = new Google.Protobuf.MessageParser<Actor_GetSignReward>(() => (Actor_GetSignReward)MessagePool.Instance.Fetch(typeof(Actor_GetSignReward)));
		
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message
		{
			get { return message_; }
			set { message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value"); }
		}
		public long ActorId { get; set; }
		/// <summary>
		/// Tag 18 = (2 &lt;&lt; 3) | 2, so SignRewards is field 2 of nested ItemInfo messages. Day
		/// is field 1, varint, tag 8.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<ETHotfix.ItemInfo> _repeated_signRewards_codec = Google.Protobuf.FieldCodec.ForMessage<ETHotfix.ItemInfo>(18, ETHotfix.ItemInfo.Parser);
		private Google.Protobuf.Collections.RepeatedField<ETHotfix.ItemInfo> signRewards_ = new Google.Protobuf.Collections.RepeatedField<ETHotfix.ItemInfo>();
		public Google.Protobuf.Collections.RepeatedField<ETHotfix.ItemInfo> SignRewards
		{
			get { return signRewards_; }
			set { this.signRewards_ = value; }
		}
		public int Day { get; set; }

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (Day != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Day);
			}
			signRewards_.WriteTo(output, _repeated_signRewards_codec);
			if (RpcId != 0)
			{
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0)
			{
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0)
			{
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize()
		{
			var size = 0;
			if (RpcId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			if (ActorId != 0)
			{
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Day != 0)
			{
				// For example, Day = 7 with no other fields set gives 1 + 1 = 2 bytes, plus
				// whatever the reward list adds.
				size += 1 + CodedOutputStream.ComputeInt32Size(Day);
			}
			size += signRewards_.CalculateSize(_repeated_signRewards_codec);
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Day and the shared fields are reset, and previous SignRewards entries are returned
			// to MessagePool. Readers must not keep them after this call.
			Day = 0;
			uint tag;
			for (int i = 0; i < this.signRewards_.Count; ++i)
			{
				MessagePool.Instance.Recycle(this.signRewards_[i]);
			}
			this.signRewards_.Clear();
			this.RpcId = 0;
			this.Error = 0;
			this.Message = "";
			this.ActorId = 0;
			while ((tag = input.ReadTag()) != 0)
			{
				switch(tag)
				{
					case 8:
					{
						Day = input.ReadInt32();
						break;
					}
					case 18:
					{
						this.signRewards_.AddEntriesFrom(input, _repeated_signRewards_codec);
						break;
					}
					case 720:
					{
						RpcId = input.ReadInt32();
						break;
					}
					case 728:
					{
						Error = input.ReadInt32();
						break;
					}
					case 738:
					{
						Message = input.ReadString();
						break;
					}
					case 744:
					{
						ActorId = input.ReadInt64();
						break;
					}
					default:
					{
						// Tags other than the six known ones are skipped, so extra fields in the
						// stream do not break reading.
						input.SkipLastField();
						break;
					}
				}
			}
		}
	}
}
