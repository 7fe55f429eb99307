/*
 * Holds a response with a list of Miltary records plus RpcId, Error and Message, and serializes it
 * with protobuf. The list is field 1. Each element is written as its own tag 10 entry and read
 * back through Miltary.Parser. Before reading, MergeFrom hands every existing element back to
 * MessagePool and empties the list. After that it resets the scalar fields, so a parse never mixes
 * old and new data.
 */
using Google.Protobuf;
namespace ETHotfix
{
	/// <summary>
	/// 返回给个人玩家数据
	/// </summary>
	[ETModel.Message(22044)]
	public class L2C_GetPlayerMiltary : Google.Protobuf.IMessage, IResponse, IMessage
	{
		/// <summary>
		/// Tag 10 is field 1 with length-delimited type. The codec uses Miltary.Parser, so each
		/// decoded element comes from MessagePool.Instance.Fetch.
		/// </summary>
		private static readonly Google.Protobuf.FieldCodec<Miltary> _repeated_miltarys_codec = Google.Protobuf.FieldCodec.ForMessage(10u, Miltary.Parser);

		/// <summary>
		/// Initialized to an empty list, so WriteTo, CalculateSize and MergeFrom can use it without
		/// a null check.
		/// </summary>
		private Google.Protobuf.Collections.RepeatedField<Miltary> miltarys_ = new Google.Protobuf.Collections.RepeatedField<Miltary>();

		private int rpcId_;

		private int error_;

		private string message_ = "";

		public static Google.Protobuf.MessageParser<L2C_GetPlayerMiltary> Parser
		{
			get
			{
				return _parser;
			}
		}

		public int RpcId
		{
			get
			{
				return rpcId_;
			}
			set
			{
				rpcId_ = value;
			}
		}

		public int Error
		{
			get
			{
				return error_;
			}
			set
			{
				error_ = value;
			}
		}

		public string Message
		{
			get
			{
				return message_;
			}
			set
			{
				message_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
			}
		}

		public Google.Protobuf.Collections.RepeatedField<Miltary> Miltarys
		{
			get
			{
				return miltarys_;
			}
			set
			{
				// Assigning a list replaces the one that WriteTo, CalculateSize and MergeFrom
				// operate on. The old list's elements are not recycled here.
				miltarys_ = value;
			}
		}

		private static readonly Google.Protobuf.MessageParser<L2C_GetPlayerMiltary> _parser = new Google.Protobuf.MessageParser<L2C_GetPlayerMiltary>(() => (L2C_GetPlayerMiltary)MessagePool.Instance.Fetch(typeof(L2C_GetPlayerMiltary)));

		public void WriteTo(Google.Protobuf.CodedOutputStream output)
		{
			// Each element is written as tag 10, then its length, then its body. An empty list
			// writes nothing.
			miltarys_.WriteTo(output, _repeated_miltarys_codec);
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
		}

		public int CalculateSize()
		{
			int num = 0;
			if (RpcId != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt32Size(RpcId);
			}
			if (Error != 0)
			{
				num += 2 + CodedOutputStream.ComputeInt32Size(Error);
			}
			if (Message.Length != 0)
			{
				num += 2 + CodedOutputStream.ComputeStringSize(Message);
			}
			// The list's share is computed by the codec: tag, length prefix and body for each
			// element. For example, two elements of 20 bytes each add 2 × (1 + 1 + 20) = 44.
			return num + miltarys_.CalculateSize(_repeated_miltarys_codec);
		}

		public void MergeFrom(Google.Protobuf.CodedInputStream input)
		{
			// Elements are returned to the pool before Clear, because after Clear the list no
			// longer references them.
			for (int i = 0; i < miltarys_.Count; i++)
			{
				MessagePool.Instance.Recycle(miltarys_[i]);
			}
			miltarys_.Clear();
			RpcId = 0;
			Error = 0;
			Message = "";
			uint num;
			while ((num = input.ReadTag()) != 0)
			{
				switch (num)
				{
				case 10u:
					// Each tag 10 occurrence appends one more Miltary, so the list's order follows
					// the input's order.
					miltarys_.AddEntriesFrom(input, _repeated_miltarys_codec);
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
				default:
					input.SkipLastField();
					break;
				}
			}
		}
	}
}
