/*
 * Carries a boss-help reward, BossHelpId and Gold, as protobuf fields 1 and 2, plus the actor
 * envelope in fields 90 to 93. WriteTo emits fields in ascending number order and skips any that
 * are zero. MergeFrom accepts them in any order. Parser draws instances from MessagePool, so every
 * read starts by zeroing the object.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(17061)]
	public class Actor_GameBossHelp : Google.Protobuf.IMessage, IMessage, IActorMessage
	{
		public static MessageParser<Actor_GameBossHelp> Parser { get { return _parser; } }
		private static readonly MessageParser<Actor_GameBossHelp> _parser = new MessageParser<Actor_GameBossHelp>(() => (Actor_GameBossHelp)MessagePool.Instance.Fetch(typeof(Actor_GameBossHelp)));

		private string message_ = "";

		public Actor_GameBossHelp() {  }

		public int RpcId { get; set; }

		public int Error { get; set; }

		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		public long ActorId { get; set; }

		public int BossHelpId { get; set; }

		public long Gold { get; set; }

		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			if (BossHelpId != 0) {
				// Tag 8 is field 1 with wire type 0, which fits in one byte. Tag 16 on Gold is
				// field 2.
				output.WriteRawTag(8);
				output.WriteInt32(BossHelpId);
			}
			if (Gold != 0L) {
				output.WriteRawTag(16);
				output.WriteInt64(Gold);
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

		/// <summary>
		/// This adds fields in a different order from WriteTo, and only the total matters. Each
		/// term is tag bytes plus value bytes.
		/// </summary>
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
			if (BossHelpId != 0) {
				// Fields below 16 need a one-byte tag, so it is 1 + here rather than 2 +. For
				// example, BossHelpId = 300 adds 1 + 2 = 3.
				num += 1 + CodedOutputStream.ComputeInt32Size(BossHelpId);
			}
			if (Gold != 0L) {
				num += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			// Absent fields mean zero, so any value left over from a recycled instance must go
			// before reading.
			BossHelpId = 0;
			Gold = 0L;
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0) {
				switch (num) {
				default:
					// Unrecognised tags are skipped, so extra fields from a sender do not fail the
					// parse.
					input.SkipLastField();
					break;
				case 8u:
					// If a tag repeats, the last value read wins.
					BossHelpId = input.ReadInt32();
					break;
				case 16u:
					Gold = input.ReadInt64();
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
