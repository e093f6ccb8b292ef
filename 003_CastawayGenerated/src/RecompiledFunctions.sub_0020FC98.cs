/*
 * Computes a signed 16-bit value for the object passed in register 4 and returns it in register 2.
 * There are two ways to get it: an indirect call through the object, or two lookups starting from
 * the object's pointer at 0xEC. On the call path it follows the result's 0x140 link and walks a
 * chain through 0x13C. A flag is set once any node's field 15, read through sub_00215868, is
 * nonzero, and field 41 is then read. The value is halved when the flag is set, and 0 comes back
 * when the call yields null.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0020FC98(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, the body is skipped and no registers
        // or stack are touched.
        if (RuntimeDispatcher.CheckEntry(0x0020FC98, ctx, ram)) return;
        // Reserves 80 bytes of stack: saved registers 16–19 take 16-byte slots at 0x10–0x40 and
        // the return address sits at offset 0, matching the restores at the end.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The signed halfword at 0x14 of the pointer stored at 0xE8 picks the path: nonzero takes
        // the indirect call, zero takes the sub_001D9E90/sub_0032BD70 lookup.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xE8u)));
        ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x14u)));
        bool branch_17 = true;
        // Register 19 is the halving flag; it starts at 0 and the final step only divides when it
        // is nonzero.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x50u)));
            // The halfword at 0x18 is a signed offset added to the object pointer to form the
            // first argument, and the word at 0x1C is the call target.
            ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x18u)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1Cu)));
            // Register 31 receives the address the callee hands back to OnReturn.
            ctx->SetU64(31, 0x0020FCD8u);
            ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(17) != ctx->GetU64(0))
            {
                // If the word at 0x140 is nonzero it becomes the start of the chain; otherwise the
                // call result itself is used.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x140u)));
                ctx->SetU64(16, ctx->GetU64(17) + ctx->GetU64(0));
                if (ctx->GetU64(2) != 0ul)
                    ctx->SetU64(16, ctx->GetU64(2));
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x140u)));
                }
                else
                {
                    do
                    {
                        // The flag is sticky: once register 19 is nonzero the field-15 read is
                        // skipped and register 18 is set to 1 again, so after the loop it is 1
                        // exactly when any visited node's field 15 read nonzero. Example: chain
                        // A→B→0 with A's field 15 at 0 and B's at 3 leaves the flag at 0 after A
                        // and at 1 after B.
                        bool branch_19 = ctx->GetU64(19) != ctx->GetU64(0);
                        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!branch_19)
                        {
                            ctx->SetS32(4, (int)(ctx->GetS32(16) + 0x84));
                            ctx->SetU64(31, 0x0020FD0Cu);
                            ctx->SetS32(5, (int)(15));
                            sub_00215868(ctx, ram);
                            ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
                            branch_19 = ctx->GetU64(3) != ctx->GetU64(0);
                        }
                        if (branch_19)
                            ctx->SetS32(18, (int)(1));
                        // The word at 0x13C links to the next node; a zero link ends the walk.
                        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x13Cu)));
                        ctx->SetU64(19, ctx->GetU64(18) + ctx->GetU64(0));
                    }
                    while (ctx->GetU64(16) != ctx->GetU64(0));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x140u)));
                }
                // Field 41 is read from the object at 0x140 of the call result, or from the call
                // result itself when that word is zero, after adding the 0x84 offset used for
                // every sub_00215868 lookup.
                ctx->SetS32(5, (int)(41));
                if (ctx->GetU64(4) == 0ul)
                    ctx->SetU64(4, ctx->GetU64(17));
                ctx->SetU64(31, 0x0020FD3Cu);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x84));
                sub_00215868(ctx, ram);
                ctx->SetS32(17, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
            }
            else
            {
                // A null call result returns 0 and bypasses the halving step.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                branch_17 = false;
            }
        }
        else
        {
            ctx->SetU64(31, 0x0020FD4Cu);
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xECu)));
            // The word at 0xEC goes to sub_001D9E90, whose result goes to sub_0032BD70; a zero
            // from the latter leaves register 17 and the flag at 0, so 0 is returned.
            sub_001D9E90(ctx, ram);
            ctx->SetU64(31, 0x0020FD54u);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0032BD70(ctx, ram);
            ctx->SetS32(16, (int)(ctx->GetS32(16) + 0x84));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(5, (int)(41));
                ctx->SetU64(31, 0x0020FD70u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00215868(ctx, ram);
                ctx->SetS32(17, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 0x0020FD80u);
                ctx->SetS32(5, (int)(15));
                sub_00215868(ctx, ram);
                ctx->SetS32(3, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2))));
                // Any nonzero field 15 sets the flag, because the sign-extended halfword is
                // compared unsigned against 0.
                ctx->SetU64(19, ctx->GetU64(0) < ctx->GetU64(3) ? 1u : 0u);
            }
        }
        if (branch_17)
        {
            // Adding the sign bit before the arithmetic shift makes the halving round toward zero:
            // 9 gives 4, and -7 gives (-7+1)>>1 = -3.
            ctx->SetS32(2, (int)((uint)ctx->GetU32(17) >> 31));
            if (ctx->GetU64(19) != ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
                ctx->SetS32(17, (int)(ctx->GetS32(2) >> 1));
            }
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        }
        // Restores the callee-saved registers and the return address from the slots written at
        // entry, then releases the 80 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
