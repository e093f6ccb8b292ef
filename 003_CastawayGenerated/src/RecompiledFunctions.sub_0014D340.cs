/*
 * Handles a state byte at offset 396 of the object whose address arrives in register 4, and keeps
 * that address in register 17 throughout. When the byte is zero, it is set to 9, 12 bytes at
 * offsets 32–43 are copied to 400–411, and sub_002E90C0 is called. Otherwise bit 0 or bit 1
 * selects a path that may reset the list at offset 460, and then either calls sub_002E90C0 (when
 * bit 5 is set) or sets bit 4 and calls sub_0014E650 or sub_0014EA30. When that call returns
 * nonzero, the byte is cleared and a 28-byte stack block is passed to a function pointer stored at
 * object offset 440.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        public static void sub_0014D340(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports this entry as handled, nothing below runs, not even the
            // frame setup.
            if (RuntimeDispatcher.CheckEntry(0x0014d340, ctx, ram)) return;
            // Opens an 80-byte frame; the values saved at 48, 64 and 32 are restored at L3, so
            // every path after this point must end there.
            ctx->SetS32(29, ctx->GetS32(29) + -80);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
            // Register 17 keeps the object address for the rest of the function, because register
            // 4 is overwritten with each call's arguments.
            ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 396)));
            // A zero state byte takes the set-up path at L0; otherwise the byte is read again into
            // register 3 for the bit tests at L1.
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L0;
            ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 396)));
            goto L1;
            L0:
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 9));
            ctx->SetS32(4, 927662080);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 396, (byte)ctx->GetU32(2));
            // The left/right pair loads the 8 bytes at offsets 32–39 without assuming alignment;
            // with the word at 40 and the matching stores, this copies 12 bytes to offsets
            // 400–411.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 39);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 32);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(17) + 407);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(17) + 400);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 408, ctx->GetU32(3));
            ctx->SetU64(31, 0x0014d38c);
            ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 56554));
            sub_002E90C0(ctx, ram);
            if (true) goto L3;
            L1:
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) & 1));
            bool bit0Clear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(ctx->GetU32(3) >> 5));
            if (bit0Clear) goto L4;
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1));
            bool bit5Set = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(4, 1848049664);
            // With bit 5 set, L2 calls sub_002E90C0 with register 4 completed from this upper
            // value, and both bit 4 and the list reset are skipped.
            if (bit5Set) goto L2;
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) | 16));
            ctx->SetS32(4, 5308416);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 396, (byte)ctx->GetU32(2));
            // Reads a pointer from a fixed global address, then the word it points to; if that
            // word is nonzero, the word 4 bytes before it becomes the count in register 16 (adding
            // 4294967292 wraps to minus 4), otherwise the count stays 0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20148));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            bool noHeader1 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (noHeader1) goto L5;
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292));
            L5:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 484));
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0014d3dc);
            // Register 6 gets the count times 4, so a count of 10 gives 40; register 5 is zero and
            // register 4 holds the pointer at offset 484.
            ctx->SetS32(6, (int)(ctx->GetU32(16) << 2));
            sub_0047C480(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 460));
            bool noList1 = ctx->GetU64(5) == ctx->GetU64(0);
            if (noList1) goto L7;
            // The list at offset 460 holds a start word and an end word. Register 7 gets end minus
            // start before the scan, so the stored end is end minus (end minus start), which is
            // the start. For example, start 0x100 and end 0x118 store 0x100.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
            bool skipScan1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, (int)((uint)(ctx->GetU32(6) - ctx->GetU32(3))));
            if (skipScan1) goto L8;
            ctx->SetS32(3, (int)(ctx->GetU32(3) + 8));
            // Each pass compares before adding 8, stepping register 3 in 8-byte units until it
            // reaches the end.
            L9:
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
            bool continueScan1 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, (int)(ctx->GetU32(3) + 8));
            if (continueScan1) goto L9;
            L8:
            ctx->SetS32(2, (int)((uint)(ctx->GetU32(6) - ctx->GetU32(7))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(2));
            L7:
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 484));
            ctx->SetU64(31, 0x0014d434);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            // Takes the object in register 4 and the pointer at offset 484 in register 5; its
            // result in register 2 decides at L16 whether the indirect call runs.
            sub_0014E650(ctx, ram);
            if (true) goto L16;
            L4:
            ctx->SetS32(2, (int)(ctx->GetU32(3) >> 1));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1));
            bool bit1Clear = ctx->GetU64(2) == ctx->GetU64(0);
            if (bit1Clear) goto L3;
            // Same list reset as on the bit 0 path, but here it runs before bit 5 is tested.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 460));
            bool noList2 = ctx->GetU64(5) == ctx->GetU64(0);
            if (noList2) goto L10;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetU64(6, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
            bool skipScan2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(7, (int)((uint)(ctx->GetU32(6) - ctx->GetU32(3))));
            if (skipScan2) goto L12;
            ctx->SetS32(3, (int)(ctx->GetU32(3) + 8));
            L13:
            ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(4)) ? 1UL : 0UL);
            bool continueScan2 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, (int)(ctx->GetU32(3) + 8));
            if (continueScan2) goto L13;
            L12:
            ctx->SetS32(2, (int)((uint)(ctx->GetU32(6) - ctx->GetU32(7))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(2));
            L10:
            ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 396)));
            ctx->SetS32(2, (int)(ctx->GetU32(3) >> 5));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) & 1));
            bool bit5Clear = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 1848049664);
            if (bit5Clear) goto L11;
            // Both bit 5 paths meet here; after sub_002E90C0 the function returns without reaching
            // L16.
            L2:
            ctx->SetU64(31, 0x0014d4b4);
            ctx->SetU64(4, (ulong)(ctx->GetU64(4) | 30903));
            sub_002E90C0(ctx, ram);
            if (true) goto L3;
            L11:
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) | 16));
            ctx->SetS32(4, 5308416);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 396, (byte)ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20148));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            bool noHeader2 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            if (noHeader2) goto L14;
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294967292));
            L14:
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 484));
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 0x0014d4ec);
            ctx->SetS32(6, (int)(ctx->GetU32(16) << 2));
            sub_0047C480(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 484));
            ctx->SetU64(31, 0x0014d4f8);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_0014EA30(ctx, ram);
            L16:
            bool resultZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(6, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            if (resultZero) goto L3;
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 484));
            // Clears the whole state byte, so the next entry takes the zero path at L0 again.
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 396, (byte)ctx->GetU32(0));
            ctx->SetU64(31, 0x0014d510);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00176AA8(ctx, ram);
            ctx->SetS32(2, (int)4915200U);
            // Register 16 was saved in the frame and holds this second address across the calls
            // below; it goes into slot +8 only after the indirect call.
            ctx->SetS32(16, (int)4915200U);
            ctx->SetS32(2, (int)ctx->GetU32(2) + 5168);
            ctx->SetS32(16, (int)ctx->GetU32(16) + 5872);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
            ctx->SetU64(31, 0x0014d52c);
            ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00176A88(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 460));
            // Register 5 points at object offset 428; its words at +8 and +12 (offsets 436 and
            // 440) supply the block's +4 field and the call target.
            ctx->SetS32(5, (int)(ctx->GetU32(17) + 428));
            // Fills a block at the frame base: +0, +16 and +20 are zero, +8 holds the first
            // address, +12 the result of sub_00176A88 and +24 the list pointer; register 4 passes
            // the block's address.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
            uint target = ctx->GetU32(3);
            ctx->SetU64(31, 0x0014d55c);
            ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
            RuntimeDispatcher.CallIndirect(target, ctx, ram);
            // After the indirect call, slot +8 is overwritten with the second address.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(16));
            L3:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetS32(29, ctx->GetS32(29) + 80);
            RuntimeDispatcher.OnReturn(ctx, (uint)(ctx->GetU32(31)));
            return;
        }
    }
}
