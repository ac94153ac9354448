[System.Serializable]
public enum MovementTransferOnJump : int {
	/// <summary>
	/// Four integer-backed options, zero to three, for carrying movement over on a jump.
	/// </summary>
	None = 0,
	InitTransfer = 1,
	PermaTransfer = 2,
	PermaLocked = 3,
}
