/*
 * Builds and fills a structure whose guest address arrives in register 4, as a recompiled MIPS
 * routine that reads and writes guest registers through ctx and guest memory through ram. It opens
 * a 160-byte stack frame, saves registers 16–21 and the return address, and keeps the structure
 * pointer in register 21. It clears and seeds fixed fields, then passes field addresses to
 * sub_00261588 and sub_00261738. Next it builds three 16-byte records in the frame, each
 * optionally passed to sub_00463750, and copies them into the structure at offsets 92, 108 and
 * 124. It returns the structure pointer in register 2 and hands control back through
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Under the MIPS convention used here, register 29 is the stack pointer and register 31 the
    /// return address. Adding register 0, which is always zero, is how a plain register copy is
    /// written.
    /// </summary>
    public static unsafe void sub_001ED938(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check for guest address 0x1ED938 returns true, the method
        // returns at once, before any register or frame change.
        if (RuntimeDispatcher.CheckEntry(0x1ED938u, ctx, ram)) return;
        // Reserves 160 bytes. Every save slot below, at offsets 48 to 159, lies inside this frame,
        // and adding 160 back at the end releases it.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + -160));
        ctx->SetS32(2, 5046272);
        // Registers 16–21 are saved as full 128-bit values because they serve as long-lived locals
        // across the calls below. The reads near the end restore them.
        Ps2Memory.Write128(ctx, ram, (uint)((int)((ctx->GetU32(29) + 64))), ctx->GetVec(21));
        ctx->SetS32(3, (int)(-1));
        // Register 21 keeps the structure pointer for the whole method, because register 4 is
        // overwritten for each call.
        ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)((int)((ctx->GetU32(29) + 144))), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((int)((ctx->GetU32(29) + 128))), ctx->GetVec(17));
        ctx->SetS32(5, 1);
        Ps2Memory.Write128(ctx, ram, (uint)((int)((ctx->GetU32(29) + 112))), ctx->GetVec(18));
        // Registers 17–20 hold the addresses of the fields at offsets 44, 52, 56 and 60. This lets
        // each address survive the calls below and be passed again as a first argument.
        ctx->SetS32(17, (int)((int)(ctx->GetS32(21)) + 44));
        Ps2Memory.Write128(ctx, ram, (uint)((int)((ctx->GetU32(29) + 96))), ctx->GetVec(19));
        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + -6512));
        Ps2Memory.Write128(ctx, ram, (uint)((int)((ctx->GetU32(29) + 80))), ctx->GetVec(20));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (uint)((int)((ctx->GetU32(29) + 48))), ctx->GetU64(31));
        ctx->SetS32(18, (int)((int)(ctx->GetS32(21)) + 52));
        // Clears the words at offsets 0–16 and 28–40. It then stores -1 at offset 24 and 1 at
        // offset 20, using the values loaded into registers 3 and 5 earlier.
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(21)))), ctx->GetU32(0));
        ctx->SetS32(19, (int)((int)(ctx->GetS32(21)) + 56));
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(21) + 4))), ctx->GetU32(0));
        ctx->SetS32(20, (int)((int)(ctx->GetS32(21)) + 60));
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(21) + 8))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(21) + 12))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(21) + 16))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(21) + 28))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(21) + 32))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(21) + 36))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(21) + 40))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(21) + 24))), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(21) + 20))), ctx->GetU32(5));
        // Before each call, register 31 gets a guest address inside this routine, as a
        // jump-and-link would set it. For example, 2021812 is 124 bytes past the 0x1ED938 entry.
        ctx->SetU64(31, 2021812ul);
        // Offset 144 gets 5046272 - 6512 here, and a later store overwrites it with 4980736 -
        // 17136.
        Ps2Memory.Write32(ctx, ram, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 144)))), ctx->GetU32(2));
        // sub_00261588 runs on the fields at offsets 44, 48, 52, 56 and 60. Offset 48 has no saved
        // register, so its address is formed directly in register 4.
        sub_00261588(ctx, ram);
        ctx->SetU64(31, 2021820ul); ctx->SetS32(4, (int)((int)(ctx->GetS32(21)) + 48)); sub_00261588(ctx, ram);
        ctx->SetU64(31, 2021828ul); ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); sub_00261588(ctx, ram);
        ctx->SetU64(31, 2021836ul); ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0))); sub_00261588(ctx, ram);
        ctx->SetU64(31, 2021844ul); ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0))); sub_00261588(ctx, ram);
        // Register 16 becomes 4980736 - 29000, the second argument for every sub_00261738 call.
        ctx->SetS32(16, 4980736);
        // Clears the words at 64–84, the halfwords at 88 and 90, and the words at 92, 100, 108,
        // 116, 124 and 132.
        Ps2Memory.Write32(ctx, ram, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 64)))), ctx->GetU32(0));
        ctx->SetS32(16, (int)((int)(ctx->GetS32(16)) + -29000));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 68)))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 72)))), ctx->GetU32(0));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 76)))), ctx->GetU32(0));
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 80)))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 84)))), ctx->GetU32(0));
        Ps2Memory.Write16(ctx, ram, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 88)))), (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write16(ctx, ram, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 90)))), (ushort)(ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 100)))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 92)))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 116)))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 108)))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 132)))), ctx->GetU32(0));
        ctx->SetU64(31, 2021920ul); Ps2Memory.Write32(ctx, ram, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 124)))), ctx->GetU32(0)); sub_00261738(ctx, ram);
        // Register 5 is reloaded from register 16 before each call. Argument registers are not
        // kept across calls, while register 16 is callee-saved.
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2021932ul); ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0))); sub_00261738(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2021944ul); ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0))); sub_00261738(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 2021956ul); ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0))); sub_00261738(ctx, ram);
        ctx->SetS32(2, 4980736);
        ctx->SetS32(4, 4980736);
        ctx->SetS32(8, (int)((int)(ctx->GetS32(4)) + -28480));
        // The left/right doubleword pair reads 8 bytes from 4980736 - 28480 without needing
        // alignment. It stores them, also unaligned, at stack offsets 16–23, where register 17
        // then points as a source buffer.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((int)((ctx->GetU32(8) + 7))));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((int)((ctx->GetU32(29) + 23))));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((int)((ctx->GetU32(29) + 16))));
        ctx->SetS32(2, (int)((int)(ctx->GetS32(2)) + -17136));
        ctx->SetS32(3, 2424832);
        // Replaces the value written to offset 144 earlier.
        Ps2Memory.Write32(ctx, ram, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 144)))), ctx->GetU32(2));
        ctx->SetS32(17, (int)((int)(ctx->GetS32(29)) + 16));
        // Register 16 (2424832 - 29088) becomes the word at stack offset 12 of the first record.
        ctx->SetS32(16, (int)((int)(ctx->GetS32(3)) + -29088));
        // The null test is taken before the store to stack offset 8. That store of the structure
        // pointer still runs on both paths, so every record carries the pointer in bytes 8–11.
        bool p1 = (ctx->GetU64(21) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(29) + 8))), ctx->GetU32(21));
        if (!p1)
        {
        // For a non-null structure, sub_00463750 gets the record at stack offset 0 in register 4,
        // the 8-byte buffer in register 5 and the count 8 in register 6.
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 2022028ul);
        ctx->SetS32(6, 8);
        sub_00463750(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(29) + 12))), ctx->GetU32(16));
        }
        else
        {
        // For a null structure, only the word at stack offset 0 is cleared, so bytes 4–7 keep
        // whatever the frame held.
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(29)))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(29) + 12))), ctx->GetU32(16));
        }
        ctx->SetS32(2, 2424832);
        ctx->SetS32(3, 4980736);
        // Register 18 keeps 2424832 across the next call, so the third record can rebuild the same
        // 2424832 - 28968 value in register 16.
        ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0)));
        // The record at stack offsets 0–15 is copied into structure offsets 92–107 as two
        // unaligned doublewords. This overwrites the words cleared at 92 and 100.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((int)((ctx->GetU32(29) + 7))));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((int)((ctx->GetU32(29) + 15))));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, (uint)((int)((ctx->GetU32(29) + 8))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 99)))));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 92)))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 107)))));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 100)))));
        // The second record gets 2424832 - 28968 for its word at offset 12. Its 8-byte source is
        // copied from 4980736 - 28472 into stack offsets 32–39.
        ctx->SetS32(16, (int)((int)(ctx->GetS32(2)) + -28968));
        ctx->SetS32(7, (int)((int)(ctx->GetS32(3)) + -28472));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)((int)((ctx->GetU32(7) + 7))));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(7));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)((int)((ctx->GetU32(29) + 39))));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)((int)((ctx->GetU32(29) + 32))));
        // Register 5 is set before the branch, not inside it, but only the non-null path's call
        // uses it.
        ctx->SetS32(5, (int)((int)(ctx->GetS32(29)) + 32));
        bool p3 = (ctx->GetU64(21) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(29) + 8))), ctx->GetU32(21));
        if (!p3)
        {
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31, 2022136ul);
        ctx->SetS32(6, 8);
        sub_00463750(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(29) + 12))), ctx->GetU32(16));
        }
        else
        {
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(29)))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(29) + 12))), ctx->GetU32(16));
        }
        ctx->SetS32(2, 4980736);
        ctx->SetS32(16, (int)((int)(ctx->GetS32(18)) + -28968));
        // Copies the second record into structure offsets 108–123.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, (uint)((int)((ctx->GetU32(29) + 7))));
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (uint)((int)((ctx->GetU32(29) + 15))));
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, (uint)((int)((ctx->GetU32(29) + 8))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 115)))));
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 108)))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 123)))));
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 116)))));
        // The third record reuses stack offsets 16–23 for an 8-byte source from 4980736 - 28464,
        // so register 17 still points at that buffer.
        ctx->SetS32(3, (int)((int)(ctx->GetS32(2)) + -28464));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, (uint)((int)((ctx->GetU32(3) + 7))));
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(3));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, (uint)((int)((ctx->GetU32(29) + 23))));
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, (uint)((int)((ctx->GetU32(29) + 16))));
        bool p5 = (ctx->GetU64(21) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(29) + 8))), ctx->GetU32(21));
        if (!p5)
        {
        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31, 2022236ul);
        ctx->SetS32(6, 8);
        sub_00463750(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(29) + 12))), ctx->GetU32(16));
        }
        else
        {
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(29)))), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)((int)((ctx->GetU32(29) + 12))), ctx->GetU32(16));
        }
        ctx->SetS32(3, 4980736);
        ctx->SetS32(3, (int)((int)(ctx->GetS32(3)) + -28456));
        // Register 2 gets the structure pointer as the return value.
        ctx->SetU64(2, (ctx->GetU64(21) + ctx->GetU64(0)));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (uint)((int)((ctx->GetU32(29) + 7))));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, (uint)((int)((ctx->GetU32(29) + 15))));
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, (uint)((int)((ctx->GetU32(29) + 8))));
        // The third record goes to structure offsets 124–139. After it, offset 140 gets 4980736 -
        // 28456 and offset 148 is cleared.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 131)))));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 124)))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 139)))));
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 132)))));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 140)))), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)((int)(((uint)(int)((int)(ctx->GetS32(21)) + 148)))), ctx->GetU32(0));
        // Restores registers 16–21 and 31 from the frame, then releases the 160 bytes. The
        // dispatcher continues at the guest address now back in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((int)((ctx->GetU32(29) + 144)))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((int)((ctx->GetU32(29) + 128)))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((int)((ctx->GetU32(29) + 112)))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((int)((ctx->GetU32(29) + 96)))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((int)((ctx->GetU32(29) + 80)))));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((int)((ctx->GetU32(29) + 64)))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((int)((ctx->GetU32(29) + 48)))));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29)) + 160));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
