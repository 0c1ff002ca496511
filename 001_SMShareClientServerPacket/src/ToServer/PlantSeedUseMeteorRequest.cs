/*
 * Declares the protobuf-net request to plant a seed using a meteor. It describes a flowerpot
 * slot's current contents and what replaces them, plus the money spent and currently held. The
 * growth interval travels as a TimeSpan at tag 13. PlantIntervalSecond is an unserialized int view
 * of that TimeSpan.
 */
using System;
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class PlantSeedUseMeteorRequest : IToServerPacketUser
    {
        // < Constants >
        public const string NEW_PAGE_NAME = "PlantSeedUseMeteor.aspx";

        // < Member Fields >
        [ProtoMember(4)]
        public short FlowerpotSlotId;

        [ProtoMember(5)]
        public GlobalConsts.PlantTypes CurrentPlantType;

        /// <summary>
        /// Tags 5 to 8 give the slot's current plant type, seed, mandrake and talk collection. Tags
        /// 9 to 11 give the seed, mandrake and talk collection for the new planting.
        /// </summary>
        [ProtoMember(6)]
        public int CurrentSeedId;

        [ProtoMember(7)]
        public int CurrentMandrakeId;

        [ProtoMember(8)]
        public int CurrentTalkCollectionId;

        [ProtoMember(9)]
        public int PlantSeedId;

        [ProtoMember(10)]
        public int PlantMandrakeId;

        [ProtoMember(11)]
        public int PlantTalkCollectionId;

        [ProtoMember(12)]
        public short PlantDisplayType;

        [ProtoMember(13)]
        public TimeSpan PlantIntervalTime;

        [ProtoMember(14)]
        public int UseMoney;

        [ProtoMember(15)]
        public int CurrentMoney;


        // < Properties >
        [ProtoMember(1)]
        public long UserKey { get; set; }

        [ProtoMember(2)]
        public string UserUUID { get; set; }

        [ProtoMember(3)]
        public int ServerKey { get; set; }


        /// <summary>
        /// Setting 90 stores a TimeSpan of exactly 90 seconds. Reading passes TotalSeconds through
        /// RoundDown.DoubleToInt32 and returns an int, while the TimeSpan itself keeps any
        /// fraction.
        /// </summary>
        public int PlantIntervalSecond
        {
            get { return OwlLibForUnity.Types.RoundDown.DoubleToInt32(this.PlantIntervalTime.TotalSeconds); }
            set { this.PlantIntervalTime = TimeSpan.FromSeconds(value); }
        }

        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
    }
}
