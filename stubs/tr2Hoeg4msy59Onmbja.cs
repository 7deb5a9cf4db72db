// Stand-in for the runtime of the code-protection tool that the original build injected and
// that can't be had. It lets RuntimeStub compile and run; it does nothing, decodes nothing and
// hides nothing.
namespace RuntimeSupport
{
	internal static class tr2Hoeg4msy59Onmbja
	{
		internal static void QMqKcnXh3eBSOWTDd5(object instance)
		{
		}

		internal static void OWqvZvkAmQ6yrW76OF()
		{
		}
	}
}
