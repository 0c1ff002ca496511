/*
 * Converts several achievement, nomination, avatar-slot and illustration-reward response messages
 * to and from the protobuf wire format. Each message has a static Read or Write overload on a
 * protobuf-net TypeModel, and the overload is picked by parameter type. Each Write checks for the
 * exact type, then emits numbered fields in order and skips any field that holds its default
 * value. Each Read loops over field headers until the message ends, creates the target object only
 * when first needed, fills the matching property and skips unknown fields. Rows nested in lists go
 * through their own Read and Write overloads inside sub-item framing, so field numbers and wire
 * types must match on both sides.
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
	/// Fills response from the reader, or fills a new instance when null is passed. ResultNumber
	/// comes from field 1 and achievement rows from field 2, and any other field is skipped.
	/// </summary>
	private static GetAchievementListResponse Read(GetAchievementListResponse response, ProtoReader reader)
	{
		int num;
		// ReadFieldHeader returns 0 or less at the end of the current message or sub-item, which
		// ends the loop. Each pass handles one field header.
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					// Even a skipped field creates the object, so the instance exists and is
					// registered with the reader through NoteObject before any field data is
					// consumed.
					if (response == null)
					{
						GetAchievementListResponse newResponse = new GetAchievementListResponse();
						ProtoReader.NoteObject(newResponse, reader);
						response = newResponse;
					}
					// Unknown field numbers are consumed and discarded according to their wire
					// type, so a payload carrying extra fields still decodes.
					reader.SkipField();
				}
				else
				{
					if (response == null)
					{
						GetAchievementListResponse getAchievementListResponse = new GetAchievementListResponse();
						ProtoReader.NoteObject(getAchievementListResponse, reader);
						response = getAchievementListResponse;
					}
					// Rows already in the list are kept and new rows are appended; a fresh list is
					// made only when the property was null. list2 keeps the original reference so
					// the two cases can be told apart afterwards.
					List<AchievementStatus> list = response.AchievementList;
					List<AchievementStatus> list2 = list;
					if (list == null)
					{
						list = new List<AchievementStatus>();
					}
					// Entries of a repeated field arrive as consecutive headers with the same
					// number. TryReadFieldHeader consumes the next header only when it matches;
					// otherwise it leaves that header for the outer loop.
					int fieldNumber = reader.FieldNumber;
					do
					{
						// Each row is length-delimited: StartSubItem limits the reader to that
						// row's bytes, and EndSubItem returns the reader to the enclosing message.
						SubItemToken token = ProtoReader.StartSubItem(reader);
						// Passing null makes the AchievementStatus overload build a new row for
						// every entry.
						AchievementStatus item = Read((AchievementStatus)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					// The property is assigned only when a new list was created, because a reused
					// list already holds the rows. Example: property null and two rows read gives
					// a new list of 2 that gets assigned; a property holding 1 row is the same
					// list afterwards, now with 3.
					list2 = (list2 == list) ? null : list;
					if (list2 != null)
					{
						response.AchievementList = list2;
					}
				}
			}
			else
			{
				if (response == null)
				{
					GetAchievementListResponse getAchievementListResponse2 = new GetAchievementListResponse();
					ProtoReader.NoteObject(getAchievementListResponse2, reader);
					response = getAchievementListResponse2;
				}
				// Scalar fields are overwritten, so when field 1 appears twice, as 3 then 7,
				// ResultNumber ends as 7.
				response.ResultNumber = reader.ReadInt32();
			}
		}
		// An empty message reaches this point with response still null when null was passed in, so
		// the caller always gets an instance, with every property left at its default.
		if (response == null)
		{
			GetAchievementListResponse getAchievementListResponse3 = new GetAchievementListResponse();
			ProtoReader.NoteObject(getAchievementListResponse3, reader);
			response = getAchievementListResponse3;
		}
		return response;
	}

	/// <summary>
	/// Writes an AcquireAchievementDailyRewardResponse as varint fields 1 to 7 in order. The Read
	/// overload below must use the same numbers and types.
	/// </summary>
	private static void Write(AcquireAchievementDailyRewardResponse response, ProtoWriter writer)
	{
		// Only the exact type is accepted, so an instance of a derived type throws instead of
		// being written as its base.
		if (response.GetType() != typeof(AcquireAchievementDailyRewardResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(AcquireAchievementDailyRewardResponse), response.GetType());
		}
		int resultNumber = response.ResultNumber;
		// A field equal to its default (0 or NONE) is not written, and the reader leaves an
		// absent field untouched. These skipped values must match what a new instance holds, or
		// the value read back differs from the one written.
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resultNumber, writer);
		}
		// Enum values are written as their int value, and NONE counts as the default that is
		// skipped.
		GlobalConsts.AcheivementTypes achievementType = response.AchievementType;
		if (achievementType != GlobalConsts.AcheivementTypes.NONE)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)achievementType, writer);
		}
		long dailyCountRewardSavePoint = response.DailyCountRewardSavePoint;
		// Field 3 is a long written with WriteInt64, so the reader must take it back with
		// ReadInt64.
		if (dailyCountRewardSavePoint != 0L)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt64(dailyCountRewardSavePoint, writer);
		}
		int achievementConditionCount = response.AchievementConditionCount;
		if (achievementConditionCount != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(achievementConditionCount, writer);
		}
		GlobalConsts.ItemTypes rewardItemType = response.RewardItemType;
		if (rewardItemType != GlobalConsts.ItemTypes.NONE)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)rewardItemType, writer);
		}
		int rewardItemId = response.RewardItemId;
		if (rewardItemId != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(rewardItemId, writer);
		}
		int rewardItemCount = response.RewardItemCount;
		if (rewardItemCount != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(rewardItemCount, writer);
		}
	}

	/// <summary>
	/// Reads the fields the Write overload above produces into response, or into a new instance
	/// when null is passed. A field absent from the stream keeps whatever the instance already
	/// holds, which is how skipped defaults come back.
	/// </summary>
	private static AcquireAchievementDailyRewardResponse Read(AcquireAchievementDailyRewardResponse response, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num == 1)
			{
				if (response == null)
				{
					AcquireAchievementDailyRewardResponse acquireAchievementDailyRewardResponse = new AcquireAchievementDailyRewardResponse();
					ProtoReader.NoteObject(acquireAchievementDailyRewardResponse, reader);
					response = acquireAchievementDailyRewardResponse;
				}
				response.ResultNumber = reader.ReadInt32();
			}
			else if (num == 2)
			{
				if (response == null)
				{
					AcquireAchievementDailyRewardResponse acquireAchievementDailyRewardResponse2 = new AcquireAchievementDailyRewardResponse();
					ProtoReader.NoteObject(acquireAchievementDailyRewardResponse2, reader);
					response = acquireAchievementDailyRewardResponse2;
				}
				// A plain cast is used here, so any int is stored, even one that matches no named
				// member of the enum.
				response.AchievementType = (GlobalConsts.AcheivementTypes)reader.ReadInt32();
			}
			else if (num == 3)
			{
				if (response == null)
				{
					AcquireAchievementDailyRewardResponse acquireAchievementDailyRewardResponse3 = new AcquireAchievementDailyRewardResponse();
					ProtoReader.NoteObject(acquireAchievementDailyRewardResponse3, reader);
					response = acquireAchievementDailyRewardResponse3;
				}
				// ReadInt64 pairs with the WriteInt64 used for field 3 and keeps the full long
				// range.
				response.DailyCountRewardSavePoint = reader.ReadInt64();
			}
			else if (num == 4)
			{
				if (response == null)
				{
					AcquireAchievementDailyRewardResponse acquireAchievementDailyRewardResponse4 = new AcquireAchievementDailyRewardResponse();
					ProtoReader.NoteObject(acquireAchievementDailyRewardResponse4, reader);
					response = acquireAchievementDailyRewardResponse4;
				}
				response.AchievementConditionCount = reader.ReadInt32();
			}
			else if (num == 5)
			{
				if (response == null)
				{
					AcquireAchievementDailyRewardResponse acquireAchievementDailyRewardResponse5 = new AcquireAchievementDailyRewardResponse();
					ProtoReader.NoteObject(acquireAchievementDailyRewardResponse5, reader);
					response = acquireAchievementDailyRewardResponse5;
				}
				// ItemTypes goes through a checked cast to short, so a varint outside
				// -32768..32767 throws OverflowException instead of wrapping. For example, 70000
				// fails, while 5 becomes ItemTypes value 5. AchievementType above has no such
				// range check.
				response.RewardItemType = (GlobalConsts.ItemTypes)checked((short)reader.ReadInt32());
			}
			else if (num == 6)
			{
				if (response == null)
				{
					AcquireAchievementDailyRewardResponse acquireAchievementDailyRewardResponse6 = new AcquireAchievementDailyRewardResponse();
					ProtoReader.NoteObject(acquireAchievementDailyRewardResponse6, reader);
					response = acquireAchievementDailyRewardResponse6;
				}
				response.RewardItemId = reader.ReadInt32();
			}
			else if (num != 7)
			{
				if (response == null)
				{
					AcquireAchievementDailyRewardResponse acquireAchievementDailyRewardResponse7 = new AcquireAchievementDailyRewardResponse();
					ProtoReader.NoteObject(acquireAchievementDailyRewardResponse7, reader);
					response = acquireAchievementDailyRewardResponse7;
				}
				reader.SkipField();
			}
			else
			{
				if (response == null)
				{
					AcquireAchievementDailyRewardResponse acquireAchievementDailyRewardResponse8 = new AcquireAchievementDailyRewardResponse();
					ProtoReader.NoteObject(acquireAchievementDailyRewardResponse8, reader);
					response = acquireAchievementDailyRewardResponse8;
				}
				// Field 7 is the last field Write emits, and it holds the reward count.
				response.RewardItemCount = reader.ReadInt32();
			}
		}
		if (response == null)
		{
			AcquireAchievementDailyRewardResponse acquireAchievementDailyRewardResponse9 = new AcquireAchievementDailyRewardResponse();
			ProtoReader.NoteObject(acquireAchievementDailyRewardResponse9, reader);
			response = acquireAchievementDailyRewardResponse9;
		}
		return response;
	}

	/// <summary>
	/// Writes nomination status as fields 1 to 10. Fields 5 to 7 hold the NomiateOwner reward and
	/// fields 8 to 10 the NomiatedTarget reward, each as type, id and count.
	/// </summary>
	private static void Write(GetNominateStatusResponse response, ProtoWriter writer)
	{
		if (response.GetType() != typeof(GetNominateStatusResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GetNominateStatusResponse), response.GetType());
		}
		int resultNumber = response.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resultNumber, writer);
		}
		bool isNominatable = response.IsNominatable;
		// A bool is written only when true, so false is carried by its absence and reads back as
		// whatever the instance already holds.
		if (isNominatable)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteBoolean(isNominatable, writer);
		}
		int nominatedCount = response.NominatedCount;
		if (nominatedCount != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(nominatedCount, writer);
		}
		int maxNominatedCount = response.MaxNominatedCount;
		if (maxNominatedCount != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(maxNominatedCount, writer);
		}
		GlobalConsts.ItemTypes nomiateOwnerRewardItemType = response.NomiateOwnerRewardItemType;
		if (nomiateOwnerRewardItemType != GlobalConsts.ItemTypes.NONE)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)nomiateOwnerRewardItemType, writer);
		}
		int nomiateOwnerRewardItemId = response.NomiateOwnerRewardItemId;
		if (nomiateOwnerRewardItemId != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
			ProtoWriter.WriteInt32(nomiateOwnerRewardItemId, writer);
		}
		int nomiateOwnerRewardItemCount = response.NomiateOwnerRewardItemCount;
		if (nomiateOwnerRewardItemCount != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
			ProtoWriter.WriteInt32(nomiateOwnerRewardItemCount, writer);
		}
		GlobalConsts.ItemTypes nomiatedTargetRewardItemType = response.NomiatedTargetRewardItemType;
		if (nomiatedTargetRewardItemType != GlobalConsts.ItemTypes.NONE)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)nomiatedTargetRewardItemType, writer);
		}
		int nomiatedTargetRewardItemId = response.NomiatedTargetRewardItemId;
		if (nomiatedTargetRewardItemId != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, writer);
			ProtoWriter.WriteInt32(nomiatedTargetRewardItemId, writer);
		}
		int nomiatedTargetRewardItemCount = response.NomiatedTargetRewardItemCount;
		if (nomiatedTargetRewardItemCount != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, writer);
			ProtoWriter.WriteInt32(nomiatedTargetRewardItemCount, writer);
		}
	}

	/// <summary>
	/// Field numbers 1 to 10 each have their own nested branch, mirroring the Write layout, and the
	/// innermost branch skips anything else. Every branch creates and registers the instance before
	/// it reads.
	/// </summary>
	private static GetNominateStatusResponse Read(GetNominateStatusResponse response, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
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
									if (num != 7)
									{
										if (num != 8)
										{
											if (num != 9)
											{
												if (num != 10)
												{
													if (response == null)
													{
														GetNominateStatusResponse getNominateStatusResponse = new GetNominateStatusResponse();
														ProtoReader.NoteObject(getNominateStatusResponse, reader);
														response = getNominateStatusResponse;
													}
													reader.SkipField();
												}
												else
												{
													if (response == null)
													{
														GetNominateStatusResponse getNominateStatusResponse2 = new GetNominateStatusResponse();
														ProtoReader.NoteObject(getNominateStatusResponse2, reader);
														response = getNominateStatusResponse2;
													}
													response.NomiatedTargetRewardItemCount = reader.ReadInt32();
												}
											}
											else
											{
												if (response == null)
												{
													GetNominateStatusResponse getNominateStatusResponse3 = new GetNominateStatusResponse();
													ProtoReader.NoteObject(getNominateStatusResponse3, reader);
													response = getNominateStatusResponse3;
												}
												response.NomiatedTargetRewardItemId = reader.ReadInt32();
											}
										}
										else
										{
											if (response == null)
											{
												GetNominateStatusResponse getNominateStatusResponse4 = new GetNominateStatusResponse();
												ProtoReader.NoteObject(getNominateStatusResponse4, reader);
												response = getNominateStatusResponse4;
											}
											// This is the same checked short cast as for field 5,
											// so an out-of-range item type throws
											// OverflowException rather than wrapping.
											response.NomiatedTargetRewardItemType = (GlobalConsts.ItemTypes)checked((short)reader.ReadInt32());
										}
									}
									else
									{
										if (response == null)
										{
											GetNominateStatusResponse getNominateStatusResponse5 = new GetNominateStatusResponse();
											ProtoReader.NoteObject(getNominateStatusResponse5, reader);
											response = getNominateStatusResponse5;
										}
										response.NomiateOwnerRewardItemCount = reader.ReadInt32();
									}
								}
								else
								{
									if (response == null)
									{
										GetNominateStatusResponse getNominateStatusResponse6 = new GetNominateStatusResponse();
										ProtoReader.NoteObject(getNominateStatusResponse6, reader);
										response = getNominateStatusResponse6;
									}
									response.NomiateOwnerRewardItemId = reader.ReadInt32();
								}
							}
							else
							{
								if (response == null)
								{
									GetNominateStatusResponse getNominateStatusResponse7 = new GetNominateStatusResponse();
									ProtoReader.NoteObject(getNominateStatusResponse7, reader);
									response = getNominateStatusResponse7;
								}
								response.NomiateOwnerRewardItemType = (GlobalConsts.ItemTypes)checked((short)reader.ReadInt32());
							}
						}
						else
						{
							if (response == null)
							{
								GetNominateStatusResponse getNominateStatusResponse8 = new GetNominateStatusResponse();
								ProtoReader.NoteObject(getNominateStatusResponse8, reader);
								response = getNominateStatusResponse8;
							}
							response.MaxNominatedCount = reader.ReadInt32();
						}
					}
					else
					{
						if (response == null)
						{
							GetNominateStatusResponse getNominateStatusResponse9 = new GetNominateStatusResponse();
							ProtoReader.NoteObject(getNominateStatusResponse9, reader);
							response = getNominateStatusResponse9;
						}
						response.NominatedCount = reader.ReadInt32();
					}
				}
				else
				{
					if (response == null)
					{
						GetNominateStatusResponse getNominateStatusResponse10 = new GetNominateStatusResponse();
						ProtoReader.NoteObject(getNominateStatusResponse10, reader);
						response = getNominateStatusResponse10;
					}
					// Field 2 is present only when the writer's value was true.
					response.IsNominatable = reader.ReadBoolean();
				}
			}
			else
			{
				if (response == null)
				{
					GetNominateStatusResponse getNominateStatusResponse11 = new GetNominateStatusResponse();
					ProtoReader.NoteObject(getNominateStatusResponse11, reader);
					response = getNominateStatusResponse11;
				}
				response.ResultNumber = reader.ReadInt32();
			}
		}
		if (response == null)
		{
			GetNominateStatusResponse getNominateStatusResponse12 = new GetNominateStatusResponse();
			ProtoReader.NoteObject(getNominateStatusResponse12, reader);
			response = getNominateStatusResponse12;
		}
		return response;
	}

	/// <summary>
	/// Only ResultNumber is carried, so an instance whose ResultNumber is 0 serializes to zero
	/// bytes.
	/// </summary>
	private static void Write(ConfirmNominateResponse response, ProtoWriter writer)
	{
		if (response.GetType() != typeof(ConfirmNominateResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ConfirmNominateResponse), response.GetType());
		}
		int resultNumber = response.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resultNumber, writer);
		}
	}

	/// <summary>
	/// An empty payload yields a new instance whose ResultNumber is left at its default, and every
	/// field other than 1 is skipped.
	/// </summary>
	private static ConfirmNominateResponse Read(ConfirmNominateResponse response, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (response == null)
				{
					ConfirmNominateResponse newResponse = new ConfirmNominateResponse();
					ProtoReader.NoteObject(newResponse, reader);
					response = newResponse;
				}
				reader.SkipField();
			}
			else
			{
				if (response == null)
				{
					ConfirmNominateResponse confirmNominateResponse = new ConfirmNominateResponse();
					ProtoReader.NoteObject(confirmNominateResponse, reader);
					response = confirmNominateResponse;
				}
				response.ResultNumber = reader.ReadInt32();
			}
		}
		if (response == null)
		{
			ConfirmNominateResponse confirmNominateResponse2 = new ConfirmNominateResponse();
			ProtoReader.NoteObject(confirmNominateResponse2, reader);
			response = confirmNominateResponse2;
		}
		return response;
	}

	/// <summary>
	/// TownAvataSlot is a short written with WriteInt16; the other values are Int32, and all are
	/// varints.
	/// </summary>
	private static void Write(UnlockTownAvataSlotResponse response, ProtoWriter writer)
	{
		if (response.GetType() != typeof(UnlockTownAvataSlotResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(UnlockTownAvataSlotResponse), response.GetType());
		}
		int resultNumber = response.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resultNumber, writer);
		}
		short townAvataSlot = response.TownAvataSlot;
		if (townAvataSlot != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			// A negative slot takes ten bytes on the wire, because protobuf sign-extends negative
			// varints.
			ProtoWriter.WriteInt16(townAvataSlot, writer);
		}
		int useMoney = response.UseMoney;
		if (useMoney != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32(useMoney, writer);
		}
		int useStar = response.UseStar;
		if (useStar != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(useStar, writer);
		}
	}

	private static UnlockTownAvataSlotResponse Read(UnlockTownAvataSlotResponse response, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (num != 3)
					{
						if (num != 4)
						{
							if (response == null)
							{
								UnlockTownAvataSlotResponse newResponse = new UnlockTownAvataSlotResponse();
								ProtoReader.NoteObject(newResponse, reader);
								response = newResponse;
							}
							reader.SkipField();
						}
						else
						{
							if (response == null)
							{
								UnlockTownAvataSlotResponse unlockTownAvataSlotResponse = new UnlockTownAvataSlotResponse();
								ProtoReader.NoteObject(unlockTownAvataSlotResponse, reader);
								response = unlockTownAvataSlotResponse;
							}
							response.UseStar = reader.ReadInt32();
						}
					}
					else
					{
						if (response == null)
						{
							UnlockTownAvataSlotResponse unlockTownAvataSlotResponse2 = new UnlockTownAvataSlotResponse();
							ProtoReader.NoteObject(unlockTownAvataSlotResponse2, reader);
							response = unlockTownAvataSlotResponse2;
						}
						response.UseMoney = reader.ReadInt32();
					}
				}
				else
				{
					if (response == null)
					{
						UnlockTownAvataSlotResponse unlockTownAvataSlotResponse3 = new UnlockTownAvataSlotResponse();
						ProtoReader.NoteObject(unlockTownAvataSlotResponse3, reader);
						response = unlockTownAvataSlotResponse3;
					}
					// Field 2 is read with ReadInt16 to pair with the WriteInt16 in the writer.
					response.TownAvataSlot = reader.ReadInt16();
				}
			}
			else
			{
				if (response == null)
				{
					UnlockTownAvataSlotResponse unlockTownAvataSlotResponse4 = new UnlockTownAvataSlotResponse();
					ProtoReader.NoteObject(unlockTownAvataSlotResponse4, reader);
					response = unlockTownAvataSlotResponse4;
				}
				response.ResultNumber = reader.ReadInt32();
			}
		}
		if (response == null)
		{
			UnlockTownAvataSlotResponse unlockTownAvataSlotResponse5 = new UnlockTownAvataSlotResponse();
			ProtoReader.NoteObject(unlockTownAvataSlotResponse5, reader);
			response = unlockTownAvataSlotResponse5;
		}
		return response;
	}

	/// <summary>
	/// Writes ResultNumber, then each row of IllustRewardRecordList as its own field-2 entry. A
	/// null or empty list writes no field 2 at all, so on reading, the instance keeps the list it
	/// already has.
	/// </summary>
	private static void Write(GetIllustRewardRecordListResponse response, ProtoWriter writer)
	{
		if (response.GetType() != typeof(GetIllustRewardRecordListResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(GetIllustRewardRecordListResponse), response.GetType());
		}
		int resultNumber = response.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resultNumber, writer);
		}
		List<BitGroupListRow> illustRewardRecordList = response.IllustRewardRecordList;
		if (illustRewardRecordList != null)
		{
			List<BitGroupListRow> list = illustRewardRecordList;
			foreach (BitGroupListRow bitGroupListRow in list)
			{
				// WireType.String marks a length-delimited entry; StartSubItem begins the frame,
				// and EndSubItem completes its length prefix once the row's bytes are written.
				ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
				SubItemToken token = ProtoWriter.StartSubItem(bitGroupListRow, writer);
				// The BitGroupListRow overload emits the row's own fields inside this frame.
				Write(bitGroupListRow, writer);
				ProtoWriter.EndSubItem(token, writer);
			}
		}
	}

	/// <summary>
	/// Uses the same repeated-field pattern as the achievement list: rows are appended to an
	/// existing list, and a new list is assigned only when the property was null.
	/// </summary>
	private static GetIllustRewardRecordListResponse Read(GetIllustRewardRecordListResponse response, ProtoReader reader)
	{
		int num;
		while ((num = reader.ReadFieldHeader()) > 0)
		{
			if (num != 1)
			{
				if (num != 2)
				{
					if (response == null)
					{
						GetIllustRewardRecordListResponse newResponse = new GetIllustRewardRecordListResponse();
						ProtoReader.NoteObject(newResponse, reader);
						response = newResponse;
					}
					reader.SkipField();
				}
				else
				{
					if (response == null)
					{
						GetIllustRewardRecordListResponse getIllustRewardRecordListResponse = new GetIllustRewardRecordListResponse();
						ProtoReader.NoteObject(getIllustRewardRecordListResponse, reader);
						response = getIllustRewardRecordListResponse;
					}
					List<BitGroupListRow> list = response.IllustRewardRecordList;
					List<BitGroupListRow> list2 = list;
					if (list == null)
					{
						list = new List<BitGroupListRow>();
					}
					// Example: for stream fields 2, 2, 1, this loop takes two rows,
					// TryReadFieldHeader sees 1 and returns false, and the outer loop then reads
					// ResultNumber.
					int fieldNumber = reader.FieldNumber;
					do
					{
						SubItemToken token = ProtoReader.StartSubItem(reader);
						BitGroupListRow item = Read((BitGroupListRow)null, reader);
						ProtoReader.EndSubItem(token, reader);
						list.Add(item);
					}
					while (reader.TryReadFieldHeader(fieldNumber));
					list2 = (list2 == list) ? null : list;
					if (list2 != null)
					{
						response.IllustRewardRecordList = list2;
					}
				}
			}
			else
			{
				if (response == null)
				{
					GetIllustRewardRecordListResponse getIllustRewardRecordListResponse2 = new GetIllustRewardRecordListResponse();
					ProtoReader.NoteObject(getIllustRewardRecordListResponse2, reader);
					response = getIllustRewardRecordListResponse2;
				}
				response.ResultNumber = reader.ReadInt32();
			}
		}
		if (response == null)
		{
			GetIllustRewardRecordListResponse getIllustRewardRecordListResponse3 = new GetIllustRewardRecordListResponse();
			ProtoReader.NoteObject(getIllustRewardRecordListResponse3, reader);
			response = getIllustRewardRecordListResponse3;
		}
		return response;
	}

	/// <summary>
	/// Writes an illustration reward result as fields 1 to 5, with the reward's type, id and count
	/// in fields 3 to 5.
	/// </summary>
	private static void Write(AcquireIllustRewardResponse response, ProtoWriter writer)
	{
		if (response.GetType() != typeof(AcquireIllustRewardResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(AcquireIllustRewardResponse), response.GetType());
		}
		int resultNumber = response.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
			ProtoWriter.WriteInt32(resultNumber, writer);
		}
		int illustId = response.IllustId;
		if (illustId != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
			ProtoWriter.WriteInt32(illustId, writer);
		}
		GlobalConsts.ItemTypes rewardItemType = response.RewardItemType;
		// The enum is written as an int, though the readers in this class read ItemTypes values
		// back through a checked cast to short.
		if (rewardItemType != GlobalConsts.ItemTypes.NONE)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
			ProtoWriter.WriteInt32((int)rewardItemType, writer);
		}
		int rewardItemId = response.RewardItemId;
		if (rewardItemId != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
			ProtoWriter.WriteInt32(rewardItemId, writer);
		}
		// When every value is at its default, nothing is written, and the matching read then
		// returns a fresh instance with default values.
		int rewardItemCount = response.RewardItemCount;
		if (rewardItemCount != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
			ProtoWriter.WriteInt32(rewardItemCount, writer);
		}
	}
}
