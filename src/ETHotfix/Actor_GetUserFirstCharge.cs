/*
 * Carries a user's first-charge activity state as a protobuf message: a list of
 * FirstChargeActConfig entries, a list of UserFirstChargeState entries, a login count, a total
 * charge amount, a login reward flag and a list of strings, plus the shared RpcId, Error, Message
 * and ActorId fields. Nested messages are written and parsed through codecs built on their own
 * Parser objects. Before MergeFrom reads any tags, it hands each nested message in the two message
 * lists back to MessagePool and clears all fields, so a reused instance starts from defaults.
 */
using ETModel;
using Google.Protobuf.Collections;
using pb = global::Google.Protobuf;

namespace ETHotfix
{
	[MessageAttribute(17041)]
	public class Actor_GetUserFirstCharge: pb::IMessage, IActorMessage, IMessage
	{
		private static readonly pb::MessageParser<Actor_GetUserFirstCharge> _parser = new pb::MessageParser<Actor_GetUserFirstCharge>(() => (Actor_GetUserFirstCharge)MessagePool.Instance.Fetch(typeof(Actor_GetUserFirstCharge)));
		public static pb::MessageParser<Actor_GetUserFirstCharge> Parser { get { return _parser; } }

		/// <summary>
		/// ForMessage with tag 10 writes each config as its own length-delimited field 1 entry.
		/// Message lists are not packed, so MergeFrom needs only case 10, unlike the int lists that
		/// also accept the varint tag.
		/// </summary>
		private static readonly pb::FieldCodec<FirstChargeActConfig> _repeated_configs_codec = pb::FieldCodec.ForMessage(10, FirstChargeActConfig.Parser);
		private static readonly pb::FieldCodec<UserFirstChargeState> _repeated_rerwardStates_codec = pb::FieldCodec.ForMessage(18, UserFirstChargeState.Parser);
		/// <summary>
		/// Strings use tag 50, field 6 length-delimited, with one entry per string.
		/// </summary>
		private static readonly pb::FieldCodec<string> _repeated_chargeTimes_codec = pb::FieldCodec.ForString(50);

		private int rpcId_;
		public int RpcId { get { return rpcId_; } set { rpcId_ = value; } }

		private int error_;
		public int Error { get { return error_; } set { error_ = value; } }

		private string message_ = "";
		public string Message { get { return message_; } set { message_ = pb::ProtoPreconditions.CheckNotNull(value, "value"); } }

		private long actorId_;
		public long ActorId { get { return actorId_; } set { actorId_ = value; } }

		/// <summary>
		/// 首充配置
		/// </summary>
		private RepeatedField<FirstChargeActConfig> configs_ = new RepeatedField<FirstChargeActConfig>();
		public RepeatedField<FirstChargeActConfig> Configs { get { return configs_; } set { configs_ = value; } }

		/// <summary>
		/// 领取状态
		/// </summary>
		private RepeatedField<UserFirstChargeState> rerwardStates_ = new RepeatedField<UserFirstChargeState>();
		public RepeatedField<UserFirstChargeState> RerwardStates { get { return rerwardStates_; } set { rerwardStates_ = value; } }

		/// <summary>
		/// 注册登录时间戳天数，用于计算第一天登录
		/// </summary>
		private int userLoginCount_;
		public int UserLoginCount { get { return userLoginCount_; } set { userLoginCount_ = value; } }

		/// <summary>
		/// 用户总充值额度，用于计算每日是否刷新
		/// </summary>
		private int userTotalCharge_;
		public int UserTotalCharge { get { return userTotalCharge_; } set { userTotalCharge_ = value; } }

		/// <summary>
		/// 第一天登录礼包领取状态
		/// </summary>
		private bool userLoginRewardGetState_;
		public bool UserLoginRewardGetState { get { return userLoginRewardGetState_; } set { userLoginRewardGetState_ = value; } }

		/// <summary>
		/// 领取的goodsid
		/// </summary>
		private RepeatedField<string> chargeTimes_ = new RepeatedField<string>();
		public RepeatedField<string> ChargeTimes { get { return chargeTimes_; } set { chargeTimes_ = value; } }

