/*
 * Runs the client's account flows over HTTP: nickname check, link check, account creation, login,
 * link listing, linking and unlinking of external accounts, deletion, and ticket issue. Each
 * public method builds one request and sends it through Public_Control.HttpGameRequster. The reply
 * goes to a Succ_Connection overload picked by the response type, or to Fail_Connection if the
 * request fails. One m_running flag turns a call into a no-op while another request is pending.
 * Each call clears all three handler fields before storing its own. Every success path first
 * passes the result code to MainSystem.Instance.PublicResultConnect and stops there if that
 * returns false.
 */
using UnityEngine;
using OwlLibForUnity.Network.Http;
using OwlLibForUnity;
using SM_Share.ClientServerPacket.ToClient;
using SM_Share.ClientServerPacket.ToServer;
using SM_Share.ClientServerPacket.ShareFormat;

/// <summary>
/// Holds at most one pending request's callback at a time. Callers pass a handler with each call
/// instead of subscribing, and a call made while a request is pending is ignored.
/// </summary>
public class ajax_Account : MonoBehaviour
{
	/// <summary>
	/// True from just after a request is handed to the requester until its success or failure
	/// callback clears it. While it is true, every public entry point returns at once, and the
	/// handler passed to that rejected call is never stored or invoked.
	/// </summary>
	bool m_running;

	/// <summary>
	/// Used by the link check, account creation and login. The second argument echoes BenderType
	/// from the request, or 0 when the connection fails.
	/// </summary>
	public delegate void delegate_ResultHandler(bool result, GlobalConsts.AcccountLinkBenderType arg_account_type);
	/// <summary>
	/// Only one of the three handler fields is set for any request. The response overload for that
	/// flow reads only the field that matches its flow.
	/// </summary>
	delegate_ResultHandler m_ResultHandler;

	/// <summary>
	/// Used only by CheckNickname. The nickname is the server's echo, or null when the check stops
	/// before sending or the connection fails.
	/// </summary>
	public delegate void delegate_ResultHandler_Nickname(bool result, string nickname);
	delegate_ResultHandler_Nickname m_ResultHandler_Nickname;

	/// <summary>
	/// Plain success flag for listing, linking, unlinking and the ticket flow.
	/// </summary>
	public delegate void delegate_ResultHandler_Default(bool result);
	delegate_ResultHandler_Default m_ResultHandler_Default;

	/// <summary>
	/// Unity normally creates MonoBehaviours through AddComponent. This constructor does no setup,
	/// so state starts at its defaults: m_running is false and all handlers are null.
	/// </summary>
	public ajax_Account()
	{
	}

	/// <summary>
	/// Shared failure path for every request type. It cannot tell which request failed, so it calls
	/// whichever handlers are set, each with false. It clears all three handlers before the calls so a
	/// later request cannot call a stale one.
	/// </summary>
	private void Fail_Connection(HttpRequesterBase.ResponseState state, string message)
	{
		// m_running is cleared before any handler runs, so a handler can start a new request from
		// inside its callback.
		m_running = false;
		// The handlers are copied to locals before clearing, so the calls below still reach them.
		// A request started from inside one of those callbacks stores fresh fields that this
		// method will not wipe afterwards.
		delegate_ResultHandler rHandler = m_ResultHandler;
		delegate_ResultHandler_Nickname rHandler_Nickname = m_ResultHandler_Nickname;
		delegate_ResultHandler_Default rHandler_Default = m_ResultHandler_Default;
		ClearResultHandlers();

		// On failure the link type is reported as 0 (NONE); the title's link check reads that as a failed connection.
		if (rHandler != null) { rHandler(false, 0); }

		if (rHandler_Nickname != null) { rHandler_Nickname(false, null); }

        if (rHandler_Default != null) { rHandler_Default(false); }

	}

