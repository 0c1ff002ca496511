// The game's result code of GetFriendUserList (missing from the sources), written from its one
// caller, ajax_FriendList: the server's ResultNumber 0 is success.
public enum e_Result_FriendUserList
{
	Success = 0,
}
