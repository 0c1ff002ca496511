/*
 * Reply to a login reward claim that reports the reward day and the granted item. It also
 * implements IItemCollectionableResponse, so the granted item can be turned into a list of int
 * values through the shared conversion helper.
 */
using System;
using System.Collections.Generic;
using System.Text;

using ProtoBuf;

using SM_Share.ClientServerPacket.ShareFormat;
using SM_Share.ClientServerPacket.ToClient;
using static GlobalConsts;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class AcquireLoginLimitRewardResponse : IToClientPacketBase, IItemCollectionableResponse
    {
        public enum Results
        {
            Success = 0,
            UnkownFailed = 2,
            NotExistAccountFromUUID = 502,
            INVALID_INPUT_PARAMMETER = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,

            NEED_SYNC_LOGINREWARD_ITEM = 565,
            NEED_SYNC_LOGINREWARD_DAY = 566,
            INVALID_REWARD_ITEM = 553,
            NEED_SYNC = 510,
        }
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        [ProtoMember(2)]
        public short RewardLoginDay; // 받을 보상의 일차

        [ProtoMember(3)]
        public ItemTypes RewardItemType; // 받은 보상의 아이템 타입
        [ProtoMember(4)]
        public int RewardItemID; // 받은 보상의 아이템 ID
        [ProtoMember(5)]
        public int RewardItemCount; // 받은 보상의 아이템 개수
        /// <summary>
        /// Packs the three reward fields into a new CountableItemData on every call and returns
        /// what ItemCollectionableResponseUtil.Convert builds from it. Nothing is cached here, so
        /// each call converts again.
        /// </summary>
        public List<int> MakeCollectionableListFromAcquireItem() => ItemCollectionableResponseUtil.Convert(new CountableItemData(RewardItemType, RewardItemID, RewardItemCount));
    }
}
