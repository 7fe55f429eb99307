/*
 * Defines six actor message classes that encode and decode themselves in the protobuf wire format
 * by hand. Each class carries its own data fields at low field numbers, plus RpcId, Error, Message
 * and ActorId at field numbers 90 to 93. The static Parser builds instances by fetching them from
 * MessagePool, so MergeFrom first resets every field before reading tags. WriteTo and
 * CalculateSize must stay in step: the size counted for each field has to equal the bytes WriteTo
 * emits for it. Classes with repeated fields hand old elements back to MessagePool before
 * refilling the list.
 */
using ETModel;
using Google.Protobuf;

namespace ETHotfix
{
	/// <summary>
	/// Carries five scalar data fields at field numbers 1 to 5 (Gold, GoodId, LimitGold,
	/// TotalCharge, TodayCanBuyCount), all encoded as varints with wire type 0.
	/// </summary>
	[MessageAttribute(17048)]
	public class Actor_GetUserCunQianBoxInfo : Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		/// <summary>
		/// Exposes the shared parser so callers can decode bytes into an instance of this class.
		/// </summary>
		public static MessageParser<Actor_GetUserCunQianBoxInfo> Parser { get { return _parser; } }

		/// <summary>
		/// The factory takes an instance from MessagePool rather than calling new, so the instance
		/// may hold earlier values; MergeFrom clears them before it reads.
		/// </summary>
		private static readonly MessageParser<Actor_GetUserCunQianBoxInfo> _parser = new MessageParser<Actor_GetUserCunQianBoxInfo>(() => { return (Actor_GetUserCunQianBoxInfo)MessagePool.Instance.Fetch(typeof(Actor_GetUserCunQianBoxInfo)); });
		
		/// <summary>
		/// The shared fields RpcId, Error, Message and ActorId use field numbers 90 to 93 in every
		/// class here, so their tags are the same across all six classes.
		/// </summary>
		int rpcId_;
		int error_;
		/// <summary>
		/// Starts as a non-null empty string so WriteTo and CalculateSize can read Message.Length
		/// without a null check.
		/// </summary>
		string message_ = "";
		long actorId_;
		long gold_;
		int goodId_;
		long limitGold_;
		int totalCharge_;
		int todayCanBuyCount_;

		public Actor_GetUserCunQianBoxInfo()
		{
		}

		public int RpcId
		{
			get
			{
				return rpcId_;
			}
			set
			{
				rpcId_ = value;
			}
		}

		public int Error
		{
			get
			{
				return error_;
			}
			set
			{
				error_ = value;
			}
		}

