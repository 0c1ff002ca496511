/*
 * Wire record of another user's public profile: key, level, time since last login, avatar and
 * illustration ids, collection counts, three badge slots, name, comment and leader avatar. The
 * TimeSpan field has an integer-seconds view, and the leader's dress value can be wrapped in an
 * AvataDressEnableStore.
 */
using OwlLibForUnity.Types;
using ProtoBuf;
using ShareUserGameDataFormat;
using System;

namespace SM_Share.ClientServerPacket.ShareFormat
{
    [ProtoContract()]
    public class OpenUserPublicData : IOpenUserPublicData
    {
        [ProtoMember(1)]
        public long UserKey { get; set; }
        [ProtoMember(2)]
        public int Level { get; set; }
        [ProtoMember(3)]
        public TimeSpan LastLoginIntervalTime { get; set; }
        /// <summary>
        /// Unserialized view. The getter passes TotalSeconds through RoundDown.DoubleToInt32, and
        /// the setter stores whole seconds.
        /// </summary>
        public int LastLoginIntervalSecond
        {
            get
            {
                return RoundDown.DoubleToInt32(LastLoginIntervalTime.TotalSeconds);
            }
            set
            {
                this.LastLoginIntervalTime = TimeSpan.FromSeconds(value);
            }
        }

        [ProtoMember(4)]
        public int AvataId { get; set; }
        [ProtoMember(5)]
        public int AvataIllustId { get; set; }
        [ProtoMember(6)]
        public int MandrakeCount { get; set; }
        [ProtoMember(7)]
        public int IllustCount { get; set; }
        [ProtoMember(8)]
        public int BadgeSlot_1 { get; set; }
        [ProtoMember(9)]
        public int BadgeSlot_2 { get; set; }
        [ProtoMember(10)]
        public int BadgeSlot_3 { get; set; }
        [ProtoMember(11)]
        public string NickName { get; set; }
        [ProtoMember(12)]
        public string Comment { get; set; }
        /// <summary>
        /// Field numbers 13 to 15 hold the leader avatar here, while FriendUserData keeps those
        /// members under 18 to 20.
        /// </summary>
        [ProtoMember(13)]
        public int AvataLeaderId { get; set; }
        [ProtoMember(14)]
        public int AvataLeaderDress { get; set; }
        [ProtoMember(15)]
        public bool AvataLeaderIsMaster { get; set; }

        /// <summary>
        /// A new store is built from AvataLeaderDress on every read, matching
        /// CreateAvataLeaderDressEnableStore.
        /// </summary>
        public AvataDressEnableStore AvataLeaderDressEnableStore
        {
            get
            {
                return new AvataDressEnableStore(this.AvataLeaderDress);
            }
        }

        public AvataDressEnableStore CreateAvataLeaderDressEnableStore()
        {
            return new AvataDressEnableStore(this.AvataLeaderDress);
        }
    }
}
