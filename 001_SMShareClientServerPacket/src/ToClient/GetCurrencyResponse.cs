/*
 * Response holding the user's three currency balances, Money, Star and Heart, as plain ints under
 * protobuf tags 2 to 4, alongside the result code. Its Results enum has only the shared codes.
 */
namespace SM_Share.ClientServerPacket.ToClient
{
    using ProtoBuf;
    using SM_Share.ClientServerPacket.ShareFormat;

    [ProtoContract]
    public class GetCurrencyResponse : IToClientPacketBase
    {
        [ProtoMember(1)]
        public int ResultNumber { get; set; }

		/// <summary>
		/// Each balance is a separate int field. A balance missing from the packet reads as 0, so a
		/// 0 by itself does not show that the field was sent.
		/// </summary>
		[ProtoMember(2)]
		public int Money;

		[ProtoMember(3)]
		public int Star;

		[ProtoMember(4)]
		public int Heart;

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
