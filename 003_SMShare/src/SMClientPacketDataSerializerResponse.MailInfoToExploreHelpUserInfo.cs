/*
 * Turns four response types to and from protobuf fields and writes a fifth, ExploreHelpUserInfo.
 * Writers check the exact runtime type, then emit fields in ascending tag order, leaving out 0,
 * false, null and TimeSpan.Zero. Readers loop until ReadFieldHeader returns 0, create and register
 * the instance when the first field arrives, pick the field with an if-else chain on the tag, skip
 * unknown tags, and create an empty instance for a message with no fields. The reward record's
 * ChunkList is the only repeated field here, and its reader accepts both packed and unpacked form.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;

public sealed partial class SMClientPacketDataSerializerResponse : TypeModel
{
	/// <summary>
	/// Key 133. Fields 1 to 9 in ascending order; 0, false, null and TimeSpan.Zero are left out.
	/// </summary>
	private static void Write(GetMailListWithPageResponse.MailInfo obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(GetMailListWithPageResponse.MailInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GetMailListWithPageResponse.MailInfo), obj.GetType());
		}
		long mailKey = obj.MailKey;
		// A MailKey of 0 is not written, so the reader cannot tell it from a missing key.
		if (mailKey != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt64(mailKey, writer);
		}
		string mailTitle = obj.MailTitle;
		if (mailTitle != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(mailTitle, writer);
		}
		string message = obj.Message;
		if (message != null)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			ProtoWriter.WriteString(message, writer);
		}
		GlobalConsts.ItemTypes itemType = obj.ItemType;
		// ItemType 0 is the enum default and is omitted; any other value is written as its int
		// value.
		if (itemType != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)itemType, writer);
		}
		int itemId = obj.ItemId;
		if (itemId != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(itemId, writer);
		}
		int itemCount = obj.ItemCount;
		if (itemCount != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(itemCount, writer);
		}
		TimeSpan intervalFromRecvMailTime = obj.IntervalFromRecvMailTime;
		// IntervalFromRecvMailTime and ExpireLeftTime (tags 7 and 9) are TimeSpans sent as nested
		// values under WireType.String headers, and each is skipped when zero.
		if (intervalFromRecvMailTime != TimeSpan.Zero)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, writer);
			BclHelpers.WriteTimeSpan(intervalFromRecvMailTime, writer);
		}
		bool isItemRecv = obj.IsItemRecv;
		// A bool is written only when true, so false and absent read back the same.
		if (isItemRecv)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isItemRecv, writer);
		}
		TimeSpan expireLeftTime = obj.ExpireLeftTime;
		if (expireLeftTime != TimeSpan.Zero)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.String, writer);
			BclHelpers.WriteTimeSpan(expireLeftTime, writer);
		}
	}

	/// <summary>
	/// Key 133. Each branch of the if-else chain reads exactly one field, and any other tag falls
	/// through to SkipField.
	/// </summary>
	private static GetMailListWithPageResponse.MailInfo Read(GetMailListWithPageResponse.MailInfo obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			// The instance is created only when the first field arrives, and NoteObject registers
			// it before its fields are set.
			if (obj == null)
			{
				obj = new GetMailListWithPageResponse.MailInfo();
				ProtoReader.NoteObject(obj, reader);
			}
			if (fieldNumber == 1)
			{
				long mailKey = reader.ReadInt64();
				obj.MailKey = mailKey;
			}
			else if (fieldNumber == 2)
			{
				string text = reader.ReadString();
				if (text != null)
				{
					obj.MailTitle = text;
				}
			}
			else if (fieldNumber == 3)
			{
				string text2 = reader.ReadString();
				if (text2 != null)
				{
					obj.Message = text2;
				}
			}
			else if (fieldNumber == 4)
			{
				// The checked short narrowing throws OverflowException for a wire value outside
				// -32768 to 32767 instead of wrapping it.
				GlobalConsts.ItemTypes itemType = (GlobalConsts.ItemTypes)checked((short)reader.ReadInt32());
				obj.ItemType = itemType;
			}
			else if (fieldNumber == 5)
			{
				int itemId = reader.ReadInt32();
				obj.ItemId = itemId;
			}
			else if (fieldNumber == 6)
			{
				int itemCount = reader.ReadInt32();
				obj.ItemCount = itemCount;
			}
			else if (fieldNumber == 7)
			{
				TimeSpan intervalFromRecvMailTime = BclHelpers.ReadTimeSpan(reader);
				obj.IntervalFromRecvMailTime = intervalFromRecvMailTime;
			}
			else if (fieldNumber == 8)
			{
				bool isItemRecv = reader.ReadBoolean();
				obj.IsItemRecv = isItemRecv;
			}
			else if (fieldNumber == 9)
			{
				TimeSpan expireLeftTime = BclHelpers.ReadTimeSpan(reader);
				obj.ExpireLeftTime = expireLeftTime;
			}
			else
			{
				reader.SkipField();
			}
		}
		// A message with no fields still yields a new instance, so this method does not return
		// null.
		if (obj == null)
		{
			obj = new GetMailListWithPageResponse.MailInfo();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Key 134. The same layout as FriendUserData for fields 1 to 12; the leader avatar follows at
	/// 13 to 15.
	/// </summary>
	private static void Write(OpenUserPublicData obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(OpenUserPublicData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(OpenUserPublicData), obj.GetType());
		}
		long userKey = obj.UserKey;
		if (userKey != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt64(userKey, writer);
		}
		int level = obj.Level;
		if (level != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(level, writer);
		}
		TimeSpan lastLoginIntervalTime = obj.LastLoginIntervalTime;
		if (lastLoginIntervalTime != TimeSpan.Zero)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
			BclHelpers.WriteTimeSpan(lastLoginIntervalTime, writer);
		}
		int avataId = obj.AvataId;
		if (avataId != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(avataId, writer);
		}
		int avataIllustId = obj.AvataIllustId;
		if (avataIllustId != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(avataIllustId, writer);
		}
		int mandrakeCount = obj.MandrakeCount;
		if (mandrakeCount != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(mandrakeCount, writer);
		}
		int illustCount = obj.IllustCount;
		if (illustCount != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(illustCount, writer);
		}
		// BadgeSlot_1, BadgeSlot_2 and BadgeSlot_3 go to tags 8, 9 and 10.
		int badgeSlot_ = obj.BadgeSlot_1;
		if (badgeSlot_ != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32(badgeSlot_, writer);
		}
		int badgeSlot_2 = obj.BadgeSlot_2;
		if (badgeSlot_2 != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(badgeSlot_2, writer);
		}
		int badgeSlot_3 = obj.BadgeSlot_3;
		if (badgeSlot_3 != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(badgeSlot_3, writer);
		}
		// NickName and Comment are the only strings in this type, and each is skipped only when
		// null.
		string nickName = obj.NickName;
		if (nickName != null)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.String, writer);
			ProtoWriter.WriteString(nickName, writer);
		}
		string comment = obj.Comment;
		if (comment != null)
		{
			ProtoWriter.WriteFieldHeader(12, WireType.String, writer);
			ProtoWriter.WriteString(comment, writer);
		}
		int avataLeaderId = obj.AvataLeaderId;
		if (avataLeaderId != 0)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteInt32(avataLeaderId, writer);
		}
		int avataLeaderDress = obj.AvataLeaderDress;
		if (avataLeaderDress != 0)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteInt32(avataLeaderDress, writer);
		}
		// AvataLeaderIsMaster is sent only when true, so false reads back as the new instance's
		// value.
		bool avataLeaderIsMaster = obj.AvataLeaderIsMaster;
		if (avataLeaderIsMaster)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(avataLeaderIsMaster, writer);
		}
	}

	/// <summary>
	/// Key 134. Tags 1 to 15 map to the properties in the writer's order, and tag 3 is read back
	/// through BclHelpers.ReadTimeSpan.
	/// </summary>
	private static OpenUserPublicData Read(OpenUserPublicData obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new OpenUserPublicData();
				ProtoReader.NoteObject(obj, reader);
			}
			if (fieldNumber == 1)
			{
				long userKey = reader.ReadInt64();
				obj.UserKey = userKey;
			}
			else if (fieldNumber == 2)
			{
				int level = reader.ReadInt32();
				obj.Level = level;
			}
			else if (fieldNumber == 3)
			{
				TimeSpan lastLoginIntervalTime = BclHelpers.ReadTimeSpan(reader);
				obj.LastLoginIntervalTime = lastLoginIntervalTime;
			}
			else if (fieldNumber == 4)
			{
				int avataId = reader.ReadInt32();
				obj.AvataId = avataId;
			}
			else if (fieldNumber == 5)
			{
				int avataIllustId = reader.ReadInt32();
				obj.AvataIllustId = avataIllustId;
			}
			else if (fieldNumber == 6)
			{
				int mandrakeCount = reader.ReadInt32();
				obj.MandrakeCount = mandrakeCount;
			}
			else if (fieldNumber == 7)
			{
				int illustCount = reader.ReadInt32();
				obj.IllustCount = illustCount;
			}
			else if (fieldNumber == 8)
			{
				int badgeSlot_ = reader.ReadInt32();
				obj.BadgeSlot_1 = badgeSlot_;
			}
			else if (fieldNumber == 9)
			{
				int badgeSlot_2 = reader.ReadInt32();
				obj.BadgeSlot_2 = badgeSlot_2;
			}
			else if (fieldNumber == 10)
			{
				int badgeSlot_3 = reader.ReadInt32();
				obj.BadgeSlot_3 = badgeSlot_3;
			}
			else if (fieldNumber == 11)
			{
				string text = reader.ReadString();
				if (text != null)
				{
					obj.NickName = text;
				}
			}
			else if (fieldNumber == 12)
			{
				string text2 = reader.ReadString();
				if (text2 != null)
				{
					obj.Comment = text2;
				}
			}
			else if (fieldNumber == 13)
			{
				int avataLeaderId = reader.ReadInt32();
				obj.AvataLeaderId = avataLeaderId;
			}
			else if (fieldNumber == 14)
			{
				int avataLeaderDress = reader.ReadInt32();
				obj.AvataLeaderDress = avataLeaderDress;
			}
			else if (fieldNumber == 15)
			{
				bool avataLeaderIsMaster = reader.ReadBoolean();
				obj.AvataLeaderIsMaster = avataLeaderIsMaster;
			}
			else
			{
				reader.SkipField();
			}
		}
		if (obj == null)
		{
			obj = new OpenUserPublicData();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Key 135. ChunkList is written unpacked, one field-2 varint per value, as in BitGroupListRow.
	/// </summary>
	private static void Write(GetRewardSystemAcquiredListResponse.RecordInfo obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(GetRewardSystemAcquiredListResponse.RecordInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GetRewardSystemAcquiredListResponse.RecordInfo), obj.GetType());
		}
		GlobalConsts.RewardRecordType recordType = obj.RecordType;
		if (recordType != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)recordType, writer);
		}
		// A null list writes nothing. Every value, zero included, gets its own tag-2 varint: for
		// example, chunks {5, 0, 9} produce three tag-2 fields.
		List<long> chunkList = obj.ChunkList;
		if (chunkList != null)
		{
			foreach (long chunk in chunkList)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt64(chunk, writer);
			}
		}
	}

	/// <summary>
	/// Key 135. Field 2 is accepted packed or unpacked and appended to the existing ChunkList.
	/// </summary>
	private static GetRewardSystemAcquiredListResponse.RecordInfo Read(GetRewardSystemAcquiredListResponse.RecordInfo obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new GetRewardSystemAcquiredListResponse.RecordInfo();
				ProtoReader.NoteObject(obj, reader);
			}
			if (fieldNumber == 1)
			{
				// The record type is cast from the int with no range check, unlike the checked
				// ItemTypes narrowing.
				GlobalConsts.RewardRecordType recordType = (GlobalConsts.RewardRecordType)reader.ReadInt32();
				obj.RecordType = recordType;
			}
			else if (fieldNumber == 2)
			{
				// Values are appended to the list already on the instance, and a new list is made
				// only when ChunkList is null.
				List<long> list = obj.ChunkList;
				List<long> original = list;
				if (list == null)
				{
					list = new List<long>();
				}
				// A length-delimited wire type means the values were packed into one block;
				// HasSubValue reports true until that block is used up, and each pass reads one
				// varint.
				if (reader.WireType == WireType.String)
				{
					SubItemToken token = ProtoReader.StartSubItem(reader);
					while (ProtoReader.HasSubValue(WireType.Variant, reader))
					{
						list.Add(reader.ReadInt64());
					}
					ProtoReader.EndSubItem(token, reader);
				}
				else
				{
					// Unpacked values arrive with one header each. TryReadFieldHeader keeps
					// consuming while the next header is tag 2, so the three fields written for
					// {5, 0, 9} are all read in this one loop.
					int field = reader.FieldNumber;
					do
					{
						list.Add(reader.ReadInt64());
					}
					while (reader.TryReadFieldHeader(field));
				}
				// Assignment is needed only when the list was created here.
				if (!ReferenceEquals(original, list))
				{
					obj.ChunkList = list;
				}
			}
			else
			{
				reader.SkipField();
			}
		}
		if (obj == null)
		{
			obj = new GetRewardSystemAcquiredListResponse.RecordInfo();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Key 136.
	/// </summary>
	private static void Write(RunningExploreAvataSlotInfo obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(RunningExploreAvataSlotInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(RunningExploreAvataSlotInfo), obj.GetType());
		}
		// Key 136 holds three scalars, written in tag order, with 0 and false left out.
		int slotNumber = obj.SlotNumber;
		if (slotNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(slotNumber, writer);
		}
		int avataId = obj.AvataId;
		if (avataId != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(avataId, writer);
		}
		bool isExistReward = obj.IsExistReward;
		if (isExistReward)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isExistReward, writer);
		}
	}

	/// <summary>
	/// Key 136. Reads tags 1 to 3 back and skips any other tag.
	/// </summary>
	private static RunningExploreAvataSlotInfo Read(RunningExploreAvataSlotInfo obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new RunningExploreAvataSlotInfo();
				ProtoReader.NoteObject(obj, reader);
			}
			if (fieldNumber == 1)
			{
				int slotNumber = reader.ReadInt32();
				obj.SlotNumber = slotNumber;
			}
			else if (fieldNumber == 2)
			{
				int avataId = reader.ReadInt32();
				obj.AvataId = avataId;
			}
			else if (fieldNumber == 3)
			{
				bool isExistReward = reader.ReadBoolean();
				obj.IsExistReward = isExistReward;
			}
			else
			{
				reader.SkipField();
			}
		}
		if (obj == null)
		{
			obj = new RunningExploreAvataSlotInfo();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Key 137. Its Read is in SMClientPacketDataSerializerResponse.ExploreHelpUserInfoToEventLimitType.cs.
	/// </summary>
	private static void Write(ExploreHelpUserInfo obj, ProtoWriter writer)
	{
		// Key 137 writes eight fields: the user key, the Nick string, five ints and IsMyFriend,
		// which is sent only when true.
		if (obj.GetType() != typeof(ExploreHelpUserInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ExploreHelpUserInfo), obj.GetType());
		}
		long userKey = obj.UserKey;
		if (userKey != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt64(userKey, writer);
		}
		string nick = obj.Nick;
		if (nick != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			ProtoWriter.WriteString(nick, writer);
		}
		int level = obj.Level;
		if (level != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(level, writer);
		}
		int avataId = obj.AvataId;
		if (avataId != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(avataId, writer);
		}
		int avataIllustId = obj.AvataIllustId;
		if (avataIllustId != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(avataIllustId, writer);
		}
		int avataLeaderId = obj.AvataLeaderId;
		if (avataLeaderId != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(avataLeaderId, writer);
		}
		int avataLeaderDress = obj.AvataLeaderDress;
		if (avataLeaderDress != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(avataLeaderDress, writer);
		}
		bool isMyFriend = obj.IsMyFriend;
		if (isMyFriend)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isMyFriend, writer);
		}
	}
}
