// Batteries and cannon multiples: the lists, unlock and equip.
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	/// <summary>
	/// Battery list: a repeated BatteryInfo in field 1 plus the shared fields 90 to 93.
	/// </summary>
	[ETModel.Message(MeldaVexOpcode.Actor_GetBatteryInfo)]
	public class Actor_GetBatteryInfo : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<Actor_GetBatteryInfo> _parser = new MessageParser<Actor_GetBatteryInfo>(() => (Actor_GetBatteryInfo)MessagePool.Instance.Fetch(typeof(Actor_GetBatteryInfo)));
		public static MessageParser<Actor_GetBatteryInfo> Parser { get { return _parser; } }

		/// <summary>
		/// Tag 10 = (1 &lt;&lt; 3) | 2. Each entry is a length-delimited BatteryInfo parsed through
		/// BatteryInfo.Parser.
		/// </summary>
		private static readonly FieldCodec<BatteryInfo> _repeated_batterys_codec = FieldCodec.ForMessage(10u, BatteryInfo.Parser);
		public RepeatedField<BatteryInfo> Batterys { get; set; } = new RepeatedField<BatteryInfo>();
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			// Entries are written first, in list order, followed by the shared fields in ascending
			// field number.
			Batterys.WriteTo(output, _repeated_batterys_codec);
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			// The repeated part costs nothing when the list is empty. Otherwise it is the sum of
			// tag, length prefix and body for each entry.
			size += Batterys.CalculateSize(_repeated_batterys_codec);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Entries from the previous read are recycled before Clear, so the list afterwards
			// holds only this input's entries.
			for (int i = 0; i < Batterys.Count; i++) MessagePool.Instance.Recycle(Batterys[i]);
			Batterys.Clear();
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Each tag-10 record appends one BatteryInfo, whether the records arrive
					// together or scattered among other fields.
					case 10: Batterys.AddEntriesFrom(input, _repeated_batterys_codec); break;
					case 720: RpcId = input.ReadInt32(); break;
					case 728: Error = input.ReadInt32(); break;
					case 738: Message = input.ReadString(); break;
					case 744: ActorId = input.ReadInt64(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}

	/// <summary>
	/// Cannon multiple list, with the same layout as Actor_GetBatteryInfo but holding
	/// CannonMultipleInfo elements.
	/// </summary>
	[ETModel.Message(MeldaVexOpcode.Actor_GetCannonMultipleInfo)]
	public class Actor_GetCannonMultipleInfo : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<Actor_GetCannonMultipleInfo> _parser = new MessageParser<Actor_GetCannonMultipleInfo>(() => (Actor_GetCannonMultipleInfo)MessagePool.Instance.Fetch(typeof(Actor_GetCannonMultipleInfo)));
		public static MessageParser<Actor_GetCannonMultipleInfo> Parser { get { return _parser; } }

		/// <summary>
		/// Field 1 again (tag 10), with elements parsed through CannonMultipleInfo.Parser.
		/// </summary>
		private static readonly FieldCodec<CannonMultipleInfo> _repeated_cannonMultiples_codec = FieldCodec.ForMessage(10u, CannonMultipleInfo.Parser);
		public RepeatedField<CannonMultipleInfo> CannonMultiples { get; set; } = new RepeatedField<CannonMultipleInfo>();
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			// An empty list writes no bytes, so a request sent with no entries carries only the
			// non-default shared fields.
			CannonMultiples.WriteTo(output, _repeated_cannonMultiples_codec);
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			// This must match what WriteTo emits byte for byte, or the length computed for the
			// message won't fit its written body.
			size += CannonMultiples.CalculateSize(_repeated_cannonMultiples_codec);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// The old CannonMultipleInfo objects go back to the pool, and then the list is
			// emptied.
			for (int i = 0; i < CannonMultiples.Count; i++) MessagePool.Instance.Recycle(CannonMultiples[i]);
			CannonMultiples.Clear();
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// AddEntriesFrom reads one length-prefixed element per tag and appends it.
					case 10: CannonMultiples.AddEntriesFrom(input, _repeated_cannonMultiples_codec); break;
					case 720: RpcId = input.ReadInt32(); break;
					case 728: Error = input.ReadInt32(); break;
					case 738: Message = input.ReadString(); break;
					case 744: ActorId = input.ReadInt64(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}

	/// <summary>
	/// Carries a single CannonMultipleId as an int32 at field 1 (tag 8), alongside the shared
	/// fields.
	/// </summary>
	[ETModel.Message(MeldaVexOpcode.Actor_CannonMultipleUnLock)]
	public class Actor_CannonMultipleUnLock : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<Actor_CannonMultipleUnLock> _parser = new MessageParser<Actor_CannonMultipleUnLock>(() => (Actor_CannonMultipleUnLock)MessagePool.Instance.Fetch(typeof(Actor_CannonMultipleUnLock)));
		public static MessageParser<Actor_CannonMultipleUnLock> Parser { get { return _parser; } }

		public int CannonMultipleId { get; set; }
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			// Zero is not written. A negative id is written as a 10-byte varint, because int32
			// values are sign-extended.
			if (CannonMultipleId != 0) { output.WriteRawTag(8); output.WriteInt32(CannonMultipleId); }
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			// One tag byte plus the varint. For example, an id of 300 costs 1 + 2 = 3 bytes.
			if (CannonMultipleId != 0) size += 1 + CodedOutputStream.ComputeInt32Size(CannonMultipleId);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Resets to defaults first, so an input without field 1 leaves CannonMultipleId at 0.
			CannonMultipleId = 0;
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Tag 8 = (1 << 3) | 0 is field 1 as a varint.
					case 8: CannonMultipleId = input.ReadInt32(); break;
					case 720: RpcId = input.ReadInt32(); break;
					case 728: Error = input.ReadInt32(); break;
					case 738: Message = input.ReadString(); break;
					case 744: ActorId = input.ReadInt64(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}

	/// <summary>
	/// Identical wire layout to Actor_CannonMultipleUnLock: for the same field values both produce
	/// the same bytes, and only the opcode on the attribute differs.
	/// </summary>
	[ETModel.Message(MeldaVexOpcode.Actor_CannonMultipleEquip)]
	public class Actor_CannonMultipleEquip : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<Actor_CannonMultipleEquip> _parser = new MessageParser<Actor_CannonMultipleEquip>(() => (Actor_CannonMultipleEquip)MessagePool.Instance.Fetch(typeof(Actor_CannonMultipleEquip)));
		public static MessageParser<Actor_CannonMultipleEquip> Parser { get { return _parser; } }

		public int CannonMultipleId { get; set; }
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			// Field 1 as an int32 varint. With an id of 0 nothing is written for this field.
			if (CannonMultipleId != 0) { output.WriteRawTag(8); output.WriteInt32(CannonMultipleId); }
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			// With an id of 5 and an RpcId of 1, the size is (1 + 1) + (2 + 1) = 5 bytes.
			if (CannonMultipleId != 0) size += 1 + CodedOutputStream.ComputeInt32Size(CannonMultipleId);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Every field returns to its default before the read loop.
			CannonMultipleId = 0;
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: CannonMultipleId = input.ReadInt32(); break;
					case 720: RpcId = input.ReadInt32(); break;
					case 728: Error = input.ReadInt32(); break;
					case 738: Message = input.ReadString(); break;
					case 744: ActorId = input.ReadInt64(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}

	/// <summary>
	/// BatteryId as an int32 at field 1 and the IsUnLock bool at field 2.
	/// </summary>
	[ETModel.Message(MeldaVexOpcode.Actor_BatteryUnLock)]
	public class Actor_BatteryUnLock : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<Actor_BatteryUnLock> _parser = new MessageParser<Actor_BatteryUnLock>(() => (Actor_BatteryUnLock)MessagePool.Instance.Fetch(typeof(Actor_BatteryUnLock)));
		public static MessageParser<Actor_BatteryUnLock> Parser { get { return _parser; } }

		public int BatteryId { get; set; }
		/// <summary>
		/// Default false, and false is never written, so it cannot be told apart from an absent
		/// field.
		/// </summary>
		public bool IsUnLock { get; set; }
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (BatteryId != 0) { output.WriteRawTag(8); output.WriteInt32(BatteryId); }
			// True is written as tag 16 = (2 << 3) | 0 followed by a single varint byte.
			if (IsUnLock) { output.WriteRawTag(16); output.WriteBool(IsUnLock); }
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			if (BatteryId != 0) size += 1 + CodedOutputStream.ComputeInt32Size(BatteryId);
			// A fixed 1 + 1: one tag byte plus the one byte a bool always takes, so no size helper
			// is needed.
			if (IsUnLock) size += 1 + 1;
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			BatteryId = 0;
			// Set to false explicitly, because an input that omits field 2 must read back as
			// false.
			IsUnLock = false;
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: BatteryId = input.ReadInt32(); break;
					// Tag 16 is read as a bool varint into IsUnLock.
					case 16: IsUnLock = input.ReadBool(); break;
					case 720: RpcId = input.ReadInt32(); break;
					case 728: Error = input.ReadInt32(); break;
					case 738: Message = input.ReadString(); break;
					case 744: ActorId = input.ReadInt64(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}

	/// <summary>
	/// Same wire layout as Actor_BatteryUnLock, with IsInBattle in place of IsUnLock at field 2.
	/// </summary>
	[ETModel.Message(MeldaVexOpcode.Actor_BatteryEquip)]
	public class Actor_BatteryEquip : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<Actor_BatteryEquip> _parser = new MessageParser<Actor_BatteryEquip>(() => (Actor_BatteryEquip)MessagePool.Instance.Fetch(typeof(Actor_BatteryEquip)));
		public static MessageParser<Actor_BatteryEquip> Parser { get { return _parser; } }

		public int BatteryId { get; set; }
		public bool IsInBattle { get; set; }
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			if (BatteryId != 0) { output.WriteRawTag(8); output.WriteInt32(BatteryId); }
			// When true, writes tag 16 and one byte. When false, it writes nothing.
			if (IsInBattle) { output.WriteRawTag(16); output.WriteBool(IsInBattle); }
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			if (BatteryId != 0) size += 1 + CodedOutputStream.ComputeInt32Size(BatteryId);
			// Each true bool adds exactly 2 bytes to the total.
			if (IsInBattle) size += 1 + 1;
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			BatteryId = 0;
			// Cleared to false so that a missing field 2 reads back as false.
			IsInBattle = false;
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					case 8: BatteryId = input.ReadInt32(); break;
					// Field 2 is read as a varint bool.
					case 16: IsInBattle = input.ReadBool(); break;
					case 720: RpcId = input.ReadInt32(); break;
					case 728: Error = input.ReadInt32(); break;
					case 738: Message = input.ReadString(); break;
					case 744: ActorId = input.ReadInt64(); break;
					default: input.SkipLastField(); break;
				}
			}
		}
	}
}
