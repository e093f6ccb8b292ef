/*
 * Four routines that work on CPU register state (ctx) and emulated memory (ram). Each one first
 * consults RuntimeDispatcher.CheckEntry, then lowers register 29 to open a stack frame and saves
 * the registers it will use. It does its work through Ps2Memory reads and writes and calls to
 * other routines, then restores those registers and passes register 31 to
 * RuntimeDispatcher.OnReturn. Three of them share one probe: call sub_003ACD28 on an object, and
 * when it returns a given code, call sub_003ACE70 and count a zero result as a match. sub_0038CE30
 * and sub_0038D158 both follow the pointer at word 76 of their first argument to a record they
 * read, update or pass on; sub_0038D080 walks a chain through word 72, and sub_0038D120 decrements
 * a 16-bit counter.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

#pragma warning disable CS0164, CS0219, CS1717, CS1718

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4 and keeps it in register 17. It sets a flag in register 18
    /// when sub_003ACD28 reports 13 or 18 and sub_003ACE70 then returns zero. With the flag set it
    /// updates the record found at word 76 of the object and ends by handing that record's +36
    /// address to sub_00394C48. Without it, a code-14 probe decides whether sub_00394C48 gets the
    /// record's +28 address instead.
    /// </summary>
    public static unsafe void sub_0038CE30(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038CE30u, ctx, ram)) return;
        // Opens a 64-byte frame: register 31 at offset 0, and registers 18, 17 and 16 as 128-bit
        // values at 16, 32 and 48. Register 16 is restored early on each path rather than in the
        // shared epilogue.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        // Register 17 holds the object across every call below, because register 4 is reloaded
        // from it before each one.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 31 is set to a fixed value before every call, so the copy saved at offset 0 is
        // what is restored for OnReturn at the end.
        ctx->SetU64(31, 3722832);
        ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003ACD28(ctx, ram);
        // First probe: sub_003ACE70 is called only when sub_003ACD28 returned 13. Its result turns
        // into 1 in register 16 when it is zero (unsigned less than 1), and 0 otherwise.
        ctx->SetS32(3, 13);
        {
            // The comparison is captured before register 16 is reset, so the reset on the next
            // line applies whichever way the branch goes.
            bool __c = !(ctx->GetU64(2) == ctx->GetU64(3));
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!__c)
            {
                ctx->SetU64(31, 3722852);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003ACE70(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) < 1 ? (ulong)1 : 0));
            }
        }
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            ctx->SetS32(18, 1);
        }
        else
        {
            // Second probe with code 18; either probe succeeding sets register 18 to 1.
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 3722876);
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 18);
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetU64(31, 3722896);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003ACE70(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) < 1 ? (ulong)1 : 0));
            }
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                ctx->SetS32(18, 1);
            }
        }
        {
            // Register 18 now selects between the record path below and the code-14 probe further
            // down. Register 3 is loaded with the mask for the word +28 test while the choice is
            // held in __c.
            bool __c = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(3, 33554432);
            if (!__c)
            {
                // Register 16 now points at the record stored at word 76 of the object; every
                // field offset on this path is relative to it.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
                bool __c24 = ctx->GetU64(2) == ctx->GetU64(0);
                // Word +40 is written from register 0 whether or not the masked bits of word +28
                // are set.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
                if (!__c24)
                {
                    // Word +24 is reset from register 0 when word +44 equals 1, and otherwise
                    // incremented. For example, +44 = 3 and +24 = 5 leave +24 at 6.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44));
                    ctx->SetS32(2, 1);
                    if (!(ctx->GetU64(3) == ctx->GetU64(2)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                    }
                    else
                    {
                        // __delay_slot is the constant 1, so the store just before the goto runs
                        // and the jump is always taken; the same pattern recurs below.
                        const int __delay_slot = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
                        if (__delay_slot != 0) goto L0;
                    }
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2));
                    L0:;
                    // Register 7 gets word +24 and register 4 gets word +8, a pointer to a second
                    // record. If both +24 and that record's +8 equal 1, word +24 is reset and
                    // control jumps to L2. If they are equal but not 1, sub_0038C578 runs. If they
                    // differ, the masked block follows.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                    ctx->SetS32(2, 1);
                    {
                        bool __c49 = !(ctx->GetU64(7) == ctx->GetU64(2));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                        if (!__c49)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                            if (!(ctx->GetU64(2) == ctx->GetU64(7))) goto L1;
                            const int __delay_slot = 1;
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
                            if (__delay_slot != 0) goto L2;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
                        L1:;
                        if (!(ctx->GetU64(7) == ctx->GetU64(2)))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                        }
                        else
                        {
                            // Reached when word +24 equals the second record's word +8 and is not
                            // 1, e.g. both 2. sub_0038C578 gets the object and register 0's value,
                            // then L3 is entered with word +28 already loaded, bypassing the
                            // 33554432 mask block.
                            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 3723028);
                            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                            sub_0038C578(ctx, ram);
                            const int __delay_slot = 1;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                            if (__delay_slot != 0) goto L3;
                        }
                    }
                    // Mask block: when word +28 has the 33554432 bits set, sub_003A1F80 is called
                    // with the second record's address plus 8, the address of word +36 and the
                    // object.
                    ctx->SetS32(18, 33554432);
                    ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(18)));
                    bool __c84 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)((long)ctx->GetS32(4) + 8L));
                    if (!__c84)
                    {
                        ctx->SetS32(5, (int)((long)ctx->GetS32(16) + 36L));
                        ctx->SetU64(31, 3723064);
                        ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_003A1F80(ctx, ram);
                        // Word +28 is read from memory again after the call rather than reused
                        // from before it.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                        ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(18)));
                        bool __c91 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                        if (!__c91)
                        {
                            // Word +40 is set to register 0 minus word +24 before sub_003A22F0
                            // runs with the second record plus 8, the object and word +24.
                            // Afterwards +40 is overwritten with +24 as read back, e.g. -3 during
                            // the call and 3 after it when +24 stays 3.
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                            ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(6));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(2));
                            ctx->SetU64(31, 3723104);
                            ctx->SetS32(4, (int)((long)ctx->GetS32(4) + 8L));
                            sub_003A22F0(ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(2));
                        }
                    }
                }
                L2:;
                // L2 reloads word +28; paths that jump straight to L3 have already loaded it.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                L3:;
                // When word +28 has the 16777216 bits set, the code-18 probe runs, and a failed
                // probe skips the sub_0038C7D0 step through L4. When those bits are clear,
                // sub_0038C7D0 is called directly.
                ctx->SetS32(3, 16777216);
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
                bool __c119 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                if (!__c119)
                {
                    ctx->SetU64(31, 3723140);
                    ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
                    sub_003ACD28(ctx, ram);
                    ctx->SetS32(3, 18);
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        ctx->SetU64(31, 3723160);
                        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                        sub_003ACE70(ctx, ram);
                        ctx->SetU64(18, (ctx->GetU64(2) < 1 ? (ulong)1 : 0));
                    }
                    if (ctx->GetU64(18) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                        goto L4;
                    }
                }
                // sub_0038C7D0 gets the object and 2; a nonzero result leads to sub_0038C890 with
                // the object, 2, the word read below, and 1.
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetU64(31, 3723184);
                ctx->SetS32(5, 2);
                sub_0038C7D0(ctx, ram);
                bool __c133 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4849664);
                if (!__c133)
                {
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    // Added as 32-bit unsigned values, 4849664 + 4294958952 wraps to 4841320, i.e.
                    // 8344 bytes below 4849664; the later sub_0038C890 call reads the same word.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958952));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 3723212);
                    ctx->SetS32(7, 1);
                    sub_0038C890(ctx, ram);
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                L4:;
                // If the 16777216 bits of word +28 are set, sub_0038C890 runs with 1 in register 5
                // and then those bits are cleared. -16842752 | 65535 has every bit set except the
                // 16777216 bit, so the AND removes only that bit.
                ctx->SetS32(3, 16777216);
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
                bool __c144 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4849664);
                if (!__c144)
                {
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958952));
                    ctx->SetS32(5, 1);
                    ctx->SetU64(31, 3723252);
                    ctx->SetS32(7, 1);
                    sub_0038C890(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
                    ctx->SetS32(2, -16842752);
                    ctx->SetU64(2, (ctx->GetU64(2) | 65535));
                    ctx->SetU64(3, (ctx->GetU64(3) & ctx->GetU64(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(3));
                }
                // Both sub-branches end by passing the address of word +36 of the record to
                // sub_00394C48.
                ctx->SetU64(31, 3723280);
                ctx->SetS32(4, (int)((long)ctx->GetS32(16) + 36L));
                sub_00394C48(ctx, ram);
                {
                    const int __delay_slot = 1;
                    // Register 16 is restored here because the jump to L5 bypasses the restores on
                    // the other path.
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                    if (__delay_slot != 0) goto L5;
                }
            }
            // Flag clear: the code-14 probe decides whether sub_00394C48 receives the address of
            // word +28 of the record at word 76.
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 3723300);
            ctx->SetU64(16, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 14);
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetU64(31, 3723320);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003ACE70(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) < 1 ? (ulong)1 : 0));
            }
            {
                bool __c173 = ctx->GetU64(16) == ctx->GetU64(0);
                // Register 16 is restored before the branch and again after the call, since the
                // epilogue below does not reload it.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                if (!__c173)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                    ctx->SetU64(31, 3723344);
                    ctx->SetS32(4, (int)((long)ctx->GetS32(4) + 28L));
                    sub_00394C48(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                }
            }
            L5:;
        }
        // Epilogue reads back registers 17, 18 and 31 from their save offsets and releases the 64
        // bytes before OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 64L));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks a chain of objects starting at register 4 and following word +72. It returns in
    /// register 2 the first object for which sub_003ACD28 reports 18 or 19 and sub_003ACE70 then
    /// returns zero. The link itself is never tested; the loop ends only through the two breaks.
    /// </summary>
    public static unsafe void sub_0038D080(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038D080u, ctx, ram)) return;
        // 96-byte frame: register 31 at 0, and registers 20, 19, 18, 17 and 16 at 16, 32, 48, 64
        // and 80.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        // Registers 18, 19 and 20 hold loop constants: 1 as the match value, and codes 19 and 18
        // to compare with sub_003ACD28's result.
        ctx->SetS32(18, 1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        ctx->SetS32(19, 19);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetS32(20, 18);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        while (true)
        {
            // Register 17 is the match flag, reset at the top of each pass.
            ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 3723452);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003ACD28(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(20))
            {
                ctx->SetU64(31, 3723468);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003ACE70(ctx, ram);
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(17, ctx->GetU64(18));
                }
            }
            {
                // The flag is read before it is reset, so a code-18 match leaves the loop, and the
                // code-19 test starts from a reset flag.
                bool __c = !(ctx->GetU64(17) == ctx->GetU64(0));
                ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (__c) break;
            }
            ctx->SetU64(31, 3723488);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003ACD28(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(19))
            {
                ctx->SetU64(31, 3723504);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003ACE70(ctx, ram);
                if (ctx->GetU64(2) == 0)
                {
                    ctx->SetU64(17, ctx->GetU64(18));
                }
            }
            if (!(ctx->GetU64(17) == ctx->GetU64(0))) break;
            // No match: advance to the object at word +72. Example: in a chain A then B where only
            // B gives 19 and then zero, B is returned after one step.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
        }
        // Register 16 holds the matching object at exit; it is copied to register 2 before
        // register 16 itself is restored.
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 96L));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Decrements the 16-bit counter at offset 92 of the object in register 4, and calls
    /// sub_003636E0 with register 0's value as its argument when the counter lands on zero.
    /// </summary>
    public static unsafe void sub_0038D120(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038D120u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The halfword is zero-extended, decremented as 32 bits and stored back as its low 16
        // bits; the AND gives the same truncated value for the test. Counter 1 becomes 0 and
        // triggers the call, while counter 0 becomes 65535 and does not.
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 92));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 92u, (ushort)ctx->GetU32(2));
        ctx->SetU64(2, (ctx->GetU64(2) & 65535));
        {
            bool __c = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 31 is reloaded before the branch for the no-call path, and again after the
            // call because setting it up for sub_003636E0 overwrites it.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            if (!__c)
            {
                ctx->SetU64(31, 3723592);
                ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
                sub_003636E0(ctx, ram);
                ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            }
        }
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 16L));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4 (kept in register 17) and a counter record in register 5 (kept
    /// in register 16). The top 7 bits of the object's first word select, through a table of jump
    /// targets, one counter in the record to increment. Afterwards the code-13/code-18 probe
    /// decides whether sub_00394EB8 and sub_00395528 run on the +36 address of the record at word
    /// 76.
    /// </summary>
    public static unsafe void sub_0038D158(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0038D158u, ctx, ram)) return;
        // 80-byte frame: register 31 at 0, and registers 19, 18, 17 and 16 at 16, 32, 48 and 64.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // The logical shift keeps bits 25 to 31, a value from 0 to 127. Subtracting 12 and
        // comparing unsigned with 7 admits only 12 to 18, because smaller values go negative and,
        // sign-extended, compare as huge unsigned numbers. For example, 14 gives index 2.
        ctx->SetS32(2, (int)((uint)ctx->GetS32(2) >> 25));
        ctx->SetS32(4, ctx->GetS32(2) + -12);
        ctx->SetU64(3, (ctx->GetU64(4) < 7 ? (ulong)1 : 0));
        {
            bool __c = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
            if (!__c)
            {
                // Entry address is 5111808 + 13472 + 4 × index, so index 2 reads the word at
                // 5125288. That word is a jump target: the seven listed addresses go to local
                // labels, and any other value goes to RuntimeDispatcher.JumpIndirect, after which
                // this function returns at once.
                ctx->SetS32(2, 5111808);
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + 13472);
                ctx->SetS32(3, (int)((long)ctx->GetS32(3) + (long)ctx->GetS32(2)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                uint __target = ctx->GetU32(4);
                switch (__target)
                {
                    case 3723688u:
                        goto L0;
                    case 3723704u:
                        goto L1;
                    case 3723720u:
                        goto L2;
                    case 3723764u:
                        goto L3;
                    case 3723780u:
                        goto L4;
                    case 3723796u:
                        goto L5;
                    case 3723812u:
                        goto L6;
                    default:
                        RuntimeDispatcher.JumpIndirect(__target, ctx, ram);
                        return;
                }
                // Each label adds 1 to one 32-bit word of the counter record (offset 24, 4, 8, 16,
                // 12, 20 or 0) and then reaches L7. Which label an index picks depends only on the
                // table contents in memory.
                L0:;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
                ctx->SetS32(2, (int)((long)ctx->GetS32(2) + 1L));
                {
                    const int __delay_slot = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2));
                    if (__delay_slot != 0) goto L7;
                }
                L1:;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(2, (int)((long)ctx->GetS32(2) + 1L));
                {
                    const int __delay_slot = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                    if (__delay_slot != 0) goto L7;
                }
                L2:;
                // L2 also passes the address of word +28 of the record at word 76 to sub_00394EB8,
                // then hands that call's result and the counter record to sub_00395528.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
                ctx->SetS32(2, (int)((long)ctx->GetS32(2) + 1L));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
                ctx->SetU64(31, 3723744);
                ctx->SetS32(4, (int)((long)ctx->GetS32(4) + 28L));
                sub_00394EB8(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, 3723756);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_00395528(ctx, ram);
                {
                    const int __delay_slot = 1;
                    // Register 4 is reset to the object before the jump, which is why it goes to
                    // L8 and skips the identical move at L7.
                    ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                    if (__delay_slot != 0) goto L8;
                }
                L3:;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                ctx->SetS32(2, (int)((long)ctx->GetS32(2) + 1L));
                {
                    const int __delay_slot = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
                    if (__delay_slot != 0) goto L7;
                }
                L4:;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
                ctx->SetS32(2, (int)((long)ctx->GetS32(2) + 1L));
                {
                    const int __delay_slot = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
                    if (__delay_slot != 0) goto L7;
                }
                L5:;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                ctx->SetS32(2, (int)((long)ctx->GetS32(2) + 1L));
                {
                    const int __delay_slot = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
                    if (__delay_slot != 0) goto L7;
                }
                L6:;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetS32(2, (int)((long)ctx->GetS32(2) + 1L));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            }
        }
        L7:;
        // The table cases and the out-of-range case all arrive here with register 4 holding the
        // object.
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        L8:;
        ctx->SetU64(31, 3723836);
        // Same probe as in sub_0038CE30: register 19 becomes 1 when sub_003ACD28 gives 13 or 18
        // and sub_003ACE70 then returns zero.
        ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003ACD28(ctx, ram);
        ctx->SetS32(3, 13);
        {
            bool __c2 = !(ctx->GetU64(2) == ctx->GetU64(3));
            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!__c2)
            {
                ctx->SetU64(31, 3723856);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003ACE70(ctx, ram);
                ctx->SetU64(18, (ctx->GetU64(2) < 1 ? (ulong)1 : 0));
            }
        }
        if (!(ctx->GetU64(18) == ctx->GetU64(0)))
        {
            ctx->SetS32(19, 1);
        }
        else
        {
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 3723880);
            ctx->SetU64(18, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_003ACD28(ctx, ram);
            ctx->SetS32(3, 18);
            if (ctx->GetU64(2) == ctx->GetU64(3))
            {
                ctx->SetU64(31, 3723900);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_003ACE70(ctx, ram);
                ctx->SetU64(18, (ctx->GetU64(2) < 1 ? (ulong)1 : 0));
            }
            if (!(ctx->GetU64(18) == ctx->GetU64(0)))
            {
                ctx->SetS32(19, 1);
            }
        }
        if (ctx->GetU64(19) == ctx->GetU64(0))
        {
            // Register 16 is restored in each branch, since the epilogue below does not reload it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        }
        else
        {
            // On a match the pair of calls repeats with word +36 in place of +28, so a case that
            // went through L2 and also matches calls sub_00395528 twice with the same counter
            // record.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76));
            ctx->SetU64(31, 3723932);
            ctx->SetS32(4, (int)((long)ctx->GetS32(4) + 36L));
            sub_00394EB8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 3723944);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00395528(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // Releases the 80-byte frame after registers 17, 18, 19 and 31 are read back.
        ctx->SetS32(29, (int)((long)ctx->GetS32(29) + 80L));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
