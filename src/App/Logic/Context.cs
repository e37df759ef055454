using Alrato.Ff.Core;
using Alrato.Ff.Core.Entities;
using DataObjects.NET;

namespace Alrato.Ff.App.Logic
{
	/// <summary>
	/// What every controller works on: the open database, its session and the loaded company profile.
	/// </summary>
	public class Context
	{
		public static Context Current = new Context();

		public DataConnectionBase Connection { get; set; }

		public Session Session { get; set; }

		/// <summary>
		/// Null until a company profile is loaded.
		/// </summary>
		public CompanyProfile CompanyProfile { get; set; }
	}
}