		public string Message
		{
			get
			{
				return message_;
			}
			set
			{
				// CheckNotNull throws ArgumentNullException on null, which keeps message_ non-null
				// for the Length checks in WriteTo and CalculateSize.
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public long ActorId
		{
			get
			{
				return actorId_;
			}
			set
			{
				actorId_ = value;
			}
		}

		public long Gold
		{
			get
			{
				return gold_;
			}
			set
			{
				gold_ = value;
			}
		}

		public int GoodId
		{
			get
			{
				return goodId_;
			}
			set
			{
				goodId_ = value;
			}
		}

		public long LimitGold
		{
			get
			{
				return limitGold_;
			}
			set
			{
				limitGold_ = value;
			}
		}

		public int TotalCharge
		{
			get
			{
				return totalCharge_;
			}
			set
			{
				totalCharge_ = value;
			}
		}

		public int TodayCanBuyCount
		{
			get
			{
				return todayCanBuyCount_;
			}
			set
			{
				todayCanBuyCount_ = value;
			}
		}

		/// <summary>
		/// Emits only fields that differ from their default (zero or empty), data fields first and
		/// then fields 90 to 93, each as a tag followed by its value. A field left at its default
		/// produces no bytes, and the reader then keeps the default that MergeFrom reset it to.
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (Gold != 0)
			{
				// Tag 8 is (field 1 << 3) | wire type 0, which fits in one byte.
				output.WriteRawTag(8);
				output.WriteInt64(Gold);
			}

			if (GoodId != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt32(GoodId);
			}

			if (LimitGold != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt64(LimitGold);
			}

			if (TotalCharge != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(TotalCharge);
			}

			if (TodayCanBuyCount != 0)
			{
				output.WriteRawTag(40);
				output.WriteInt32(TodayCanBuyCount);
			}

			if (RpcId != 0)
			{
				// 208, 5 is the two-byte varint for tag 720, which is (90 << 3) | 0: 720 & 127 =
				// 80, and 80 | 128 = 208 sets the continuation bit; then 720 >> 7 = 5.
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
				// 226, 5 encodes tag 738, which is (92 << 3) | 2. Wire type 2 is length-delimited,
				// so WriteString writes the UTF-8 byte length before the bytes.
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}

			if (ActorId != 0)
			{
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// Counts each non-default field as its tag bytes plus its value bytes: 2 for the tags of
		/// fields 90 to 93 and 1 for the low field numbers. For example, Gold = 300 encodes as the
		/// varint AC 02, so it adds 1 + 2 = 3. The order of the additions differs from WriteTo, but
		/// the total does not depend on order.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0)
			{
				// A negative int32 is sign-extended to a 10-byte varint, so RpcId = -1 adds 2 + 10
				// = 12, while RpcId = 1 adds 2 + 1 = 3.
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			if (ActorId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Gold != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (GoodId != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(GoodId);
			}
			if (LimitGold != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(LimitGold);
			}
			if (TotalCharge != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TotalCharge);
			}
			if (TodayCanBuyCount != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TodayCanBuyCount);
			}
			return size;
		}

		/// <summary>
		/// Clears every field first, because the pooled instance from Parser may still hold values
		/// from an earlier use. Any field absent from the input then stays at its default.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			gold_ = 0;
			goodId_ = 0;
			limitGold_ = 0;
			totalCharge_ = 0;
			todayCanBuyCount_ = 0;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			actorId_ = 0;
			
			uint tag;
			// ReadTag returns 0 at the end of the input, which ends the loop. When a tag appears
			// more than once, the last value read wins.
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						// Skips the value of any tag not listed below, so data from fields this
						// class does not know is dropped instead of breaking the read.
						input.SkipLastField();
						break;
					case 8:
						{
							Gold = input.ReadInt64();
							break;
						}
					case 16:
						{
							GoodId = input.ReadInt32();
							break;
						}
					case 24:
						{
							LimitGold = input.ReadInt64();
							break;
						}
					case 32:
						{
							TotalCharge = input.ReadInt32();
							break;
						}
					case 40:
						{
							TodayCanBuyCount = input.ReadInt32();
							break;
						}
					// 720 is the decoded value of the raw bytes 208, 5 that WriteTo writes for
					// RpcId.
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
				}
			}
		}
	}
	
	/// <summary>
	/// Holds a repeated CardData list at field 1 together with the four shared fields.
	/// </summary>
	[MessageAttribute(17049)]
	public class Actor_GetUserCardInfo : Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		public static MessageParser<Actor_GetUserCardInfo> Parser { get { return _parser; } }

		private static readonly MessageParser<Actor_GetUserCardInfo> _parser = new MessageParser<Actor_GetUserCardInfo>(() => { return (Actor_GetUserCardInfo)MessagePool.Instance.Fetch(typeof(Actor_GetUserCardInfo)); });

		/// <summary>
		/// Tag 10 is (field 1 &lt;&lt; 3) | wire type 2, so each CardData element is written as its
		/// own tag, then a length, then its bytes, and is read back with CardData.Parser.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<ETHotfix.CardData> _repeated_datas_codec = Google.Protobuf.FieldCodec.ForMessage(10, ETHotfix.CardData.Parser);
		/// <summary>
		/// Starts as an empty list, so writing, sizing and merging can run without first assigning
		/// Datas.
		/// </summary>
		private Google.Protobuf.Collections.RepeatedField<CardData> datas_ = new Google.Protobuf.Collections.RepeatedField<CardData>();
		int rpcId_;
		int error_;
		string message_ = "";
		long actorId_;

		public Actor_GetUserCardInfo()
		{
		}

		public int RpcId
		{
			get
			{
				return rpcId_;
			}
			set
			{
				rpcId_ = value;
			}
		}

		public int Error
		{
			get
			{
				return error_;
			}
			set
			{
				error_ = value;
			}
		}

		public string Message
		{
			get
			{
				return message_;
			}
			set
			{
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public long ActorId
		{
			get
			{
				return actorId_;
			}
			set
			{
				actorId_ = value;
			}
		}

		public Google.Protobuf.Collections.RepeatedField<ETHotfix.CardData> Datas
		{
			get
			{
				return datas_;
			}
			// Swaps in a whole list object. WriteTo, CalculateSize and MergeFrom then work on
			// whatever list is held here.
			set
			{
				datas_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Writes nothing when the list is empty. Otherwise it writes tag 10, a length and the
			// body for each element in list order, ahead of the shared fields.
			datas_.WriteTo(output, _repeated_datas_codec);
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
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			if (ActorId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			// Adds, for each element, one tag byte plus the length prefix plus the element's own
			// encoded size. An empty list adds 0.
			size += datas_.CalculateSize(_repeated_datas_codec);
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Hands each old CardData back to MessagePool before Clear drops the references, so
			// those instances can be reused rather than left behind.
			for (int i = 0; i < datas_.Count; i++)
			{
				MessagePool.Instance.Recycle(datas_[i]); 
			}
			datas_.Clear(); 
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			actorId_ = 0;
			
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						{
							// For a message field, each occurrence of tag 10 holds one element.
							// Three occurrences in the input therefore append three CardData
							// entries, in order.
							datas_.AddEntriesFrom(input, _repeated_datas_codec);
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
				}
			}
		}
	}
	
	/// <summary>
	/// Carries Type at field 1, Gold at field 2 and a repeated ItemInfo list at field 3, plus the
	/// shared fields.
	/// </summary>
	[MessageAttribute(17050)]
	public class Actor_GetUserCardReward : Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		public static MessageParser<Actor_GetUserCardReward> Parser { get { return _parser; } }

		private static readonly MessageParser<Actor_GetUserCardReward> _parser = new MessageParser<Actor_GetUserCardReward>(() => { return (Actor_GetUserCardReward)MessagePool.Instance.Fetch(typeof(Actor_GetUserCardReward)); });

		/// <summary>
		/// Tag 26 is (field 3 &lt;&lt; 3) | wire type 2, matching the Items position after Type and
		/// Gold.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<ETHotfix.ItemInfo> _repeated_items_codec = Google.Protobuf.FieldCodec.ForMessage(26, ETHotfix.ItemInfo.Parser);
		private Google.Protobuf.Collections.RepeatedField<ItemInfo> items_ = new Google.Protobuf.Collections.RepeatedField<ItemInfo>();
		int rpcId_;
		int error_;
		string message_ = "";
		long actorId_;
		int type_;
		long gold_;

		public Actor_GetUserCardReward()
		{
		}

		public int RpcId
		{
			get
			{
				return rpcId_;
			}
			set
			{
				rpcId_ = value;
			}
		}

		public int Error
		{
			get
			{
				return error_;
			}
			set
			{
				error_ = value;
			}
		}

		public string Message
		{
			get
			{
				return message_;
			}
			set
			{
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public long ActorId
		{
			get
			{
				return actorId_;
			}
			set
			{
				actorId_ = value;
			}
		}

		public int Type
		{
			get
			{
				return type_;
			}
			set
			{
				type_ = value;
			}
		}

		public long Gold
		{
			get
			{
				return gold_;
			}
			set
			{
				gold_ = value;
			}
		}

		public Google.Protobuf.Collections.RepeatedField<ETHotfix.ItemInfo> Items
		{
			get
			{
				return items_;
			}
			set
			{
				items_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (Type != 0)
			{
				output.WriteRawTag(8);
				output.WriteInt32(Type);
			}

			if (Gold != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Gold);
			}

			// Placed between Gold and RpcId, so the output follows ascending field numbers: 1, 2,
			// 3, then 90 to 93.
			items_.WriteTo(output, _repeated_items_codec);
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
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			if (ActorId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (Type != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Type);
			}
			if (Gold != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Gold);
			}
			size += items_.CalculateSize(_repeated_items_codec);
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			type_ = 0;
			gold_ = 0;
			// Returns the old ItemInfo elements to MessagePool before clearing, in the same way
			// the scalar fields are reset around it.
			for (int i = 0; i < items_.Count; i++)
			{
				MessagePool.Instance.Recycle(items_[i]); 
			}
			items_.Clear(); 
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			actorId_ = 0;
			
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 8:
						{
							Type = input.ReadInt32();
							break;
						}
					case 16:
						{
							Gold = input.ReadInt64();
							break;
						}
					// Each tag 26 holds one ItemInfo element, which is parsed and appended to
					// items_.
					case 26: {
						items_.AddEntriesFrom(input, _repeated_items_codec);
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
				}
			}
		}
	}
	
	/// <summary>
	/// Carries OrderId as a string at field 1, Gold, Result as a bool and Price at fields 2 to 4,
	/// plus the shared fields.
	/// </summary>
	[MessageAttribute(17051)]
	public class Actor_QueryChargeOrder : Google.Protobuf.IMessage, IActorMessage, IMessage
	{
		public static MessageParser<Actor_QueryChargeOrder> Parser { get { return _parser; } }

		private static readonly MessageParser<Actor_QueryChargeOrder> _parser = new MessageParser<Actor_QueryChargeOrder>(() => { return (Actor_QueryChargeOrder)MessagePool.Instance.Fetch(typeof(Actor_QueryChargeOrder)); });
		
		int rpcId_;
		int error_;
		string message_ = "";
		long actorId_;
		/// <summary>
		/// Starts non-null and empty, so the OrderId.Length checks in WriteTo and CalculateSize do
		/// not need a null check.
		/// </summary>
		string orderId_ = "";
		long gold_;
		bool result_;
		int price_;

		public Actor_QueryChargeOrder()
		{
		}

		public int RpcId
		{
			get
			{
				return rpcId_;
			}
			set
			{
				rpcId_ = value;
			}
		}

		public int Error
		{
			get
			{
				return error_;
			}
			set
			{
				error_ = value;
			}
		}

		public string Message
		{
			get
			{
				return message_;
			}
			set
			{
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public long ActorId
		{
			get
			{
				return actorId_;
			}
			set
			{
				actorId_ = value;
			}
		}

		public string OrderId
		{
			get
			{
				return orderId_;
			}
			set
			{
				// Rejects null with ArgumentNullException. This applies to MergeFrom as well,
				// because it assigns through this setter.
				orderId_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public long Gold
		{
			get
			{
				return gold_;
			}
			set
			{
				gold_ = value;
			}
		}

		public bool Result
		{
			get
			{
				return result_;
			}
			set
			{
				result_ = value;
			}
		}

		public int Price
		{
			get
			{
				return price_;
			}
			set
			{
				price_ = value;
			}
		}

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Tag 10 here is field 1 with wire type 2, a length-prefixed string. It is not a
			// nested message as in Actor_GetUserCardInfo, because the tag number alone does not
			// carry the field's type.
			if (OrderId.Length != 0)
			{
				output.WriteRawTag(10);
				output.WriteString(OrderId);
			}

			if (Gold != 0)
			{
				output.WriteRawTag(16);
				output.WriteInt64(Gold);
			}

			// Only true is written, because false is the default. A reader that finds no tag 24
			// leaves Result false after the reset in MergeFrom.
			if (Result != false)
			{
				output.WriteRawTag(24);
				output.WriteBool(Result);
			}

			if (Price != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(Price);
			}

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
			int size = 0;
			if (RpcId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
			}
			if (ActorId != 0)
			{
				size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
			}
			if (OrderId.Length != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(OrderId);
			}
			if (Gold != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (Result != false)
			{
				// A true bool costs exactly two bytes: one byte for tag 24 and one varint byte for
				// the value 1.
				size += 1 + 1;
			}
			if (Price != 0)
			{
				size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Price);
			}
			return size;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			orderId_ = "";
			gold_ = 0;
			result_ = false;
			price_ = 0;
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			actorId_ = 0;
			
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					case 10:
						{
							OrderId = input.ReadString();
							break;
						}
					case 16:
						{
							Gold = input.ReadInt64();
							break;
						}
					// Tag 24 is (field 3 << 3) | 0. ReadBool treats any nonzero varint as true.
					case 24:
						{
							Result = input.ReadBool();
							break;
						}
					case 32:
						{
							Price = input.ReadInt32();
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
				}
			}
		}
	}

	/// <summary>
	/// Carries Gold, TodayGetCount and TodayMaxCount at fields 1 to 3, plus the shared fields.
	/// </summary>
	[MessageAttribute(17052)]
    public class Actor_ReliefRewardInfo : Google.Protobuf.IMessage, IActorMessage, IMessage
    {
        public static MessageParser<Actor_ReliefRewardInfo> Parser { get { return _parser; } }

        private static readonly MessageParser<Actor_ReliefRewardInfo> _parser = new MessageParser<Actor_ReliefRewardInfo>(() => { return (Actor_ReliefRewardInfo)MessagePool.Instance.Fetch(typeof(Actor_ReliefRewardInfo)); });

        int rpcId_;
        int error_;
        string message_ = "";
        long actorId_;
        long gold_;
        int todayGetCount_;
        int todayMaxCount_;

        public Actor_ReliefRewardInfo()
        {
        }

        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }

        public int Error
        {
            get
            {
                return error_;
            }
            set
            {
                error_ = value;
            }
        }

        public string Message
        {
            get
            {
                return message_;
            }
            set
            {
                message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public long ActorId
        {
            get
            {
                return actorId_;
            }
            set
            {
                actorId_ = value;
            }
        }

        public long Gold
        {
            get
            {
                return gold_;
            }
            set
            {
                gold_ = value;
            }
        }

        public int TodayGetCount
        {
            get
            {
                return todayGetCount_;
            }
            set
            {
                todayGetCount_ = value;
            }
        }

        public int TodayMaxCount
        {
            get
            {
                return todayMaxCount_;
            }
            set
            {
                todayMaxCount_ = value;
            }
        }

        /// <summary>
        /// Uses the same pattern as the other classes: data fields 1 to 3 come first with one-byte
        /// tags 8, 16 and 24, then the shared fields with two-byte tags.
        /// </summary>
        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (Gold != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt64(Gold);
            }

            if (TodayGetCount != 0)
            {
                output.WriteRawTag(16);
                output.WriteInt32(TodayGetCount);
            }

            if (TodayMaxCount != 0)
            {
                output.WriteRawTag(24);
                output.WriteInt32(TodayMaxCount);
            }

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

        /// <summary>
        /// With only Gold = 1000 and TodayMaxCount = 3 set, the size is (1 + 2) + (1 + 1) = 5,
        /// because 1000 needs two varint bytes and 3 needs one.
        /// </summary>
        public int CalculateSize()
        {
            int size = 0;
            if (RpcId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }
            if (ActorId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
            }
            if (Gold != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Gold);
            }
            if (TodayGetCount != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TodayGetCount);
            }
            if (TodayMaxCount != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(TodayMaxCount);
            }
            return size;
        }

        /// <summary>
        /// Resets all seven fields before reading, so a pooled instance reused for a new reply does
        /// not keep an earlier TodayGetCount when the sender omits it as zero.
        /// </summary>
        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            gold_ = 0;
            todayGetCount_ = 0;
            todayMaxCount_ = 0;
            rpcId_ = 0;
            error_ = 0;
            message_ = "";
            actorId_ = 0;

            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            Gold = input.ReadInt64();
                            break;
                        }
                    case 16:
                        {
                            TodayGetCount = input.ReadInt32();
                            break;
                        }
                    case 24:
                        {
                            TodayMaxCount = input.ReadInt32();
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
                }
            }
        }
    }

    /// <summary>
    /// Carries Gold at field 1 and a repeated ItemInfo list at field 2, plus the shared fields.
    /// </summary>
    [MessageAttribute(17053)]
    public class Actor_DayVipRewardInfo : Google.Protobuf.IMessage, IActorMessage, IMessage
    {
        public static MessageParser<Actor_DayVipRewardInfo> Parser { get { return _parser; } }

        private static readonly MessageParser<Actor_DayVipRewardInfo> _parser = new MessageParser<Actor_DayVipRewardInfo>(() => { return (Actor_DayVipRewardInfo)MessagePool.Instance.Fetch(typeof(Actor_DayVipRewardInfo)); });

        /// <summary>
        /// Tag 18 is (field 2 &lt;&lt; 3) | wire type 2. It differs from the tag 26 in
        /// Actor_GetUserCardReward because Items sits at field 2 here, so the two codecs cannot be
        /// swapped.
        /// </summary>
        private static readonly Google.Protobuf.FieldCodec<ETHotfix.ItemInfo> _repeated_items_codec = Google.Protobuf.FieldCodec.ForMessage(18, ETHotfix.ItemInfo.Parser);
        private Google.Protobuf.Collections.RepeatedField<ItemInfo> items_ = new Google.Protobuf.Collections.RepeatedField<ItemInfo>();
        int rpcId_;
        int error_;
        string message_ = "";
        long actorId_;
        long gold_;

        public Actor_DayVipRewardInfo()
        {
        }

        public int RpcId
        {
            get
            {
                return rpcId_;
            }
            set
            {
                rpcId_ = value;
            }
        }

        public int Error
        {
            get
            {
                return error_;
            }
            set
            {
                error_ = value;
            }
        }

        public string Message
        {
            get
            {
                return message_;
            }
            set
            {
                message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
            }
        }

        public long ActorId
        {
            get
            {
                return actorId_;
            }
            set
            {
                actorId_ = value;
            }
        }

        public long Gold
        {
            get
            {
                return gold_;
            }
            set
            {
                gold_ = value;
            }
        }

        public Google.Protobuf.Collections.RepeatedField<ETHotfix.ItemInfo> Items
        {
            get
            {
                return items_;
            }
            set
            {
                items_ = value;
            }
        }

        public void WriteTo(Google.Protobuf.CodedOutputStream output)
        {
            if (Gold != 0)
            {
                output.WriteRawTag(8);
                output.WriteInt64(Gold);
            }

            // Written straight after Gold, following field order. An empty list adds no bytes.
            items_.WriteTo(output, _repeated_items_codec);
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
            int size = 0;
            if (RpcId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(RpcId);
            }
            if (Error != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Error);
            }
            if (Message.Length != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Message);
            }
            if (ActorId != 0)
            {
                size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(ActorId);
            }
            if (Gold != 0)
            {
                size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt64Size(Gold);
            }
            // Adds the tag byte, length prefix and body size for each ItemInfo. This must match
            // what items_.WriteTo emits above.
            size += items_.CalculateSize(_repeated_items_codec);
            return size;
        }

        public void MergeFrom(Google.Protobuf.CodedInputStream input)
        {
            gold_ = 0;
            // Recycles the old ItemInfo elements into MessagePool before Clear, so the refill from
            // tag 18 starts from an empty list.
            for (int i = 0; i < items_.Count; i++)
            {
                MessagePool.Instance.Recycle(items_[i]);
            }
            items_.Clear();
            rpcId_ = 0;
            error_ = 0;
            message_ = "";
            actorId_ = 0;

            uint tag;
            while ((tag = input.ReadTag()) != 0)
            {
                switch (tag)
                {
                    default:
                        input.SkipLastField();
                        break;
                    case 8:
                        {
                            Gold = input.ReadInt64();
                            break;
                        }
                    // Appends one ItemInfo for each occurrence of tag 18 in the input.
                    case 18:
                        {
                            items_.AddEntriesFrom(input, _repeated_items_codec);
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
                }
            }
        }
    }
}
