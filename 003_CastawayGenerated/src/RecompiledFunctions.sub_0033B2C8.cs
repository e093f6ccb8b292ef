/*
 * Runs one guest routine over a register file (ctx) and guest memory (ram). It opens a 960-byte
 * stack frame and saves the registers it uses. At the end it restores them and hands register 31
 * to RuntimeDispatcher.OnReturn. It takes two objects in registers 4 and 5, which it keeps in 20
 * and 19, and a third pointer in register 6. It may leave early, depending on fields of an object
 * reached through a fixed global address. Otherwise a word of the object at +852 of the first
 * argument chooses between two paths. The short path fills small stack records and calls through
 * the second argument's function table. The long path builds float vectors on the stack,
 * transforms, crosses, combines and normalizes them, and passes them to further calls.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.RuntimeDispatcher;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works only through ctx and ram. Registers are indexed by number and read as S32, U32 or U64;
    /// F and FpuBits are float registers and Vec holds 128-bit values. Register 0 acts as zero, so
    /// U64(a) + U64(0) is a plain copy. Register 29 serves as the stack pointer, and register 31 is
    /// the value handed to OnReturn.
    /// </summary>
    public static unsafe void sub_0033B2C8(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the method leaves before the stack
        // pointer or any register is touched, so none of the save and restore below runs.
        if (RuntimeDispatcher.CheckEntry(0x0033B2C8, ctx, ram)) return;
        // Opens a 960-byte frame. Every later sp-relative offset (0 to 944) lies inside it, and
        // the same 960 is added back just before OnReturn.
        ctx->S32(29) += -960;
        // Loads a fixed base address into register 2. It is copied into register 17 before 19760
        // is added, so register 17 keeps the unadjusted base for reuse in the long path.
        ctx->S32(2) = 5308416;
        // Saves the 128-bit values of registers 16 to 23 and 30 at sp+784 through sp+912, register
        // 31 at sp+768, and float registers 20 to 22 at sp+928, 936 and 944. The epilogue reads
        // the same slots back, except register 16, which each path reloads from sp+912 on its own.
        Write128(ctx, ram, ctx->U32(29) + 896u, ctx->Vec(17));
        Write128(ctx, ram, ctx->U32(29) + 864u, ctx->Vec(19));
        ctx->U64(17) = ctx->U64(2) + ctx->U64(0);
        Write128(ctx, ram, ctx->U32(29) + 848u, ctx->Vec(20));
        ctx->S32(2) += 19760;
        Write128(ctx, ram, ctx->U32(29) + 912u, ctx->Vec(16));
        // Keeps the second argument (register 5) in register 19 and the first (register 4) in
        // register 20. The rest of the method reads these two registers as the objects it works
        // on.
        ctx->U64(19) = ctx->U64(5) + ctx->U64(0);
        Write128(ctx, ram, ctx->U32(29) + 880u, ctx->Vec(18));
        ctx->U64(20) = ctx->U64(4) + ctx->U64(0);
        Write128(ctx, ram, ctx->U32(29) + 832u, ctx->Vec(21));
        Write128(ctx, ram, ctx->U32(29) + 816u, ctx->Vec(22));
        Write128(ctx, ram, ctx->U32(29) + 800u, ctx->Vec(23));
        Write128(ctx, ram, ctx->U32(29) + 784u, ctx->Vec(30));
        Write64(ctx, ram, ctx->U32(29) + 768u, ctx->U64(31));
        Write32(ctx, ram, ctx->U32(29) + 944u, ctx->FpuBits(22));
        Write32(ctx, ram, ctx->U32(29) + 936u, ctx->FpuBits(21));
        Write32(ctx, ram, ctx->U32(29) + 928u, ctx->FpuBits(20));
        // Reads a pointer from (base + 19760) + 464. A zero pointer skips the early-exit test
        // entirely.
        ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(2) + 464u);
        // Moves the third argument into register 5, where the main body reads the two pointers it
        // holds at offsets 0 and 4.
        ctx->U64(5) = ctx->U64(6) + ctx->U64(0);
        var _earlyExit = false;
        if (ctx->U64(3) != ctx->U64(0))
        {
            ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(3) + 688u);
            ctx->U64(4) = ctx->U64(0) + ctx->U64(0);
            // Register 4 ends as 1 only when the word at +688 is nonzero and differs from 8. XOR
            // with 8 gives zero just for 8, and the unsigned 0 < x test turns any other value into
            // 1. Example: 8 gives 0 (no exit test), 3 gives 1.
            if (ctx->U64(2) != ctx->U64(0))
            {
                ctx->U64(2) = ctx->U64(2) ^ 8;
                ctx->U64(4) = ctx->U64(0) < ctx->U64(2) ? 1UL : 0UL;
            }
            // With that flag set, a nonzero word at +716 ends the method early. Register 16 is
            // reloaded here because the shared epilogue does not restore it.
            if (ctx->U64(4) != ctx->U64(0))
            {
                ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(3) + 716u);
                ctx->Vec(16, Read128(ctx, ram, ctx->U32(29) + 912u));
                _earlyExit = ctx->U64(2) != ctx->U64(0);
            }
        }
        // Main body. It is reached when the global pointer was zero, when +688 was 0 or 8, or when
        // +716 was 0.
        if (!_earlyExit)
        {
            // The word at +4 of the third argument and the word at +0 are two pointers. The first
            // two floats behind each pointer are scaled and stored below.
            ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(5) + 4u);
            ctx->S32(6) = 4849664;
            // Builds a float constant by loading a high half and ORing in a low half, then moving
            // the bits into a float register. The same pattern recurs throughout the method.
            ctx->S32(1) = 991035392;
            ctx->U64(1) = ctx->U64(1) | 18725;
            ctx->FpuBits(6) = ctx->U32(1);
            ctx->S32(7) = 4849664;
            ctx->FpuBits(3) = Read32(ctx, ram, ctx->U32(3) + 4u);
            ctx->U64(4) = ctx->U64(20) + ctx->U64(0);
            ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(5));
            // For both pointed-to pairs, the second float is scaled by float register 6 and the
            // first by float register 5. The constant in register 1 is then added to the second
            // float of the +4 pointer.
            ctx->F[3] = Mul(ctx->F[3], ctx->F[6]);
            ctx->FpuBits(4) = Read32(ctx, ram, ctx->U32(3));
            ctx->FpuBits(2) = Read32(ctx, ram, ctx->U32(2) + 4u);
            ctx->U64(5) = ctx->U64(29) + ctx->U64(0);
            ctx->FpuBits(0) = Read32(ctx, ram, ctx->U32(2));
            ctx->S32(1) = 986447872;
            ctx->U64(1) = ctx->U64(1) | 52429;
            ctx->FpuBits(5) = ctx->U32(1);
            ctx->F[2] = Mul(ctx->F[2], ctx->F[6]);
            ctx->S32(1) = 1002700800;
            ctx->U64(1) = ctx->U64(1) | 39846;
            ctx->FpuBits(1) = ctx->U32(1);
            ctx->F[0] = Mul(ctx->F[0], ctx->F[5]);
            // 4294966840 is 2^32 - 456, so with 32-bit wrapping this reads the fixed address in
            // register 6 minus 456. The word at minus 452 goes to register 22. Registers 23 and 22
            // later decide whose table entry is called.
            ctx->S32(23) = (int)Read32(ctx, ram, ctx->U32(6) + 4294966840u);
            ctx->F[3] = Add(ctx->F[3], ctx->F[1]);
            ctx->S32(22) = (int)Read32(ctx, ram, ctx->U32(7) + 4294966844u);
            ctx->F[4] = Mul(ctx->F[4], ctx->F[5]);
            // Stores the scaled values both in the first argument's object and on the stack. In
            // the object, +944 gets 0, +940 the first float of the offset-0 pointer, and +948 its
            // second float. On the stack, four floats go to sp+0..12. sub_00402E88 then gets the
            // first argument in register 4 and sp in register 5.
            Write32(ctx, ram, ctx->U32(20) + 944u, ctx->U32(0));
            Write32(ctx, ram, ctx->U32(29), ctx->FpuBits(0));
            Write32(ctx, ram, ctx->U32(29) + 4u, ctx->FpuBits(2));
            Write32(ctx, ram, ctx->U32(29) + 8u, ctx->FpuBits(4));
            Write32(ctx, ram, ctx->U32(29) + 12u, ctx->FpuBits(3));
            Write32(ctx, ram, ctx->U32(20) + 940u, ctx->FpuBits(0));
            // Register 31 is set just before every call. The epilogue reloads the value saved at
            // sp+768, so OnReturn gets the one that was live on entry.
            ctx->U64(31) = 3388368;
            Write32(ctx, ram, ctx->U32(20) + 948u, ctx->FpuBits(2));
            sub_00402E88(ctx, ram);
            // Chooses the path from the object whose pointer is at +852 of the first argument. A
            // positive signed word at its +1900 keeps register 3 at 1 and runs the short path;
            // otherwise its +1928 word decides, and zero selects the long path. Example: +1900 = 0
            // with +1928 = 0 gives the long path.
            ctx->S32(16) = (int)Read32(ctx, ram, ctx->U32(20) + 852u);
            ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(16) + 1900u);
            ctx->S32(3) = 1;
            if (ctx->S64(2) <= 0L)
            {
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(16) + 1928u);
            }
            ctx->U64(5) = ctx->U64(19) + ctx->U64(0);
            if (ctx->U64(3) != ctx->U64(0))
            {
                // Short path. sub_00402F90 gets the first argument in register 4 and the second in
                // register 5. Three calls then go through the second argument's table, reached
                // from its word at +96.
                ctx->U64(31) = 3388404;
                ctx->U64(4) = ctx->U64(20) + ctx->U64(0);
                sub_00402F90(ctx, ram);
                // Each table call reads a signed 16-bit value at the entry and a code address at
                // entry+4. It adds the 16-bit value to the object pointer to form register 4, then
                // jumps through RuntimeDispatcher.CallIndirect. The table pointer is read again
                // for each call rather than kept in a register.
                ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(19) + 96u);
                // Arguments for the entry at +584: float registers 12 and 13 are 0, and 14 to 16
                // are 1.0 (bit pattern 1065353216 in IEEE 754).
                ctx->FpuBits(12) = ctx->U32(0);
                ctx->S32(1) = 1065353216;
                ctx->FpuBits(14) = ctx->U32(1);
                ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(2) + 584u);
                ctx->FpuBits(13) = ctx->FpuBits(12);
                ctx->S32(5) = (int)Read32(ctx, ram, ctx->U32(2) + 588u);
                ctx->FpuBits(15) = ctx->FpuBits(14);
                ctx->S32(4) = ctx->S32(19) + ctx->S32(4);
                // The code address is copied into a local before register 31 and the remaining
                // arguments are set, and that local is what CallIndirect receives.
                var _tmp_0x0033B40c = ctx->U32(5);
                ctx->U64(31) = 3388448;
                ctx->FpuBits(16) = ctx->FpuBits(14);
                RuntimeDispatcher.CallIndirect(_tmp_0x0033B40c, ctx, ram);
                // The entry at +472 is called with integer arguments 1, 2, 0 and 0 in registers 5
                // to 8.
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(19) + 96u);
                ctx->S32(5) = 1;
                ctx->S32(6) = 2;
                ctx->U64(7) = ctx->U64(0) + ctx->U64(0);
                ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(3) + 472u);
                ctx->U64(8) = ctx->U64(0) + ctx->U64(0);
                ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(3) + 476u);
                var _tmp_0x0033B430 = ctx->U32(2);
                ctx->U64(31) = 3388484;
                ctx->S32(4) = ctx->S32(19) + ctx->S32(4);
                RuntimeDispatcher.CallIndirect(_tmp_0x0033B430, ctx, ram);
                // The entry at +480 is called with 1, 5 and 0 in registers 5 to 7 and 0.5
                // (1056964608) in float register 12.
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(19) + 96u);
                ctx->S32(5) = 1;
                ctx->S32(1) = 1056964608;
                ctx->FpuBits(12) = ctx->U32(1);
                ctx->S32(6) = 5;
                ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(3) + 480u);
                ctx->U64(7) = ctx->U64(0) + ctx->U64(0);
                ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(3) + 484u);
                var _tmp_0x0033B458 = ctx->U32(2);
                ctx->U64(31) = 3388524;
                ctx->S32(4) = ctx->S32(19) + ctx->S32(4);
                RuntimeDispatcher.CallIndirect(_tmp_0x0033B458, ctx, ram);
                ctx->U64(5) = ctx->U64(19) + ctx->U64(0);
                // Calls the +16 table entry of whichever fixed-address object is set, preferring
                // register 22's over register 23's, with register 5 as the second argument. If
                // both are zero, no call is made. Register 2 is reset to the fixed address in
                // every case for the read that follows.
                if (ctx->U64(22) != ctx->U64(0))
                {
                    ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(22) + 156u);
                    ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(2) + 16u);
                    ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(2) + 20u);
                    var _tmp_0x0033B470 = ctx->U32(3);
                    ctx->U64(31) = 3388552;
                    ctx->S32(4) = ctx->S32(22) + ctx->S32(4);
                    RuntimeDispatcher.CallIndirect(_tmp_0x0033B470, ctx, ram);
                    ctx->S32(2) = 4849664;
                }
                else
                {
                    ctx->S32(2) = 4849664;
                    if (ctx->U64(23) != ctx->U64(0))
                    {
                        ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(23) + 156u);
                        ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(2) + 16u);
                        ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(2) + 20u);
                        var _tmp_0x0033B48c = ctx->U32(3);
                        ctx->U64(31) = 3388588;
                        ctx->S32(4) = ctx->S32(23) + ctx->S32(4);
                        RuntimeDispatcher.CallIndirect(_tmp_0x0033B48c, ctx, ram);
                        ctx->S32(2) = 4849664;
                    }
                }
                // 4294946304 wraps to the fixed address minus 20992; the word there points at a
                // record whose +20 word is used. When that word is zero, the record's +24 word is
                // followed and that object's +20 word is taken instead, or zero if +24 is zero.
                ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(2) + 4294946304u);
                ctx->S32(4) = (int)Read32(ctx, ram, ctx->U32(2) + 20u);
                ctx->U64(7) = ctx->U64(4) + ctx->U64(0);
                if (ctx->U64(4) == ctx->U64(0))
                {
                    ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(2) + 24u);
                    ctx->U64(7) = ctx->U64(0) + ctx->U64(0);
                    if (ctx->U64(2) != ctx->U64(0))
                    {
                        ctx->S32(7) = (int)Read32(ctx, ram, ctx->U32(2) + 20u);
                    }
                }
                // Calls entry +16 of the table at +76 of the chosen object. Register 4 is adjusted
                // from that object, register 5 is the second argument and register 6 is zero.
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(7) + 76u);
                ctx->U64(5) = ctx->U64(19) + ctx->U64(0);
                ctx->U64(6) = ctx->U64(0) + ctx->U64(0);
                ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(3) + 16u);
                ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(3) + 20u);
                var _tmp_0x0033B4cc = ctx->U32(2);
                ctx->U64(31) = 3388652;
                ctx->S32(4) = ctx->S32(7) + ctx->S32(4);
                RuntimeDispatcher.CallIndirect(_tmp_0x0033B4cc, ctx, ram);
                // Reads four floats at +96..108 of the first argument. The float at +96 is lowered
                // and the one at +104 raised by the same built constant before they go into stack
                // records.
                ctx->FpuBits(0) = Read32(ctx, ram, ctx->U32(20) + 96u);
                ctx->S32(2) = ctx->S32(29) + 32;
                ctx->FpuBits(1) = Read32(ctx, ram, ctx->U32(20) + 104u);
                ctx->U64(7) = ctx->U64(2) + ctx->U64(0);
                ctx->S32(1) = 1000538112;
                ctx->U64(1) = ctx->U64(1) | 55050;
                ctx->FpuBits(2) = ctx->U32(1);
                // Register 9 gets the fixed base plus 21072 as an extra argument for the entry at
                // +408.
                ctx->S32(9) = 5308416;
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(19) + 96u);
                ctx->S32(9) += 21072;
                ctx->F[0] = Sub(ctx->F[0], ctx->F[2]);
                ctx->FpuBits(4) = Read32(ctx, ram, ctx->U32(20) + 108u);
                ctx->F[1] = Add(ctx->F[1], ctx->F[2]);
                ctx->FpuBits(3) = Read32(ctx, ram, ctx->U32(20) + 100u);
                ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(3) + 408u);
                ctx->U64(5) = ctx->U64(29) + ctx->U64(0);
                ctx->S32(1) = 1065353216;
                ctx->FpuBits(2) = ctx->U32(1);
                // Fills four two-float stack records passed in registers 5 to 8. They are sp+0
                // (adjusted +96, +100), sp+16 (adjusted +104, +108), sp+32 (0, 1.0) and sp+48
                // (1.0, 0). Float register 12 is loaded from sp+52, so it is 0.
                ctx->S32(6) = ctx->S32(29) + 16;
                Write32(ctx, ram, ctx->U32(29), ctx->FpuBits(0));
                ctx->S32(4) = ctx->S32(19) + ctx->S32(4);
                Write32(ctx, ram, ctx->U32(29) + 4u, ctx->FpuBits(3));
                ctx->S32(8) = ctx->S32(29) + 48;
                Write32(ctx, ram, ctx->U32(29) + 16u, ctx->FpuBits(1));
                Write32(ctx, ram, ctx->U32(29) + 20u, ctx->FpuBits(4));
                Write32(ctx, ram, ctx->U32(29) + 32u, ctx->U32(0));
                Write32(ctx, ram, ctx->U32(2) + 4u, ctx->FpuBits(2));
                Write32(ctx, ram, ctx->U32(29) + 52u, ctx->U32(0));
                Write32(ctx, ram, ctx->U32(29) + 48u, ctx->FpuBits(2));
                // Calls entry +408 of the second argument's table with those records, then reloads
                // register 16 for the epilogue.
                ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(3) + 412u);
                var _tmp_0x0033B54c = ctx->U32(2);
                ctx->U64(31) = 3388780;
                ctx->FpuBits(12) = Read32(ctx, ram, ctx->U32(29) + 52u);
                RuntimeDispatcher.CallIndirect(_tmp_0x0033B54c, ctx, ram);
                ctx->Vec(16, Read128(ctx, ram, ctx->U32(29) + 912u));
            }
            else
            {
                // Long path. Copies 64 bytes from +272 of the +852 object to sp+64..127 in four
                // 16-byte moves. It then calls sub_003EED48 with register 4 = that object + 924
                // (kept in register 18), register 5 = the copy, and register 6 = the word at the
                // fixed address minus 584 (4294966712 = 2^32 - 584).
                ctx->Vec(2, Read128(ctx, ram, ctx->U32(16) + 272u));
                ctx->S32(7) = ctx->S32(16) + 272;
                ctx->S32(3) = 4849664;
                ctx->S32(18) = ctx->S32(16) + 924;
                Write128(ctx, ram, ctx->U32(29) + 64u, ctx->Vec(2));
                ctx->U64(4) = ctx->U64(18) + ctx->U64(0);
                ctx->S32(6) = (int)Read32(ctx, ram, ctx->U32(3) + 4294966712u);
                ctx->S32(5) = ctx->S32(29) + 64;
                ctx->Vec(2, Read128(ctx, ram, ctx->U32(7) + 16u));
                Write128(ctx, ram, ctx->U32(29) + 80u, ctx->Vec(2));
                ctx->Vec(3, Read128(ctx, ram, ctx->U32(7) + 32u));
                Write128(ctx, ram, ctx->U32(29) + 96u, ctx->Vec(3));
                ctx->Vec(2, Read128(ctx, ram, ctx->U32(7) + 48u));
                ctx->U64(31) = 3388848;
                Write128(ctx, ram, ctx->U32(29) + 112u, ctx->Vec(2));
                sub_003EED48(ctx, ram);
                // Register 30 gets the +24 word of the object whose pointer is at +968, or 0 when
                // that pointer is zero. It is passed as register 6 each time the second argument's
                // entry +224 is called.
                ctx->S32(6) = (int)Read32(ctx, ram, ctx->U32(16) + 968u);
                ctx->U64(30) = ctx->U64(0) + ctx->U64(0);
                if (ctx->U64(6) != ctx->U64(0))
                {
                    ctx->S32(30) = (int)Read32(ctx, ram, ctx->U32(6) + 24u);
                }
                // The +24 word of the register 18 object is kept at sp+756 because every later
                // call to entry +224 reads it again.
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(18) + 24u);
                ctx->U64(6) = ctx->U64(30) + ctx->U64(0);
                ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(19) + 96u);
                // Register 17 still holds the unadjusted base, so register 16 becomes base +
                // 19760, the same address used for the early-exit read. The word at its +372 is
                // what the three probing calls below receive.
                ctx->S32(16) = ctx->S32(17) + 19760;
                Write32(ctx, ram, ctx->U32(29) + 756u, ctx->U32(3));
                // Sets the defaults for the numbers passed to the two sub_003F4668 calls: 16 in
                // register 21 and 15 in register 17.
                ctx->S32(21) = 16;
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(2) + 228u);
                ctx->S32(17) = 15;
                ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(2) + 224u);
                ctx->S32(5) = (int)Read32(ctx, ram, ctx->U32(29) + 756u);
                // Float register 22 gets its default from 1044185088 ORed with 28836. The probing
                // below may replace it with the constant built from 1041170432. The cross-product
                // step later scales a vector by whichever value it holds.
                ctx->S32(1) = 1044185088;
                ctx->U64(1) = ctx->U64(1) | 28836;
                ctx->FpuBits(22) = ctx->U32(1);
                var _tmp_0x0033B5e0 = ctx->U32(3);
                ctx->U64(31) = 3388924;
                ctx->S32(4) = ctx->S32(19) + ctx->S32(4);
                RuntimeDispatcher.CallIndirect(_tmp_0x0033B5e0, ctx, ram);
                ctx->U64(31) = 3388932;
                ctx->S32(4) = (int)Read32(ctx, ram, ctx->U32(16) + 372u);
                sub_001DD520(ctx, ram);
                // Picks the pair from up to three probes in order. sub_001DD520 nonzero gives
                // 27/26; otherwise sub_001DD478 nonzero gives 25/24. Otherwise sub_001DD428's
                // result r decides: 1 gives 27/26, 5 gives 25/24, and 0 keeps 16/15. Any other
                // value (negative, 2 to 4, or above 5) keeps 16/15 but swaps float register 22 for
                // the second constant.
                if (ctx->U64(2) != ctx->U64(0))
                {
                    ctx->S32(21) = 27;
                    ctx->S32(17) = 26;
                }
                else
                {
                    ctx->U64(31) = 3388948;
                    ctx->S32(4) = (int)Read32(ctx, ram, ctx->U32(16) + 372u);
                    sub_001DD478(ctx, ram);
                    if (ctx->U64(2) != ctx->U64(0))
                    {
                        ctx->S32(21) = 25;
                        ctx->S32(17) = 24;
                    }
                    else
                    {
                        ctx->U64(31) = 3388964;
                        ctx->S32(4) = (int)Read32(ctx, ram, ctx->U32(16) + 372u);
                        sub_001DD428(ctx, ram);
                        ctx->U64(3) = ctx->U64(2) + ctx->U64(0);
                        ctx->S32(2) = 1;
                        // Both tests are taken before register 2 is reused. _isOne compares r with
                        // 1, and register 2 then becomes the signed test r < 2.
                        var _isOne = ctx->U64(3) == ctx->U64(2);
                        ctx->U64(2) = ctx->S64(3) < 2L ? 1UL : 0UL;
                        if (_isOne)
                        {
                            ctx->S32(21) = 27;
                            ctx->S32(17) = 26;
                        }
                        else
                        {
                            var _isBelowTwo = ctx->U64(2) != ctx->U64(0);
                            // Register 2 holds 5 for the comparison in the r >= 2 case.
                            ctx->S32(2) = 5;
                            if (_isBelowTwo)
                            {
                                if (ctx->U64(3) != ctx->U64(0))
                                {
                                    ctx->S32(1) = 1041170432;
                                    ctx->U64(1) = ctx->U64(1) | 23593;
                                    ctx->FpuBits(22) = ctx->U32(1);
                                }
                            }
                            else if (ctx->U64(3) == ctx->U64(2))
                            {
                                ctx->S32(21) = 25;
                                ctx->S32(17) = 24;
                            }
                            else
                            {
                                ctx->S32(1) = 1041170432;
                                ctx->U64(1) = ctx->U64(1) | 23593;
                                ctx->FpuBits(22) = ctx->U32(1);
                            }
                        }
                    }
                }
                // First sub_003F4668 call. Register 5 takes the chosen number (15, 24 or 26) from
                // register 17 before register 17 is overwritten with sp+128, the 16-float block
                // read next. Register 4 is register 18.
                ctx->S32(6) = ctx->S32(29) + 128;
                ctx->U64(5) = ctx->U64(17) + ctx->U64(0);
                ctx->U64(17) = ctx->U64(6) + ctx->U64(0);
                ctx->U64(31) = 3389072;
                ctx->U64(4) = ctx->U64(18) + ctx->U64(0);
                sub_003F4668(ctx, ram);
                // Moves the three floats at sp+176..184, the first three of the fourth 16-byte row
                // of the block at sp+128, to sp+0..8. It then zeroes them, along with sp+16..24.
                ctx->FpuBits(1) = Read32(ctx, ram, ctx->U32(29) + 176u);
                ctx->S32(2) = ctx->S32(29) + 176;
                Write32(ctx, ram, ctx->U32(29), ctx->FpuBits(1));
                ctx->FpuBits(0) = Read32(ctx, ram, ctx->U32(2) + 4u);
                Write32(ctx, ram, ctx->U32(29) + 4u, ctx->FpuBits(0));
                ctx->FpuBits(1) = Read32(ctx, ram, ctx->U32(2) + 8u);
                Write32(ctx, ram, ctx->U32(29) + 24u, ctx->U32(0));
                Write32(ctx, ram, ctx->U32(29) + 8u, ctx->FpuBits(1));
                ctx->FpuBits(2) = Read32(ctx, ram, ctx->U32(29) + 24u);
                Write32(ctx, ram, ctx->U32(29) + 20u, ctx->U32(0));
                Write32(ctx, ram, ctx->U32(29) + 16u, ctx->U32(0));
                Write32(ctx, ram, ctx->U32(29) + 176u, ctx->FpuBits(2));
                Write32(ctx, ram, ctx->U32(2) + 4u, ctx->FpuBits(2));
                ctx->FpuBits(0) = Read32(ctx, ram, ctx->U32(29) + 24u);
                Write32(ctx, ram, ctx->U32(2) + 8u, ctx->FpuBits(0));
                ctx->FpuBits(1) = Read32(ctx, ram, ctx->U32(29) + 140u);
                ctx->Cop1Condition = CompareEq(ctx->F[1], ctx->F[2]);
                ctx->FpuBits(0) = Read32(ctx, ram, ctx->U32(29) + 156u);
                if (ctx->Cop1Condition)
                {
                    ctx->Cop1Condition = CompareEq(ctx->F[0], ctx->F[2]);
                }
                // Sets the fourth float of the last row to 1.0 and zeroes the fourth float of the
                // other three rows (sp+140, 156, 172). The block's last column becomes (0, 0, 0,
                // 1).
                ctx->S32(1) = 1065353216;
                ctx->FpuBits(0) = ctx->U32(1);
                // Second sub_003F4668 call, with register 21 (16, 25 or 27) and the block at
                // sp+192. That block gets the same treatment: its last row takes sp+16..24, which
                // were just zeroed, and +252 becomes 1.0.
                ctx->S32(16) = ctx->S32(29) + 192;
                ctx->U64(6) = ctx->U64(16) + ctx->U64(0);
                ctx->U64(4) = ctx->U64(18) + ctx->U64(0);
                Write32(ctx, ram, ctx->U32(29) + 188u, ctx->FpuBits(0));
                ctx->U64(5) = ctx->U64(21) + ctx->U64(0);
                Write32(ctx, ram, ctx->U32(29) + 140u, ctx->U32(0));
                Write32(ctx, ram, ctx->U32(29) + 156u, ctx->U32(0));
                ctx->U64(31) = 3389200;
                Write32(ctx, ram, ctx->U32(29) + 172u, ctx->U32(0));
                sub_003F4668(ctx, ram);
                ctx->FpuBits(0) = Read32(ctx, ram, ctx->U32(29) + 16u);
                ctx->S32(2) = ctx->S32(29) + 240;
                ctx->FpuBits(1) = Read32(ctx, ram, ctx->U32(29) + 20u);
                Write32(ctx, ram, ctx->U32(29) + 240u, ctx->FpuBits(0));
                Write32(ctx, ram, ctx->U32(2) + 4u, ctx->FpuBits(1));
                ctx->FpuBits(2) = ctx->U32(0);
                ctx->FpuBits(0) = Read32(ctx, ram, ctx->U32(29) + 24u);
                Write32(ctx, ram, ctx->U32(2) + 8u, ctx->FpuBits(0));
                ctx->FpuBits(1) = Read32(ctx, ram, ctx->U32(29) + 204u);
                ctx->Cop1Condition = CompareEq(ctx->F[1], ctx->F[2]);
                ctx->U64(6) = ctx->U64(16) + ctx->U64(0);
                if (ctx->Cop1Condition)
                {
                    ctx->FpuBits(0) = Read32(ctx, ram, ctx->U32(29) + 220u);
                    ctx->Cop1Condition = CompareEq(ctx->F[0], ctx->F[2]);
                }
                // Float registers 20 and 21 get 1.0 and 0.5 here and are reused by later argument
                // setups. sub_003C8320 gets register 4 = sp+256, register 5 = sp+128, register 6 =
                // sp+192 and 0.5 in float register 12.
                ctx->S32(1) = 1065353216;
                ctx->FpuBits(20) = ctx->U32(1);
                ctx->S32(4) = ctx->S32(29) + 256;
                ctx->S32(1) = 1056964608;
                ctx->FpuBits(21) = ctx->U32(1);
                ctx->U64(5) = ctx->U64(17) + ctx->U64(0);
                Write32(ctx, ram, ctx->U32(29) + 204u, ctx->U32(0));
                Write32(ctx, ram, ctx->U32(29) + 220u, ctx->U32(0));
                ctx->FpuBits(12) = ctx->FpuBits(21);
                Write32(ctx, ram, ctx->U32(29) + 236u, ctx->U32(0));
                ctx->U64(31) = 3389308;
                Write32(ctx, ram, ctx->U32(29) + 252u, ctx->FpuBits(20));
                sub_003C8320(ctx, ram);
                // Writes the vector (0, 1.25, 0) at sp+336 (1067450368 is 1.25 in IEEE 754) and
                // copies it to sp+320. Each LoadDouble/StoreDouble Left and Right pair moves the
                // first 8 bytes whatever their alignment, and a word move copies the third float.
                ctx->S32(1) = 1067450368;
                ctx->FpuBits(0) = ctx->U32(1);
                ctx->S32(7) = ctx->S32(29) + 336;
                Write32(ctx, ram, ctx->U32(29) + 336u, ctx->U32(0));
                ctx->S32(5) = ctx->S32(29) + 320;
                Write32(ctx, ram, ctx->U32(7) + 4u, ctx->FpuBits(0));
                ctx->S32(18) = ctx->S32(29) + 416;
                Write32(ctx, ram, ctx->U32(29) + 344u, ctx->U32(0));
                LoadDoubleLeft(ctx, ram, 4, ctx->U32(29) + 343u);
                LoadDoubleRight(ctx, ram, 4, ctx->U32(29) + 336u);
                ctx->S32(6) = (int)Read32(ctx, ram, ctx->U32(29) + 344u);
                StoreDoubleLeft(ctx, ram, 4, ctx->U32(29) + 327u);
                StoreDoubleRight(ctx, ram, 4, ctx->U32(29) + 320u);
                Write32(ctx, ram, ctx->U32(29) + 328u, ctx->U32(6));
                // Transforms the vector at sp+320 by the rows at sp+256, 272 and 288 and adds the
                // row at sp+304: result = x*row0 + y*row1 + z*row2 + row3. The result is stored at
                // sp+352 and copied back to sp+320. Example: identity rows with row3 = (2, 0, 0)
                // turn (0, 1.25, 0) into (2, 1.25, 0).
                ctx->U64(6) = ctx->U64(29) + ctx->U64(0);
                ctx->U64(4) = ctx->U64(20) + ctx->U64(0);
                ctx->FpuBits(0) = Read32(ctx, ram, ctx->U32(29) + 320u);
                ctx->FpuBits(2) = Read32(ctx, ram, ctx->U32(29) + 256u);
                ctx->FpuBits(1) = Read32(ctx, ram, ctx->U32(29) + 260u);
                ctx->FpuBits(5) = Read32(ctx, ram, ctx->U32(29) + 324u);
                ctx->F[2] = Mul(ctx->F[0], ctx->F[2]);
                ctx->FpuBits(3) = Read32(ctx, ram, ctx->U32(29) + 264u);
                ctx->F[1] = Mul(ctx->F[0], ctx->F[1]);
                ctx->FpuBits(8) = Read32(ctx, ram, ctx->U32(29) + 272u);
                ctx->FpuBits(6) = Read32(ctx, ram, ctx->U32(29) + 276u);
                ctx->F[0] = Mul(ctx->F[0], ctx->F[3]);
                ctx->FpuBits(9) = Read32(ctx, ram, ctx->U32(29) + 280u);
                ctx->F[8] = Mul(ctx->F[5], ctx->F[8]);
                ctx->F[6] = Mul(ctx->F[5], ctx->F[6]);
                ctx->FpuBits(4) = Read32(ctx, ram, ctx->U32(29) + 328u);
                ctx->FpuBits(7) = Read32(ctx, ram, ctx->U32(29) + 288u);
                ctx->F[5] = Mul(ctx->F[5], ctx->F[9]);
                ctx->FpuBits(3) = Read32(ctx, ram, ctx->U32(29) + 296u);
                ctx->F[2] = Add(ctx->F[2], ctx->F[8]);
                ctx->FpuBits(9) = Read32(ctx, ram, ctx->U32(29) + 292u);
                ctx->F[7] = Mul(ctx->F[4], ctx->F[7]);
                ctx->F[3] = Mul(ctx->F[4], ctx->F[3]);
                ctx->FpuBits(8) = Read32(ctx, ram, ctx->U32(29) + 304u);
                ctx->F[4] = Mul(ctx->F[4], ctx->F[9]);
                ctx->F[1] = Add(ctx->F[1], ctx->F[6]);
                ctx->F[0] = Add(ctx->F[0], ctx->F[5]);
                ctx->FpuBits(6) = Read32(ctx, ram, ctx->U32(29) + 308u);
                ctx->F[2] = Add(ctx->F[2], ctx->F[7]);
                ctx->FpuBits(5) = Read32(ctx, ram, ctx->U32(29) + 312u);
                ctx->F[1] = Add(ctx->F[1], ctx->F[4]);
                ctx->F[0] = Add(ctx->F[0], ctx->F[3]);
                ctx->F[2] = Add(ctx->F[2], ctx->F[8]);
                ctx->F[1] = Add(ctx->F[1], ctx->F[6]);
                ctx->F[0] = Add(ctx->F[0], ctx->F[5]);
                Write32(ctx, ram, ctx->U32(29) + 352u, ctx->FpuBits(2));
                Write32(ctx, ram, ctx->U32(29) + 356u, ctx->FpuBits(1));
                Write32(ctx, ram, ctx->U32(29) + 360u, ctx->FpuBits(0));
                LoadDoubleLeft(ctx, ram, 2, ctx->U32(29) + 359u);
                LoadDoubleRight(ctx, ram, 2, ctx->U32(29) + 352u);
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(29) + 360u);
                StoreDoubleLeft(ctx, ram, 2, ctx->U32(29) + 327u);
                StoreDoubleRight(ctx, ram, 2, ctx->U32(29) + 320u);
                Write32(ctx, ram, ctx->U32(29) + 328u, ctx->U32(3));
                // Applies the same transform to (1.0, 0, 0), placed at sp+368 and copied to
                // sp+336. The result lands at sp+384 and is copied back to sp+336.
                Write32(ctx, ram, ctx->U32(29) + 368u, ctx->FpuBits(20));
                Write32(ctx, ram, ctx->U32(29) + 372u, ctx->U32(0));
                Write32(ctx, ram, ctx->U32(29) + 376u, ctx->U32(0));
                LoadDoubleLeft(ctx, ram, 2, ctx->U32(29) + 375u);
                LoadDoubleRight(ctx, ram, 2, ctx->U32(29) + 368u);
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(29) + 376u);
                StoreDoubleLeft(ctx, ram, 2, ctx->U32(29) + 343u);
                StoreDoubleRight(ctx, ram, 2, ctx->U32(29) + 336u);
                Write32(ctx, ram, ctx->U32(29) + 344u, ctx->U32(3));
                ctx->FpuBits(0) = Read32(ctx, ram, ctx->U32(29) + 336u);
                ctx->FpuBits(1) = Read32(ctx, ram, ctx->U32(29) + 256u);
                ctx->FpuBits(2) = Read32(ctx, ram, ctx->U32(29) + 260u);
                ctx->FpuBits(6) = Read32(ctx, ram, ctx->U32(29) + 340u);
                ctx->F[1] = Mul(ctx->F[0], ctx->F[1]);
                ctx->FpuBits(3) = Read32(ctx, ram, ctx->U32(29) + 264u);
                ctx->F[2] = Mul(ctx->F[0], ctx->F[2]);
                ctx->FpuBits(7) = Read32(ctx, ram, ctx->U32(29) + 272u);
                ctx->FpuBits(8) = Read32(ctx, ram, ctx->U32(29) + 276u);
                ctx->F[0] = Mul(ctx->F[0], ctx->F[3]);
                ctx->FpuBits(9) = Read32(ctx, ram, ctx->U32(29) + 280u);
                ctx->F[7] = Mul(ctx->F[6], ctx->F[7]);
                ctx->F[8] = Mul(ctx->F[6], ctx->F[8]);
                ctx->FpuBits(4) = Read32(ctx, ram, ctx->U32(29) + 344u);
                ctx->FpuBits(5) = Read32(ctx, ram, ctx->U32(29) + 288u);
                ctx->F[6] = Mul(ctx->F[6], ctx->F[9]);
                ctx->FpuBits(3) = Read32(ctx, ram, ctx->U32(29) + 296u);
                ctx->F[1] = Add(ctx->F[1], ctx->F[7]);
                ctx->FpuBits(9) = Read32(ctx, ram, ctx->U32(29) + 292u);
                ctx->F[5] = Mul(ctx->F[4], ctx->F[5]);
                ctx->F[3] = Mul(ctx->F[4], ctx->F[3]);
                ctx->FpuBits(7) = Read32(ctx, ram, ctx->U32(29) + 304u);
                ctx->F[4] = Mul(ctx->F[4], ctx->F[9]);
                ctx->F[2] = Add(ctx->F[2], ctx->F[8]);
                ctx->F[0] = Add(ctx->F[0], ctx->F[6]);
                ctx->FpuBits(8) = Read32(ctx, ram, ctx->U32(29) + 308u);
                ctx->F[1] = Add(ctx->F[1], ctx->F[5]);
                ctx->FpuBits(6) = Read32(ctx, ram, ctx->U32(29) + 312u);
                ctx->F[2] = Add(ctx->F[2], ctx->F[4]);
                ctx->F[0] = Add(ctx->F[0], ctx->F[3]);
                ctx->F[1] = Add(ctx->F[1], ctx->F[7]);
                ctx->F[2] = Add(ctx->F[2], ctx->F[8]);
                ctx->F[0] = Add(ctx->F[0], ctx->F[6]);
                Write32(ctx, ram, ctx->U32(29) + 384u, ctx->FpuBits(1));
                Write32(ctx, ram, ctx->U32(29) + 388u, ctx->FpuBits(2));
                Write32(ctx, ram, ctx->U32(29) + 392u, ctx->FpuBits(0));
                LoadDoubleLeft(ctx, ram, 2, ctx->U32(29) + 391u);
                LoadDoubleRight(ctx, ram, 2, ctx->U32(29) + 384u);
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(29) + 392u);
                StoreDoubleLeft(ctx, ram, 2, ctx->U32(29) + 343u);
                StoreDoubleRight(ctx, ram, 2, ctx->U32(29) + 336u);
                Write32(ctx, ram, ctx->U32(29) + 344u, ctx->U32(3));
                // Computes the cross product of a = sp+336 and b = sp+320: (a.y*b.z - a.z*b.y,
                // a.z*b.x - a.x*b.z, a.x*b.y - a.y*b.x). It is placed at sp+400 and then sp+368.
                // Float register 22 times a is also added to the three floats saved at sp+0..8.
                ctx->FpuBits(0) = Read32(ctx, ram, ctx->U32(29) + 340u);
                ctx->FpuBits(5) = Read32(ctx, ram, ctx->U32(29) + 320u);
                ctx->FpuBits(6) = Read32(ctx, ram, ctx->U32(29) + 336u);
                ctx->F[12] = Mul(ctx->F[22], ctx->F[0]);
                ctx->FpuBits(4) = Read32(ctx, ram, ctx->U32(29) + 344u);
                ctx->F[13] = Mul(ctx->F[0], ctx->F[5]);
                ctx->FpuBits(9) = Read32(ctx, ram, ctx->U32(29) + 324u);
                ctx->F[11] = Mul(ctx->F[22], ctx->F[6]);
                ctx->FpuBits(8) = Read32(ctx, ram, ctx->U32(29) + 328u);
                ctx->F[10] = Mul(ctx->F[22], ctx->F[4]);
                ctx->F[7] = Mul(ctx->F[6], ctx->F[9]);
                ctx->FpuBits(1) = Read32(ctx, ram, ctx->U32(29));
                ctx->F[5] = Mul(ctx->F[4], ctx->F[5]);
                ctx->FpuBits(2) = Read32(ctx, ram, ctx->U32(29) + 4u);
                ctx->F[4] = Mul(ctx->F[4], ctx->F[9]);
                ctx->FpuBits(3) = Read32(ctx, ram, ctx->U32(29) + 8u);
                ctx->F[6] = Mul(ctx->F[6], ctx->F[8]);
                Write32(ctx, ram, ctx->U32(29) + 372u, ctx->FpuBits(12));
                ctx->F[0] = Mul(ctx->F[0], ctx->F[8]);
                Write32(ctx, ram, ctx->U32(29) + 368u, ctx->FpuBits(11));
                ctx->F[1] = Add(ctx->F[1], ctx->F[11]);
                Write32(ctx, ram, ctx->U32(29) + 376u, ctx->FpuBits(10));
                ctx->F[3] = Add(ctx->F[3], ctx->F[10]);
                ctx->F[7] = Sub(ctx->F[7], ctx->F[13]);
                ctx->F[5] = Sub(ctx->F[5], ctx->F[6]);
                Write32(ctx, ram, ctx->U32(29), ctx->FpuBits(1));
                ctx->F[2] = Add(ctx->F[2], ctx->F[12]);
                Write32(ctx, ram, ctx->U32(29) + 8u, ctx->FpuBits(3));
                ctx->F[0] = Sub(ctx->F[0], ctx->F[4]);
                Write32(ctx, ram, ctx->U32(29) + 408u, ctx->FpuBits(7));
                Write32(ctx, ram, ctx->U32(29) + 404u, ctx->FpuBits(5));
                Write32(ctx, ram, ctx->U32(29) + 4u, ctx->FpuBits(2));
                Write32(ctx, ram, ctx->U32(29) + 400u, ctx->FpuBits(0));
                LoadDoubleLeft(ctx, ram, 2, ctx->U32(29) + 407u);
                LoadDoubleRight(ctx, ram, 2, ctx->U32(29) + 400u);
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(29) + 408u);
                StoreDoubleLeft(ctx, ram, 2, ctx->U32(29) + 375u);
                StoreDoubleRight(ctx, ram, 2, ctx->U32(29) + 368u);
                Write32(ctx, ram, ctx->U32(29) + 376u, ctx->U32(3));
                // Saves b at sp+400 and replaces sp+320 with b plus the offset triple at sp+0..8.
                // Afterwards sp+320 holds the shifted point, sp+336 the direction a, sp+368 the
                // cross product and sp+400 the old b.
                ctx->FpuBits(3) = Read32(ctx, ram, ctx->U32(29) + 320u);
                ctx->FpuBits(0) = Read32(ctx, ram, ctx->U32(29));
                ctx->FpuBits(4) = Read32(ctx, ram, ctx->U32(29) + 324u);
                ctx->FpuBits(2) = Read32(ctx, ram, ctx->U32(29) + 4u);
                ctx->F[0] = Add(ctx->F[3], ctx->F[0]);
                ctx->FpuBits(1) = Read32(ctx, ram, ctx->U32(29) + 328u);
                ctx->F[2] = Add(ctx->F[4], ctx->F[2]);
                Write32(ctx, ram, ctx->U32(29) + 400u, ctx->FpuBits(3));
                Write32(ctx, ram, ctx->U32(29) + 320u, ctx->FpuBits(0));
                Write32(ctx, ram, ctx->U32(29) + 408u, ctx->FpuBits(1));
                Write32(ctx, ram, ctx->U32(29) + 404u, ctx->FpuBits(4));
                Write32(ctx, ram, ctx->U32(29) + 324u, ctx->FpuBits(2));
                ctx->FpuBits(0) = Read32(ctx, ram, ctx->U32(29) + 8u);
                ctx->F[1] = Add(ctx->F[1], ctx->F[0]);
                ctx->U64(31) = 3389964;
                Write32(ctx, ram, ctx->U32(29) + 328u, ctx->FpuBits(1));
                // sub_00402E40 receives the first argument in register 4, sp+320 in register 5, sp
                // in register 6 and sp+336 in register 7, all left from the setup above.
                sub_00402E40(ctx, ram);
                // Repeats the short path's calls on the second argument: sub_00402F90, then
                // entries +584 (floats 0, 0, 1.0, 1.0, 1.0), +472 (1, 2, 0, 0) and +480 (1, 5, 0
                // with 0.5).
                ctx->U64(5) = ctx->U64(19) + ctx->U64(0);
                ctx->U64(31) = 3389976;
                ctx->U64(4) = ctx->U64(20) + ctx->U64(0);
                sub_00402F90(ctx, ram);
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(19) + 96u);
                ctx->FpuBits(14) = ctx->FpuBits(20);
                ctx->FpuBits(12) = ctx->U32(0);
                ctx->FpuBits(15) = ctx->FpuBits(14);
                ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(3) + 584u);
                ctx->FpuBits(16) = ctx->FpuBits(14);
                ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(3) + 588u);
                ctx->FpuBits(13) = ctx->FpuBits(12);
                var _tmp_0x0033BA10 = ctx->U32(2);
                ctx->U64(31) = 3390016;
                ctx->S32(4) = ctx->S32(19) + ctx->S32(4);
                RuntimeDispatcher.CallIndirect(_tmp_0x0033BA10, ctx, ram);
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(19) + 96u);
                ctx->S32(5) = 1;
                ctx->S32(6) = 2;
                ctx->U64(7) = ctx->U64(0) + ctx->U64(0);
                ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(3) + 472u);
                ctx->U64(8) = ctx->U64(0) + ctx->U64(0);
                ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(3) + 476u);
                var _tmp_0x0033BA34 = ctx->U32(2);
                ctx->U64(31) = 3390052;
                ctx->S32(4) = ctx->S32(19) + ctx->S32(4);
                RuntimeDispatcher.CallIndirect(_tmp_0x0033BA34, ctx, ram);
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(19) + 96u);
                ctx->S32(5) = 1;
                ctx->FpuBits(12) = ctx->FpuBits(21);
                ctx->S32(6) = 5;
                ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(3) + 480u);
                ctx->U64(7) = ctx->U64(0) + ctx->U64(0);
                ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(3) + 484u);
                var _tmp_0x0033BA58 = ctx->U32(2);
                ctx->U64(31) = 3390088;
                ctx->S32(4) = ctx->S32(19) + ctx->S32(4);
                RuntimeDispatcher.CallIndirect(_tmp_0x0033BA58, ctx, ram);
                // Register 5 is set to sp+496 and is not written again before it reaches the entry
                // at +368. Register 4 = sp+608 is where the zeroing loop starts.
                ctx->S32(4) = ctx->S32(29) + 608;
                ctx->S32(5) = ctx->S32(29) + 496;
                ctx->S32(3) = -1;
                ctx->S32(2) = 3;
                do
                {
                    ctx->S32(2) = ctx->S32(2) + -1;
                } while (ctx->U64(2) != ctx->U64(3));
                // Runs four times: register 3 goes 3, 2, 1, 0 and the loop stops at -1. Each pass
                // zeroes the words at +12 and +28 of a 32-byte step, so sp+620, 636, 652 and so on
                // up to 732 become 0.
                ctx->U64(2) = ctx->U64(4) + ctx->U64(0);
                ctx->S32(3) = 3;
                ctx->S32(4) = -1;
                do
                {
                    Write32(ctx, ram, ctx->U32(2) + 12u, ctx->U32(0));
                    ctx->S32(3) = ctx->S32(3) + -1;
                    Write32(ctx, ram, ctx->U32(2) + 28u, ctx->U32(0));
                    ctx->S32(2) = ctx->S32(2) + 32;
                } while (ctx->U64(3) != ctx->U64(4));
                // sp+736 gets 2 and sp+740 gets 0.
                ctx->S32(2) = 2;
                Write32(ctx, ram, ctx->U32(29) + 740u, ctx->U32(0));
                Write32(ctx, ram, ctx->U32(29) + 736u, ctx->U32(2));
                // Reads a flag from the object whose pointer is at +848 of the first argument. A
                // zero halfword at its +1376 gives 0. Otherwise the flag is bit 2 of the halfword
                // at +192 of the object at its +1424. Example: 0b0100 gives 1 and 0b0010 gives 0.
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(20) + 848u);
                ctx->S32(2) = (int)(short)Read16(ctx, ram, ctx->U32(3) + 1376u);
                if (ctx->U64(2) == ctx->U64(0))
                {
                    ctx->U64(2) = ctx->U64(0) + ctx->U64(0);
                }
                else
                {
                    ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(3) + 1424u);
                    ctx->Z32(2) = Read16(ctx, ram, ctx->U32(3) + 192u);
                    ctx->S32(2) = (int)((uint)ctx->S32(2) >> 2);
                    ctx->U64(2) = ctx->U64(2) & 1;
                }
                // With bit 2 set, (c, c, 2.0), where c is a built constant, is written to
                // sp+416..424 through register 18 (= sp+416) and copied to sp+496. Otherwise the
                // same test on bit 1 decides between three built constants and, with neither bit
                // set, one constant in all three floats.
                if (ctx->U64(2) != ctx->U64(0))
                {
                    ctx->S32(1) = 1059454976;
                    ctx->U64(1) = ctx->U64(1) | 26214;
                    ctx->FpuBits(0) = ctx->U32(1);
                    ctx->S32(1) = 1073741824;
                    ctx->FpuBits(1) = ctx->U32(1);
                    Write32(ctx, ram, ctx->U32(29) + 416u, ctx->FpuBits(0));
                    Write32(ctx, ram, ctx->U32(18) + 4u, ctx->FpuBits(0));
                    Write32(ctx, ram, ctx->U32(18) + 8u, ctx->FpuBits(1));
                    LoadDoubleLeft(ctx, ram, 2, ctx->U32(29) + 423u);
                    LoadDoubleRight(ctx, ram, 2, ctx->U32(29) + 416u);
                    ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(29) + 424u);
                    StoreDoubleLeft(ctx, ram, 2, ctx->U32(29) + 503u);
                    StoreDoubleRight(ctx, ram, 2, ctx->U32(29) + 496u);
                    Write32(ctx, ram, ctx->U32(29) + 504u, ctx->U32(3));
                }
                else
                {
                    ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(20) + 848u);
                    ctx->S32(2) = (int)(short)Read16(ctx, ram, ctx->U32(3) + 1376u);
                    if (ctx->U64(2) == ctx->U64(0))
                    {
                        ctx->U64(2) = ctx->U64(0) + ctx->U64(0);
                    }
                    else
                    {
                        ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(3) + 1424u);
                        ctx->Z32(2) = Read16(ctx, ram, ctx->U32(3) + 192u);
                        ctx->S32(2) = (int)((uint)ctx->S32(2) >> 1);
                        ctx->U64(2) = ctx->U64(2) & 1;
                    }
                    // With bit 1 set, three different built constants fill sp+416..424 before the
                    // copy to sp+496. Register 9 is the scratch for the third word.
                    if (ctx->U64(2) != ctx->U64(0))
                    {
                        ctx->S32(1) = 1061945344;
                        ctx->U64(1) = ctx->U64(1) | 52429;
                        ctx->FpuBits(0) = ctx->U32(1);
                        ctx->S32(1) = 1072037888;
                        ctx->U64(1) = ctx->U64(1) | 26214;
                        ctx->FpuBits(1) = ctx->U32(1);
                        ctx->S32(1) = 1059454976;
                        ctx->U64(1) = ctx->U64(1) | 26214;
                        ctx->FpuBits(2) = ctx->U32(1);
                        Write32(ctx, ram, ctx->U32(29) + 416u, ctx->FpuBits(0));
                        Write32(ctx, ram, ctx->U32(18) + 4u, ctx->FpuBits(1));
                        Write32(ctx, ram, ctx->U32(18) + 8u, ctx->FpuBits(2));
                        LoadDoubleLeft(ctx, ram, 8, ctx->U32(29) + 423u);
                        LoadDoubleRight(ctx, ram, 8, ctx->U32(29) + 416u);
                        ctx->S32(9) = (int)Read32(ctx, ram, ctx->U32(29) + 424u);
                        StoreDoubleLeft(ctx, ram, 8, ctx->U32(29) + 503u);
                        StoreDoubleRight(ctx, ram, 8, ctx->U32(29) + 496u);
                        Write32(ctx, ram, ctx->U32(29) + 504u, ctx->U32(9));
                    }
                    else
                    {
                        ctx->S32(1) = 1053556736;
                        ctx->U64(1) = ctx->U64(1) | 52429;
                        ctx->FpuBits(0) = ctx->U32(1);
                        Write32(ctx, ram, ctx->U32(29) + 416u, ctx->FpuBits(0));
                        Write32(ctx, ram, ctx->U32(18) + 8u, ctx->FpuBits(0));
                        Write32(ctx, ram, ctx->U32(18) + 4u, ctx->FpuBits(0));
                        LoadDoubleLeft(ctx, ram, 4, ctx->U32(29) + 423u);
                        LoadDoubleRight(ctx, ram, 4, ctx->U32(29) + 416u);
                        ctx->S32(6) = (int)Read32(ctx, ram, ctx->U32(29) + 424u);
                        StoreDoubleLeft(ctx, ram, 4, ctx->U32(29) + 503u);
                        StoreDoubleRight(ctx, ram, 4, ctx->U32(29) + 496u);
                        Write32(ctx, ram, ctx->U32(29) + 504u, ctx->U32(6));
                    }
                }
                // Two more triples follow, built in the same scratch at sp+416. (k, k, 0.5) is
                // copied to sp+512 and (0.5, 0.5, k2) to sp+536, where k and k2 are built
                // constants.
                ctx->S32(1) = 1051918336;
                ctx->U64(1) = ctx->U64(1) | 13107;
                ctx->FpuBits(1) = ctx->U32(1);
                ctx->S32(1) = 1056964608;
                ctx->FpuBits(0) = ctx->U32(1);
                Write32(ctx, ram, ctx->U32(29) + 416u, ctx->FpuBits(1));
                Write32(ctx, ram, ctx->U32(18) + 4u, ctx->FpuBits(1));
                Write32(ctx, ram, ctx->U32(18) + 8u, ctx->FpuBits(0));
                LoadDoubleLeft(ctx, ram, 2, ctx->U32(29) + 423u);
                LoadDoubleRight(ctx, ram, 2, ctx->U32(29) + 416u);
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(29) + 424u);
                StoreDoubleLeft(ctx, ram, 2, ctx->U32(29) + 519u);
                StoreDoubleRight(ctx, ram, 2, ctx->U32(29) + 512u);
                Write32(ctx, ram, ctx->U32(29) + 520u, ctx->U32(3));
                ctx->S32(1) = 1055260672;
                ctx->U64(1) = ctx->U64(1) | 26214;
                ctx->FpuBits(1) = ctx->U32(1);
                Write32(ctx, ram, ctx->U32(29) + 416u, ctx->FpuBits(0));
                Write32(ctx, ram, ctx->U32(18) + 4u, ctx->FpuBits(0));
                Write32(ctx, ram, ctx->U32(18) + 8u, ctx->FpuBits(1));
                LoadDoubleLeft(ctx, ram, 8, ctx->U32(29) + 423u);
                LoadDoubleRight(ctx, ram, 8, ctx->U32(29) + 416u);
                ctx->S32(9) = (int)Read32(ctx, ram, ctx->U32(29) + 424u);
                StoreDoubleLeft(ctx, ram, 8, ctx->U32(29) + 543u);
                StoreDoubleRight(ctx, ram, 8, ctx->U32(29) + 536u);
                Write32(ctx, ram, ctx->U32(29) + 544u, ctx->U32(9));
                // Float register 10 is -3.0, float register 0 is 10.0 and float register 2 is
                // -10.0 (IEEE 754 bit patterns). With c = sp+368, a = sp+336 and b = sp+400, this
                // computes 10c - 3a - 10b into sp+416..424 and copies it to sp+524. The scaled
                // pieces are kept at sp+432..488.
                ctx->S32(1) = -1069547520;
                ctx->FpuBits(10) = ctx->U32(1);
                ctx->S32(1) = 1092616192;
                ctx->FpuBits(0) = ctx->U32(1);
                ctx->FpuBits(3) = Read32(ctx, ram, ctx->U32(29) + 368u);
                ctx->FpuBits(4) = Read32(ctx, ram, ctx->U32(29) + 372u);
                ctx->FpuBits(6) = Read32(ctx, ram, ctx->U32(29) + 336u);
                ctx->F[3] = Mul(ctx->F[3], ctx->F[0]);
                ctx->FpuBits(7) = Read32(ctx, ram, ctx->U32(29) + 340u);
                ctx->F[4] = Mul(ctx->F[4], ctx->F[0]);
                ctx->FpuBits(1) = Read32(ctx, ram, ctx->U32(29) + 376u);
                ctx->F[6] = Mul(ctx->F[6], ctx->F[10]);
                ctx->FpuBits(5) = Read32(ctx, ram, ctx->U32(29) + 344u);
                ctx->F[7] = Mul(ctx->F[7], ctx->F[10]);
                ctx->S32(1) = -1054867456;
                ctx->FpuBits(2) = ctx->U32(1);
                ctx->F[1] = Mul(ctx->F[1], ctx->F[0]);
                ctx->F[5] = Mul(ctx->F[5], ctx->F[10]);
                ctx->FpuBits(8) = Read32(ctx, ram, ctx->U32(29) + 400u);
                ctx->FpuBits(9) = Read32(ctx, ram, ctx->U32(29) + 404u);
                ctx->F[12] = Add(ctx->F[3], ctx->F[6]);
                ctx->FpuBits(0) = Read32(ctx, ram, ctx->U32(29) + 408u);
                ctx->F[13] = Add(ctx->F[4], ctx->F[7]);
                ctx->F[8] = Mul(ctx->F[8], ctx->F[2]);
                Write32(ctx, ram, ctx->U32(29) + 448u, ctx->FpuBits(3));
                ctx->F[9] = Mul(ctx->F[9], ctx->F[2]);
                Write32(ctx, ram, ctx->U32(29) + 456u, ctx->FpuBits(1));
                ctx->F[11] = Add(ctx->F[1], ctx->F[5]);
                Write32(ctx, ram, ctx->U32(29) + 452u, ctx->FpuBits(4));
                ctx->F[0] = Mul(ctx->F[0], ctx->F[2]);
                Write32(ctx, ram, ctx->U32(29) + 464u, ctx->FpuBits(6));
                ctx->F[3] = Add(ctx->F[12], ctx->F[8]);
                Write32(ctx, ram, ctx->U32(29) + 468u, ctx->FpuBits(7));
                ctx->F[1] = Add(ctx->F[13], ctx->F[9]);
                Write32(ctx, ram, ctx->U32(29) + 472u, ctx->FpuBits(5));
                ctx->F[4] = Add(ctx->F[11], ctx->F[0]);
                Write32(ctx, ram, ctx->U32(29) + 432u, ctx->FpuBits(12));
                Write32(ctx, ram, ctx->U32(29) + 416u, ctx->FpuBits(3));
                Write32(ctx, ram, ctx->U32(29) + 420u, ctx->FpuBits(1));
                Write32(ctx, ram, ctx->U32(29) + 440u, ctx->FpuBits(11));
                Write32(ctx, ram, ctx->U32(29) + 480u, ctx->FpuBits(8));
                Write32(ctx, ram, ctx->U32(29) + 484u, ctx->FpuBits(9));
                Write32(ctx, ram, ctx->U32(29) + 488u, ctx->FpuBits(0));
                Write32(ctx, ram, ctx->U32(29) + 436u, ctx->FpuBits(13));
                Write32(ctx, ram, ctx->U32(29) + 424u, ctx->FpuBits(4));
                LoadDoubleLeft(ctx, ram, 4, ctx->U32(29) + 423u);
                LoadDoubleRight(ctx, ram, 4, ctx->U32(29) + 416u);
                ctx->S32(6) = (int)Read32(ctx, ram, ctx->U32(29) + 424u);
                StoreDoubleLeft(ctx, ram, 4, ctx->U32(29) + 531u);
                StoreDoubleRight(ctx, ram, 4, ctx->U32(29) + 524u);
                Write32(ctx, ram, ctx->U32(29) + 532u, ctx->U32(6));
                // A second combination, -10c - 3a - 10b, goes to sp+548, again leaving the pieces
                // at sp+432..488. Float register 10 is still -3.0 when read here and is only
                // reused afterwards.
                ctx->FpuBits(0) = Read32(ctx, ram, ctx->U32(29) + 368u);
                ctx->FpuBits(1) = Read32(ctx, ram, ctx->U32(29) + 372u);
                ctx->FpuBits(3) = Read32(ctx, ram, ctx->U32(29) + 376u);
                ctx->F[0] = Mul(ctx->F[0], ctx->F[2]);
                ctx->FpuBits(4) = Read32(ctx, ram, ctx->U32(29) + 336u);
                ctx->F[1] = Mul(ctx->F[1], ctx->F[2]);
                ctx->FpuBits(5) = Read32(ctx, ram, ctx->U32(29) + 340u);
                ctx->F[3] = Mul(ctx->F[3], ctx->F[2]);
                ctx->FpuBits(6) = Read32(ctx, ram, ctx->U32(29) + 344u);
                ctx->F[4] = Mul(ctx->F[4], ctx->F[10]);
                ctx->F[5] = Mul(ctx->F[5], ctx->F[10]);
                ctx->FpuBits(9) = Read32(ctx, ram, ctx->U32(29) + 400u);
                ctx->F[6] = Mul(ctx->F[6], ctx->F[10]);
                ctx->FpuBits(7) = Read32(ctx, ram, ctx->U32(29) + 404u);
                ctx->FpuBits(8) = Read32(ctx, ram, ctx->U32(29) + 408u);
                ctx->F[10] = Add(ctx->F[0], ctx->F[4]);
                ctx->F[11] = Add(ctx->F[1], ctx->F[5]);
                Write32(ctx, ram, ctx->U32(29) + 448u, ctx->FpuBits(0));
                ctx->F[12] = Add(ctx->F[3], ctx->F[6]);
                Write32(ctx, ram, ctx->U32(29) + 452u, ctx->FpuBits(1));
                ctx->F[9] = Mul(ctx->F[9], ctx->F[2]);
                Write32(ctx, ram, ctx->U32(29) + 456u, ctx->FpuBits(3));
                ctx->F[7] = Mul(ctx->F[7], ctx->F[2]);
                Write32(ctx, ram, ctx->U32(29) + 464u, ctx->FpuBits(4));
                ctx->F[8] = Mul(ctx->F[8], ctx->F[2]);
                Write32(ctx, ram, ctx->U32(29) + 468u, ctx->FpuBits(5));
                ctx->F[1] = Add(ctx->F[10], ctx->F[9]);
                Write32(ctx, ram, ctx->U32(29) + 472u, ctx->FpuBits(6));
                ctx->F[0] = Add(ctx->F[11], ctx->F[7]);
                Write32(ctx, ram, ctx->U32(29) + 432u, ctx->FpuBits(10));
                ctx->F[2] = Add(ctx->F[12], ctx->F[8]);
                Write32(ctx, ram, ctx->U32(29) + 436u, ctx->FpuBits(11));
                Write32(ctx, ram, ctx->U32(29) + 416u, ctx->FpuBits(1));
                Write32(ctx, ram, ctx->U32(29) + 420u, ctx->FpuBits(0));
                Write32(ctx, ram, ctx->U32(29) + 424u, ctx->FpuBits(2));
                Write32(ctx, ram, ctx->U32(29) + 440u, ctx->FpuBits(12));
                Write32(ctx, ram, ctx->U32(29) + 480u, ctx->FpuBits(9));
                Write32(ctx, ram, ctx->U32(29) + 484u, ctx->FpuBits(7));
                Write32(ctx, ram, ctx->U32(29) + 488u, ctx->FpuBits(8));
                LoadDoubleLeft(ctx, ram, 2, ctx->U32(29) + 423u);
                LoadDoubleRight(ctx, ram, 2, ctx->U32(29) + 416u);
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(29) + 424u);
                StoreDoubleLeft(ctx, ram, 2, ctx->U32(29) + 555u);
                StoreDoubleRight(ctx, ram, 2, ctx->U32(29) + 548u);
                Write32(ctx, ram, ctx->U32(29) + 556u, ctx->U32(3));
                // Normalizes the triple at sp+524 in place. Length = sqrt(x*x + y*y + z*z), and
                // each component is multiplied by 1/length; a zero length leaves the triple
                // unchanged. Example: (3, 0, 4) has length 5 and becomes (0.6, 0, 0.8).
                ctx->FpuBits(4) = Read32(ctx, ram, ctx->U32(29) + 524u);
                ctx->FpuBits(5) = Read32(ctx, ram, ctx->U32(29) + 528u);
                ctx->F[0] = Mul(ctx->F[4], ctx->F[4]);
                ctx->FpuBits(3) = Read32(ctx, ram, ctx->U32(29) + 532u);
                ctx->F[1] = Mul(ctx->F[5], ctx->F[5]);
                ctx->F[2] = Mul(ctx->F[3], ctx->F[3]);
                ctx->F[0] = Add(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Add(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Sqrt(ctx->F[1]);
                ctx->FpuBits(6) = ctx->U32(0);
                ctx->Cop1Condition = CompareEq(ctx->F[1], ctx->F[6]);
                if (ctx->Cop1Condition)
                {
                    ctx->FpuBits(4) = Read32(ctx, ram, ctx->U32(29) + 548u);
                }
                else
                {
                    ctx->S32(1) = 1065353216;
                    ctx->FpuBits(0) = ctx->U32(1);
                    // Dividing once gives 1/length, so the three components need only
                    // multiplications. Float register 6 holds 0 for the equality test.
                    ctx->F[0] = Div(ctx->F[0], ctx->F[1]);
                    ctx->F[1] = Mul(ctx->F[3], ctx->F[0]);
                    ctx->F[2] = Mul(ctx->F[4], ctx->F[0]);
                    ctx->F[0] = Mul(ctx->F[5], ctx->F[0]);
                    Write32(ctx, ram, ctx->U32(29) + 532u, ctx->FpuBits(1));
                    Write32(ctx, ram, ctx->U32(29) + 524u, ctx->FpuBits(2));
                    Write32(ctx, ram, ctx->U32(29) + 528u, ctx->FpuBits(0));
                    ctx->FpuBits(4) = Read32(ctx, ram, ctx->U32(29) + 548u);
                }
                // Applies the same normalization to the triple at sp+548, whose x was loaded in
                // either branch above.
                ctx->FpuBits(5) = Read32(ctx, ram, ctx->U32(29) + 552u);
                ctx->F[0] = Mul(ctx->F[4], ctx->F[4]);
                ctx->FpuBits(3) = Read32(ctx, ram, ctx->U32(29) + 556u);
                ctx->F[1] = Mul(ctx->F[5], ctx->F[5]);
                ctx->F[2] = Mul(ctx->F[3], ctx->F[3]);
                ctx->F[0] = Add(ctx->F[0], ctx->F[1]);
                ctx->F[1] = Add(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Sqrt(ctx->F[1]);
                ctx->Cop1Condition = CompareEq(ctx->F[1], ctx->F[6]);
                if (ctx->Cop1Condition)
                {
                    ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(19) + 96u);
                }
                else
                {
                    ctx->S32(1) = 1065353216;
                    ctx->FpuBits(0) = ctx->U32(1);
                    ctx->F[0] = Div(ctx->F[0], ctx->F[1]);
                    ctx->F[1] = Mul(ctx->F[3], ctx->F[0]);
                    ctx->F[2] = Mul(ctx->F[4], ctx->F[0]);
                    ctx->F[0] = Mul(ctx->F[5], ctx->F[0]);
                    Write32(ctx, ram, ctx->U32(29) + 556u, ctx->FpuBits(1));
                    Write32(ctx, ram, ctx->U32(29) + 548u, ctx->FpuBits(2));
                    Write32(ctx, ram, ctx->U32(29) + 552u, ctx->FpuBits(0));
                    ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(19) + 96u);
                }
                // Calls entry +368 of the second argument's table, with register 5 still at
                // sp+496, the start of the triples just built.
                ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(2) + 368u);
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(2) + 372u);
                var _tmp_0x0033be0c = ctx->U32(3);
                ctx->U64(31) = 3391176;
                ctx->S32(4) = ctx->S32(19) + ctx->S32(4);
                RuntimeDispatcher.CallIndirect(_tmp_0x0033be0c, ctx, ram);
                // Reads the +852 object again. Its +1832 word (kept in register 16) must be
                // nonzero and its +1940 word zero for the block below to run; otherwise control
                // goes straight to the final entry +224 call.
                ctx->S32(4) = (int)Read32(ctx, ram, ctx->U32(20) + 852u);
                ctx->S32(16) = (int)Read32(ctx, ram, ctx->U32(4) + 1832u);
                if (ctx->U64(16) == ctx->U64(0))
                {
                    ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(19) + 96u);
                }
                else
                {
                    ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(4) + 1940u);
                    if (ctx->U64(2) != ctx->U64(0))
                    {
                        ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(19) + 96u);
                    }
                    else
                    {
                        // sub_00133048 gets register 16's object, 1, sp+416 (register 18), 15 and
                        // sp+752. The count found at sp+752 afterwards, which was zeroed first,
                        // bounds the loop.
                        Write32(ctx, ram, ctx->U32(29) + 752u, ctx->U32(0));
                        ctx->U64(4) = ctx->U64(16) + ctx->U64(0);
                        ctx->S32(5) = 1;
                        ctx->U64(6) = ctx->U64(18) + ctx->U64(0);
                        ctx->S32(7) = 15;
                        ctx->U64(31) = 3391232;
                        ctx->S32(8) = ctx->S32(29) + 752;
                        sub_00133048(ctx, ram);
                        ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(29) + 752u);
                        ctx->U64(17) = ctx->U64(0) + ctx->U64(0);
                        // For each index from 0 while below the count at sp+752 (reread each pass
                        // and compared unsigned), calls entry +120 of register 16's table (at
                        // +508) with the word at sp+416 + 4*index. A nonzero result whose +380
                        // word is nonzero has that word passed, with the second argument, to
                        // sub_00453E38. Example: a count of 2 visits sp+416 and sp+420.
                        if (ctx->U64(2) != ctx->U64(0))
                        {
                            do
                            {
                                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(16) + 508u);
                                ctx->S32(5) = (int)Read32(ctx, ram, ctx->U32(18));
                                ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(3) + 120u);
                                ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(3) + 124u);
                                var _tmp_0x0033BE70 = ctx->U32(2);
                                ctx->U64(31) = 3391272;
                                ctx->S32(4) = ctx->S32(16) + ctx->S32(4);
                                RuntimeDispatcher.CallIndirect(_tmp_0x0033BE70, ctx, ram);
                                // A zero result skips the +380 check. Either way the count is
                                // reread from sp+752 before the loop test.
                                if (ctx->U64(2) == ctx->U64(0))
                                {
                                    ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(29) + 752u);
                                }
                                else
                                {
                                    ctx->S32(4) = (int)Read32(ctx, ram, ctx->U32(2) + 380u);
                                    ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(29) + 752u);
                                    if (ctx->U64(4) != ctx->U64(0))
                                    {
                                        ctx->U64(31) = 3391300;
                                        ctx->U64(5) = ctx->U64(19) + ctx->U64(0);
                                        sub_00453E38(ctx, ram);
                                        ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(29) + 752u);
                                    }
                                }
                                // Register 17 is the index and register 18 the word pointer, which
                                // advances by 4 each pass. The loop exits once the index is no
                                // longer below the count.
                                ctx->S32(17) = ctx->S32(17) + 1;
                                ctx->U64(2) = ctx->U64(17) < ctx->U64(2) ? 1UL : 0UL;
                                ctx->S32(18) = ctx->S32(18) + 4;
                            } while (ctx->U64(2) != ctx->U64(0));
                        }
                        // Calls the second argument's entry +224 with the saved sp+756 word and
                        // register 30, as was done before the number selection.
                        ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(19) + 96u);
                        ctx->U64(6) = ctx->U64(30) + ctx->U64(0);
                        ctx->S32(5) = (int)Read32(ctx, ram, ctx->U32(29) + 756u);
                        ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(3) + 224u);
                        ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(3) + 228u);
                        var _tmp_0x0033BEC0 = ctx->U32(2);
                        ctx->U64(31) = 3391348;
                        ctx->S32(4) = ctx->S32(19) + ctx->S32(4);
                        RuntimeDispatcher.CallIndirect(_tmp_0x0033BEC0, ctx, ram);
                        // Asks entry +120 of register 16's table about 29. On a nonzero answer,
                        // register 5 is set to 29 again for a second identical call, and that
                        // answer's +380 word goes to sub_00453E38.
                        ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(16) + 508u);
                        ctx->S32(5) = 29;
                        ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(3) + 120u);
                        ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(3) + 124u);
                        var _tmp_0x0033BED8 = ctx->U32(2);
                        ctx->U64(31) = 3391372;
                        ctx->S32(4) = ctx->S32(16) + ctx->S32(4);
                        RuntimeDispatcher.CallIndirect(_tmp_0x0033BED8, ctx, ram);
                        ctx->S32(5) = 29;
                        if (ctx->U64(2) != ctx->U64(0))
                        {
                            ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(16) + 508u);
                            ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(3) + 120u);
                            ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(3) + 124u);
                            var _tmp_0x0033BEF4 = ctx->U32(2);
                            ctx->U64(31) = 3391400;
                            ctx->S32(4) = ctx->S32(16) + ctx->S32(4);
                            RuntimeDispatcher.CallIndirect(_tmp_0x0033BEF4, ctx, ram);
                            ctx->S32(4) = (int)Read32(ctx, ram, ctx->U32(2) + 380u);
                            ctx->U64(31) = 3391412;
                            ctx->U64(5) = ctx->U64(19) + ctx->U64(0);
                            sub_00453E38(ctx, ram);
                        }
                        ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(19) + 96u);
                    }
                }
                // Every long-path route ends with the entry +224 call, using register 30 and the
                // word at sp+756.
                ctx->U64(6) = ctx->U64(30) + ctx->U64(0);
                ctx->S32(5) = (int)Read32(ctx, ram, ctx->U32(29) + 756u);
                ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(2) + 224u);
                ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(2) + 228u);
                var _tmp_0x0033BF28 = ctx->U32(3);
                ctx->U64(31) = 3391440;
                ctx->S32(4) = ctx->S32(19) + ctx->S32(4);
                RuntimeDispatcher.CallIndirect(_tmp_0x0033BF28, ctx, ram);
                ctx->U64(5) = ctx->U64(19) + ctx->U64(0);
                // As in the short path, register 22's object is preferred over register 23's, and
                // if both are zero the call is skipped. Each route reloads register 16 from sp+912
                // before the epilogue.
                if (ctx->U64(22) != ctx->U64(0))
                {
                    ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(22) + 156u);
                    ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(2) + 16u);
                    ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(2) + 20u);
                    var _tmp_0x0033BF3c = ctx->U32(3);
                    ctx->U64(31) = 3391468;
                    ctx->S32(4) = ctx->S32(22) + ctx->S32(4);
                    RuntimeDispatcher.CallIndirect(_tmp_0x0033BF3c, ctx, ram);
                    ctx->Vec(16, Read128(ctx, ram, ctx->U32(29) + 912u));
                }
                else
                {
                    ctx->Vec(16, Read128(ctx, ram, ctx->U32(29) + 912u));
                    if (ctx->U64(23) != ctx->U64(0))
                    {
                        ctx->S32(2) = (int)Read32(ctx, ram, ctx->U32(23) + 156u);
                        ctx->S32(4) = (int)(short)Read16(ctx, ram, ctx->U32(2) + 16u);
                        ctx->S32(3) = (int)Read32(ctx, ram, ctx->U32(2) + 20u);
                        var _tmp_0x0033BF4c = ctx->U32(3);
                        ctx->U64(31) = 3391504;
                        ctx->S32(4) = ctx->S32(23) + ctx->S32(4);
                        RuntimeDispatcher.CallIndirect(_tmp_0x0033BF4c, ctx, ram);
                        ctx->Vec(16, Read128(ctx, ram, ctx->U32(29) + 912u));
                    }
                }
            }
        }
        // Shared epilogue. Restores the registers saved on entry except register 16, which each
        // path has already reloaded.
        ctx->Vec(17, Read128(ctx, ram, ctx->U32(29) + 896u));
        ctx->Vec(18, Read128(ctx, ram, ctx->U32(29) + 880u));
        ctx->Vec(19, Read128(ctx, ram, ctx->U32(29) + 864u));
        ctx->Vec(20, Read128(ctx, ram, ctx->U32(29) + 848u));
        ctx->Vec(21, Read128(ctx, ram, ctx->U32(29) + 832u));
        ctx->Vec(22, Read128(ctx, ram, ctx->U32(29) + 816u));
        ctx->Vec(23, Read128(ctx, ram, ctx->U32(29) + 800u));
        ctx->Vec(30, Read128(ctx, ram, ctx->U32(29) + 784u));
        ctx->U64(31) = Read64(ctx, ram, ctx->U32(29) + 768u);
        ctx->FpuBits(22) = Read32(ctx, ram, ctx->U32(29) + 944u);
        ctx->FpuBits(21) = Read32(ctx, ram, ctx->U32(29) + 936u);
        ctx->FpuBits(20) = Read32(ctx, ram, ctx->U32(29) + 928u);
        // The frame is closed only after the reloads, because they read sp-relative slots inside
        // it. The restored register 31 then goes to RuntimeDispatcher.OnReturn.
        ctx->S32(29) += 960;
        RuntimeDispatcher.OnReturn(ctx, ctx->U32(31));
    }
}
