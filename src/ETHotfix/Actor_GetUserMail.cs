// The user's mails.
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(MeldaVexOpcode.Actor_GetUserMail)]
	public class Actor_GetUserMail : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly MessageParser<Actor_GetUserMail> _parser = new MessageParser<Actor_GetUserMail>(() => (Actor_GetUserMail)MessagePool.Instance.Fetch(typeof(Actor_GetUserMail)));
		public static MessageParser<Actor_GetUserMail> Parser { get { return _parser; } }

		/// <summary>
		/// Tag 10 is field 1, length-delimited; each ProtoUserMail goes out as a separate tagged,
		/// length-prefixed element rather than as one packed block.
		/// </summary>
		private static readonly FieldCodec<ProtoUserMail> _repeated_mails_codec = FieldCodec.ForMessage(10u, ProtoUserMail.Parser);
		public RepeatedField<ProtoUserMail> Mails { get; set; } = new RepeatedField<ProtoUserMail>();
		public int RpcId { get; set; }
		public int Error { get; set; }
		private string message_ = "";
		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }
		public long ActorId { get; set; }

		public void WriteTo(CodedOutputStream output)
		{
			// Mails is written first with no emptiness check, because an empty list writes zero
			// bytes by itself and CalculateSize adds 0 for it.
			Mails.WriteTo(output, _repeated_mails_codec);
			if (RpcId != 0) { output.WriteRawTag(208, 5); output.WriteInt32(RpcId); }
			if (Error != 0) { output.WriteRawTag(216, 5); output.WriteInt32(Error); }
			if (Message.Length != 0) { output.WriteRawTag(226, 5); output.WriteString(Message); }
			if (ActorId != 0) { output.WriteRawTag(232, 5); output.WriteInt64(ActorId); }
		}

		public int CalculateSize()
		{
			int size = 0;
			size += Mails.CalculateSize(_repeated_mails_codec);
			if (RpcId != 0) size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			if (Error != 0) size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			if (Message.Length != 0) size += 2 + CodedOutputStream.ComputeStringSize(Message);
			if (ActorId != 0) size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			return size;
		}

		public void MergeFrom(CodedInputStream input)
		{
			// Each old mail is returned to MessagePool before Clear, because parsing appends
			// pooled instances and this message may itself be a reused one from the parser.
			for (int i = 0; i < Mails.Count; i++) MessagePool.Instance.Recycle(Mails[i]);
			Mails.Clear();
			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					// Each tag-10 occurrence appends one mail, so a list of three mails arrives as
					// three separate entries. Scalars such as RpcId instead keep the last value
					// read, and nothing is read back into a mail already in the list.
					case 10: Mails.AddEntriesFrom(input, _repeated_mails_codec); break;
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
