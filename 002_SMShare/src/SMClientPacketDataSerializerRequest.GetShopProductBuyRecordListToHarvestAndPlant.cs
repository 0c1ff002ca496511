/*
 * Hand-written protobuf-net read and write routines for several client-to-server request messages,
 * plugged into a custom TypeModel so these types are handled without runtime reflection. Each Read
 * loops over the field headers in the stream, copies each known field into the target object and
 * skips any field number it does not recognise. The target object is created only when it is first
 * needed, or at the end if no field appeared. Each Write emits the fields in ascending
 * field-number order and leaves out any field whose value is zero, null or the type's default.
 * Read and Write for a type must use the same field numbers and wire types, or data written by one
 * side will not be understood by the other.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

using ProtoContractAttribute = ProtoBuf.ProtoContractAttribute;
using ProtoMemberAttribute = ProtoBuf.ProtoMemberAttribute;

#pragma warning disable 1591, 0612, 3021
public sealed partial class SMClientPacketDataSerializerRequest : TypeModel {

	#region Read GetShopProductBuyRecordListRequest
	/// <summary>
	/// The incoming instance may be null, which means create a new one, or an existing object to
	/// merge into; fields found in the stream overwrite its members, and members absent from the
	/// stream keep whatever value they already had.
	/// </summary>
	private static global::SM_Share.ClientServerPacket.ToServer.GetShopProductBuyRecordListRequest Read(global::SM_Share.ClientServerPacket.ToServer.GetShopProductBuyRecordListRequest _, ProtoReader reader)
			{
				global::System.Int32 fieldNumber;
				// ReadFieldHeader returns 0 when the current message ends, which stops the loop.
				// Each known case ends in continue to go straight to the next header. The default
				// case's break only leaves the switch, so the loop still goes on after an unknown
				// field.
				while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
			{
						case 1 /* _UserKey */: {
// The object is created the first time any field is seen and then registered with the reader
// through NoteObject, so reference tracking can find it; every case repeats this check because the
// first field could be any of them.
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetShopProductBuyRecordListRequest(); ProtoReader.NoteObject(_, reader); }
// Field 1 is a varint; for example the bytes 0x08 0xAC 0x02 are header 8 (field 1 shifted left 3,
// wire type 0) followed by 300 (0x2C plus 2 times 128).
_.UserKey = reader.ReadInt64();
continue;}
						case 2 /* _UserUUID */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetShopProductBuyRecordListRequest(); ProtoReader.NoteObject(_, reader); }
var ___UserUUID = reader.ReadString();
// Only a non-null string is assigned, so a null from the reader does not erase a UserUUID already
// held by a merged instance.
if (___UserUUID != null) _.UserUUID = ___UserUUID;
continue;}
						case 3 /* _ServerKey */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetShopProductBuyRecordListRequest(); ProtoReader.NoteObject(_, reader); }
_.ServerKey = reader.ReadInt32();
continue;}
					default: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetShopProductBuyRecordListRequest(); ProtoReader.NoteObject(_, reader); }
// Unknown field numbers, for example ones added by a newer peer, are skipped without error. The
// instance is still created first, so a message that has only unknown fields comes back as an
// empty object.
reader.SkipField(); break;}
				}
				// This check makes sure a message with no fields at all, such as a zero-length
				// payload, still returns a new default instance and not null when the caller
				// passed null.
				if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetShopProductBuyRecordListRequest(); ProtoReader.NoteObject(_, reader); }
				return _;
			}
#endregion

	#region Read GetTalkCollectionListRequest
	/// <summary>
	/// Follows the same pattern and field numbers 1 to 3 as the shop request reader, for the
	/// talk-collection request.
	/// </summary>
	private static global::SM_Share.ClientServerPacket.ToServer.GetTalkCollectionListRequest Read(global::SM_Share.ClientServerPacket.ToServer.GetTalkCollectionListRequest _, ProtoReader reader)
			{
				global::System.Int32 fieldNumber;
				while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
			{
						case 1 /* _UserKey */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetTalkCollectionListRequest(); ProtoReader.NoteObject(_, reader); }
_.UserKey = reader.ReadInt64();
continue;}
						case 2 /* _UserUUID */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetTalkCollectionListRequest(); ProtoReader.NoteObject(_, reader); }
