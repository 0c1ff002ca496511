/*
 * Response listing the requesting user's friends as FriendUserData entries, along with the friend
 * slot limit, under protobuf tags 2 and 3. Its Results enum has only the shared codes.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    using ProtoBuf;
    using SM_Share.ClientServerPacket.ShareFormat;
    using System.Collections.Generic;

    /// <summary>
    /// リクエストした時のユーザーに紐付くフレンドユーザーリスト 返り値となるレスポンスです
    /// </summary>
    [ProtoContract]
    public class GetFriendUserListResponse : IToClientPacketBase
    {
        /// <summary>
        /// 処理の結果
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        /// <summary>
        /// フレンド枠の上限値
        /// </summary>
        [ProtoMember(2)]
        public int MaxFriendCount;

        /// <summary>
        /// Backing field for UserList; it stays null until the property is read or assigned.
        /// </summary>
        private List<FriendUserData> userList;

        /// <summary>
        /// MaxFriendCount and UserList are sent independently; nothing in this class keeps
        /// UserList.Count within MaxFriendCount.
        /// </summary>
        [ProtoMember(3)]
        public List<FriendUserData> UserList
        {
            // The first read stores a new empty list, so a response with no friends gives Count 0,
            // which can be compared with MaxFriendCount without a null check.
            get { return this.userList ?? (this.userList = new List<FriendUserData>()); }
            set { this.userList = value; }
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
