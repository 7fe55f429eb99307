/*
 * Describes a claimed mail reward. MailId, Gold, RedDiamond, Exp and VipExp are protobuf scalar
 * fields 1 to 5, and ItemRewards is repeated field 6 of ItemInfo. The actor envelope sits in
 * fields 90 to 93. Parser takes the outer object from MessagePool. MergeFrom hands every old
 * ItemInfo back to the pool before parsing new ones, so the message owns its items. WriteTo and
 * CalculateSize walk the same fields, and their results must agree.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;

namespace ETHotfix
{
	[ETModel.Message(17063)]
	public class Actor_GetUserMailReward : Google.Protobuf.IMessage, IMessage, IActorMessage
	{
		public static MessageParser<Actor_GetUserMailReward> Parser { get { return _parser; } }
		/// <summary>
		/// Pooled parsing means MergeFrom below must clear both the scalars and the item list.
		/// </summary>
		private static readonly MessageParser<Actor_GetUserMailReward> _parser = new MessageParser<Actor_GetUserMailReward>(() => (Actor_GetUserMailReward)MessagePool.Instance.Fetch(typeof(Actor_GetUserMailReward)));

		/// <summary>
		/// Tag 50 is field 6 with wire type 2, a length-delimited embedded message. The codec
		/// writes each item with its own tag and length, and reads it back through ItemInfo.Parser.
		/// </summary>
		private static readonly FieldCodec<ItemInfo> _repeated_itemRewards_codec = FieldCodec.ForMessage(50u, ItemInfo.Parser); private RepeatedField<ItemInfo> itemRewards_ = new RepeatedField<ItemInfo>();

		private string message_ = "";

public Actor_GetUserMailReward() {  }

		public int RpcId { get; set; }

		public int Error { get; set; }

		public string Message { get { return message_; } set { message_ = ProtoPreconditions.CheckNotNull(value, "value"); } }

		public long ActorId { get; set; }

		public long MailId { get; set; }

		public long Gold { get; set; }

		public int RedDiamond { get; set; }

		public int Exp { get; set; }

		public int VipExp { get; set; }

		/// <summary>
		/// The setter swaps the whole list. Any items in the replaced list are not recycled here.
		/// </summary>
		public RepeatedField<ItemInfo> ItemRewards { get { return itemRewards_; } set { itemRewards_ = value; } }

		public void WriteTo(Google.Protobuf.CodedOutputStream output) {
			if (MailId != 0L) {
				output.WriteRawTag((byte)8);
				output.WriteInt64(MailId);
			}
			if (Gold != 0L) {
				output.WriteRawTag((byte)16);
				output.WriteInt64(Gold);
			}
			if (RedDiamond != 0) {
				output.WriteRawTag((byte)24);
				output.WriteInt32(RedDiamond);
			}
			if (Exp != 0) {
				output.WriteRawTag((byte)32);
				output.WriteInt32(Exp);
			}
			if (VipExp != 0) {
				output.WriteRawTag((byte)40);
				output.WriteInt32(VipExp);
			}
			// Each ItemInfo goes out as a separate tag-50 entry. An empty list writes nothing.
			itemRewards_.WriteTo(output, _repeated_itemRewards_codec);
			if (RpcId != 0) {
				output.WriteRawTag((byte)208, (byte)5);
				output.WriteInt32(RpcId);
			}
			if (Error != 0) {
				output.WriteRawTag((byte)216, (byte)5);
				output.WriteInt32(Error);
			}
			if (Message.Length != 0) {
				output.WriteRawTag((byte)226, (byte)5);
				output.WriteString(Message);
			}
			if (ActorId != 0L) {
				output.WriteRawTag((byte)232, (byte)5);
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
			if (MailId != 0L) {
				num += 1 + CodedOutputStream.ComputeInt64Size(MailId);
			}
			if (Gold != 0L) {
				num += 1 + CodedOutputStream.ComputeInt64Size(Gold);
			}
			if (RedDiamond != 0) {
				num += 1 + CodedOutputStream.ComputeInt32Size(RedDiamond);
			}
			if (Exp != 0) {
				num += 1 + CodedOutputStream.ComputeInt32Size(Exp);
			}
			if (VipExp != 0) {
				num += 1 + CodedOutputStream.ComputeInt32Size(VipExp);
			}
			// The codec counts the tag, length prefix and body for every item. An empty list adds
			// 0.
			num += itemRewards_.CalculateSize(_repeated_itemRewards_codec);
			return num;
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input) {
			MailId = 0L;
			Gold = 0L;
			RedDiamond = 0;
			Exp = 0;
			VipExp = 0;
			// Old items are returned to MessagePool before the list is emptied. Afterwards, a
			// caller still holding one of them may find it handed out again by a later Fetch.
			for (int i = 0; i < itemRewards_.Count; i++) {
				MessagePool.Instance.Recycle(itemRewards_[i]);
			}
// The clear must come after the recycle loop, or the old items could no longer be reached to
// return them.
itemRewards_.Clear();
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
				case 8u:
					MailId = input.ReadInt64();
					break;
				case 16u:
					Gold = input.ReadInt64();
					break;
				case 24u:
					RedDiamond = input.ReadInt32();
					break;
				case 32u:
					Exp = input.ReadInt32();
					break;
				case 40u:
					VipExp = input.ReadInt32();
					break;
				case 50u:
					// Items are appended, so repeated tag-50 entries accumulate in wire order
					// rather than overwriting one another.
					itemRewards_.AddEntriesFrom(input, _repeated_itemRewards_codec);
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