var ___UserUUID = reader.ReadString();
if (___UserUUID != null) _.UserUUID = ___UserUUID;
continue;}
						case 3 /* _ServerKey */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetTalkCollectionListRequest(); ProtoReader.NoteObject(_, reader); }
_.ServerKey = reader.ReadInt32();
continue;}
					default: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetTalkCollectionListRequest(); ProtoReader.NoteObject(_, reader); }
reader.SkipField(); break;}
				}
				if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetTalkCollectionListRequest(); ProtoReader.NoteObject(_, reader); }
				return _;
			}
#endregion

	#region Write GetTalkCollectionListRequest
	#region Write Int64 UserKey
		/// <summary>
		/// Writes the talk-collection request. __value must not be null, because the GetType call
		/// on the next line is made before any null check.
		/// </summary>
		private static void Write(global::SM_Share.ClientServerPacket.ToServer.GetTalkCollectionListRequest __value, ProtoWriter writer){
// Only the exact type is accepted. A derived instance throws here, because it might carry extra
// members that this fixed field list would silently drop.
if(__value.GetType() != typeof(global::SM_Share.ClientServerPacket.ToServer.GetTalkCollectionListRequest)){ ThrowUnexpectedSubtype(typeof(global::SM_Share.ClientServerPacket.ToServer.GetTalkCollectionListRequest), __value.GetType()); }
global::System.Int64 val;
val = __value.UserKey;
// A zero UserKey is not written at all, so on reading it comes back as the receiving instance's
// default. Header 1 with wire type Variant is the byte 0x08.
if(val != 0) { ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt64(val, writer); }
#endregion

	#region Write String UserUUID
var _UserUUID = __value.UserUUID;
// A null UserUUID is omitted. An empty string is still written as field 2 with length 0, so null
// and empty can be told apart on the wire.
if (_UserUUID != null) {
	ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.String, writer);
	ProtoWriter.WriteString( _UserUUID, writer);
}
#endregion

	#region Write Int32 ServerKey
global::System.Int32 val2;
val2 = __value.ServerKey;
// ServerKey uses header byte 0x18 (field 3, wire type 0). A negative Int32 written as a varint
// takes ten bytes, because it is sign-extended to 64 bits.
if(val2 != 0) { ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt32(val2, writer); }
#endregion
}
#endregion

	#region Read GetTownDataRequest
	/// <summary>
	/// Same as the shorter readers, plus field 4 for a second user key, TargetUserKey.
	/// </summary>
	private static global::SM_Share.ClientServerPacket.ToServer.GetTownDataRequest Read(global::SM_Share.ClientServerPacket.ToServer.GetTownDataRequest _, ProtoReader reader)
			{
				global::System.Int32 fieldNumber;
				while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
			{
						case 1 /* _UserKey */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetTownDataRequest(); ProtoReader.NoteObject(_, reader); }
_.UserKey = reader.ReadInt64();
continue;}
						case 2 /* _UserUUID */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetTownDataRequest(); ProtoReader.NoteObject(_, reader); }
var ___UserUUID = reader.ReadString();
if (___UserUUID != null) _.UserUUID = ___UserUUID;
continue;}
						case 3 /* _ServerKey */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetTownDataRequest(); ProtoReader.NoteObject(_, reader); }
_.ServerKey = reader.ReadInt32();
continue;}
						case 4 /* _TargetUserKey */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetTownDataRequest(); ProtoReader.NoteObject(_, reader); }
// Field 4 here means TargetUserKey, while in HarvestAndPlantRequest field 4 is FlowerpotSlotId;
// field numbers only have meaning within their own message type.
_.TargetUserKey = reader.ReadInt64();
continue;}
					default: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetTownDataRequest(); ProtoReader.NoteObject(_, reader); }
reader.SkipField(); break;}
				}
				if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetTownDataRequest(); ProtoReader.NoteObject(_, reader); }
				return _;
			}
