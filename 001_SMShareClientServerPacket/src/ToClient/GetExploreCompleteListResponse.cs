/*
 * Response carrying exploration completion state as BitGroupListRow entries. GetExploreComplete
 * converts those rows into a LinearDataStorageWithEnable labelled "EXPLORE_COMPLETE" through
 * BitGroupListRow.ToLinearDataStorageWithEnable, matching the badge and collect-quest list
 * responses. Its Results enum has only the shared codes.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    using ProtoBuf;
    using ShareUserGameDataFormat;
    using SM_Share.ClientServerPacket.ShareFormat;
    using System.Collections.Generic;
   

    /// <summary>
    /// 探索項目リストのリクエストの返り値となるレスポンスです
    /// </summary>
    [ProtoContract]
    public class GetExploreCompleteListResponse : IToClientPacketBase
    {
        /// <summary>
        /// 処理の結果
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        /// <summary>
        /// Backing field for ExploreCompleteRowList; it stays null until the property is first
        /// used.
        /// </summary>
        private List<BitGroupListRow> exploreCompleteRowList;
        /// <summary>
        /// ユーザーに紐付く探索の機会情報
        /// </summary>
        [ProtoMember(2)]
        public List<BitGroupListRow> ExploreCompleteRowList
        {
            // The getter is never null: the first read stores a new empty list, and assigning null
            // makes the next read create another.
            get { return this.exploreCompleteRowList ?? (this.exploreCompleteRowList = new List<BitGroupListRow>()); }
            set { this.exploreCompleteRowList = value; }
        }

        public LinearDataStorageWithEnable GetExploreComplete()
        {
            // Uses the current rows each time, with the fixed 60 as the third argument as in the
            // sibling list responses. Nothing is cached, so changing the list before calling
            // changes the result.
            return BitGroupListRow.ToLinearDataStorageWithEnable("EXPLORE_COMPLETE", this.ExploreCompleteRowList, 60);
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
