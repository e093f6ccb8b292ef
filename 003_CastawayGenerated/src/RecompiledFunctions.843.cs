using Castaway.Core;

namespace Castaway.Generated
{

    public static partial class RecompiledFunctions
    {

    }
}
