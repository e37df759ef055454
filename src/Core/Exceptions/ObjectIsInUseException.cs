namespace Alrato.Ff.Core.Exceptions
{
	using System;
	using System.Runtime.CompilerServices;

	using DataObjects.NET;

	using Alrato.Ff.Localization;

	/// <summary>
	/// Thrown when an object cannot be removed because a blocking reference still points to it.
	/// </summary>
	[Serializable]
	public class ObjectIsInUseException : Exception
	{
		[NonSerialized]
		private readonly DataObject inUseObject;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ObjectIsInUseException(DataObject inUseObject)
			: base(string.Format(Strings.ObjectIsInUse, inUseObject))
		{
			this.inUseObject = inUseObject;
		}

		public DataObject InUseObject
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.inUseObject; }
		}
	}
}