	/// <summary>
	/// Called at the start of every public request method and in Fail_Connection. As a result, at
	/// most one handler field is non-null once a request has started.
	/// </summary>
	private void ClearResultHandlers()
	{
		m_ResultHandler = null;
		m_ResultHandler_Nickname = null;
		m_ResultHandler_Default = null;
	}

	/////////////////////////////////////////////////

	public void CheckNickname(string a_nick, delegate_ResultHandler_Nickname a_ResultHandler)
	{
		// Rejects the call while another request is pending; nothing is sent and the handler is
		// dropped.
		if(m_running == true)
			return;
		
		ClearResultHandlers();
		m_ResultHandler_Nickname = a_ResultHandler;

        // Local short-circuit: if the nickname equals the player's current nick, no request is
        // sent. An alert plays, StringDB[206] is shown formatted with the nick, and the handler
        // gets (false, null). m_running stays false, so another call can follow at once.
        if (MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Nick] == a_nick)
        {
            SoundSystem.PlaySE("SE_alert");
            UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[206], a_nick));
            if (m_ResultHandler_Nickname != null) { m_ResultHandler_Nickname(false, null); }
            return;
        }

		CheckExistNickRequest T_SendData = new CheckExistNickRequest();

		T_SendData.Nick = a_nick;
		
		// The generic arguments choose the callback overload, here
		// Succ_Connection(CheckExistNickResponse, CheckExistNickRequest). m_running is set only
		// after the send call returns.
		Public_Control.HttpGameRequster.RequestNormal<CheckExistNickRequest, CheckExistNickResponse>(T_SendData, Succ_Connection, Fail_Connection);
		
		m_running = true;
	}
	
	/// <summary>
	/// Code 0 reports success with the server's nick. Codes 545 and 307 show StringDB entries 204
	/// and 205 formatted with that nick, and any other code shows StringDB[201]. Every non-zero
	/// code reports false, still passing result.Nick.
	/// </summary>
	void Succ_Connection(CheckExistNickResponse result, CheckExistNickRequest delivery)
	{
		// PublicResultConnect sees every result code first, along with the request's PageName. A
		// false return ends handling here, before any sound, message or handler call.
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )
			return;
		
		m_running = false;
				
		if (result.ResultNumber == 0)
		{
            SoundSystem.PlaySE("SE_good");

            if (m_ResultHandler_Nickname != null) { m_ResultHandler_Nickname(true, result.Nick); }
        }
		else if (result.ResultNumber == 545)
        {
            SoundSystem.PlaySE("SE_alert");

            UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[204], result.Nick));
            if (m_ResultHandler_Nickname != null) { m_ResultHandler_Nickname(false, result.Nick); }
        }
		else if (result.ResultNumber == 307)
        {
            SoundSystem.PlaySE("SE_alert");

            UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[205], result.Nick));
            if (m_ResultHandler_Nickname != null) { m_ResultHandler_Nickname(false, result.Nick); }
        }
		else
        {
            SoundSystem.PlaySE("SE_alert");

            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
            if (m_ResultHandler_Nickname != null) { m_ResultHandler_Nickname(false, result.Nick); }
        }
	}

	/////////////////////////////////////////////////
	public void CheckAccountBender(GlobalConsts.AcccountLinkBenderType AccountType, delegate_ResultHandler a_ResultHandler)
	{
		if(m_running == true)
			return;
		
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;

        CheckAccountLinkWithBenderRequest T_SendData = new CheckAccountLinkWithBenderRequest();

        T_SendData.BenderType = AccountType;

        // The credential fields depend on the link type. Facebook and Google Play send a stored
        // token in BenderToken. Game Center sends its player ID in BenderId, plus the public key
        // URL, salt, signature and timestamp in BenderAppleInfo. Any other type sends BenderType
        // alone.
        if (AccountType == GlobalConsts.AcccountLinkBenderType.FACEBOOK)
        {
            T_SendData.BenderToken = MainSystem.Instance.FBData[ClientConsts.FacebookData.Token];
        }
        else if (AccountType == GlobalConsts.AcccountLinkBenderType.GOOGLE_PLAY)
        {
            T_SendData.BenderToken = MainSystem.Instance.GPData[ClientConsts.GPGSData.Token];
        }
        else if (AccountType == GlobalConsts.AcccountLinkBenderType.APPLE_GAME_CENTER)
        {
            T_SendData.BenderId = MainSystem.Instance.GCData[ClientConsts.GameCenterData.ID];

            T_SendData.BenderAppleInfo = new AccountLinkBenderAppleInfo();
            T_SendData.BenderAppleInfo.PublicKeyUrl = MainSystem.Instance.GCData[ClientConsts.GameCenterData.PublicKeyURL];
            T_SendData.BenderAppleInfo.SaltOnBase64 = MainSystem.Instance.GCData[ClientConsts.GameCenterData.Salt];
            T_SendData.BenderAppleInfo.SignatureOnBase64 = MainSystem.Instance.GCData[ClientConsts.GameCenterData.Signature];
            // UInt64.Parse throws FormatException on a non-numeric stored timestamp,
            // ArgumentNullException on null and OverflowException on a value too large for the
            // type. Any of these happens before the request is sent and before m_running is set.
            T_SendData.BenderAppleInfo.Timestamp = System.UInt64.Parse(MainSystem.Instance.GCData[ClientConsts.GameCenterData.Timestamp]);
        }

        Public_Control.HttpGameRequster.RequestNormal<CheckAccountLinkWithBenderRequest, CheckAccountLinkWithBenderResponse>(T_SendData, Succ_Connection, Fail_Connection);
		
		m_running = true;
	}
	
	/// <summary>
	/// This flow plays no sound and shows no message. The caller gets true only for code 0, and the
	/// BenderType echoed from the request in both outcomes.
	/// </summary>
	void Succ_Connection(CheckAccountLinkWithBenderResponse result, CheckAccountLinkWithBenderRequest delivery)
	{
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )
			return;
		
		m_running = false;
		
		if (result.ResultNumber == 0)
		{
            if (m_ResultHandler != null) { m_ResultHandler(true, delivery.BenderType); }
        }
		else
        {
            if (m_ResultHandler != null) { m_ResultHandler(false, delivery.BenderType); }
        }
	}

	/////////////////////////////////////////////////
	public void AccountCreate(GlobalConsts.AcccountLinkBenderType AccountType, string a_Nickname, delegate_ResultHandler a_ResultHandler)
	{
		if(m_running == true)
			return;
		
		ClearResultHandlers();
		m_ResultHandler = a_ResultHandler;

        CreateAccountRequest T_SendData = new CreateAccountRequest();

        T_SendData.BenderType = AccountType;
		
		T_SendData.Nick = a_Nickname;
		// Comment is taken from the PublicString entry keyed "m1000". Both avatar IDs are fixed at
		// 0 and LanguageCode at 1 for every account created here.
		T_SendData.Comment = MainSystem.Instance.PublicString["m1000"]; 
		T_SendData.AvataId = 0;
		T_SendData.AvataIllustId = 0;
		T_SendData.LanguageCode = 1;

        // The credential selection is the same as in CheckAccountBender: a token for two types,
        // and ID plus signature data for Game Center.
        if (AccountType == GlobalConsts.AcccountLinkBenderType.FACEBOOK)
        {
            T_SendData.BenderToken = MainSystem.Instance.FBData[ClientConsts.FacebookData.Token];
        }
        else if (AccountType == GlobalConsts.AcccountLinkBenderType.GOOGLE_PLAY)
        {
            T_SendData.BenderToken = MainSystem.Instance.GPData[ClientConsts.GPGSData.Token];
        }
        else if (AccountType == GlobalConsts.AcccountLinkBenderType.APPLE_GAME_CENTER)
        {
            T_SendData.BenderId = MainSystem.Instance.GCData[ClientConsts.GameCenterData.ID];

            T_SendData.BenderAppleInfo = new AccountLinkBenderAppleInfo();
            T_SendData.BenderAppleInfo.PublicKeyUrl = MainSystem.Instance.GCData[ClientConsts.GameCenterData.PublicKeyURL];
            T_SendData.BenderAppleInfo.SaltOnBase64 = MainSystem.Instance.GCData[ClientConsts.GameCenterData.Salt];
            T_SendData.BenderAppleInfo.SignatureOnBase64 = MainSystem.Instance.GCData[ClientConsts.GameCenterData.Signature];
            T_SendData.BenderAppleInfo.Timestamp = System.UInt64.Parse(MainSystem.Instance.GCData[ClientConsts.GameCenterData.Timestamp]);
        }

        Public_Control.HttpGameRequster.RequestNormal<CreateAccountRequest, CreateAccountResponse>(T_SendData, Succ_Connection, Fail_Connection);
		
		m_running = true;
	}
	
	void Succ_Connection(CreateAccountResponse result, CreateAccountRequest delivery)
	{
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )
			return;
		
		m_running = false;
				
		if (result.ResultNumber == 0)
		{
			// On code 0 the requester under Public_Control.CSWorker first receives the new UserKey
			// and UUID. Then UUID, UserKey and ServiceSerial are stored in PlayerData as strings,
			// and each is persisted with SaveLocal_String.
			Public_Control.CSWorker.HttpGameRequster.SetUserAccessInfo(result.UserKey, result.UUID);
			
			MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UUID] = result.UUID;
			// The storage key is the enum member's name from ToString(). For example,
			// PlayerData.UUID is saved under "UUID", and DeleteAccount later blanks the same keys.
			MainSystem.Instance.SaveLocal_String(ClientConsts.PlayerData.UUID.ToString(), MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UUID]);

			MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UserKey] = result.UserKey.ToString();
			MainSystem.Instance.SaveLocal_String(ClientConsts.PlayerData.UserKey.ToString(), MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UserKey]);
			
			MainSystem.Instance.PlayerData[ClientConsts.PlayerData.SVKey] = result.ServiceSerial.ToString();
			MainSystem.Instance.SaveLocal_String(ClientConsts.PlayerData.SVKey.ToString(), MainSystem.Instance.PlayerData[ClientConsts.PlayerData.SVKey]);
			
			// The nickname comes from the request, not the response. Unlike the three access
			// values, it is kept only in memory.
			MainSystem.Instance.PlayerData[ClientConsts.PlayerData.Nick] = delivery.Nick;
			
            if (m_ResultHandler != null) { m_ResultHandler(true, delivery.BenderType); }
        }
		else if (result.ResultNumber == 545)
        {
            SoundSystem.PlaySE("SE_Alert");

            UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[204], delivery.Nick));
            if (m_ResultHandler != null) { m_ResultHandler(false, delivery.BenderType); }
        }
		else if (result.ResultNumber == 307)
        {
            SoundSystem.PlaySE("SE_Alert");

            UI_Public.m_MsgBox.ShowMsgBox(string.Format(MainSystem.Instance.StringDB[205], delivery.Nick));
            if (m_ResultHandler != null) { m_ResultHandler(false, delivery.BenderType); }
        }
		else if (result.ResultNumber == 1039)
        {
            SoundSystem.PlaySE("SE_Alert");

            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[269]);
            if (m_ResultHandler != null) { m_ResultHandler(false, delivery.BenderType); }
        }
        else if (result.ResultNumber == 1041)
        {
            SoundSystem.PlaySE("SE_Alert");

            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[270]);
            if (m_ResultHandler != null) { m_ResultHandler(false, delivery.BenderType); }
        }
        else if (result.ResultNumber == 1043)
        {
            SoundSystem.PlaySE("SE_Alert");

            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[271]);
            if (m_ResultHandler != null) { m_ResultHandler(false, delivery.BenderType); }
        }
        else
        {
            SoundSystem.PlaySE("SE_Alert");

            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
            if (m_ResultHandler != null) { m_ResultHandler(false, delivery.BenderType); }
        }
	}

	/////////////////////////////////////////////////

	public void GetAccount(delegate_ResultHandler_Default a_ResultHandler)
	{
		if(m_running == true)
			return;
		
		ClearResultHandlers();
		m_ResultHandler_Default = a_ResultHandler;

        GetAccountLinkListRequest T_SendData = new GetAccountLinkListRequest();

		// Listing is sent with RequestUser, like linking, unlinking, deletion and the ticket flow.
		// The nickname check, link check, creation and login use RequestNormal instead.
		Public_Control.HttpGameRequster.RequestUser<GetAccountLinkListRequest, GetAccountLinkListResponse>(T_SendData, Succ_Connection, Fail_Connection);
		
		m_running = true;
	}
	
	/// <summary>
	/// On code 0, the server's LinkInfoList replaces MainSystem.Instance.Player_AccountList as a
	/// whole before the handler is told true. This overload also completes the list request chained
	/// from Succ_Connection_GetTicket.
	/// </summary>
	void Succ_Connection(GetAccountLinkListResponse result, GetAccountLinkListRequest delivery)
	{
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )
			return;
		
		m_running = false;
				
		if (result.ResultNumber == 0)
		{
			Debug.Log("Get Account Info");

			MainSystem.Instance.Player_AccountList = result.LinkInfoList;
			
            if (m_ResultHandler_Default != null) { m_ResultHandler_Default(true); }
        }
		else
        {
            SoundSystem.PlaySE("SE_alert");

            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
            if (m_ResultHandler_Default != null) { m_ResultHandler_Default(false); }
        }
	}

	/////////////////////////////////////////////////
	public void RegistAccount(GlobalConsts.AcccountLinkBenderType AccountType, delegate_ResultHandler_Default a_ResultHandler)
	{
		if(m_running == true)
			return;
		
		ClearResultHandlers();
		m_ResultHandler_Default = a_ResultHandler;

        RegistAccountWithLinkBenderRequest T_SendData = new RegistAccountWithLinkBenderRequest();

        T_SendData.BenderType = AccountType;

        Debug.Log("ajax_Account Regist " + T_SendData.BenderType);

        // The credential selection matches CheckAccountBender, so a type outside the three
        // platform branches is sent without a token or ID.
        if (AccountType == GlobalConsts.AcccountLinkBenderType.FACEBOOK)
        {
            T_SendData.BenderToken = MainSystem.Instance.FBData[ClientConsts.FacebookData.Token];
        }
        else if (AccountType == GlobalConsts.AcccountLinkBenderType.GOOGLE_PLAY)
        {
            T_SendData.BenderToken = MainSystem.Instance.GPData[ClientConsts.GPGSData.Token];
        }
        else if (AccountType == GlobalConsts.AcccountLinkBenderType.APPLE_GAME_CENTER)
        {
            T_SendData.BenderId = MainSystem.Instance.GCData[ClientConsts.GameCenterData.ID];

            T_SendData.BenderAppleInfo = new AccountLinkBenderAppleInfo();
            T_SendData.BenderAppleInfo.PublicKeyUrl = MainSystem.Instance.GCData[ClientConsts.GameCenterData.PublicKeyURL];
            T_SendData.BenderAppleInfo.SaltOnBase64 = MainSystem.Instance.GCData[ClientConsts.GameCenterData.Salt];
            T_SendData.BenderAppleInfo.SignatureOnBase64 = MainSystem.Instance.GCData[ClientConsts.GameCenterData.Signature];
            T_SendData.BenderAppleInfo.Timestamp = System.UInt64.Parse(MainSystem.Instance.GCData[ClientConsts.GameCenterData.Timestamp]);
        }

        Public_Control.HttpGameRequster.RequestUser<RegistAccountWithLinkBenderRequest, RegistAccountWithLinkBenderResponse>(T_SendData, Succ_Connection, Fail_Connection);
		
		m_running = true;
	}
	
	void Succ_Connection(RegistAccountWithLinkBenderResponse result, RegistAccountWithLinkBenderRequest delivery)
	{
		if( MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false )
			return;

		m_running = false;
				
        // Codes 0 and 309 both count as success and show StringDB[272]. Codes 304 and 302 map to
        // entries 289 and 290, the shared codes 1039 to 1043 map as in AccountCreate, and anything
        // else shows the generic StringDB[201].
        switch (result.ResultNumber) {
            case 0:
            case 309:
                SoundSystem.PlaySE("SE_Good");

                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[272]);
                if (m_ResultHandler_Default != null) { m_ResultHandler_Default(true); }
                break;
            case 1039:
                SoundSystem.PlaySE("SE_Alert");

                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[269]);
                if (m_ResultHandler_Default != null) { m_ResultHandler_Default(false); }
                break;
            case 1041:
                SoundSystem.PlaySE("SE_Alert");

                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[270]);
                if (m_ResultHandler_Default != null) { m_ResultHandler_Default(false); }
                break;
            case 1043:
                SoundSystem.PlaySE("SE_Alert");

                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[271]);
                if (m_ResultHandler_Default != null) { m_ResultHandler_Default(false); }
                break;
            case 304:
                SoundSystem.PlaySE("SE_Alert");

                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[289]);
                if (m_ResultHandler_Default != null) { m_ResultHandler_Default(false); }
                break;
            case 302:
                SoundSystem.PlaySE("SE_Alert");

                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[290]);
                if (m_ResultHandler_Default != null) { m_ResultHandler_Default(false); }
                break;
            default:
                {
                    SoundSystem.PlaySE("SE_Alert");

                    UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
                    if (m_ResultHandler_Default != null) { m_ResultHandler_Default(false); }
                    break;
                }
        }

    }

    /////////////////////////////////////////////////
    public void UnRegistAccount(GlobalConsts.AcccountLinkBenderType AccountType, delegate_ResultHandler_Default a_ResultHandler)
    {
        if (m_running == true)
            return;

        ClearResultHandlers();
        m_ResultHandler_Default = a_ResultHandler;

        UnregistAccountWithLinkBenderRequest T_SendData = new UnregistAccountWithLinkBenderRequest();

        // Only the link type is sent; no token or ID is attached for unlinking.
        T_SendData.BenderType = AccountType;

        Public_Control.HttpGameRequster.RequestUser<UnregistAccountWithLinkBenderRequest, UnregistAccountWithLinkBenderResponse>(T_SendData, Succ_Connection, Fail_Connection);

        m_running = true;
    }

    void Succ_Connection(UnregistAccountWithLinkBenderResponse result, UnregistAccountWithLinkBenderRequest delivery)
    {
        if (MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false)
            return;

        m_running = false;

        // Code 0 shows StringDB[285] and reports true. Every other code shows the generic message
        // and reports false.
        if (result.ResultNumber == 0)
        {
            SoundSystem.PlaySE("SE_Good");

            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[285]);
            if (m_ResultHandler_Default != null) { m_ResultHandler_Default(true); }
        }
        else
        {
            SoundSystem.PlaySE("SE_Alert");

            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
            if (m_ResultHandler_Default != null) { m_ResultHandler_Default(false); }
        }
    }
    /////////////////////////////////////////////////

    public void LoginWithBender(GlobalConsts.AcccountLinkBenderType AccountType, delegate_ResultHandler a_ResultHandler)
    {
        if (m_running == true)
            return;

        ClearResultHandlers();
        m_ResultHandler = a_ResultHandler;

        LoginAccountWithLinkBenderRequest T_SendData = new LoginAccountWithLinkBenderRequest();

        T_SendData.BenderType = AccountType;

        // Besides the three platform branches, login accepts one more type, whose BenderId is
        // MainSystem.Instance.LoginToken. Any other type is sent with BenderType alone.
        if (AccountType == GlobalConsts.AcccountLinkBenderType.FACEBOOK)
        {
            T_SendData.BenderToken = MainSystem.Instance.FBData[ClientConsts.FacebookData.Token];
        }
        else if (AccountType == GlobalConsts.AcccountLinkBenderType.GOOGLE_PLAY)
        {
            T_SendData.BenderToken = MainSystem.Instance.GPData[ClientConsts.GPGSData.Token];
        }
        else if (AccountType == GlobalConsts.AcccountLinkBenderType.APPLE_GAME_CENTER)
        {
            T_SendData.BenderId = MainSystem.Instance.GCData[ClientConsts.GameCenterData.ID];

            T_SendData.BenderAppleInfo = new AccountLinkBenderAppleInfo();
            T_SendData.BenderAppleInfo.PublicKeyUrl = MainSystem.Instance.GCData[ClientConsts.GameCenterData.PublicKeyURL];
            T_SendData.BenderAppleInfo.SaltOnBase64 = MainSystem.Instance.GCData[ClientConsts.GameCenterData.Salt];
            T_SendData.BenderAppleInfo.SignatureOnBase64 = MainSystem.Instance.GCData[ClientConsts.GameCenterData.Signature];
            T_SendData.BenderAppleInfo.Timestamp = System.UInt64.Parse(MainSystem.Instance.GCData[ClientConsts.GameCenterData.Timestamp]);
        }
        else if (AccountType == GlobalConsts.AcccountLinkBenderType.SYDEREX_LOGIN_TICKET)
        {
            T_SendData.BenderId = MainSystem.Instance.LoginToken;
        }

        Public_Control.HttpGameRequster.RequestNormal<LoginAccountWithLinkBenderRequest, LoginAccountWithLinkBenderResponse>(T_SendData, Succ_Connection, Fail_Connection);

        m_running = true;
    }

    /// <summary>
    /// Uses the same access-value storage as AccountCreate but does not update the nickname.
    /// Failures show no message and play no sound; the handler only gets (false, type), so any
    /// feedback is left to the caller.
    /// </summary>
    void Succ_Connection(LoginAccountWithLinkBenderResponse result, LoginAccountWithLinkBenderRequest delivery)
    {
        if (MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false)
            return;

        m_running = false;

        if (result.ResultNumber == 0)
        {
            Public_Control.CSWorker.HttpGameRequster.SetUserAccessInfo(result.UserKey, result.UUID);

            MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UUID] = result.UUID;
            MainSystem.Instance.SaveLocal_String(ClientConsts.PlayerData.UUID.ToString(), MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UUID]);

            MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UserKey] = result.UserKey.ToString();
            MainSystem.Instance.SaveLocal_String(ClientConsts.PlayerData.UserKey.ToString(), MainSystem.Instance.PlayerData[ClientConsts.PlayerData.UserKey]);

            MainSystem.Instance.PlayerData[ClientConsts.PlayerData.SVKey] = result.ServiceSerial.ToString();
            MainSystem.Instance.SaveLocal_String(ClientConsts.PlayerData.SVKey.ToString(), MainSystem.Instance.PlayerData[ClientConsts.PlayerData.SVKey]);

            if (m_ResultHandler != null) { m_ResultHandler(true, delivery.BenderType); }
        }
        else
        {
            if (m_ResultHandler != null) { m_ResultHandler(false, delivery.BenderType); }
        }
    }

    /////////////////////////////////////////////////

    public void DeleteAccount()
    {
        if (m_running == true)
            return;

        ClearResultHandlers();
        // The loading overlay turns off when the server accepts the result or when the request
        // fails.
        UI_Public.Loading(true);

        DeleteAccountRequest T_SendData = new DeleteAccountRequest();

        // Failure goes through Fail_Connection_Delete, so the loading overlay is hidden before the
        // shared failure path runs.
        Public_Control.HttpGameRequster.RequestUser<DeleteAccountRequest, DeleteAccountResponse>(T_SendData, Succ_Connection, Fail_Connection_Delete);

        m_running = true;
    }

    private void Fail_Connection_Delete(HttpRequesterBase.ResponseState state, string message)
    {
        UI_Public.Loading(false);
        Fail_Connection(state, message);
    }

    void Succ_Connection(DeleteAccountResponse result, DeleteAccountRequest delivery)
    {
        if (MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false)
            return;

        m_running = false;

        UI_Public.Loading(false);

        if (result.ResultNumber == 0)
        {
            // On code 0, Save.DeleteAll runs first. Then the three access values are overwritten
            // with empty strings through SaveLocal_String, and the Update scene is loaded with
            // true as its second argument.
            Save.DeleteAll();

            MainSystem.Instance.SaveLocal_String(ClientConsts.PlayerData.UUID.ToString(), string.Empty);
            MainSystem.Instance.SaveLocal_String(ClientConsts.PlayerData.UserKey.ToString(), string.Empty);
            MainSystem.Instance.SaveLocal_String(ClientConsts.PlayerData.SVKey.ToString(), string.Empty);

            MainSystem.Instance.LoadScene(ClientConsts.Scene.Update, true);
        }
        else
        {
            // A rejected deletion shows the generic message and leaves stored data and the current
            // scene untouched.
            SoundSystem.PlaySE("SE_alert");

            UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
        }
    }

    /////////////////////////////////////////////////

    public void GetTicket(delegate_ResultHandler_Default a_ResultHandler)
    {
        if (m_running == true)
            return;

        ClearResultHandlers();
        m_ResultHandler_Default = a_ResultHandler;

        // Reuses the link-registration request with the type fixed and no token or ID. The reply
        // goes to a dedicated callback instead of the RegistAccount overload, because success here
        // starts a second request.
        RegistAccountWithLinkBenderRequest T_SendData = new RegistAccountWithLinkBenderRequest();

        T_SendData.BenderType = GlobalConsts.AcccountLinkBenderType.SYDEREX_LOGIN_TICKET;

        Public_Control.HttpGameRequster.RequestUser<RegistAccountWithLinkBenderRequest, RegistAccountWithLinkBenderResponse>(T_SendData, Succ_Connection_GetTicket, Fail_Connection);

        m_running = true;
    }

    /// <summary>
    /// Two-step flow: on code 0 or 309 a GetAccountLinkList request is sent, and its reply lands in
    /// the GetAccountLinkListResponse overload. That overload, not this method, calls
    /// m_ResultHandler_Default, which is still set because no clear runs in between. Any other code
    /// ends the flow with false.
    /// </summary>
    void Succ_Connection_GetTicket(RegistAccountWithLinkBenderResponse result, RegistAccountWithLinkBenderRequest delivery)
    {
        if (MainSystem.Instance.PublicResultConnect(delivery.PageName, result.ResultNumber) == false)
            return;

        m_running = false;

        switch (result.ResultNumber)
        {
            case 0:
            case 309:
                Debug.Log("Success! and GetAccountInfo");

				GetAccountLinkListRequest T_SendData = new GetAccountLinkListRequest();

				// Fail_Connection is the failure path here too, so a failed list request still
				// reports false to the handler passed to GetTicket.
				Public_Control.HttpGameRequster.RequestUser<GetAccountLinkListRequest, GetAccountLinkListResponse>(T_SendData, Succ_Connection, Fail_Connection);
                break;
            default:
                SoundSystem.PlaySE("SE_Alert");

                UI_Public.m_MsgBox.ShowMsgBox(MainSystem.Instance.StringDB[201]);
                if (m_ResultHandler_Default != null) { m_ResultHandler_Default(false); }
                break;
        }

    }

}
