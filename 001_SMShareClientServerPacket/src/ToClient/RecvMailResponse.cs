/*
 * Protobuf response to receiving a mail: a result code, the mail key, and the reward item's type,
 * id and count. As an IItemCollectionableResponse, it turns that reward into a list of ints
 * through ItemCollectionableResponseUtil.
 */
using System.Collections.Generic;
using System.Text;
using ProtoBuf;

namespace SM_Share.ClientServerPacket.ToClient
{
    [ProtoContract]
    public class RecvMailResponse : IToClientPacketBase, IItemCollectionableResponse
    {
        [ProtoMember(1)]
        public int ResultNumber { get; set; }
        public enum Results
        {
            Success                         = 0,
            UnkownFailed                    = 2,
            NotExistAccountFromUUID         = 502,
            INVALID_INPUT_PARAMMETER        = 202,
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,
            NEED_SNYC_MAIL                  = 513,
            INVALID_REWARD_ITEM             = 553,
            InvalidExplorationID            = 546,
        }
        [ProtoMember(2)]
        public long RecvMailKey;
        [ProtoMember(3)]
        public GlobalConsts.ItemTypes RewardItemType;
        [ProtoMember(4)]
        public int RewardItemId;
        [ProtoMember(5)]
        public int RewardItemCount;

        /// <summary>
        /// This wraps the three reward fields in one CountableItemData and passes it to
        /// ItemCollectionableResponseUtil.Convert. That method decides what the returned list
        /// contains.
        /// </summary>
        public List<int> MakeCollectionableListFromAcquireItem()
        {
            var itemData = new ShareFormat.CountableItemData(RewardItemType, RewardItemId, RewardItemCount);

            return ItemCollectionableResponseUtil.Convert(itemData);
        }
    }
}
