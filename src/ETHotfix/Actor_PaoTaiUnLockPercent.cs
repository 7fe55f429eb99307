/*
 * Reports turret unlock progress through NextLevel, CurrentDamage and FocusDamage, which are
 * protobuf fields 1 to 3, alongside the actor envelope in fields 90 to 93. Instances come from
 * MessagePool through Parser. MergeFrom zeroes every property and then assigns each tag it meets,
 * while WriteTo omits zeros. CalculateSize predicts WriteTo's output length, and the two must stay
 * in step when a field is added.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(17062)]
	public class Actor_PaoTaiUnLockPercent : Google.Protobuf.IMessage, IMessage, IActorMessage
	{
		public static MessageParser<Actor_PaoTaiUnLockPercent> Parser { get { return _parser; } }
		private static readonly MessageParser<Actor_PaoTaiUnLockPercent> _parser = new MessageParser<Actor_PaoTaiUnLockPercent>(() => (Actor_PaoTaiUnLockPercent)MessagePool.Instance.Fetch(typeof(Actor_PaoTaiUnLockPercent)));

		private string message_ = "";

		public Actor_PaoTaiUnLockPercent() {  }

		public int RpcId { get; set; }

		public int Error { get; set; }

		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		public long ActorId { get; set; }

		public int NextLevel { get; set; }

		public long CurrentDamage { get; set; }

		public long FocusDamage { get; set; }

		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			if (NextLevel != 0) {
				// The three progress fields use single-byte tags 8, 16 and 24, which are fields 1,
				// 2 and 3 with varint encoding.
				output.WriteRawTag(8);
				output.WriteInt32(NextLevel);
			}
			if (CurrentDamage != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(CurrentDamage);
			}
			if (FocusDamage != 0L) {
				output.WriteRawTag(24);
				// int64 is a plain varint, so a negative FocusDamage still takes ten bytes.
				output.WriteInt64(FocusDamage);
			}
			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0) {
				output.WriteRawTag(216, 5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0) {
				output.WriteRawTag(226, 5);
				output.WriteString(Message);
			}
			if (ActorId != 0L) {
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		public int CalculateSize() {
			int num = 0;
			if (RpcId != 0) {
				num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0) {
				num += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0) {
				num += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			if (ActorId != 0L) {
				num += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}
			// For example, NextLevel = 3 adds 1 + 1 = 2 bytes, and CurrentDamage = 1000 adds 1 + 2
			// = 3.
			if (NextLevel != 0) {
				num += 1 + CodedOutputStream.ComputeInt32Size(NextLevel);
			}
			if (CurrentDamage != 0L) {
				num += 1 + CodedOutputStream.ComputeInt64Size(CurrentDamage);
			}
			if (FocusDamage != 0L) {
				num += 1 + CodedOutputStream.ComputeInt64Size(FocusDamage);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			// This reset is needed because pooled reuse would otherwise leak a previous message's
			// damage numbers into a reply that left them at zero.
			NextLevel = 0;
			CurrentDamage = 0L;
			FocusDamage = 0L;
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0) {
				switch (num) {
				default:
					// SkipLastField consumes the unknown value according to its wire type. The
					// loop stops when ReadTag returns 0 at end of input.
					input.SkipLastField();
					break;
				case 8u:
					NextLevel = input.ReadInt32();
					break;
				case 16u:
					CurrentDamage = input.ReadInt64();
					break;
				case 24u:
					// Tag 24 is field 3 as a varint.
					FocusDamage = input.ReadInt64();
					break;
				case 720u:
					RpcId = input.ReadInt32();
					break;
				case 728u:
					Error = input.ReadInt32();
					break;
				case 738u:
					Message = input.ReadString();
					break;
				case 744u:
					ActorId = input.ReadInt64();
					break;
				}
			}
		}
	}
}
