/*
 * Resets and refills a record whose address comes in register 4 and stays in register 19 for the
 * whole body. It first hands off the pointers held at +40 and +44, then calls sub_0040B5C0 with
 * the record and the second argument. From the halfwords at +16/+18 and the byte at +26 it derives
 * byte counts, a buffer at +40, a block count and a packed 64-bit word at +72. Sizes pass to
 * helpers through stack words at sp+0 to sp+20, and two of those helpers are reached through a
 * function pointer read via the object at +36. Register 2 ends as 1 when the packing step runs,
 * and as 0 on each earlier exit; one table case leaves through JumpIndirect instead.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Auto-generated recompiled functions from PS2 ELF.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Follows the MIPS register roles: the record address arrives in register 4, a second pointer
    /// in register 5, and the status returns in register 2. Register 29 is the emulated stack
    /// pointer and register 31 the return address. Register 0 reads as zero, so "+ GetU64(0)" works
    /// as a plain register copy.
    /// </summary>
    public static void sub_0042C200(CpuContext* ctx, byte* ram)
    {
        // Entry: 4375040
        if (RuntimeDispatcher.CheckEntry(0x42C200, ctx, ram)) return;
        // Prologue: save callee-saved registers
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // The 144-byte frame holds the six saved 128-bit registers at +48 to +128 and the return
        // address at +32. The words at +0 to +20 are scratch slots that callees fill through
        // pointers.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        // Register 19 keeps the record pointer because each call below may overwrite the argument
        // and result registers.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        // The word at +4 decides how the old pointers at +44 and +40 are handed off. A nonzero
        // value is called as a function; zero falls back to sub_00412CE0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
        bool noHandler = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 21 keeps the second argument until the bit test on its word at +8 further down.
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        if (!noHandler)
        {
            // Register 31 is loaded with the address after the call site before every call, so the
            // callee's return resumes here. The same pattern repeats at each call below.
            ctx->SetU64(31, 4375096);     // 0x42c238
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            // Reloaded rather than reused, because register 2 now holds the first call's return
            // value.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
            ctx->SetU64(31, 4375108);     // 0x42c244
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 40));
            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
            // Only +44 is cleared here; +40 is cleared after the two branches join.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 44, ctx->GetU32(0));
        }
        else
        {
            // The address 5832704 + 7152 is built in two steps and kept in register 16. Both calls
            // to sub_00412CE0 get it as their first argument and the old pointer as their second.
            ctx->SetS32(16, 5832704);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44));
            ctx->SetS32(16, ctx->GetS32(16) + 7152);
            ctx->SetU64(31, 4375136);     // 0x42c260
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00412CE0(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 40));
            ctx->SetU64(31, 4375148);     // 0x42c26c
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00412CE0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 44, ctx->GetU32(0));
        }
        // +40, +48 and +56 are cleared before sub_0040B5C0 runs. The code below writes +48 and +56
        // again only on paths that go on to return 1.
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 40, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 56, ctx->GetU32(0));
        ctx->SetU64(31, 4375176);     // 0x42c288
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 48, ctx->GetU32(0));
        // Called with the record in register 4 and the second argument in register 5. A zero
        // result in register 2 makes the whole function return 0.
        sub_0040B5C0(ctx, ram);
        bool failed = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 2 is zeroed on both outcomes, so the failure path returns 0; on success it is
        // reloaded at once.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!failed)
        {
            // Bit 0x100 of the flags word at +8 picks between the sizing path and a shortcut. The
            // shortcut clears the buffer fields and goes straight to the packing step, which tests
            // the same bit again for +90 and +91.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
            ctx->SetU64(2, ctx->GetU64(2) & 256);
            bool skipLayout = false;
            bool aborted = false;
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // The word at +36 points to an object whose signed halfword at +144 and word at
                // +148 give a displacement and a function address for the calls below.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36));
            }
            else
            {
                // With the flag set no buffer is sized: +52, +48, +40 and +124 are zeroed, so the
                // packing step later stores 0 at +96 and +56.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 52, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 48, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 40, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 124, ctx->GetU32(0));
                skipLayout = true;
            }
            if (!skipLayout)
            {
                // Registers 5 and 6 point at stack words +0 and +4, which are pre-filled with the
                // halfwords at +16 and +18. sp | 4 equals sp + 4 whenever bit 2 of the stack
                // pointer is clear.
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetZ32(9, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 16));
                ctx->SetU64(6, ctx->GetU64(29) | 4);
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144));
                ctx->SetZ32(8, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 18));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148));
                // The callee receives the record address plus the signed displacement, not the
                // record itself; the same adjustment is repeated before the second call through
                // +148.
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 26));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(9));
                ctx->SetU64(31, 4375264);     // 0x42c2e0
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(8));
                // Call through the word at +148 with register 4 = adjusted record, 5 and 6 =
                // pointers to sp+0 and sp+4, and 7 = byte at +26. The values it may leave in sp+0
                // and sp+4 are not read afterwards.
                RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                // The byte at +26 is re-read after the call and held in register 20 for every
                // later size calculation.
                ctx->SetZ32(20, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 26));
                ctx->SetS32(3, ctx->GetS32(20) + -4);
                // Subtracting 4 and comparing unsigned accepts only values 4 to 32. A byte below 4
                // gives a negative difference, which sign-extends to a huge unsigned value and
                // fails. Example: 8 gives 4 < 29, accepted; 2 gives -2, rejected.
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 29 ? 1 : 0));
                bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
                // aborted starts true, so an out-of-range byte, the 4375696 table case and any
                // failure inside the accepted case all fall through to return 0.
                ctx->SetS32(2, 5242880);
                aborted = true;
                bool checkBuffer = false;
                if (!outOfRange)
                {
                    // The index (byte - 4) is scaled by 4 and added to 5242880 + 12048 to read one
                    // word from a table. For the byte 8 that is the word at offset 16.
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + 12048);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
                    // The table word is compared with two fixed values; only 4375308 goes on to
                    // sizing.
                    switch (ctx->GetU32(4))
                    {
                    // This entry leaves aborted set, so the function returns 0.
                    case 4375696u:
                        break;
                    case 4375308u:
                        // sub_0042BE68 gets the record, pointers to sp+8 and sp+12 pre-filled with
                        // the halfwords at +16 and +18, and the byte at +26. The values it leaves
                        // in those slots drive the first byte count.
                        ctx->SetZ32(17, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 16));
                        ctx->SetU64(5, ctx->GetU64(29) | 8);
                        ctx->SetZ32(18, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 18));
                        ctx->SetU64(6, ctx->GetU64(29) | 12);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(17));
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetU64(31, 4375344);     // 0x42c330
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(18));
                        sub_0042BE68(ctx, ram);
                        // -1 is the bound for the sign tests below; 255 and 256 set the lower
                        // limit of the first byte count.
                        ctx->SetS32(16, -1);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8));
                        ctx->SetS32(10, 255);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 36));
                        ctx->SetS32(12, 256);
                        {
                            // The word from sp+8 times the byte at +26 is a bit count. LO and HI
                            // are written as the MIPS multiply does, though only the low 32 bits
                            // are used.
                            long product = (long)ctx->GetS32(3) * ctx->GetS32(20);
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(3, (int)product);
                        }
                        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(17));
                        ctx->SetS32(5, ctx->GetS32(29) + 16);
                        ctx->SetS32(6, ctx->GetS32(29) + 20);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 144));
                        // Rounds the bit count up to whole bytes. When x + 7 is not negative it is
                        // shifted right 3; otherwise x + 14 is used, so the arithmetic shift
                        // matches signed division. Example: 100 × 4 = 400, and 407 >> 3 = 50
                        // bytes.
                        ctx->SetS32(9, ctx->GetS32(3) + 7);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 148));
                        ctx->SetU64(8, (ulong)(ctx->GetS64(16) < ctx->GetS64(9) ? 1 : 0));
                        ctx->SetS32(3, ctx->GetS32(3) + 14);
                        if (ctx->GetU64(8) != 0)
                        {
                            ctx->SetU64(3, ctx->GetU64(9));
                        }
                        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                        ctx->SetS32(3, ctx->GetS32(3) >> 3);
                        ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                        {
                            // Multiplying the row bytes by the word from sp+12 gives the first
                            // total in register 17, which is later stored at +52.
                            long product = (long)ctx->GetS32(11) * ctx->GetS32(3);
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(17, (int)product);
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(18));
                        // A total of 255 or less is raised to 256, so +52 never holds less than
                        // 256 on this path. Example: 8 × 8 at 4 is 32 bytes, stored as 256.
                        ctx->SetU64(10, (ulong)(ctx->GetS64(10) < ctx->GetS64(17) ? 1 : 0));
                        ctx->SetU64(31, 4375440);     // 0x42c390
                        if (ctx->GetU64(10) == 0)
                        {
                            ctx->SetU64(17, ctx->GetU64(12));
                        }
                        // Second call through the word at +148, with sp+16 and sp+20 holding the
                        // original halfwords. The values it leaves in those slots give the second
                        // size and later fill +110 and +112.
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                        ctx->SetS32(5, 262144);
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                        // 262144 limits both totals: a first total above it makes the function
                        // return 0, while the second total is clamped to it.
                        ctx->SetU64(4, (ulong)(ctx->GetS64(5) < ctx->GetS64(17) ? 1 : 0));
                        {
                            long product = (long)ctx->GetS32(7) * ctx->GetS32(20);
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(2, (int)product);
                        }
                        // Same round-up to bytes as above, applied to the word written back into
                        // sp+16.
                        ctx->SetS32(3, ctx->GetS32(2) + 7);
                        ctx->SetS32(2, ctx->GetS32(2) + 14);
                        ctx->SetU64(16, (ulong)(ctx->GetS64(16) < ctx->GetS64(3) ? 1 : 0));
                        if (ctx->GetU64(16) != 0)
                        {
                            ctx->SetU64(2, ctx->GetU64(3));
                        }
                        ctx->SetS32(2, ctx->GetS32(2) >> 3);
                        bool tooLarge = !(ctx->GetU64(4) == ctx->GetU64(0));
                        {
                            // The row bytes times the word from sp+20 give the second total in
                            // register 6, which becomes register 18 and is stored at +48.
                            long product = (long)ctx->GetS32(8) * ctx->GetS32(2);
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(6, (int)product);
                        }
                        if (!tooLarge)
                        {
                            // Example: a second total of 300000 becomes 262144, while the first
                            // total goes unchanged into register 11.
                            ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
                            ctx->SetU64(11, ctx->GetU64(17) + ctx->GetU64(0));
                            ctx->SetU64(3, (ulong)(ctx->GetS64(5) < ctx->GetS64(18) ? 1 : 0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 124, ctx->GetU32(0));
                            ctx->SetS32(2, 8);
                            // +124 is cleared and later set to 1 only when the byte at +26 is 8
                            // and bit 0x800 of the second argument's word at +8 is clear. The
                            // words at sp+16 and sp+20 must also be at least 128 and 64. For the
                            // byte 4 the same tests run but the store is undone just after; any
                            // other byte skips them.
                            bool is8 = ctx->GetU64(20) == ctx->GetU64(2);
                            if (ctx->GetU64(3) != 0)
                            {
                                ctx->SetU64(18, ctx->GetU64(5));
                            }
                            bool skipChecks = false;
                            if (!is8)
                            {
                                ctx->SetS32(2, 4);
                                bool not4 = !(ctx->GetU64(20) == ctx->GetU64(2));
                                ctx->SetS32(2, 1);
                                skipChecks = not4;
                            }
                            if (!skipChecks)
                            {
                                // Register 21 still holds the second argument from entry.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8));
                                ctx->SetU64(2, ctx->GetU64(2) & 2048);
                                bool flagged = !(ctx->GetU64(2) == ctx->GetU64(0));
                                ctx->SetS32(2, 1);
                                if (!flagged)
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(7) < 128 ? 1 : 0));
                                    bool narrow = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(2, 4);
                                    if (!narrow)
                                    {
                                        ctx->SetU64(2, (ulong)(ctx->GetS64(8) < 64 ? 1 : 0));
                                        bool shallow = !(ctx->GetU64(2) == ctx->GetU64(0));
                                        ctx->SetS32(2, 4);
                                        if (!shallow)
                                        {
                                            ctx->SetS32(2, 1);
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 124, ctx->GetU32(2));
                                            ctx->SetS32(2, 4);
                                        }
                                    }
                                    // Register 2 is 4 on every path reaching this test, so +124 is
                                    // cleared again exactly when the byte at +26 is 4.
                                    if (ctx->GetU64(20) == ctx->GetU64(2))
                                    {
                                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 124, ctx->GetU32(0));
                                    }
                                    ctx->SetS32(2, 1);
                                }
                            }
                            // Every path above leaves register 2 at 1, so the halfword at +22 is
                            // set to 1; +52 receives the first total.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 52, ctx->GetU32(11));
                            bool empty = ctx->GetU64(18) == ctx->GetU64(0);
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 22, (ushort)ctx->GetU32(2));
                            // With a second total of zero nothing is allocated, and sizing goes on
                            // with +40 still zero.
                            if (empty)
                            {
                                aborted = false;
                            }
                            else
                            {
                                // A nonzero word at +0 is called with the size and 128. Otherwise
                                // sub_00412C50 gets 5832704 + 7152, the size, and 128 above 2048
                                // bytes or 16 at 2048 and below. Either result lands in +40.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                                bool noAllocator = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                if (!noAllocator)
                                {
                                    ctx->SetU64(31, 4375624);     // 0x42c448
                                    ctx->SetS32(5, 128);
                                    RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 40, ctx->GetU32(2));
                                }
                                else
                                {
                                    ctx->SetU64(2, (ulong)(ctx->GetS64(18) < 2049 ? 1 : 0));
                                    bool small = !(ctx->GetU64(2) == ctx->GetU64(0));
                                    ctx->SetS32(4, 5832704);
                                    if (!small)
                                    {
                                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetS32(4, ctx->GetS32(4) + 7152);
                                        ctx->SetS32(6, 128);
                                    }
                                    else
                                    {
                                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                                        ctx->SetS32(4, ctx->GetS32(4) + 7152);
                                        ctx->SetS32(6, 16);
                                    }
                                    ctx->SetU64(31, 4375680);     // 0x42c480
                                    sub_00412C50(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 40, ctx->GetU32(2));
                                }
                                // A zero result leaves aborted set and returns 0. checkBuffer
                                // notes that a buffer was obtained, and register 2 is reloaded
                                // with +0 for the test below.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 40));
                                if (ctx->GetU64(4) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0));
                                    aborted = false;
                                    checkBuffer = true;
                                }
                            }
                        }
                        break;
                    default:
                        // Any other table word goes to JumpIndirect and this function returns at
                        // once, so the epilogue does not run on this path.
                        RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                        return;
                    }
                }
                // aborted is still true after an out-of-range byte, the 4375696 case, a first
                // total above 262144 or a zero allocation. In each case the function returns 0 and
                // skips the packing step.
                if (aborted)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                else
                {
                    // Only a buffer from sub_00412C50 (word +0 zero) goes to sub_0047C480 with 0
                    // and the size; a buffer from the function at +0 is left as returned.
                    if (checkBuffer && ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 4375724);     // 0x42c4ac
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_0047C480(ctx, ram);
                    }
                    // +48 gets the clamped second total, or 0 when that total was zero.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 48, ctx->GetU32(18));
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // The sizes left in sp+16 and sp+20 by the second call become registers 16 and
                    // 17, used below for +110, +112 and the block count.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                    ctx->SetU64(31, 4375744);     // 0x42c4c0
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                    // The result of sub_00438018 goes to +115 unless the halving branch replaces
                    // it with 0.
                    sub_00438018(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 124));
                    ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
                    bool plain = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 26));
                    bool widthPending = true;
                    // When +124 is set and the byte at +26 is 4 or 8, register 16 is halved, and
                    // register 17 too but only for 4. +115 becomes 0, and register 6 becomes 32 so
                    // the later test for 8 fails.
                    if (!plain)
                    {
                        ctx->SetS32(3, 4);
                        bool is4 = ctx->GetU64(6) == ctx->GetU64(3);
                        ctx->SetS32(2, 8);
                        if (!is4)
                        {
                            bool not8 = !(ctx->GetU64(6) == ctx->GetU64(2));
                            ctx->SetS32(5, ctx->GetS32(16) + 63);
                            if (not8)
                            {
                                widthPending = false;
                            }
                        }
                        if (widthPending)
                        {
                            // Adding the sign bit before shifting right 1 divides by 2, rounding
                            // toward zero. Example: 129 gives 64; -3 gives -1.
                            ctx->SetS32(2, (int)(ctx->GetU32(16) >> 31));
                            ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
                            bool not4 = !(ctx->GetU64(6) == ctx->GetU64(3));
                            ctx->SetS32(16, ctx->GetS32(2) >> 1);
                            if (!not4)
                            {
                                ctx->SetS32(2, (int)(ctx->GetU32(17) >> 31));
                                ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
                                ctx->SetS32(17, ctx->GetS32(2) >> 1);
                            }
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetS32(6, 32);
                        }
                    }
                    if (widthPending)
                    {
                        // Every route leaves register 5 = register 16 + 63 for the block count.
                        ctx->SetS32(5, ctx->GetS32(16) + 63);
                    }
                    ctx->SetS32(2, -1);
                    // Rounds register 16 up to units of 64: (x + 63) >> 6, or (x + 126) >> 6 when
                    // x + 63 is negative. Example: 100 gives 2, 640 gives 10.
                    ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(5) ? 1 : 0));
                    ctx->SetS32(3, ctx->GetS32(16) + 126);
                    if (ctx->GetU64(2) != 0)
                    {
                        ctx->SetU64(3, ctx->GetU64(5));
                    }
                    ctx->SetS32(4, 8);
                    bool notEight = !(ctx->GetU64(6) == ctx->GetU64(4));
                    ctx->SetS32(7, ctx->GetS32(3) >> 6);
                    // For the byte 8, when not rewritten to 32, a count below 2 is raised to 2, so
                    // 64 stores 2 rather than 1.
                    if (!notEight)
                    {
                        ctx->SetS32(2, 1);
                        ctx->SetS32(3, 2);
                        ctx->SetU64(2, (ulong)(ctx->GetS64(2) < ctx->GetS64(7) ? 1 : 0));
                        if (ctx->GetU64(2) == 0)
                        {
                            ctx->SetU64(7, ctx->GetU64(3));
                        }
                    }
                    // The clamped second total divided by 16 goes to +108. +110, +112, +114 and
                    // +115 take the two sizes, the block count and the sub_00438018 result.
                    ctx->SetS32(2, ctx->GetS32(18) >> 4);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 110, (ushort)ctx->GetU32(16));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 112, (ushort)ctx->GetU32(17));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 114, (byte)ctx->GetU32(7));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 108, (ushort)ctx->GetU32(2));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 115, (byte)ctx->GetU32(8));
                }
            }
            if (!aborted)
            {
                // The packing step serves both the sizing path and the 0x100 shortcut, and reads
                // +16 directly. The halfword is unsigned, so register 20 is (w + 63) >> 6, raised
                // to 2 when it is below 2 and the byte at +26 is 8.
                ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 16));
                ctx->SetS32(3, -1);
                ctx->SetS32(4, ctx->GetS32(5) + 63);
                ctx->SetS32(2, ctx->GetS32(5) + 126);
                ctx->SetU64(3, (ulong)(ctx->GetS64(3) < ctx->GetS64(4) ? 1 : 0));
                if (ctx->GetU64(3) != 0)
                {
                    ctx->SetU64(2, ctx->GetU64(4));
                }
                ctx->SetS32(20, ctx->GetS32(2) >> 6);
                ctx->SetU64(3, (ulong)(ctx->GetS64(20) < 2 ? 1 : 0));
                bool wide = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(3, 2);
                if (!wide)
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 26));
                    ctx->SetU64(2, ctx->GetU64(2) ^ 8);
                    if (ctx->GetU64(2) == 0)
                    {
                        ctx->SetU64(20, ctx->GetU64(3));
                    }
                }
                ctx->SetU64(31, 4375948);     // 0x42c58c
                ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
                // sub_004637C0 runs once for +16 and once for +18. The first result moves to
                // register 18 before the second call overwrites register 2.
                sub_004637C0(ctx, ram);
                ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 18));
                ctx->SetU64(31, 4375960);     // 0x42c598
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                sub_004637C0(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 4375972);     // 0x42c5a4
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                // sub_00438018 and sub_004380D8 each take the record; their results become
                // registers 16 and 2 for the packed word.
                sub_00438018(ctx, ram);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(31, 4375984);     // 0x42c5b0
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_004380D8(ctx, ram);
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8));
                // The word stored at +72 is built by OR: the block count at bit 14, the
                // sub_00438018 result at bit 20, and the two sub_004637C0 results at bits 26 and
                // 30. Bit 34 is always set (32768 << 19), and the sub_004380D8 result sits at bit
                // 51.
                ctx->SetU64(16, ctx->GetU64(16) << 20);
                ctx->SetU64(3, ctx->GetU64(20) << 14);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // Flag bits of +8 become inverted single bits. +89 is 64, plus 32 when bit 12 is
                // clear; +88 is 4 when bit 1 is clear, plus 1 when bit 0 is clear; +90 is 1 when
                // bit 8 is clear. Example: flags 0x1001 give +89 = 64, +88 = 4, +90 = 1.
                ctx->SetS32(5, ctx->GetS32(8) >> 12);
                ctx->SetS32(6, ctx->GetS32(8) >> 1);
                ctx->SetU64(4, ctx->GetU64(4) << 26);
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(16));
                ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
                ctx->SetU64(5, ctx->GetU64(5) ^ 1);
                ctx->SetU64(6, ctx->GetU64(6) ^ 1);
                ctx->SetU64(7, ctx->GetU64(7) << 30);
                ctx->SetU64(4, ctx->GetU64(8) ^ 1);
                ctx->SetS32(9, ctx->GetS32(8) >> 8);
                ctx->SetU64(2, ctx->GetU64(2) << 51);
                ctx->SetU64(11, ctx->GetU64(0) | 32768);
                ctx->SetU64(11, ctx->GetU64(11) << 19);
                ctx->SetZ32(10, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 25));
                ctx->SetU64(5, ctx->GetU64(5) & 1);
                ctx->SetU64(6, ctx->GetU64(6) & 1);
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(7));
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(11));
                ctx->SetS32(5, (int)ctx->GetU32(5) << 5);
                ctx->SetS32(6, (int)ctx->GetU32(6) << 2);
                ctx->SetU64(9, ctx->GetU64(9) ^ 1);
                ctx->SetU64(4, ctx->GetU64(4) & 1);
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
                ctx->SetU64(6, ctx->GetU64(6) | ctx->GetU64(4));
                // +95 is 1 exactly when the byte at +25 is nonzero; it later decides whether the
                // second buffer is built.
                ctx->SetU64(10, (ulong)(ctx->GetU64(0) < ctx->GetU64(10) ? 1 : 0));
                ctx->SetU64(5, ctx->GetU64(5) | 64);
                ctx->SetU64(9, ctx->GetU64(9) & 1);
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(19) + 72, ctx->GetU64(3));
                ctx->SetU64(8, ctx->GetU64(8) & 256);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 92, (byte)ctx->GetU32(20));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 93, (byte)ctx->GetU32(18));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 94, (byte)ctx->GetU32(17));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 95, (byte)ctx->GetU32(10));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 89, (byte)ctx->GetU32(5));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 88, (byte)ctx->GetU32(6));
                // +91 defaults to 0 and becomes 1 only when flag bit 8 is clear and both halfwords
                // +16 and +18 lie in 9 to 256. Example: 64 × 32 gives 1, while 8 × 64 and 512 × 64
                // give 0.
                bool hasFlag = !(ctx->GetU64(8) == ctx->GetU64(0));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 90, (byte)ctx->GetU32(9));
                if (!hasFlag)
                {
                    ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 16));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(4) < 257 ? 1 : 0));
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 18));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 257 ? 1 : 0));
                        bool tall = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(2, (ulong)(ctx->GetU64(4) < 9 ? 1 : 0));
                        if (!tall && ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 9 ? 1 : 0));
                            ctx->SetU64(7, ctx->GetU64(2) ^ 1);
                        }
                    }
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 52));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 48));
                // +96 gets the first total shifted right 8, and +56 the clamped second total; on
                // the shortcut path both are 0. Example: a first total of 256 stores 1.
                ctx->SetS32(2, (int)(ctx->GetU32(2) >> 8));
                ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 95));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 91, (byte)ctx->GetU32(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 56, ctx->GetU32(3));
                bool noPalette = ctx->GetU64(4) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 96, ctx->GetU32(2));
                if (!noPalette)
                {
                    // Halfword +20 times byte +27 is turned into bytes by truncation: x is used as
                    // is when not negative, x + 7 otherwise, then shifted right 3. Example: 16 ×
                    // 32 = 512 gives 64 bytes; 3 × 4 = 12 gives 1.
                    ctx->SetZ32(16, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 27));
                    ctx->SetS32(4, -1);
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(19) + 20));
                    ctx->SetZ32(18, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(19) + 26));
                    {
                        long product = (long)ctx->GetS32(3) * ctx->GetS32(16);
                        ctx->LO = (ulong)(int)product;
                        ctx->HI = (ulong)(int)(product >> 32);
                        ctx->SetS32(3, (int)product);
                    }
                    ctx->SetU64(4, (ulong)(ctx->GetS64(4) < ctx->GetS64(3) ? 1 : 0));
                    ctx->SetS32(2, ctx->GetS32(3) + 7);
                    if (ctx->GetU64(4) != 0)
                    {
                        ctx->SetU64(2, ctx->GetU64(3));
                    }
                    ctx->SetS32(17, ctx->GetS32(2) >> 3);
                    bool noBytes = ctx->GetU64(17) == ctx->GetU64(0);
                    // +44 is cleared first. A zero byte count skips the allocation but still fills
                    // the fields below, leaving +44 and +128 at 0.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 44, ctx->GetU32(0));
                    bool allocFailed = false;
                    if (!noBytes)
                    {
                        ctx->SetS32(4, 5832704);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(4) + 7152);
                        ctx->SetU64(31, 4376300);     // 0x42c6ec
                        ctx->SetS32(6, 16);
                        // sub_00412C50 gets the fixed address, the byte count and 16. A nonzero
                        // result is stored at +44 and passed with 0 and the count to sub_0047C480.
                        // A zero result skips the fields below, yet the function still returns 1.
                        sub_00412C50(ctx, ram);
                        allocFailed = ctx->GetU64(2) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 44, ctx->GetU32(2));
                        if (!allocFailed)
                        {
                            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            ctx->SetU64(31, 4376324);     // 0x42c704
                            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_0047C480(ctx, ram);
                        }
                    }
                    if (!allocFailed)
                    {
                        ctx->SetS32(2, 8);
                        bool not8 = !(ctx->GetU64(18) == ctx->GetU64(2));
                        ctx->SetS32(9, 8);
                        // The byte at +26 picks the pair stored at +118 and +120: 16 and 16 for 8,
                        // otherwise 8 and 2, so their product is 256 or 16.
                        if (!not8)
                        {
                            ctx->SetS32(9, 16);
                            ctx->SetS32(10, 16);
                        }
                        else
                        {
                            ctx->SetS32(10, 2);
                        }
                        ctx->SetS32(4, -1);
                        {
                            // Register 5 becomes that product times (byte +27 / 8), divided by 16,
                            // and is stored at +116. Example: byte 8 with +27 = 32 gives 256 × 4 /
                            // 16 = 64; byte 4 with +27 = 16 gives 16 × 2 / 16 = 2.
                            long product = (long)ctx->GetS32(9) * ctx->GetS32(10);
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(5, (int)product);
                        }
                        ctx->SetU64(3, (ulong)(ctx->GetS64(4) < ctx->GetS64(16) ? 1 : 0));
                        ctx->SetS32(2, ctx->GetS32(16) + 7);
                        if (ctx->GetU64(3) != 0)
                        {
                            ctx->SetU64(2, ctx->GetU64(16));
                        }
                        ctx->SetS32(7, ctx->GetS32(9) + 63);
                        ctx->SetS32(2, ctx->GetS32(2) >> 3);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 56));
                        {
                            long product = (long)ctx->GetS32(5) * ctx->GetS32(2);
                            ctx->LO = (ulong)(int)product;
                            ctx->HI = (ulong)(int)(product >> 32);
                            ctx->SetS32(5, (int)product);
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));
                        // (r9 + 63) >> 6 is 1 for both 8 and 16, so +122 receives 1.
                        ctx->SetS32(2, ctx->GetS32(9) + 126);
                        ctx->SetU64(4, (ulong)(ctx->GetS64(4) < ctx->GetS64(7) ? 1 : 0));
                        if (ctx->GetU64(4) != 0)
                        {
                            ctx->SetU64(2, ctx->GetU64(7));
                        }
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 44));
                        // +56 moves past the new byte count, +96 grows by 4, +128 copies the
                        // pointer at +44 and +123 is cleared.
                        ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(17));
                        ctx->SetS32(2, ctx->GetS32(2) >> 6);
                        ctx->SetS32(5, ctx->GetS32(5) >> 4);
                        ctx->SetS32(3, ctx->GetS32(3) + 4);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 96, ctx->GetU32(3));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 122, (byte)ctx->GetU32(2));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 116, (ushort)ctx->GetU32(5));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 128, ctx->GetU32(8));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 56, ctx->GetU32(6));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 118, (ushort)ctx->GetU32(9));
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(19) + 120, (ushort)ctx->GetU32(10));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(19) + 123, (byte)ctx->GetU32(0));
                    }
                }
                // Register 2 = 1 is the return value for every path through the packing step.
                ctx->SetS32(2, 1);
            }
        }
        // Epilogue: restore callee-saved registers
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        // The restored register 31 goes to OnReturn once the stack pointer is back at its entry
        // value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
