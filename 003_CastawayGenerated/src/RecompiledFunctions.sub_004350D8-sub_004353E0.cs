/*
 * Implements a set of PS2 MIPS routines that work on a CpuContext register file and emulated RAM.
 * Register 0 reads as zero, arguments arrive in registers 4 to 7, results leave in register 2,
 * register 29 is the stack pointer and register 31 the return address, which is handed to
 * RuntimeDispatcher.OnReturn at the end. Routines that call others spill registers 16 to 18 and
 * the return address to a stack frame and reload them from the same offsets before returning. The
 * routines cover taking one 24-byte record from a 32-slot ring, filling an index-to-record pointer
 * table from global count and pointer pairs, building a buffer through helper calls, and answering
 * yes-or-no queries through table-driven indirect calls. sub_004352C0 and sub_00435370 only shift
 * the stack pointer and then continue in the routine that follows each of them.
 */
using Castaway.Core;
using static Castaway.Core.Ps2Memory;
using VecT = System.Runtime.Intrinsics.Vector128<float>;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4 and a destination in register 5. If the count at +0x33C is
    /// zero or below, it returns 0. Otherwise it copies the 24-byte record at the slot index stored
    /// at +0x338 into the destination, advances that index, decrements the count and returns 1. The
    /// slots start at +0x38, and 32 slots of 24 bytes end at +0x338, exactly where the index field
    /// sits.
    /// </summary>
    public static unsafe void sub_004350D8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this address, the body is skipped and the dispatcher's
        // register and memory state is kept.
        if (RuntimeDispatcher.CheckEntry(0x004350D8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        // Reserves a 64-byte frame and saves registers 16, 17 and 18 as full 128-bit values, with
        // the return address at offset 0. The epilogue reloads these same offsets, so any new
        // spill slot must not overlap them.
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u, (*ctx).GetVec(18));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x0000033cu));
        // The count is compared as a signed value, so a negative count behaves like an empty ring
        // and yields 0.
        var _c_7 = (*ctx).GetS64(2) > 0L;
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        if (!_c_7)
        {
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        }
        else
        {
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x00000340u));
            (*ctx).SetS32(18, (*ctx).GetS32(16) + 832);
            (*ctx).SetS32(5, unchecked((int)0xffff0000));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 0x00000010u));
            (*ctx).SetU64(5, (*ctx).GetU64(5) | 65535uL);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x00000014u));
            // Register 3 holds the pointer read from +0x340. Its entry at +0x10 is a signed 16-bit
            // adjustment and its entry at +0x14 is a function address. The first argument is the
            // object address plus 832 (0x340) plus that adjustment. The second argument is all
            // ones, because 0xFFFF0000 sign-extends and the OR fills the low 16 bits.
            var _va_16 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x00435124uL);
            (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
            // Register 31 is loaded with the continuation address beforehand because the callee
            // receives it as its return address.
            RuntimeDispatcher.CallIndirect(_va_16, ctx, ram);
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x00000338u));
            (*ctx).SetS32(2, 24);
            // The slot index is multiplied by the 24-byte record size, with LO and HI set as the
            // multiply would leave them. For index 5, the record starts at object + 120 + 0x38.
            var _mult_22 = (long)(*ctx).GetS32(3) * (long)(*ctx).GetS32(2);
            (*ctx).LO = (ulong)(int)_mult_22;
            (*ctx).HI = (ulong)(int)(_mult_22 >> 32);
            (*ctx).SetS32(4, (int)_mult_22);
            (*ctx).SetS32(3, (*ctx).GetS32(4) + (*ctx).GetS32(16));
            // Each Left/Right pair assembles one 64-bit value from a possibly unaligned address,
            // so the three pairs read the 24-byte record into registers 5, 6 and 2.
            LoadDoubleLeft(ctx, ram, 5, (*ctx).GetU32(3) + 0x0000003fu);
            LoadDoubleRight(ctx, ram, 5, (*ctx).GetU32(3) + 0x00000038u);
            LoadDoubleLeft(ctx, ram, 6, (*ctx).GetU32(3) + 0x00000047u);
            LoadDoubleRight(ctx, ram, 6, (*ctx).GetU32(3) + 0x00000040u);
            LoadDoubleLeft(ctx, ram, 2, (*ctx).GetU32(3) + 0x0000004fu);
            LoadDoubleRight(ctx, ram, 2, (*ctx).GetU32(3) + 0x00000048u);
            // The matching store pairs write those 24 bytes to the destination, which likewise
            // needs no 8-byte alignment.
            StoreDoubleLeft(ctx, ram, 5, (*ctx).GetU32(17) + 0x00000007u);
            StoreDoubleRight(ctx, ram, 5, (*ctx).GetU32(17));
            StoreDoubleLeft(ctx, ram, 6, (*ctx).GetU32(17) + 0x0000000fu);
            StoreDoubleRight(ctx, ram, 6, (*ctx).GetU32(17) + 0x00000008u);
            StoreDoubleLeft(ctx, ram, 2, (*ctx).GetU32(17) + 0x00000017u);
            StoreDoubleRight(ctx, ram, 2, (*ctx).GetU32(17) + 0x00000010u);
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x00000338u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 1);
            (*ctx).SetU64(3, (*ctx).GetS64(2) < 32L ? 1uL : 0uL);
            // The incremented index is stored first and replaced by 0 once it reaches 32. For
            // example, a stored index of 31 becomes 32, fails the < 32 test and wraps to slot 0.
            var _c_40 = !((*ctx).GetU64(3) == (*ctx).GetU64(0));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x00000338u, (*ctx).GetU32(2));
            if (!_c_40)
            {
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x00000338u, (*ctx).GetU32(0));
            }
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x0000033cu));
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x00000340u));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -1);
            // The count is decremented with no lower bound here; the earlier > 0 test is what
            // keeps it from going negative.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 0x0000033cu, (*ctx).GetU32(2));
            (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 0x00000018u));
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x0000001cu));
            // Makes a second call through the same table, at entry +0x18/+0x1C, with the same
            // adjusted object address. Registers 5 and 6 still hold the first two copied 8-byte
            // values, not the earlier arguments.
            var _va_50 = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x0043519cuL);
            (*ctx).SetS32(4, (*ctx).GetS32(18) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect(_va_50, ctx, ram);
            (*ctx).SetS32(2, 1);
        }
        // Reloads the saved registers and return address from the prologue's offsets. Register 2
        // holds 0 or 1 depending on the branch taken.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }


    /// <summary>
    /// Calls sub_0047C480 with the table pointer at object +0x3B0, zero and 408. It then fills that
    /// table: for each 24-byte record in a global list, the record's first word is an index and the
    /// record's address is stored at table + index*4. Entry 0 of the global (count, pointer) pairs
    /// is always applied, and the pair selected by register 5 is applied too when register 5 is
    /// nonzero.
    /// </summary>
    public static unsafe void sub_004351B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004351B8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        (*ctx).SetS32(6, 408);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        (*ctx).SetU64(31, 0x004351e0uL);
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x000003b0u));
        // Arguments are placed before the call: register 4 is the table pointer, register 5 is
        // zero and register 6 is 408.
        sub_0047C480(ctx, ram);
        (*ctx).SetS32(3, 4849664);
        (*ctx).SetU64(6, (*ctx).GetU64(3) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x00003eb8u));
        (*ctx).SetS32(3, (*ctx).GetS32(3) + 16056);
        // 4849664 + 16056 is the base of 8-byte pairs whose first word is a record count and whose
        // second word points at the records. A count of zero or below skips the loop.
        var _c_15 = (*ctx).GetS64(4) <= 0L;
        (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x00000004u));
        if (!_c_15)
        {
            bool _c_25;
            // A do-while that runs count times, with register 5 stepping through the records 24
            // bytes at a time. For example, a record whose first word is 7 has its address stored
            // at table + 28. The table pointer is reread on every pass.
            do
            {
                (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                (*ctx).SetS32(4, (*ctx).GetS32(4) + -1);
                (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x000003b0u));
                (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
                (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetU32(5));
                _c_25 = !((*ctx).GetU64(4) == (*ctx).GetU64(0));
                (*ctx).SetS32(5, (*ctx).GetS32(5) + 24);
            } while (_c_25);
        }
        // Register 5 was overwritten by the loop, so the second selector comes from register 17,
        // saved at entry. Register 6 was copied from register 3 before 16056 was added, so adding
        // 16056 again recovers the same base.
        var _c_30 = (*ctx).GetU64(17) == (*ctx).GetU64(0);
        (*ctx).SetS32(2, (*ctx).GetS32(6) + 16056);
        // The selector is scaled by 8, the size of one (count, pointer) pair. Selector 3 reads its
        // count at base + 24 and its pointer at base + 28.
        if (!_c_30)
        {
            (*ctx).SetS32(3, (int)(*ctx).GetU32(17) << 3);
            (*ctx).SetS32(4, (*ctx).GetS32(3) + (*ctx).GetS32(2));
            (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4)));
            var _c_37 = (*ctx).GetS64(4) <= 0L;
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x00000004u));
            if (!_c_37)
            {
                bool _c_46;
                // The same fill loop runs over the selected pair's records after entry 0's, so
                // these records win any table slot whose index both lists share.
                do
                {
                    (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
                    (*ctx).SetS32(4, (*ctx).GetS32(4) + -1);
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x000003b0u));
                    (*ctx).SetS32(2, (int)(*ctx).GetU32(2) << 2);
                    (*ctx).SetS32(2, (*ctx).GetS32(2) + (*ctx).GetS32(3));
                    Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetU32(5));
                    _c_46 = !((*ctx).GetU64(4) == (*ctx).GetU64(0));
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 24);
                } while (_c_46);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }


    /// <summary>
    /// Returns 0 in register 2 and touches nothing else.
    /// </summary>
    public static unsafe void sub_00435270(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00435270u, ctx, ram)) return;
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }


    /// <summary>
    /// Returns 1 in register 2 and touches nothing else.
    /// </summary>
    public static unsafe void sub_00435278(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00435278u, ctx, ram)) return;
        (*ctx).SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }


    /// <summary>
    /// Writes the fixed address 5242880 + 18128 into the first word of the object in register 4. It
    /// then calls sub_003C0480 with that object, but only when bit 0 of register 5 is set. The
    /// 16-byte frame holds just the return address, because the call overwrites register 31.
    /// </summary>
    public static unsafe void sub_00435288(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00435288u, ctx, ram)) return;
        (*ctx).SetS32(2, 5242880);
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        (*ctx).SetS32(2, (*ctx).GetS32(2) + 18128);
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(5, (*ctx).GetU64(5) & 1uL);
        var _c_5 = (*ctx).GetU64(5) == (*ctx).GetU64(0);
        // The store happens before the flag test, so the first word is replaced whether or not the
        // call follows.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(2));
        if (!_c_5)
        {
            (*ctx).SetU64(31, 0x004352acuL);
            sub_003C0480(ctx, ram);
        }
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }


    /// <summary>
    /// Continues in sub_004352C8 with the stack pointer 48 bytes higher; sub_004352C8 then lowers
    /// and restores only its own 64 bytes.
    /// </summary>
    public static unsafe void sub_004352C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004352C0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        sub_004352C8(ctx, ram);
    }


    /// <summary>
    /// Fills the buffer in register 5, first writing a 0 byte at its start. When the word at
    /// register 6 equals 2, it builds three bytes on the stack from the bytes at 5242880 + 11096
    /// and replaces the middle one with the byte at register 6 + 4 plus 48. It then calls
    /// sub_0047C954 with a fixed source, followed by sub_0047C538 twice, first with register 4 + 8
    /// and then with the stack bytes. Otherwise it makes a single sub_0047C954 call with register 4
    /// + 8.
    /// </summary>
    public static unsafe void sub_004352C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004352C8u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 0x00000010u, (*ctx).GetU64(31));
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(16), (byte)(*ctx).GetU32(0));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
        (*ctx).SetU64(2, (*ctx).GetU64(2) ^ 2uL);
        // XOR with 2 gives zero only when the word is exactly 2, which turns the equality test
        // into a zero test.
        var _c_8 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
        (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        if (!_c_8)
        {
            (*ctx).SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(6) + 0x00000004u));
            (*ctx).SetS32(3, 5242880);
            (*ctx).SetS32(8, (*ctx).GetS32(3) + 11096);
            (*ctx).SetS32(4, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(8)));
            (*ctx).SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(8) + 0x00000001u));
            (*ctx).SetS32(7, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(8) + 0x00000002u));
            // Copies three signed bytes to the frame at offset 0. The frame's low 16 bytes are
            // free because the return address is saved at offset 0x10.
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29), (byte)(*ctx).GetU32(4));
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29) + 0x00000001u, (byte)(*ctx).GetU32(6));
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29) + 0x00000002u, (byte)(*ctx).GetU32(7));
            (*ctx).SetS32(5, 5242880);
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 48);
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 11104);
            // Overwrites the middle copied byte; for example, a value of 3 at register 6 + 4
            // becomes 51.
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29) + 0x00000001u, (byte)(*ctx).GetU32(2));
            (*ctx).SetU64(31, 0x0043532cuL);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_0047C954(ctx, ram);
            (*ctx).SetS32(5, (*ctx).GetS32(17) + 8);
            (*ctx).SetU64(31, 0x00435338uL);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // Register 4 is reloaded with the buffer before each helper call because argument
            // registers are not preserved across calls. The last call passes the stack bytes as
            // its source.
            sub_0047C538(ctx, ram);
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x00435344uL);
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            sub_0047C538(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u));
        }
        else
        {
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            (*ctx).SetU64(31, 0x00435358uL);
            (*ctx).SetS32(5, (*ctx).GetS32(17) + 8);
            sub_0047C954(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u));
        }
        // Register 16 was already reloaded inside each branch, so only register 17 and the return
        // address remain.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }


    /// <summary>
    /// Continues in sub_00435378 with the stack pointer 80 bytes higher; sub_00435378 then lowers
    /// and restores only its own 64 bytes.
    /// </summary>
    public static unsafe void sub_00435370(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00435370u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        sub_00435378(ctx, ram);
    }


    /// <summary>
    /// Sets the word at register 7 to 0, then calls sub_00435828 with register 4, the incoming
    /// register 6 and the constant 1. Next it calls the function at table entry +0x80/+0x84 with
    /// the adjusted object, the incoming register 5, the sub_00435828 result and register 7. That
    /// call's register 2 is returned unchanged.
    /// </summary>
    public static unsafe void sub_00435378(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00435378u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u, (*ctx).GetVec(17));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u, (*ctx).GetVec(18));
        (*ctx).SetU64(17, (*ctx).GetU64(7) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u, (*ctx).GetVec(16));
        (*ctx).SetU64(18, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(6) + (*ctx).GetU64(0));
        // The output word is cleared before any call, so it reads 0 if the later calls leave it
        // untouched.
        Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(0));
        (*ctx).SetU64(31, 0x004353a8uL);
        (*ctx).SetS32(6, 1);
        sub_00435828(ctx, ram);
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        (*ctx).SetU64(6, (*ctx).GetU64(2) + (*ctx).GetU64(0));
        (*ctx).SetU64(5, (*ctx).GetU64(18) + (*ctx).GetU64(0));
        (*ctx).SetU64(7, (*ctx).GetU64(17) + (*ctx).GetU64(0));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 0x00000080u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x00000084u));
        var _va_19 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x004353c8uL);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(_va_19, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000030u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }


    /// <summary>
    /// Returns 1 or 0 from a chain of checks. A zero result from the table entry at +0xD0/+0xD4, or
    /// a zero word at object +4, gives 0. Next, the word at register 5 selects the case. For 2, it
    /// queries sub_003DA158 and, if that is nonzero, returns whether sub_003DA180 is nonzero. For
    /// any other value v, it reads the word at object + v*4 + 0xE24 and returns 1 unless that word
    /// is 0 or 2.
    /// </summary>
    public static unsafe void sub_004353E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004353E0u, ctx, ram)) return;
        (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u, (*ctx).GetVec(16));
        Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u, (*ctx).GetVec(17));
        (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
        (*ctx).SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(3) + 0x000000d0u));
        (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 0x000000d4u));
        var _va_9 = (*ctx).GetU32(2);
        (*ctx).SetU64(31, 0x0043540cuL);
        (*ctx).SetS32(4, (*ctx).GetS32(16) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect(_va_9, ctx, ram);
        // The result is tested before register 2 is zeroed, so every early exit below returns 0.
        var _c_13 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
        if (!_c_13)
        {
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 0x00000004u));
            var _c_18 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if (!_c_18)
            {
                (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
                (*ctx).SetU64(2, (*ctx).GetU64(5) ^ 2uL);
                var _c_24 = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                (*ctx).SetS32(2, (int)(*ctx).GetU32(5) << 2);
                if (!_c_24)
                {
                    (*ctx).SetS32(2, 5439488);
                    (*ctx).SetU64(17, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    (*ctx).SetS32(16, (*ctx).GetS32(2) + 4528);
                    (*ctx).SetU64(31, 0x00435444uL);
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    // Both helpers receive the fixed address 5439488 + 4528. Register 17 is
                    // cleared first so that a zero from sub_003DA158 returns 0.
                    sub_003DA158(ctx, ram);
                    var _c_35 = (*ctx).GetU64(2) == (*ctx).GetU64(0);
                    if (_c_35)
                    {
                        (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    }
                    else
                    {
                        (*ctx).SetU64(31, 0x00435454uL);
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        // The helper result is reduced to 0 or 1 by an unsigned compare against
                        // zero.
                        sub_003DA180(ctx, ram);
                        (*ctx).SetU64(17, (*ctx).GetU64(0) < (*ctx).GetU64(2) ? 1uL : 0uL);
                        (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0));
                    }
                }
                else
                {
                    (*ctx).SetS32(2, (*ctx).GetS32(16) + (*ctx).GetS32(2));
                    (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 0x00000e24u));
                    // For example, v = 3 reads object + 12 + 0xE24: a stored 1 returns 1, while a
                    // stored 0 or 2 returns 0.
                    var _c_52 = (*ctx).GetU64(3) == (*ctx).GetU64(0);
                    (*ctx).SetS32(2, 2);
                    var _c_59 = false;
                    if (!_c_52)
                    {
                        _c_59 = !((*ctx).GetU64(3) == (*ctx).GetU64(2));
                        (*ctx).SetS32(2, 1);
                    }
                    // Register 2 is preset to 1 when the word is nonzero, and it is cleared both
                    // for a zero word and, through _c_59, for a word equal to 2.
                    if (!_c_59)
                    {
                        (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    }
                }
            }
        }
        // Reloads registers 16 and 17 and the return address; register 2 already carries the
        // answer.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000020u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 0x00000010u));
        (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
        (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
