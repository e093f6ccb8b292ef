using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
}
