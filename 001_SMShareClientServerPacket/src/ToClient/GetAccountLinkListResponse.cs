/*
 * Response that returns the account link records stored on the server: a result code plus a list
 * of AccountLinkInfo under protobuf tag 2. Besides the shared codes, its Results enum includes 512
 * and 515, which ask the client to sync flowerpots or inventory.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    using ProtoBuf;
    using SM_Share.ClientServerPacket.ShareFormat;
    using System.Collections.Generic;

    /// <summary>
    /// サーバー側に記録した引き継ぎ情報リストのリクエストの返り値となるレスポンスです
    /// </summary>
    [ProtoContract]
    public class GetAccountLinkListResponse : IToClientPacketBase
    {
        /// <summary>
        /// 処理の結果
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        /// <summary>
        /// Backing field for LinkInfoList; it stays null until the property is read or assigned.
        /// </summary>
        private List<AccountLinkInfo> linkInfoList;
        /// <summary>
        /// サーバーに記録した引き継ぎ情報リスト
        /// </summary>
        [ProtoMember(2)]
        public List<AccountLinkInfo> LinkInfoList
        {
            // Reading creates and stores an empty list when none exists, so callers can iterate or
            // add without null checks. Setting null just makes the next read create a fresh empty
            // list.
            get { return this.linkInfoList ?? (this.linkInfoList = new List<AccountLinkInfo>()); }
            set { this.linkInfoList = value; }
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
			/// フラワーポットの同期を行ってください
			/// </summary>
			NEED_SNYC_FLOWERS = 512,

			/// <summary>
			/// アイテムの同期を行ってください
			/// </summary>
			NEED_SYNC_INVENTORY = 515,
            
        }
    }
}
