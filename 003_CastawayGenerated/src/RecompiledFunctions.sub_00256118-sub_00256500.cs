/*
 * Implements small routines over an emulated MIPS-style register file (CpuContext, with registers
 * 0–31 and 128-bit vector views) and a flat RAM buffer accessed through Ps2Memory. Following the
 * MIPS calling convention, arguments arrive in registers 4–8 and results leave in register 2.
 * Register 29 is the stack pointer and register 31 the return address. Register 0 is the zero
 * register, so "x + r0" is a plain move. Each method first asks RuntimeDispatcher.CheckEntry
 * whether to skip its body, and hands register 31 to RuntimeDispatcher.OnReturn when it finishes.
 * The routines form three groups: searches over binary-tree nodes with child words at offsets 0
 * and 4 and a key at 16; tiny helpers that store through a pointer and return it; and wrappers
 * that build a three-word block on the stack, call a worker, then call sub_001DF498 on that block
 * with 2.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Tree search: register 5 points at a structure whose root pointer is the word at +12 and
    /// whose end position is r5+4, and register 6 points at a 32-bit search key. The chosen node
    /// address is written to the word at register 4, and register 4 is returned in register 2.
    /// </summary>
    public static void sub_00256118(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00256118, ctx, ram)) return;
        // Root pointer. Zero means an empty tree, in which case the end position r5+4 is stored.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
        bool isEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 5 now holds the end position and doubles as the running candidate, so if no
        // node qualifies the end position is what gets stored.
        ctx->SetS32(5, ctx->GetS32(5) + 4);
        if (!isEmpty)
        {
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
            while (true)
            {
                // Signed 64-bit compare of the sign-extended 32-bit keys. The result is 1 when the
                // node key at +16 is less than the search key.
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(6) ? 1UL : 0UL);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    // Node key smaller: descend to the child at offset 0 without recording this
                    // node.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                }
                else
                {
                    // Node key not smaller: record this node as the candidate and descend to the
                    // child at offset 4. Example: searching 7 through keys 10, then 5, then no
                    // child records 10, steps past 5 via offset 0, and ends with 10 as the result.
                    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                }
                // A zero child pointer ends the descent, so the key at +16 is only read from a
                // nonzero node.
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
            }
        }
        // Store the last recorded candidate, or the end position, into the output word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Loads the pointer held in the word at register 4 and returns that pointer plus 16, the node
    /// field at the same offset the tree searches read keys from.
    /// </summary>
    public static void sub_00256158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00256158, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, ctx->GetS32(2) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Calls sub_0011C6B8 with registers 4 and 5 passed through, register 6 replaced by a pointer
    /// to a stack copy of the word it pointed to, and register 8 cleared. It returns the original
    /// register 4 whatever the callee produced.
    /// </summary>
    public static void sub_00256168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00256168, ctx, ram)) return;
        // The 48-byte frame holds the word copy at sp+0, the return address at sp+16 and all 128
        // bits of register 16 at sp+32; the saved values are restored before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        // The return address is set to the point just after the call, so the callee's OnReturn
        // resumes here. The caller's own value was saved at sp+16 beforehand.
        ctx->SetU64(31, 0x0025618C);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
        sub_0011C6B8(ctx, ram);
        // The original register 4 survives the call because it was parked in register 16, which is
        // callee-saved.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Stores register 5 into the word at register 4 and returns register 4.
    /// </summary>
    public static void sub_002561C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002561C0, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Replaces the word at register 5 with the result of sub_0046BDF8 applied to it, and stores
    /// the old value into the word at register 4, which is returned. Example: if *r5 is 0x100 and
    /// the callee yields 0x120, *r5 becomes 0x120 and *r4 becomes 0x100.
    /// </summary>
    public static void sub_002561D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002561D0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Registers 16 and 17 keep the two pointers across the call. Both were saved at sp+48 and
        // sp+32 before being overwritten.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002561F8);
        // The old value is parked at sp+0 because registers 2 and 3 are not preserved by the
        // callee; it is reloaded into register 3 after the call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
        sub_0046BDF8(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0));
        // The new value is written back first, then the old value goes to the output. If both
        // pointers name the same word, that word ends up holding the old value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Same computation as sub_00256158: returns the pointer stored at register 4 plus 16.
    /// </summary>
    public static void sub_00256220(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00256220, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(2, ctx->GetS32(2) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Builds a three-word block on the stack and calls sub_001DF280 with sp+16 in register 4, the
    /// block in register 5, the original register 5 in register 6, and the sign-extended low 16
    /// bits of register 7. It then calls sub_001DF498 with the block and 2, and returns the result
    /// of sub_001DF280.
    /// </summary>
    public static void sub_00256230(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00256230, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        // The first block word is 4980736 plus a per-method offset: -13304 here, and -13344 and
        // -13384 in the two siblings below.
        ctx->SetS32(2, 4980736);
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
        ctx->SetS32(2, ctx->GetS32(2) + -13304);
        // Shifting left and then arithmetically right by 16 sign-extends the low half-word:
        // 0x0001FFFF becomes -1, and 0x00007FFF stays 32767.
        ctx->SetS32(7, (int)(ctx->GetU32(7) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        // Block layout at sp: word 0 is the constant, word 4 the original register 4, and word 8
        // the original register 6. The area from sp+16 up to the saved return address at sp+32
        // goes to the callee in register 4.
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
        ctx->SetS32(7, ctx->GetS32(7) >> 16);
        ctx->SetU64(31, 0x0025626C);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
        sub_001DF280(ctx, ram);
        // The first call's result is held in callee-saved register 16, so the second call cannot
        // overwrite it.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0025627C);
        // sub_001DF498 receives the same block address, with 2 as its second argument.
        ctx->SetS32(5, 2);
        sub_001DF498(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Identical to sub_00256230 except that the constant offset is -13344.
    /// </summary>
    public static void sub_00256290(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00256290, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(2, 4980736);
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
        ctx->SetS32(2, ctx->GetS32(2) + -13344);
        ctx->SetS32(7, (int)(ctx->GetU32(7) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
        ctx->SetS32(7, ctx->GetS32(7) >> 16);
        ctx->SetU64(31, 0x002562CC);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
        sub_001DF280(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002562DC);
        ctx->SetS32(5, 2);
        sub_001DF498(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Identical to sub_00256230 except that the constant offset is -13384.
    /// </summary>
    public static void sub_002562F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002562F0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(2, 4980736);
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
        ctx->SetS32(2, ctx->GetS32(2) + -13384);
        ctx->SetS32(7, (int)(ctx->GetU32(7) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
        ctx->SetS32(7, ctx->GetS32(7) >> 16);
        ctx->SetU64(31, 0x0025632C);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
        sub_001DF280(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0025633C);
        ctx->SetS32(5, 2);
        sub_001DF498(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Same block-and-cleanup pattern as sub_00256230, but it calls sub_001DF118 with one more
    /// argument. Registers 6 and 7 receive the original registers 8 and 5, and register 8 receives
    /// the sign-extended low 16 bits of the original register 7.
    /// </summary>
    public static void sub_00256350(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00256350, ctx, ram)) return;
        // The original register 6 is set aside in register 3 before register 6 is reused, and
        // later becomes word 8 of the block.
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
        ctx->SetS32(2, 4980736);
        // Register 8 is overwritten only after its old value has been copied into register 6, so
        // this argument shuffle depends on its order.
        ctx->SetS32(8, (int)(ctx->GetU32(7) << 16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -13344);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(8, ctx->GetS32(8) >> 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
        ctx->SetU64(31, 0x00256390);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
        sub_001DF118(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002563A0);
        ctx->SetS32(5, 2);
        sub_001DF498(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Identical to sub_00256350 apart from the constant offset -13384.
    /// </summary>
    public static void sub_002563B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002563B8, ctx, ram)) return;
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
        ctx->SetS32(2, 4980736);
        ctx->SetS32(8, (int)(ctx->GetU32(7) << 16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(4));
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -13384);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(8, ctx->GetS32(8) >> 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
        ctx->SetU64(31, 0x002563F8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
        sub_001DF118(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00256408);
        ctx->SetS32(5, 2);
        sub_001DF498(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Calls sub_001DF350 with the buffer at sp+16 and a block holding the constant (offset
    /// -13424), the original register 4 and the original register 6. Register 6 carries the
    /// original register 5, register 8 carries the original register 6, and register 7 passes
    /// through untouched. It then calls sub_001DF498 on the block with 2.
    /// </summary>
    public static void sub_00256420(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00256420, ctx, ram)) return;
        ctx->SetU64(8, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(2, 4980736);
        // A 48-byte frame is enough because only the return address, at sp+32, is saved.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -13424);
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
        ctx->SetU64(31, 0x00256454);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(8));
        sub_001DF350(ctx, ram);
        // Register 16 is neither saved nor used here, so register 2 on return is whatever
        // sub_001DF498 leaves.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00256460);
        ctx->SetS32(5, 2);
        sub_001DF498(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Like sub_00256420 with the same constant, but the block holds the original registers 4 and
    /// 5, register 7 also carries the original register 5, and register 6 passes through unchanged.
    /// It calls sub_001B7F08 and keeps that result in register 16 across sub_001DF498 to return it.
    /// </summary>
    public static void sub_00256470(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00256470, ctx, ram)) return;
        ctx->SetS32(2, 4980736);
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(2) + -13424);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
        ctx->SetU64(31, 0x002564A4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(7));
        sub_001B7F08(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 0x002564B4);
        ctx->SetS32(5, 2);
        sub_001DF498(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Returns 1 in register 2 when the word at register 4 equals the word at register 4 plus 4,
    /// else 0.
    /// </summary>
    public static void sub_002564C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002564C8, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetU64(2, ctx->GetU64(2) ^ ctx->GetU64(3));
        // XOR is zero only for equal values, and the unsigned "less than 1" test detects zero.
        // Example: 5 and 5 give 1; 5 and 6 give 0.
        ctx->SetU64(2, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    public static void sub_002564E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002564E0, ctx, ram)) return;
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Copies the word at register 5 into the word at register 4 and returns register 4.
    /// </summary>
    public static void sub_002564F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002564F0, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }

    /// <summary>
    /// Exact-match lookup in the same tree shape as sub_00256118. The same descent finds the
    /// candidate whose key is not less than the search key, and that candidate is accepted only if
    /// the search key is also not less than its key, which forces equality. Otherwise the end
    /// position r5+4 is stored. The result goes to the word at register 4, which is returned.
    /// </summary>
    public static void sub_00256500(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00256500, ctx, ram)) return;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
        bool isEmpty = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 7 starts as the end position and serves as the running candidate; register 5
        // itself is left unchanged until after the loop.
        ctx->SetS32(7, ctx->GetS32(5) + 4);
        if (!isEmpty)
        {
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
            while (true)
            {
                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(8) ? 1UL : 0UL);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                }
                else
                {
                    ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
                }
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
            }
        }
        ctx->SetS32(5, ctx->GetS32(5) + 4);
        // No candidate was recorded, which includes the empty-tree case, so the end position is
        // stored.
        if (ctx->GetU64(7) == ctx->GetU64(5))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
        }
        else
        {
            // The search key is reloaded from register 6 rather than reused from register 8,
            // because register 8 was never loaded when the tree was empty.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 16));
            // Example: when searching for 7 with a candidate key of 10, 7 < 10 holds, so the end
            // position is stored. With a candidate key of 7 the test fails and the candidate is
            // stored.
            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(5));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(7));
            }
        }
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
