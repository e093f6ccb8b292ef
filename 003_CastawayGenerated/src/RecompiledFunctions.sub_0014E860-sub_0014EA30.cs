/*
 * Two routines work on an object passed in register 4, using an emulated CPU context and RAM, each
 * inside a 176-byte stack frame whose saved registers are restored before
 * RuntimeDispatcher.OnReturn. Both first convert the floats at offsets 36 and 32 of the object to
 * integers for sub_00248B20 on a stack buffer. They then resolve a record through sub_001E4540 and
 * sub_001DFEA0 using globals near 0x510000. When sub_0017BED0 returns zero, each walks a cursor
 * from the record's word at +12 to its word at +16 in steps of 3: sub_0014E860 calls sub_0014E118
 * per step and counts zero results, while sub_0014EA30 feeds a second stack buffer through
 * sub_00248C08 and sub_0014E2D0. If sub_0034BEB0 then returns nonzero, each stores a computed word
 * at offset 512 and a constant at offset 492 of the object, and on every path the sp+0 buffer goes
 * to sub_00248BE0 before returning.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Diagnostics.CodeAnalysis;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object in register 4 and a second argument in register 5, and returns in register
    /// 2 the difference computed at the end.
    /// </summary>
    public static unsafe void sub_0014E860(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is handed this routine's address 0x0014E860; when it returns true the whole
        // body, frame setup included, is skipped and nothing here is touched.
        if (RuntimeDispatcher.CheckEntry(0x0014E860, ctx, ram)) return;
        // Reserves 176 bytes on the register 29 stack; the same amount is added back just before
        // OnReturn, so the single exit at the end must be the only way out.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -176));
        ctx->SetS32(7, unchecked((int)0x1));
        // Registers 16–23 and 30 are saved as full 128-bit values at sp+32..sp+160 and the return
        // address at sp+16, which leaves sp+0..15 as the scratch buffer given to sub_00248B20 and
        // later to sub_00248BE0.
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 160)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 112)), ctx->GetVec(19));
        ctx->SetS32(16, unchecked((int)0x510000));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 48)), ctx->GetVec(23));
        // Register 0 reads as zero, so adding it is a plain copy: register 19 keeps the object
        // (offsets 32, 36, 448, 452, 492 and 512 are used below) across all calls.
        ctx->SetU64(19, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 32)), ctx->GetVec(30));
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 144)), ctx->GetVec(17));
        // Register 30 keeps the second argument so it can be passed unchanged as the fifth
        // argument (register 8) of every sub_0014E118 call.
        ctx->SetU64(30, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 128)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 96)), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 80)), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 64)), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 16)), ctx->GetU64(31));
        // The word at offset 36 goes to F0 and the one at offset 32 to F1; after CvtWS, register 5
        // carries the offset-36 integer and register 6 the offset-32 integer, with register 4 = sp
        // and register 7 = 1, into sub_00248B20.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(19) + 36))));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(19) + 32))));
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(5, (int)ctx->GetFpuBits(2));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
        ctx->SetS32(6, (int)ctx->GetFpuBits(0));
        // Register 31 gets the address just past the call, as a MIPS jump-and-link would set it,
        // before control goes to sub_00248B20.
        ctx->SetU64(31, 0x14E8C0u);
        // Register 23 keeps the 0x510000 base so the global at 0x510000 − 22880 = 0x50A6A0 can be
        // reloaded after register 16 has been reused.
        ctx->SetU64(23, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00248B20(ctx, ram);
        // sub_001E4540 gets the word stored at 0x50A6A0 in register 4 and the stack buffer in
        // register 5; its result is kept in register 16.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + -22880)))));
        ctx->SetU64(31, 0x14E8CCu);
        ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_001E4540(ctx, ram);
        ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, unchecked((int)0x510000));
        // The word at 0x510000 − 22888 = 0x50A698 decides whether sub_001DFEA0 runs; register 17
        // is cleared first so a zero word there leaves it 0 and skips the whole main block.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(2) + -22888)))));
        ctx->SetU64(17, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x14E8E8u);
            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
            // sub_001DFEA0 receives that word and the sub_001E4540 result; its return becomes
            // register 17, the record whose words at +12 and +16 bound the loop below.
            sub_001DFEA0(ctx, ram);
            ctx->SetU64(17, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        }
        // Registers 22 and 21 are zeroed here because the epilogue returns their difference on
        // every path, including those that skip the block.
        ctx->SetU64(22, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(21, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!(ctx->GetU64(17) == ctx->GetU64(0)))
        {
            // Register 18 points at record+12 (start word) and, through +4, record+16 (end word);
            // it is computed before the register 16 test but used only inside it.
            ctx->SetS32(18, unchecked((int)(ctx->GetS32(17) + 12)));
            if (!(ctx->GetU64(16) == ctx->GetU64(0)))
            {
                // The offset-452 word is loaded before the call so it survives in register 20,
                // both as the loop's register 6 argument and for the zero test that picks the
                // sub_002E90C0 constant.
                ctx->SetS32(20, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(19) + 452)))));
                ctx->SetU64(31, 0x14E90Cu);
                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                // sub_0017BED0 is passed register 18; only a zero return lets the loop and the
                // offset-492/512 writes run, otherwise execution drops to the epilogue.
                sub_0017BED0(ctx, ram);
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x14E91Cu);
                    // Register 4 is reloaded from the global at 0x50A6A0 via register 23 for
                    // sub_001E4AB0, replacing the sp value set just before.
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(23) + -22880)))));
                    sub_001E4AB0(ctx, ram);
                    // Start is the word at record+12 and end the word at record+16; equal values
                    // skip the loop entirely.
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(17) + 12)))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(18) + 4)))));
                    if (!(ctx->GetU64(16) == ctx->GetU64(2)))
                    {
                        // Each pass calls sub_0014E118 with the object, the cursor before it is
                        // advanced by 3, the offset-452 word, the record and the second argument,
                        // then rereads the end word, so a callee that changes record+16 changes
                        // the bound; the loop stops only when the cursor equals the end exactly.
                        do {
                            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                            ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                            ctx->SetU64(6, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                            ctx->SetU64(7, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(8, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
                            ctx->SetU64(31, 0x14E94Cu);
                            ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 3)));
                            sub_0014E118(ctx, ram);
                            // Register 21 counts passes where sub_0014E118 returned zero; a
                            // nonzero return leaves it unchanged, so returns 0, 5, 0 give a count
                            // of 2.
                            ctx->SetS32(3, unchecked((int)(ctx->GetS32(21) + 1)));
                            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(18) + 4)))));
                            if (ctx->GetU64(2) == 0) { ctx->SetU64(21, ctx->GetU64(3)); }
                        } while (!(ctx->GetU64(16) == ctx->GetU64(4)));
                    }
                    ctx->SetU64(31, 0x14E964u);
                    // A zero return from sub_0034BEB0 selects the else branch, which writes
                    // nothing to the object; nonzero leads to the writes at offsets 512 and 492.
                    sub_0034BEB0(ctx, ram);
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(4, unchecked((int)0x66DE0000));
                        // The offset-452 word picks the sub_002E90C0 argument: 0x80E10000 | 43469
                        // when nonzero, 0x66DE0000 | 56946 when zero.
                        if (!(ctx->GetU64(20) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(4, unchecked((int)0x80E10000));
                            ctx->SetU64(31, 0x14E980u);
                            ctx->SetU64(4, ctx->GetU64(4) | 43469ul);
                            sub_002E90C0(ctx, ram);
                        }
                        else
                        {
                            ctx->SetU64(31, 0x14E990u);
                            ctx->SetU64(4, ctx->GetU64(4) | 56946ul);
                            sub_002E90C0(ctx, ram);
                        }
                        ctx->SetU64(31, 0x14E998u);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(23) + -22880)))));
                        sub_001E4B50(ctx, ram);
                        // Start and end are read again after the calls above, and register 2
                        // becomes end minus start.
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(18))))));
                        ctx->SetS32(3, unchecked((int)0xAAAA0000));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(18) + 4)))));
                        ctx->SetU64(3, ctx->GetU64(3) | 43691ul);
                        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(19) + 448)))));
                        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(4))));
                        {
                            // The signed 64-bit product of that span and 0xAAAAAAAB is split into
                            // LO and HI, and its low word becomes register 22; for a span of 6 the
                            // product is 0xFFFFFFFE00000002, so register 22 = 2.
                            long __r0 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                            ctx->LO = unchecked((ulong)(int)__r0); ctx->HI = unchecked((ulong)(int)(__r0 >> 32));
                            ctx->SetS32(22, unchecked((int)__r0));
                        }
                        // When the word at offset 448 is zero register 6 stays 0; otherwise it is
                        // (register 22 − zero count) times the word offset 448 points at, low 32
                        // bits only, e.g. (2 − 1) × 10 = 10.
                        if (!(ctx->GetU64(5) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(5))))));
                            ctx->SetS32(2, unchecked((int)(ctx->GetS32(22) - ctx->GetS32(21))));
                            long __r1 = (long)ctx->GetS32(2) * (long)ctx->GetS32(3);
                            ctx->LO = unchecked((ulong)(int)__r1); ctx->HI = unchecked((ulong)(int)(__r1 >> 32));
                            ctx->SetS32(6, unchecked((int)__r1));
                        }
                        ctx->SetS32(2, unchecked((int)0xC9));
                        // Offset 512 receives that product and offset 492 the value 201 (0xC9).
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(19) + 512)), ctx->GetU32(6));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(19) + 492)), ctx->GetU32(2));
                    }
                    else
                    {
                        // On a zero sub_0034BEB0 result, sub_001E4B90 gets the global at 0x50A6A0
                        // and sub_002E90C0 gets 0x6E270000 | 30903; register 22 stays 0.
                        ctx->SetU64(31, 0x14E9E0u);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(23) + -22880)))));
                        sub_001E4B90(ctx, ram);
                        ctx->SetS32(4, unchecked((int)0x6E270000));
                        ctx->SetU64(31, 0x14E9ECu);
                        ctx->SetU64(4, ctx->GetU64(4) | 30903ul);
                        sub_002E90C0(ctx, ram);
                    }
                }
            }
        }
        // Every path ends by calling sub_00248BE0 with the sp+0 buffer first given to sub_00248B20
        // and the value 2.
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x14E9F8u);
        ctx->SetS32(5, unchecked((int)0x2));
        sub_00248BE0(ctx, ram);
        // The result is register 22 minus register 21: 0 when the main block was skipped, the
        // negated zero count when sub_0034BEB0 returned zero, and otherwise the product minus the
        // count, e.g. 2 − 1 = 1.
        ctx->SetS32(2, unchecked((int)(ctx->GetS32(22) - ctx->GetS32(21))));
        // Reloads registers 16–23 and 30 and the return address from exactly the slots the
        // prologue used; any change to one side must be mirrored on the other.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 160))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 144))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 128))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 112))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 96))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 80))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 64))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 48))));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 32))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 16))));
        // Releasing the frame leaves register 29 as the caller had it, and OnReturn receives the
        // restored return address.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 176)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Same frame setup, float conversion and lookups as sub_0014E860, but register 17 holds the
    /// sub_001E4540 result and register 16 the record; a second stack buffer at sp+16 is filled per
    /// step, offset 512 gets a sum over a global table, offset 492 gets 200, and the result is 1 or
    /// 0.
    /// </summary>
    public static unsafe void sub_0014EA30(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry for 0x0014EA30 skips the body before any frame is pushed.
        if (RuntimeDispatcher.CheckEntry(0x0014EA30, ctx, ram)) return;
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -176));
        ctx->SetS32(7, unchecked((int)0x1));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 160)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 144)), ctx->GetVec(17));
        ctx->SetS32(16, unchecked((int)0x510000));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 112)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 96)), ctx->GetVec(20));
        // Register 19 keeps the object and register 20 the second argument, later both the third
        // argument of sub_0014E2D0 and the start of the word walk in the summing loop.
        ctx->SetU64(19, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 64)), ctx->GetVec(22));
        ctx->SetU64(20, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 128)), ctx->GetVec(18));
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 80)), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 48)), ctx->GetVec(23));
        // The return address goes to sp+32 here, leaving sp+16..31 for the second scratch buffer
        // used by sub_00248AC0 and sub_00248C08.
        Ps2Memory.Write64(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 32)), ctx->GetU64(31));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(19) + 36))));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(19) + 32))));
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[0]));
        ctx->SetS32(5, (int)ctx->GetFpuBits(2));
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
        ctx->SetS32(6, (int)ctx->GetFpuBits(0));
        ctx->SetU64(31, 0x14EA8Cu);
        // Register 22 keeps the 0x510000 base for later reloads of the global at 0x50A6A0.
        ctx->SetU64(22, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00248B20(ctx, ram);
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + -22880)))));
        ctx->SetU64(31, 0x14EA98u);
        ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_001E4540(ctx, ram);
        ctx->SetU64(17, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, unchecked((int)0x510000));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(2) + -22888)))));
        // Register 16 is cleared so a zero word at 0x50A698 skips sub_001DFEA0 and the main block,
        // ending in the tail that returns 1.
        ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 0x14EAB4u);
            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_001DFEA0(ctx, ram);
            ctx->SetU64(16, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
        }
        // cleanupDone is set only on the path that has already given both stack buffers to
        // sub_00248BE0 and set a result of 0, so the shared tail neither repeats the sp+0 call nor
        // overwrites that result.
        bool cleanupDone = false;
        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        // Register 4 is set to sp before the tests so every early exit reaches the tail with the
        // sp+0 buffer as sub_00248BE0's first argument.
        if (!(ctx->GetU64(16) == ctx->GetU64(0)))
        {
            ctx->SetS32(18, unchecked((int)(ctx->GetS32(16) + 12)));
            if (!(ctx->GetU64(17) == ctx->GetU64(0)))
            {
                // The offset-452 word is held in register 21 for the later choice of sub_002E90C0
                // constant.
                ctx->SetS32(21, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(19) + 452)))));
                ctx->SetU64(31, 0x14EAD4u);
                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                // A nonzero sub_0017BED0 result skips everything up to the tail, which then
                // returns 1.
                sub_0017BED0(ctx, ram);
                ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetU64(31, 0x14EAE4u);
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(22) + -22880)))));
                    sub_001E4AB0(ctx, ram);
                    // sub_00248AC0 is given sp+16; register 23 keeps that address for the loop and
                    // for the sub_00248BE0 call on this buffer.
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(29) + 16)));
                    ctx->SetU64(31, 0x14EAF0u);
                    ctx->SetU64(23, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
                    sub_00248AC0(ctx, ram);
                    // Register 16 switches from the record pointer to the start word at record+12,
                    // while register 18 still addresses record+12.
                    ctx->SetS32(16, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(16) + 12)))));
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(18) + 4)))));
                    ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    if (!(ctx->GetU64(16) == ctx->GetU64(2)))
                    {
                        ctx->SetU64(17, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
                        // Each pass hands the buffer and the current cursor to sub_00248C08,
                        // advances the cursor by 3, then passes the object, the buffer and the
                        // second argument to sub_0014E2D0; the end word is reread every pass and
                        // the loop exits only on an exact match.
                        do {
                            ctx->SetU64(31, 0x14EB10u);
                            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            sub_00248C08(ctx, ram);
                            ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 3)));
                            ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                            ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            ctx->SetU64(31, 0x14EB24u);
                            ctx->SetU64(6, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                            sub_0014E2D0(ctx, ram);
                            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(18) + 4)))));
                            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                        } while (!(ctx->GetU64(16) == ctx->GetU64(2)));
                    }
                    ctx->SetU64(31, 0x14EB38u);
                    sub_0034BEB0(ctx, ram);
                    // Nonzero from sub_0034BEB0 leads to the sum below; zero takes the else
                    // branch, which returns 0.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(4, unchecked((int)0x66DE0000));
                        // Same constant choice as in sub_0014E860, keyed on the offset-452 word
                        // held in register 21.
                        if (!(ctx->GetU64(21) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(4, unchecked((int)0x80E10000));
                            ctx->SetU64(31, 0x14EB54u);
                            ctx->SetU64(4, ctx->GetU64(4) | 43469ul);
                            sub_002E90C0(ctx, ram);
                        }
                        else
                        {
                            ctx->SetU64(31, 0x14EB64u);
                            ctx->SetU64(4, ctx->GetU64(4) | 56946ul);
                            sub_002E90C0(ctx, ram);
                        }
                        ctx->SetU64(31, 0x14EB6Cu);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(22) + -22880)))));
                        sub_001E4B50(ctx, ram);
                        ctx->SetS32(3, unchecked((int)0x510000));
                        // LO is cleared so it starts at zero for the loop and is read as the total
                        // afterwards.
                        ctx->LO = ctx->GetU64(0);
                        // The table pointer is the word at 0x510000 + 20148 = 0x514EB4, read
                        // through once more; a null pointer leaves the element count at 0.
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(3) + 20148)))));
                        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(2))))));
                        ctx->SetU64(3, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                        {
                            // The count is the word just before the table's first entry.
                            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(2) + -4)))));
                        }
                        ctx->SetU64(5, unchecked(ctx->GetU64(20) + ctx->GetU64(0)));
                        // The do-while body needs at least one element, so a count of 0 or less
                        // skips it and leaves LO at 0.
                        if (!(ctx->GetS64(3) <= 0))
                        {
                            ctx->SetU64(7, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetU64(4, unchecked(ctx->GetU64(3) + ctx->GetU64(0)));
                            // Register 7 walks the table entries and register 5 walks words from
                            // the second argument, both by 4 bytes per element, so they stay in
                            // step; a null entry adds nothing but still advances both.
                            do {
                                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(7))))));
                                if (ctx->GetU64(3) == 0) { ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 4))); }
                                else
                                {
                                    // For a non-null entry, its first word (register 3) and the
                                    // matching word from the second argument (register 2) go to
                                    // Ps2Mmi.Madd, which adds their product into LO; entries
                                    // pointing at 2 and 5 with words 3 and 4 give 2·3 + 5·4 = 26.
                                    ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(3))))));
                                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(5))))));
                                    Ps2Mmi.Madd(ctx, 0, 2, 3);
                                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 4)));
                                }
                                ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + -1)));
                                ctx->SetS32(7, unchecked((int)(ctx->GetS32(7) + 4)));
                            } while (!(ctx->GetU64(4) == ctx->GetU64(0)));
                        }
                        // Offset 512 receives the low word of LO and offset 492 the value 200
                        // (0xC8).
                        ctx->SetS32(2, unchecked((int)0xC8));
                        ctx->SetU64(3, unchecked((ulong)ctx->LO));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(19) + 512)), ctx->GetU32(3));
                        Ps2Memory.Write32(ctx, ram, unchecked((uint)((int)ctx->GetU32(19) + 492)), ctx->GetU32(2));
                        // The sp+16 buffer goes to sub_00248BE0 with 2; register 4 is then reset
                        // to sp so the shared tail does the same for the sp+0 buffer and returns
                        // 1.
                        ctx->SetU64(4, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x14EC14u);
                        ctx->SetS32(5, unchecked((int)0x2));
                        sub_00248BE0(ctx, ram);
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                    }
                    else
                    {
                        // Zero-result path: sub_001E4B90 and sub_002E90C0 (0x6E270000 | 30903)
                        // run, then both buffers go to sub_00248BE0, sp+16 first, and the result
                        // is 0.
                        ctx->SetU64(31, 0x14EBDCu);
                        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked((uint)((int)ctx->GetU32(22) + -22880)))));
                        sub_001E4B90(ctx, ram);
                        ctx->SetS32(4, unchecked((int)0x6E270000));
                        ctx->SetU64(31, 0x14EBE8u);
                        ctx->SetU64(4, ctx->GetU64(4) | 30903ul);
                        sub_002E90C0(ctx, ram);
                        ctx->SetU64(4, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x14EBF4u);
                        ctx->SetS32(5, unchecked((int)0x2));
                        sub_00248BE0(ctx, ram);
                        ctx->SetU64(4, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(31, 0x14EC00u);
                        ctx->SetS32(5, unchecked((int)0x2));
                        sub_00248BE0(ctx, ram);
                        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        cleanupDone = true;
                    }
                }
            }
        }
        // Reached on every path except the zero sub_0034BEB0 one: calls sub_00248BE0 with sp and
        // 2, then returns 1.
        if (!cleanupDone)
        {
            ctx->SetU64(31, 0x14EC20u);
            ctx->SetS32(5, unchecked((int)0x2));
            sub_00248BE0(ctx, ram);
            ctx->SetS32(2, unchecked((int)0x1));
        }
        // Restores from the prologue's slots; the return address comes from sp+32 and register 30,
        // never saved here, is left alone.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 160))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 144))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 128))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 112))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 96))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 80))));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 64))));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 48))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((uint)((int)ctx->GetU32(29) + 32))));
        // Frees the 176 bytes and reports the return through OnReturn.
        ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 176)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
