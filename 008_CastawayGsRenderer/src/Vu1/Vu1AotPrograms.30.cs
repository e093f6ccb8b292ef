namespace Castaway.GsRenderer.Vu1;

internal static partial class Vu1AotPrograms
{
}
