/*
 * Harvests a planter and starts growing the next plant in one request. Tags 5 to 8 describe what
 * is planted now, tags 9 to 12 what to plant next, and tags 13 to 18 the harvest rewards, star
 * cost and time cut per star. The two second-based properties are unserialized views over the
 * TimeSpan fields.
 */
using System;
using OwlLibForUnity.Types;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoBuf.ProtoContract]
    public class HarvestAndPlantRequest : IToServerPacketUser	// 収穫と次の植物を成長開始させる
	{
		public const string NEW_PAGE_NAME = "HarvestAndPlant.aspx";
		[ProtoBuf.ProtoMember(1)]  public Int64 UserKey { get; set; }
		[ProtoBuf.ProtoMember(2)]  public string UserUUID { get; set; }
		[ProtoBuf.ProtoMember(3)]  public int ServerKey { get; set; }
		[ProtoBuf.ProtoMember(4)] public Int16 FlowerpotSlotId;
		[ProtoBuf.ProtoMember(5)] public GlobalConsts.PlantTypes CurrentPlantType;
		[ProtoBuf.ProtoMember(6)] public int CurrentSeedId;
		[ProtoBuf.ProtoMember(7)] public int CurrentMandrakeId;
		[ProtoBuf.ProtoMember(8)] public int CurrentTalkCollectionId;
		[ProtoBuf.ProtoMember(9)] public int PlantMandrakeId;
		[ProtoBuf.ProtoMember(10)] public int PlantTalkCollectionId;
		[ProtoBuf.ProtoMember(11)] public Int16 PlantDisplayType;
		[ProtoBuf.ProtoMember(12)] public TimeSpan PlantIntervalTime;
		/// <summary>
		/// Not serialized. The getter passes TotalSeconds to RoundDown.DoubleToInt32, and the
		/// setter rebuilds PlantIntervalTime. For example, setting 600 stores a ten-minute
		/// TimeSpan, which is then sent as tag 12.
		/// </summary>
		public int PlantIntervalSecond { get { return RoundDown.DoubleToInt32(PlantIntervalTime.TotalSeconds); } set { PlantIntervalTime = TimeSpan.FromSeconds(value); } }
		[ProtoBuf.ProtoMember(13)] public int HarvestRewardMoney;
		[ProtoBuf.ProtoMember(14)] public int HarvestRewardExp;
		[ProtoBuf.ProtoMember(15)] public int HarvestRewardInventoryItemId;
		[ProtoBuf.ProtoMember(16)] public int HarvestRewardInventoryItemCount;
		[ProtoBuf.ProtoMember(17)] public int HarvestUseStar;
		[ProtoBuf.ProtoMember(18)] public TimeSpan ReduceTimePerStar;
        /// <summary>
        /// Same pattern as PlantIntervalSecond, but over ReduceTimePerStar, which is what actually
        /// travels as tag 18.
        /// </summary>
        public int ReduceSecondPerStar { get { return RoundDown.DoubleToInt32(ReduceTimePerStar.TotalSeconds); } set { ReduceTimePerStar = TimeSpan.FromSeconds(value); } }
        public string PageName { get { return NEW_PAGE_NAME; } }
    }
}
