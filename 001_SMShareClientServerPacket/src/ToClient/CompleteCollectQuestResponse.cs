/*
 * Response to claiming a collect quest's reward. It carries the result code, the quest ID and one
 * reward, given as item type, ID and count. Through IItemCollectionableResponse it also exposes
 * that reward as a list of ints built by ItemCollectionableResponseUtil. Its Results enum adds
 * quest-specific codes 631 to 634, and 553 for a reward item that is not recognised.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    using ProtoBuf;
    using SM_Share.ClientServerPacket.ShareFormat;
    using System.Collections.Generic;

    [ProtoContract]
    public class CompleteCollectQuestResponse : IToClientPacketBase, IItemCollectionableResponse
    {
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        [ProtoMember(2)]
        public int CollectQuestID;

        /// <summary>
        /// RewardItemType, RewardItemID and RewardItemCount together describe a single reward
        /// stack; this class carries only that one reward per response.
        /// </summary>
        [ProtoMember(3)]
        public GlobalConsts.ItemTypes RewardItemType;
        [ProtoMember(4)]
        public int RewardItemID;
        [ProtoMember(5)]
        public int RewardItemCount;

        public List<int> MakeCollectionableListFromAcquireItem()
        {
            // Each call wraps the current reward fields in a new CountableItemData and returns
            // whatever list Convert builds from it. Nothing is cached, so changing the fields
            // changes the next result.
            return ItemCollectionableResponseUtil.Convert(
                new CountableItemData(
                RewardItemType,
                RewardItemID,
                RewardItemCount));
        }

        /*-------------------------------------------------------*/
        public enum Results
        {
            /// <summary>
            /// 処理の正常終了を意味します
            /// </summary>
            Success = 0,

            /// <summary>
            /// 処理の結果を特定できない失敗を意味します
            /// </summary>
            UnkownFailed = 2,

            /// <summary>
            /// UUIDから記録上のアカウントが見つかりませんでした
            /// </summary>
            NotExistAccountFromUUID = 502,

            /// <summary>
            /// リクエストのパラメータが、無効な値を持っています。
            /// サーバー側が受け付けられない値でした
            /// </summary>
            INVALID_INPUT_PARAMMETER = 202,

            /// <summary>
            /// 指定したバージョンのロジックは既に非対応となっているため、処理できませんでした
            /// パッケージバージョンチェック処理などの実行をアプリ側が忘れている場合発生する事があります。
            /// </summary>
            NOT_SUPPORT_SHARE_LOGIC_VERSION = 205,

            /// <summary>
            /// 報酬が受け取れるクエストとして認識できませんでした
            /// </summary>
            COLLECTQUEST_WRONG_ID = 631,

            /// <summary>
            /// クエスト達成条件を満たしていません
            /// </summary>
            COLLECTQUEST_NOT_ENOUGH_CONDITION = 632,

            /// <summary>
            /// すでに受け取りを行ったクエストです
            /// </summary>
            COLLECTQUEST_ALREADY_COMPLETE = 633,

            /// <summary>
            /// 受け取った報酬の情報が不正です
            /// </summary>
            COLLECTQUEST_WRONG_REWARD = 634,

            /// <summary>
            /// 報酬が受け取れるアイテムとして認識できませんでした
            /// </summary>
            INVALID_REWARD_ITEM = 553,
        }
    }
}
