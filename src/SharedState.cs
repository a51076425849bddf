internal sealed partial class SharedState
{
	/// <summary>
	/// These fields are static, so each value is shared across the process, and both start empty
	/// rather than null.
	/// </summary>
	public static string InputPattern = string.Empty;

	public static string OutputPattern = string.Empty;
}
