/*
 * Recompiled PS2 MIPS routines that run on a shared CpuContext and guest RAM, using register 29 as
 * the stack pointer, 31 as the return address, 4 to 11 for arguments and 2 for the result.
 * sub_003C6858 builds three string buffers on its stack. One holds a caller-supplied string, and
 * sub_003C6A18 extracts the text after that string's last '.' into a second buffer. A copy of that
 * extension goes to sub_003C6518, which returns a function pointer, and that function is called
 * indirectly with the original arguments. Each routine saves its callee-saved registers in a stack
 * frame and restores them before handing control back through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // func_003C6858 @ 3958872
    public static void sub_003C6858(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the whole body is skipped, including the
        // prologue, so no frame is pushed.
        if (RuntimeDispatcher.CheckEntry(3958872u, ctx, ram)) return;
        // Opens a 992-byte frame: registers 16 to 23 and 30 are saved as 128-bit values at offsets
        // 848 to 976, and the return address at 832.
        ctx->SetS32(29, ctx->GetS32(29) + -992);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 944u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 928u, ctx->GetVec(19));
        // The incoming arguments are moved into callee-saved registers so they survive the nested
        // calls: 18 takes a0, 23 takes a1, 20 and 21 take a2 and a3, 19 takes register 8, 22 takes
        // register 9 and 30 takes register 10.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 912u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 896u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 880u, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 864u, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 848u, ctx->GetVec(30));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 976u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 960u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 832u, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
        // The indirect call below runs only when the word at a0+20 is zero.
        bool branchCond_2a4360 = !((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(30, ctx->GetU64(10) + ctx->GetU64(0));
        if (!(branchCond_2a4360))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetS32(5, unchecked((int)2147483648u));
            // From the object whose pointer sits at *a0, a signed halfword at +48 is added to a0
            // to form the callee's a0, and the word at +52 is the target; a1 is 0x80000000.
            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 48u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 52u));
            var funcPtr_2a4410 = ctx->GetU32(2);
            // Guest address of the instruction after the call (3958872 + 104), set the way a MIPS
            // jalr would set it.
            ctx->SetU64(31,3958976u);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(funcPtr_2a4410, ctx, ram);
        }
        // Register 16 starts at 0, so if sub_003DA298 reports zero the routine returns 0 without
        // building any buffers.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31,3958996u);
        // sub_003DA298 gets a0, the original a3 and a pointer to the flag word at sp+816, which
        // the success path reads.
        ctx->SetS32(6, ctx->GetS32(29) + 816);
        sub_003DA298(ctx, ram);
        bool branchCond_2a433c = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        if (!(branchCond_2a433c))
        {
            ctx->SetS32(2, unchecked((int)2147483648u));
            // The comparison is on the full 64 bits, so it matches only when register 8 held the
            // sign-extended 0x80000000; in that case the word at a0+16 replaces it.
            if ((ctx->GetU64(19) == ctx->GetU64(2)))
            {
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 816u));
            ctx->SetS32(3, -5);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // sp|8 gives sp+8 whenever bit 3 of sp is clear; the same header-plus-260-byte layout
            // is used for the buffers at sp+272 and sp+544.
            ctx->SetU64(5, ctx->GetU64(29) | 8u);
            // Masking with -5 clears only the bit of value 4, for example 0x0F becomes 0x0B, and
            // the result is stored back to sp+816.
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            ctx->SetS32(6, 260);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 816u, ctx->GetU32(2));
            ctx->SetU64(31,3959052u);
            ctx->SetS32(7, 1);
            sub_003DA328(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31,3959064u);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            // The first buffer at sp receives the original a2 string.
            sub_003DA360(ctx, ram);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 816u));
            ctx->SetS32(4, ctx->GetS32(29) + 544);
            ctx->SetS32(5, ctx->GetS32(29) + 552);
            ctx->SetS32(6, 260);
            ctx->SetU64(31,3959088u);
            ctx->SetS32(7, 1);
            sub_003DA328(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31,3959100u);
            ctx->SetS32(5, ctx->GetS32(29) + 544);
            // Writes the extension of the string in the sp buffer into the buffer at sp+544.
            sub_003C6A18(ctx, ram);
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 544u));
            ctx->SetS32(4, ctx->GetS32(29) + 272);
            ctx->SetS32(5, ctx->GetS32(29) + 280);
            ctx->SetS32(6, 260);
            ctx->SetU64(31,3959124u);
            ctx->SetS32(7, 1);
            sub_003DA328(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 272);
            ctx->SetU64(31,3959136u);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003DA360(ctx, ram);
            ctx->SetS32(4, ctx->GetS32(29) + 544);
            ctx->SetU64(31,3959148u);
            ctx->SetS32(5, 2);
            // Each buffer gets sub_003DA338 with 2 right after its last use: sp+544 here, sp+272
            // after sub_003C6518, and sp at the end.
            sub_003DA338(ctx, ram);
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 272u));
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31,3959172u);
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            // Arguments are the object, the resolved register 19 value, the masked flags, the
            // original register 9 and, in register 8, the extension text copied into sp+272; the
            // returned v0 is kept in 16 as a call target.
            sub_003C6518(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(29) + 272);
            ctx->SetU64(31,3959188u);
            ctx->SetS32(5, 2);
            sub_003DA338(ctx, ram);
            // The output word at the original a1 is zeroed before the call and then overwritten
            // with its result.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), 0);
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(30) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
            var funcPtr_2a4550 = ctx->GetU32(16);
            ctx->SetU64(31,3959220u);
            ctx->SetU64(8, ctx->GetU64(22) + ctx->GetU64(0));
            // The returned function is called with a0 = 0, followed by the original a2, a3,
            // register 8 value (or its replacement), register 9 and register 10.
            RuntimeDispatcher.CallIndirect(funcPtr_2a4550, ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(2));
            // The unsigned 0 < v0 test turns the stored result into 1 when it is nonzero and 0
            // otherwise, and that flag becomes this routine's return value.
            ctx->SetU64(16, (((ctx->GetU64(0) < ctx->GetU64(2)) ? 1UL : 0UL)));
            ctx->SetU64(31,3959240u);
            ctx->SetS32(5, 2);
            sub_003DA338(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        // Restores every saved register and the return address, pops the 992-byte frame and
        // returns to the caller's address in 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 960u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 976u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 944u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 928u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 912u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 896u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 880u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 864u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 848u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 832u));
        ctx->SetS32(29, ctx->GetS32(29) + 992);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // func_003C6A18 @ 3959320
    public static void sub_003C6A18(CpuContext* ctx, byte* ram)
    {
        // a0 points at a word holding a string pointer, and a1 at a pair whose first word is the
        // destination buffer and whose second is its capacity.
        if (RuntimeDispatcher.CheckEntry(3959320u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // Register 18 holds 46, the ASCII '.', for the first backward scan.
        ctx->SetS32(18, 46);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31,3959364u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // The value in v0 is used as the number of bytes to scan, from index v0-1 down to 0.
        sub_0047CA6C(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, ctx->GetS32(2) + -1);
        // If v0 is 0, the starting index is -1, the loop is skipped and the index falls to -1.
        bool branchCond_2a4598 = ((long)ctx->GetS64(4) < (long)0);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        bool found_2a45b4 = false;
        if (!(branchCond_2a4598))
        {
            do
            {
                // Bytes are sign-extended before the compare, which is harmless for the two ASCII
                // targets.
                ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                if ((ctx->GetU64(2) == ctx->GetU64(18)))
                {
                    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
                    found_2a45b4 = true;
                    break;
                }
                ctx->SetS32(4, ctx->GetS32(4) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + -1);
            } while (!(((long)ctx->GetS64(4) < (long)0)));
        }
        if (!found_2a45b4)
        {
            // -1 marks that no '.' was found.
            ctx->SetS32(18, -1);
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(31,3959424u);
        // Register 19 holds 92, the ASCII backslash, for a second identical scan whose index ends
        // in register 3.
        ctx->SetS32(19, 92);
        sub_0047CA6C(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, ctx->GetS32(2) + -1);
        bool branchCond_2a45e0 = ((long)ctx->GetS64(4) < (long)0);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
        bool found_2a45fc = false;
        if (!(branchCond_2a45e0))
        {
            do
            {
                ctx->SetS32(2, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                if ((ctx->GetU64(2) == ctx->GetU64(19)))
                {
                    ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                    found_2a45fc = true;
                    break;
                }
                ctx->SetS32(4, ctx->GetS32(4) + -1);
                ctx->SetS32(3, ctx->GetS32(3) + -1);
            } while (!(((long)ctx->GetS64(4) < (long)0)));
        }
        if (!found_2a45fc)
        {
            ctx->SetS32(3, -1);
        }
        ctx->SetS32(2, -1);
        bool branchCond_2a4620 = (ctx->GetU64(18) == ctx->GetU64(2));
        ctx->SetU64(2, (((((long)ctx->GetS64(18) < (long)ctx->GetS64(3))) ? 1UL : 0UL)));
        // Text is copied only when a '.' exists at or after the last backslash: for "a\b.txt" the
        // dot is at 3 and the backslash at 1, giving "txt", while "a.b\c" has its dot at 1 and
        // backslash at 3, giving an empty result.
        if (!branchCond_2a4620 && (ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetS32(2, ctx->GetS32(18) + 1);
            // Points just past the dot, so the extension excludes it.
            ctx->SetS32(16, ctx->GetS32(3) + ctx->GetS32(2));
            bool branchCond_2a4658 = !((ctx->GetU64(16) == ctx->GetU64(0)));
            ctx->SetS32(2, 4849664);
            if (!(branchCond_2a4658))
            {
                // If that pointer computes to zero, a pointer read from guest address 4849664 -
                // 804 is used instead.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966492u));
            }
            ctx->SetU64(31,3959528u);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_0047CA6C(ctx, ram);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(3, ctx->GetS32(2) + 1);
            // Needs room for the extension's length plus one byte.
            ctx->SetU64(2, (((((long)ctx->GetS64(6) < (long)ctx->GetS64(3))) ? 1UL : 0UL)));
            bool branchCond_2a4668 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            if (!(branchCond_2a4668))
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31,3959560u);
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                // When it fits, length+1 bytes are copied.
                sub_00463750(ctx, ram);
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31,3959580u);
                // Otherwise capacity-1 bytes are copied and a zero is written at
                // buffer[capacity-1], truncating the text.
                ctx->SetS32(6, ctx->GetS32(6) + -1);
                sub_00463750(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(2) + 4294967295u, (byte)ctx->GetU32(0));
            }
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            // No usable extension: the destination becomes an empty string.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(0));
        }
        // Restores registers 16 to 19 and the return address, then pops the 80-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
