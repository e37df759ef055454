namespace Alrato.Common.BaseClasses
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// Event arguments that carry one value.
	/// </summary>
	public class EventArgs<T> : System.EventArgs
	{
		private readonly T data;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EventArgs(T data)
		{
			this.data = data;
		}

		public T Data
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return this.data; }
		}
	}
}
