/*
 * Three routines run straight on a CPU register context and a flat RAM buffer, and all three
 * follow the same pattern. Each has a CheckEntry guard, then a stack frame carved from register 29
 * that holds saved 128-bit registers and the 64-bit return address from 31, then the body, then a
 * restore and an OnReturn call with the restored 31. Every call sets 31 to the address past its
 * delay slot, then runs the delay-slot instruction, and only then invokes the C# method, so
 * arguments can come from that slot. sub_002F2418 fills a fixed field layout at the pointer in 4
 * and zeroes offsets 312, 320 and 324. sub_002F2560 and sub_002F2668 read the words at 312, 316
 * and 320 of their own argument. A branch tests its condition before its delay-slot instruction,
 * and that instruction then runs on both paths.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Initializes the block at the pointer passed in 4, keeps that pointer in 16 and returns it in
    /// 2. It opens a 112-byte frame and saves 16 through 21 as quadwords at 96 down to 16, and 31
    /// at 0. Scalar fields are mostly cleared to zero, but offset 24 gets -1 and offset 20 gets 1.
    /// Offset 144 gets 0x4D0000 - 6512 = 0x4CE690. The sub-objects at offsets 44 to 60 and 148 are
    /// handed to helper routines.
    /// </summary>
    public static unsafe void sub_002F2418(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher takes this entry, the routine returns before it touches any register
        // or memory, so no frame is pushed and none has to be popped.
        if (RuntimeDispatcher.CheckEntry(0x002F2418, ctx, ram))
        {
            return;
        }

        // 002F2418: addiu $29, $29, -112
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -112);
        // 002F241C: lui $2, 77
        (*ctx).SetS32(2, 5046272);
        // 002F2420: sq $16, 96($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(16));
        // 002F2424: addiu $3, $0, -1
        (*ctx).SetS32(3, -1);
        // 002F2428: addu $16, $4, $0
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 002F242C: sq $17, 80($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(17));
        // 002F2430: sq $18, 64($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(18));
        // 002F2434: addiu $5, $0, 1
        (*ctx).SetS32(5, 1);
        // 002F2438: sq $19, 48($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(19));
        // 002F243C: addiu $18, $16, 44
        (*ctx).SetS32(18, (*ctx).GetS32(16) + 44);
        // 002F2440: sq $20, 32($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(20));
        // 002F2444: addiu $2, $2, -6512
        (*ctx).SetS32(2, (*ctx).GetS32(2) + -6512);
        // 002F2448: sq $21, 16($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(21));
        // 002F244C: addu $4, $18, $0
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // 002F2450: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 002F2454: addiu $19, $16, 52
        (*ctx).SetS32(19, (*ctx).GetS32(16) + 52);
        // 002F2458: sw $0, 0($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16), (*ctx).GetU32(0));
        // 002F245C: addiu $20, $16, 56
        (*ctx).SetS32(20, (*ctx).GetS32(16) + 56);
        // 002F2460: sw $0, 4($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 4u, (*ctx).GetU32(0));
        // 002F2464: addiu $21, $16, 60
        (*ctx).SetS32(21, (*ctx).GetS32(16) + 60);
        // 002F2468: sw $0, 8($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 8u, (*ctx).GetU32(0));
        // 002F246C: sw $0, 12($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 12u, (*ctx).GetU32(0));
        // 002F2470: sw $0, 16($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 16u, (*ctx).GetU32(0));
        // 002F2474: sw $0, 28($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 28u, (*ctx).GetU32(0));
        // 002F2478: sw $0, 32($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 32u, (*ctx).GetU32(0));
        // 002F247C: sw $0, 36($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 36u, (*ctx).GetU32(0));
        // 002F2480: sw $0, 40($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 40u, (*ctx).GetU32(0));
        // 002F2484: sw $3, 24($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 24u, (*ctx).GetU32(3));
        // 002F2488: sw $5, 20($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 20u, (*ctx).GetU32(5));
        // 002F248C: jal 0x261588
        (*ctx).SetU64(31, 0x002F2494UL);
        // 002F2490: sw $2, 144($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 144u, (*ctx).GetU32(2));
        // This is the first of five sub_00261588 calls. 4 still holds base+44 from the earlier
        // copy of 18. The delay slot above stored offset 144 before the call runs. The next calls
        // pass base+48, +52, +56 and +60. 18 through 21 are callee-saved copies, so these
        // addresses survive each call.
        sub_00261588(ctx, ram);

        // 002F2494: jal 0x261588
        (*ctx).SetU64(31, 0x002F249CUL);
        // 002F2498: addiu $4, $16, 48
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 48);
        // Here 4 is base+48, computed in the delay slot straight from 16 and not from a saved
        // register.
        sub_00261588(ctx, ram);

        // 002F249C: jal 0x261588
        (*ctx).SetU64(31, 0x002F24A4UL);
        // 002F24A0: addu $4, $19, $0
        (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        // 19 holds base+52, set at 0x2F2454.
        sub_00261588(ctx, ram);

        // 002F24A4: jal 0x261588
        (*ctx).SetU64(31, 0x002F24ACUL);
        // 002F24A8: addu $4, $20, $0
        (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        // 20 holds base+56.
        sub_00261588(ctx, ram);

        // 002F24AC: jal 0x261588
        (*ctx).SetU64(31, 0x002F24B4UL);
        // 002F24B0: addu $4, $21, $0
        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
        // 21 holds base+60. After this call, 17 is loaded with 0x4D0000 + 17904 = 0x4D45F0 and is
        // reused as the second argument for the four sub_00261738 calls below.
        sub_00261588(ctx, ram);

        // 002F24B4: lui $17, 77
        (*ctx).SetS32(17, 5046272);
        // 002F24B8: sw $0, 64($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 64u, (*ctx).GetU32(0));
        // 002F24BC: addiu $17, $17, 17904
        (*ctx).SetS32(17, (*ctx).GetS32(17) + 17904);
        // 002F24C0: sw $0, 68($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 68u, (*ctx).GetU32(0));
        // 002F24C4: sw $0, 72($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 72u, (*ctx).GetU32(0));
        // 002F24C8: addu $4, $18, $0
        (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        // 002F24CC: sw $0, 76($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 76u, (*ctx).GetU32(0));
        // 002F24D0: addu $5, $17, $0
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // 002F24D4: sw $0, 80($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 80u, (*ctx).GetU32(0));
        // 002F24D8: sw $0, 84($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 84u, (*ctx).GetU32(0));
        // 002F24DC: sh $0, 88($16)
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 88u, (ushort)(*ctx).GetU32(0));
        // 002F24E0: sh $0, 90($16)
        Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(16) + 90u, (ushort)(*ctx).GetU32(0));
        // 002F24E4: sw $0, 100($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 100u, (*ctx).GetU32(0));
        // 002F24E8: sw $0, 92($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 92u, (*ctx).GetU32(0));
        // 002F24EC: sw $0, 116($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 116u, (*ctx).GetU32(0));
        // 002F24F0: sw $0, 108($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 108u, (*ctx).GetU32(0));
        // 002F24F4: sw $0, 132($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 132u, (*ctx).GetU32(0));
        // 002F24F8: jal 0x261738
        (*ctx).SetU64(31, 0x002F2500UL);
        // 002F24FC: sw $0, 124($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 124u, (*ctx).GetU32(0));
        // The first sub_00261738 call, with 4 = base+44 and 5 = 0x4D45F0. Offset 124 is cleared in
        // the delay slot. The pairs that follow are base+52, base+56 and base+60. base+48 gets
        // only the sub_00261588 call. 5 is copied again from 17 before each call, because callees
        // may overwrite argument registers.
        sub_00261738(ctx, ram);

        // 002F2500: addu $4, $19, $0
        (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
        // 002F2504: jal 0x261738
        (*ctx).SetU64(31, 0x002F250CUL);
        // 002F2508: addu $5, $17, $0
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // 4 = base+52 and 5 = 0x4D45F0.
        sub_00261738(ctx, ram);

        // 002F250C: addu $4, $20, $0
        (*ctx).SetU64(4, (*ctx).GetU64(20) + (*ctx).GetU64(0));
        // 002F2510: jal 0x261738
        (*ctx).SetU64(31, 0x002F2518UL);
        // 002F2514: addu $5, $17, $0
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // 4 = base+56 and 5 = 0x4D45F0.
        sub_00261738(ctx, ram);

        // 002F2518: addu $5, $17, $0
        (*ctx).SetU64(5, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // 002F251C: jal 0x261738
        (*ctx).SetU64(31, 0x002F2524UL);
        // 002F2520: addu $4, $21, $0
        (*ctx).SetU64(4, (*ctx).GetU64(21) + (*ctx).GetU64(0));
        // Here the order is reversed: 5 is set first and 4 = base+60 sits in the delay slot. The
        // values the callee gets are the same.
        sub_00261738(ctx, ram);

        // 002F2524: jal 0x272230
        (*ctx).SetU64(31, 0x002F252CUL);
        // 002F2528: addiu $4, $16, 148
        (*ctx).SetS32(4, (*ctx).GetS32(16) + 148);
        // Hands base+148 to sub_00272230. 2 is then set to the base pointer in 16 before the
        // stores at 312, 320 and 324, so the caller gets the block address back whatever
        // sub_00272230 left in 2.
        sub_00272230(ctx, ram);

        // 002F252C: addu $2, $16, $0
        (*ctx).SetU64(2, (*ctx).GetU64(16) + (*ctx).GetU64(0));
        // 002F2530: sw $0, 312($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 312u, (*ctx).GetU32(0));
        // 002F2534: sw $0, 320($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 320u, (*ctx).GetU32(0));
        // 002F2538: sw $0, 324($16)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 324u, (*ctx).GetU32(0));
        // 002F253C: lq $16, 96($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u));
        // 002F2540: lq $17, 80($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u));
        // 002F2544: lq $18, 64($29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u));
        // 002F2548: lq $19, 48($29)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        // 002F254C: lq $20, 32($29)
        (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // 002F2550: lq $21, 16($29)
        (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 002F2554: ld $31, 0($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        // 002F2558: jr $31
        // 002F255C: addiu $29, $29, 112
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 112);
        // The frame pop at 0x2F255C is the jr delay slot. It runs before OnReturn, so 29 is back
        // to its entry value when control leaves. 31 was reloaded from offset 0 of the frame just
        // above.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // Nothing runs after OnReturn. Any new work must go before the restore sequence, or the
        // saved registers and 29 will be wrong.
        return;
    }

    /// <summary>
    /// Takes an object pointer in 4, kept in 18, and a flag in 5, kept in 16. It opens a 64-byte
    /// frame that saves 16, 17, 18 and 31. It calls sub_002E8CD0 first, then loads 17 = word at
    /// object+316. If the flag is nonzero it runs a five-call chain. It then always runs a fixed
    /// sequence of calls. It ends by clearing the word at 0x510000 + 19572 = 0x514C74.
    /// </summary>
    public static unsafe void sub_002F2560(CpuContext* ctx, byte* ram)
    {
        // A taken entry returns at once, so the frame, the flag test and the final store at
        // 0x514C74 are all skipped.
        if (RuntimeDispatcher.CheckEntry(0x002F2560, ctx, ram))
        {
            // The early return leaves 29 and the saved registers untouched, so the caller's stack
            // needs no cleanup.
            return;
        }

        // 002F2560: addiu $29, $29, -64
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        // 002F2564: sq $16, 48($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16));
        // 002F2568: sq $18, 16($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18));
        // 002F256C: addu $16, $5, $0
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        // 002F2570: sq $17, 32($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17));
        // 002F2574: sd $31, 0($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        // 002F2578: jal 0x2E8CD0
        (*ctx).SetU64(31, 0x002F2580UL);
        // 002F257C: addu $18, $4, $0
        (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // The delay slot copied 4 into 18 before the call, so the object pointer survives
        // sub_002E8CD0 in a callee-saved register. 5 was copied to 16 earlier for the same reason.
        sub_002E8CD0(ctx, ram);

        // 002F2580: beq $16, $0, 0x2F25BC
        bool b = (*ctx).GetU64(16) == (*ctx).GetU64(0);
        // 002F2584: lw $17, 316($18)
        (*ctx).SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 316u));
        // b is worked out before the delay-slot load, and that load runs on both paths. So 17 =
        // word at object+316 is set whether or not the flag in 16 is zero, and the code after the
        // if can rely on it.
        if (!b)
        {
            // 002F2588: jal 0x1DDD08
            (*ctx).SetU64(31, 0x002F2590UL);
            // 002F258C: nop
            sub_001DDD08(ctx, ram);
            // 002F2590: lui $3, 74
            (*ctx).SetS32(3, 4849664);
            // 002F2594: addu $4, $2, $0
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // 002F2598: jal 0x1B3E98
            (*ctx).SetU64(31, 0x002F25A0UL);
            // 002F259C: lh $5, -25140($3)
            (*ctx).SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 4294942156u));
            // The result of sub_001DDD08 in 2 becomes the first argument. The second is the
            // sign-extended halfword at 0x4A0000 + 4294942156. That sum wraps in 32-bit unsigned
            // math to 0x4A0000 - 25140 = 0x499DCC.
            sub_001B3E98(ctx, ram);

            // 002F25A0: jal 0x1B2060
            (*ctx).SetU64(31, 0x002F25A8UL);
            // 002F25A4: addu $4, $2, $0
            (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // The chain goes on: the 2 returned by sub_001B3E98 is passed as 4 to sub_001B2060.
            sub_001B2060(ctx, ram);

            // 002F25A8: jal 0x2F0AC8
            (*ctx).SetU64(31, 0x002F25B0UL);
            // 002F25AC: addu $4, $17, $0
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // Now the object from offset 316 in 17 becomes the argument. The results of the
            // earlier chain are not passed on.
            sub_002F0AC8(ctx, ram);

            // 002F25B0: lw $5, 224($17)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 224u));
            // 002F25B4: jal 0x2F1D90
            (*ctx).SetU64(31, 0x002F25BCUL);
            // 002F25B8: addu $4, $17, $0
            (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
            // Passes the same object in 4, with 5 loaded from its offset 224 just before. The call
            // returns to 0x2F25BC, which is where the zero-flag path also continues.
            sub_002F1D90(ctx, ram);
        }

        // 002F25BC: jal 0x2F19D0
        (*ctx).SetU64(31, 0x002F25C4UL);
        // 002F25C0: addu $4, $17, $0
        (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        // From here on every path runs the same code, with the object from offset 316 in 4.
        sub_002F19D0(ctx, ram);

        // 002F25C4: jal 0x2800F0
        (*ctx).SetU64(31, 0x002F25CCUL);
        // 002F25C8: nop
        sub_002800F0(ctx, ram);

        // 002F25CC: lui $6, 77
        (*ctx).SetS32(6, 5046272);
        // 002F25D0: addu $4, $2, $0
        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        // 002F25D4: addiu $5, $17, 128
        (*ctx).SetS32(5, (*ctx).GetS32(17) + 128);
        // 002F25D8: jal 0x280418
        (*ctx).SetU64(31, 0x002F25E0UL);
        // 002F25DC: addiu $6, $6, 21496
        (*ctx).SetS32(6, (*ctx).GetS32(6) + 21496);
        // The result of sub_002800F0 comes in as 4. The other arguments are 5 = object+128 (from
        // 17) and 6 = 0x4D0000 + 21496 = 0x4D53F8.
        sub_00280418(ctx, ram);

        // 002F25E0: lui $4, 77
        (*ctx).SetS32(4, 5046272);
        // 002F25E4: addu $5, $0, $0
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // 002F25E8: addu $8, $0, $0
        (*ctx).SetU64(8, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // 002F25EC: addu $6, $0, $0
        (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // 002F25F0: addu $7, $0, $0
        (*ctx).SetU64(7, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        // 002F25F4: jal 0x279D38
        (*ctx).SetU64(31, 0x002F25FCUL);
        // 002F25F8: addiu $4, $4, 21536
        (*ctx).SetS32(4, (*ctx).GetS32(4) + 21536);
        // 4 = 0x4D0000 + 21536 = 0x4D5420, and 5, 6, 7 and 8 are all zero. They are set by
        // additions of register 0, which always reads zero.
        sub_00279D38(ctx, ram);

        // 002F25FC: lui $4, 30424
        (*ctx).SetS32(4, 1993867264);
        // 002F2600: jal 0x2E90C0
        (*ctx).SetU64(31, 0x002F2608UL);
        // 002F2604: ori $4, $4, 7210
        (*ctx).SetU64(4, (*ctx).GetU64(4) | 7210UL);
        // 4 is built as the upper half 30424 << 16 OR'd with the lower half 7210. The OR does not
        // disturb the upper half, because the lower value fits in 16 bits.
        sub_002E90C0(ctx, ram);

        // 002F2608: jal 0x2B9788
        (*ctx).SetU64(31, 0x002F2610UL);
        // 002F260C: lw $4, 320($18)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 320u));
        // 4 = word at object+320. 18 still holds the original argument pointer, because the calls
        // above preserve it.
        sub_002B9788(ctx, ram);

        // 002F2610: lw $4, 316($18)
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 316u));
        // 002F2614: lui $2, 77
        (*ctx).SetS32(2, 5046272);
        // 002F2618: addiu $5, $2, 21048
        (*ctx).SetS32(5, (*ctx).GetS32(2) + 21048);
        // 002F261C: lw $3, 0($4)
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
        // 002F2620: beq $3, $0, 0x2F2648
        bool c = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        // 002F2624: sw $0, 416($4)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 416u, (*ctx).GetU32(0));
        // 4 holds the object at offset 316 again. Its offset 416 is cleared in the delay slot on
        // both paths, before the test of its first word. 5 was set to 0x4D0000 + 21048 = 0x4D5238
        // and is used by the inner call.
        if (!c)
        {
            // 002F2628: lw $3, 36($4)
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 36u));
            // 002F262C: beq $3, $0, 0x2F264C
            bool d = (*ctx).GetU64(3) == (*ctx).GetU64(0);
            // 002F2630: lui $2, 81
            (*ctx).SetS32(2, 5308416);
            // d tests the word at offset 36. Whether it is zero or not, 2 is already 0x510000 from
            // the delay slot. The later lui at 0x2F2648 writes the same value, so the final store
            // address is the same on every path.
            if (!d)
            {
                // 002F2634: lw $7, 124($4)
                (*ctx).SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 124u));
                // 002F2638: lui $6, 100
                (*ctx).SetS32(6, 6553600);
                // 002F263C: addu $4, $3, $0
                (*ctx).SetU64(4, (*ctx).GetU64(3) + (*ctx).GetU64(0));
                // 002F2640: jal 0x27ADE8
                (*ctx).SetU64(31, 0x002F2648UL);
                // 002F2644: ori $6, $6, 44053
                (*ctx).SetU64(6, (*ctx).GetU64(6) | 44053UL);
                // 7 = word at offset 124 of the object from 316. It is read while 4 still holds
                // that object, and only then is 4 replaced by the offset-36 pointer. 6 = (100 <<
                // 16) OR 44053, and 5 = 0x4D5238.
                sub_0027ADE8(ctx, ram);
            }
        }

        // 002F2648: lui $2, 81
        (*ctx).SetS32(2, 5308416);
        // 002F264C: lq $16, 48($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u));
        // 002F2650: lq $17, 32($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u));
        // 002F2654: lq $18, 16($29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u));
        // 002F2658: ld $31, 0($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0u));
        // 002F265C: sw $0, 19572($2)
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 19572u, (*ctx).GetU32(0));
        // 002F2660: jr $31
        // 002F2664: addiu $29, $29, 64
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        // The store that clears 0x514C74 runs before the jr, and the frame pop runs in its delay
        // slot. Both happen before OnReturn gets the restored 31.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // The return value in 2 is whatever the last instructions left there, which is 0x510000 on
        // every path.
        return;
    }

    /// <summary>
    /// Takes an object in 4, kept in 17, and opens a 192-byte frame that saves 16 through 19 and
    /// 31. If the word at object+312 is zero, or that record's offset 36 is zero, it restores and
    /// returns. Otherwise it builds a local record at sp+16 to sp+63, runs calls on the object at
    /// offset 320, and gets a handle from sub_00177FC8. It then uses a bit index to set one bit in
    /// a byte mask at handle+60. When that bit was not already set, it copies the record into a new
    /// block and writes an 8-byte pair into a table slot.
    /// </summary>
    public static unsafe void sub_002F2668(CpuContext* ctx, byte* ram)
    {
        // A taken entry skips the whole routine, including both null checks.
        if (RuntimeDispatcher.CheckEntry(0x002F2668, ctx, ram))
        {
            // The early return pushes no frame, so the 192-byte frame exists only on the paths
            // below.
            return;
        }

        // 002F2668: addiu $29, $29, -192
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -192);
        // 002F266C: sq $17, 160($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(17));
        // 002F2670: sq $16, 176($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 176u, (*ctx).GetVec(16));
        // 002F2674: addu $17, $4, $0
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // 002F2678: sq $18, 144($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(18));
        // 002F267C: sq $19, 128($29)
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(19));
        // 002F2680: sd $31, 112($29)
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetU64(31));
        // 002F2684: lw $5, 312($17)
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 312u));
        // 002F2688: beq $5, $0, 0x2F2830
        bool b = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        // 002F268C: lq $16, 176($29)
        (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
        // The delay slot reloads 16 from its save slot on every path. On the early-exit path, that
        // slot is what puts 16 back. On the long path, 16 is reloaded again at 0x2F282C.
        if (!b)
        {
            // 002F2690: lw $5, 36($5)
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 36u));
            // 002F2694: beq $5, $0, 0x2F2830
            bool c = (*ctx).GetU64(5) == (*ctx).GetU64(0);
            // 002F2698: lui $2, 81
            (*ctx).SetS32(2, 5308416);
            // c tests offset 36 of the record at object+312. The delay slot set 2 = 0x510000 on
            // both paths, and the call uses it to load 4 from 0x510000 - 22884 = 0x50A69C.
            if (!c)
            {
                // 002F269C: jal 0x254590
                (*ctx).SetU64(31, 0x002F26A4UL);
                // 002F26A0: lw $4, -22884($2)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944412u));
                // The result is kept in 19 for the whole body. 18 = 1 is set in the next delay
                // slot and is used as the constant 1 in later stores and in the shift.
                sub_00254590(ctx, ram);

                // 002F26A4: addu $19, $2, $0
                (*ctx).SetU64(19, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // 002F26A8: bne $19, $0, 0x2F26C0
                bool d = !((*ctx).GetU64(19) == (*ctx).GetU64(0));
                // 002F26AC: addiu $18, $0, 1
                (*ctx).SetS32(18, 1);
                // Runs only when sub_00254590 returned zero. It then stores the constant (46410 <<
                // 16) OR 62035 into offset 36 of the record at object+312. After that, the code
                // continues with 19 still zero.
                if (!d)
                {
                    // 002F26B0: lw $3, 312($17)
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 312u));
                    // 002F26B4: lui $2, 46410
                    (*ctx).SetS32(2, -1253441536);
                    // 002F26B8: ori $2, $2, 62035
                    (*ctx).SetU64(2, (*ctx).GetU64(2) | 62035UL);
                    // 002F26BC: sw $2, 36($3)
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 36u, (*ctx).GetU32(2));
                }

                // 002F26C0: sw $0, 0($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 0u, (*ctx).GetU32(0));
                // 002F26C4: sw $18, 4($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(18));
                // 002F26C8: addiu $2, $0, -1
                (*ctx).SetS32(2, -1);
                // 002F26CC: sw $18, 12($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12u, (*ctx).GetU32(18));
                // 002F26D0: addu $5, $0, $0
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // 002F26D4: sw $2, 8($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8u, (*ctx).GetU32(2));
                // 002F26D8: lw $2, 312($17)
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 312u));
                // 002F26DC: lw $4, 320($17)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 320u));
                // 002F26E0: jal 0x2B98B8
                (*ctx).SetU64(31, 0x002F26E8UL);
                // 002F26E4: lw $16, 40($2)
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 40u));
                // A 16-byte argument block at sp+0 now holds 0, 1, -1, 1 at offsets 0, 4, 8 and
                // 12. 16 = word at offset 40 of the record at object+312, loaded in the delay
                // slot. The calls to sub_002B98B8 and sub_002B98D0 both get 4 = word at object+320
                // and 5 = 0.
                sub_002B98B8(ctx, ram);

                // 002F26E8: lw $4, 320($17)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 320u));
                // 002F26EC: jal 0x2B98D0
                (*ctx).SetU64(31, 0x002F26F4UL);
                // 002F26F0: addu $5, $0, $0
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                // 4 is reloaded from object+320 before each of these calls, because a callee may
                // change argument registers.
                sub_002B98D0(ctx, ram);

                // 002F26F4: lw $4, 320($17)
                (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 320u));
                // 002F26F8: addu $6, $16, $0
                (*ctx).SetU64(6, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // 002F26FC: jal 0x2974B8
                (*ctx).SetU64(31, 0x002F2704UL);
                // 002F2700: addu $5, $29, $0
                (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                // Gets the object at offset 320, the address of the argument block at sp+0, and
                // the value from offset 40 saved in 16.
                sub_002974B8(ctx, ram);

                // 002F2704: jal 0x179280
                (*ctx).SetU64(31, 0x002F270CUL);
                // 002F2708: addiu $4, $29, 16
                (*ctx).SetS32(4, (*ctx).GetS32(29) + 16);
                // Gets the address sp+16, the start of the 48-byte record that is copied out
                // later. The stores that follow fill offsets 20, 24 and 28 of that region.
                sub_00179280(ctx, ram);

                // 002F270C: lui $3, 48
                (*ctx).SetS32(3, 3145728);
                // 002F2710: addu $4, $19, $0
                (*ctx).SetU64(4, (*ctx).GetU64(19) + (*ctx).GetU64(0));
                // 002F2714: addiu $3, $3, -23064
                (*ctx).SetS32(3, (*ctx).GetS32(3) + -23064);
                // 002F2718: sw $17, 24($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 24u, (*ctx).GetU32(17));
                // 002F271C: sw $3, 28($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 28u, (*ctx).GetU32(3));
                // 002F2720: jal 0x1D9E90
                (*ctx).SetU64(31, 0x002F2728UL);
                // 002F2724: sw $0, 20($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 20u, (*ctx).GetU32(0));
                // Gets 19 as 4. The record now has 0 at sp+20 (stored in the delay slot), the
                // object at sp+24 and 0x300000 - 23064 = 0x2FA5E8 at sp+28. The result is stored
                // at sp+44, with 1 at sp+40 and a zero byte at sp+48.
                sub_001D9E90(ctx, ram);

                // 002F2728: sw $2, 44($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 44u, (*ctx).GetU32(2));
                // 002F272C: sw $18, 40($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 40u, (*ctx).GetU32(18));
                // 002F2730: jal 0x177FC8
                (*ctx).SetU64(31, 0x002F2738UL);
                // 002F2734: sb $0, 48($29)
                Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29) + 48u, (byte)(*ctx).GetU32(0));
                // 4 is not set again before this call. The returned 2 becomes 17, which replaces
                // the object pointer for the rest of the body.
                sub_00177FC8(ctx, ram);

                // 002F2738: lw $16, 20($29)
                (*ctx).SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 20u));
                // 002F273C: addu $17, $2, $0
                (*ctx).SetU64(17, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                // 002F2740: addu $4, $17, $0
                (*ctx).SetU64(4, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                // 002F2744: jal 0x178038
                (*ctx).SetU64(31, 0x002F274CUL);
                // 002F2748: addu $5, $16, $0
                (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                // 16 is reloaded from sp+20 before the call, so this index is the word at that
                // record offset after the calls above. It is passed along with the handle in 17.
                // The epilogue restores 16 and 17 from the frame.
                sub_00178038(ctx, ram);

                // 002F274C: beq $2, $0, 0x2F2820
                bool e = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                // 002F2750: sllv $3, $18, $16
                (*ctx).SetS32(3, (int)(*ctx).GetU32(18) << ((int)(*ctx).GetU32(16) & 31));
                // e is tested before the delay slot, and the slot computes 3 = 1 << (16 & 31) on
                // both paths. For example, 16 = 3 gives a mask of 8, and 16 = 33 also gives 2
                // because only the low five bits count.
                if (!e)
                {
                    // 002F2754: lbu $4, 60($17)
                    (*ctx).SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(17) + 60u));
                    // 002F2758: andi $3, $3, 255
                    (*ctx).SetU64(3, (*ctx).GetU64(3) & 255UL);
                    // 002F275C: and $2, $4, $3
                    (*ctx).SetU64(2, (*ctx).GetU64(4) & (*ctx).GetU64(3));
                    // 002F2760: bne $2, $0, 0x2F2824
                    bool f = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                    // 002F2764: lui $2, 75
                    (*ctx).SetS32(2, 4915200);
                    // The mask is cut to 8 bits before the test. With 16 = 3, the byte at
                    // handle+60 is tested with mask 8. If 16 is 8 or more, the mask becomes 0, the
                    // AND is 0, and the code takes this block without changing the byte. When the
                    // bit is already set, the code jumps to 0x2F2824. The delay slot has already
                    // loaded 2 = 75 << 16.
                    if (!f)
                    {
                        // 002F2768: or $2, $3, $4
                        (*ctx).SetU64(2, (*ctx).GetU64(3) | (*ctx).GetU64(4));
                        // 002F276C: addiu $4, $0, 48
                        (*ctx).SetS32(4, 48);
                        // 002F2770: jal 0x3C03B0
                        (*ctx).SetU64(31, 0x002F2778UL);
                        // 002F2774: sb $2, 60($17)
                        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(17) + 60u, (byte)(*ctx).GetU32(2));
                        // The byte at handle+60 is updated to old | mask in the delay slot before
                        // the call. sub_003C03B0 is called with 4 = 48, the same size as the
                        // record copied below.
                        sub_003C03B0(ctx, ram);

                        // 002F2778: jal 0x179280
                        (*ctx).SetU64(31, 0x002F2780UL);
                        // 002F277C: addu $4, $2, $0
                        (*ctx).SetU64(4, (*ctx).GetU64(2) + (*ctx).GetU64(0));
                        // 2 from sub_003C03B0 is passed on. After this call, 2 is the destination
                        // block, read at offset 16 and written through below.
                        sub_00179280(ctx, ram);

                        // 002F2780: lw $3, 16($2)
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 16u));
                        // 002F2784: sll $6, $16, 3
                        (*ctx).SetS32(6, (int)(*ctx).GetU32(16) << 3);
                        // 002F2788: sw $3, 64($29)
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetU32(3));
                        // 002F278C: ldl $3, 23($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + 23u);
                        // 002F2790: ldr $3, 16($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(29) + 16u);
                        // 002F2794: ldl $4, 31($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 31u);
                        // 002F2798: ldr $4, 24($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + 24u);
                        // 002F279C: ldl $5, 39($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(29) + 39u);
                        // 002F27A0: ldr $5, 32($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(29) + 32u);
                        // 002F27A4: ldl $7, 47($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (*ctx).GetU32(29) + 47u);
                        // 002F27A8: ldr $7, 40($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (*ctx).GetU32(29) + 40u);
                        // 002F27AC: sdl $3, 7($2)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(2) + 7u);
                        // 002F27B0: sdr $3, 0($2)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(2));
                        // 002F27B4: sdl $4, 15($2)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(2) + 15u);
                        // 002F27B8: sdr $4, 8($2)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(2) + 8u);
                        // 002F27BC: sdl $5, 23($2)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(2) + 23u);
                        // 002F27C0: sdr $5, 16($2)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(2) + 16u);
                        // 002F27C4: sdl $7, 31($2)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (*ctx).GetU32(2) + 31u);
                        // 002F27C8: sdr $7, 24($2)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (*ctx).GetU32(2) + 24u);
                        // 002F27CC: ldl $3, 55($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (*ctx).GetU32(29) + 55u);
                        // 002F27D0: ldr $3, 48($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (*ctx).GetU32(29) + 48u);
                        // 002F27D4: ldl $4, 63($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (*ctx).GetU32(29) + 63u);
                        // 002F27D8: ldr $4, 56($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (*ctx).GetU32(29) + 56u);
                        // 002F27DC: sdl $3, 39($2)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (*ctx).GetU32(2) + 39u);
                        // 002F27E0: sdr $3, 32($2)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (*ctx).GetU32(2) + 32u);
                        // 002F27E4: sdl $4, 47($2)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (*ctx).GetU32(2) + 47u);
                        // 002F27E8: sdr $4, 40($2)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (*ctx).GetU32(2) + 40u);
                        // 002F27EC: lw $4, 64($29)
                        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 64u));
                        // 002F27F0: lw $5, 0($2)
                        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2)));
                        // 002F27F4: sw $4, 16($2)
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 16u, (*ctx).GetU32(4));
                        // 002F27F8: lw $3, 44($17)
                        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 44u));
                        // 002F27FC: sw $5, 80($29)
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetU32(5));
                        // 002F2800: addu $3, $3, $6
                        (*ctx).SetS32(3, (*ctx).GetS32(3) + (*ctx).GetS32(6));
                        // 002F2804: sw $2, 84($29)
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 84u, (*ctx).GetU32(2));
                        // 002F2808: sw $5, 96($29)
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetU32(5));
                        // 002F280C: sw $2, 100($29)
                        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 100u, (*ctx).GetU32(2));
                        // 002F2810: ldl $2, 87($29)
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(29) + 87u);
                        // 002F2814: ldr $2, 80($29)
                        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(29) + 80u);
                        // 002F2818: sdl $2, 7($3)
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(3) + 7u);
                        // 002F281C: sdr $2, 0($3)
                        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(3));
                    }
                }

                // 002F2820: lui $2, 75
                (*ctx).SetS32(2, 4915200);
                // 002F2824: addiu $2, $2, 5848
                (*ctx).SetS32(2, (*ctx).GetS32(2) + 5848);
                // 002F2828: sw $2, 32($29)
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU32(2));
                // 002F282C: lq $16, 176($29)
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 176u));
            }
        }

        // 002F2830: lq $17, 160($29)
        (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u));
        // 002F2834: lq $18, 144($29)
        (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u));
        // 002F2838: lq $19, 128($29)
        (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u));
        // 002F283C: ld $31, 112($29)
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 112u));
        // 002F2840: jr $31
        // 002F2844: addiu $29, $29, 192
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 192);
        // Every path reaches here with 2 = 0x4B0000 + 5848 = 0x4B16D8, which was also stored at
        // sp+32. The bit-already-set path enters at the addiu, with the lui already done in its
        // delay slot. The frame is popped in the jr delay slot before OnReturn.
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        // 16 was reloaded at 0x2F282C or in the first delay slot, and 17 to 19 and 31 were
        // reloaded above, so the caller sees all of them as they were on entry.
        return;
    }

}
