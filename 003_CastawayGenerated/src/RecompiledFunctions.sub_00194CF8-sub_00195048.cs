/*
 * Six routines that work on a shared CpuContext register file and a byte array of emulated memory.
 * Each takes its arguments from registers 4 to 10, returns its result in register 2, begins with
 * RuntimeDispatcher.CheckEntry on its own address and ends with OnReturn on register 31. The
 * routines that need stack space move register 29 down to make a frame, save the registers they
 * reuse there, and restore them at the same offsets before returning. Two of them find call
 * targets through tables reached from an object, then walk a linked list and call a helper for
 * each node. The others fill a block of five 32-byte records and fixed fields, choose a best slot
 * by a float field, or keep a fixed-size list of indices sorted by a computed float key.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function sub_00194CF8 at 0x00194CF8
    public static unsafe void sub_00194CF8(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this function's own address (1658104 is 0x00194CF8). When it returns
        // true the whole body is skipped, including the frame set-up.
        if (RuntimeDispatcher.CheckEntry(1658104, ctx, ram) == true) return;

        // The 80-byte frame holds registers 16 to 19 as 128-bit values at offsets 64 down to 16,
        // and register 31 at offset 0. The restore at the end reads the same offsets, so the two
        // must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // Incoming registers 4, 5 and 6 are copied into saved registers 16, 18 and 19 so they
        // survive the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        // The first word of the object points to a table. The signed 16-bit value at +224 is added
        // to the object pointer to form the first argument, and the word at +228 is the call
        // target.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 224));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228));
        var alt0 = ctx->GetU32(2);
        // Register 31 is set to an address inside this function so that the callee's OnReturn
        // comes back here. Each later call sets its own value the same way.
        ctx->SetU64(31, 1658160);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(alt0, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
        // The first call's result is kept in register 17 as an index for the lookup after the
        // second call.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // The second lookup reads its table from word +24 of the original pointer, but adds its
        // 16-bit adjustment to the pointer advanced by 4.
        ctx->SetS32(16, ctx->GetS32(16) + 4);
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        var alt1 = ctx->GetU32(2);
        ctx->SetU64(31, 1658188);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(alt1, ctx, ram);
        // The second result is a pointer whose word at +44 leads to an array base at +76. The
        // first result times 32 (a shift by 5) selects a 32-byte entry; for example, a result of 3
        // gives base + 96.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
        ctx->SetS32(17, (int)ctx->GetU32(17) << 5);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
        ctx->SetU64(31, 1658212);
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(17));
        // sub_00198CE8 gets register 18 as its argument. Register 16, which holds the selected
        // entry, is expected to survive the call because it is a saved register.
        sub_00198CE8(ctx, ram);
        // Word +20 of the selected entry heads a list, and a zero head skips the loop.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            // For each node, the word at +28 goes to sub_0040BFB8 as the first argument, along
            // with the unchanged saved copies of incoming registers 6 and 5. The walk then follows
            // the link at +16 and stops at the first zero link.
            while (true)
            {
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 1658244);
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                sub_0040BFB8(ctx, ram);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            }
        }
        // The restore reads the same offsets as the save, then releases the 80-byte frame before
        // returning through register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function sub_00194DB0 at 0x00194DB0
    public static unsafe void sub_00194DB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1658288, ctx, ram) == true) return;

        // This works like sub_00194CF8 but uses a 112-byte frame that also saves registers 20 and
        // 21. Those two are needed to keep the incoming registers 5, 6, 7 and 8 alive across the
        // calls.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 224));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 228));
        var alt0 = ctx->GetU32(2);
        ctx->SetU64(31, 1658360);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(alt0, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(16, ctx->GetS32(16) + 4);
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60));
        var alt1 = ctx->GetU32(2);
        ctx->SetU64(31, 1658388);
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(alt1, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44));
        ctx->SetS32(17, (int)ctx->GetU32(17) << 5);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
        ctx->SetU64(31, 1658412);
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(17));
        sub_00198CE8(ctx, ram);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
        if (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            while (true)
            {
                // The arguments to sub_0040C070 are reordered: the node's +28 word first, then the
                // incoming registers 7, 5, 6 and 8, in that order. They come from saved copies, so
                // every iteration sees the same values.
                ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 1658452);
                ctx->SetU64(8, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0040C070(ctx, ram);
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function sub_00194E88 at 0x00194E88
    public static unsafe void sub_00194E88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1658504, ctx, ram) == true) return;

        // This is a leaf routine with no frame. It stores 4 into the word at register 5 whatever
        // the test says, and the zero test on word +176 only chooses the value returned in
        // register 2.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 176));
        ctx->SetS32(2, 4);
        bool isSet = ctx->GetU64(3) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        if (isSet == false)
        {
            // A zero word at +176 gives 4915200 + 6784 = 4921984.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(2, ctx->GetS32(2) + 6784);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // A nonzero word gives 4915200 + 6288 = 4921488.
        ctx->SetS32(2, 4915200);
        ctx->SetS32(2, ctx->GetS32(2) + 6288);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function sub_00194EB0 at 0x00194EB0
    public static unsafe void sub_00194EB0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1658544, ctx, ram) == true) return;

        // The 16-byte frame only preserves register 31 across the call. Registers 6 and 7 pass
        // through unchanged, and sub_00195F68's result in register 2 is returned as it is.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1658560);
        // The second argument becomes the first, so the incoming register 4 is dropped.
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00195F68(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function sub_00194ED0 at 0x00194ED0
    public static unsafe void sub_00194ED0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1658576, ctx, ram) == true) return;

        // Registers 16 to 18 and 31 are saved. Register 17 keeps the base pointer for the field
        // writes after the loop.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(18, 3);
        ctx->SetU64(31, 1658612);
        ctx->SetS32(16, ctx->GetS32(17) + 32);
        // The first call gets the base itself, because register 4 still holds it.
        sub_00195540(ctx, ram);
        bool again;
        // The counter starts at 3, so the loop runs four times (the counter is 2, 1, 0 and -1
        // after each decrement) on base+32, +64, +96 and +128. With the first call, five
        // consecutive 32-byte blocks are passed to sub_00195540.
        do
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 1658628);
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            sub_00195540(ctx, ram);
            again = ctx->GetS64(18) >= 0;
            ctx->SetS32(16, ctx->GetS32(16) + 32);
        } while (again);
        // Words +160, +168 and +172 are cleared, and +176 and +180 are set to 256. sub_00195048
        // reads a count at +160, and sub_00194E88 tests +176 of the pointer it receives.
        ctx->SetS32(2, 256);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 160, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 176, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 172, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 168, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 180, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function sub_00194F48 at 0x00194F48
    public static unsafe void sub_00194F48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1658696, ctx, ram) == true) return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Records are processed for indices from register 6 up to, but not including, register 7.
        // If the start is not below the end, nothing runs.
        ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(7) ? (ulong)1 : (ulong)0);
        bool skip = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        if (skip == false)
        {
            // F5 is set to zero from register 0 for the zero-distance test.
            ctx->SetFpuBits(5, ctx->GetU32(0));
            // Record i lives at register 8 + i*32. The offset is recomputed at the end of the loop
            // for the next index.
            ctx->SetS32(2, (int)ctx->GetU32(6) << 5);
            bool more;
            do
            {
                // The point at register 5 is re-read on every pass. F0 and F1 become its two
                // floats minus the record's first two floats, and the scratch frame keeps copies
                // of both at offsets 0 and 4.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
                ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
                ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(0));
                ctx->F[2] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                // F2 becomes dx² + dy², the squared distance.
                ctx->F[2] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[2], ctx->F[5]);
                bool isZero = ctx->Cop1Condition;
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetFpuBits(1));
                // A squared distance of exactly zero is replaced by a fixed constant before it is
                // used as the divisor below.
                if (isZero == true)
                {
                    ctx->SetS32(1, 953221120);
                    ctx->SetU64(1, ctx->GetU64(1) | 46871);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                }
                // The float at record +12 is squared and divided by the squared distance to give
                // the key. For example, 2.0 at +12 with differences 3 and 4 gives 4/25 = 0.16.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
                ctx->SetU64(12, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                ctx->F[2] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
                // Register 9 points to a list of register 10 entries, 8 bytes each, with a 16-bit
                // index at +0 and a float key at +4, kept in descending key order. A count of zero
                // or less skips insertion.
                bool empty = ctx->GetS64(10) <= 0;
                ctx->SetS32(13, ctx->GetS32(6) + 1);
                if (empty == false)
                {
                    ctx->SetU64(11, ctx->GetU64(9) + ctx->GetU64(0));
                    bool again;
                    do
                    {
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4));
                        // The scan stops at the first entry whose key is strictly less than the
                        // new key, so equal keys stay ahead of the new one. If no entry is
                        // smaller, the record is not inserted.
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[2]);
                        bool less = ctx->Cop1Condition;
                        ctx->SetS32(4, ctx->GetS32(10) + -1);
                        if (less == true)
                        {
                            // Entries from the insertion slot up to the second-to-last each move
                            // one slot later. Each 8-byte entry is copied from the slot before it
                            // with unaligned doubleword load and store pairs, and the last entry
                            // is overwritten and lost.
                            ctx->SetU64(2, ctx->GetS64(12) < ctx->GetS64(4) ? (ulong)1 : (ulong)0);
                            bool noShift = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)ctx->GetU32(4) << 3);
                            if (noShift == false)
                            {
                                ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(9));
                                bool shift;
                                do
                                {
                                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + unchecked((uint)(-1)));
                                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + unchecked((uint)(-8)));
                                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7);
                                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3));
                                    ctx->SetS32(4, ctx->GetS32(4) + -1);
                                    ctx->SetU64(2, ctx->GetS64(12) < ctx->GetS64(4) ? (ulong)1 : (ulong)0);
                                    shift = ctx->GetU64(2) != ctx->GetU64(0);
                                    ctx->SetS32(3, ctx->GetS32(3) + -8);
                                } while (shift);
                            }
                            // The key and the record index, truncated to 16 bits, fill the freed
                            // slot. For example, keys 5, 3, 1 with a new key of 4 become 5, 4, 3.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 4, ctx->GetFpuBits(2));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(11), (ushort)ctx->GetU32(6));
                            break;
                        }
                        ctx->SetS32(12, ctx->GetS32(12) + 1);
                        ctx->SetU64(2, ctx->GetS64(12) < ctx->GetS64(10) ? (ulong)1 : (ulong)0);
                        again = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetS32(11, ctx->GetS32(11) + 8);
                    } while (again);
                }
                // Register 13 was set to i + 1 before the scan, and it supplies the next index.
                ctx->SetU64(6, ctx->GetU64(13) + ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(7) ? (ulong)1 : (ulong)0);
                more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, (int)ctx->GetU32(6) << 5);
            } while (more);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    // Function sub_00195048 at 0x00195048
    public static unsafe void sub_00195048(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1658952, ctx, ram) == true) return;

        // Register 2 returns the index of the slot whose float at +144 is largest and above a
        // fixed starting value. It returns -1 when the count at +160 is zero or negative, or when
        // no slot beats the starting value.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 160));
        ctx->SetS32(5, -1);
        ctx->SetS32(1, -1054867456);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        bool empty = ctx->GetS64(2) <= 0;
        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
        if (empty == false)
        {
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            // Slots are 32 bytes apart starting at +60, and each holds a pointer. Zero pointers
            // are skipped without changing the best index.
            ctx->SetS32(4, ctx->GetS32(4) + 60);
            bool again;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 144));
                    // The comparison is strict, so on a tie the earlier index stays. For example,
                    // if slot 1 holds 5.0, above both the starting value and slot 0's value, 1 is
                    // returned.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    if (ctx->Cop1Condition == true)
                    {
                        ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                    }
                }
                ctx->SetS32(3, ctx->GetS32(3) + 1);
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(6) ? (ulong)1 : (ulong)0);
                again = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(4, ctx->GetS32(4) + 32);
            } while (again);
        }
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
