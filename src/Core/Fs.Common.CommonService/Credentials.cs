namespace Fs.Common.CommonService
{
	/// <summary>
	/// The sign-in of one user of the database.
	/// </summary>
	public class Credentials
	{
	}
}
