/*
 * Response to using an item to shorten a running exploration. It reports the explore ID, the type,
 * ID and count of the consumed item, and the time left. That time travels as a TimeSpan under tag
 * 6, and ExploreLeftSecond is a read-only int view of it that is not serialized.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    using OwlLibForUnity.Types;
    using ProtoBuf;
    using SM_Share.ClientServerPacket.ShareFormat;
    using System;

    /// <summary>
    /// 探索終了時刻までの残り時間を減らすアイテム発動リクエストの返り値となるレスポンスです
    /// </summary>
    [ProtoContract]
    public class DecreaseExploreLeftTimeResponse : IToClientPacketBase
    {
        /// <summary>
        /// 処理の結果
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        /// <summary>
        /// 対象の探索ID
        /// </summary>
        [ProtoMember(2)]
        public int ExploreId;

        /// <summary>
        /// 消費アイテムの種別
        /// </summary>
        [ProtoMember(3)]
        public GlobalConsts.ItemTypes UseItemType;

        /// <summary>
        /// UseItemId and UseItemCount pair with UseItemType above to describe the consumed item.
        /// </summary>
        [ProtoMember(4)]
        public int UseItemId;

        [ProtoMember(5)]
        public int UseItemCount;

        /// <summary>
        /// アイテム消費で短縮された探索完了までの時間
        /// </summary>
        [ProtoMember(6)]
        public TimeSpan ExploreLeftTime;
        /// <summary>
        /// This property has no ProtoMember attribute and no setter, so it is never sent; it only
        /// derives an int second count from ExploreLeftTime.
        /// </summary>
        public int ExploreLeftSecond
        {
            // TotalSeconds is a double, for example 90.7 for 1 min 30.7 s, and
            // RoundDown.DoubleToInt32 turns it into the int returned here.
            get { return RoundDown.DoubleToInt32(this.ExploreLeftTime.TotalSeconds); }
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
            /// 探索ステータスの同期を行ってくだい
            /// </summary>
            NEED_SYNC_RUNNING_EXPLORE = 570,

            /// <summary>
            /// 短縮に使用するアイテムが無効な値でした
            /// </summary>
            INVALID_DECREASE_ITEM = 569,

            /// <summary>
            /// 無効な探索IDです
            /// </summary>
            InvalidExplorationID = 546,
        }

    }
}
