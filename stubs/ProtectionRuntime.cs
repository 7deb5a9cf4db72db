// Stand-in for the runtime of the code-protection tool that the original build injected and
// that can't be had. It lets RuntimeStub compile and run; it does nothing, decodes nothing and
// hides nothing.
namespace RuntimeSupport
{
	internal static class ProtectionRuntime
	{
		internal static void InitializeInstance(object instance)
		{
		}

		internal static void InitializeType()
		{
		}
	}
}
