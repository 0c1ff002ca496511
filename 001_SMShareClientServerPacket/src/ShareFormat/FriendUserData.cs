/*
 * Wire record of a friend's public profile, with level, avatar, collection counts, badges, name
 * and comment under the same field numbers as OpenUserPublicData, plus present and
 * exploration-help flags. Each of its two TimeSpan fields has an integer-seconds view. The leader
 * avatar's dress value can be wrapped in an AvataDressEnableStore.
 */
using OwlLibForUnity.Types;
using ProtoBuf;
using System;
using ShareUserGameDataFormat;

namespace SM_Share.ClientServerPacket.ShareFormat
{
    [ProtoContract()]
    public class FriendUserData : IOpenUserPublicData
    {
        [ProtoMember(1)]
        public long UserKey { get; set; }
        [ProtoMember(2)]
        public int Level { get; set; }
        [ProtoMember(3)]
        public TimeSpan LastLoginIntervalTime { get; set; }
        /// <summary>
        /// Not serialized. It reads LastLoginIntervalTime.TotalSeconds through
        /// RoundDown.DoubleToInt32 and writes back a span of whole seconds.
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
        [ProtoMember(13)]
        public bool IsSendablePresent;
        [ProtoMember(14)]
        public bool IsRecvablePresent;
        [ProtoMember(15)]
        public bool IsRecvExploreHelpReward;
        [ProtoMember(16)]
        public bool IsUsedExploreHelp;
        /// <summary>
        /// Time left until the used exploration-help state resets, also settable in whole seconds
        /// through LeftUsedExploreHelpResetSecond.
        /// </summary>
        [ProtoMember(17)]
        public TimeSpan LeftUsedExploreHelpResetTime;

        public int LeftUsedExploreHelpResetSecond
        {
            get
            {
                return RoundDown.DoubleToInt32(LeftUsedExploreHelpResetTime.TotalSeconds);
            }
            set
            {
                this.LeftUsedExploreHelpResetTime = TimeSpan.FromSeconds(value);
            }
        }

        /// <summary>
        /// The leader avatar members use field numbers 18 to 20 here but 13 to 15 in
        /// OpenUserPublicData, so the two types do not share numbers for these members.
        /// </summary>
        [ProtoMember(18)]
        public int AvataLeaderId { get; set; }
        [ProtoMember(19)]
        public int AvataLeaderDress { get; set; }
        [ProtoMember(20)]
        public bool AvataLeaderIsMaster { get; set; }

        /// <summary>
        /// Each read builds a new store from the current AvataLeaderDress, the same as
        /// CreateAvataLeaderDressEnableStore does.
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
