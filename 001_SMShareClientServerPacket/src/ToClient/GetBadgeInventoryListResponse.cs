/*
 * Response carrying the user's badge acquisition state as a list of BitGroupListRow entries.
 * GetBadgeInventory converts that list into a LinearDataStorageWithEnable through
 * BitGroupListRow.ToLinearDataStorageWithEnable. The collect-quest and explore list responses use
 * the same conversion with their own labels.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    using ProtoBuf;
    using ShareUserGameDataFormat;
    using SM_Share.ClientServerPacket.ShareFormat;
    using System.Collections.Generic;

    /// <summary>
    /// バッジの獲得状態リストのリクエストの返り値となるレスポンスです
    /// </summary>
    [ProtoContract]
    public class GetBadgeInventoryListResponse : IToClientPacketBase
    {
        /// <summary>
        /// 処理の結果
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        private List<BitGroupListRow> badgeInventoryList;
        /// <summary>
        /// バッジの獲得状態リスト
        /// </summary>
        [ProtoMember(2)]
        public List<BitGroupListRow> BadgeInventoryList
        {
            // The getter never returns null: an empty list is created and kept on first read, so
            // GetBadgeInventory works even when no rows were received.
            get { return this.badgeInventoryList ?? (this.badgeInventoryList = new List<BitGroupListRow>()); }
            set { this.badgeInventoryList = value; }
        }

        public LinearDataStorageWithEnable GetBadgeInventory()
        {
            // Passes the label "BADGE_INVENTORY", the current rows and the fixed value 60. The
            // result is not stored here, so each call repeats the conversion on whatever the list
            // holds at that moment.
            return BitGroupListRow.ToLinearDataStorageWithEnable("BADGE_INVENTORY", this.BadgeInventoryList, 60);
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


        }
    }
}
