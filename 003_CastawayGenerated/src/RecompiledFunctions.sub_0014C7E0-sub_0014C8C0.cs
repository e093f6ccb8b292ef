/*
 * Two routines work on objects that share one field layout, driven through a MIPS-style register
 * context. sub_0014C7E8, entered directly or through sub_0014C7E0, fills fixed offsets of the
 * object in register 4 with zeros and constants and then makes setup calls. sub_0014C8C0 copies a
 * 40-byte block from its second argument into offsets 428 to 467 of such an object and then drives
 * a longer chain of calls. Offsets 396, 428 to 467, 468 and 492 appear in both routines, so state
 * written by the first is read or overwritten by the second. Registers 29 and 31 serve as stack
 * pointer and return address, and register 0 as the zero operand. Each routine saves the registers
 * it reuses in its own frame and restores them before passing register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Raises register 29 by 208 and then falls through into sub_0014C7E8, which lowers it by 64,
    /// so the net change before that frame is built is +144.
    /// </summary>
    public static unsafe void sub_0014C7E0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, and the stack adjustment is not
        // applied.
        if (RuntimeDispatcher.CheckEntry(0x0014C7E0u, ctx, ram))
            return;

        ctx->SetS32(29, (ctx->GetS32(29) + 208));
        sub_0014C7E8(ctx, ram);
    }

    public static unsafe void sub_0014C7E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014C7E8u, ctx, ram))
            return;

        // Reserves a 64-byte frame. Registers 16 and 17 are saved as 128-bit values at 48 and 32,
        // and register 31 at 16, to match the restores at the end.
        ctx->SetS32(29, (ctx->GetS32(29) + -64));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetU64(31, 0x0014C800ul);
        // Register 16 keeps the object pointer from register 4 across calls, since adding register
        // 0 is a plain copy. sub_0016E410 receives the same pointer in register 4.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        sub_0016E410(ctx, ram);
        // Register 17 holds object + 468, the embedded block that is later passed to sub_00170168.
        ctx->SetS32(17, (ctx->GetS32(16) + 468));
        // The constant is built in two steps: 4915200 + 4920 = 4920120 is written to offset 104.
        // The same base plus 5144 (4920344) goes to offset 444 further down.
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write8(ctx, ram, (ctx->GetU32(16) + 396u), (byte)ctx->GetU32(0));
        ctx->SetS32(3, (ctx->GetS32(3) + 4920));
        // Registers 2 and 4 point at the sub-blocks at 400 and 412. The interleaved stores clear
        // 400, 404, 408 and 412, 416, 420, plus offset 424.
        ctx->SetS32(2, (ctx->GetS32(16) + 400));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 104u), ctx->GetU32(3));
        ctx->SetS32(4, (ctx->GetS32(16) + 412));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 4u), ctx->GetU32(0));
        ctx->SetS32(3, 4915200);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 8u), ctx->GetU32(0));
        ctx->SetS32(3, (ctx->GetS32(3) + 5144));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 400u), ctx->GetU32(0));
        // Register 2 is reused for the block at 428, which ends up with 6 at 428, 4920344 at 444
        // and zeros at 448 through 464.
        ctx->SetS32(2, (ctx->GetS32(16) + 428));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4u), ctx->GetU32(0));
        ctx->SetS32(5, 6);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 8u), ctx->GetU32(0));
        ctx->SetS32(6, 1);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 412u), ctx->GetU32(0));
        // Object + 492 in register 4, 6 in register 5 and 1 in register 6 are the arguments for
        // sub_001772F8. The 6 and the 1 are also stored at offsets 428 and 488.
        ctx->SetS32(4, (ctx->GetS32(16) + 492));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 424u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 16u), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 24u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 28u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 32u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 36u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 20u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 428u), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 468u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 8u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 484u), ctx->GetU32(0));
        // Register 31 is loaded before the last store, and the word at 488 is still written before
        // sub_001772F8 runs.
        ctx->SetU64(31, 0x0014C884ul);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 488u), ctx->GetU32(6));
        sub_001772F8(ctx, ram);
        ctx->SetS32(3, 5308416);
        // Loads a pointer from the fixed address 5308416 + 20148, then the word that pointer
        // addresses.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20148u)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        // The condition is captured before register 5 changes. Register 5 becomes 0 and is
        // replaced only when the loaded word is nonzero, by the word 4 bytes below the address it
        // holds (4294967292u is -4 in 32-bit wraparound).
        bool bne_taken = ((ctx->GetU64(2) != ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (bne_taken) { ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 4294967292u)))); }
        ctx->SetU64(31, 0x0014C8A4ul);
        // sub_00170168 gets the block at 468 in register 4 and the value chosen above in register
        // 5.
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00170168(ctx, ram);
        // Returns the object pointer in register 2, then restores registers 16, 17 and 31 and
        // releases the 64-byte frame.
        ctx->SetU64(2, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_0014C8C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014C8C0u, ctx, ram))
            return;

        // A 272-byte frame saves registers 16 to 20 at 256 down to 192 and register 31 at 176. The
        // space below 176 holds a stack argument and temporary copies.
        ctx->SetS32(29, (ctx->GetS32(29) + -272));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 240u), ctx->GetVec(17));
        // Register 17 keeps the object, the first argument. Register 16 keeps the source pointer,
        // the second argument.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 256u), ctx->GetVec(16));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 224u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 208u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192u), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 176u), ctx->GetU64(31));
        ctx->SetU64(31, 0x0014C8ECul);
        // sub_00177320 receives object + 492, the same address sub_0014C7E8 passes to
        // sub_001772F8.
        ctx->SetS32(4, (ctx->GetS32(17) + 492));
        sub_00177320(ctx, ram);
        // The word at 444 is read first and written back after the copy, so of the old bytes 428
        // to 467 only offset 444 survives.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 444u)));
        // Each LoadDoubleLeft/LoadDoubleRight pair at +7 and +0 assembles one 64-bit value from
        // eight bytes that need not be 8-aligned, and the store pairs write it back the same way.
        // Five such values move source bytes 0 to 39 to object bytes 428 to 467.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(16) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(16) + 0u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (ctx->GetU32(16) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (ctx->GetU32(16) + 8u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(16) + 23u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(16) + 16u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(16) + 31u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(16) + 24u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(17) + 435u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(17) + 428u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (ctx->GetU32(17) + 443u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(17) + 436u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(17) + 451u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(17) + 444u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(17) + 459u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(17) + 452u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (ctx->GetU32(16) + 39u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (ctx->GetU32(16) + 32u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (ctx->GetU32(17) + 467u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (ctx->GetU32(17) + 460u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 444u), ctx->GetU32(3));
        // If the word at 460 (source byte 32) is zero, it is set to the address of the object's
        // block at 468, so it does not stay zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 460u)));
        bool beq_taken = ((ctx->GetU64(2) == ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU32(3));
        if (beq_taken)
        {
            ctx->SetS32(2, (ctx->GetS32(17) + 468));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 460u), ctx->GetU32(2));
        }
        // Sets up a 96-byte copy from 4915200 - 1128 to stack + 32. The low three bits of the
        // source pick the unaligned loop or the plain 64-bit loop, and both move the same bytes.
        ctx->SetS32(2, 4915200);
        ctx->SetS32(3, (ctx->GetS32(29) + 32));
        ctx->SetS32(4, (ctx->GetS32(2) + -1128));
        ctx->SetU64(2, ctx->GetU64(4) & 7ul);
        bool beq_taken2 = ((ctx->GetU64(2) == ctx->GetU64(0)));
        ctx->SetU64(20, (ctx->GetU64(3) + ctx->GetU64(0)));
        if (!beq_taken2)
        {
            // The loop ends at source + 96, giving three 32-byte passes into stack 32 to 127. Both
            // branches set register 16 to stack + 128, 18 to object + 8, and 5 and 19 to 4915200
            // for later use.
            ctx->SetS32(2, (ctx->GetS32(4) + 96));
            ctx->SetS32(5, 4915200);
            ctx->SetS32(16, (ctx->GetS32(29) + 128));
            ctx->SetS32(19, 4915200);
            ctx->SetS32(18, (ctx->GetS32(17) + 8));
            bool bne_taken;
            do
            {
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(4) + 7u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(4) + 0u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(4) + 15u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(4) + 8u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (ctx->GetU32(4) + 23u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, (ctx->GetU32(4) + 16u));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (ctx->GetU32(4) + 31u));
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, (ctx->GetU32(4) + 24u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(3) + 7u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(3) + 0u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(3) + 15u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(3) + 8u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (ctx->GetU32(3) + 23u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, (ctx->GetU32(3) + 16u));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (ctx->GetU32(3) + 31u));
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, (ctx->GetU32(3) + 24u));
                ctx->SetS32(4, (ctx->GetS32(4) + 32));
                bne_taken = ((ctx->GetU64(4) != ctx->GetU64(2)));
                ctx->SetS32(3, (ctx->GetS32(3) + 32));
            } while (bne_taken);
            // Both paths finish by reading the word at object + 432, which is then stored at
            // object + 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 432u)));
        }
        else
        {
            ctx->SetS32(2, (ctx->GetS32(4) + 96));
            ctx->SetS32(5, 4915200);
            ctx->SetS32(16, (ctx->GetS32(29) + 128));
            ctx->SetS32(19, 4915200);
            ctx->SetS32(18, (ctx->GetS32(17) + 8));
            bool bne_taken3;
            do
            {
                ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(4)));
                ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(4) + 8u))));
                ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(4) + 16u))));
                ctx->SetU64(6, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(4) + 24u))));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(3), ctx->GetU64(7));
                Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(3) + 8u)), ctx->GetU64(8));
                Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(3) + 16u)), ctx->GetU64(9));
                Ps2Memory.Write64(ctx, ram, ((ctx->GetU32(3) + 24u)), ctx->GetU64(6));
                ctx->SetS32(4, (ctx->GetS32(4) + 32));
                bne_taken3 = ((ctx->GetU64(4) != ctx->GetU64(2)));
                ctx->SetS32(3, (ctx->GetS32(3) + 32));
            } while (bne_taken3);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 432u)));
        }
        // A further 32 bytes go to stack 128 to 159, right after the first copy. Since -1128 + 96
        // = -1032, this continues the same source range.
        ctx->SetS32(3, (ctx->GetS32(5) + -1032));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(3) + 7u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(3) + 0u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (ctx->GetU32(3) + 15u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, (ctx->GetU32(3) + 8u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (ctx->GetU32(3) + 23u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (ctx->GetU32(3) + 16u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(29) + 135u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(29) + 128u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (ctx->GetU32(29) + 143u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (ctx->GetU32(29) + 136u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (ctx->GetU32(29) + 151u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (ctx->GetU32(29) + 144u));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (ctx->GetU32(3) + 31u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(3) + 24u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (ctx->GetU32(29) + 159u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, (ctx->GetU32(29) + 152u));
        ctx->SetU64(31, 0x0014CA68ul);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0u), ctx->GetU32(2));
        // sub_00178010 runs after the word from 432 is written at offset 0. Its result in register
        // 2 becomes the first argument of sub_00177718.
        sub_00178010(ctx, ram);
        // sub_00177718 gets 4 = previous result, 5 = word at object + 0, 6 = object, 7 = 12, 8 =
        // stack + 32, 9 = 4, 10 = stack + 128, 11 = 4915200 - 1000, and 100 at stack offset 0.
        ctx->SetS32(3, 100);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetU64(8, (ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(7, 12);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(3));
        ctx->SetU64(10, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetS32(9, 4);
        ctx->SetS32(11, (ctx->GetS32(19) + -1000));
        ctx->SetU64(31, 0x0014CA94ul);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00177718(ctx, ram);
        ctx->SetU64(31, 0x0014CA9Cul);
        // sub_001785D0 is passed the word at object + 0, read again after sub_00177718 returns.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        sub_001785D0(ctx, ram);
        ctx->SetU64(31, 0x0014CAA4ul);
        // The result of sub_00346710 is passed to sub_00346758, whose result is kept in register
        // 16 for the copy below and for sub_003457E8.
        sub_00346710(ctx, ram);
        ctx->SetU64(31, 0x0014CAACul);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        sub_00346758(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        // Copies 12 bytes from that result into object bytes 8 to 19: eight from 1788 through an
        // unaligned pair and one word from 1796. Object + 8 is then passed to sub_00152EA8.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(16) + 1795u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(16) + 1788u));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(16) + 1796u))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(17) + 15u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(17) + 8u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 16u), ctx->GetU32(6));
        ctx->SetU64(31, 0x0014CAD0ul);
        ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
        sub_00152EA8(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0014CADCul);
        ctx->SetS32(5, 2);
        sub_003457E8(ctx, ram);
        // Two zero words at stack 160 and 164 form an 8-byte zero, which is copied through
        // unaligned store pairs into object 52 to 59 and again into 60 to 67.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 164u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, (ctx->GetU32(29) + 167u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, (ctx->GetU32(29) + 160u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, (ctx->GetU32(17) + 59u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, (ctx->GetU32(17) + 52u));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 164u), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetU32(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (ctx->GetU32(29) + 167u));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (ctx->GetU32(29) + 160u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (ctx->GetU32(17) + 67u));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (ctx->GetU32(17) + 60u));
        // Clears object + 4 and copies the word at 456 (source byte 28 of the earlier copy) to
        // 424.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4u), ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 456u)));
        ctx->SetU64(31, 0x0014CB1Cul);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 424u), ctx->GetU32(2));
        // The result of sub_00178020 goes with the object to sub_0015A078, and a zero result from
        // that call skips the whole block below.
        sub_00178020(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 0x0014CB28ul);
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_0015A078(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        bool beq_taken3 = ((ctx->GetU64(4) == ctx->GetU64(0)));
        // Register 16 is reloaded before the test so it is restored on the zero path. The nonzero
        // path reloads it again after its calls.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 256u)));
        if (!beq_taken3)
        {
            // Reads the pointer at object + 448 and passes the word 12 bytes past it to
            // sub_00151660, with the sub_0015A078 result still in register 4.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 448u)));
            ctx->SetU64(31, 0x0014CB40ul);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 12u))));
            sub_00151660(ctx, ram);
            ctx->SetU64(31, 0x0014CB48ul);
            // Clears the byte at 396, which sub_0014C7E8 also clears.
            Ps2Memory.Write8(ctx, ram, (ctx->GetU32(17) + 396u), (byte)ctx->GetU32(0));
            sub_002800F0(ctx, ram);
            // sub_002803B0 gets the result of sub_002800F0, object + 100 and 4915200 - 984.
            ctx->SetS32(6, 4915200);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(6, (ctx->GetS32(6) + -984));
            ctx->SetU64(31, 0x0014CB5Cul);
            ctx->SetS32(5, (ctx->GetS32(17) + 100));
            sub_002803B0(ctx, ram);
            // sub_0017B8E8 runs only when the word at 4784128 + 8332 is nonzero. Either way
            // register 4 holds the object when sub_00177590 is called with it and 6.
            ctx->SetS32(2, 4784128);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 8332u))));
            bool beq_taken4 = ((ctx->GetU64(3) == ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            if (!beq_taken4)
            {
                ctx->SetU64(31, 0x0014CB74ul);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_0017B8E8(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            }
            ctx->SetU64(31, 0x0014CB80ul);
            ctx->SetS32(5, 6);
            sub_00177590(ctx, ram);
            // sub_002BBBF0 receives the word at 5308416 + 19460, then 41, 4915200 - 960, 4915200 -
            // 936, 1, 1 and 0 in registers 4 to 10.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(6, 4915200);
            ctx->SetS32(7, 4915200);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 19460u))));
            ctx->SetS32(6, (ctx->GetS32(6) + -960));
            ctx->SetS32(7, (ctx->GetS32(7) + -936));
            ctx->SetS32(5, 41);
            ctx->SetS32(8, 1);
            ctx->SetS32(9, 1);
            ctx->SetU64(31, 0x0014CBACul);
            ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_002BBBF0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 256u)));
        }
        // Restores registers 17 to 20 and the return address and releases the 272-byte frame.
        // Register 2 holds whatever the last call left in it.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 240u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 224u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 208u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192u)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 176u)));
        ctx->SetS32(29, (ctx->GetS32(29) + 272));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
