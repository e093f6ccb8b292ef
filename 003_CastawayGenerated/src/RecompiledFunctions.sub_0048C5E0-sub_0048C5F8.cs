/*
 * Two entry routines which, unless the dispatcher's entry check returns true, put fixed values
 * into context registers and then pass control to another generated routine.
 */
using Castaway.Core;

namespace Castaway.Generated
{
	public static partial class RecompiledFunctions
	{
		public static unsafe void sub_0048C5E0(CpuContext* ctx, byte* ram)
		{
			if (RuntimeDispatcher.CheckEntry(0x0048C5E0u, ctx, ram)) return;
			(*ctx).SetS32(4, 4849664);
			(*ctx).SetS32(5, 5963776);
			(*ctx).SetS32(4, (*ctx).GetS32(4) + 27504);
			(*ctx).SetS32(5, (*ctx).GetS32(5) + 30576);
			sub_0035A948(ctx, ram);
		}

		public static unsafe void sub_0048C5F8(CpuContext* ctx, byte* ram)
		{
			if (RuntimeDispatcher.CheckEntry(0x0048C5F8u, ctx, ram)) return;
			(*ctx).SetS32(4, 4849664);
			(*ctx).SetS32(4, (*ctx).GetS32(4) + 27504);
			sub_0035A970(ctx, ram);
		}
	}
}
