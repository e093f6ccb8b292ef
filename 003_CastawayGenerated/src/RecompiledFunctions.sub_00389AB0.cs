/*
 * Dereferences a0, adds 8 to the pointer it finds there, and passes that with the caller's
 * unchanged a1 to sub_0047C808. It then turns the result into a truth value: $2 becomes 1 when
 * sub_0047C808 returned nonzero and 0 otherwise.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 0x00389AB0
    /// </summary>
    public static unsafe void sub_00389AB0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for 0x389AB0, the routine returns with $2 untouched, so no
        // 0/1 value is produced.
        if (RuntimeDispatcher.CheckEntry(0x389AB0, ctx, ram)) return;

        {
            {
                // addiu $29, $29, -0x10
                (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
                // sd $31, 0x0($29)
                Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(0)), (*ctx).GetU64(31));
                // lw $4, 0x0($4)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(4))));
                // jal 0x47c808
                (*ctx).SetU64(31, 3709636u);
                // addiu $4, $4, 0x8
                (*ctx).SetS32(4, (*ctx).GetS32(4) + 8);
                // a1 is not changed here, so sub_0047C808 sees it as the caller set it, for
                // example 0x4E1DA8 when called from sub_00389938. Example: a word of 0x2000 at a0
                // gives a0 = 0x2008.
                sub_0047C808(ctx, ram);
                // ld $31, 0x0($29)
                (*ctx).SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(0)))));
                // sltu $2, $0, $2
                (*ctx).SetU64(2, (ulong)(((*ctx).GetU64(0) < (*ctx).GetU64(2)) ? 1 : 0));
                // addiu $29, $29, 0x10
                (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
                // jr $31
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                // sltu compares zero with the result as unsigned, so any nonzero value, even
                // 0xFFFFFFFF, gives 1, and zero gives 0. Only $31 was saved, in a 16-byte frame.
                return;
            }
        }
    }
}
