/*
 * Describes a protobuf-net message that shortens an explore's remaining time by spending an item.
 * The item is given by type, id and count, along with its current count. It also carries a count
 * unit and a TimeSpan per count unit.
 */
using System;

using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToServer
{
    [ProtoContract]
    public class DecreaseExploreLeftTimeRequest : IToServerPacketUser
    {
        [ProtoMember(1)]
        public long UserKey
        {
            get;
            set;
        }

        [ProtoMember(2)]
        public string UserUUID
        {
            get;
            set;
        }

        [ProtoMember(3)]
        public int ServerKey
        {
            get;
            set;
        }

        [ProtoMember(4)]
        public int ExploreId;

        [ProtoMember(5)]
        public GlobalConsts.ItemTypes UseItemType;

        [ProtoMember(6)]
        public int UseItemId;

        [ProtoMember(7)]
        public int UseItemCount;

        [ProtoMember(8)]
        public int CurrentUseItemCount;

        [ProtoMember(9)]
        public int DecreaseCountUnit;

        /// <summary>
        /// The only TimeSpan here, serialized directly by protobuf-net. Unlike
        /// AcquireUnityAdsRewardRequest, no integer seconds view is offered.
        /// </summary>
        [ProtoMember(10)]
        public TimeSpan DecreaseTimeUnitPerUseCountUnit;

        public string PageName
        {
            get { return NEW_PAGE_NAME; }
        }
        public const string NEW_PAGE_NAME = "DecreaseExploreLeftTime.aspx";
    }
}
