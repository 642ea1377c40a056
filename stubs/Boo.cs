// Stand-in for the Boo runtime (Boo.Lang.dll): ManejadorEscenaIntermedia only names the
// namespace Boo.Lang.Runtime in a using, and no package serves Boo, so the namespace holds
// one empty class for that using to find.
namespace Boo.Lang.Runtime
{
	public static class RuntimeServices { }
}
