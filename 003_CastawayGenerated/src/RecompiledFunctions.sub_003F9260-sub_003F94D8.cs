/*
 * Two routines work on emulated PS2 CPU state and RAM. They take arguments and return results
 * through the numbered registers of CpuContext, and use register 29 as a stack pointer into ram.
 * sub_003F9260 takes two 48-byte records from registers 4 and 5; if both have a nonzero word at
 * offset 44, it copies them onto its stack and calls sub_003F8F38 with pointers to those copies
 * and to two stack buffers. It then compares the buffers as float triples, appends matching
 * triples to the array in register 6 and returns how many it appended. sub_003F94D8 resets the
 * object at register 4: it calls sub_0040C5F8 on offsets 20 and 44, clears most fields, sets
 * offsets 108 and 128 to -1 and offset 36 to 1.0, and returns the object pointer. Both save
 * register 31 and whichever of registers 16 to 23 they overwrite in their stack frame, restore
 * them before leaving and pass register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 6 must point to room for up to nine 12-byte triples (three outer by three inner
    /// matches, 108 bytes). Register 2 returns the count written. When either record's word 44 is
    /// zero, the count is 0, nothing is written and sub_003F8F38 is not called.
    /// </summary>
    public static unsafe void sub_003F9260(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this address, the whole body is skipped before any
        // register or stack change.
        if (RuntimeDispatcher.CheckEntry(0x3F9260, ctx, ram)) return;
        // The 336-byte frame holds two three-triple buffers at sp+0 and sp+48, copies of the two
        // records at sp+96 and sp+144, the saved register 31 at sp+192, and the eight 128-bit
        // registers 16 to 23 at sp+208 to sp+335.
        ctx->SetS32(29, ctx->GetS32(29) + -336);
        // Registers 4 to 7 are reused below as call arguments and scratch pointers, so the inputs
        // move into other registers first: 13 keeps the first record, 24 the second and 23 the
        // output array.
        ctx->SetU64(13, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(21));
        ctx->SetU64(24, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(23));
        ctx->SetU64(8, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(16));
        ctx->SetU64(23, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU64(31));
        // Word 44 of each record acts as a gate: zero in either one skips all work and leaves the
        // count at zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 44u));
        var f = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 21 is the running count of appended triples and becomes the return value.
        ctx->SetU64(21, ctx->GetU64(0) + ctx->GetU64(0));
        if (!f)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 44u));
            var g = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 2);
            if (!g)
            {
                ctx->SetS32(25, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13)));
                ctx->SetS32(14, ctx->GetS32(13) + 32);
                ctx->SetS32(22, ctx->GetS32(24) + 32);
                ctx->SetS32(4, ctx->GetS32(29) + 96);
                ctx->SetS32(5, ctx->GetS32(29) + 144);
                ctx->SetS32(7, ctx->GetS32(29) + 48);
                // Register 2 starts this count-down at 1, with register 3 holding the -1 limit.
                ctx->SetS32(3, -1);
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                bool h;
                do
                {
                    // The test comes before the decrement, so the body runs three times (register
                    // 2 at 1, 0 and -1) and leaves register 2 at -2. It touches only register 2,
                    // which is reloaded from the first record soon after.
                    h = ctx->GetU64(2) != ctx->GetU64(3);
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                } while (h);
                ctx->SetS32(2, 2);
                ctx->SetS32(3, -1);
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                // This is the same count-down with the test first: register 2 goes 1, 0, -1 and
                // the loop stops at -1.
                while (ctx->GetU64(2) != ctx->GetU64(3))
                {
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                }
                // This block copies all twelve words (offsets 0 to 44) of the first record to
                // sp+96 and of the second to sp+144, keeping their order. Words 32 to 40 pass
                // through FPU registers 0 to 2 and the rest through integer registers.
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 8u));
                // Register 6 now points to the sp+0 buffer; registers 4, 5 and 7 already point to
                // sp+96, sp+144 and sp+48.
                ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(12, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 8u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 16u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 20u));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 24u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 32u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(14) + 4u));
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 44u));
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 4u));
                ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 12u));
                ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 28u));
                ctx->SetS32(13, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24)));
                ctx->SetS32(14, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 4u));
                ctx->SetS32(15, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 8u));
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 12u));
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 16u));
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 20u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(12));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(9));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 132u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU32(13));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 148u, ctx->GetU32(14));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(25));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, ctx->GetU32(19));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 108u, ctx->GetU32(11));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 124u, ctx->GetU32(10));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 140u, ctx->GetU32(20));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152u, ctx->GetU32(15));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 156u, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU32(17));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 164u, ctx->GetU32(18));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 24u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 28u));
                // Offsets 36 and 40 of the second record are read through register 22, which holds
                // its address plus 32.
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8u));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 44u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(24) + 32u));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetU32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 172u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetFpuBits(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 180u, ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184u, ctx->GetFpuBits(2));
                // Register 31 gets the resume address before the call; the functions shown here
                // pass register 31 to RuntimeDispatcher.OnReturn when they finish.
                ctx->SetU64(31, 0x3F93D4u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 188u, ctx->GetU32(9));
                sub_003F8F38(ctx, ram);
                // Register 6 = count × 12, the byte offset of the next free output triple; a count
                // of 2 gives 24. LO and HI mirror the multiply, with HI taking the upper 32 bits.
                ctx->SetS32(2, 12);
                ctx->SetS32(12, 12);
                var b = (long)ctx->GetS32(21) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)b;
                ctx->HI = (ulong)(int)(b >> 32);
                ctx->SetS32(6, (int)b);
                // Registers 14 and 13 point at the second and third floats of the triple at sp+0,
                // and register 3 starts the outer index i at 0.
                ctx->SetS32(14, ctx->GetS32(29) + 4);
                ctx->SetS32(13, ctx->GetS32(29) + 8);
                ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                var c = (long)ctx->GetS32(3) * (long)ctx->GetS32(12);
                ctx->LO = (ulong)(int)c;
                ctx->HI = (ulong)(int)(c >> 32);
                ctx->SetS32(4, (int)c);
                // The outer loop runs over i = 0, 1, 2, comparing triple i of the sp+0 buffer with
                // each of the three triples at sp+48.
                while (true)
                {
                    var d = (long)ctx->GetS32(3) * (long)ctx->GetS32(12);
                    ctx->LO = (ulong)(int)d;
                    ctx->HI = (ulong)(int)(d >> 32);
                    ctx->SetS32(2, (int)d);
                    ctx->SetS32(11, ctx->GetS32(3) + 1);
                    // Register 7 counts the inner passes down from 2.
                    ctx->SetS32(7, 2);
                    // Register 3 becomes the write pointer (output array plus register 6).
                    // Registers 5 and 9 address triple i at sp+i*12, and 8 and 10 its floats at +4
                    // and +8; for i=1 these are sp+12, sp+16 and sp+20. Register 4 walks the sp+48
                    // triples.
                    ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(23));
                    ctx->SetS32(5, ctx->GetS32(4) + ctx->GetS32(29));
                    ctx->SetS32(10, ctx->GetS32(13) + ctx->GetS32(2));
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                    ctx->SetS32(9, ctx->GetS32(29) + ctx->GetS32(2));
                    ctx->SetS32(8, ctx->GetS32(14) + ctx->GetS32(2));
                    bool k;
                    do
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        // Register 2 becomes 1 only when the floats at offsets 0, 4 and 8 all
                        // match under Ps2Float.CompareEq, checked in that order and stopping at
                        // the first mismatch.
                        ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[1], ref ctx->F[0]);
                        var i = !ctx->Cop1Condition;
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!i)
                        {
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                            ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[1], ref ctx->F[0]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                                ctx->Cop1Condition = Ps2Float.CompareEq(ref ctx->F[1], ref ctx->F[0]);
                                if (ctx->Cop1Condition)
                                {
                                    ctx->SetS32(2, 1);
                                }
                            }
                        }
                        var j = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(7, ctx->GetS32(7) + -1);
                        // On a match, triple i is appended and the count advances, with registers
                        // 6 and 3 moving by 12. A triple i that equals several sp+48 triples is
                        // appended once per match.
                        if (!j)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                            ctx->SetS32(6, ctx->GetS32(6) + 12);
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9)));
                            ctx->SetS32(21, ctx->GetS32(21) + 1);
                            // Each float lands at the same offset it had in the source triple; the
                            // one at offset 8 is read last, through register 10.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(1));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetFpuBits(0));
                            ctx->SetS32(3, ctx->GetS32(3) + 12);
                        }
                        // Register 7 goes 2, 1, 0, -1 across the passes, so the inner loop runs
                        // three times, once per sp+48 triple.
                        k = ctx->GetS64(7) >= 0L;
                        ctx->SetS32(4, ctx->GetS32(4) + 12);
                    } while (k);
                    // Register 3 takes back the next outer index i+1 from register 11. The loop
                    // continues while it is below 3, recomputing register 4 as that index times
                    // 12.
                    ctx->SetU64(3, ctx->GetU64(11) + ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetS64(3) < 3L ? 1UL : 0UL);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        var e = (long)ctx->GetS32(3) * (long)ctx->GetS32(12);
                        ctx->LO = (ulong)(int)e;
                        ctx->HI = (ulong)(int)(e >> 32);
                        ctx->SetS32(4, (int)e);
                    }
                    else
                    {
                        break;
                    }
                }
            }
        }
        // The count of appended triples goes out in register 2; it is 0 after either early exit.
        ctx->SetU64(2, ctx->GetU64(21) + ctx->GetU64(0));
        // Saved registers come back from the frame, and releasing the 336 bytes returns register
        // 29 to its entry value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetS32(29, ctx->GetS32(29) + 336);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Initialises the object whose address arrives in register 4 and returns the same address in
    /// register 2. The writes reach offsets 0 to 131 of the object.
    /// </summary>
    public static unsafe void sub_003F94D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x3F94D8, ctx, ram)) return;
        // The 64-byte frame uses sp+0 to sp+23 as a zeroed scratch area for 8- and 12-byte copies;
        // sp+32 holds register 31 and sp+48 the old 128-bit register 16.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        // The object pointer lives in register 16 because register 4 is reused for call arguments
        // and as the target of the 64-bit loads below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        ctx->SetU64(31, 0x3F94F0u);
        // sub_0040C5F8 receives object+20 first, then object+44; register 31 is set before each
        // call to the address where execution resumes.
        ctx->SetS32(4, ctx->GetS32(16) + 20);
        sub_0040C5F8(ctx, ram);
        ctx->SetU64(31, 0x3F94F8u);
        ctx->SetS32(4, ctx->GetS32(16) + 44);
        sub_0040C5F8(ctx, ram);
        // The three zero words at sp+0, sp+4 and sp+8 must be written before the unaligned load
        // reads them; together they form a 12-byte zero block.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0));
        ctx->SetS32(3, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        // 1065353216 is the IEEE single-precision bit pattern of 1.0; it goes into FPU register 0
        // and is stored at object+36.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        // Paired LoadDoubleLeft at +7 and LoadDoubleRight at +0 read the eight bytes sp+0 to sp+7
        // into register 4 regardless of alignment; the paired stores at +99 and +92 write them
        // back the same way.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        // Offsets 92 to 103 of the object receive the 12 zero bytes.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 99u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 92u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 100u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
        // Offsets 80 to 91 are filled by copying 92 to 103, so those must be written first; both
        // ranges end up zero.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 99u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 92u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 100u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 87u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 80u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetFpuBits(0));
        // The remaining fields are cleared. Offsets 60 and 68 are single bytes, so bytes 61 to 63
        // and 69 to 71 keep their previous contents.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 60u, (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 68u, (byte)ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 76u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, ctx->GetU32(0));
        // Offsets 108 and 128 take -1 from register 3, all bits set.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 108u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 116u, ctx->GetU32(0));
        // The eight bytes sp+16 to sp+23, zeroed above, clear offsets 120 to 127 of the object.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 127u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 120u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetU32(3));
        // Register 16 and register 31 are restored before the 64-byte frame is released; register
        // 2 still holds the object pointer.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
