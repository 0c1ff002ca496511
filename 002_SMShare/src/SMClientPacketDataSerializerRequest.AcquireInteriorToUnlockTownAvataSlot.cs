/*
 * Converts client-to-server request objects to and from the protocol buffers wire format by hand,
 * as part of a TypeModel subclass split over several partial files. Each request type gets a Write
 * that emits its properties as numbered fields, and a Read that rebuilds or fills an instance from
 * a ProtoReader. Field numbers 1 to 3 carry UserKey, UserUUID and ServerKey in every type shown,
 * so a Write and a Read agree only if both use the same number for a property. No state is shared
 * between methods; each call works only on its value and the reader or writer passed in.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SM_Share.ClientServerPacket.ToServer;
using System;

public sealed partial class SMClientPacketDataSerializerRequest : TypeModel
{
	/// <summary>
	/// Fills an AcquireInteriorRequest from the reader, field by field, until the reader reports no
	/// more headers. If value is null, an instance is created only once the first header arrives.
	/// If value is non-null, decoded fields are merged into it, and properties whose fields are
	/// absent keep their earlier values.
	/// </summary>
	private static AcquireInteriorRequest Read(AcquireInteriorRequest value, ProtoReader source)
	{
		int num;
		// ReadFieldHeader yields the next field number, or 0 at the end of the message or group,
		// which ends the loop; with each case ending in continue, only unmatched numbers fall
		// through to the skip below.
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				// Creation is lazy and repeated in every branch, so whichever field comes first
				// builds the object; NoteObject registers the new instance with the reader before
				// any property is set on it.
				if (value == null)
				{
					object obj6;
					ProtoReader.NoteObject(obj6 = new AcquireInteriorRequest(), source);
					value = (AcquireInteriorRequest)obj6;
				}
				// Scalars are plain assignments, so if the same field number appears twice in a
				// message, the later value wins; for example, UserKey 3 followed by UserKey 9
				// leaves 9.
				value.UserKey = source.ReadInt64();
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					object obj2;
					ProtoReader.NoteObject(obj2 = new AcquireInteriorRequest(), source);
					value = (AcquireInteriorRequest)obj2;
				}
				// A null string from the reader is not assigned, so any UserUUID the instance
				// already holds is left unchanged rather than cleared.
				string text = source.ReadString();
				if (text != null)
				{
					value.UserUUID = text;
				}
				continue;
			}
			case 3:
			{
				if (value == null)
				{
					object obj = new AcquireInteriorRequest();
					ProtoReader.NoteObject(obj, source);
					value = (AcquireInteriorRequest)obj;
				}
				value.ServerKey = source.ReadInt32();
				continue;
			}
			case 4:
			{
				if (value == null)
				{
					object obj5 = new AcquireInteriorRequest();
					ProtoReader.NoteObject(obj5, source);
					value = (AcquireInteriorRequest)obj5;
				}
				value.InteriorId = source.ReadInt32();
				continue;
			}
			case 5:
			{
				if (value == null)
				{
					object obj4 = new AcquireInteriorRequest();
					ProtoReader.NoteObject(obj4, source);
					value = (AcquireInteriorRequest)obj4;
				}
				value.UseMoney = source.ReadInt32();
				continue;
			}
			case 6:
			{
				if (value == null)
				{
					object obj3 = new AcquireInteriorRequest();
					ProtoReader.NoteObject(obj3, source);
					value = (AcquireInteriorRequest)obj3;
				}
				value.UseStar = source.ReadInt32();
				continue;
			}
			case 7:
			{
				if (value == null)
				{
					object obj2 = new AcquireInteriorRequest();
					ProtoReader.NoteObject(obj2, source);
					value = (AcquireInteriorRequest)obj2;
				}
				value.UseItemId = source.ReadInt32();
				continue;
			}
			case 8:
			{
				if (value == null)
				{
					object obj7 = new AcquireInteriorRequest();
					ProtoReader.NoteObject(obj7, source);
					value = (AcquireInteriorRequest)obj7;
				}
				value.UseItemCount = source.ReadInt32();
				continue;
			}
			case 9:
			{
				if (value == null)
				{
					object obj6 = new AcquireInteriorRequest();
					ProtoReader.NoteObject(obj6, source);
					value = (AcquireInteriorRequest)obj6;
				}
				value.CurrentMoney = source.ReadInt32();
				continue;
			}
			case 10:
			{
				if (value == null)
				{
					object obj3 = new AcquireInteriorRequest();
					ProtoReader.NoteObject(obj3, source);
					value = (AcquireInteriorRequest)obj3;
				}
				value.CurrentStar = source.ReadInt32();
				continue;
			}
			case 11:
			{
				if (value == null)
				{
					object obj5 = new AcquireInteriorRequest();
					ProtoReader.NoteObject(obj5, source);
					value = (AcquireInteriorRequest)obj5;
				}
				value.CurrentUseItemCount = source.ReadInt32();
				continue;
			}
			}
			// An unrecognised field number still creates the instance, so a message made only of
			// unknown fields yields an object rather than null.
			if (value == null)
			{
				object obj;
				ProtoReader.NoteObject(obj = new AcquireInteriorRequest(), source);
				value = (AcquireInteriorRequest)obj;
			}
			// SkipField consumes the unknown field according to its wire type, which lets messages
			// from a sender that has more fields decode without error.
			source.SkipField();
		}
		// An empty message never enters the loop, so this final check makes the method return a
		// fresh, all-default instance instead of null.
		if (value == null)
		{
			object obj;
			ProtoReader.NoteObject(obj = new AcquireInteriorRequest(), source);
			value = (AcquireInteriorRequest)obj;
		}
		return value;
	}

	/// <summary>
	/// Writes only the three shared header fields, in ascending field order, and matches the three
	/// cases handled by the Read below.
	/// </summary>
	private static void Write(GetAchievementListRequest value, ProtoWriter dest)
	{
		// Only the exact type is accepted; a derived instance goes to ThrowUnexpectedSubtype
		// before any byte is written, because fields added by a subclass would otherwise be lost
		// without notice.
		if (value.GetType() != typeof(GetAchievementListRequest))
		{
			ThrowUnexpectedSubtype(typeof(GetAchievementListRequest), value.GetType());
		}
		long userKey = value.UserKey;
		// Zero values are left out of the output entirely; on read the property is then simply not
		// assigned. A UserKey of 5 is written as the header byte 0x08 (field 1 shifted left by 3,
		// with wire type 0) followed by the byte 0x05.
		if (userKey != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(userKey, dest);
		}
		string userUUID = value.UserUUID;
		// A null UserUUID is omitted, but an empty string is still written, as header 0x12
		// followed by a length of 0.
		if (userUUID != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(userUUID, dest);
		}
		int serverKey = value.ServerKey;
		if (serverKey != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(serverKey, dest);
		}
	}

	/// <summary>
	/// Decodes the same three fields that the matching Write emits, with the same lazy creation,
	/// merge, skip and empty-message rules as the other Read methods.
	/// </summary>
	private static GetAchievementListRequest Read(GetAchievementListRequest value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					object obj3;
					ProtoReader.NoteObject(obj3 = new GetAchievementListRequest(), source);
					value = (GetAchievementListRequest)obj3;
				}
				value.UserKey = source.ReadInt64();
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					object obj;
					ProtoReader.NoteObject(obj = new GetAchievementListRequest(), source);
					value = (GetAchievementListRequest)obj;
				}
				string text = source.ReadString();
				if (text != null)
				{
					value.UserUUID = text;
				}
				continue;
			}
			case 3:
			{
				if (value == null)
				{
					object obj2 = new GetAchievementListRequest();
					ProtoReader.NoteObject(obj2, source);
					value = (GetAchievementListRequest)obj2;
				}
				value.ServerKey = source.ReadInt32();
				continue;
			}
			}
			if (value == null)
			{
				object obj;
				ProtoReader.NoteObject(obj = new GetAchievementListRequest(), source);
				value = (GetAchievementListRequest)obj;
			}
			source.SkipField();
		}
		if (value == null)
		{
			object obj;
			ProtoReader.NoteObject(obj = new GetAchievementListRequest(), source);
			value = (GetAchievementListRequest)obj;
		}
		return value;
	}

	/// <summary>
	/// Adds six fields after the shared header, numbered 4 to 9. Enum properties travel as their
	/// integer value, and each field is written only when it is non-zero.
	/// </summary>
	private static void Write(AcquireAchievementDailyRewardRequest value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(AcquireAchievementDailyRewardRequest))
		{
			ThrowUnexpectedSubtype(typeof(AcquireAchievementDailyRewardRequest), value.GetType());
		}
		long userKey = value.UserKey;
		if (userKey != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(userKey, dest);
		}
		string userUUID = value.UserUUID;
		if (userUUID != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(userUUID, dest);
		}
		int serverKey = value.ServerKey;
		if (serverKey != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(serverKey, dest);
		}
		// An enum member whose numeric value is 0 is treated like any other zero and sent as
		// nothing, so the reader keeps the instance's existing AchievementType.
		GlobalConsts.AcheivementTypes achievementType = value.AchievementType;
		if (achievementType != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32((int)achievementType, dest);
		}
		int achievementConditionCount = value.AchievementConditionCount;
		if (achievementConditionCount != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(achievementConditionCount, dest);
		}
		int targetDailyCountRewardSavePoint = value.TargetDailyCountRewardSavePoint;
		if (targetDailyCountRewardSavePoint != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(targetDailyCountRewardSavePoint, dest);
		}
		// RewardItemType is widened to int for writing; the matching Read narrows it back with an
		// overflow check.
		GlobalConsts.ItemTypes rewardItemType = value.RewardItemType;
		if (rewardItemType != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32((int)rewardItemType, dest);
		}
		int rewardItemId = value.RewardItemId;
		if (rewardItemId != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(rewardItemId, dest);
		}
		int rewardItemCount = value.RewardItemCount;
		if (rewardItemCount != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, dest);
			ProtoWriter.WriteInt32(rewardItemCount, dest);
		}
	}

	/// <summary>
	/// Mirrors the Write above for field numbers 1 to 9, turning integer fields back into the two
	/// enum properties.
	/// </summary>
	private static AcquireAchievementDailyRewardRequest Read(AcquireAchievementDailyRewardRequest value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					object obj9;
					ProtoReader.NoteObject(obj9 = new AcquireAchievementDailyRewardRequest(), source);
					value = (AcquireAchievementDailyRewardRequest)obj9;
				}
				value.UserKey = source.ReadInt64();
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					object obj;
					ProtoReader.NoteObject(obj = new AcquireAchievementDailyRewardRequest(), source);
					value = (AcquireAchievementDailyRewardRequest)obj;
				}
				string text = source.ReadString();
				if (text != null)
				{
					value.UserUUID = text;
				}
				continue;
			}
			case 3:
			{
				if (value == null)
				{
					object obj5 = new AcquireAchievementDailyRewardRequest();
					ProtoReader.NoteObject(obj5, source);
					value = (AcquireAchievementDailyRewardRequest)obj5;
				}
				value.ServerKey = source.ReadInt32();
				continue;
			}
			case 4:
			{
				if (value == null)
				{
					object obj8 = new AcquireAchievementDailyRewardRequest();
					ProtoReader.NoteObject(obj8, source);
					value = (AcquireAchievementDailyRewardRequest)obj8;
				}
				// The integer is cast to the enum without a range check, so a number that matches
				// no named member is still stored as that numeric enum value.
				GlobalConsts.AcheivementTypes achievementType = (GlobalConsts.AcheivementTypes)source.ReadInt32();
				value.AchievementType = achievementType;
				continue;
			}
			case 5:
			{
				if (value == null)
				{
					object obj6 = new AcquireAchievementDailyRewardRequest();
					ProtoReader.NoteObject(obj6, source);
					value = (AcquireAchievementDailyRewardRequest)obj6;
				}
				value.AchievementConditionCount = source.ReadInt32();
				continue;
			}
			case 6:
			{
				if (value == null)
				{
					object obj3 = new AcquireAchievementDailyRewardRequest();
					ProtoReader.NoteObject(obj3, source);
					value = (AcquireAchievementDailyRewardRequest)obj3;
				}
				value.TargetDailyCountRewardSavePoint = source.ReadInt32();
				continue;
			}
			case 7:
			{
				if (value == null)
				{
					object obj2 = new AcquireAchievementDailyRewardRequest();
					ProtoReader.NoteObject(obj2, source);
					value = (AcquireAchievementDailyRewardRequest)obj2;
				}
				// The checked cast to short throws OverflowException for anything outside -32768
				// to 32767; for example, a wire value of 40000 throws instead of wrapping to
				// -25536.
				GlobalConsts.ItemTypes rewardItemType = (GlobalConsts.ItemTypes)checked((short)source.ReadInt32());
				value.RewardItemType = rewardItemType;
				continue;
			}
			case 8:
			{
				if (value == null)
				{
					object obj11 = new AcquireAchievementDailyRewardRequest();
					ProtoReader.NoteObject(obj11, source);
					value = (AcquireAchievementDailyRewardRequest)obj11;
				}
				value.RewardItemId = source.ReadInt32();
				continue;
			}
			case 9:
			{
				if (value == null)
				{
					object obj10 = new AcquireAchievementDailyRewardRequest();
					ProtoReader.NoteObject(obj10, source);
					value = (AcquireAchievementDailyRewardRequest)obj10;
				}
				value.RewardItemCount = source.ReadInt32();
				continue;
			}
			}
			if (value == null)
			{
				object obj;
				ProtoReader.NoteObject(obj = new AcquireAchievementDailyRewardRequest(), source);
				value = (AcquireAchievementDailyRewardRequest)obj;
			}
			source.SkipField();
		}
		if (value == null)
		{
			object obj;
			ProtoReader.NoteObject(obj = new AcquireAchievementDailyRewardRequest(), source);
			value = (AcquireAchievementDailyRewardRequest)obj;
		}
		return value;
	}

	/// <summary>
	/// Beyond the shared header, writes a device type enum as an integer under field 4 and an Adid
	/// string under field 5, each only when it is non-zero or non-null.
	/// </summary>
	private static void Write(GetNominateStatusRequest value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(GetNominateStatusRequest))
		{
			ThrowUnexpectedSubtype(typeof(GetNominateStatusRequest), value.GetType());
		}
		long userKey = value.UserKey;
		if (userKey != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(userKey, dest);
		}
		string userUUID = value.UserUUID;
		if (userUUID != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(userUUID, dest);
		}
		int serverKey = value.ServerKey;
		if (serverKey != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(serverKey, dest);
		}
		GlobalConsts.DeviceTypes deviceType = value.DeviceType;
		if (deviceType != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt32((int)deviceType, dest);
		}
		// Adid uses the String wire type, which is length-delimited, unlike the Variant numbers
		// before it.
		string adid = value.Adid;
		if (adid != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(adid, dest);
		}
	}

	/// <summary>
	/// Reads fields 1 to 5. The two string fields use the same null check, so a missing or null
	/// string leaves the property as it was.
	/// </summary>
	private static GetNominateStatusRequest Read(GetNominateStatusRequest value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					object obj5;
					ProtoReader.NoteObject(obj5 = new GetNominateStatusRequest(), source);
					value = (GetNominateStatusRequest)obj5;
				}
				value.UserKey = source.ReadInt64();
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					object obj;
					ProtoReader.NoteObject(obj = new GetNominateStatusRequest(), source);
					value = (GetNominateStatusRequest)obj;
				}
				string text = source.ReadString();
				if (text != null)
				{
					value.UserUUID = text;
				}
				continue;
			}
			case 3:
			{
				if (value == null)
				{
					object obj3 = new GetNominateStatusRequest();
					ProtoReader.NoteObject(obj3, source);
					value = (GetNominateStatusRequest)obj3;
				}
				value.ServerKey = source.ReadInt32();
				continue;
			}
			case 4:
			{
				if (value == null)
				{
					object obj = new GetNominateStatusRequest();
					ProtoReader.NoteObject(obj, source);
					value = (GetNominateStatusRequest)obj;
				}
				// DeviceType gets no range check and no narrowing, unlike the checked short cast
				// used for RewardItemType.
				GlobalConsts.DeviceTypes deviceType = (GlobalConsts.DeviceTypes)source.ReadInt32();
				value.DeviceType = deviceType;
				continue;
			}
			case 5:
			{
				if (value == null)
				{
					object obj2;
					ProtoReader.NoteObject(obj2 = new GetNominateStatusRequest(), source);
					value = (GetNominateStatusRequest)obj2;
				}
				string text = source.ReadString();
				if (text != null)
				{
					value.Adid = text;
				}
				continue;
			}
			}
			if (value == null)
			{
				object obj;
				ProtoReader.NoteObject(obj = new GetNominateStatusRequest(), source);
				value = (GetNominateStatusRequest)obj;
			}
			source.SkipField();
		}
		if (value == null)
		{
			object obj;
			ProtoReader.NoteObject(obj = new GetNominateStatusRequest(), source);
			value = (GetNominateStatusRequest)obj;
		}
		return value;
	}

	/// <summary>
	/// Writes seven fields. IsAgree is a boolean written only when true, and TargetNickName and
	/// Adid are strings written only when not null.
	/// </summary>
	private static void Write(ConfirmNominateRequest value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(ConfirmNominateRequest))
		{
			ThrowUnexpectedSubtype(typeof(ConfirmNominateRequest), value.GetType());
		}
		long userKey = value.UserKey;
		if (userKey != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(userKey, dest);
		}
		string userUUID = value.UserUUID;
		if (userUUID != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(userUUID, dest);
		}
		int serverKey = value.ServerKey;
		if (serverKey != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(serverKey, dest);
		}
		// False is the default and produces no bytes; a reader therefore sees false only by the
		// field being absent, and a non-null value passed to Read keeps whatever IsAgree it
		// already had.
		bool isAgree = value.IsAgree;
		if (isAgree)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteBoolean(isAgree, dest);
		}
		string targetNickName = value.TargetNickName;
		if (targetNickName != null)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
			ProtoWriter.WriteString(targetNickName, dest);
		}
		GlobalConsts.DeviceTypes deviceType = value.DeviceType;
		if (deviceType != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32((int)deviceType, dest);
		}
		string adid = value.Adid;
		if (adid != null)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.String, dest);
			ProtoWriter.WriteString(adid, dest);
		}
	}

	/// <summary>
	/// Decodes fields 1 to 7 of ConfirmNominateRequest. The boolean, enum and both strings follow
	/// the same lazy creation and null handling as the shared fields.
	/// </summary>
	private static ConfirmNominateRequest Read(ConfirmNominateRequest value, ProtoReader source)
	{
		int num;
		while ((num = source.ReadFieldHeader()) > 0)
		{
			switch (num)
			{
			case 1:
			{
				if (value == null)
				{
					object obj9;
					ProtoReader.NoteObject(obj9 = new ConfirmNominateRequest(), source);
					value = (ConfirmNominateRequest)obj9;
				}
				value.UserKey = source.ReadInt64();
				continue;
			}
			case 2:
			{
				if (value == null)
				{
					object obj;
					ProtoReader.NoteObject(obj = new ConfirmNominateRequest(), source);
					value = (ConfirmNominateRequest)obj;
				}
				string text = source.ReadString();
				if (text != null)
				{
					value.UserUUID = text;
				}
				continue;
			}
			case 3:
			{
				if (value == null)
				{
					object obj7 = new ConfirmNominateRequest();
					ProtoReader.NoteObject(obj7, source);
					value = (ConfirmNominateRequest)obj7;
				}
				value.ServerKey = source.ReadInt32();
				continue;
			}
			case 4:
			{
				if (value == null)
				{
					object obj2 = new ConfirmNominateRequest();
					ProtoReader.NoteObject(obj2, source);
					value = (ConfirmNominateRequest)obj2;
				}
				// ReadBoolean decodes the Variant written by WriteBoolean, and repeating the field
				// lets the last occurrence win.
				value.IsAgree = source.ReadBoolean();
				continue;
			}
			case 5:
			{
				if (value == null)
				{
					object obj3 = new ConfirmNominateRequest();
					ProtoReader.NoteObject(obj3, source);
					value = (ConfirmNominateRequest)obj3;
				}
				string text = source.ReadString();
				if (text != null)
				{
					value.TargetNickName = text;
				}
				continue;
			}
			case 6:
			{
				if (value == null)
				{
					object obj5 = new ConfirmNominateRequest();
					ProtoReader.NoteObject(obj5, source);
					value = (ConfirmNominateRequest)obj5;
				}
				GlobalConsts.DeviceTypes deviceType = (GlobalConsts.DeviceTypes)source.ReadInt32();
				value.DeviceType = deviceType;
				continue;
			}
			case 7:
			{
				if (value == null)
				{
					object obj4;
					ProtoReader.NoteObject(obj4 = new ConfirmNominateRequest(), source);
					value = (ConfirmNominateRequest)obj4;
				}
				string text = source.ReadString();
				if (text != null)
				{
					value.Adid = text;
				}
				continue;
			}
			}
			if (value == null)
			{
				object obj;
				ProtoReader.NoteObject(obj = new ConfirmNominateRequest(), source);
				value = (ConfirmNominateRequest)obj;
			}
			source.SkipField();
		}
		if (value == null)
		{
			object obj;
			ProtoReader.NoteObject(obj = new ConfirmNominateRequest(), source);
			value = (ConfirmNominateRequest)obj;
		}
		return value;
	}

	/// <summary>
	/// Writes the shared header plus a short slot number and four int amounts under fields 4 to 8,
	/// each left out when it is zero.
	/// </summary>
	private static void Write(UnlockTownAvataSlotRequest value, ProtoWriter dest)
	{
		if (value.GetType() != typeof(UnlockTownAvataSlotRequest))
		{
			ThrowUnexpectedSubtype(typeof(UnlockTownAvataSlotRequest), value.GetType());
		}
		long userKey = value.UserKey;
		if (userKey != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
			ProtoWriter.WriteInt64(userKey, dest);
		}
		string userUUID = value.UserUUID;
		if (userUUID != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
			ProtoWriter.WriteString(userUUID, dest);
		}
		int serverKey = value.ServerKey;
		if (serverKey != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
			ProtoWriter.WriteInt32(serverKey, dest);
		}
		// The short is sent with WriteInt16 but still under the Variant wire type, so on the wire
		// it takes the same form as the int fields.
		short townAvataSlot = value.TownAvataSlot;
		if (townAvataSlot != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
			ProtoWriter.WriteInt16(townAvataSlot, dest);
		}
		int useMoney = value.UseMoney;
		if (useMoney != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest);
			ProtoWriter.WriteInt32(useMoney, dest);
		}
		int useStar = value.UseStar;
		if (useStar != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest);
			ProtoWriter.WriteInt32(useStar, dest);
		}
		// CurrentMoney and CurrentStar take fields 7 and 8 here, while AcquireInteriorRequest's
		// Read expects them under 9 and 10; a reader must use the numbers that belong to its own
		// type.
		int currentMoney = value.CurrentMoney;
		if (currentMoney != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
			ProtoWriter.WriteInt32(currentMoney, dest);
		}
		int currentStar = value.CurrentStar;
		if (currentStar != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
			ProtoWriter.WriteInt32(currentStar, dest);
		}
	}
}
