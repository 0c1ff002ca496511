/*
 * Response packet sent back to the client after it changes whether its town avatar data is shared
 * with other users. It is serialized with protobuf-net and carries a numeric result code plus the
 * changed avatar data. The nested Results enum lists the codes this response can carry.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    using ProtoBuf;
    using SM_Share.ClientServerPacket.ShareFormat;

    /// <summary>
    /// アバター情報を他のユーザーに返す設定に変更するレスポンス 返り値です
    /// </summary>
    [ProtoContract]
    public class ChangeTownAvataResponse : IToClientPacketBase
    {
        /// <summary>
        /// Protobuf tags 1 and 2 identify the fields on the wire, so client and server must agree
        /// on them; renumbering breaks decoding of packets built with the old tags.
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        private TownAvataData changedTownUserAvata;

        [ProtoMember(2)]
        public TownAvataData ChangedTownUserAvata
        {
            // The first read with nothing assigned creates and stores an empty TownAvataData, so
            // this getter never returns null. Assigning null only clears the field until the next
            // read.
            get { return this.changedTownUserAvata ?? (this.changedTownUserAvata = new TownAvataData()); }
            set { this.changedTownUserAvata = value; }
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
            /// 指定したユーザーはアバター情報の同期が出来ていないとサーバー側が判断しました
            /// アバター情報を使った処理を行うと拒絶されます
            /// </summary>
            NEED_SYNC_TOWN_AVATA = 691,

        }


    }
}