		/// <summary>
		/// Fields go out in ascending number order, configs first and the shared fields 90 to 93
		/// last. MergeFrom does not depend on this order, since it dispatches on each tag.
		/// </summary>
		public void WriteTo(pb::CodedOutputStream output)
		{
			configs_.WriteTo(output, _repeated_configs_codec);
			rerwardStates_.WriteTo(output, _repeated_rerwardStates_codec);
			if (UserLoginCount != 0)
			{
				output.WriteRawTag(24);
				output.WriteInt32(UserLoginCount);
			}
			if (UserTotalCharge != 0)
			{
				output.WriteRawTag(32);
				output.WriteInt32(UserTotalCharge);
			}
			// The bool is written only when it is true, because false is the default and is left
			// out.
			if (UserLoginRewardGetState)
			{
				output.WriteRawTag(40);
				output.WriteBool(UserLoginRewardGetState);
			}
			chargeTimes_.WriteTo(output, _repeated_chargeTimes_codec);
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
			if (ActorId != 0L)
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
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				size += 2 + pb::CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				size += 2 + pb::CodedOutputStream.ComputeStringSize(Message);
			}
			if (ActorId != 0L)
			{
				size += 2 + pb::CodedOutputStream.ComputeInt64Size(ActorId);
			}
			size += configs_.CalculateSize(_repeated_configs_codec);
			size += rerwardStates_.CalculateSize(_repeated_rerwardStates_codec);
			if (UserLoginCount != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserLoginCount);
			}
			if (UserTotalCharge != 0)
			{
				size += 1 + pb::CodedOutputStream.ComputeInt32Size(UserTotalCharge);
			}
			// A true bool costs one tag byte plus one value byte.
			if (UserLoginRewardGetState)
			{
				size += 1 + 1;
			}
			size += chargeTimes_.CalculateSize(_repeated_chargeTimes_codec);
			return size;
		}

		public void MergeFrom(pb::CodedInputStream input)
		{
			// Each config is returned to the pool before the list is cleared. Clearing first would
			// drop the references and leave those objects unreturned.
			for (int i = 0; i < configs_.Count; i++)
			{
				MessagePool.Instance.Recycle(configs_[i]);
			}
			configs_.Clear();
			for (int i = 0; i < rerwardStates_.Count; i++)
			{
				MessagePool.Instance.Recycle(rerwardStates_[i]);
			}
			rerwardStates_.Clear();
			userLoginCount_ = 0;
			userTotalCharge_ = 0;
			userLoginRewardGetState_ = false;
			chargeTimes_.Clear();
			rpcId_ = 0;
			error_ = 0;
			message_ = "";
			actorId_ = 0L;
			uint tag;
			while ((tag = input.ReadTag()) != 0)
			{
				switch (tag)
				{
					default:
						input.SkipLastField();
						break;
					// Each tag 10 adds one config parsed by FirstChargeActConfig.Parser, so
					// repeated tag 10 fields build the list in stream order.
					case 10:
						configs_.AddEntriesFrom(input, _repeated_configs_codec);
						break;
					case 18:
						rerwardStates_.AddEntriesFrom(input, _repeated_rerwardStates_codec);
						break;
					case 24:
						UserLoginCount = input.ReadInt32();
						break;
					case 32:
						UserTotalCharge = input.ReadInt32();
						break;
					// Tag 40 is field 5 as a varint, and any non-zero value reads as true.
					case 40:
						UserLoginRewardGetState = input.ReadBool();
						break;
					// Each tag 50 appends one string, in stream order.
					case 50:
						chargeTimes_.AddEntriesFrom(input, _repeated_chargeTimes_codec);
						break;
					case 720:
						RpcId = input.ReadInt32();
						break;
					case 728:
						Error = input.ReadInt32();
						break;
					case 738:
						Message = input.ReadString();
						break;
					case 744:
						ActorId = input.ReadInt64();
						break;
				}
			}
		}
	}
}
