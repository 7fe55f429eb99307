/*
 * Carries only the shared actor envelope for a map-exit refresh: RpcId, Error, Message and
 * ActorId, stored as protobuf fields 90 to 93. Parser hands out pooled instances, and MergeFrom
 * clears each one and refills it from the stream. CalculateSize must equal the bytes WriteTo
 * emits.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(17060)]
	public class Actor_ExitMapRefresh : Google.Protobuf.IMessage, IMessage, IActorMessage
	{
		public static MessageParser<Actor_ExitMapRefresh> Parser { get { return _parser; } }
		/// <summary>
		/// The factory fetches from MessagePool instead of allocating, so a parsed object may be a
		/// reused instance and MergeFrom has to reset it.
		/// </summary>
		private static readonly MessageParser<Actor_ExitMapRefresh> _parser = new MessageParser<Actor_ExitMapRefresh>(() => (Actor_ExitMapRefresh)MessagePool.Instance.Fetch(typeof(Actor_ExitMapRefresh)));

		private string message_ = "";

		public Actor_ExitMapRefresh() {  }

		public int RpcId { get; set; }

		public int Error { get; set; }

		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		public long ActorId { get; set; }

		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			if (RpcId != 0) {
				// This is a two-byte varint tag: 208 gives 80, and 5 adds 5×128=640, making 720,
				// which is field 90 with wire type 0. Zero values are never written.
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
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			// A pooled instance may still hold older values, and zero fields never arrive on the
			// wire, so each one is cleared first.
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0) {
				switch (num) {
				default:
					input.SkipLastField();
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
