/*
 * Adds 64 to register 29 and enters sub_002D7190, whose prologue subtracts 64 again, so that
 * body's frame starts at the stack pointer this method was entered with.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>EE 0x002D7188-0x002D7190 (2 instructions)</summary>
        public static void sub_002D7188(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x002D7188u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            sub_002D7190(ctx, ram);
        }
    }
}
