using System.Runtime.CompilerServices;

namespace RuntimeSupport
{
	internal class RuntimeStub
	{
		private static bool enabled;

		/// <summary>
		/// NoInlining keeps each member as its own call rather than letting the JIT fold it into
		/// callers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Run()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RuntimeStub()
		{
			tr2Hoeg4msy59Onmbja.QMqKcnXh3eBSOWTDd5(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static RuntimeStub()
		{
			// Runs once, before the first instance or static member is used.
			tr2Hoeg4msy59Onmbja.OWqvZvkAmQ6yrW76OF();
		}
	}
}