#endregion

	#region Write GetTownDataRequest
	#region Write Int64 UserKey
		/// <summary>
		/// Writes fields 1 to 4 in ascending order, the same order the reader's switch lists them,
		/// though the reader would accept them in any order.
		/// </summary>
		private static void Write(global::SM_Share.ClientServerPacket.ToServer.GetTownDataRequest __value, ProtoWriter writer){
if(__value.GetType() != typeof(global::SM_Share.ClientServerPacket.ToServer.GetTownDataRequest)){ ThrowUnexpectedSubtype(typeof(global::SM_Share.ClientServerPacket.ToServer.GetTownDataRequest), __value.GetType()); }
global::System.Int64 val;
val = __value.UserKey;
if(val != 0) { ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt64(val, writer); }
#endregion

	#region Write String UserUUID
var _UserUUID = __value.UserUUID;
if (_UserUUID != null) {
	ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.String, writer);
	ProtoWriter.WriteString( _UserUUID, writer);
}
#endregion

	#region Write Int32 ServerKey
global::System.Int32 val2;
val2 = __value.ServerKey;
if(val2 != 0) { ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt32(val2, writer); }
#endregion

	#region Write Int64 TargetUserKey
global::System.Int64 val3;
val3 = __value.TargetUserKey;
// TargetUserKey is left out when it is zero, so the reader cannot tell a zero value from one that
// was never set.
if(val3 != 0) { ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt64(val3, writer); }
#endregion
}
#endregion

	#region Read GetTreasureHuntSlotListRequest
	/// <summary>
	/// Reads the treasure-hunt slot list request, which has only the three common fields 1 to 3.
	/// </summary>
	private static global::SM_Share.ClientServerPacket.ToServer.GetTreasureHuntSlotListRequest Read(global::SM_Share.ClientServerPacket.ToServer.GetTreasureHuntSlotListRequest _, ProtoReader reader)
			{
				global::System.Int32 fieldNumber;
				while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
			{
						case 1 /* _UserKey */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetTreasureHuntSlotListRequest(); ProtoReader.NoteObject(_, reader); }
_.UserKey = reader.ReadInt64();
continue;}
						case 2 /* _UserUUID */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetTreasureHuntSlotListRequest(); ProtoReader.NoteObject(_, reader); }
var ___UserUUID = reader.ReadString();
if (___UserUUID != null) _.UserUUID = ___UserUUID;
continue;}
						case 3 /* _ServerKey */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetTreasureHuntSlotListRequest(); ProtoReader.NoteObject(_, reader); }
_.ServerKey = reader.ReadInt32();
continue;}
					default: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetTreasureHuntSlotListRequest(); ProtoReader.NoteObject(_, reader); }
reader.SkipField(); break;}
				}
				if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetTreasureHuntSlotListRequest(); ProtoReader.NoteObject(_, reader); }
				return _;
			}
#endregion

	#region Write GetTreasureHuntSlotListRequest
	#region Write Int64 UserKey
		/// <summary>
		/// Mirror of the reader above, writing only fields 1 to 3 with the same zero and null
		/// omissions.
		/// </summary>
		private static void Write(global::SM_Share.ClientServerPacket.ToServer.GetTreasureHuntSlotListRequest __value, ProtoWriter writer){
if(__value.GetType() != typeof(global::SM_Share.ClientServerPacket.ToServer.GetTreasureHuntSlotListRequest)){ ThrowUnexpectedSubtype(typeof(global::SM_Share.ClientServerPacket.ToServer.GetTreasureHuntSlotListRequest), __value.GetType()); }
global::System.Int64 val;
val = __value.UserKey;
if(val != 0) { ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt64(val, writer); }
#endregion

	#region Write String UserUUID
var _UserUUID = __value.UserUUID;
if (_UserUUID != null) {
	ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.String, writer);
	ProtoWriter.WriteString( _UserUUID, writer);
}
#endregion

	#region Write Int32 ServerKey
