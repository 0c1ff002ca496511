namespace SM_Share.ClientServerPacket.ToClient
{
    using ProtoBuf;
    using SM_Share.ClientServerPacket.ShareFormat;

    /// <summary>
    /// フレンド承認/拒否操作のレスポンス 返り値です
    /// </summary>
    [ProtoContract]
    public class ConfirmFriendResponse : IToClientPacketBase
    {
        /// <summary>
        /// Check this before ConfirmAgree. An unset ConfirmAgree reads false, which looks the same
        /// as a rejection, and TargetUserKey reads 0.
        /// </summary>
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

		/// <summary>
		/// 承認/拒否したユーザーのユーザーキー
		/// </summary>
		[ProtoMember(2)]
		public long TargetUserKey;

		/// <summary>
		/// 承認:true / 拒否:false
		/// </summary>
		[ProtoMember(3)]
		public bool ConfirmAgree;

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
			/// フレンドが一杯です
			/// </summary>
			FRIEND_FULL = 533,

			/// <summary>
			/// 相手のフレンドが一杯です
			/// </summary>
			FRIEND_TARGET_FULL = 534,

			/// <summary>
			/// フレンド申請相手リストに存在しない
			/// </summary>
			NOT_EXIST_REQUEST_FRIEND = 538,
		}

    }
}
