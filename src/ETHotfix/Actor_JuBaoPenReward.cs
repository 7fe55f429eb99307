/*
 * Protobuf message with ET id 17002 carrying IsOver, Score and FailRate in fields 1 to 3, plus the
 * shared RpcId, Error, Message and ActorId in fields 90 to 93. WriteTo, CalculateSize and
 * MergeFrom must list the same fields with the same tags; a field added to one and not the others
 * would corrupt size or parsing. False, zero and empty values are left out of the output.
 */
namespace ETHotfix
{
	using Google.Protobuf;
	using Google.Protobuf.Collections;

	[ETModel.Message(17002)]
	public class Actor_JuBaoPenReward : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly Google.Protobuf.MessageParser<Actor_JuBaoPenReward> _parser = new Google.Protobuf.MessageParser<Actor_JuBaoPenReward>(() => (Actor_JuBaoPenReward) MessagePool.Instance.Fetch(typeof(Actor_JuBaoPenReward)));
		public static Google.Protobuf.MessageParser<Actor_JuBaoPenReward> Parser { get { return _parser; } }

		private int rpcId_ = 0;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}

		private int error_ = 0;
		public int Error {
			get { return error_; }
			set {
				error_ = value;
			}
		}

	  private string message_ = "";
	  public string Message {
	    get { return message_; }
	    set {
	      // CheckNotNull rejects null, so Message is always a string and its Length can be checked
	      // without a null test.
	      message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
	    }
	  }

		private long actorId_ = 0;
		public long ActorId {
			get { return actorId_; }
			set {
				actorId_ = value;
			}
		}
		private bool isOver_ = false;
		public bool IsOver {
			get { return isOver_; }
			set {
				isOver_ = value;
			}
		}
		private int score_ = 0;
		public int Score {
			get { return score_; }
			set {
				score_ = value;
			}
		}
		private int failRate_ = 0;
		public int FailRate {
			get { return failRate_; }
			set {
				failRate_ = value;
			}
		}

		/// <summary>
		/// IsOver is written only when true, so a reader that gets no field 1 sees false; tag 24 is
		/// field 3 as a varint (3 &lt;&lt; 3 = 24).
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (IsOver) {
				output.WriteRawTag(8);
				output.WriteBool(IsOver);
			}
			if (Score != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(Score);
			}
			if (FailRate != 0) {
				output.WriteRawTag(24);
				output.WriteInt32(FailRate);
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
			if (ActorId != 0) {
				output.WriteRawTag(232, 5);
				output.WriteInt64(ActorId);
			}
		}

		/// <summary>
		/// The result must equal the bytes WriteTo produces for the same values. For example, Score
		/// = 300 and Error = 5 give 1 + 2 for Score (300 needs two varint bytes) and 2 + 1 for
		/// Error, 6 in all.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0) {
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0) {
				size += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0) {
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			if (ActorId != 0) {
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}

			if (IsOver != false) {
				// A true bool costs one tag byte and one value byte.
				size += 1 + 1;
			}
			if (Score != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Score);
			}
			if (FailRate != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(FailRate);
			}

			return size;
		}

		/// <summary>
		/// Fields are reset before reading so a pooled instance from Parser does not keep values
		/// from earlier use when a field is missing from the input.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			IsOver = false;
			Score = 0;
			FailRate = 0;

			RpcId = 0;
			Error = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					// Unrecognised tags are skipped with SkipLastField; tags 720 to 744 are fields
					// 90 to 93, where 738 is the length-prefixed Message string.
					default:
						input.SkipLastField();
						break;
					case 8: {
						IsOver = input.ReadBool();
						break;
					}
					case 16: {
						Score = input.ReadInt32();
						break;
					}
					case 24: {
						FailRate = input.ReadInt32();
						break;
					}
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 728: {
						Error = input.ReadInt32();
						break;
					}
					case 738: {
						Message = input.ReadString();
						break;
					}
					case 744: {
						ActorId = input.ReadInt64();
						break;
					}
				}
			}
		}



		public Actor_JuBaoPenReward()
		{

		}





	}

}
