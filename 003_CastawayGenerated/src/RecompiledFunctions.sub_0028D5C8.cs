/*
 * Initializes a structure whose address arrives in register 4: it clears bit 10 of a flag word,
 * sets several word fields, and fills three pointer fields with helper calls. It then builds three
 * 16-byte records in a 16-byte scratch area on the stack and copies them to offsets 304, 320 and
 * 336. Each record is an 8-byte block from sub_00463750, or a zeroed low word, followed by a
 * pointer word and a constant word. It ends by passing the address at offset 212 to sub_002BB5B8.
 * Registers 16 to 19 and 31 are saved in a 128-byte frame and restored before returning through
 * the dispatcher.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0028D5C8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher handles this entry address itself, the body is skipped entirely.
        if (RuntimeDispatcher.CheckEntry(0x0028D5C8u, ctx, ram)) return;

        // The 128-byte frame holds the saved registers at 48 to 127 and scratch records at 0 to
        // 39; the save slots are read back just before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        // -1025 is every bit set except bit 10, used below as an AND mask.
        ctx->SetS32(3, -1025);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        // Register 16 keeps the structure address across all the calls; registers 18 and 19
        // likewise keep the second and third arguments until they are passed on at offsets 256 and
        // 260.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        ctx->SetS32(4, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(6, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 216, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196));
        ctx->SetS32(5, 4980736);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 212, ctx->GetU32(6));
        ctx->SetS32(5, ctx->GetS32(5) + 24064);
        // Clears only bit 10 of the word read from offset 196, e.g. 0xC01 & -1025 = 0x801.
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 224, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196, ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 31 is set to the address just after each call, so the dispatcher can resume the
        // caller when the callee returns.
        ctx->SetU64(31, 0x28D628u);
        // Register 16 plus 264 is kept in register 17 because registers 4 to 7 may not survive the
        // call.
        ctx->SetS32(17, ctx->GetS32(16) + 264);
        sub_0034A810(ctx, ram);
        // A zero result gives a second argument of 0; otherwise the word at the returned address
        // is passed.
        bool cond = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }
        ctx->SetU64(31, 0x28D63Cu);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // The same helper is called three times, with offsets 264, 256 and 260 paired with the
        // looked-up word, the second argument and the third argument.
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x28D648u);
        ctx->SetS32(4, ctx->GetS32(16) + 256);
        sub_00261738(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x28D654u);
        ctx->SetS32(4, ctx->GetS32(16) + 260);
        sub_00261738(ctx, ram);
        ctx->SetS32(2, 4980736);
        ctx->SetS32(3, 2686976);
        ctx->SetS32(7, ctx->GetS32(2) + 28064);
        // Each left/right pair forms one unaligned 8-byte transfer; this pair copies 8 bytes from
        // a fixed address into stack offset 16.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);
        // Register 19 keeps stack offset 16 as the source for the first and third sub_00463750
        // calls.
        ctx->SetS32(19, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 244, ctx->GetU32(0));
        ctx->SetS32(17, ctx->GetS32(3) + 19560);
        cond = ctx->GetU64(16) == ctx->GetU64(0);
        // The pointer word at stack offset 8 is written whether or not the register 16 test below
        // is zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
        if (!cond)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x28D694u);
            ctx->SetS32(6, 8);
            // Called with destination stack offset 0, the source in register 5 and a count of 8.
            sub_00463750(ctx, ram);
        }
        else
        {
            // Only the low 4 bytes of the 8-byte slot are zeroed; bytes 4 to 7 keep whatever the
            // stack held.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        // The constant in register 17 completes the record as its last word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));

        ctx->SetS32(2, 2686976);
        ctx->SetS32(3, 4980736);
        ctx->SetS32(17, ctx->GetS32(2) + 14712);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8);
        // Stack bytes 0 to 15 are copied as two 8-byte halves into offsets 304 to 319.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 311);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 304);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 319);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 312);
        ctx->SetS32(5, ctx->GetS32(29) + 32);
        ctx->SetS32(6, ctx->GetS32(3) + 28016);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(6) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 39);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 32);
        cond = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
        if (!cond)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x28D6FCu);
            ctx->SetS32(6, 8);
            // Register 5 still holds stack offset 32, so this record's 8-byte block comes from the
            // second fixed block.
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(17));

        ctx->SetS32(2, 1638400);
        ctx->SetS32(4, 4980736);
        ctx->SetS32(18, ctx->GetS32(2) + 32320);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 327);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 320);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 335);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 328);
        // The third record points at offset 212 of the structure rather than at its base.
        ctx->SetS32(3, ctx->GetS32(16) + 212);
        ctx->SetS32(5, ctx->GetS32(4) + 24056);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(5) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 23);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 16);
        ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
        // The zero test uses register 16 plus 212, not register 16 itself.
        cond = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(3));
        if (!cond)
        {
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x28D76Cu);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        }
        // Register 18 was reused for this constant after its earlier argument value was passed on
        // at offset 256.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(18));

        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 15);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 8);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 343);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 336);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(16) + 351);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(16) + 344);
        ctx->SetU64(31, 0x28D7A4u);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Register 17 still holds the address of offset 212 here.
        sub_002BB5B8(ctx, ram);
        // All four saved registers and the return address are restored before the frame is
        // released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // Control returns through the dispatcher to the restored return address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
}
