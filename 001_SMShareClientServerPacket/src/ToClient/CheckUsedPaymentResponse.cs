namespace SM_Share.ClientServerPacket.ToClient
{
    using ProtoBuf;
    using SM_Share.ClientServerPacket.ShareFormat;

    /// <summary>
    /// 課金したかどうかの状態を返すレスポンス 返り値です
    /// </summary>
    [ProtoContract]
    public class CheckUsedPaymentResponse : IToClientPacketBase
    {
        /// <summary>
        /// Carries a Results value as a plain int. Existing numbers must stay as they are because
        /// the raw value goes on the wire.
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

        /// <summary>
        /// Holds a CheckUsedPaymentStatus value as an int. The statuses start at 2, so a default of
        /// 0 matches none of them.
        /// </summary>
        [ProtoMember(2)]
        public int UsedPaymentState;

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

        /// <summary>
        /// 課金状態
        /// </summary>
        public enum CheckUsedPaymentStatus
        {
            /// <summary>
            /// 一つも課金したことが無い
            /// </summary>
            Lower = 2,

            /// <summary>
            /// 既存ユーザーだった
            /// </summary>
            Equal = 3,

            /// <summary>
            /// 課金したことがある
            /// </summary>
            Upper = 4,

        }


    }
}
