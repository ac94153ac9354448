[System.Serializable]
public enum ConstraintAxis : int {
	/// <summary>
	/// Names the three axes X, Y and Z as integer-backed enum values.
	/// </summary>
	X = 0,
	Y = 1,
	Z = 2,
}
