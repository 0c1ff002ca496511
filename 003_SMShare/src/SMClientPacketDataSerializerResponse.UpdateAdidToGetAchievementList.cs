/*
 * Converts several server-to-client response packets to and from the protobuf wire format through
 * protobuf-net's low-level ProtoWriter and ProtoReader, as a hand-written part of a TypeModel.
 * Each packet type has a Write overload that emits its fields in field-number order and leaves out
 * any field still at its default (zero, null or a zero TimeSpan). Each Read overload loops over
 * field headers until the message ends and stores each known field. It creates the target object
 * only when it first needs it and passes unknown field numbers to SkipField. Nested messages such
 * as LimitSystemData, AchievementAmountStatus, BitGroupListRow and AchievementStatus are handled
 * by the same class's Write and Read overloads, picked by the static type of the argument and
 * wrapped in sub-item tokens, so writer and reader must agree on field numbers and wire types.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;
using System.Collections.Generic;


public sealed partial class SMClientPacketDataSerializerResponse : TypeModel
{
	/// <summary>
	/// Writes UpdateAdidResponse as a single optional varint field 1 holding ResultNumber; for
	/// ResultNumber 5 the output is the header byte 0x08 ((1 &lt;&lt; 3) | Variant) followed by
	/// 0x05, and for 0 the body is empty.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.UpdateAdidResponse value, ProtoWriter writer)
	{
		// Requires the exact runtime type: a derived instance would carry members this writer does
		// not know, so ThrowUnexpectedSubtype raises instead of silently dropping them.
		if (value.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.UpdateAdidResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.UpdateAdidResponse), value.GetType());
		}
		{
			int num = value.ResultNumber;
			// Zero is not written, and Read only assigns fields it finds, so a zero result and a
			// missing result look the same on the receiving side.
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
		}
	}

	/// <summary>
	/// Reads fields into value, or into a new instance if value is null, until the current message
	/// or sub-item ends; a non-null argument is merged into, not replaced.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.UpdateAdidResponse Read(SM_Share.ClientServerPacket.ToClient.UpdateAdidResponse value, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			// ReadFieldHeader gives zero or less once the stream or the enclosing sub-item is
			// exhausted, which is the only way out of the loop.
			if (num <= 0)
			{
				break;
			}
			if (num != 1)
			{
				// The instance is created lazily in every branch so that a caller-supplied object
				// is reused, and NoteObject registers the new object with the reader as soon as it
				// exists.
				if (value == null)
				{
					SM_Share.ClientServerPacket.ToClient.UpdateAdidResponse updateAdidResponse = new SM_Share.ClientServerPacket.ToClient.UpdateAdidResponse();
					ProtoReader.NoteObject(updateAdidResponse, reader);
					value = updateAdidResponse;
				}
				// Unknown field numbers are read past and thrown away, so a message carrying extra
				// fields still decodes.
				reader.SkipField();
			}
			else
			{
				if (value == null)
				{
					SM_Share.ClientServerPacket.ToClient.UpdateAdidResponse updateAdidResponse2 = new SM_Share.ClientServerPacket.ToClient.UpdateAdidResponse();
					ProtoReader.NoteObject(updateAdidResponse2, reader);
					value = updateAdidResponse2;
				}
				int resultNumber = reader.ReadInt32();
				value.ResultNumber = resultNumber;
			}
		}
		// An empty message (no headers at all) still yields a fresh, registered instance, so
		// callers never receive null.
		if (value == null)
		{
			SM_Share.ClientServerPacket.ToClient.UpdateAdidResponse updateAdidResponse3 = new SM_Share.ClientServerPacket.ToClient.UpdateAdidResponse();
			ProtoReader.NoteObject(updateAdidResponse3, reader);
			value = updateAdidResponse3;
		}
		return value;
	}

	/// <summary>
	/// Writes ResultNumber as varint field 1, then LimitSystemData as length-delimited field 2 when
	/// it is not null.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.UpdateLimitSystemDataResponse value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.UpdateLimitSystemDataResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.UpdateLimitSystemDataResponse), value.GetType());
		}
		{
			int num = value.ResultNumber;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
		}
		SM_Share.ClientServerPacket.ShareFormat.LimitSystemData limitSystemData = value.LimitSystemData;
		if (limitSystemData != null)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
			// The header, StartSubItem, nested Write and EndSubItem must come in this order: the
			// token marks where the nested message begins, so EndSubItem can fill in its length
			// prefix.
			SubItemToken token = ProtoWriter.StartSubItem(limitSystemData, writer);
			Write(limitSystemData, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
	}

	/// <summary>
	/// Same loop as the other readers, with field 2 decoded as a nested LimitSystemData message.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.UpdateLimitSystemDataResponse Read(SM_Share.ClientServerPacket.ToClient.UpdateLimitSystemDataResponse value, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			if (num != 1)
			{
				if (num != 2)
				{
					if (value == null)
					{
						SM_Share.ClientServerPacket.ToClient.UpdateLimitSystemDataResponse updateLimitSystemDataResponse = new SM_Share.ClientServerPacket.ToClient.UpdateLimitSystemDataResponse();
						ProtoReader.NoteObject(updateLimitSystemDataResponse, reader);
						value = updateLimitSystemDataResponse;
					}
					reader.SkipField();
				}
				else
				{
					if (value == null)
					{
						SM_Share.ClientServerPacket.ToClient.UpdateLimitSystemDataResponse updateLimitSystemDataResponse2 = new SM_Share.ClientServerPacket.ToClient.UpdateLimitSystemDataResponse();
						ProtoReader.NoteObject(updateLimitSystemDataResponse2, reader);
						value = updateLimitSystemDataResponse2;
					}
					// The current LimitSystemData is passed in, so if field 2 appears more than
					// once its contents merge into one object, as protobuf merge rules expect.
					SM_Share.ClientServerPacket.ShareFormat.LimitSystemData limitSystemData = value.LimitSystemData;
					// StartSubItem bounds the reader to the nested message's length, so the nested
					// Read sees end of input at its end; EndSubItem then restores the outer
					// message.
					SubItemToken token = ProtoReader.StartSubItem(reader);
					SM_Share.ClientServerPacket.ShareFormat.LimitSystemData limitSystemData2 = Read(limitSystemData, reader);
					ProtoReader.EndSubItem(token, reader);
					SM_Share.ClientServerPacket.ShareFormat.LimitSystemData limitSystemData3 = limitSystemData2;
					// Only a non-null result replaces the property, so an existing object is never
					// cleared by the nested read.
					if (limitSystemData3 != null)
					{
						value.LimitSystemData = limitSystemData3;
					}
				}
			}
			else
			{
				if (value == null)
				{
					SM_Share.ClientServerPacket.ToClient.UpdateLimitSystemDataResponse updateLimitSystemDataResponse3 = new SM_Share.ClientServerPacket.ToClient.UpdateLimitSystemDataResponse();
					ProtoReader.NoteObject(updateLimitSystemDataResponse3, reader);
					value = updateLimitSystemDataResponse3;
				}
				int resultNumber = reader.ReadInt32();
				value.ResultNumber = resultNumber;
			}
		}
		if (value == null)
		{
			SM_Share.ClientServerPacket.ToClient.UpdateLimitSystemDataResponse updateLimitSystemDataResponse4 = new SM_Share.ClientServerPacket.ToClient.UpdateLimitSystemDataResponse();
			ProtoReader.NoteObject(updateLimitSystemDataResponse4, reader);
			value = updateLimitSystemDataResponse4;
		}
		return value;
	}

	/// <summary>
	/// Same layout as UpdateAdidResponse: ResultNumber alone as optional varint field 1.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.UpdateDeviceInfoResponse value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.UpdateDeviceInfoResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.UpdateDeviceInfoResponse), value.GetType());
		}
		{
			int num = value.ResultNumber;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
		}
	}

	/// <summary>
	/// Decodes field 1 into ResultNumber and skips every other field; result is never null.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.UpdateDeviceInfoResponse Read(SM_Share.ClientServerPacket.ToClient.UpdateDeviceInfoResponse value, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			if (num != 1)
			{
				if (value == null)
				{
					SM_Share.ClientServerPacket.ToClient.UpdateDeviceInfoResponse updateDeviceInfoResponse = new SM_Share.ClientServerPacket.ToClient.UpdateDeviceInfoResponse();
					ProtoReader.NoteObject(updateDeviceInfoResponse, reader);
					value = updateDeviceInfoResponse;
				}
				reader.SkipField();
			}
			else
			{
				if (value == null)
				{
					SM_Share.ClientServerPacket.ToClient.UpdateDeviceInfoResponse updateDeviceInfoResponse2 = new SM_Share.ClientServerPacket.ToClient.UpdateDeviceInfoResponse();
					ProtoReader.NoteObject(updateDeviceInfoResponse2, reader);
					value = updateDeviceInfoResponse2;
				}
				int resultNumber = reader.ReadInt32();
				value.ResultNumber = resultNumber;
			}
		}
		if (value == null)
		{
			SM_Share.ClientServerPacket.ToClient.UpdateDeviceInfoResponse updateDeviceInfoResponse3 = new SM_Share.ClientServerPacket.ToClient.UpdateDeviceInfoResponse();
			ProtoReader.NoteObject(updateDeviceInfoResponse3, reader);
			value = updateDeviceInfoResponse3;
		}
		return value;
	}

	/// <summary>
	/// ResultNumber only, as varint field 1, left out when zero.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.UpdateReviewStateResponse value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.UpdateReviewStateResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.UpdateReviewStateResponse), value.GetType());
		}
		{
			int num = value.ResultNumber;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
		}
	}

	/// <summary>
	/// Same single-field loop: field 1 sets ResultNumber, others are skipped.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.UpdateReviewStateResponse Read(SM_Share.ClientServerPacket.ToClient.UpdateReviewStateResponse value, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			if (num != 1)
			{
				if (value == null)
				{
					SM_Share.ClientServerPacket.ToClient.UpdateReviewStateResponse updateReviewStateResponse = new SM_Share.ClientServerPacket.ToClient.UpdateReviewStateResponse();
					ProtoReader.NoteObject(updateReviewStateResponse, reader);
					value = updateReviewStateResponse;
				}
				reader.SkipField();
			}
			else
			{
				if (value == null)
				{
					SM_Share.ClientServerPacket.ToClient.UpdateReviewStateResponse updateReviewStateResponse2 = new SM_Share.ClientServerPacket.ToClient.UpdateReviewStateResponse();
					ProtoReader.NoteObject(updateReviewStateResponse2, reader);
					value = updateReviewStateResponse2;
				}
				int resultNumber = reader.ReadInt32();
				value.ResultNumber = resultNumber;
			}
		}
		if (value == null)
		{
			SM_Share.ClientServerPacket.ToClient.UpdateReviewStateResponse updateReviewStateResponse3 = new SM_Share.ClientServerPacket.ToClient.UpdateReviewStateResponse();
			ProtoReader.NoteObject(updateReviewStateResponse3, reader);
			value = updateReviewStateResponse3;
		}
		return value;
	}

	/// <summary>
	/// ResultNumber only, as varint field 1, left out when zero.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.UpdateUserPublicDataResponse value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.UpdateUserPublicDataResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.UpdateUserPublicDataResponse), value.GetType());
		}
		{
			int num = value.ResultNumber;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
		}
	}

	/// <summary>
	/// Field 1 fills ResultNumber; any other field is skipped.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.UpdateUserPublicDataResponse Read(SM_Share.ClientServerPacket.ToClient.UpdateUserPublicDataResponse value, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			if (num != 1)
			{
				if (value == null)
				{
					SM_Share.ClientServerPacket.ToClient.UpdateUserPublicDataResponse updateUserPublicDataResponse = new SM_Share.ClientServerPacket.ToClient.UpdateUserPublicDataResponse();
					ProtoReader.NoteObject(updateUserPublicDataResponse, reader);
					value = updateUserPublicDataResponse;
				}
				reader.SkipField();
			}
			else
			{
				if (value == null)
				{
					SM_Share.ClientServerPacket.ToClient.UpdateUserPublicDataResponse updateUserPublicDataResponse2 = new SM_Share.ClientServerPacket.ToClient.UpdateUserPublicDataResponse();
					ProtoReader.NoteObject(updateUserPublicDataResponse2, reader);
					value = updateUserPublicDataResponse2;
				}
				int resultNumber = reader.ReadInt32();
				value.ResultNumber = resultNumber;
			}
		}
		if (value == null)
		{
			SM_Share.ClientServerPacket.ToClient.UpdateUserPublicDataResponse updateUserPublicDataResponse3 = new SM_Share.ClientServerPacket.ToClient.UpdateUserPublicDataResponse();
			ProtoReader.NoteObject(updateUserPublicDataResponse3, reader);
			value = updateUserPublicDataResponse3;
		}
		return value;
	}

	/// <summary>
	/// Writes up to six fields: ResultNumber (1), ExploreId (2), IntervalRegenType (3),
	/// UseIntervalRegenCount (4), ExploreLeftTime (5) and AchievementStatus (6), each left out when
	/// at its default.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse), value.GetType());
		}
		{
			int num = value.ResultNumber;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
		}
		{
			int num2 = value.ExploreId;
			if (num2 != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num2, writer);
			}
		}
		{
			GlobalConsts.IntervalRegenTypes intervalRegenType = value.IntervalRegenType;
			// default of an enum is the value 0, so only a non-zero member is written, as its
			// underlying int in a varint.
			if (intervalRegenType != default(GlobalConsts.IntervalRegenTypes))
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32((int)intervalRegenType, writer);
			}
		}
		{
			int num3 = value.UseIntervalRegenCount;
			if (num3 != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num3, writer);
			}
		}
		{
			TimeSpan timeSpan = value.ExploreLeftTime;
			// default(TimeSpan) is a zero span; a non-zero span goes through BclHelpers, which
			// encodes it as a nested value, hence the length-delimited String header.
			if (timeSpan != default(TimeSpan))
			{
				ProtoWriter.WriteFieldHeader(5, WireType.String, writer);
				BclHelpers.WriteTimeSpan(timeSpan, writer);
			}
		}
		// The nested achievement status is written only when present, bracketed by a sub-item
		// token like the other nested messages.
		SM_Share.ClientServerPacket.ShareFormat.AchievementAmountStatus achievementStatus = value.AchievementStatus;
		if (achievementStatus != null)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.String, writer);
			SubItemToken token = ProtoWriter.StartSubItem(achievementStatus, writer);
			Write(achievementStatus, writer);
			ProtoWriter.EndSubItem(token, writer);
		}
	}

	/// <summary>
	/// Dispatches on field number with an if/else-if chain; fields 1 to 6 mirror the writer and
	/// anything else is skipped.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse Read(SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse value, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			// Used as a scratch int for the int32 fields 1, 2 and 4, not just for ResultNumber.
			int resultNumber;
			if (num != 1)
			{
				if (num == 2)
				{
					if (value == null)
					{
						SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse decreaseExploreLeftTimeForIntervalRegenResponse = new SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse();
						ProtoReader.NoteObject(decreaseExploreLeftTimeForIntervalRegenResponse, reader);
						value = decreaseExploreLeftTimeForIntervalRegenResponse;
					}
					resultNumber = reader.ReadInt32();
					value.ExploreId = resultNumber;
				}
				else if (num == 3)
				{
					if (value == null)
					{
						SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse decreaseExploreLeftTimeForIntervalRegenResponse2 = new SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse();
						ProtoReader.NoteObject(decreaseExploreLeftTimeForIntervalRegenResponse2, reader);
						value = decreaseExploreLeftTimeForIntervalRegenResponse2;
					}
					// The int32 is cast to the enum without checking, so a number with no named
					// member is kept as that raw value.
					GlobalConsts.IntervalRegenTypes intervalRegenType = (GlobalConsts.IntervalRegenTypes)reader.ReadInt32();
					value.IntervalRegenType = intervalRegenType;
				}
				else if (num == 4)
				{
					if (value == null)
					{
						SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse decreaseExploreLeftTimeForIntervalRegenResponse3 = new SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse();
						ProtoReader.NoteObject(decreaseExploreLeftTimeForIntervalRegenResponse3, reader);
						value = decreaseExploreLeftTimeForIntervalRegenResponse3;
					}
					resultNumber = reader.ReadInt32();
					value.UseIntervalRegenCount = resultNumber;
				}
				else if (num == 5)
				{
					if (value == null)
					{
						SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse decreaseExploreLeftTimeForIntervalRegenResponse4 = new SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse();
						ProtoReader.NoteObject(decreaseExploreLeftTimeForIntervalRegenResponse4, reader);
						value = decreaseExploreLeftTimeForIntervalRegenResponse4;
					}
					// Decodes the nested TimeSpan form written by BclHelpers.WriteTimeSpan in the
					// writer; the two must stay paired.
					TimeSpan exploreLeftTime = BclHelpers.ReadTimeSpan(reader);
					value.ExploreLeftTime = exploreLeftTime;
				}
				else if (num == 6)
				{
					if (value == null)
					{
						SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse decreaseExploreLeftTimeForIntervalRegenResponse5 = new SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse();
						ProtoReader.NoteObject(decreaseExploreLeftTimeForIntervalRegenResponse5, reader);
						value = decreaseExploreLeftTimeForIntervalRegenResponse5;
					}
					// The current AchievementStatus is passed into the nested Read so repeated
					// occurrences of field 6 merge, and a null result leaves the property as it
					// was.
					SM_Share.ClientServerPacket.ShareFormat.AchievementAmountStatus achievementStatus = value.AchievementStatus;
					SubItemToken token = ProtoReader.StartSubItem(reader);
					SM_Share.ClientServerPacket.ShareFormat.AchievementAmountStatus achievementAmountStatus = Read(achievementStatus, reader);
					ProtoReader.EndSubItem(token, reader);
					SM_Share.ClientServerPacket.ShareFormat.AchievementAmountStatus achievementAmountStatus2 = achievementAmountStatus;
					if (achievementAmountStatus2 != null)
					{
						value.AchievementStatus = achievementAmountStatus2;
					}
				}
				else
				{
					if (value == null)
					{
						SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse decreaseExploreLeftTimeForIntervalRegenResponse6 = new SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse();
						ProtoReader.NoteObject(decreaseExploreLeftTimeForIntervalRegenResponse6, reader);
						value = decreaseExploreLeftTimeForIntervalRegenResponse6;
					}
					reader.SkipField();
				}
			}
			else
			{
				if (value == null)
				{
					SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse decreaseExploreLeftTimeForIntervalRegenResponse7 = new SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse();
					ProtoReader.NoteObject(decreaseExploreLeftTimeForIntervalRegenResponse7, reader);
					value = decreaseExploreLeftTimeForIntervalRegenResponse7;
				}
				resultNumber = reader.ReadInt32();
				value.ResultNumber = resultNumber;
			}
		}
		if (value == null)
		{
			SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse decreaseExploreLeftTimeForIntervalRegenResponse8 = new SM_Share.ClientServerPacket.ToClient.DecreaseExploreLeftTimeForIntervalRegenResponse();
			ProtoReader.NoteObject(decreaseExploreLeftTimeForIntervalRegenResponse8, reader);
			value = decreaseExploreLeftTimeForIntervalRegenResponse8;
		}
		return value;
	}

	/// <summary>
	/// Writes ResultNumber, then each inventory row as its own field 2 entry, a repeated message
	/// field that is not packed.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.GetInteriorInventoryListResponse value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.GetInteriorInventoryListResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.GetInteriorInventoryListResponse), value.GetType());
		}
		{
			int num = value.ResultNumber;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
		}
		List<SM_Share.ClientServerPacket.ShareFormat.BitGroupListRow> interiorInventoryList = value.InteriorInventoryList;
		// A null list and an empty list both produce no field 2 at all, so a reader cannot tell
		// them apart.
		if (interiorInventoryList != null)
		{
			List<SM_Share.ClientServerPacket.ShareFormat.BitGroupListRow> list = interiorInventoryList;
			using (List<SM_Share.ClientServerPacket.ShareFormat.BitGroupListRow>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					SM_Share.ClientServerPacket.ShareFormat.BitGroupListRow bitGroupListRow = enumerator.Current;
					// Every element gets its own header and sub-item token; the reader groups
					// consecutive entries with the same field number back into the list.
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(bitGroupListRow, writer);
					Write(bitGroupListRow, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}

	/// <summary>
	/// Rebuilds the response, appending every field 2 occurrence to InteriorInventoryList.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.GetInteriorInventoryListResponse Read(SM_Share.ClientServerPacket.ToClient.GetInteriorInventoryListResponse value, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			if (num != 1)
			{
				if (num != 2)
				{
					if (value == null)
					{
						SM_Share.ClientServerPacket.ToClient.GetInteriorInventoryListResponse getInteriorInventoryListResponse = new SM_Share.ClientServerPacket.ToClient.GetInteriorInventoryListResponse();
						ProtoReader.NoteObject(getInteriorInventoryListResponse, reader);
						value = getInteriorInventoryListResponse;
					}
					reader.SkipField();
				}
				else
				{
					if (value == null)
					{
						SM_Share.ClientServerPacket.ToClient.GetInteriorInventoryListResponse getInteriorInventoryListResponse2 = new SM_Share.ClientServerPacket.ToClient.GetInteriorInventoryListResponse();
						ProtoReader.NoteObject(getInteriorInventoryListResponse2, reader);
						value = getInteriorInventoryListResponse2;
					}
					List<SM_Share.ClientServerPacket.ShareFormat.BitGroupListRow> interiorInventoryList = value.InteriorInventoryList;
					// list keeps the list held before reading so the code can later tell whether a
					// new one was created; an existing list is appended to in place.
					List<SM_Share.ClientServerPacket.ShareFormat.BitGroupListRow> list = interiorInventoryList;
					if (interiorInventoryList == null)
					{
						interiorInventoryList = new List<SM_Share.ClientServerPacket.ShareFormat.BitGroupListRow>();
					}
					// TryReadFieldHeader consumes the next header only if it has this same field
					// number, so one pass reads a whole run of adjacent elements; a later run
					// returns through the outer loop and appends again.
					int fieldNumber = reader.FieldNumber;
					do
					{
						List<SM_Share.ClientServerPacket.ShareFormat.BitGroupListRow> list2 = interiorInventoryList;
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Passing null gives each element a fresh instance instead of merging it
						// into an earlier row.
						SM_Share.ClientServerPacket.ShareFormat.BitGroupListRow item = Read((SM_Share.ClientServerPacket.ShareFormat.BitGroupListRow)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list2.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					// If the property held list L, list equals interiorInventoryList, becomes null
					// and nothing is reassigned because L already has the rows; if it held null, a
					// new list was filled and gets stored on the object.
					list = ((list == interiorInventoryList) ? null : interiorInventoryList);
					List<SM_Share.ClientServerPacket.ShareFormat.BitGroupListRow> list3 = list;
					if (list3 != null)
					{
						value.InteriorInventoryList = list3;
					}
				}
			}
			else
			{
				if (value == null)
				{
					SM_Share.ClientServerPacket.ToClient.GetInteriorInventoryListResponse getInteriorInventoryListResponse3 = new SM_Share.ClientServerPacket.ToClient.GetInteriorInventoryListResponse();
					ProtoReader.NoteObject(getInteriorInventoryListResponse3, reader);
					value = getInteriorInventoryListResponse3;
				}
				int resultNumber = reader.ReadInt32();
				value.ResultNumber = resultNumber;
			}
		}
		if (value == null)
		{
			SM_Share.ClientServerPacket.ToClient.GetInteriorInventoryListResponse getInteriorInventoryListResponse4 = new SM_Share.ClientServerPacket.ToClient.GetInteriorInventoryListResponse();
			ProtoReader.NoteObject(getInteriorInventoryListResponse4, reader);
			value = getInteriorInventoryListResponse4;
		}
		return value;
	}

	/// <summary>
	/// Writes six int32 varint fields: ResultNumber (1), InteriorId (2), UseMoney (3), UseStar (4),
	/// UseItemId (5) and UseItemCount (6), each left out when zero.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse), value.GetType());
		}
		{
			int num = value.ResultNumber;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
		}
		{
			int num2 = value.InteriorId;
			if (num2 != 0)
			{
				ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num2, writer);
			}
		}
		{
			int num3 = value.UseMoney;
			if (num3 != 0)
			{
				ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num3, writer);
			}
		}
		{
			int num4 = value.UseStar;
			if (num4 != 0)
			{
				ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num4, writer);
			}
		}
		{
			int num5 = value.UseItemId;
			if (num5 != 0)
			{
				ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num5, writer);
			}
		}
		{
			int num6 = value.UseItemCount;
			if (num6 != 0)
			{
				ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num6, writer);
			}
		}
	}

	/// <summary>
	/// Reads fields through nested not-equal tests: 1 sets ResultNumber, 2 InteriorId, 3 UseMoney,
	/// 4 UseStar, 5 UseItemId, 6 UseItemCount, and any other number is skipped.
	/// </summary>
	private static SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse Read(SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse value, ProtoReader reader)
	{
		while (true)
		{
			int num = reader.ReadFieldHeader();
			if (num <= 0)
			{
				break;
			}
			// Shared scratch variable for all six int32 fields, despite its name.
			int resultNumber;
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (num != 5)
							{
								if (num != 6)
								{
									if (value == null)
									{
										SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse acquireInteriorResponse = new SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse();
										ProtoReader.NoteObject(acquireInteriorResponse, reader);
										value = acquireInteriorResponse;
									}
									reader.SkipField();
								}
								else
								{
									if (value == null)
									{
										SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse acquireInteriorResponse2 = new SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse();
										ProtoReader.NoteObject(acquireInteriorResponse2, reader);
										value = acquireInteriorResponse2;
									}
									resultNumber = reader.ReadInt32();
									value.UseItemCount = resultNumber;
								}
							}
							else
							{
								if (value == null)
								{
									SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse acquireInteriorResponse3 = new SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse();
									ProtoReader.NoteObject(acquireInteriorResponse3, reader);
									value = acquireInteriorResponse3;
								}
								resultNumber = reader.ReadInt32();
								value.UseItemId = resultNumber;
							}
						}
						else
						{
							if (value == null)
							{
								SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse acquireInteriorResponse4 = new SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse();
								ProtoReader.NoteObject(acquireInteriorResponse4, reader);
								value = acquireInteriorResponse4;
							}
							resultNumber = reader.ReadInt32();
							value.UseStar = resultNumber;
						}
					}
					else
					{
						if (value == null)
						{
							SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse acquireInteriorResponse5 = new SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse();
							ProtoReader.NoteObject(acquireInteriorResponse5, reader);
							value = acquireInteriorResponse5;
						}
						resultNumber = reader.ReadInt32();
						value.UseMoney = resultNumber;
					}
				}
				else
				{
					if (value == null)
					{
						SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse acquireInteriorResponse6 = new SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse();
						ProtoReader.NoteObject(acquireInteriorResponse6, reader);
						value = acquireInteriorResponse6;
					}
					resultNumber = reader.ReadInt32();
					value.InteriorId = resultNumber;
				}
			}
			else
			{
				if (value == null)
				{
					SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse acquireInteriorResponse7 = new SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse();
					ProtoReader.NoteObject(acquireInteriorResponse7, reader);
					value = acquireInteriorResponse7;
				}
				resultNumber = reader.ReadInt32();
				value.ResultNumber = resultNumber;
			}
		}
		// As in the other readers, a message with no fields still produces a new registered
		// instance.
		if (value == null)
		{
			SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse acquireInteriorResponse8 = new SM_Share.ClientServerPacket.ToClient.AcquireInteriorResponse();
			ProtoReader.NoteObject(acquireInteriorResponse8, reader);
			value = acquireInteriorResponse8;
		}
		return value;
	}

	/// <summary>
	/// Writes ResultNumber as varint field 1, then each AchievementStatus in AchievementList as its
	/// own length-delimited field 2 entry.
	/// </summary>
	private static void Write(SM_Share.ClientServerPacket.ToClient.GetAchievementListResponse value, ProtoWriter writer)
	{
		if (value.GetType() != typeof(SM_Share.ClientServerPacket.ToClient.GetAchievementListResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(SM_Share.ClientServerPacket.ToClient.GetAchievementListResponse), value.GetType());
		}
		{
			int num = value.ResultNumber;
			if (num != 0)
			{
				ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
				ProtoWriter.WriteInt32(num, writer);
			}
		}
		List<SM_Share.ClientServerPacket.ShareFormat.AchievementStatus> achievementList = value.AchievementList;
		// Nothing is written for a null or empty list; each element is bracketed by a sub-item
		// token so its length prefix can be filled in after its nested Write.
		if (achievementList != null)
		{
			List<SM_Share.ClientServerPacket.ShareFormat.AchievementStatus> list = achievementList;
			using (List<SM_Share.ClientServerPacket.ShareFormat.AchievementStatus>.Enumerator enumerator = list.GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					SM_Share.ClientServerPacket.ShareFormat.AchievementStatus achievementStatus = enumerator.Current;
					ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
					SubItemToken token = ProtoWriter.StartSubItem(achievementStatus, writer);
					Write(achievementStatus, writer);
					ProtoWriter.EndSubItem(token, writer);
				}
			}
		}
	}
}
