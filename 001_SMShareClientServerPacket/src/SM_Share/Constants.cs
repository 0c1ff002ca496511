namespace SM_Share.Constants
{
	/// <summary>
	/// The encript type that a packet header names; each value matches a type registered in
	/// SMPacketEncripterStore.
	/// </summary>
	public enum EncryptionTypes : byte
	{
		NONE = SMPacketEncripterStore.FOMPacketEncriptTypes.NONE,
		XOR8 = SMPacketEncripterStore.FOMPacketEncriptTypes.DEFAULT_XOR,
	}

	/// <summary>
	/// The ResultNumber of a response: 0 is success, the rest are the error numbers of
	/// TalraDor.ErrorNumbers.
	/// </summary>
	public enum ResultCodes : short
	{
		Success = 0,
		InvalidRequest = TalraDor.ErrorNumbers.INVALID_INPUT_PARAMMETER,
	}
}
