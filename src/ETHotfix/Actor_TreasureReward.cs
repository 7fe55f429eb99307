/*
 * Protobuf message with ET id 17001 carrying CountDown and Score plus the RpcId, Erorr, Message
 * and ActorId fields shared by actor messages. WriteTo, CalculateSize and MergeFrom are written by
 * hand against CodedOutputStream and CodedInputStream and must agree on field numbers: 1 and 2 for
 * the payload, 90 to 93 for the shared fields. Zero numbers and empty strings are not written,
 * matching proto3 defaults.
 */
namespace ETHotfix
{
	using Google.Protobuf;
	using Google.Protobuf.Collections;

	[ETModel.Message(17001)]
	public class Actor_TreasureReward : Google.Protobuf.IMessage, IActorMessage
	{
		private static readonly Google.Protobuf.MessageParser<Actor_TreasureReward> _parser = new Google.Protobuf.MessageParser<Actor_TreasureReward>(() => (Actor_TreasureReward) MessagePool.Instance.Fetch(typeof(Actor_TreasureReward)));
		public static Google.Protobuf.MessageParser<Actor_TreasureReward> Parser { get { return _parser; } }

		private int rpcId_ = 0;
		public int RpcId {
			get { return rpcId_; }
			set {
				rpcId_ = value;
			}
		}

		private int erorr_ = 0;
		public int Erorr {
			get { return erorr_; }
			set {
				erorr_ = value;
			}
		}

	  private string message_ = "";
	  public string Message {
	    get { return message_; }
	    set {
	      // A null Message throws from CheckNotNull, so the field is never null and Message.Length
	      // below is always valid.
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

		private int countDown_ = 0;
		public int CountDown {
			get { return countDown_; }
			set {
				countDown_ = value;
			}
		}
		private int score_ = 0;
		public int Score {
			get { return score_; }
			set {
				score_ = value;
			}
		}

		/// <summary>
		/// A raw tag is field number shifted left by 3 OR wire type: field 1 varint gives 8, field
		/// 90 gives 720, written as varint bytes 208, 5 (720 &amp; 127 = 80, plus the continuation
		/// bit gives 208; 720 &gt;&gt; 7 = 5).
		/// </summary>
		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			if (CountDown != 0) {
				output.WriteRawTag(8);
				output.WriteInt32(CountDown);
			}
			if (Score != 0) {
				output.WriteRawTag(16);
				output.WriteInt32(Score);
			}

			if (RpcId != 0) {
				output.WriteRawTag(208, 5);
				output.WriteInt32(RpcId);
			}
			if (Erorr != 0) {
				output.WriteRawTag(216, 5);
				output.WriteInt32(Erorr);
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
		/// Tags for fields 1 to 15 take one byte and fields 90 to 93 take two, hence the 1 + and 2
		/// + terms; each check must skip exactly the values WriteTo skips or the size will not
		/// match the bytes written.
		/// </summary>
		public int CalculateSize()
		{
			int size = 0;
			if (RpcId != 0) {
				size += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Erorr != 0) {
				size += 2 + CodedOutputStream.ComputeInt32Size(Erorr);
			}
			if (Message.Length != 0) {
				size += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			if (ActorId != 0) {
				size += 2 + CodedOutputStream.ComputeInt64Size(ActorId);
			}

			if (CountDown != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(CountDown);
			}
			if (Score != 0) {
				size += 1 + CodedOutputStream.ComputeInt32Size(Score);
			}

			return size;
		}

		/// <summary>
		/// Because Parser's factory takes instances from MessagePool, every field is reset first so
		/// fields absent from the input read as defaults rather than earlier values.
		/// </summary>
		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			CountDown = 0;
			Score = 0;

			RpcId = 0;
			Erorr = 0;
			Message = "";
			ActorId = 0;
			uint tag;
			while ((tag = input.ReadTag()) != 0) {
				switch (tag) {
					// Tag 0 ends the loop at end of input; unknown tags are skipped so extra
					// fields do not break parsing. Case 738 is field 92 with wire type 2 for the
					// length-prefixed string.
					default:
						input.SkipLastField();
						break;
					case 8: {
						CountDown = input.ReadInt32();
						break;
					}
					case 16: {
						Score = input.ReadInt32();
						break;
					}
					case 720: {
						RpcId = input.ReadInt32();
						break;
					}
					case 728: {
						Erorr = input.ReadInt32();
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



		public Actor_TreasureReward()
		{

		}





	}

}
