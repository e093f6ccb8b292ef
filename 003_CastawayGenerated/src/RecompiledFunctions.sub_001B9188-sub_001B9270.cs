/*
 * Runs two routines over an emulated register file and RAM buffer in a MIPS-style convention:
 * register 29 is the stack pointer, lowered to open a frame and raised again on exit, register 31
 * takes a return address before each call and goes to RuntimeDispatcher.OnReturn at the end,
 * registers 4 to 8 carry arguments and register 2 the result. sub_001B9188 compares words left by
 * two helpers, obtains an object by one of two call chains and stores 1 at its offset 60.
 * sub_001B9270 turns its fourth argument into a code and, after two lookups, submits a record,
 * patches an entry or removes one.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes a pointer in register 4 and a 16-bit value in register 5, and returns in register
        /// 2 either an object pointer, whose word at offset 60 has been set to 1, or 0 when the
        /// second call chain yields nothing.
        /// </summary>
        public static unsafe void sub_001B9188(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true the method returns before opening its frame, so nothing
            // below runs; the number passed equals 0x1B9188, the address in the method name.
            if (RuntimeDispatcher.CheckEntry(1806728u, ctx, ram)) return;
            // Opens a 128-byte frame; saved registers sit at offsets 80 to 127 and scratch buffers
            // at 0, 16, 32 and 48 to 79.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -128));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 112u), ctx->GetVec(16));
            // Register 6 gets the frame base, so the first helper receives the address of the
            // halfword stored at offset 0 below; that store must stay ahead of the call.
            ctx->SetU64(6, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 96u), ctx->GetVec(17));
            ctx->SetS32(16, unchecked(ctx->GetS32(29) + 16));
            // The first argument is kept in register 17 because argument registers are reused by
            // every call that follows.
            ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), unchecked((ushort)ctx->GetU32(5)));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 80u), ctx->GetU64(31));
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 1806772ul);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            // Called with register 4 = frame+16, register 5 = first argument, register 6 =
            // frame+0; it leaves a word at frame+16 that is compared further down.
            sub_001E5A98(ctx, ram);
            ctx->SetS32(4, unchecked(ctx->GetS32(29) + 32));
            ctx->SetU64(31, 1806784ul);
            ctx->SetS32(5, unchecked(ctx->GetS32(17) + 4));
            // Second helper receives frame+32 and first argument + 4; its word at frame+32 is
            // compared with the one at frame+16.
            sub_001E5630(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 16u))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 32u))));
            bool storeResult = true;
            // Differing words select the branch that reads an existing object: the pointer comes
            // from offset 4 of what sub_001E5688 returns, and sub_001B9DC8 is run on it.
            if (ctx->GetU64(3) != ctx->GetU64(2))
            {
                ctx->SetU64(31, 1806808ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_001E5688(ctx, ram);
                ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 4u))));
                ctx->SetU64(31, 1806820ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                sub_001B9DC8(ctx, ram);
                // Register 3 holds the 1 that is stored at offset 60 of the returned object after
                // the branches join.
                ctx->SetS32(3, 1);
            }
            else
            {
                ctx->SetU64(31, 1806836ul);
                // The matching case calls sub_003BD250, then passes its result to sub_003BFC60
                // with 172, 16, 0 and 0 in registers 5 to 8.
                sub_003BD250(ctx, ram);
                ctx->SetU64(8, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetS32(5, 172);
                ctx->SetS32(6, 16);
                ctx->SetU64(31, 1806860ul);
                ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_003BFC60(ctx, ram);
                // The 16-bit argument saved at frame+0 is reloaded here, since registers 4 to 7
                // did not survive the earlier calls.
                ctx->SetZ32(5, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                ctx->SetU64(4, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, 1806876ul);
                ctx->SetU64(6, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                // Register 4 = pointer from sub_003BFC60, register 5 = the 16-bit value, register
                // 6 = first argument; the returned pointer decides whether the method goes on.
                sub_001B9BB0(ctx, ram);
                ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                bool ne_0 = ctx->GetU64(16) != ctx->GetU64(0);
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
                // A zero pointer returns 0 and skips the store at offset 60, since there is no
                // object to write into.
                if (!ne_0)
                {
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    storeResult = false;
                }
                else
                {
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    // Builds an 8-byte pair at frame+48: the halfword at +48 and the new object
                    // pointer at +52, passed by address in register 6.
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 52u), ctx->GetU32(16));
                    ctx->SetS32(4, unchecked(ctx->GetS32(29) + 64));
                    Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(29) + 48u), unchecked((ushort)ctx->GetU32(2)));
                    ctx->SetS32(6, unchecked(ctx->GetS32(29) + 48));
                    ctx->SetU64(31, 1806924ul);
                    ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    // Called with frame+64, the first argument, the pair at frame+48 and 0.
                    sub_001D4BA8(ctx, ram);
                    ctx->SetS32(3, 1);
                }
            }
            if (storeResult)
            {
                // Both paths that reach here return the object held in register 16 and mark it
                // with 1 at offset 60.
                ctx->SetU64(2, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(16) + 60u), ctx->GetU32(3));
            }
            // Reloads the callee-saved registers and the return address from the frame before
            // giving the 128 bytes back.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 112u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 96u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 80u)));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 128));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Takes a base pointer, a second argument, a 16-bit key (low half of register 6) and a
        /// selector in register 7; returns 1 when a record is submitted or an entry is patched, and
        /// 0 when an entry is removed.
        /// </summary>
        public static unsafe void sub_001B9270(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(1806960u, ctx, ram)) return;
            // Opens a 272-byte frame; seven 128-bit registers and the return address are saved at
            // offsets 144 to 271.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -272));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 176u), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 240u), ctx->GetVec(17));
            ctx->SetU64(21, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 208u), ctx->GetVec(19));
            ctx->SetU64(17, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160u), ctx->GetVec(22));
            // Only the low 16 bits of the third argument are kept; a value of 0x12345 becomes
            // 0x2345.
            ctx->SetU64(19, unchecked(ctx->GetU64(6) & 65535ul));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 192u), ctx->GetVec(20));
            ctx->SetU64(22, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 256u), ctx->GetVec(16));
            ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 224u), ctx->GetVec(18));
            Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 144u), ctx->GetU64(31));
            ctx->SetU64(31, 1807024ul);
            // Register 20 starts at 0, which is the code kept when the selector matches none of
            // the cases below.
            ctx->SetU64(20, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_001E5AF8(ctx, ram);
            // Maps the selector to a code in register 20: 1 gives 3, 2 gives 4, 3 gives 1, 4 gives
            // 2, and any other value, such as 0 or 7, leaves 0.
            ctx->SetS32(3, 2);
            bool eq_7 = ctx->GetU64(17) == ctx->GetU64(3);
            // Signed test: selectors below 3 take the first inner branch, so negative values end
            // there with code 0.
            ctx->SetU64(2, (ctx->GetS64(17) < 3L) ? 1UL : 0UL);
            bool argsReady = false;
            if (!eq_7)
            {
                bool eq_0 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 1);
                if (!eq_0)
                {
                    bool eq_8 = ctx->GetU64(17) == ctx->GetU64(2);
                    ctx->SetS32(16, unchecked(ctx->GetS32(29) + 16));
                    if (eq_8)
                    {
                        ctx->SetS32(20, 3);
                    }
                    else
                    {
                        ctx->SetS32(18, unchecked(ctx->GetS32(21) + 28));
                        // This flag only records that registers 16 and 18 were already set; the
                        // join sets them to the same values otherwise.
                        argsReady = true;
                    }
                }
                else
                {
                    ctx->SetS32(2, 3);
                    bool eq_9 = ctx->GetU64(17) == ctx->GetU64(2);
                    ctx->SetS32(2, 4);
                    if (eq_9)
                    {
                        ctx->SetS32(20, 1);
                    }
                    else
                    {
                        bool eq_10 = ctx->GetU64(17) == ctx->GetU64(2);
                        ctx->SetS32(16, unchecked(ctx->GetS32(29) + 16));
                        if (eq_10)
                        {
                            ctx->SetS32(20, 2);
                        }
                        else
                        {
                            ctx->SetS32(18, unchecked(ctx->GetS32(21) + 28));
                            argsReady = true;
                        }
                    }
                }
            }
            else
            {
                ctx->SetS32(20, 4);
            }
            if (!argsReady)
            {
                ctx->SetS32(16, unchecked(ctx->GetS32(29) + 16));
                ctx->SetS32(18, unchecked(ctx->GetS32(21) + 28));
            }
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(6, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
            ctx->SetU64(31, 1807144ul);
            // Register 21 is moved to base+32 before the call, so the later lookup and
            // sub_0046B8B8 see offset 32 while register 18 keeps offset 28.
            ctx->SetS32(21, unchecked(ctx->GetS32(21) + 32));
            // Called with frame+16, base+28 and the second argument; it leaves a word at frame+16.
            sub_001E5B68(ctx, ram);
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 16u))));
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(5, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetU64(31, 1807164ul);
            // The word from frame+16 is copied to frame+0 because the next call writes frame+16
            // again; the two are compared afterwards.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            sub_001E5B08(ctx, ram);
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 16u))));
            // Equal words lead to building and submitting a new record; differing words lead to
            // the existing entry that sub_001E5B58 returns.
            bool eq_11 = ctx->GetU64(3) == ctx->GetU64(2);
            // Register 2 is set to 0xFFFF for the halfword store in the record, before it is
            // reused as a copy register.
            ctx->SetU64(2, unchecked(ctx->GetU64(0) | 65535ul));
            if (eq_11)
            {
                // Lays out two 8-byte halves: frame+80 has the key and the selector, frame+96 has
                // 0xFFFF and the mapped code.
                Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(29) + 80u), unchecked((ushort)ctx->GetU32(19)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 84u), ctx->GetU32(17));
                ctx->SetS32(4, unchecked(ctx->GetS32(29) + 32));
                Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(29) + 96u), unchecked((ushort)ctx->GetU32(2)));
                Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 100u), ctx->GetU32(20));
                // Each left/right load pair with its matching store pair copies 8 bytes between
                // frame slots without assuming alignment; here frame+80 goes to frame+64 and
                // frame+96 to frame+72.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + 87u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29) + 80u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked(ctx->GetU32(29) + 71u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked(ctx->GetU32(29) + 64u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, unchecked(ctx->GetU32(29) + 103u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, unchecked(ctx->GetU32(29) + 96u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, unchecked(ctx->GetU32(29) + 79u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, unchecked(ctx->GetU32(29) + 72u));
                ctx->SetU64(31, 1807240ul);
                ctx->SetU64(5, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
                sub_00248AD0(ctx, ram);
                ctx->SetU64(5, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetS32(4, unchecked(ctx->GetS32(29) + 64));
                ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                // The 16-byte record at frame+64 is copied again to frame+36 to frame+51, inside
                // the buffer at frame+32 that sub_00248AD0 filled.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, unchecked(ctx->GetU32(29) + 71u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, unchecked(ctx->GetU32(29) + 64u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, unchecked(ctx->GetU32(29) + 79u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, unchecked(ctx->GetU32(29) + 72u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, unchecked(ctx->GetU32(29) + 43u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, unchecked(ctx->GetU32(29) + 36u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, unchecked(ctx->GetU32(29) + 51u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, unchecked(ctx->GetU32(29) + 44u));
                ctx->SetU64(31, 1807292ul);
                ctx->SetS32(6, unchecked(ctx->GetS32(29) + 32));
                // Called with frame+64, base+28, frame+32 and 0, and then sub_00248BE0 gets
                // frame+32 and 2.
                sub_001D4D98(ctx, ram);
                ctx->SetS32(4, unchecked(ctx->GetS32(29) + 32));
                ctx->SetU64(31, 1807304ul);
                ctx->SetS32(5, 2);
                sub_00248BE0(ctx, ram);
                ctx->SetS32(2, 1);
            }
            else
            {
                ctx->SetU64(31, 1807320ul);
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                sub_001E5B58(ctx, ram);
                ctx->SetU64(3, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                // The halfword at offset 4 of the returned entry is compared with the key; a
                // different value means the entry is updated in place at offsets 12 and 16.
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 4u)));
                if (ctx->GetU64(2) != ctx->GetU64(19))
                {
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(3) + 16u), ctx->GetU32(17));
                    Ps2Memory.Write16(ctx, ram, unchecked(ctx->GetU32(3) + 12u), unchecked((ushort)ctx->GetU32(19)));
                    ctx->SetS32(2, 1);
                }
                else
                {
                    ctx->SetS32(16, unchecked(ctx->GetS32(29) + 48));
                    ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 1807352ul);
                    ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    // Three calls to sub_001E5B18 pass buffers along a chain: frame → frame+48 →
                    // frame+112 → frame+128.
                    sub_001E5B18(ctx, ram);
                    ctx->SetS32(4, unchecked(ctx->GetS32(29) + 112));
                    ctx->SetU64(31, 1807364ul);
                    ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_001E5B18(ctx, ram);
                    ctx->SetS32(4, unchecked(ctx->GetS32(29) + 128));
                    ctx->SetU64(31, 1807376ul);
                    ctx->SetS32(5, unchecked(ctx->GetS32(29) + 112));
                    sub_001E5B18(ctx, ram);
                    // The word at base+48 (offset 20 from register 18) is lowered by one, so a
                    // count of 5 becomes 4, before sub_001E5B28 runs on frame+112.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + 20u))));
                    ctx->SetS32(4, unchecked(ctx->GetS32(29) + 112));
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + -1));
                    ctx->SetU64(31, 1807396ul);
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(18) + 20u), ctx->GetU32(3));
                    sub_001E5B28(ctx, ram);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 128u))));
                    ctx->SetU64(31, 1807408ul);
                    ctx->SetU64(5, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                    sub_0046B8B8(ctx, ram);
                    // The word at frame+128 is read back after sub_0046B8B8, which got it together
                    // with base+32.
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 128u))));
                    ctx->SetS32(5, 2);
                    ctx->SetU64(31, 1807424ul);
                    ctx->SetS32(4, unchecked(ctx->GetS32(16) + 16));
                    sub_00248BE0(ctx, ram);
                    // The zero test guards only the sub_003C0540 call; register 4 is set again
                    // after that call because the call may change it.
                    bool ne_2 = ctx->GetU64(16) != ctx->GetU64(0);
                    ctx->SetS32(4, unchecked(ctx->GetS32(29) + 32));
                    if (ne_2)
                    {
                        ctx->SetU64(31, 1807440ul);
                        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_003C0540(ctx, ram);
                        ctx->SetS32(4, unchecked(ctx->GetS32(29) + 32));
                    }
                    ctx->SetU64(31, 1807452ul);
                    ctx->SetS32(5, unchecked(ctx->GetS32(29) + 112));
                    sub_001E5B18(ctx, ram);
                    // The removal path returns 0, unlike the other two outcomes, which return 1.
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                }
            }
            // Reloads registers 16 to 22 and the return address in reverse of the spills, then
            // gives back the 272-byte frame.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 256u)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 240u)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 224u)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 208u)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 192u)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176u)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160u)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 144u)));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 272));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