global::System.Int32 val2;
val2 = __value.ServerKey;
if(val2 != 0) { ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt32(val2, writer); }
#endregion
}
#endregion

	#region Read GetUnityAdsRewardStateRequest
	/// <summary>
	/// Reads the ads reward state request, which has the same three common fields as the other list
	/// requests.
	/// </summary>
	private static global::SM_Share.ClientServerPacket.ToServer.GetUnityAdsRewardStateRequest Read(global::SM_Share.ClientServerPacket.ToServer.GetUnityAdsRewardStateRequest _, ProtoReader reader)
			{
				global::System.Int32 fieldNumber;
				while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
			{
						case 1 /* _UserKey */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetUnityAdsRewardStateRequest(); ProtoReader.NoteObject(_, reader); }
_.UserKey = reader.ReadInt64();
continue;}
						case 2 /* _UserUUID */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetUnityAdsRewardStateRequest(); ProtoReader.NoteObject(_, reader); }
var ___UserUUID = reader.ReadString();
if (___UserUUID != null) _.UserUUID = ___UserUUID;
continue;}
						case 3 /* _ServerKey */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetUnityAdsRewardStateRequest(); ProtoReader.NoteObject(_, reader); }
_.ServerKey = reader.ReadInt32();
continue;}
					default: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetUnityAdsRewardStateRequest(); ProtoReader.NoteObject(_, reader); }
reader.SkipField(); break;}
				}
				if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.GetUnityAdsRewardStateRequest(); ProtoReader.NoteObject(_, reader); }
				return _;
			}
#endregion

	#region Write GetUnityAdsRewardStateRequest
	#region Write Int64 UserKey
		/// <summary>
		/// Writes the ads reward state request with the same exact-type check and default-value
		/// omissions as the other writers.
		/// </summary>
		private static void Write(global::SM_Share.ClientServerPacket.ToServer.GetUnityAdsRewardStateRequest __value, ProtoWriter writer){
if(__value.GetType() != typeof(global::SM_Share.ClientServerPacket.ToServer.GetUnityAdsRewardStateRequest)){ ThrowUnexpectedSubtype(typeof(global::SM_Share.ClientServerPacket.ToServer.GetUnityAdsRewardStateRequest), __value.GetType()); }
global::System.Int64 val;
val = __value.UserKey;
if(val != 0) { ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt64(val, writer); }
#endregion

	#region Write String UserUUID
var _UserUUID = __value.UserUUID;
if (_UserUUID != null) {
	ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.String, writer);
	ProtoWriter.WriteString( _UserUUID, writer);
}
#endregion

	#region Write Int32 ServerKey
global::System.Int32 val2;
val2 = __value.ServerKey;
if(val2 != 0) { ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt32(val2, writer); }
#endregion
}
#endregion

	#region Read HarvestAndPlantRequest
	/// <summary>
	/// Reads the largest message: the three common fields plus fields 4 to 18 describing a slot,
	/// the plant being harvested, the one being planted, the rewards and star use. Every field is
	/// optional on the wire.
	/// </summary>
	private static global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest Read(global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest _, ProtoReader reader)
			{
				global::System.Int32 fieldNumber;
				while ((fieldNumber = reader.ReadFieldHeader()) > 0) switch (fieldNumber)
			{
						case 1 /* _UserKey */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
_.UserKey = reader.ReadInt64();
continue;}
						case 2 /* _UserUUID */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
var ___UserUUID = reader.ReadString();
if (___UserUUID != null) _.UserUUID = ___UserUUID;
continue;}
						case 3 /* _ServerKey */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
_.ServerKey = reader.ReadInt32();
continue;}
												case 4 /* _FlowerpotSlotId */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
// The slot id is stored as Int16 but travels as an ordinary varint, so the bytes look the same as
// those of an Int32 field.
_.FlowerpotSlotId = reader.ReadInt16();
continue;}
												case 5 /* _CurrentPlantType */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
// The enum is read as Int32 and narrowed with checked, so a value outside -32768 to 32767, for
// example 40000, throws OverflowException and does not wrap to -25536. The short result is then
// cast to PlantTypes without any check that it names a defined member.
_.CurrentPlantType = (global::GlobalConsts.PlantTypes)checked((short)reader.ReadInt32());
continue;}
						case 6 /* _CurrentSeedId */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
_.CurrentSeedId = reader.ReadInt32();
continue;}
						case 7 /* _CurrentMandrakeId */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
_.CurrentMandrakeId = reader.ReadInt32();
continue;}
						case 8 /* _CurrentTalkCollectionId */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
