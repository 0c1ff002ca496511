/*
 * Wire record for one slot: the mandrake type and id in it, the time left until expiry as a
 * TimeSpan, and a completion flag. LeftExpireSecond gives that time in whole seconds and is not
 * serialized.
 */
using OwlLibForUnity.Types;
using ProtoBuf;
using System;

/// <summary>
/// ちいさななにかのスロット1つ分
/// </summary>
namespace SM_Share.ClientServerPacket.ShareFormat
{
    [ProtoContract()]
    public class TreasureHuntSlot
    {
        [ProtoMember(1)]
        public short SlotIndex;
        [ProtoMember(2)]
        public GlobalConsts.MandrakeTypes MandrakeType;
        [ProtoMember(3)]
        public int MandrakeId;
        [ProtoMember(4)]
        public TimeSpan LeftExpireTime;
        [ProtoMember(5)]
        public bool IsComplete;

        /// <summary>
        /// The getter passes TotalSeconds through RoundDown.DoubleToInt32, and the setter stores
        /// whole seconds.
        /// </summary>
        public int LeftExpireSecond
        {
            get
            {
                return RoundDown.DoubleToInt32(LeftExpireTime.TotalSeconds);
            }
            set
            {
                this.LeftExpireTime = TimeSpan.FromSeconds(value);
            }
        }
    }
}
