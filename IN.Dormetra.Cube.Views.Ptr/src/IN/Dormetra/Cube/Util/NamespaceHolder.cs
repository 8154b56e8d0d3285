namespace IN.Dormetra.Cube.Util
{
	// No type of in.dormetra.cube.util is bound; StoreHouseHeader.cs imports the namespace.
	internal static class NamespaceHolder
	{
	}
}