_.CurrentTalkCollectionId = reader.ReadInt32();
continue;}
						case 9 /* _PlantMandrakeId */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
_.PlantMandrakeId = reader.ReadInt32();
continue;}
						case 10 /* _PlantTalkCollectionId */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
_.PlantTalkCollectionId = reader.ReadInt32();
continue;}
												case 11 /* _PlantDisplayType */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
_.PlantDisplayType = reader.ReadInt16();
continue;}
												case 12 /* _PlantIntervalTime */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
// Field 12 holds a TimeSpan that BclHelpers reads as a nested length-prefixed message, not as a
// plain number, so its wire type is String and not Variant.
_.PlantIntervalTime = global::ProtoBuf.BclHelpers.ReadTimeSpan(reader);
continue;}
						case 13 /* _HarvestRewardMoney */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
_.HarvestRewardMoney = reader.ReadInt32();
continue;}
						case 14 /* _HarvestRewardExp */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
_.HarvestRewardExp = reader.ReadInt32();
continue;}
						case 15 /* _HarvestRewardInventoryItemId */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
_.HarvestRewardInventoryItemId = reader.ReadInt32();
continue;}
						case 16 /* _HarvestRewardInventoryItemCount */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
_.HarvestRewardInventoryItemCount = reader.ReadInt32();
continue;}
						case 17 /* _HarvestUseStar */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
_.HarvestUseStar = reader.ReadInt32();
continue;}
												case 18 /* _ReduceTimePerStar */: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
// ReduceTimePerStar uses the same nested TimeSpan encoding as field 12.
_.ReduceTimePerStar = global::ProtoBuf.BclHelpers.ReadTimeSpan(reader);
continue;}
					default: {
if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
reader.SkipField(); break;}
				}
				// As in the other readers, a request with no fields returns a fresh instance, so
				// callers do not need to check for null when they passed null.
				if (_ == null) { _ = new global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest(); ProtoReader.NoteObject(_, reader); }
				return _;
			}
