/*
 * Scales two float pairs, one read through argument register 5 and one through register 6, into a
 * 160-byte stack frame, runs them through sub_00314D90 and sub_00316410, and writes the second
 * pair back, rescaled, to the register 6 address. Bit 2 of a halfword reached through the object
 * in register 4 chooses which calls run. Each nonzero call result copies eight bytes from the
 * frame base over the second pair before the next step. Registers 16 to 20, register 31 and F20
 * are saved on entry and restored before RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00108BC8(CpuContext* ctx, byte* ram)
    {
      // When RuntimeDispatcher.CheckEntry returns true, the whole body is skipped, frame setup
      // included, so nothing here touches registers or memory.
      if (RuntimeDispatcher.CheckEntry(0x0010_8BC8u, ctx, ram)) return;
        // Opens a 160-byte frame; every stack offset used below, from 0 to 144, lies inside it,
        // and the matching +160 at the end must stay in step with this.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -160));
        // Moves a fixed bit pattern through register 1 into F0 as raw bits, not as a converted
        // integer; it scales all four input floats.
        ctx->SetS32(1, 1031798784);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        Ps2Memory.Write128(ctx, ram,unchecked((ctx->GetU32(29) + 112u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram,unchecked((ctx->GetU32(29) + 96u)), ctx->GetVec(18));
        // Register 17 keeps the object pointer from register 4 and register 18 keeps the register
        // 6 pair address across the calls; adding register 0, which reads as zero, is a plain
        // move.
        ctx->SetU64(17, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram,unchecked((ctx->GetU32(29) + 128u)), ctx->GetVec(16));
        ctx->SetU64(18, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram,unchecked((ctx->GetU32(29) + 80u)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram,unchecked((ctx->GetU32(29) + 64u)), ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram,unchecked((ctx->GetU32(29) + 48u)), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram,unchecked((ctx->GetU32(29) + 144u)), ctx->GetFpuBits(20));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(5)))));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(5) + 4u))));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(18) + 4u))));
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(18)))));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(17) + 144u))));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        // The first pair is stored with its halves swapped (offset 0 to sp+20, offset 4 to sp+16),
        // and so is the second (offset 4 to sp+32, offset 0 to sp+36).
        Ps2Memory.Write32(ctx, ram,unchecked((ctx->GetU32(29) + 20u)), ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram,unchecked((ctx->GetU32(29) + 16u)), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram,unchecked((ctx->GetU32(29) + 32u)), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram,unchecked((ctx->GetU32(29) + 36u)), ctx->GetFpuBits(1));
        // Flag chain: the word at object+144 points to a record whose sign-extended halfword at
        // +1376 decides whether any flag is read; zero gives register 16 = 0.
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(3) + 1376u))));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetU64(16, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            } else {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(3) + 1424u))));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(3) + 192u))));
        // Keeps bit 2 of the halfword at +192: for 0x0006, 6 >> 2 = 1 and 1 & 1 = 1, so register
        // 16 = 1; for 0x0003 it is 0.
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 2));
        ctx->SetU64(16, (ctx->GetU64(2) & 1ul));
        }
        // F20 comes from a fixed table address (register 2 plus 30964) and is passed as F12 to
        // every later call.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(17) + 148u))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(2) + 30964u))));
        // First sub_00314D90 call: register 4 = first pair, register 5 = second pair, register 6 =
        // 1, register 7 = flag, register 8 = 1, register 9 = sp as an eight-byte output slot,
        // register 10 = word at object+148 plus 1116. Registers 20 and 19 keep both pair pointers
        // for later calls.
        ctx->SetS32(4, unchecked((ctx->GetS32(29) + 16)));
        ctx->SetS32(5, unchecked((ctx->GetS32(29) + 32)));
        ctx->SetU64(20, unchecked((ctx->GetU64(4) + ctx->GetU64(0))));
        ctx->SetU64(19, unchecked((ctx->GetU64(5) + ctx->GetU64(0))));
        ctx->SetS32(10, unchecked((ctx->GetS32(10) + 1116)));
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetS32(6, 1);
        ctx->SetU64(7, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
        ctx->SetS32(8, 1);
        // Register 31 gets a different constant before each call; the reload near the end
        // overwrites it before OnReturn reads it.
        ctx->SetU64(31, 1084544ul);
        ctx->SetU64(9, unchecked((ctx->GetU64(29) + ctx->GetU64(0))));
        RecompiledFunctions.sub_00314D90(ctx, ram);
        // A nonzero result brings a second call with register 6 = 0, after the eight bytes at
        // sp..sp+7 replace the second pair.
        bool firstFound = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
        if (firstFound) {
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(17) + 148u))));
        ctx->SetU64(5, unchecked((ctx->GetU64(19) + ctx->GetU64(0))));
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetS32(10, unchecked((ctx->GetS32(10) + 1116)));
        ctx->SetU64(6, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetU64(7, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
        ctx->SetS32(8, 1);
        // Each left/right load and store pair moves one doubleword: offsets +7 and +0 span bytes 0
        // to 7, so sp[0..3] goes to sp+32 and sp[4..7] to sp+36.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((ctx->GetU32(29) + 7u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((ctx->GetU32(29) + 0u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((ctx->GetU32(29) + 39u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, 1084604ul);
        ctx->SetU64(9, unchecked((ctx->GetU64(29) + ctx->GetU64(0))));
        RecompiledFunctions.sub_00314D90(ctx, ram);
        // Only a nonzero second result copies the new output again; zero keeps the earlier copy.
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((ctx->GetU32(29) + 7u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((ctx->GetU32(29) + 0u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((ctx->GetU32(29) + 39u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((ctx->GetU32(29) + 32u)));
        }
        }
        // The flag is re-read from memory into register 2 by the same chain, so it reflects the
        // object as it stands after the calls.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(17) + 144u))));
        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(3) + 1376u))));
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetU64(2, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
            } else {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(3) + 1424u))));
        ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, unchecked((ctx->GetU32(3) + 192u))));
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 2));
        ctx->SetU64(2, (ctx->GetU64(2) & 1ul));
        }
        bool flagClear = ctx->GetU64(2) == ctx->GetU64(0);
        // F1 is reloaded from sp+36 because the copies may have replaced that word; with the flag
        // set, this value goes straight to the write-back.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(29) + 36u))));
        // With the flag clear, sub_00316410 runs with register 6 = 1 and register 7 = sp; a
        // nonzero result leads to sub_00314D90 and then a second sub_00316410 call with register 6
        // = 0.
        if (flagClear) {
        ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
        ctx->SetU64(5, unchecked((ctx->GetU64(19) + ctx->GetU64(0))));
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetS32(6, 1);
        ctx->SetU64(31, 1084692ul);
        ctx->SetU64(7, unchecked((ctx->GetU64(29) + ctx->GetU64(0))));
        RecompiledFunctions.sub_00316410(ctx, ram);
        ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(17) + 148u))));
        ctx->SetU64(7, unchecked((ctx->GetU64(16) + ctx->GetU64(0))));
        ctx->SetU64(5, unchecked((ctx->GetU64(19) + ctx->GetU64(0))));
        ctx->SetS32(10, unchecked((ctx->GetS32(10) + 1116)));
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetU64(6, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetS32(8, 1);
        // This copy uses register 11 as scratch but moves the same eight bytes from sp to sp+32.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 11, unchecked((ctx->GetU32(29) + 7u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 11, unchecked((ctx->GetU32(29) + 0u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 11, unchecked((ctx->GetU32(29) + 39u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 11, unchecked((ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, 1084752ul);
        ctx->SetU64(9, unchecked((ctx->GetU64(29) + ctx->GetU64(0))));
        RecompiledFunctions.sub_00314D90(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
        ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
            } else {
        // Register 4 is scratch for this copy, so both branches reset it to the first pair's
        // pointer before the next call.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, unchecked((ctx->GetU32(29) + 7u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, unchecked((ctx->GetU32(29) + 0u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked((ctx->GetU32(29) + 39u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, unchecked((ctx->GetU32(29) + 32u)));
        ctx->SetU64(4, unchecked((ctx->GetU64(20) + ctx->GetU64(0))));
        }
        ctx->SetU64(5, unchecked((ctx->GetU64(19) + ctx->GetU64(0))));
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetU64(6, unchecked((ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetU64(31, 1084800ul);
        ctx->SetU64(7, unchecked((ctx->GetU64(29) + ctx->GetU64(0))));
        RecompiledFunctions.sub_00316410(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0)) {
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, unchecked((ctx->GetU32(29) + 7u)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, unchecked((ctx->GetU32(29) + 0u)));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, unchecked((ctx->GetU32(29) + 39u)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, unchecked((ctx->GetU32(29) + 32u)));
        }
        }
        // Reloads sp+36 after this path's copies so the write-back sees the latest value.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(29) + 36u))));
        }
        // F2 from sp+32 goes back to offset 4 and F1 from sp+36 to offset 0, which undoes the swap
        // made on entry.
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(29) + 32u))));
        // A second fixed bit pattern in F0 rescales both outputs before they are stored.
        ctx->SetS32(1, 1098907648);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 128u))));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 112u))));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 80u))));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 64u))));
        Ps2Memory.Write32(ctx, ram,unchecked((ctx->GetU32(18))), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram,unchecked((ctx->GetU32(18) + 4u)), ctx->GetFpuBits(2));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked((ctx->GetU32(29) + 96u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked((ctx->GetU32(29) + 48u))));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked((ctx->GetU32(29) + 144u))));
        // Closes the frame by the same 160 bytes opened on entry, after every saved value has been
        // read back.
        ctx->SetS32(29, unchecked((ctx->GetS32(29) + 160)));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
