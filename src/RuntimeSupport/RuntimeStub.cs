/*
 * Routes type and instance setup to ProtectionRuntime through the constructors; NoInlining keeps
 * each as a separate method.
 */
using System.Runtime.CompilerServices;

namespace RuntimeSupport
{
	internal class RuntimeStub
	{
		private static bool enabled;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void Run()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RuntimeStub()
		{
			ProtectionRuntime.InitializeInstance(this);
		}

		/// <summary>
		/// Runs once, before the first instance is constructed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static RuntimeStub()
		{
			ProtectionRuntime.InitializeType();
		}
	}
}
