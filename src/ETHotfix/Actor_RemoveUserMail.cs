/*
 * Asks for one mail to be deleted, carrying MailId as protobuf field 1 beside the actor envelope
 * in fields 90 to 93. Parser fetches instances from MessagePool, and MergeFrom zeroes them before
 * decoding. WriteTo leaves out zero values and CalculateSize counts the same bytes, so a MailId of
 * 0 is not distinguishable on the wire from no MailId.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(17064)]
	public class Actor_RemoveUserMail : Google.Protobuf.IMessage, IMessage, IActorMessage
	{
		public static MessageParser<Actor_RemoveUserMail> Parser { get { return _parser; } }
		private static readonly MessageParser<Actor_RemoveUserMail> _parser = new MessageParser<Actor_RemoveUserMail>(() => (Actor_RemoveUserMail)MessagePool.Instance.Fetch(typeof(Actor_RemoveUserMail)));

		private string message_ = "";

		public Actor_RemoveUserMail() {  }

		public int RpcId { get; set; }

		public int Error { get; set; }

		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		public long ActorId { get; set; }

		public long MailId { get; set; }

		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			if (MailId != 0L) {
				// Tag 8 is field 1 as a varint in one byte, followed by the MailId varint.
				output.WriteRawTag(8);
				output.WriteInt64(MailId);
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
			// For example, MailId = 123456 encodes in 3 varint bytes, so it adds 1 + 3 = 4.
			if (MailId != 0L) {
				num += 1 + CodedOutputStream.ComputeInt64Size(MailId);
			}
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			// A recycled instance could otherwise keep the previous MailId when the incoming
			// message omits it.
			MailId = 0L;
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0L;
			uint num;
			while ((num = input.ReadTag()) != 0) {
				switch (num) {
				default:
					// Unknown fields are skipped rather than raising errors. The loop ends when
					// ReadTag returns 0.
					input.SkipLastField();
					break;
				case 8u:
					MailId = input.ReadInt64();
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