#endregion

	#region Write HarvestAndPlantRequest
	#region Write Int64 UserKey
		/// <summary>
		/// Writes fields 1 to 18 in order, omitting every default value, so a request that only
		/// fills the slot and the seed stays short on the wire.
		/// </summary>
		private static void Write(global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest __value, ProtoWriter writer){
if(__value.GetType() != typeof(global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest)){ ThrowUnexpectedSubtype(typeof(global::SM_Share.ClientServerPacket.ToServer.HarvestAndPlantRequest), __value.GetType()); }
global::System.Int64 val;
val = __value.UserKey;
if(val != 0) { ProtoWriter.WriteFieldHeader(1, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt64(val, writer); }
#endregion

	#region Write String UserUUID
var _UserUUID = __value.UserUUID;
if (_UserUUID != null) {
	ProtoWriter.WriteFieldHeader( 2, global::ProtoBuf.WireType.String, writer);
	ProtoWriter.WriteString( _UserUUID, writer);
}
#endregion

	#region Write Int32 ServerKey
global::System.Int32 val2;
val2 = __value.ServerKey;
if(val2 != 0) { ProtoWriter.WriteFieldHeader(3, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt32(val2, writer); }
#endregion

	#region Write Int16 FlowerpotSlotId
global::System.Int16 val3;
val3 = __value.FlowerpotSlotId;
// Field 4 carries the Int16 slot id as a varint, with header byte 0x20; a slot id of 0 is omitted,
// and a reader fills in 0 only if the target instance starts at 0.
if(val3 != 0) { ProtoWriter.WriteFieldHeader(4, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt16(val3, writer); }
#endregion

	#region Write Int32 CurrentPlantType
global::GlobalConsts.PlantTypes val5;
val5 = __value.CurrentPlantType;
// The enum is compared with its default, numeric 0, and widened to int for writing. The reader
// narrows it back to short with checked, so only values that fit in 16 bits make the round trip.
if(val5 != default(global::GlobalConsts.PlantTypes)) { ProtoWriter.WriteFieldHeader(5, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt32((int)val5, writer); }
#endregion

	#region Write Int32 CurrentSeedId
global::System.Int32 val6;
val6 = __value.CurrentSeedId;
if(val6 != 0) { ProtoWriter.WriteFieldHeader(6, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt32(val6, writer); }
#endregion

	#region Write Int32 CurrentMandrakeId
global::System.Int32 val7;
val7 = __value.CurrentMandrakeId;
if(val7 != 0) { ProtoWriter.WriteFieldHeader(7, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt32(val7, writer); }
#endregion

	#region Write Int32 CurrentTalkCollectionId
global::System.Int32 val8;
val8 = __value.CurrentTalkCollectionId;
if(val8 != 0) { ProtoWriter.WriteFieldHeader(8, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt32(val8, writer); }
#endregion

	#region Write Int32 PlantMandrakeId
global::System.Int32 val9;
val9 = __value.PlantMandrakeId;
if(val9 != 0) { ProtoWriter.WriteFieldHeader(9, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt32(val9, writer); }
#endregion

	#region Write Int32 PlantTalkCollectionId
global::System.Int32 val10;
val10 = __value.PlantTalkCollectionId;
if(val10 != 0) { ProtoWriter.WriteFieldHeader(10, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt32(val10, writer); }
#endregion

	#region Write Int16 PlantDisplayType
global::System.Int16 val11;
val11 = __value.PlantDisplayType;
if(val11 != 0) { ProtoWriter.WriteFieldHeader(11, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt16(val11, writer); }
#endregion

	#region Write Struct PlantIntervalTime (System.TimeSpan)
System.TimeSpan val12;
val12 = __value.PlantIntervalTime;
// default(TimeSpan) is TimeSpan.Zero, so a zero interval is not sent, and the reader leaves
// PlantIntervalTime at the instance's own value.
if(val12 != default(System.TimeSpan)) {
	// Header for field 12 with wire type 2 is the byte 0x62, which is 12 shifted left 3 plus 2.
	// BclHelpers then writes the length-prefixed body.
	ProtoWriter.WriteFieldHeader( 12, global::ProtoBuf.WireType.String, writer);
	global::ProtoBuf.BclHelpers.WriteTimeSpan( val12, writer);
}
#endregion

	#region Write Int32 HarvestRewardMoney
global::System.Int32 val13;
val13 = __value.HarvestRewardMoney;
if(val13 != 0) { ProtoWriter.WriteFieldHeader(13, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt32(val13, writer); }
#endregion

	#region Write Int32 HarvestRewardExp
global::System.Int32 val14;
val14 = __value.HarvestRewardExp;
if(val14 != 0) { ProtoWriter.WriteFieldHeader(14, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt32(val14, writer); }
#endregion

	#region Write Int32 HarvestRewardInventoryItemId
global::System.Int32 val15;
val15 = __value.HarvestRewardInventoryItemId;
if(val15 != 0) { ProtoWriter.WriteFieldHeader(15, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt32(val15, writer); }
#endregion

	#region Write Int32 HarvestRewardInventoryItemCount
global::System.Int32 val16;
val16 = __value.HarvestRewardInventoryItemCount;
if(val16 != 0) { ProtoWriter.WriteFieldHeader(16, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt32(val16, writer); }
#endregion

	#region Write Int32 HarvestUseStar
global::System.Int32 val17;
val17 = __value.HarvestUseStar;
if(val17 != 0) { ProtoWriter.WriteFieldHeader(17, global::ProtoBuf.WireType.Variant, writer);
ProtoWriter.WriteInt32(val17, writer); }
#endregion

	#region Write Struct ReduceTimePerStar (System.TimeSpan)
System.TimeSpan val18;
val18 = __value.ReduceTimePerStar;
// Same zero-duration omission as PlantIntervalTime. Field 18 with wire type 2 gives header value
// 146, written as the two varint bytes 0x92 0x01.
if(val18 != default(System.TimeSpan)) {
	ProtoWriter.WriteFieldHeader( 18, global::ProtoBuf.WireType.String, writer);
	global::ProtoBuf.BclHelpers.WriteTimeSpan( val18, writer);
}
#endregion
}
#endregion
#pragma warning restore 1591, 0612, 3021
}
