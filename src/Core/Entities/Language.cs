namespace Alrato.Ff.Core.Entities
{
	using System.Runtime.CompilerServices;

	using DataObjects.NET;
	using DataObjects.NET.Attributes;

	/// <summary>
	/// A language documents can be printed in.
	/// </summary>
	public abstract class Language : DataObject
	{
		public abstract Culture Culture { get; }

		/// <summary>
		/// Gets the name of the language in the current culture, e.g. "Engelska".
		/// </summary>
		[Translatable]
		[Length(255)]
		public abstract string Name { get; }

		/// <summary>
		/// Creates the language; <paramref name="names"/> holds culture and name pairs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected virtual void OnCreate(Culture culture, object[] names)
		{
			this.SetProtectedProperty("Culture", culture);
			for (int i = 0; i + 1 < names.Length; i += 2)
				this.SetProperty("Name", (Culture)names[i], (string)names[i + 1]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string ToString()
		{
			return this.Name;
		}
	}
}
