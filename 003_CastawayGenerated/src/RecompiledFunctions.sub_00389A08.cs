/*
 * Takes an object pointer in a0 and a flag word in a1, and stores the constant address 0x4E2750
 * into the object's word at +20. If the object's word at +12 is nonzero, sub_003A2478 is called on
 * that word with a1 = 3. If bit 0 of the flags is set, sub_003C0480 is called with the object. The
 * object and the flags sit in callee-saved $16 and $17, so both survive the first call, and the
 * 48-byte frame is removed before the return.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 0x00389A08
    /// </summary>
    public static unsafe void sub_00389A08(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for 0x389A08, the routine returns before the +20 store.
        if (RuntimeDispatcher.CheckEntry(0x389A08, ctx, ram)) return;

        {
            {
                // addiu $29, $29, -0x30
                (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
                // lui $2, 0x4e
                (*ctx).SetS32(2, 5111808);
                // sq $16, 0x20($29)
                Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(32)), (*ctx).GetVec(16));
                // addiu $2, $2, 0x2750
                (*ctx).SetS32(2, (*ctx).GetS32(2) + 10064);
                // sq $17, 0x10($29)
                Ps2Memory.Write128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(16)), (*ctx).GetVec(17));
                // daddu $16, $4, $0
                (*ctx).SetU64(16, unchecked((*ctx).GetU64(4) + (*ctx).GetU64(0)));
                // sd $31, 0x0($29)
                Ps2Memory.Write64(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(0)), (*ctx).GetU64(31));
                // sw $2, 0x14($16)
                Ps2Memory.Write32(ctx, ram, unchecked((*ctx).GetU32(16)) + (uint)((int)(20)), (*ctx).GetU32(2));
                // lw $4, 0xc($16)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, unchecked((*ctx).GetU32(16)) + (uint)((int)(12))));
                // beq $4, $0
                bool noChild = unchecked((*ctx).GetU64(4)) == unchecked((*ctx).GetU64(0));
                // daddu $17, $5, $0
                (*ctx).SetU64(17, unchecked((*ctx).GetU64(5) + (*ctx).GetU64(0)));
                // $4 is tested before $17 takes a1 because that move is the delay slot. A zero
                // word at +12 skips sub_003A2478, so a zero value is never passed to it from here.
                if (!noChild)
                {
                    // jal 0x3a2478
                    (*ctx).SetU64(31, 3709500u);
                    // ori $5, $0, 0x3
                    (*ctx).SetS32(5, ((int)((ulong)(0) | (ulong)(uint)(3))));
                    // a0 is the word read from +12, and a1 is 3.
                    sub_003A2478(ctx, ram);
                }
                // andi $2, $17, 0x1
                (*ctx).SetU64(2, (*ctx).GetU64(17) & (ulong)(uint)(1ul));
                // beq $2, $0
                if (unchecked((*ctx).GetU64(2)) == unchecked((*ctx).GetU64(0)))
                {
                    // lq $16, 0x20($29)
                    (*ctx).SetVec(16, unchecked(Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(32)))));
                }
                else
                {
                    // jal 0x3c0480
                    (*ctx).SetU64(31, 3709520u);
                    // daddu $4, $16, $0
                    (*ctx).SetU64(4, unchecked((*ctx).GetU64(16) + (*ctx).GetU64(0)));
                    // Example: flags of 0x1 or 0x3 reach this call with a0 = the object, while 0x2
                    // skips it. $16 is reloaded from the frame after the test on both branches.
                    sub_003C0480(ctx, ram);
                    // lq $16, 0x20($29)
                    (*ctx).SetVec(16, unchecked(Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(32)))));
                }
                // lq $17, 0x10($29)
                (*ctx).SetVec(17, unchecked(Ps2Memory.Read128(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(16)))));
                // ld $31, 0x0($29)
                (*ctx).SetU64(31, unchecked(Ps2Memory.Read64(ctx, ram, unchecked((*ctx).GetU32(29)) + (uint)((int)(0)))));
                // addiu $29, $29, 0x30
                (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
                // jr $31
                RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
                // $17 and $31 are restored and $29 rises by 48 before OnReturn.
                return;
            }
        }
    }
}
