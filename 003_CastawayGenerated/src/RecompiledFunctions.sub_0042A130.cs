/*
 * Runs a guest routine against a CpuContext register file and guest RAM. It opens a 320-byte frame
 * on register 29 and saves registers 16–21 and 31. When the caller's stack word at offset 320 is
 * nonzero, it rewrites flag halfwords in an 8-byte-stride table. It then builds a counted list of
 * nine 16-byte records at frame offset 16 from constants, incoming registers and up to four words
 * read through the incoming register 11. It calls sub_00438B00 and then sub_00429B98, both of
 * which receive that list or a scratch area at frame offset 176. Finally it restores the saved
 * registers and frame and leaves through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0042A130(CpuContext* ctx, byte* ram)
    {
        // 4366640 is 0x42A130, this routine's own guest address; when CheckEntry returns true, the
        // method returns before touching the frame or any register.
        if (RuntimeDispatcher.CheckEntry(4366640, ctx, ram)) return;
        // Opens a 320-byte frame; every frame offset below is relative to this lowered register
        // 29, and the +320 at the end must stay in step with it.
        ctx->SetS32(29, ctx->GetS32(29) + -320);
        // Between the saves, incoming registers 10, 7, 8, 11, 5 and 4 are copied into 15, 24, 14,
        // 10, 18 and 19 so they survive the later reuse of the low registers; register 10 ends up
        // holding what arrived in register 11.
        ctx->SetU64(15, ctx->GetU64(10) + ctx->GetU64(0));
        // Registers 16–21 are overwritten by the body, so their full 128-bit values go to offsets
        // 224–304 and are reloaded from the same offsets near the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(21));
        ctx->SetU64(24, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(16));
        ctx->SetU64(14, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(17));
        ctx->SetU64(10, ctx->GetU64(11) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(18));
        // Register 16 addresses the list header: a 32-bit record count at frame offset 16,
        // followed by 16-byte records starting at offset 20, which register 12 addresses.
        ctx->SetS32(16, ctx->GetS32(29) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // Offsets 320 and 328 lie above this frame, so these read two words from the caller's
        // stack; register 21 gates the table walk and is later passed in register 11, and register
        // 20 picks the record size and is later passed in register 7.
        ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 320));
        ctx->SetS32(12, ctx->GetS32(29) + 20);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 208, ctx->GetU64(31));
        // High part of an address that the last call's setup completes by adding 28296.
        ctx->SetS32(25, 5832704);
        ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 328));
        bool b;
        b = ctx->GetU64(21) == ctx->GetU64(0);
        // Register 17 addresses a scratch area at frame offset 176, past the end of the record
        // list.
        ctx->SetS32(17, ctx->GetS32(29) + 176);
        if (!b)
        {
            // Walks register-5 entries of 8 bytes each, starting at register 6, and acts on the
            // halfword at offset 6 of each entry; the walk is skipped when register 21 is zero or
            // the count is zero or negative.
            ctx->SetS32(4, ctx->GetS32(6) + 6);
            bool c;
            c = ctx->GetS64(18) <= 0L;
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            if (!c)
            {
                bool f;
                do
                {
                    // Entries with bit 15 set are left unchanged and reset the toggle in register
                    // 7 to 0. Other entries get the toggle ORed in, and the toggle then flips
                    // between 0 and 32. For example, halfwords 0x0010, 0x0010, 0x8000, 0x0010
                    // become 0x0010, 0x0030, 0x8000, 0x0010.
                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                    ctx->SetU64(2, ctx->GetU64(3) & 32768);
                    bool d;
                    d = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(7));
                    if (!d)
                    {
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(4), (ushort)ctx->GetU32(2));
                        ctx->SetU64(7, ctx->GetU64(7) ^ 32);
                    }
                    // The do-while can only be entered with a positive count, because register 18,
                    // tested above, started equal to register 5; the body therefore runs exactly
                    // that many times.
                    ctx->SetS32(5, ctx->GetS32(5) + -1);
                    f = ctx->GetS64(5) > 0L;
                    ctx->SetS32(4, ctx->GetS32(4) + 8);
                } while (f);
            }
        }
        // The first record at offset 20 is {8, register 11, incoming register 6, 0}, and the count
        // at offset 16 starts at 1 to cover it.
        ctx->SetS32(2, 1);
        ctx->SetS32(11, 1828716544);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(2));
        ctx->SetS32(13, 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 4, ctx->GetU32(11));
        ctx->SetS32(7, 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20, ctx->GetU32(13));
        ctx->SetS32(4, 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 8, ctx->GetU32(6));
        // Register 4 becomes 4 when the caller's word at offset 328 is nonzero and otherwise stays
        // 2.
        if (ctx->GetU64(20) != 0)
        {
            ctx->SetU64(4, ctx->GetU64(7));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(12) + 12, ctx->GetU32(0));
        // Register 5 becomes ((register 4 − 1) << 26) | 0x61000000, so 2 gives 0x65000000 and 4
        // gives 0x6D000000. Register 4 is then doubled to 4 or 8 and used as the second record's
        // first word.
        ctx->SetS32(5, ctx->GetS32(4) + -1);
        ctx->SetS32(2, 1627389952);
        ctx->SetS32(5, (int)((uint)ctx->GetU32(5) << 26));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(2));
        ctx->SetS32(8, 1845493760);
        ctx->SetS32(4, (int)((uint)ctx->GetU32(4) << 1));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 4));
        ctx->SetS32(6, 1845493760);
        // Each append reads the count at offset 16 and places the record at offset 16 + count·16 +
        // 4, so count 1 gives offset 36. It stores count + 1 back before filling the four words,
        // and every later append rereads the count from memory.
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(8));
        // Register 6 takes the 1845493760 pattern with bit 14 set and fills the second word of
        // records three and four; record one uses the plain value in register 8.
        ctx->SetU64(6, ctx->GetU64(6) | 16384);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(9));
        // Clearing register 8 makes the fifth record's third word 0 when register 10 is zero.
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(7));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(24));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(14));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(7));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 4));
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
        bool g;
        // Register 10 holds what arrived in register 11. When it is nonzero, its words at offsets
        // 0, 4, 8 and 12 become the third words of records five to eight; when it is zero, those
        // slots stay 0.
        g = ctx->GetU64(10) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(15));
        if (!g)
        {
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 4));
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(11));
        bool h;
        h = ctx->GetU64(10) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(13));
        if (!h)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 4));
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(11));
        bool i;
        i = ctx->GetU64(10) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(13));
        if (!i)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 8));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 4));
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(11));
        bool j;
        j = ctx->GetU64(10) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(13));
        if (!j)
        {
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 12));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        // Sets up the first call. Register 4 is 5832704 + 28296, and registers 5–7 get the
        // incoming register 7, the incoming register 10 and the offset-328 word. Register 11 gets
        // the offset-320 word. Registers 8 and 9 are cleared, with register 8 cleared only after
        // it has been stored into the eighth record.
        ctx->SetS32(4, ctx->GetS32(25) + 28296);
        ctx->SetU64(5, ctx->GetU64(24) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(15) + ctx->GetU64(0));
        ctx->SetS32(2, (int)((uint)ctx->GetU32(3) << 4));
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetS32(2, ctx->GetS32(2) + 4);
        ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(11));
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(8));
        ctx->SetU64(11, ctx->GetU64(21) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(13));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
        // Register 31 is set to the point execution resumes at after each call, as a guest call
        // would set it.
        ctx->SetU64(31, 4367260);
        // The word at frame offset 0 carries the offset-176 area address to sub_00438B00.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(17));
        sub_00438B00(ctx, ram);
        // The second call takes the original registers 4 and 5, the list header and the offset-176
        // area, from values parked in registers 16–19 before the first call.
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 4367280);
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00429B98(ctx, ram);
        // Restores registers 16–21 and 31 from the offsets used at entry, then pops the frame and
        // returns through OnReturn with the restored register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetS32(29, ctx->GetS32(29) + 320);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
