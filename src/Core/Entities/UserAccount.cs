namespace Alrato.Ff.Core.Entities
{
	using DataObjects.NET.Security;

	/// <summary>
	/// A user of the database.
	/// </summary>
	public abstract class UserAccount : User
	{
	}
}
