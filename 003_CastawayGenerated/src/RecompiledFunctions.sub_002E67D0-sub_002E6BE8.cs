/*
 * Guest MIPS routines run on an emulated register file (ctx) and guest memory (ram). Each method
 * returns at once when RuntimeDispatcher.CheckEntry reports true; otherwise it follows MIPS
 * conventions (register 29 stack pointer, 31 return address, 4 to 8 arguments, 2 result, 0 zero)
 * and ends by passing register 31 to OnReturn. Two routines run a fixed helper sequence on the
 * object 136 bytes into a structure, with constant addresses built on 5046272. One returns a word
 * from a fixed address. The last five share one body: they read a record through register 4 and
 * make an indirect call, either to an address in the record or to one taken from an 8-byte table
 * entry that the record indexes.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;

#pragma warning disable CS0164
#pragma warning disable CS0219
#pragma warning disable CA1508
#pragma warning disable CS1717
#pragma warning disable CS0162

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes a structure pointer in register 4, keeps it in register 18 and the address 136
        /// bytes into it in register 16, and runs a fixed helper sequence on that inner address. It
        /// returns 1 in register 2 after writing 0 to offset 164 and 1 to offset 172 of the
        /// structure. The 64-byte frame holds the return address at sp+0 and the 128-bit contents
        /// of registers 18, 17 and 16 at sp+16, +32 and +48.
        /// </summary>
        public static void sub_002E67D0(CpuContext* ctx, byte* ram)
        {
            // 3041232 is 0x2E67D0, the value in this method's name. When CheckEntry returns true,
            // no frame is built and no register is changed here.
            if (RuntimeDispatcher.CheckEntry(3041232u, ctx, ram)) return;
            // Reserves the 64-byte frame; the +64 in the epilogue must stay in step with this
            // size.
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -64));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            // Register 0 is the MIPS zero register, so adding it is a plain copy. Register 18
            // keeps the incoming pointer for the whole method while register 4 is reused for each
            // call's argument.
            ctx->SetU64(18, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            // The word at offset 184 of the structure; when it is nonzero it is passed to
            // sub_00279AB8 and then cleared, so a later run finds 0 and skips that call.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 184u)));
            {
                // The test is captured before register 16 is set, and register 16 is set on both
                // paths; every later call takes its argument from register 16.
                bool bflag = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetS32(16, unchecked(ctx->GetS32(18) + 136));
                if (!bflag)
                {
                    // Before each call, register 31 gets an address inside this function (3041276
                    // = 3041232 + 44). The shown methods hand register 31 to OnReturn when they
                    // finish.
                    ctx->SetU64(31, 3041276u);
                    sub_00279AB8(ctx, ram);
                    // The clear comes after the call, so the old word is still in memory while
                    // sub_00279AB8 runs.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 184u, (uint)(ctx->GetU64(0)));
                }
            }
            ctx->SetU64(31, 3041288u);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027D850(ctx, ram);
            // Register 17 becomes 5046272 + 6720 = 5052992. It goes as register 5 to sub_0027DA00
            // here and again to sub_00275C98 below; register 17 is saved and restored by this
            // method.
            ctx->SetS32(17, unchecked(5046272));
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetS32(17, unchecked(ctx->GetS32(17) + 6720));
            ctx->SetU64(31, 3041308u);
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0027DA00(ctx, ram);
            // 255 is the second argument to sub_0027E2A0. Register 4 is again the inner object at
            // offset 136, as it is for every call from here on.
            ctx->SetS32(5, unchecked(255));
            ctx->SetU64(31, 3041320u);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027E2A0(ctx, ram);
            ctx->SetU64(31, 3041328u);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027D910(ctx, ram);
            // Arguments for sub_00275C98: register 4 is the inner object, 5 is 5052992 from
            // register 17, 6 is 250, 7 is 0 (0 + 0), and 8 is 5046272 + 6360 = 5052632.
            ctx->SetS32(8, unchecked(5046272));
            ctx->SetS32(6, unchecked(250));
            ctx->SetU64(7, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(8, unchecked(ctx->GetS32(8) + 6360));
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 3041356u);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00275C98(ctx, ram);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 3041368u);
            // Register 5 = 0 is the second argument to sub_00276218.
            ctx->SetU64(5, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
            sub_00276218(ctx, ram);
            ctx->SetU64(31, 3041376u);
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0027D190(ctx, ram);
            // Register 2 = 1 is both the value stored at offset 172 and the method's result;
            // offset 164 gets 0 from the zero register.
            ctx->SetS32(2, unchecked(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 164u, (uint)(ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 172u, ctx->GetU32(2));
            // Registers 16 to 18 and 31 are restored from the frame before it is released, so the
            // caller's saved registers come back as they were.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Register 4 is a structure pointer, 5 and 6 are two selectors and 7 is a flag. When the
        /// flag is nonzero, sub_0027D850 runs on the inner object (structure + 136) first and
        /// sub_0027D910 runs on it last. In between come two sub_0027DA00 calls, each followed by
        /// an optional sub_0027E5C8 picked by one selector. Selector 0, 1 or 2 selects 5046272 +
        /// 6104, 5046272 - 936 or 5046272 - 928 as the second argument; any other value makes no
        /// sub_0027E5C8 call.
        /// </summary>
        public static void sub_002E6888(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3041416u, ctx, ram)) return;
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -80));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
            // The inputs move into registers 16 to 19, which this method saves in its 80-byte
            // frame: 16 holds the first selector, 17 the structure, 18 the second selector and 19
            // the flag.
            ctx->SetU64(16, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
            ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
            ctx->SetU64(18, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
            ctx->SetU64(19, unchecked(ctx->GetU64(7) + ctx->GetU64(0)));
            {
                // Only the flag decides the branch. The return address is stored on both paths,
                // and structure + 136 is computed for sub_0027D850 inside the branch.
                bool bflag = ctx->GetU64(19) == ctx->GetU64(0);
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
                if (!bflag)
                {
                    ctx->SetU64(31, 3041468u);
                    ctx->SetS32(4, unchecked(ctx->GetS32(17) + 136));
                    sub_0027D850(ctx, ram);
                }
            }
            // Recomputed here because the branch above may not have run. From here on, register 17
            // holds the inner object rather than the structure.
            ctx->SetS32(4, unchecked(ctx->GetS32(17) + 136));
            ctx->SetS32(5, unchecked(5046272));
            ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetU64(31, 3041488u);
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 6816));
            sub_0027DA00(ctx, ram);
            // Register 2 = 1 serves the equality test. The next line overwrites register 2 with a
            // signed below-2 flag, so bflag must be captured first.
            ctx->SetS32(2, unchecked(1));
            {
                // A three-way split on register 16: equal to 1; otherwise the flag in register 2
                // separates values below 2 (checked for 0) from values of 2 and above (checked for
                // 2). For example, 3 gives flag 0, is not 2, and makes no call; -1 gives flag 1,
                // is not 0, and makes no call.
                bool bflag = ctx->GetU64(16) == ctx->GetU64(2);
                ctx->SetU64(2, unchecked((ctx->GetS64(16) < 2L ? 1UL : 0UL)));
                if (bflag)
                {
                    ctx->SetS32(5, unchecked(5046272));
                    ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3041576u);
                    ctx->SetS32(5, unchecked(ctx->GetS32(5) + -936));
                    sub_0027E5C8(ctx, ram);
                    // Resetting register 5 after the call puts back the base that the shared +6832
                    // below builds on.
                    ctx->SetS32(5, unchecked(5046272));
                }
                else
                {
                    bool atLeastTwo = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 2 becomes 2 before the inner tests, so isTwo compares with 2 while
                    // atLeastTwo already holds the flag result.
                    ctx->SetS32(2, unchecked(2));
                    if (!atLeastTwo)
                    {
                        bool isZero = ctx->GetU64(16) == ctx->GetU64(0);
                        ctx->SetS32(5, unchecked(5046272));
                        if (isZero)
                        {
                            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 3041552u);
                            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 6104));
                            sub_0027E5C8(ctx, ram);
                            ctx->SetS32(5, unchecked(5046272));
                        }
                    }
                    else
                    {
                        bool isTwo = ctx->GetU64(16) == ctx->GetU64(2);
                        ctx->SetS32(5, unchecked(5046272));
                        if (isTwo)
                        {
                            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 3041596u);
                            ctx->SetS32(5, unchecked(ctx->GetS32(5) + -928));
                            sub_0027E5C8(ctx, ram);
                            ctx->SetS32(5, unchecked(5046272));
                        }
                    }
                }
            }
            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(31, 3041612u);
            // Every path through the selector block leaves register 5 at 5046272, so this gives
            // 5053104 as the second argument to sub_0027DA00.
            ctx->SetS32(5, unchecked(ctx->GetS32(5) + 6832));
            sub_0027DA00(ctx, ram);
            ctx->SetS32(2, unchecked(1));
            {
                // Register 18 is mapped the same way as register 16 above, written as an
                // if/else-if chain; register 5 is not reset after these calls.
                bool bflag = ctx->GetU64(18) == ctx->GetU64(2);
                ctx->SetU64(2, unchecked((ctx->GetS64(18) < 2L ? 1UL : 0UL)));
                if (bflag)
                {
                    ctx->SetS32(5, unchecked(5046272));
                    ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3041700u);
                    ctx->SetS32(5, unchecked(ctx->GetS32(5) + -936));
                    sub_0027E5C8(ctx, ram);
                }
                else if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, unchecked(2));
                    bool isTwo = ctx->GetU64(18) == ctx->GetU64(2);
                    ctx->SetS32(5, unchecked(5046272));
                    if (isTwo)
                    {
                        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(31, 3041720u);
                        ctx->SetS32(5, unchecked(ctx->GetS32(5) + -928));
                        sub_0027E5C8(ctx, ram);
                    }
                }
                else if (ctx->GetU64(18) == ctx->GetU64(0))
                {
                    ctx->SetS32(5, unchecked(5046272));
                    ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, 3041676u);
                    ctx->SetS32(5, unchecked(ctx->GetS32(5) + 6104));
                    sub_0027E5C8(ctx, ram);
                }
            }
            {
                // Register 16 is reloaded from the frame on both paths. When the flag is set it is
                // reloaded again after sub_0027D910, so it ends with the saved value whatever the
                // call leaves in it.
                bool bflag = ctx->GetU64(19) == ctx->GetU64(0);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                if (!bflag)
                {
                    ctx->SetU64(31, 3041736u);
                    ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    sub_0027D910(ctx, ram);
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
                }
            }
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 80));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Leaf routine with no frame. It returns in register 2 the sign-extended word at 4849664 +
        /// 4294941800 modulo 2^32, which is 4849664 - 25496 = 4824168. Register 3 is left holding
        /// 4849664 and register 31 is not touched.
        /// </summary>
        public static void sub_002E69F8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3041784u, ctx, ram)) return;
            ctx->SetS32(3, unchecked(4849664));
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294941800u)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Makes an indirect call through the record at register 4: the halfword at +2 selects the
        /// mode, the word at +8 is a base, and the halfword at +0 is an adjustment. A negative mode
        /// calls the word at +4 with register 4 = base + adjustment. A mode n of 0 or more reads a
        /// table pointer from base + (halfword at +4) and copies the 8 bytes that end at table +
        /// n*8 into the frame. It then calls the word at offset 4 of that copy, with register 4 =
        /// base + adjustment + the copy's first halfword.
        /// </summary>
        public static void sub_002E6A08(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3041800u, ctx, ram)) return;
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
            ctx->SetU64(6, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            // Sign-extended from 16 bits, so any halfword with its top bit set counts as a
            // negative mode.
            ctx->SetS32(7, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u)));
            {
                // The word at +8 is loaded on both paths before the branch takes effect.
                bool bflag = ctx->GetS64(7) < 0L;
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
                if (!bflag)
                {
                    ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u)));
                    // n << 3 is the byte offset of entry n in 8-byte entries. n is at most 32767
                    // here, so the shift stays well inside 32 bits.
                    ctx->SetS32(3, unchecked((int)ctx->GetU32(7) << 3));
                    ctx->SetS32(2, unchecked(ctx->GetS32(8) + ctx->GetS32(2)));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(4)));
                    // The left/right doubleword pair at r3-1 and r3-8 reads bytes r3-8 to r3-1,
                    // which is the entry before index n: with the table at T and n = 2, bytes T+8
                    // to T+15. The store pair writes them to sp..sp+7, so the halfword at sp and
                    // the word at sp+4 can then be read as ordinary aligned values.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
                }
                else
                {
                    // Negative mode: the word at +4 of the record is itself the call target.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
                }
            }
            {
                // Register 7 has not changed since the first test, so both blocks take the same
                // branch.
                bool bflag = ctx->GetS64(7) < 0L;
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
                if (!bflag)
                {
                    // Adds the entry's signed first halfword to the record's adjustment; the
                    // negative mode uses the adjustment alone.
                    ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
                }
                else
                {
                    ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
                }
            }
            uint funcAddr;
            // The target is taken from register 3 before register 4 is overwritten with the
            // adjusted base, which becomes the callee's first argument.
            funcAddr = unchecked(ctx->GetU32(3));
            ctx->SetU64(31, 3041904u);
            ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(2)));
            RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
            // Register 31 was replaced with 3041904 for the call, so it is reloaded from sp+16
            // before returning.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// The same record-driven indirect call as sub_002E6A08, with registers 7, 8 and 9 holding
        /// the record pointer, mode and base instead of 6, 7 and 8. The return point given to the
        /// call is 3042024.
        /// </summary>
        public static void sub_002E6A80(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3041920u, ctx, ram)) return;
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
            ctx->SetU64(7, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(8, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2u)));
            {
                bool bflag = ctx->GetS64(8) < 0L;
                ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8u)));
                if (!bflag)
                {
                    ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4u)));
                    ctx->SetS32(3, unchecked((int)ctx->GetU32(8) << 3));
                    ctx->SetS32(2, unchecked(ctx->GetS32(9) + ctx->GetS32(2)));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(4)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
                }
                else
                {
                    // Negative mode: the record's word at +4 is the target, and no table lookup or
                    // frame copy happens.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4u)));
                }
            }
            {
                bool bflag = ctx->GetS64(8) < 0L;
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7))));
                if (!bflag)
                {
                    ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
                }
                else
                {
                    ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
                }
            }
            uint funcAddr;
            funcAddr = unchecked(ctx->GetU32(3));
            ctx->SetU64(31, 3042024u);
            // The callee gets register 4 = base + total adjustment, and register 9 still holds the
            // base afterwards.
            ctx->SetS32(4, unchecked(ctx->GetS32(9) + ctx->GetS32(2)));
            RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Identical in registers and steps to sub_002E6A08; only the CheckEntry value 3042040 and
        /// the return point 3042144 differ.
        /// </summary>
        public static void sub_002E6AF8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3042040u, ctx, ram)) return;
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
            ctx->SetU64(6, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(7, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u)));
            {
                bool bflag = ctx->GetS64(7) < 0L;
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
                if (!bflag)
                {
                    ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u)));
                    ctx->SetS32(3, unchecked((int)ctx->GetU32(7) << 3));
                    ctx->SetS32(2, unchecked(ctx->GetS32(8) + ctx->GetS32(2)));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(4)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                    // Reads the copied entry's second word as the call target.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
                }
                else
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
                }
            }
            {
                bool bflag = ctx->GetS64(7) < 0L;
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
                if (!bflag)
                {
                    ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
                }
                else
                {
                    ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
                }
            }
            uint funcAddr;
            funcAddr = unchecked(ctx->GetU32(3));
            ctx->SetU64(31, 3042144u);
            ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(2)));
            RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// The same record-driven indirect call, with registers 5, 6 and 7 holding the record
        /// pointer, mode and base, so on return those three are changed along with 2, 3, 4 and 31.
        /// The return point is 3042264.
        /// </summary>
        public static void sub_002E6B70(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3042160u, ctx, ram)) return;
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
            ctx->SetU64(5, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(6, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u)));
            {
                bool bflag = ctx->GetS64(6) < 0L;
                ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)));
                if (!bflag)
                {
                    ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u)));
                    ctx->SetS32(3, unchecked((int)ctx->GetU32(6) << 3));
                    ctx->SetS32(2, unchecked(ctx->GetS32(7) + ctx->GetS32(2)));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(4)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                    // The second word of the copied 8-byte entry becomes the target, and its first
                    // halfword is read below as the extra adjustment.
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
                }
                else
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u)));
                }
            }
            {
                bool bflag = ctx->GetS64(6) < 0L;
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5))));
                if (!bflag)
                {
                    ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
                }
                else
                {
                    ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
                }
            }
            uint funcAddr;
            funcAddr = unchecked(ctx->GetU32(3));
            ctx->SetU64(31, 3042264u);
            ctx->SetS32(4, unchecked(ctx->GetS32(7) + ctx->GetS32(2)));
            RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        /// <summary>
        /// Identical to sub_002E6A08 and sub_002E6AF8 except for the CheckEntry value 3042280 and
        /// the return point 3042384.
        /// </summary>
        public static void sub_002E6BE8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3042280u, ctx, ram)) return;
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
            ctx->SetU64(6, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(7, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2u)));
            {
                bool bflag = ctx->GetS64(7) < 0L;
                ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8u)));
                if (!bflag)
                {
                    ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4u)));
                    ctx->SetS32(3, unchecked((int)ctx->GetU32(7) << 3));
                    ctx->SetS32(2, unchecked(ctx->GetS32(8) + ctx->GetS32(2)));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                    ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(4)));
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295u);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288u);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u)));
                }
                else
                {
                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u)));
                }
            }
            {
                bool bflag = ctx->GetS64(7) < 0L;
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6))));
                if (!bflag)
                {
                    ctx->SetS32(2, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29))));
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));
                }
                else
                {
                    // Negative mode: the argument is the base plus only the record's halfword at
                    // +0.
                    ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
                }
            }
            uint funcAddr;
            funcAddr = unchecked(ctx->GetU32(3));
            ctx->SetU64(31, 3042384u);
            ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(2)));
            RuntimeDispatcher.CallIndirect(funcAddr, ctx, ram);
            // The saved return address at sp+16 is restored and the 32-byte frame released before
            // OnReturn.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
