/*
 * Two routines work on a shared emulated CPU context and RAM image, each taking an object address
 * in register 4 and keeping it in a saved register across every callee call. sub_001E9440
 * dismantles the object: it handles the structure at offset 92 (its 48-byte element array and a
 * range of 28-byte entries), then a global word at 1424 past one base, then the structure at
 * offset 4, zeroing each pointer once it has been passed on. It also zeroes the global word at
 * 9324 past a second base, and sub_001E95E0 does nothing but save and restore registers while that
 * word is zero. When the word is nonzero, sub_001E95E0 bumps a counter, queries sub_0024A008 and
 * may trim and refresh the offset-92 structure, then always calls sub_001EB028. Both build a stack
 * frame through register 29 and leave through RuntimeDispatcher.OnReturn using the return address
 * restored into register 31.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_001E9440(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this entry address the whole body is skipped, including
        // the frame setup, so no register is saved or restored on that path.
        if (RuntimeDispatcher.CheckEntry(0x001E9440u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        // Register 18 keeps the object address for the whole routine, because register 4 is reused
        // as the argument for each call.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        // Register 19 is a base for the global word at offset 1424, used after the offset-92
        // cleanup. The same base and offset are read in sub_001E95E0.
        ctx->SetS32(19, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        // Register 17 holds the structure pointer stored at object offset 92. When it is zero, the
        // whole first block is skipped and only the offset-1424 and offset-4 handling runs.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 92u));
        bool c_001e94a8_0 = ctx->GetU64(17) == ctx->GetU64(0);
        ctx->SetS32(20, 4784128);
        if (!c_001e94a8_0)
        {
            // The structure's first word is zeroed before any callee sees it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
            // Each value written to register 31 before a call is the return address that the
            // callee hands back to RuntimeDispatcher.OnReturn.
            ctx->SetU64(31, 2004092UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00245180(ctx, ram);
            // A zero result from the first sub_00245180 call skips all of the inner field cleanup
            // and goes straight to reloading the offset-92 pointer into register 16.
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 92u));
            }
            else
            {
                ctx->SetU64(31, 2004108UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00245180(ctx, ram);
                // Field +8 of the structure, when nonzero, has its own +8 word passed as the
                // second argument to sub_0040DD78. The first argument is a base plus 18472 and the
                // third is 1, and the field is zeroed afterwards.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8u));
                bool c_001e94dc_0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, 5767168);
                if (!c_001e94dc_0)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8u));
                    ctx->SetS32(4, ctx->GetS32(4) + 18472);
                    ctx->SetU64(31, 2004136UL);
                    ctx->SetS32(6, 1);
                    sub_0040DD78(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(0));
                }
                // Field +12 points at an array of 48-byte elements. The element count is stored 16
                // bytes before the array, which is why 4294967280u (-16 wrapped) is added.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                bool c_001e9510_0 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(2, 48);
                if (!c_001e9510_0)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4294967280u));
                    // Register 16 becomes the end of the array, start + count*48. For example, a
                    // count of 3 at start 0x1000 gives an end of 0x1090, and a count of zero makes
                    // the end equal the start, so the loop is skipped.
                    long c_001e951c_0 = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)(int)c_001e951c_0;
                    ctx->HI = (ulong)(int)(c_001e951c_0 >> 32);
                    ctx->SetS32(4, (int)c_001e951c_0);
                    ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(5));
                    if (ctx->GetU64(5) == ctx->GetU64(16))
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    }
                    else
                    {
                        // Walks backwards from the last element (end - 48), calling sub_00245860
                        // with a second argument of 0 on each one. The loop stops after the
                        // element equal to the start reread from +12, so with count 3 it visits
                        // start+96, start+48 and start.
                        ctx->SetS32(16, ctx->GetS32(16) + -48);
                        bool c_001e95c0_0;
                        do
                        {
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 2004188UL);
                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                            sub_00245860(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                            c_001e95c0_0 = ctx->GetU64(2) == ctx->GetU64(16);
                            ctx->SetS32(16, ctx->GetS32(16) + -48);
                        }
                        while (!(c_001e95c0_0));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                    }
                    ctx->SetU64(31, 2004212UL);
                    // The pointer passed is 16 bytes before the array, the address of the count
                    // header rather than of the first element.
                    ctx->SetS32(4, ctx->GetS32(4) + -16);
                    sub_003C0540(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
                }
                // Fields +12 and +16 are left zero on every path through this block, and register
                // 16 is reloaded from object offset 92 for the step below.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(0));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 92u));
            }
            // Whether or not the offset-92 pointer is now zero, object offset 92 ends up zero.
            if (ctx->GetU64(16) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 92u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 2004240UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00244E88(ctx, ram);
                // Words +32 and +36 of this structure are read as a begin/end pair of addresses.
                // The loop below only advances register 3 in 28-byte steps until it is no longer
                // below the end, and it touches no memory.
                ctx->SetS32(4, ctx->GetS32(16) + 32);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32u));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                }
                else
                {
                    ctx->SetS32(3, ctx->GetS32(3) + 28);
                    bool c_001e9660_0;
                    do
                    {
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(5) ? 1 : 0));
                        c_001e9660_0 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(3, ctx->GetS32(3) + 28);
                    }
                    while (!(c_001e9660_0));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                }
                // The begin word at +32 is passed to sub_003C0540 only when it is nonzero. The
                // structure itself then goes to sub_003C0480.
                if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 2004316UL);
                    sub_003C0540(ctx, ram);
                }
                ctx->SetU64(31, 2004324UL);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003C0480(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 92u, ctx->GetU32(0));
            }
        }
        // The global word at base plus 1424 is passed to sub_001A34E0 when nonzero. If it is still
        // nonzero after that call, it also goes to sub_001DB5A8 with 3 as the second argument, and
        // the word ends up zero either way.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1424u));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        }
        else
        {
            ctx->SetU64(31, 2004348UL);
            sub_001A34E0(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1424u));
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 1424u, ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 2004368UL);
                ctx->SetS32(5, 3);
                sub_001DB5A8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 1424u, ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
        }
        // Object offset 4 holds a second structure pointer. Its first word is zeroed, and the
        // pointer is passed first to sub_001DB4C0 and then to sub_003C0480 before the offset is
        // cleared.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // The global word at 9324 past the register-20 base is cleared on both branches.
            // sub_001E95E0 tests this word to decide whether to do any work.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 9324u, ctx->GetU32(0));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            ctx->SetU64(31, 2004396UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            sub_001DB4C0(ctx, ram);
            ctx->SetU64(31, 2004404UL);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4u));
            sub_003C0480(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 9324u, ctx->GetU32(0));
        }
        // Register 2 returns 1 on every path that runs the body.
        ctx->SetS32(2, 1);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Uses a 112-byte frame, saving register 17 at 80, register 16 at 96 and register 31 at 64. It
    /// sets no return value in register 2.
    /// </summary>
    public static void sub_001E95E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001E95E0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(3, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // Reads the same global word at base plus 9324 that sub_001E9440 clears. When it is zero,
        // the routine jumps straight to the restore sequence.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 9324u));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        bool c_001e960c_0 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        if (!c_001e960c_0)
        {
            // If the first word of the structure at object offset 4 is nonzero, the counter at its
            // +4 is incremented in place.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            bool c_001e9628_0 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!c_001e9628_0)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(2));
                ctx->SetS32(2, 5308416);
            }
            ctx->SetS32(16, 5308416);
            ctx->SetU64(31, 2004524UL);
            // Passes the global word at base plus 1424, the same one sub_001E9440 handles, to
            // sub_001A36A0.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1424u));
            sub_001A36A0(ctx, ram);
            ctx->SetU64(31, 2004532UL);
            // The offset 4294944404u wraps to an address 22892 bytes below the base, and the word
            // found there is the argument to sub_0024A008.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944404u));
            sub_0024A008(ctx, ram);
            ctx->SetS32(3, 1);
            bool skipUpdate = false;
            // Continues to the update only when sub_0024A008 returns 1, or when a second call
            // returns 4. Any other second result sets skipUpdate, and only sub_001EB028 runs
            // afterwards.
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92u));
            }
            else
            {
                ctx->SetU64(31, 2004552UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294944404u));
                sub_0024A008(ctx, ram);
                ctx->SetS32(3, 4);
                skipUpdate = !(ctx->GetU64(2) == ctx->GetU64(3));
                if (!skipUpdate)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92u));
                }
            }
            if (!skipUpdate)
            {
                bool c_001e9684_0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5308416);
                if (!c_001e9684_0)
                {
                    // The update needs three conditions: a nonzero offset-92 pointer, a nonzero
                    // word at base+19376+156, and a zero word at +32 of the structure that word
                    // points to.
                    ctx->SetS32(4, ctx->GetS32(2) + 19376);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 156u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 208u));
                            bool c_001e9710_0 = ctx->GetU64(4) == ctx->GetU64(0);
                            // Register 7 ends up 0 or 1. It is 1 only when the word at
                            // base+19376+208 was nonzero and the two calls that fill the stack
                            // buffers at sp and sp+16 have run.
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!c_001e9710_0)
                            {
                                ctx->SetS32(16, ctx->GetS32(29) + 16);
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                ctx->SetU64(31, 2004632UL);
                                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_001EB8F8(ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92u));
                                ctx->SetU64(7, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                ctx->SetU64(31, 2004652UL);
                                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_001E65C8(ctx, ram);
                                ctx->SetS32(7, 1);
                            }
                            // Rereads the +32/+36 begin/end pair of the offset-92 structure. Their
                            // byte difference is multiplied by a constant, shifted right by 2, and
                            // compared unsigned with register 7.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92u));
                            ctx->SetS32(3, -1227161600);
                            ctx->SetU64(3, ctx->GetU64(3) | 28087UL);
                            ctx->SetS32(4, ctx->GetS32(2) + 32);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                            ctx->SetS32(2, ctx->GetS32(5) - ctx->GetS32(6));
                            long c_001e9754_0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                            ctx->LO = (ulong)(int)c_001e9754_0;
                            ctx->HI = (ulong)(int)(c_001e9754_0 >> 32);
                            ctx->SetS32(2, (int)c_001e9754_0);
                            ctx->SetS32(2, ctx->GetS32(2) >> 2);
                            ctx->SetU64(3, (ulong)(ctx->GetU64(2) < ctx->GetU64(7) ? 1 : 0));
                            // When the derived value is not below register 7, the end word at +36
                            // is rewritten to begin + 28*register 7. For example, a begin of 0x100
                            // with register 7 equal to 1 stores 0x11C. The loop only advances
                            // register 6 and does not affect the stored value.
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, 28);
                                long c_001e977c_0 = (long)ctx->GetS32(7) * (long)ctx->GetS32(2);
                                ctx->LO = (ulong)(int)c_001e977c_0;
                                ctx->HI = (ulong)(int)(c_001e977c_0 >> 32);
                                ctx->SetS32(3, (int)c_001e977c_0);
                                ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(6));
                                ctx->SetU64(3, ctx->GetU64(5) + ctx->GetU64(0));
                                ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(5) ? 1 : 0));
                                ctx->SetS32(7, ctx->GetS32(3) - ctx->GetS32(6));
                                bool c_001e97a4_0 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetS32(8, 5308416);
                                if (!c_001e97a4_0)
                                {
                                    ctx->SetS32(6, ctx->GetS32(6) + 28);
                                    bool c_001e97ac_0;
                                    do
                                    {
                                        ctx->SetU64(2, (ulong)(ctx->GetU64(6) < ctx->GetU64(5) ? 1 : 0));
                                        c_001e97ac_0 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetS32(6, ctx->GetS32(6) + 28);
                                    }
                                    while (!(c_001e97ac_0));
                                }
                                ctx->SetS32(2, ctx->GetS32(3) - ctx->GetS32(7));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
                            }
                            else
                            {
                                // Otherwise sub_0023DEF8 receives the address of the pair, the
                                // current end, register 7 minus the derived value, and a stack
                                // buffer at sp+32.
                                ctx->SetS32(6, ctx->GetS32(7) - ctx->GetS32(2));
                                ctx->SetU64(31, 2004716UL);
                                ctx->SetS32(7, ctx->GetS32(29) + 32);
                                sub_0023DEF8(ctx, ram);
                                ctx->SetS32(8, 5308416);
                            }
                            // The offset 4294944384u wraps to 22912 bytes below the base. Two
                            // signed halfwords at +56 and +66 of the structure found there are
                            // converted to floats.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4294944384u));
                            ctx->SetS32(1, 1015545856);
                            ctx->SetU64(1, ctx->GetU64(1) | 35131UL);
                            ctx->SetFpuBits(2, ctx->GetU32(1));
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 66u));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56u));
                            ctx->SetFpuBits(1, ctx->GetU32(3));
                            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92u));
                            ctx->SetFpuBits(0, ctx->GetU32(4));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            // Computes half56 + half66 * F2, where F2 holds the float bits built
                            // in register 1. The result is stored as raw float bits at offset +48
                            // of the offset-92 structure, which is then passed to sub_001E6338.
                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 48u, ctx->GetFpuBits(0));
                            ctx->SetU64(31, 2004864UL);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92u));
                            sub_001E6338(ctx, ram);
                        }
                    }
                }
            }
            // sub_001EB028 runs with the object whenever the global word at 9324 was nonzero,
            // regardless of the outcome of the update checks.
            ctx->SetU64(31, 2004872UL);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_001EB028(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
