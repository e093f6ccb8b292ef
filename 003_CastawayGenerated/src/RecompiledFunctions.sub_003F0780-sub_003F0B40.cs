/*
 * Fills an object's array of 64-byte entries and copies twelve bytes of each result into a
 * matching record array. The object pointer arrives in register 4, and the register roles follow
 * MIPS use: 29 is the stack pointer, 31 the link, 4 to 6 the arguments and 2 the result.
 * sub_003F0780 walks a count taken from the header pointed to by object+0x2C. It builds each entry
 * from a caller-supplied or indexed source entry, then copies the entry's bytes at +0x30 into the
 * records at object+0xC. sub_003F0A48 prepares the object, picks a filler, and may post-process
 * every entry using the float at object+0x60.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Frame layout: 0x80 to 0x100 hold saved vector registers and 0x70 the link. 0x40 to 0x4B hold
    /// a three-float vector whose address is kept at 0x60. 0x50 holds the caller's register 5, 0x54
    /// the entry-array base, 0x58 the current source record and 0x5C the element index. Offset 0 is
    /// the scratch area handed to helpers in register 4.
    /// </summary>
    public static void sub_003F0780(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the body is skipped before any frame is
        // pushed, so there is nothing to pop.
        if (RuntimeDispatcher.CheckEntry(0x003F0780u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -0x110);
        // Registers 16 to 23 and 30 are saved as full 128-bit values because the loop reuses them
        // as cursors, flags and the counter; the epilogue reloads each from the same offset.
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 0xC0u), (*ctx).GetVec(20));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 0x100u), (*ctx).GetVec(16));
        (*ctx).SetU64(20, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 0xF0u), (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 0xE0u), (*ctx).GetVec(18));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 0xD0u), (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 0xB0u), (*ctx).GetVec(21));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 0xA0u), (*ctx).GetVec(22));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 0x90u), (*ctx).GetVec(23));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 0x80u), (*ctx).GetVec(30));
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 112u), (*ctx).GetU64(31));
        // The caller's register 5 serves as the source entry only while register 21 is still zero.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 0x50u), (*ctx).GetU32(5));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 0x2Cu));
        // A zero header pointer leaves the count in register 30 at zero. Otherwise the count is
        // the word at header+0x18, and register 2 is reloaded with the header for the read of
        // header+0x14 below.
        var nan_alt = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(30, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!nan_alt)
        {
            (*ctx).SetS32(30, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x18u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 0x2Cu));
        }
        (*ctx).SetS32(3, (*ctx).GetS32(29) + 0x40);
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 0x18u));
        (*ctx).SetU64(21, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // The element index starts at zero and goes to sub_003DD860 in register 5; it lives on the
        // frame and is incremented once per pass.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 0x5Cu), (*ctx).GetU32(0));
        (*ctx).SetS32(23, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(20) + 0xCu));
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 0x60u), (*ctx).GetU32(3));
        // The array base is kept fixed here while register 17 advances, so index lookups always
        // count from the start of the array.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 0x54u), (*ctx).GetU32(17));
        (*ctx).SetS32(19, (*ctx).GetS32(23) + 0x10);
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x14u));
        // The source-record cursor starts at the pointer found at header+0x14 and steps 0xC0 bytes
        // per element. Its first word is an index, and its words at +0x10 to +0x18 are three
        // floats.
        Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 0x58u), (*ctx).GetU32(2));
        bool nan_jg;
        // On each pass, register 17 points at the element's entry, register 23 at its 64-byte
        // record, and register 19 at that record plus 0x10, while register 30 counts down.
        do
        {
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x58u));
            // Register 21 holds the previous pass's source pointer and is zero before the first
            // pass. While it is zero, the caller's pointer from sp+0x50 is used. Otherwise the
            // record's first word is shifted left by six to index the entry array: for example,
            // index 3 gives 3 << 6 = 0xC0 bytes past the base.
            var nan_ja = (*ctx).GetU64(21) == (*ctx).GetU64(0);
            (*ctx).SetS32(16, (*ctx).GetS32(4) + 0x10);
            if (!nan_ja)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0xFFFFFFF0u));
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 0x54u));
                (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 6);
                (*ctx).SetS32(21, (*ctx).GetS32(5) + (*ctx).GetS32(2));
            }
            else
            {
                (*ctx).SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 0x50u)));
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 0x2Cu));
            (*ctx).SetU64(2, (*ctx).GetU64(2) & 1ul);
            // Bit 0 of the word at record+0x3C selects the composed path. When that bit is clear,
            // only bit 2 of the object's first word can send the element through the lookups.
            var nan_jb = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0));
            // useCopyCall chooses sub_003DB2C8, which receives the entry, the scratch and the
            // source in registers 4 to 6. The alternative is a plain 64-byte copy of the source.
            bool useCopyCall;
            if (!nan_jb)
            {
                (*ctx).SetU64(31, 0x3F082Cul);
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                sub_003DD280(ctx, ram);
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 0x2Cu));
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 2ul);
                var nan_jc = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                // Bit 1 of the same record word adds a call to sub_003DB248, with the scratch as
                // registers 4 and 5 and record+0x1C as register 6.
                if (!nan_jc)
                {
                    (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 0x3F0848ul);
                    (*ctx).SetS32(6, (*ctx).GetS32(23) + 0x1C);
                    sub_003DB248(ctx, ram);
                }
                (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16))));
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 0x4u)));
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 0x8u)));
                // The source record's three floats are negated into the vector at sp+0x40, which
                // sub_003DB380 then receives together with the scratch.
                ctx->F[2] = Ps2Float.Neg(ctx->F[2]);
                ctx->F[1] = Ps2Float.Neg(ctx->F[1]);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 0x60u)));
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 0x40u), (*ctx).GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 0x44u), (*ctx).GetFpuBits(1));
                (*ctx).SetU64(31, 0x3F0878ul);
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 0x48u), (*ctx).GetFpuBits(0));
                sub_003DB380(ctx, ram);
                (*ctx).SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 0x8u)));
                (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(19))));
                (*ctx).SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16))));
                (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(19) + 0x4u)));
                (*ctx).SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 0x4u)));
                // The record's floats at +0x10 are added component-wise to the source record's
                // floats, and the sum, stored in the same vector, goes to sub_003DBDE0.
                ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[3]);
                (*ctx).SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(19) + 0x8u)));
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 0x60u)));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[5]);
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 0x40u), (*ctx).GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 0x44u), (*ctx).GetFpuBits(1));
                (*ctx).SetU64(31, 0x3F08B4ul);
                Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 0x48u), (*ctx).GetFpuBits(0));
                sub_003DBDE0(ctx, ram);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(20))));
                (*ctx).SetU64(3, (*ctx).GetU64(3) & 4ul);
                // Bit 2 of the object's first word enables up to two lookups, at object+0x90 and
                // object+0x9C, each keyed by the element index with register 6 zero.
                var nan_jd = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 0x5Cu)));
                if (!nan_jd)
                {
                    (*ctx).SetS32(4, (*ctx).GetS32(20) + 0x90);
                    (*ctx).SetU64(31, 0x3F08D0ul);
                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    sub_003DD860(ctx, ram);
                    // A nonzero result is used as a pointer, and its word at +0x1C goes to
                    // sub_003DBDE0 with the scratch; a zero result skips that call. The index is
                    // reloaded into register 5 before the second lookup.
                    var nan_je = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 0x5Cu)));
                    if (!nan_je)
                    {
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 0x1Cu)));
                        (*ctx).SetU64(31, 0x3F08E4ul);
                        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        sub_003DBDE0(ctx, ram);
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 0x5Cu)));
                    }
                    (*ctx).SetS32(4, (*ctx).GetS32(20) + 0x9C);
                    (*ctx).SetU64(31, 0x3F08F4ul);
                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    sub_003DD860(ctx, ram);
                    var nan_jf = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    if (!nan_jf)
                    {
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(2) + 0x1Cu)));
                        (*ctx).SetU64(31, 0x3F0908ul);
                        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        sub_003DBDE0(ctx, ram);
                        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    }
                }
                else
                {
                    (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                }
                useCopyCall = true;
            }
            else
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(20))));
                (*ctx).SetU64(2, (*ctx).GetU64(2) & 4ul);
                var nan_jh = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 0x5Cu)));
                // With bits 0 and 2 both clear, the source entry is copied unchanged.
                if (nan_jh)
                {
                    useCopyCall = false;
                }
                else
                {
                    (*ctx).SetS32(4, (*ctx).GetS32(20) + 0x90);
                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 0x3F0930ul);
                    (*ctx).SetS32(22, 1);
                    // Register 22 starts at one and means the scratch has not yet been set up. The
                    // first successful lookup calls sub_003DB680 on the scratch and clears the
                    // flag, so a second hit skips that call. Register 18 records whether either
                    // lookup succeeded.
                    sub_003DD860(ctx, ram);
                    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    var nan_ji = (*ctx).GetU64(16) == (*ctx).GetU64(0);
                    (*ctx).SetU64(18, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    if (!nan_ji)
                    {
                        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 0x3F0948ul);
                        (*ctx).SetU64(22, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        sub_003DB680(ctx, ram);
                        (*ctx).SetS32(18, 1);
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 0x1Cu)));
                        (*ctx).SetU64(31, 0x3F0958ul);
                        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        sub_003DBDE0(ctx, ram);
                    }
                    (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 0x5Cu)));
                    (*ctx).SetS32(4, (*ctx).GetS32(20) + 0x9C);
                    (*ctx).SetU64(31, 0x3F0968ul);
                    (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    sub_003DD860(ctx, ram);
                    (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                    if (!((*ctx).GetU64(16) == (*ctx).GetU64(0)))
                    {
                        // Both branches end by passing the hit's word at +0x1C to sub_003DBDE0;
                        // only the still-set register 22 adds the sub_003DB680 call first.
                        if ((*ctx).GetU64(22) == (*ctx).GetU64(0))
                        {
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 0x1Cu)));
                        }
                        else
                        {
                            (*ctx).SetU64(31, 0x3F0984ul);
                            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                            sub_003DB680(ctx, ram);
                            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 0x1Cu)));
                        }
                        (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        (*ctx).SetU64(31, 0x3F0994ul);
                        (*ctx).SetS32(18, 1);
                        sub_003DBDE0(ctx, ram);
                    }
                    // If both sub_003DD860 calls return zero, register 18 stays zero and the
                    // element falls back to the plain copy.
                    useCopyCall = !((*ctx).GetU64(18) == (*ctx).GetU64(0));
                    if (useCopyCall)
                    {
                        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    }
                }
            }
            if (useCopyCall)
            {
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                (*ctx).SetU64(31, 0x3F09ACul);
                (*ctx).SetU64(6, (*ctx).GetU64(21) + (*ctx).GetU64(0));
                sub_003DB2C8(ctx, ram);
            }
            else
            {
                (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(21))));
                // Four 128-bit moves copy the 64-byte source entry at register 21 into the
                // element's entry.
                Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(17)), (*ctx).GetVec(2));
                (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(21) + 0x10u)));
                Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(17) + 0x10u), (*ctx).GetVec(3));
                (*ctx).SetVec(2, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(21) + 0x20u)));
                Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(17) + 0x20u), (*ctx).GetVec(2));
                (*ctx).SetVec(3, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(21) + 0x30u)));
                Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(17) + 0x30u), (*ctx).GetVec(3));
            }
            // This loop runs once, with register 2. The left/right pair at +0x37 and +0x30 loads
            // the eight possibly unaligned bytes at entry+0x30.
            for (int ldlrI = 2; ldlrI <= 2; ++ldlrI)
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, ldlrI, (*ctx).GetU32(17) + 0x37u);
                Ps2Memory.LoadDoubleRight(ctx, ram, ldlrI, (*ctx).GetU32(17) + 0x30u);
            }
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(17) + 0x38u)));
            // The matching store pair writes those eight bytes to record+0x10, and the word stored
            // at +0x18 below completes the twelve-byte copy.
            for (int sdlI = 2; sdlI <= 2; ++sdlI)
            {
                Ps2Memory.StoreDoubleLeft(ctx, ram, sdlI, (*ctx).GetU32(19) + 7u);
                Ps2Memory.StoreDoubleRight(ctx, ram, sdlI, (*ctx).GetU32(19));
            }
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(19) + 8u), (*ctx).GetU32(3));
            (*ctx).SetS32(30, (*ctx).GetS32(30) + -1);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 0x58u)));
            (*ctx).SetS32(17, (*ctx).GetS32(17) + 0x40);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(29) + 0x5Cu)));
            (*ctx).SetS32(19, (*ctx).GetS32(19) + 0x40);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 0xC0);
            (*ctx).SetS32(23, (*ctx).GetS32(23) + 0x40);
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 1);
            // The source cursor advances 0xC0 bytes, the other cursors 0x40 bytes each, and the
            // index by one. The source cursor and index are written back to the frame for the next
            // pass.
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 0x58u), (*ctx).GetU32(2));
            // The loop ends when register 30 reaches zero after its decrement, so a count of N
            // gives N passes.
            nan_jg = !((*ctx).GetU64(30) == (*ctx).GetU64(0));
            Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(29) + 0x5Cu), (*ctx).GetU32(3));
        }
        while (nan_jg);
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x100u));
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0xF0u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0xE0u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0xD0u));
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0xC0u));
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0xB0u));
        (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0xA0u));
        (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x90u));
        (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x80u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 112u)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 0x110);
        // The frame of 0x110 bytes is popped and control returns through
        // RuntimeDispatcher.OnReturn with the restored link.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }

    /// <summary>
    /// The frame saves vector registers 16 to 19 at 0x40 down to 0x10, and the link at offset 0.
    /// </summary>
    public static void sub_003F0A48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003F0A48u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -0x50);
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 0x40u), (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 0x10u), (*ctx).GetVec(19));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 0x30u), (*ctx).GetVec(17));
        (*ctx).SetU64(19, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, ((*ctx).GetU32(29) + 0x20u), (*ctx).GetVec(18));
        Ps2Memory.Write64(ctx, ram, ((*ctx).GetU32(29) + 0u), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 0x2Cu));
        // A zero header pointer at object+0x2C counts as zero elements, as does a zero word at
        // header+0x18. Either way no helper runs and only the saved registers are restored.
        var nan_jh = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        if (!nan_jh)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x18u));
        }
        else
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        var nan_ji = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        // Register 16 is restored on every exit path before the shared epilogue, because that
        // epilogue reloads only registers 17 to 19.
        if (nan_ji)
        {
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 0x40u)));
        }
        else
        {
            (*ctx).SetU64(31, 0x3F0A8Cul);
            (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
            // sub_003EEF10 runs on the object first. The caller's register 5, kept in register 16,
            // is then passed again as register 5 to the chosen filler.
            sub_003EEF10(ctx, ram);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 0x64u));
            var nan_jj = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // A nonzero word at object+0x64 selects sub_003F0360; otherwise sub_003F0780 fills the
            // entries and records.
            if (!nan_jj)
            {
                (*ctx).SetU64(31, 0x3F0AA0ul);
                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                sub_003F0360(ctx, ram);
            }
            else
            {
                (*ctx).SetU64(31, 0x3F0AB0ul);
                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                sub_003F0780(ctx, ram);
            }
            (*ctx).SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 0x60u));
            (*ctx).SetS32(1, 1065353216);
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
            // 1065353216 is the bit pattern of single-precision 1.0, so the extra pass runs only
            // when the float at object+0x60 compares unequal to 1.0; for example, 2.0 triggers it.
            var nan_jk = (*ctx).Cop1Condition;
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 0x40u)));
            if (!nan_jk)
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 0x2Cu));
                // The count is read again from the header, and register 17 stays zero if the
                // header pointer is zero.
                var nan_jl = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (!nan_jl)
                {
                    (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x18u));
                }
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 0x18u));
                (*ctx).SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(19) + 0xCu));
                bool nan_jm;
                // Each pass loads the float at object+0x60 into FPU register 12, decrements the
                // count, and calls sub_003DB1D8 with the entry in both registers 4 and 5. It then
                // copies the twelve bytes at entry+0x30 to record+0x10.
                do
                {
                    (*ctx).SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(19) + 0x60u)));
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    (*ctx).SetU64(31, 0x3F0AFCul);
                    (*ctx).SetS32(17, (*ctx).GetS32(17) + -1);
                    sub_003DB1D8(ctx, ram);
                    for (int ldlrI = 2; ldlrI <= 2; ++ldlrI)
                    {
                        Ps2Memory.LoadDoubleLeft(ctx, ram, ldlrI, (*ctx).GetU32(16) + 0x37u);
                        Ps2Memory.LoadDoubleRight(ctx, ram, ldlrI, (*ctx).GetU32(16) + 0x30u);
                    }
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((*ctx).GetU32(16) + 0x38u)));
                    for (int sdlI = 2; sdlI <= 2; ++sdlI)
                    {
                        Ps2Memory.StoreDoubleLeft(ctx, ram, sdlI, (*ctx).GetU32(18) + 23u);
                        Ps2Memory.StoreDoubleRight(ctx, ram, sdlI, (*ctx).GetU32(18) + 0x10u);
                    }
                    Ps2Memory.Write32(ctx, ram, ((*ctx).GetU32(18) + 24u), (*ctx).GetU32(3));
                    (*ctx).SetS32(16, (*ctx).GetS32(16) + 0x40);
                    // The loop stops once register 17 reaches zero; the entry and record cursors
                    // both step 0x40 bytes per element.
                    nan_jm = !((*ctx).GetU64(17) == (*ctx).GetU64(0));
                    (*ctx).SetS32(18, (*ctx).GetS32(18) + 0x40);
                }
                while (nan_jm);
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, ((*ctx).GetU32(29) + 0x40u)));
            }
        }
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x30u));
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x20u));
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x10u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, ((*ctx).GetU32(29) + 0u)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 0x50);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31)); return;
    }

    /// <summary>
    /// Adds 0x1B0 to the stack pointer and continues directly in sub_003F0B48, with no
    /// RuntimeDispatcher.OnReturn call of its own.
    /// </summary>
    public static void sub_003F0B40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003F0B40u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 0x1B0);
        sub_003F0B48(ctx, ram);
    }
}
