/*
 * Converts several server-to-client response messages to and from the protocol buffer wire format,
 * using protobuf-net's low-level ProtoWriter and ProtoReader inside a partial TypeModel subclass.
 * Each Write emits, in ascending field-number order, only the members that hold a non-default
 * value. The matching Read walks field headers until the message ends, creating the target object
 * on first need and assigning each recognised field. The field number is the only link between a
 * Write and its Read, so numbers and wire types must stay paired. CompleteExploreResponse nests an
 * AchievementAmountStatus, which goes through the Write and Read overloads for that type.
 */
using ProtoBuf;
using ProtoBuf.Meta;
using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using System;

public sealed partial class SMClientPacketDataSerializerResponse : TypeModel
{
	/// <summary>
	/// Serialises a CompleteExploreResponse as fields 1 to 6. Five are varint scalars and the last
	/// is a nested AchievementAmountStatus message. The caller supplies a non-null instance, since
	/// the first step dereferences it.
	/// </summary>
	private static void Write(CompleteExploreResponse a, ProtoWriter b)
	{
		// Only the exact type is accepted. A subclass instance makes ThrowUnexpectedSubtype throw
		// rather than be written with its base-class layout, which would silently drop the
		// subclass's extra state.
		if (a.GetType() != typeof(CompleteExploreResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(CompleteExploreResponse), a.GetType());
		}
		// Zero is the default and is not written, so the reader leaves the member at its default.
		// For example, ResultNumber 0 with ExploreId 7 emits only field 3: tag byte 24 (3 shifted
		// left 3, wire type 0) followed by 7.
		int resultNumber = a.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(resultNumber, b);
		}
		// A bool goes on the wire only when true. A false value and an absent field read back the
		// same.
		bool isUnlimitedType = a.IsUnlimitedType;
		if (isUnlimitedType)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteBoolean(isUnlimitedType, b);
		}
		int exploreId = a.ExploreId;
		if (exploreId != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(exploreId, b);
		}
		int exploredCount = a.ExploredCount;
		if (exploredCount != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteInt32(exploredCount, b);
		}
		int acquireExp = a.AcquireExp;
		if (acquireExp != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteInt32(acquireExp, b);
		}
		// This return ends the method when there is no achievement status. That is correct only
		// while field 6 is the last field; any field appended after it would also be skipped
		// whenever the status is null.
		AchievementAmountStatus achievementStatus = a.AchievementStatus;
		if (achievementStatus == null)
		{
			return;
		}
		// WireType.String marks a length-delimited embedded message. For field 6 the tag byte is
		// 50 (6 shifted left 3, plus 2).
		ProtoWriter.WriteFieldHeader(6, WireType.String, b);
		// StartSubItem and EndSubItem bracket the nested Write so the writer can put the correct
		// length prefix before the nested bytes. The token ties the pair together, and they must
		// not be reordered or skipped.
		SubItemToken token = ProtoWriter.StartSubItem(achievementStatus, b);
		SMClientPacketDataSerializerResponse.Write(achievementStatus, b);
		ProtoWriter.EndSubItem(token, b);
	}

	/// <summary>
	/// Fills `a` from the stream, or builds a new instance when `a` is null. It returns the
	/// populated object, which is never null. Passing an existing instance merges into it: members
	/// whose field is absent keep their current values.
	/// </summary>
	private static CompleteExploreResponse Read(CompleteExploreResponse a, ProtoReader b)
	{
		int fieldNumber;
		// ReadFieldHeader returns 0 at the end of the message or sub-item, which ends the loop. If
		// a field number repeats, its case runs again and the last value wins.
		while ((fieldNumber = b.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				// The instance is created only once a field arrives. NoteObject registers it with
				// the reader so protobuf-net's object tracking can refer back to it.
				if (a == null)
				{
					CompleteExploreResponse completeExploreResponse = new CompleteExploreResponse();
					ProtoReader.NoteObject(completeExploreResponse, b);
					a = completeExploreResponse;
				}
				int resultNumber = b.ReadInt32();
				a.ResultNumber = resultNumber;
				break;
			}
			case 2:
			{
				if (a == null)
				{
					CompleteExploreResponse completeExploreResponse2 = new CompleteExploreResponse();
					ProtoReader.NoteObject(completeExploreResponse2, b);
					a = completeExploreResponse2;
				}
				bool isUnlimitedType = b.ReadBoolean();
				a.IsUnlimitedType = isUnlimitedType;
				break;
			}
			case 3:
			{
				if (a == null)
				{
					CompleteExploreResponse completeExploreResponse3 = new CompleteExploreResponse();
					ProtoReader.NoteObject(completeExploreResponse3, b);
					a = completeExploreResponse3;
				}
				int exploreId = b.ReadInt32();
				a.ExploreId = exploreId;
				break;
			}
			case 4:
			{
				if (a == null)
				{
					CompleteExploreResponse completeExploreResponse4 = new CompleteExploreResponse();
					ProtoReader.NoteObject(completeExploreResponse4, b);
					a = completeExploreResponse4;
				}
				int exploredCount = b.ReadInt32();
				a.ExploredCount = exploredCount;
				break;
			}
			case 5:
			{
				if (a == null)
				{
					CompleteExploreResponse completeExploreResponse5 = new CompleteExploreResponse();
					ProtoReader.NoteObject(completeExploreResponse5, b);
					a = completeExploreResponse5;
				}
				int acquireExp = b.ReadInt32();
				a.AcquireExp = acquireExp;
				break;
			}
			case 6:
			{
				if (a == null)
				{
					CompleteExploreResponse completeExploreResponse6 = new CompleteExploreResponse();
					ProtoReader.NoteObject(completeExploreResponse6, b);
					a = completeExploreResponse6;
				}
				// The current AchievementStatus is handed to the nested Read. An existing status
				// object is therefore updated in place instead of being replaced, and a fresh one
				// is built when it is null.
				AchievementAmountStatus achievementStatus = a.AchievementStatus;
				// The reader must be positioned inside the length-delimited sub-item while the
				// nested Read runs. EndSubItem then checks that exactly the declared length was
				// consumed.
				SubItemToken token = ProtoReader.StartSubItem(b);
				AchievementAmountStatus achievementAmountStatus = SMClientPacketDataSerializerResponse.Read(achievementStatus, b);
				ProtoReader.EndSubItem(token, b);
				AchievementAmountStatus achievementStatus2 = achievementAmountStatus;
				// A null result leaves the current member unchanged rather than clearing it.
				if (achievementStatus2 != null)
				{
					a.AchievementStatus = achievementStatus2;
				}
				break;
			}
			default:
			{
				if (a == null)
				{
					CompleteExploreResponse completeExploreResponse7 = new CompleteExploreResponse();
					ProtoReader.NoteObject(completeExploreResponse7, b);
					a = completeExploreResponse7;
				}
				// Unknown field numbers are skipped by their wire type instead of failing. This
				// lets a stream carrying extra fields still be read, with those fields ignored.
				b.SkipField();
				break;
			}
			}
		}
		// An empty message produces no field headers, so this creates a default instance. The
		// caller then never receives null, even for a response whose members were all defaults
		// when written.
		if (a == null)
		{
			CompleteExploreResponse completeExploreResponse8 = new CompleteExploreResponse();
			ProtoReader.NoteObject(completeExploreResponse8, b);
			a = completeExploreResponse8;
		}
		return a;
	}

	/// <summary>
	/// Serialises a CompleteTreasureHuntResponse as ten varint fields, numbered 1 to 10 in member
	/// order. Each field is omitted when its value is zero.
	/// </summary>
	private static void Write(CompleteTreasureHuntResponse a, ProtoWriter b)
	{
		if (a.GetType() != typeof(CompleteTreasureHuntResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(CompleteTreasureHuntResponse), a.GetType());
		}
		int resultNumber = a.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(resultNumber, b);
		}
		// The slot index is a short and is written with WriteInt16. The Read counterpart must use
		// ReadInt16 on field 2 to stay symmetric.
		short treasureHuntSlotIdx = a.TreasureHuntSlotIdx;
		if (treasureHuntSlotIdx != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt16(treasureHuntSlotIdx, b);
		}
		int useStar = a.UseStar;
		if (useStar != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(useStar, b);
		}
		int rewardMoney = a.RewardMoney;
		if (rewardMoney != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteInt32(rewardMoney, b);
		}
		int rewardStar = a.RewardStar;
		if (rewardStar != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteInt32(rewardStar, b);
		}
		int rewardMandrakeCompositeId = a.RewardMandrakeCompositeId;
		if (rewardMandrakeCompositeId != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			ProtoWriter.WriteInt32(rewardMandrakeCompositeId, b);
		}
		// Two reward item id/count pairs are carried: fields 7 and 8 for the first pair, and
		// fields 9 and 10 for the second. A count of zero omits its field independently of the
		// matching id.
		int rewardInventoryItemId = a.RewardInventoryItemId;
		if (rewardInventoryItemId != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
			ProtoWriter.WriteInt32(rewardInventoryItemId, b);
		}
		int rewardInventoryItemCount = a.RewardInventoryItemCount;
		if (rewardInventoryItemCount != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
			ProtoWriter.WriteInt32(rewardInventoryItemCount, b);
		}
		int rewardInventoryItemId_ = a.RewardInventoryItemId_2;
		if (rewardInventoryItemId_ != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
			ProtoWriter.WriteInt32(rewardInventoryItemId_, b);
		}
		int rewardInventoryItemCount_ = a.RewardInventoryItemCount_2;
		if (rewardInventoryItemCount_ != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
			ProtoWriter.WriteInt32(rewardInventoryItemCount_, b);
		}
	}

	/// <summary>
	/// Reads a CompleteTreasureHuntResponse using the same lazy-creation, skip-unknown and
	/// never-null rules as the explore reader. Every one of fields 1 to 10 is a varint assigned
	/// directly to its member.
	/// </summary>
	private static CompleteTreasureHuntResponse Read(CompleteTreasureHuntResponse a, ProtoReader b)
	{
		int fieldNumber;
		while ((fieldNumber = b.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (a == null)
				{
					CompleteTreasureHuntResponse completeTreasureHuntResponse = new CompleteTreasureHuntResponse();
					ProtoReader.NoteObject(completeTreasureHuntResponse, b);
					a = completeTreasureHuntResponse;
				}
				int resultNumber = b.ReadInt32();
				a.ResultNumber = resultNumber;
				break;
			}
			case 2:
			{
				if (a == null)
				{
					CompleteTreasureHuntResponse completeTreasureHuntResponse2 = new CompleteTreasureHuntResponse();
					ProtoReader.NoteObject(completeTreasureHuntResponse2, b);
					a = completeTreasureHuntResponse2;
				}
				// ReadInt16 on field 2 matches the WriteInt16 in the writer. A value on the wire
				// that does not fit a short is the reader's concern, not this method's.
				short treasureHuntSlotIdx = b.ReadInt16();
				a.TreasureHuntSlotIdx = treasureHuntSlotIdx;
				break;
			}
			case 3:
			{
				if (a == null)
				{
					CompleteTreasureHuntResponse completeTreasureHuntResponse3 = new CompleteTreasureHuntResponse();
					ProtoReader.NoteObject(completeTreasureHuntResponse3, b);
					a = completeTreasureHuntResponse3;
				}
				int useStar = b.ReadInt32();
				a.UseStar = useStar;
				break;
			}
			case 4:
			{
				if (a == null)
				{
					CompleteTreasureHuntResponse completeTreasureHuntResponse4 = new CompleteTreasureHuntResponse();
					ProtoReader.NoteObject(completeTreasureHuntResponse4, b);
					a = completeTreasureHuntResponse4;
				}
				int rewardMoney = b.ReadInt32();
				a.RewardMoney = rewardMoney;
				break;
			}
			case 5:
			{
				if (a == null)
				{
					CompleteTreasureHuntResponse completeTreasureHuntResponse5 = new CompleteTreasureHuntResponse();
					ProtoReader.NoteObject(completeTreasureHuntResponse5, b);
					a = completeTreasureHuntResponse5;
				}
				int rewardStar = b.ReadInt32();
				a.RewardStar = rewardStar;
				break;
			}
			case 6:
			{
				if (a == null)
				{
					CompleteTreasureHuntResponse completeTreasureHuntResponse6 = new CompleteTreasureHuntResponse();
					ProtoReader.NoteObject(completeTreasureHuntResponse6, b);
					a = completeTreasureHuntResponse6;
				}
				int rewardMandrakeCompositeId = b.ReadInt32();
				a.RewardMandrakeCompositeId = rewardMandrakeCompositeId;
				break;
			}
			case 7:
			{
				if (a == null)
				{
					CompleteTreasureHuntResponse completeTreasureHuntResponse7 = new CompleteTreasureHuntResponse();
					ProtoReader.NoteObject(completeTreasureHuntResponse7, b);
					a = completeTreasureHuntResponse7;
				}
				int rewardInventoryItemId = b.ReadInt32();
				a.RewardInventoryItemId = rewardInventoryItemId;
				break;
			}
			case 8:
			{
				if (a == null)
				{
					CompleteTreasureHuntResponse completeTreasureHuntResponse8 = new CompleteTreasureHuntResponse();
					ProtoReader.NoteObject(completeTreasureHuntResponse8, b);
					a = completeTreasureHuntResponse8;
				}
				int rewardInventoryItemCount = b.ReadInt32();
				a.RewardInventoryItemCount = rewardInventoryItemCount;
				break;
			}
			case 9:
			{
				if (a == null)
				{
					CompleteTreasureHuntResponse completeTreasureHuntResponse9 = new CompleteTreasureHuntResponse();
					ProtoReader.NoteObject(completeTreasureHuntResponse9, b);
					a = completeTreasureHuntResponse9;
				}
				int rewardInventoryItemId_ = b.ReadInt32();
				a.RewardInventoryItemId_2 = rewardInventoryItemId_;
				break;
			}
			case 10:
			{
				if (a == null)
				{
					CompleteTreasureHuntResponse completeTreasureHuntResponse10 = new CompleteTreasureHuntResponse();
					ProtoReader.NoteObject(completeTreasureHuntResponse10, b);
					a = completeTreasureHuntResponse10;
				}
				int rewardInventoryItemCount_ = b.ReadInt32();
				a.RewardInventoryItemCount_2 = rewardInventoryItemCount_;
				break;
			}
			default:
			{
				if (a == null)
				{
					CompleteTreasureHuntResponse completeTreasureHuntResponse11 = new CompleteTreasureHuntResponse();
					ProtoReader.NoteObject(completeTreasureHuntResponse11, b);
					a = completeTreasureHuntResponse11;
				}
				b.SkipField();
				break;
			}
			}
		}
		if (a == null)
		{
			CompleteTreasureHuntResponse completeTreasureHuntResponse12 = new CompleteTreasureHuntResponse();
			ProtoReader.NoteObject(completeTreasureHuntResponse12, b);
			a = completeTreasureHuntResponse12;
		}
		return a;
	}

	/// <summary>
	/// Serialises a CompositeMandrakeResponse as eleven varint fields. Fields 2 to 7 hold three
	/// consumed item id/count pairs (id then count), and fields 8 to 11 hold the acquired mandrake
	/// id, money, stars and experience.
	/// </summary>
	private static void Write(CompositeMandrakeResponse a, ProtoWriter b)
	{
		if (a.GetType() != typeof(CompositeMandrakeResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(CompositeMandrakeResponse), a.GetType());
		}
		int resultNumber = a.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(resultNumber, b);
		}
		// The local names drop the suffix of UseItemId_1, so useItemId_ here maps to field 2. The
		// locals useItemId_2 and useItemId_3 map to fields 4 and 6.
		int useItemId_ = a.UseItemId_1;
		if (useItemId_ != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(useItemId_, b);
		}
		int useItemCount_ = a.UseItemCount_1;
		if (useItemCount_ != 0)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32(useItemCount_, b);
		}
		int useItemId_2 = a.UseItemId_2;
		if (useItemId_2 != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteInt32(useItemId_2, b);
		}
		int useItemCount_2 = a.UseItemCount_2;
		if (useItemCount_2 != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteInt32(useItemCount_2, b);
		}
		int useItemId_3 = a.UseItemId_3;
		if (useItemId_3 != 0)
		{
			ProtoWriter.WriteFieldHeader(6, WireType.Variant, b);
			ProtoWriter.WriteInt32(useItemId_3, b);
		}
		int useItemCount_3 = a.UseItemCount_3;
		if (useItemCount_3 != 0)
		{
			ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
			ProtoWriter.WriteInt32(useItemCount_3, b);
		}
		int acquireCompositeMandrakeId = a.AcquireCompositeMandrakeId;
		if (acquireCompositeMandrakeId != 0)
		{
			ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
			ProtoWriter.WriteInt32(acquireCompositeMandrakeId, b);
		}
		int useMoney = a.UseMoney;
		if (useMoney != 0)
		{
			ProtoWriter.WriteFieldHeader(9, WireType.Variant, b);
			ProtoWriter.WriteInt32(useMoney, b);
		}
		int useStar = a.UseStar;
		if (useStar != 0)
		{
			ProtoWriter.WriteFieldHeader(10, WireType.Variant, b);
			ProtoWriter.WriteInt32(useStar, b);
		}
		int acquireExp = a.AcquireExp;
		if (acquireExp != 0)
		{
			ProtoWriter.WriteFieldHeader(11, WireType.Variant, b);
			ProtoWriter.WriteInt32(acquireExp, b);
		}
	}

	/// <summary>
	/// Reads a CompositeMandrakeResponse field by field. Each case assigns one member, and unknown
	/// numbers are skipped. An empty stream yields an instance with every member zero.
	/// </summary>
	private static CompositeMandrakeResponse Read(CompositeMandrakeResponse a, ProtoReader b)
	{
		int fieldNumber;
		while ((fieldNumber = b.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (a == null)
				{
					CompositeMandrakeResponse compositeMandrakeResponse = new CompositeMandrakeResponse();
					ProtoReader.NoteObject(compositeMandrakeResponse, b);
					a = compositeMandrakeResponse;
				}
				int resultNumber = b.ReadInt32();
				a.ResultNumber = resultNumber;
				break;
			}
			case 2:
			{
				if (a == null)
				{
					CompositeMandrakeResponse compositeMandrakeResponse2 = new CompositeMandrakeResponse();
					ProtoReader.NoteObject(compositeMandrakeResponse2, b);
					a = compositeMandrakeResponse2;
				}
				// Field 2 fills UseItemId_1 and field 3 fills UseItemCount_1. The same
				// id-then-count pattern continues through fields 4 to 7 for pairs 2 and 3.
				int useItemId_ = b.ReadInt32();
				a.UseItemId_1 = useItemId_;
				break;
			}
			case 3:
			{
				if (a == null)
				{
					CompositeMandrakeResponse compositeMandrakeResponse3 = new CompositeMandrakeResponse();
					ProtoReader.NoteObject(compositeMandrakeResponse3, b);
					a = compositeMandrakeResponse3;
				}
				int useItemCount_ = b.ReadInt32();
				a.UseItemCount_1 = useItemCount_;
				break;
			}
			case 4:
			{
				if (a == null)
				{
					CompositeMandrakeResponse compositeMandrakeResponse4 = new CompositeMandrakeResponse();
					ProtoReader.NoteObject(compositeMandrakeResponse4, b);
					a = compositeMandrakeResponse4;
				}
				int useItemId_2 = b.ReadInt32();
				a.UseItemId_2 = useItemId_2;
				break;
			}
			case 5:
			{
				if (a == null)
				{
					CompositeMandrakeResponse compositeMandrakeResponse5 = new CompositeMandrakeResponse();
					ProtoReader.NoteObject(compositeMandrakeResponse5, b);
					a = compositeMandrakeResponse5;
				}
				int useItemCount_2 = b.ReadInt32();
				a.UseItemCount_2 = useItemCount_2;
				break;
			}
			case 6:
			{
				if (a == null)
				{
					CompositeMandrakeResponse compositeMandrakeResponse6 = new CompositeMandrakeResponse();
					ProtoReader.NoteObject(compositeMandrakeResponse6, b);
					a = compositeMandrakeResponse6;
				}
				int useItemId_3 = b.ReadInt32();
				a.UseItemId_3 = useItemId_3;
				break;
			}
			case 7:
			{
				if (a == null)
				{
					CompositeMandrakeResponse compositeMandrakeResponse7 = new CompositeMandrakeResponse();
					ProtoReader.NoteObject(compositeMandrakeResponse7, b);
					a = compositeMandrakeResponse7;
				}
				int useItemCount_3 = b.ReadInt32();
				a.UseItemCount_3 = useItemCount_3;
				break;
			}
			case 8:
			{
				if (a == null)
				{
					CompositeMandrakeResponse compositeMandrakeResponse8 = new CompositeMandrakeResponse();
					ProtoReader.NoteObject(compositeMandrakeResponse8, b);
					a = compositeMandrakeResponse8;
				}
				int acquireCompositeMandrakeId = b.ReadInt32();
				a.AcquireCompositeMandrakeId = acquireCompositeMandrakeId;
				break;
			}
			case 9:
			{
				if (a == null)
				{
					CompositeMandrakeResponse compositeMandrakeResponse9 = new CompositeMandrakeResponse();
					ProtoReader.NoteObject(compositeMandrakeResponse9, b);
					a = compositeMandrakeResponse9;
				}
				int useMoney = b.ReadInt32();
				a.UseMoney = useMoney;
				break;
			}
			case 10:
			{
				if (a == null)
				{
					CompositeMandrakeResponse compositeMandrakeResponse10 = new CompositeMandrakeResponse();
					ProtoReader.NoteObject(compositeMandrakeResponse10, b);
					a = compositeMandrakeResponse10;
				}
				int useStar = b.ReadInt32();
				a.UseStar = useStar;
				break;
			}
			case 11:
			{
				if (a == null)
				{
					CompositeMandrakeResponse compositeMandrakeResponse11 = new CompositeMandrakeResponse();
					ProtoReader.NoteObject(compositeMandrakeResponse11, b);
					a = compositeMandrakeResponse11;
				}
				int acquireExp = b.ReadInt32();
				a.AcquireExp = acquireExp;
				break;
			}
			default:
			{
				if (a == null)
				{
					CompositeMandrakeResponse compositeMandrakeResponse12 = new CompositeMandrakeResponse();
					ProtoReader.NoteObject(compositeMandrakeResponse12, b);
					a = compositeMandrakeResponse12;
				}
				b.SkipField();
				break;
			}
			}
		}
		if (a == null)
		{
			CompositeMandrakeResponse compositeMandrakeResponse13 = new CompositeMandrakeResponse();
			ProtoReader.NoteObject(compositeMandrakeResponse13, b);
			a = compositeMandrakeResponse13;
		}
		return a;
	}

	/// <summary>
	/// Serialises a ConfirmFriendResponse as three fields: result number, target user key and the
	/// agree flag.
	/// </summary>
	private static void Write(ConfirmFriendResponse a, ProtoWriter b)
	{
		if (a.GetType() != typeof(ConfirmFriendResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(ConfirmFriendResponse), a.GetType());
		}
		int resultNumber = a.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(resultNumber, b);
		}
		// The user key is a long and is written as a 64-bit varint under field 2. A zero key is
		// omitted.
		long targetUserKey = a.TargetUserKey;
		if (targetUserKey != 0L)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt64(targetUserKey, b);
		}
		// ConfirmAgree is written only when true. A refusal is therefore signalled by field 3
		// being absent, and the reader keeps the default of false.
		bool confirmAgree = a.ConfirmAgree;
		if (confirmAgree)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteBoolean(confirmAgree, b);
		}
	}

	/// <summary>
	/// Reads a ConfirmFriendResponse using the same loop-until-zero-header pattern. It creates the
	/// instance lazily and returns a default instance for an empty message.
	/// </summary>
	private static ConfirmFriendResponse Read(ConfirmFriendResponse a, ProtoReader b)
	{
		int fieldNumber;
		while ((fieldNumber = b.ReadFieldHeader()) > 0)
		{
			switch (fieldNumber)
			{
			case 1:
			{
				if (a == null)
				{
					ConfirmFriendResponse confirmFriendResponse = new ConfirmFriendResponse();
					ProtoReader.NoteObject(confirmFriendResponse, b);
					a = confirmFriendResponse;
				}
				int resultNumber = b.ReadInt32();
				a.ResultNumber = resultNumber;
				break;
			}
			case 2:
			{
				if (a == null)
				{
					ConfirmFriendResponse confirmFriendResponse2 = new ConfirmFriendResponse();
					ProtoReader.NoteObject(confirmFriendResponse2, b);
					a = confirmFriendResponse2;
				}
				// ReadInt64 matches the WriteInt64 used for field 2. Reading it as a 32-bit
				// integer would truncate larger keys.
				long targetUserKey = b.ReadInt64();
				a.TargetUserKey = targetUserKey;
				break;
			}
			case 3:
			{
				if (a == null)
				{
					ConfirmFriendResponse confirmFriendResponse3 = new ConfirmFriendResponse();
					ProtoReader.NoteObject(confirmFriendResponse3, b);
					a = confirmFriendResponse3;
				}
				bool confirmAgree = b.ReadBoolean();
				a.ConfirmAgree = confirmAgree;
				break;
			}
			default:
			{
				if (a == null)
				{
					ConfirmFriendResponse confirmFriendResponse4 = new ConfirmFriendResponse();
					ProtoReader.NoteObject(confirmFriendResponse4, b);
					a = confirmFriendResponse4;
				}
				b.SkipField();
				break;
			}
			}
		}
		if (a == null)
		{
			ConfirmFriendResponse confirmFriendResponse5 = new ConfirmFriendResponse();
			ProtoReader.NoteObject(confirmFriendResponse5, b);
			a = confirmFriendResponse5;
		}
		return a;
	}

	/// <summary>
	/// Serialises a DecreaseExploreLeftTimeResponse as five varint fields followed by a
	/// remaining-time value under field 6.
	/// </summary>
	private static void Write(DecreaseExploreLeftTimeResponse a, ProtoWriter b)
	{
		if (a.GetType() != typeof(DecreaseExploreLeftTimeResponse))
		{
			TypeModel.ThrowUnexpectedSubtype(typeof(DecreaseExploreLeftTimeResponse), a.GetType());
		}
		int resultNumber = a.ResultNumber;
		if (resultNumber != 0)
		{
			ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
			ProtoWriter.WriteInt32(resultNumber, b);
		}
		int exploreId = a.ExploreId;
		if (exploreId != 0)
		{
			ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
			ProtoWriter.WriteInt32(exploreId, b);
		}
		// The enum goes on the wire as its underlying int value. ItemTypes.NONE is treated as the
		// default and omitted, so the reading side must treat an absent field 3 as NONE.
		GlobalConsts.ItemTypes useItemType = a.UseItemType;
		if (useItemType != GlobalConsts.ItemTypes.NONE)
		{
			ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
			ProtoWriter.WriteInt32((int)useItemType, b);
		}
		int useItemId = a.UseItemId;
		if (useItemId != 0)
		{
			ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
			ProtoWriter.WriteInt32(useItemId, b);
		}
		int useItemCount = a.UseItemCount;
		if (useItemCount != 0)
		{
			ProtoWriter.WriteFieldHeader(5, WireType.Variant, b);
			ProtoWriter.WriteInt32(useItemCount, b);
		}
		// TimeSpan.Zero counts as the default and ends the method without writing field 6. As with
		// the achievement status above, this early return is correct only while the time field is
		// last.
		TimeSpan exploreLeftTime = a.ExploreLeftTime;
		if (exploreLeftTime == TimeSpan.Zero)
		{
			return;
		}
		// BclHelpers.WriteTimeSpan encodes the TimeSpan in protobuf-net's own nested-message
		// layout, which is why the header uses WireType.String. The reader must decode it with the
		// matching BclHelpers routine.
		ProtoWriter.WriteFieldHeader(6, WireType.String, b);
		BclHelpers.WriteTimeSpan(exploreLeftTime, b);
	}
}
