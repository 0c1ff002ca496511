/*
 * Converts four share-format records to and from the protobuf wire format through protobuf-net's
 * ProtoReader and ProtoWriter, as hand-coded members of the partial TypeModel. Each Write emits
 * fields in ascending tag order and omits any value equal to its default (zero, false, null or
 * TimeSpan.Zero), so a record whose values are all defaults serializes to nothing. Each Read
 * consumes tags until the reader returns zero. It creates the target object only when needed and
 * registers it with NoteObject. It then assigns known tags to properties and skips unknown ones,
 * so a sender that adds tags can still be decoded.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using SM_Share.ClientServerPacket.ShareFormat;

public sealed partial class SMClientPacketDataSerializerResponse : TypeModel
{
	/// <summary>
	/// Merges the fields of one EventStateInfo message into obj, or into a new instance when obj is
	/// null; tags 1 to 11 map to properties, and a tag that never appears leaves that property as
	/// the object already had it.
	/// </summary>
	private static EventStateInfo Read(EventStateInfo obj, ProtoReader reader)
	{
		int fieldNumber;
		// ReadFieldHeader yields zero at the end of the current message, which ends the loop.
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			// The instance is created lazily on the first field, and NoteObject is called right
			// after construction so the reader knows about this object before any of its values
			// are read.
			if (obj == null)
			{
				obj = new EventStateInfo();
				ProtoReader.NoteObject(obj, reader);
			}
			if (fieldNumber == 1)
			{
				int eventKey = reader.ReadInt32();
				obj.EventKey = eventKey;
			}
			else if (fieldNumber == 2)
			{
				// The event type travels as a varint but is narrowed to short under checked, so a
				// wire value outside -32768..32767, say 40000, throws OverflowException instead of
				// wrapping to a different enum value.
				GlobalConsts.EventTypes eventTypes = (GlobalConsts.EventTypes)checked((short)reader.ReadInt32());
				obj.EventType = eventTypes;
			}
			else if (fieldNumber == 3)
			{
				int excuteId = reader.ReadInt32();
				obj.ExcuteId = excuteId;
			}
			else if (fieldNumber == 4)
			{
				string text = reader.ReadString();
				// A null string from the reader leaves EventName untouched rather than clearing a
				// value already set on obj.
				if (text != null)
				{
					obj.EventName = text;
				}
			}
			else if (fieldNumber == 5)
			{
				bool isRepeatable = reader.ReadBoolean();
				obj.IsRepeatable = isRepeatable;
			}
			else if (fieldNumber == 6)
			{
				// TimeSpans are nested messages decoded by protobuf-net's BclHelpers, matching the
				// WireType.String headers the Write methods use for them.
				TimeSpan timeSpan = BclHelpers.ReadTimeSpan(reader);
				obj.LeftEnableStartTime = timeSpan;
			}
			else if (fieldNumber == 7)
			{
				TimeSpan timeSpan2 = BclHelpers.ReadTimeSpan(reader);
				obj.LeftEnableEndTime = timeSpan2;
			}
			else if (fieldNumber == 8)
			{
				int loginAccuEventId = reader.ReadInt32();
				obj.LoginAccuEventId = loginAccuEventId;
			}
			else if (fieldNumber == 9)
			{
				GlobalConsts.EventLimitType eventLimitType = (GlobalConsts.EventLimitType)checked((short)reader.ReadInt32());
				obj.LimitType = eventLimitType;
			}
			else if (fieldNumber == 10)
			{
				int limitParam1 = reader.ReadInt32();
				obj.LimitParam_1 = limitParam1;
			}
			else if (fieldNumber == 11)
			{
				int limitParam2 = reader.ReadInt32();
				obj.LimitParam_2 = limitParam2;
			}
			else
			{
				// Unknown tags are skipped, consuming their payload according to the wire type so
				// the next header lines up.
				reader.SkipField();
			}
		}
		// An empty message yields no fields, so the object is created here instead; the caller
		// therefore never gets null back.
		if (obj == null)
		{
			obj = new EventStateInfo();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes a FriendUserData as tags 1 to 20, the same numbering its Read maps back to
	/// properties.
	/// </summary>
	private static void Write(FriendUserData obj, ProtoWriter writer)
	{
		// Only the exact type is accepted; for a derived instance ThrowUnexpectedSubtype raises an
		// error rather than writing it as the base type.
		if (obj.GetType() != typeof(FriendUserData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(FriendUserData), obj.GetType());
		}
		long userKey = obj.UserKey;
		// Zero is omitted, so a reader that never sees tag 1 does not assign UserKey at all and
		// keeps whatever the target object holds.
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
			// The header is length-delimited because BclHelpers writes the TimeSpan as a nested
			// message.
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
		string nickName = obj.NickName;
		// Only null is skipped; an empty string is still written as tag 11 with length zero.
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
		bool isSendablePresent = obj.IsSendablePresent;
		// false is never written; true goes out as a varint.
		if (isSendablePresent)
		{
			ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isSendablePresent, writer);
		}
		bool isRecvablePresent = obj.IsRecvablePresent;
		if (isRecvablePresent)
		{
			ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isRecvablePresent, writer);
		}
		bool isRecvExploreHelpReward = obj.IsRecvExploreHelpReward;
		if (isRecvExploreHelpReward)
		{
			ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isRecvExploreHelpReward, writer);
		}
		bool isUsedExploreHelp = obj.IsUsedExploreHelp;
		if (isUsedExploreHelp)
		{
			ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isUsedExploreHelp, writer);
		}
		TimeSpan leftUsedExploreHelpResetTime = obj.LeftUsedExploreHelpResetTime;
		if (leftUsedExploreHelpResetTime != TimeSpan.Zero)
		{
			ProtoWriter.WriteFieldHeader(17, WireType.String, writer);
			BclHelpers.WriteTimeSpan(leftUsedExploreHelpResetTime, writer);
		}
		int avataLeaderId = obj.AvataLeaderId;
		if (avataLeaderId != 0)
		{
			ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
			ProtoWriter.WriteInt32(avataLeaderId, writer);
		}
		int avataLeaderDress = obj.AvataLeaderDress;
		if (avataLeaderDress != 0)
		{
			ProtoWriter.WriteFieldHeader(19, WireType.Variant, writer);
			ProtoWriter.WriteInt32(avataLeaderDress, writer);
		}
		bool avataLeaderIsMaster = obj.AvataLeaderIsMaster;
		if (avataLeaderIsMaster)
		{
			ProtoWriter.WriteFieldHeader(20, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(avataLeaderIsMaster, writer);
		}
	}

	/// <summary>
	/// Mirrors the FriendUserData writer with the same loop, lazy creation and null-string rule as
	/// the EventStateInfo reader, mapping tags 1 to 20 to the properties the writer emits.
	/// </summary>
	private static FriendUserData Read(FriendUserData obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new FriendUserData();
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
				bool isSendablePresent = reader.ReadBoolean();
				obj.IsSendablePresent = isSendablePresent;
			}
			else if (fieldNumber == 14)
			{
				bool isRecvablePresent = reader.ReadBoolean();
				obj.IsRecvablePresent = isRecvablePresent;
			}
			else if (fieldNumber == 15)
			{
				bool isRecvExploreHelpReward = reader.ReadBoolean();
				obj.IsRecvExploreHelpReward = isRecvExploreHelpReward;
			}
			else if (fieldNumber == 16)
			{
				bool isUsedExploreHelp = reader.ReadBoolean();
				obj.IsUsedExploreHelp = isUsedExploreHelp;
			}
			else if (fieldNumber == 17)
			{
				TimeSpan leftUsedExploreHelpResetTime = BclHelpers.ReadTimeSpan(reader);
				obj.LeftUsedExploreHelpResetTime = leftUsedExploreHelpResetTime;
			}
			else if (fieldNumber == 18)
			{
				int avataLeaderId = reader.ReadInt32();
				obj.AvataLeaderId = avataLeaderId;
			}
			else if (fieldNumber == 19)
			{
				int avataLeaderDress = reader.ReadInt32();
				obj.AvataLeaderDress = avataLeaderDress;
			}
			else if (fieldNumber == 20)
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
			obj = new FriendUserData();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes LimitSystemData as tags 1 to 4 under the same default-skipping rule.
	/// </summary>
	private static void Write(LimitSystemData obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(LimitSystemData))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(LimitSystemData), obj.GetType());
		}
		GlobalConsts.LimitSystemTypes limitType = obj.LimitType;
		// The enum is sent as its int value; a value of 0 counts as the default and is left out.
		if (limitType != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)limitType, writer);
		}
		int count = obj.Count;
		if (count != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(count, writer);
		}
		int maxCount = obj.MaxCount;
		if (maxCount != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxCount, writer);
		}
		TimeSpan leftExpireTime = obj.LeftExpireTime;
		if (leftExpireTime != TimeSpan.Zero)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.String, writer);
			BclHelpers.WriteTimeSpan(leftExpireTime, writer);
		}
	}

	/// <summary>
	/// Reads tags 1 to 4 into obj or a new LimitSystemData, returning an empty instance for an
	/// empty message.
	/// </summary>
	private static LimitSystemData Read(LimitSystemData obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new LimitSystemData();
				ProtoReader.NoteObject(obj, reader);
			}
			if (fieldNumber == 1)
			{
				// Unlike the other enum fields in this file, this cast is unchecked and not
				// narrowed to short, so any 32-bit wire value is stored in LimitType even if it
				// matches no named member.
				GlobalConsts.LimitSystemTypes limitType = (GlobalConsts.LimitSystemTypes)reader.ReadInt32();
				obj.LimitType = limitType;
			}
			else if (fieldNumber == 2)
			{
				int count = reader.ReadInt32();
				obj.Count = count;
			}
			else if (fieldNumber == 3)
			{
				int maxCount = reader.ReadInt32();
				obj.MaxCount = maxCount;
			}
			else if (fieldNumber == 4)
			{
				TimeSpan leftExpireTime = BclHelpers.ReadTimeSpan(reader);
				obj.LeftExpireTime = leftExpireTime;
			}
			else
			{
				reader.SkipField();
			}
		}
		if (obj == null)
		{
			obj = new LimitSystemData();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}

	/// <summary>
	/// Writes tags 1 to 4 of LoginRewardInfo, skipping defaults as the other writers do.
	/// </summary>
	private static void Write(LoginRewardInfo obj, ProtoWriter writer)
	{
		if (obj.GetType() != typeof(LoginRewardInfo))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(LoginRewardInfo), obj.GetType());
		}
		short loginDay = obj.LoginDay;
		if (loginDay != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			// LoginDay is written with WriteInt16 and read back with ReadInt16 in the matching
			// Read, keeping the tag-1 width consistent.
			ProtoWriter.WriteInt16(loginDay, writer);
		}
		GlobalConsts.ItemTypes itemType = obj.ItemType;
		if (itemType != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			// ItemType is widened to int for writing, while the matching Read narrows it back to
			// short under checked.
			ProtoWriter.WriteInt32((int)itemType, writer);
		}
		int itemID = obj.ItemID;
		if (itemID != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(itemID, writer);
		}
		int itemCount = obj.ItemCount;
		if (itemCount != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(itemCount, writer);
		}
	}

	/// <summary>
	/// Reads tags 1 to 4 into obj or a new LoginRewardInfo; when obj is supplied, absent tags keep
	/// its current values.
	/// </summary>
	private static LoginRewardInfo Read(LoginRewardInfo obj, ProtoReader reader)
	{
		int fieldNumber;
		while ((fieldNumber = reader.ReadFieldHeader()) > 0)
		{
			if (obj == null)
			{
				obj = new LoginRewardInfo();
				ProtoReader.NoteObject(obj, reader);
			}
			if (fieldNumber == 1)
			{
				short loginDay = reader.ReadInt16();
				obj.LoginDay = loginDay;
			}
			else if (fieldNumber == 2)
			{
				// A wire value of 70000, for example, throws OverflowException here rather than
				// wrapping to 4464.
				GlobalConsts.ItemTypes itemType = (GlobalConsts.ItemTypes)checked((short)reader.ReadInt32());
				obj.ItemType = itemType;
			}
			else if (fieldNumber == 3)
			{
				int itemID = reader.ReadInt32();
				obj.ItemID = itemID;
			}
			else if (fieldNumber == 4)
			{
				int itemCount = reader.ReadInt32();
				obj.ItemCount = itemCount;
			}
			else
			{
				reader.SkipField();
			}
		}
		// An empty message still returns a fresh LoginRewardInfo, so callers never receive null.
		if (obj == null)
		{
			obj = new LoginRewardInfo();
			ProtoReader.NoteObject(obj, reader);
		}
		return obj;
	}
}
