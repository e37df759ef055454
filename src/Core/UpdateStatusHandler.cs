namespace Alrato.Ff.Core
{
	/// <summary>
	/// Receives the progress texts of a database connection (creating, upgrading, ...).
	/// </summary>
	public delegate void UpdateStatusHandler(string status);
}
