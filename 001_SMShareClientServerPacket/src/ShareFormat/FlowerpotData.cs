/*
 * Carries one flowerpot slot over the wire with its plant, seed, mandrake and display state,
 * keeping the remaining growth time and the harvest interval as TimeSpan fields. Integer-second
 * properties wrap those two spans. ToShareUserDataFormat turns the packet into a UserFlowerpotData
 * record and fixes the remaining time to an absolute completion moment.
 */
using OwlLibForUnity.Types;
using ProtoBuf;
using ShareUserGameDataFormat;
using System;

namespace SM_Share.ClientServerPacket.ShareFormat
{
    [ProtoContract()]
    public class FlowerpotData
    {
        [ProtoMember(1)]
        public short SlotId;
        [ProtoMember(2)]
        public GlobalConsts.PlantTypes PlantType;
        [ProtoMember(3)]
        public int SeedId;
        [ProtoMember(4)]
        public int MandrakeId;
        [ProtoMember(5)]
        public int TalkCollectionId;
        [ProtoMember(6)]
        public short DisplayType;
        [ProtoMember(7)]
        public TimeSpan LeftTime;
        [ProtoMember(8)]
        public TimeSpan HarvestIntervalTime;
        [ProtoMember(9)]
        public bool IsUnlock;

        /// <summary>
        /// Not a ProtoMember, so it is not serialized. The getter passes LeftTime.TotalSeconds
        /// through RoundDown.DoubleToInt32, and the setter rebuilds LeftTime from whole seconds.
        /// </summary>
        public int LeftTimeSecond
        {
            get
            {
                return RoundDown.DoubleToInt32(LeftTime.TotalSeconds);
            }
            set
            {
                this.LeftTime = TimeSpan.FromSeconds(value);
            }
        }

        public int HarvestIntervalSecond
        {
            get
            {
                return RoundDown.DoubleToInt32(HarvestIntervalTime.TotalSeconds);
            }
            set
            {
                this.HarvestIntervalTime = TimeSpan.FromSeconds(value);
            }
        }

        public UserFlowerpotData ToShareUserDataFormat(DateTime now)
        {
            // CompleteTime is the caller's now plus LeftTime: a now of 12:00:00 and a LeftTime of
            // 30 minutes give 12:30:00. HarvestInterval stays a relative span.
            UserFlowerpotData shareData = new UserFlowerpotData()
            {
                SlotId = this.SlotId,
                PlantType = this.PlantType,
                SeedId = this.SeedId,
                MandrakeId = this.MandrakeId,
                TalkCollectionId = this.TalkCollectionId,
                DisplayType = this.DisplayType,
                CompleteTime = now.Add(this.LeftTime),
                HarvestInterval = this.HarvestIntervalTime,
                IsUnlock = this.IsUnlock
            };
            return shareData;
        }

    }


}
