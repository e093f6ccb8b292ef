/*
 * Drives a fixed sequence of helper calls on the object at offset 336 of the structure whose
 * address arrives in register 4, and feeds them pointers, integers and floats read from that
 * structure. The helpers are sub_0027DA00, sub_0027DB58, sub_0027DCC8, sub_0027DFB0, sub_0027DE40
 * and sub_0027E2C0. Float values first go through sub_003582F0, which takes F12 and returns in
 * register 2 the value passed on as register 5. Three-entry loops walk a word table at
 * (74<<16)-26656 and mark entries using a count at offset 168 and an index at offset 180. A final
 * pass compares fresh per-entry flags with words kept at offset 364 and repeats calls only for
 * entries that changed. Registers 16-23, F20-F23 and the return address live in a 192-byte stack
 * frame and are restored before returning.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled from 0x0029D9C8</summary>
    public static unsafe void sub_0029D9C8(CpuContext* ctx, byte* ram)
    {
        // If the dispatcher's entry check reports true, the method returns before building its
        // frame, so no register or memory word is changed.
        if (RuntimeDispatcher.CheckEntry(0x0029D9C8U, ctx, ram)) return;
        // Reserves 192 bytes of stack. The frame holds three flag words at offsets 0-8, the return
        // address at 16, registers 16-23 at 32-144 and F20-F23 at 160-184, all restored at the
        // end.
        ctx->SetS32(29, (int)(uint)((long)ctx->GetS32(29) + -192));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(16));
        // Register 4 carries the structure address. Adding register 0, which is always zero on
        // this processor, is a plain copy, and every move below uses this idiom. Register 17 keeps
        // this base for all later offset reads.
        ctx->SetU64(17, ctx->GetU64(4) + (ctx->GetU64(0)));
        // Registers 16, 18 and 19 all end up holding base+336, the object each helper call
        // receives in register 4. Register 16 is later reused as a loop pointer, so 18 and 19 keep
        // the value.
        ctx->SetS32(16, (int)(uint)((long)ctx->GetS32(17) + 336));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112U), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(19));
        ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(16) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetVec(21));
        // Register 20 starts at zero and is the index of the first three-entry loop.
        ctx->SetU64(20, ctx->GetU64(0) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(22));
        ctx->SetU64(18, ctx->GetU64(19) + (ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(23));
        // The return address must be saved because every call below overwrites register 31 with
        // the address just after its own call site.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 184U, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168U, ctx->GetFpuBits(21));
        ctx->SetU64(31, 0x0029DA1CUL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetFpuBits(20));
        sub_0027D850(ctx, ram);
        // Register 5 is built as 77<<16 plus a negative low offset. The same high half with
        // different offsets yields each pointer handed to sub_0027DA00 and sub_0027E2C0.
        ctx->SetS32(5, (int)(77 << 16));
        ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0029DA2CUL);
        ctx->SetS32(5, (int)(uint)((long)ctx->GetS32(5) + -22176));
        sub_0027DA00(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0029DA38UL);
        ctx->SetS32(5, (int)140);
        sub_0027DB58(ctx, ram);
        // Computes 224 - (w + 40)/2 with a logical shift, where w is the word at base+224. For w =
        // 80 this gives 224 - 60 = 164, which is passed to sub_0027DCC8.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224U));
        ctx->SetS32(2, (int)(28 * 8));
        ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)));
        ctx->SetS32(5, ctx->GetS32(5) + 40);
        ctx->SetS32(5, (int)((uint)ctx->GetS32(5) >> 1));
        ctx->SetU64(31, 0x0029DA54UL);
        ctx->SetS32(5, (int)(ctx->GetS32(2) - ctx->GetS32(5)));
        sub_0027DCC8(ctx, ram);
        ctx->SetS32(2, (int)(74 << 16));
        // The table base holds at least three words, and each loop below steps four bytes per
        // entry.
        ctx->SetS32(16, ctx->GetS32(2) + -26656);
        do
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(31, 0x0029DA6CUL);
            ctx->SetU64(4, ctx->GetU64(19) + (ctx->GetU64(0)));
            sub_0027DA00(ctx, ram);
            // The word at base+168 acts as a signed count: entries whose index is below it get 1
            // from sub_00276758, the rest get 0. With a count of 2, entries 0 and 1 get 1 and
            // entry 2 gets 0, and a count of zero or less gives 0 to all three.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168U));
            ctx->SetU64(2, (ulong)((long)ctx->GetS64(20) < (long)ctx->GetS64(2) ? 1 : 0));
            if (!(ctx->GetU64(2) == (ctx->GetU64(0))))
            {
                ctx->SetU64(4, ctx->GetU64(19) + (ctx->GetU64(0)));
                ctx->SetU64(31, 0x0029DA84UL);
                ctx->SetS32(5, (int)1);
                sub_00276758(ctx, ram);
            }
            else
            {
                ctx->SetU64(4, ctx->GetU64(19) + (ctx->GetU64(0)));
                ctx->SetU64(31, 0x0029DA94UL);
                ctx->SetU64(5, (ctx->GetU64(0)) + (ctx->GetU64(0)));
                sub_00276758(ctx, ram);
            }
            // The loop always runs exactly three times, for indices 0, 1 and 2, whatever the
            // count.
            ctx->SetS32(20, ctx->GetS32(20) + 1);
            ctx->SetU64(2, (ulong)((long)ctx->GetS64(20) < (long)3 ? 1 : 0));
            ctx->SetS32(16, (int)(uint)((long)ctx->GetS32(16) + 4));
        } while (!(ctx->GetU64(2) == (ctx->GetU64(0))));
        // Forms v = 224 - (w >> 1) from the same word at base+224 and converts it to float as an
        // unsigned value. If v reads as negative, it is halved keeping its low bit, converted and
        // doubled, so a large unsigned value does not turn negative.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224U));
        ctx->SetS32(3, (int)(28 * 8));
        ctx->SetS32(2, (int)((uint)ctx->GetS32(2) >> 1));
        ctx->SetS32(2, (int)(ctx->GetS32(3) - ctx->GetS32(2)));
        ctx->SetS32(3, (int)((uint)ctx->GetS32(2) >> 1));
        // For w = 100, v = 174 and the direct branch sets F12 to 174.0.
        if (!((long)ctx->GetS64(2) < 0L))
        {
            ctx->SetFpuBits(12, ctx->GetU32(2));
            ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetFpuBits(12, ctx->GetU32(2));
            ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[12]);
        }
        // 0x41400000 is the IEEE single-precision pattern for 12.0, so F21 becomes v + 12.0. F21
        // must survive the many calls below, which is why the prologue saved it.
        ctx->SetS32(1, (int)(0x4140 << 16));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(5, (int)(77 << 16));
        ctx->SetS32(5, (int)(uint)((long)ctx->GetS32(5) + -22152));
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0029DB04UL);
        ctx->F[21] = Ps2Float.Add(ctx->F[12], ctx->F[0]);
        sub_0027DA00(ctx, ram);
        ctx->SetU64(31, 0x0029DB0CUL);
        // The float at base+268 goes through sub_003582F0, and 32 is added to its register 2
        // result before sub_0027DB58.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 268U));
        sub_003582F0(ctx, ram);
        ctx->SetS32(5, (int)(uint)((long)ctx->GetS32(2) + 32));
        ctx->SetU64(31, 0x0029DB18UL);
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        sub_0027DB58(ctx, ram);
        ctx->SetU64(31, 0x0029DB20UL);
        // F21 (v + 12.0) is passed through the same conversion to sub_0027DCC8.
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0029DB2CUL);
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        sub_0027DCC8(ctx, ram);
        ctx->SetU64(31, 0x0029DB34UL);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236U));
        sub_003582F0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0029DB40UL);
        ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        sub_0027DFB0(ctx, ram);
        ctx->SetU64(31, 0x0029DB48UL);
        ctx->SetS32(4, (int)(uint)((long)ctx->GetS32(17) + 288));
        // sub_00261F98 receives base+288, and its result in register 2 decides the value stored at
        // base+272.
        sub_00261F98(ctx, ram);
        // A zero result stores F21 unchanged. Otherwise the stored value is F21 plus the float at
        // base+240 plus 4.0 (0x40800000), so with F21 = 174.0 and 10.0 at base+240 it stores
        // 188.0.
        if (ctx->GetU64(2) == (ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 272U, ctx->GetFpuBits(21));
        }
        else
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 240U));
            ctx->SetS32(1, (int)(0x4080 << 16));
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->F[0] = Ps2Float.Add(ctx->F[21], ctx->F[0]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 272U, ctx->GetFpuBits(0));
        }
        ctx->SetS32(5, (int)(77 << 16));
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        // F20 = 0.5 (0x3F000000) and F23 = 8.0 (0x41000000) are used as constants in the float
        // arithmetic that follows.
        ctx->SetS32(1, (int)(0x3F00 << 16));
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->SetU64(31, 0x0029DB80UL);
        ctx->SetS32(5, (int)(uint)((long)ctx->GetS32(5) + -22136));
        sub_0027DA00(ctx, ram);
        ctx->SetS32(1, (int)(0x4100 << 16));
        ctx->SetFpuBits(23, ctx->GetU32(1));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 260U));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 268U));
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
        // F22 takes the bits of register 0, so it holds +0.0 and serves as the zero in the later
        // less-than tests.
        ctx->SetFpuBits(22, ctx->GetU32(0));
        ctx->SetU64(31, 0x0029DBA0UL);
        // Passes the float at base+268 plus half the float at base+260; with 20.0 and 50.0 this is
        // 45.0.
        ctx->F[12] = Ps2Float.Add(ctx->F[0], ctx->F[12]);
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0029DBACUL);
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        sub_0027DB58(ctx, ram);
        // The second value follows the same pattern: the float at base+272 plus half the float at
        // base+264.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 264U));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 272U));
        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
        ctx->SetU64(31, 0x0029DBC0UL);
        ctx->F[12] = Ps2Float.Add(ctx->F[0], ctx->F[12]);
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0029DBCCUL);
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        sub_0027DCC8(ctx, ram);
        ctx->SetU64(31, 0x0029DBD4UL);
        // The unscaled floats at base+260 and base+264 then go to sub_0027DFB0 and sub_0027DE40.
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 260U));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0029DBE0UL);
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        sub_0027DFB0(ctx, ram);
        ctx->SetU64(31, 0x0029DBE8UL);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 264U));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0029DBF4UL);
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        sub_0027DE40(ctx, ram);
        ctx->SetS32(5, (int)(77 << 16));
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0029DC04UL);
        ctx->SetS32(5, (int)(uint)((long)ctx->GetS32(5) + -22664));
        sub_0027DA00(ctx, ram);
        // Next group: the float at base+268 minus 4.0 goes to sub_0027DB58, and F21 + 8.0 (F23)
        // goes to sub_0027DCC8.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 268U));
        ctx->SetS32(1, (int)(0x4080 << 16));
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(31, 0x0029DC18UL);
        ctx->F[12] = Ps2Float.Sub(ctx->F[0], ctx->F[12]);
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0029DC24UL);
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        sub_0027DB58(ctx, ram);
        ctx->SetU64(31, 0x0029DC2CUL);
        ctx->F[12] = Ps2Float.Add(ctx->F[21], ctx->F[23]);
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0029DC38UL);
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        sub_0027DCC8(ctx, ram);
        ctx->SetS32(5, (int)(77 << 16));
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0029DC48UL);
        ctx->SetS32(5, (int)(uint)((long)ctx->GetS32(5) + -22648));
        sub_0027DA00(ctx, ram);
        ctx->SetU64(31, 0x0029DC50UL);
        // Third group: the float at base+268 unchanged, and F21 + 16.0 (0x41800000).
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 268U));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0029DC5CUL);
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        sub_0027DB58(ctx, ram);
        ctx->SetS32(1, (int)(0x4180 << 16));
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(31, 0x0029DC6CUL);
        ctx->F[12] = Ps2Float.Add(ctx->F[21], ctx->F[12]);
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0029DC78UL);
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        sub_0027DCC8(ctx, ram);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 260U));
        // The block below runs only when the float at base+260 is strictly greater than zero, so
        // zero, negatives and NaN skip it. Register 4 is set before the test because the block's
        // first call needs it.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[0]);
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        if (ctx->Cop1Condition)
        {
            // Stores base+272 plus base+400 into base+420. This write must stay ahead of the read
            // of base+420 that feeds sub_0027DCC8.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 400U));
            ctx->SetS32(5, (int)(77 << 16));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 272U));
            ctx->SetS32(5, (int)(uint)((long)ctx->GetS32(5) + -22120));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->SetU64(31, 0x0029DCA8UL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17)) + 420U, ctx->GetFpuBits(0));
            sub_0027DA00(ctx, ram);
            ctx->SetU64(31, 0x0029DCB0UL);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 416U));
            sub_003582F0(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
            ctx->SetU64(31, 0x0029DCBCUL);
            ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
            sub_0027DB58(ctx, ram);
            ctx->SetU64(31, 0x0029DCC4UL);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 420U));
            sub_003582F0(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
            ctx->SetU64(31, 0x0029DCD0UL);
            ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
            sub_0027DCC8(ctx, ram);
            ctx->SetU64(31, 0x0029DCD8UL);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 408U));
            sub_003582F0(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
            ctx->SetU64(31, 0x0029DCE4UL);
            ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
            sub_0027DFB0(ctx, ram);
        }
        ctx->SetS32(5, (int)(77 << 16));
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0029DCF4UL);
        ctx->SetS32(5, (int)(uint)((long)ctx->GetS32(5) + -22104));
        sub_0027DA00(ctx, ram);
        // The same positive test on base+260 picks the value: base+268 + base+260 + 8.0 when it
        // holds, otherwise base+268 alone.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 260U));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[0]);
        if (ctx->Cop1Condition)
        {
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17)) + 268U));
            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[0]);
            ctx->SetU64(31, 0x0029DD18UL);
            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[23]);
            sub_003582F0(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
            ctx->SetU64(31, 0x0029DD24UL);
            ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
            sub_0027DB58(ctx, ram);
        }
        else
        {
            ctx->SetU64(31, 0x0029DD34UL);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 268U));
            sub_003582F0(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
            ctx->SetU64(31, 0x0029DD40UL);
            ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
            sub_0027DB58(ctx, ram);
        }
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 272U));
        ctx->SetU64(31, 0x0029DD4CUL);
        // Register 22 gets base+364, the start of the three stored words compared in the final
        // loop. It is set again inside the count branch, so both paths leave it holding that
        // address.
        ctx->SetS32(22, (int)(uint)((long)ctx->GetS32(17) + 364));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0029DD58UL);
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        sub_0027DCC8(ctx, ram);
        ctx->SetU64(31, 0x0029DD60UL);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 252U));
        sub_003582F0(ctx, ram);
        ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
        ctx->SetU64(31, 0x0029DD6CUL);
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        sub_0027DFB0(ctx, ram);
        // Everything up to the shared tail runs only when the count at base+168 is positive.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168U));
        if ((long)ctx->GetS64(2) > 0L)
        {
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 264U));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 256U));
            // Picks the larger of the floats at base+256 and base+264, taking 256 when they are
            // equal or unordered. It adds the float at base+272 and then 16.0 into F20, so 5.0,
            // 9.0 and 100.0 give F20 = 125.0.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[3]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 272U));
            if (ctx->Cop1Condition)
            {
                ctx->SetS32(1, (int)(0x4180 << 16));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            }
            else
            {
                ctx->SetS32(1, (int)(0x4180 << 16));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            }
            ctx->F[20] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->SetS32(5, (int)(77 << 16));
            ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
            ctx->SetS32(5, (int)(uint)((long)ctx->GetS32(5) + -22088));
            ctx->SetU64(31, 0x0029DDC4UL);
            // Register 16 is reset to zero and becomes the index of the marking loop.
            ctx->SetU64(16, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            sub_0027DA00(ctx, ram);
            ctx->SetS32(22, (int)(uint)((long)ctx->GetS32(17) + 364));
            // F12 becomes the float at base+244 minus 160.0 minus 32.0 plus 28.0, applied in that
            // order. With 300.0 this gives 136.0.
            ctx->SetS32(1, (int)(0x4320 << 16));
            ctx->SetFpuBits(1, ctx->GetU32(1));
            // Registers 21 and 20 both hold 77<<16, so the loop can form its two alternative
            // pointers from different offsets.
            ctx->SetS32(21, (int)(77 << 16));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 244U));
            ctx->SetS32(20, (int)(77 << 16));
            ctx->SetS32(1, (int)(0x4200 << 16));
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[1]);
            ctx->SetS32(1, (int)(0x41E0 << 16));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[2]);
            ctx->SetU64(31, 0x0029DDFCUL);
            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[0]);
            sub_003582F0(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
            ctx->SetU64(31, 0x0029DE08UL);
            ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
            sub_0027DB58(ctx, ram);
            ctx->SetU64(31, 0x0029DE10UL);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_003582F0(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
            ctx->SetU64(31, 0x0029DE1CUL);
            ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
            sub_0027DCC8(ctx, ram);
            ctx->SetS32(2, (int)(74 << 16));
            ctx->SetS32(19, ctx->GetS32(2) + -26656);
            do
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetU64(31, 0x0029DE34UL);
                ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
                sub_0027DA00(ctx, ram);
                // An entry is marked when its index equals the word at base+180 and is also below
                // the count at base+168, so at most one entry qualifies. With index word 1 and
                // count 2, entry 1 is marked; with index word 2 and count 2, none is.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180U));
                bool highlighted = false;
                if (ctx->GetU64(2) == (ctx->GetU64(16)))
                {
                    ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168U));
                    ctx->SetU64(2, (ulong)((long)ctx->GetS64(16) < (long)ctx->GetS64(2) ? 1 : 0));
                    highlighted = ctx->GetU64(2) != (ctx->GetU64(0));
                }
                else
                {
                    ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
                }
                // A marked entry passes the pointer at offset -22400 to sub_0027E2C0, and the
                // others pass the one at -22392.
                if (highlighted)
                {
                    ctx->SetU64(31, 0x0029DE58UL);
                    ctx->SetS32(5, (int)(uint)((long)ctx->GetS32(21) + -22400));
                    sub_0027E2C0(ctx, ram);
                }
                else
                {
                    ctx->SetU64(31, 0x0029DE68UL);
                    ctx->SetS32(5, (int)(uint)((long)ctx->GetS32(20) + -22392));
                    sub_0027E2C0(ctx, ram);
                }
                ctx->SetS32(16, (int)(uint)((long)ctx->GetS32(16) + 1));
                ctx->SetU64(2, (ulong)((long)ctx->GetS64(16) < (long)3 ? 1 : 0));
                ctx->SetS32(19, (int)(uint)((long)ctx->GetS32(19) + 4));
            } while (!(ctx->GetU64(2) == (ctx->GetU64(0))));
            // The count is reread, and the second table pass runs only if it is still positive.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168U));
            ctx->SetU64(19, (ctx->GetU64(0)) + (ctx->GetU64(0)));
            if ((long)ctx->GetS64(2) > 0L)
            {
                ctx->SetS32(2, (int)(74 << 16));
                ctx->SetU64(16, (ctx->GetU64(18)) + (ctx->GetU64(0)));
                ctx->SetS32(20, ctx->GetS32(2) + -26656);
                // 41<<2 is 164, the value from which each converted float is subtracted.
                ctx->SetS32(21, (int)(41 << 2));
                // The first table word is read before the loop. Later words are read at the bottom
                // after register 20 has advanced, so each read fetches the next entry.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                while (true)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)));
                    ctx->SetS32(19, ctx->GetS32(19) + 1);
                    ctx->SetU64(31, 0x0029DEA8UL);
                    ctx->SetS32(20, ctx->GetS32(20) + 4);
                    sub_0027DA00(ctx, ram);
                    ctx->SetU64(31, 0x0029DEB0UL);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232U));
                    sub_003582F0(ctx, ram);
                    ctx->SetU64(5, (ctx->GetU64(2)) + (ctx->GetU64(0)));
                    ctx->SetU64(31, 0x0029DEBCUL);
                    ctx->SetU64(4, ctx->GetU64(16) + (ctx->GetU64(0)));
                    sub_0027DFB0(ctx, ram);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 232U));
                    ctx->SetU64(4, (ctx->GetU64(16)) + (ctx->GetU64(0)));
                    // The float at base+232 is converted to an integer by CvtWS, then halved
                    // rounding toward zero by adding its sign bit before the arithmetic shift. 25
                    // gives 12 and -25 gives -12, and register 5 becomes 164 minus that, for
                    // example 152.
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(5, (int)ctx->GetFpuBits(1));
                    ctx->SetS32(2, (int)((uint)ctx->GetS32(5) >> 31));
                    ctx->SetS32(5, (int)(uint)((long)ctx->GetS32(5) + ctx->GetS32(2)));
                    ctx->SetS32(5, ctx->GetS32(5) >> 1);
                    ctx->SetU64(31, 0x0029DEE0UL);
                    ctx->SetS32(5, (int)(ctx->GetS32(21) - ctx->GetS32(5)));
                    sub_0027DB58(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 168U));
                    // The loop stops once the counter reaches the count at base+168, which is
                    // reread on every pass; with a count of 2 it handles entries 0 and 1.
                    ctx->SetU64(2, (ulong)((long)ctx->GetS64(19) < (long)ctx->GetS64(2) ? 1 : 0));
                    if (ctx->GetU64(2) == (ctx->GetU64(0)))
                    {
                        break;
                    }
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                }
            }
        }
        ctx->SetU64(31, 0x0029DEF8UL);
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        // sub_0027D910 and then sub_0027D850 are called on base+336; the second call repeats the
        // one made at the start.
        sub_0027D910(ctx, ram);
        ctx->SetU64(31, 0x0029DF00UL);
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        sub_0027D850(ctx, ram);
        // Writes three words at sp+0, sp+4 and sp+8: 1 where the index equals the word at base+180
        // and 0 elsewhere, using xor plus an unsigned less-than-one test as an equality check.
        // Unlike the marking loop, the count is not consulted, so 1 at base+180 gives 0, 1, 0, and
        // a value outside 0-2 gives all zeros.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180U));
        ctx->SetU64(6, (ctx->GetU64(0)) + (ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(29)) + (ctx->GetU64(0)));
        do
        {
            ctx->SetU64(2, (ctx->GetU64(4)) ^ (ctx->GetU64(6)));
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 1UL ? 1 : 0));
            ctx->SetS32(6, ctx->GetS32(6) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            ctx->SetU64(3, (ulong)((long)ctx->GetS64(6) < (long)3 ? 1 : 0));
            ctx->SetS32(5, (int)(uint)((long)ctx->GetS32(5) + 4));
        } while (!(ctx->GetU64(3) == (ctx->GetU64(0))));
        // Register 17 now points at base+364 and register 16 at the stack flags. Register 19
        // counts 2, 1, 0, so the loop runs three times and stops when it drops below zero.
        ctx->SetS32(2, (int)(74 << 16));
        ctx->SetU64(17, (ctx->GetU64(22)) + (ctx->GetU64(0)));
        ctx->SetS32(20, ctx->GetS32(2) + -26656);
        ctx->SetU64(21, (ctx->GetU64(18)) + (ctx->GetU64(0)));
        ctx->SetS32(23, (int)(77 << 16));
        ctx->SetS32(22, (int)(77 << 16));
        ctx->SetU64(16, (ctx->GetU64(29)) + (ctx->GetU64(0)));
        ctx->SetS32(19, 2);
        do
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            // Only entries whose stored word differs from the new flag are touched. The flag
            // overwrites the word at base+364+4i, and the entry is redone through sub_0027DA00 and
            // sub_0027E2C0, while unchanged entries cause no calls.
            if (ctx->GetU64(2) != (ctx->GetU64(3)))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                ctx->SetU64(4, ctx->GetU64(21) + (ctx->GetU64(0)));
                ctx->SetU64(31, 0x0029DF70UL);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                sub_0027DA00(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                // Offset -22400 is chosen for a nonzero flag and -22392 for zero, the same pair
                // the marking loop uses.
                ctx->SetS32(5, (int)(uint)((long)ctx->GetS32(23) + -22400));
                if (ctx->GetU64(2) == (ctx->GetU64(0)))
                {
                    ctx->SetS32(5, (int)(uint)((long)ctx->GetS32(22) + -22392));
                }
                ctx->SetU64(31, 0x0029DF88UL);
                ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
                sub_0027E2C0(ctx, ram);
            }
            ctx->SetS32(20, (int)(uint)((long)ctx->GetS32(20) + 4));
            ctx->SetS32(16, (int)(uint)((long)ctx->GetS32(16) + 4));
            ctx->SetS32(19, (int)(uint)((long)ctx->GetS32(19) + -1));
            ctx->SetS32(17, (int)(uint)((long)ctx->GetS32(17) + 4));
        } while ((long)ctx->GetS64(19) >= 0L);
        ctx->SetU64(31, 0x0029DFA4UL);
        ctx->SetU64(4, ctx->GetU64(18) + (ctx->GetU64(0)));
        sub_0027D910(ctx, ram);
        // Restores registers 16-23, the return address and F20-F23 from the frame and then
        // releases the 192 bytes, so the caller sees these registers as they were on entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80U));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 184U));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176U));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168U));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160U));
        ctx->SetS32(29, (int)(uint)((long)ctx->GetS32(29) + 192));
        // Control returns through the dispatcher to the address just restored into register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
