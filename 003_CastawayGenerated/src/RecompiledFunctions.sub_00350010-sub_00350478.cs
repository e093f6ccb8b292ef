/*
 * These methods operate on a shared CpuContext register file and a flat RAM buffer under MIPS
 * register conventions: arguments arrive in registers 4 to 7, results leave in register 2,
 * register 29 is the stack pointer, register 31 holds the return address and register 0 serves as
 * a zero source. Each method first lets RuntimeDispatcher.CheckEntry take over the address, and it
 * ends by passing register 31 to OnReturn. Methods that call others carve a frame from register 29
 * and spill registers 16 to 19 and 31 there, then restore them before returning. Several methods
 * share one object layout: two parallel six-word arrays at offsets 0 and 24, whose non-null
 * first-array entries carry fields at 48, 180 to 191, 196 and 204.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
/// <summary>
/// Takes an object in register 4 and flags in register 5, keeping them in registers 16 and 17
/// across three calls. Between the calls it zeroes every 8-byte pair in the range whose begin
/// pointer is at offset 0 and whose end pointer is at offset 4. It calls sub_003C0540 on the begin
/// pointer when that pointer is non-null, and it calls sub_003C0480 on the object when bit 0 of the
/// flags is set.
/// </summary>
public static unsafe void sub_00350010(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x00350010, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -48);
    // Saved registers 16 and 17 and the return address are spilled before they are overwritten, so
    // the caller's values come back in the epilogue.
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32, ctx->GetVec(16));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16, ctx->GetVec(17));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(31, 0x0035002C);
    ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
    sub_0033F260(ctx, ram);
    // The second call receives the object address plus 16 and the constant 2 in register 5.
    ctx->SetS32(4, ctx->GetS32(16) + 16);
    ctx->SetU64(31, 0x00350038);
    ctx->SetS32(5, 2);
    sub_003DC908(ctx, ram);
    // Begin and end are read only after both calls return, so the zeroing loop sees whatever the
    // callees left in the object.
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + (uint)4));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    // The unsigned test begin < end skips the zeroing entirely for an empty range. For begin
    // 0x1000 and end 0x1010, the code zeroes 0x1004, then 0x1000, advances to 0x1008 and zeroes
    // 0x100C and 0x1008, and stops at 0x1010.
    ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
    if (ctx->GetU64(2) != ctx->GetU64(0)) {
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + (uint)4, ctx->GetU32(0));
        while (true) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
            ctx->SetS32(3, ctx->GetS32(3) + 8);
            // The second word of the next pair is written only after the bound check passes, so
            // the loop never writes at or past the end pointer.
            ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1u : 0u);
            {
                bool equal = ctx->GetU64(2) == ctx->GetU64(0);
                if (equal) break;
            }
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + (uint)4, ctx->GetU32(0));
        }
    }
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    {
        bool equal = ctx->GetU64(4) == ctx->GetU64(0);
        // Bit 0 of the saved flags is computed before the branch for the path that skips the call.
        // It is recomputed after sub_003C0540 because that callee may overwrite register 2.
        ctx->SetU64(2, ctx->GetU64(17) & 1);
        if (!equal) {
            ctx->SetU64(31, 0x0035007C);
            sub_003C0540(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(17) & 1);
        }
    }
    {
        bool equal = ctx->GetU64(2) == ctx->GetU64(0);
        if (!equal) {
            ctx->SetU64(31, 0x00350090);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 48);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Searches 8-byte entries between the begin pointer at offset 0 and the end pointer at offset 4 of
/// the object in register 4. It looks for one whose first word equals the key in register 5 and
/// returns that entry's second word, or zero when no entry matches. For entries (7,100) and (9,200)
/// and key 9, the first compare fails, the second matches, and the result is 200.
/// </summary>
public static unsafe void sub_003500A8(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x003500A8, ctx, ram)) return;
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + (uint)4));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
    // An empty range (begin equal to end) produces zero without reading any entry.
    if (ctx->GetU64(4) == ctx->GetU64(2)) {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    } else {
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        while (true) {
            {
                bool equal = ctx->GetU64(5) == ctx->GetU64(2);
                // Register 2 is overwritten with the current entry address before the break, so
                // after a match it holds the entry pointer rather than the key.
                ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
                if (equal) break;
            }
            ctx->SetS32(4, ctx->GetS32(4) + 8);
            {
                // Reaching the end pointer without a match sets register 2 to zero, which the
                // final test turns into a zero result.
                bool equal = ctx->GetU64(4) == ctx->GetU64(3);
                if (equal) {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    break;
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        }
    }
    // A non-zero register 2 here means a matching entry address, so its word at offset 4 becomes
    // the result.
    if (ctx->GetU64(2) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + (uint)4));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Works on the address 4 bytes into the object in register 4. It stores two preset FPU bit
/// patterns at offsets 96 and 92 from that address and then passes the address to sub_003ED388 and
/// sub_003F19B0, each time with constant arguments.
/// </summary>
public static unsafe void sub_00350120(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x00350120, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    ctx->SetS32(1, 964689920);
    // The FPU registers receive raw bits through register 1, so the floats at offsets 96 and 92
    // are stored bit-exact with no conversion.
    ctx->SetFpuBits(0, ctx->GetU32(1));
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16, ctx->GetVec(16));
    ctx->SetS32(5, 532152320);
    ctx->SetS32(1, 1065353216);
    ctx->SetFpuBits(1, ctx->GetU32(1));
    ctx->SetS32(16, ctx->GetS32(4) + 4);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + (uint)96, ctx->GetFpuBits(0));
    // The upper half of register 5 is set first and the low 16 bits are merged in with OR,
    // building a full 32-bit argument from two halves.
    ctx->SetU64(5, ctx->GetU64(5) | 2804);
    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(16) + (uint)92, ctx->GetFpuBits(1));
    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
    ctx->SetU64(31, 0x00350160);
    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
    sub_003ED388(ctx, ram);
    // The next call gets FPU register 12 set and register 8 zeroed as well as registers 4 to 7, so
    // it takes five integer arguments.
    ctx->SetS32(6, -1073086464);
    ctx->SetS32(1, -1082130432);
    ctx->SetFpuBits(12, ctx->GetU32(1));
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetS32(5, 1);
    // As before, the constant for register 6 is built from an upper half and an OR of its low 16
    // bits.
    ctx->SetU64(6, ctx->GetU64(6) | 5585);
    ctx->SetS32(7, -1);
    ctx->SetU64(31, 0x00350184);
    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
    sub_003F19B0(ctx, ram);
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Zeroes the word at offset 48, then runs six iterations over both six-word arrays, clearing
/// offsets 0 to 20 and 24 to 44 of the object in register 4.
/// </summary>
public static unsafe void sub_003501A8(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x003501A8, ctx, ram)) return;
    ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
    ctx->SetS32(5, 5);
    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + (uint)48, ctx->GetU32(0));
    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
    bool notLess;
    do {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(3) + (uint)24, ctx->GetU32(0));
        // The counter goes from 4 down to -1 after its decrement, so the loop body runs exactly
        // six times.
        notLess = ctx->GetS64(5) >= ctx->GetS64(0);
        ctx->SetS32(3, ctx->GetS32(3) + 4);
    } while (notLess);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Fetches an object through sub_00251AE8, using a pointer read from a fixed address, and makes two
/// indirect calls through a table that the object holds at offset 16. It then calls sub_0033F840
/// once for each 8-byte entry in the object's begin/end range, passing the original register-4
/// argument and the entry index.
/// </summary>
public static unsafe void sub_003501F0(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x003501F0, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -80);
    ctx->SetS32(2, 5308416);
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32, ctx->GetVec(18));
    ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)64, ctx->GetVec(16));
    // The large unsigned offset wraps in 32-bit arithmetic, so it acts as a negative displacement
    // from the constant base.
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + (uint)4294944428));
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)48, ctx->GetVec(17));
    Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + (uint)16, ctx->GetU64(31));
    ctx->SetU64(31, 0x00350218);
    ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
    sub_00251AE8(ctx, ram);
    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(5, -65536);
    // Offset 16 of the returned object points to a table. Each indirect call reads a target
    // address from that table and a signed 16-bit adjustment, and adds the adjustment to the
    // object address plus 16 before the call.
    ctx->SetS32(6, ctx->GetS32(16) + 16);
    // OR-ing 65535 into -65536 makes register 5 all ones, so the first indirect call receives -1.
    ctx->SetU64(5, ctx->GetU64(5) | 65535);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(6));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + (uint)16));
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(3) + (uint)16));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(3) + (uint)20));
    uint firstTarget = ctx->GetU32(2);
    ctx->SetU64(31, 0x00350240);
    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
    // The object address plus 16 is reloaded from the stack slot because the indirect callee may
    // overwrite register 6.
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + (uint)4));
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)ctx->GetU32(5) + (uint)24));
    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(2));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5) + (uint)28));
    // The entry count is computed before the second indirect call and kept in saved register 16. A
    // begin of 0x2000 and an end of 0x2018 give 0x18 >> 3 = 3.
    ctx->SetS32(16, ctx->GetS32(3) >> 3);
    uint secondTarget = ctx->GetU32(2);
    ctx->SetU64(31, 0x00350268);
    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
    // A count of zero skips the loop. Otherwise sub_0033F840 is called with indices 0, 1 and 2 for
    // a count of 3, using the saved first argument each time.
    if (ctx->GetU64(16) != ctx->GetU64(0)) {
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        bool notEqual;
        do {
            ctx->SetU64(31, 0x00350280);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_0033F840(ctx, ram);
            ctx->SetS32(17, ctx->GetS32(17) + 1);
            ctx->SetU64(2, ctx->GetU64(17) < ctx->GetU64(16) ? 1u : 0u);
            notEqual = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        } while (notEqual);
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)64));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)48));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + (uint)16));
    ctx->SetS32(29, ctx->GetS32(29) + 80);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Clears the second six-word array by writing zero at offsets 44, 40 and so on down to 24. The
/// first array at offsets 0 to 20 is left untouched.
/// </summary>
public static unsafe void sub_003502A8(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x003502A8, ctx, ram)) return;
    ctx->SetS32(4, ctx->GetS32(4) + 44);
    ctx->SetS32(2, 5);
    bool notLess;
    do {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        ctx->SetS32(2, ctx->GetS32(2) + -1);
        notLess = ctx->GetS64(2) >= ctx->GetS64(0);
        ctx->SetS32(4, ctx->GetS32(4) + -4);
    } while (notLess);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Stores register 6 into slot number register 5 of the second array. Index 2 writes to offset 24 +
/// 8 = 32 of the object.
/// </summary>
public static unsafe void sub_003502D0(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x003502D0, ctx, ram)) return;
    ctx->SetS32(5, (int)(uint)ctx->GetU32(5) << 2);
    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
    Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + (uint)24, ctx->GetU32(6));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Reads entry number register 5 from the first array. When that entry is non-null, it copies 12
/// bytes from the address in register 6 into the entry at offsets 180 through 191.
/// </summary>
public static unsafe void sub_003502E8(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x003502E8, ctx, ram)) return;
    ctx->SetS32(5, (int)(uint)ctx->GetU32(5) << 2);
    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
    if (ctx->GetU64(4) != ctx->GetU64(0)) {
        // The left/right load pair assembles 8 bytes at any alignment, so the source in register 6
        // need not be 8-byte aligned.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(6) + (uint)7);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(6));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(6) + (uint)8));
        // The matching store pair writes the 8 bytes at offsets 180 to 187, and the word read from
        // source offset 8 lands at 188.
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)ctx->GetU32(4) + (uint)187);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetU32(4) + (uint)180);
        Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(4) + (uint)188, ctx->GetU32(3));
    }
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// For a non-null entry at index register 5 of the first array, stores register 6 at the entry's
/// offset 196. It then calls sub_004038E8 with the entry address plus 4 and the value 1.
/// </summary>
public static unsafe void sub_00350320(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x00350320, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -16);
    ctx->SetS32(5, (int)(uint)ctx->GetU32(5) << 2);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
    {
        bool equal = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 6 is copied into register 3 before the null test, so the stored value is ready
        // on either path.
        ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
        if (!equal) {
            ctx->SetS32(4, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + (uint)196, ctx->GetU32(3));
            ctx->SetU64(31, 0x0035034C);
            ctx->SetS32(5, 1);
            sub_004038E8(ctx, ram);
        }
    }
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 16);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Calls sub_003DB680 with the fourth argument first. It then looks up entry number register 5 in
/// the first array of the object in register 4, and it calls sub_003F4668 only when the third
/// argument is below a limit read through that entry.
/// </summary>
public static unsafe void sub_00350358(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x00350358, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -80);
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)48, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16, ctx->GetVec(19));
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)64, ctx->GetVec(16));
    ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32, ctx->GetVec(18));
    ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetU64(31, 0x00350388);
    ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
    sub_003DB680(ctx, ram);
    ctx->SetS32(16, (int)(uint)ctx->GetU32(16) << 2);
    ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(16));
    // The index is scaled by 4 and added to the saved object address, so it selects a 32-bit slot
    // of the first array.
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
    if (ctx->GetU64(4) != ctx->GetU64(0)) {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4) + (uint)48));
        // A null pointer at entry offset 48 gives a limit of zero, and then a non-negative third
        // argument never triggers the call.
        if (ctx->GetU64(2) == ctx->GetU64(0)) {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        } else {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2) + (uint)24));
        }
        // The comparison is signed and strict. With a limit of 3, an argument of 2 calls
        // sub_003F4668 and an argument of 3 does not.
        ctx->SetU64(2, ctx->GetS64(18) < ctx->GetS64(2) ? 1u : 0u);
        {
            bool equal = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            if (!equal) {
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003503C4);
                ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                sub_003F4668(ctx, ram);
            }
        }
    }
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)64));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)48));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32));
    ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29) + (uint)0));
    ctx->SetS32(29, ctx->GetS32(29) + 80);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Visits all six slots. For each index whose second-array word is non-zero and whose first-array
/// entry is non-null, it calls sub_0033F710 with that entry and the caller's register-5 argument.
/// </summary>
public static unsafe void sub_003503E0(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x003503E0, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -64);
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)48, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32, ctx->GetVec(17));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16, ctx->GetVec(18));
    ctx->SetS32(17, 5);
    Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29) + (uint)0, ctx->GetU64(31));
    ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
    bool notLess;
    do {
        // Register 16 walks the first array, so offset 24 from it reads the matching slot of the
        // second array.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16) + (uint)24));
        {
            bool equal = ctx->GetU64(2) == ctx->GetU64(0);
            // The counter is decremented before the conditional call and held in saved register
            // 17, so the call cannot disturb the six-iteration count.
            ctx->SetS32(17, ctx->GetS32(17) + -1);
            if (!equal) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                bool entryEmpty = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                if (!entryEmpty) {
                    ctx->SetU64(31, 0x00350424);
                    sub_0033F710(ctx, ram);
                }
            }
        }
        notLess = ctx->GetS64(17) >= ctx->GetS64(0);
        ctx->SetS32(16, ctx->GetS32(16) + 4);
    } while (notLess);
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)48));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)32));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)ctx->GetU32(29) + (uint)16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Writes 1 at offset 204 of each non-null entry in the six-slot first array of the object in
/// register 4.
/// </summary>
public static unsafe void sub_00350448(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x00350448, ctx, ram)) return;
    ctx->SetS32(5, 1);
    ctx->SetS32(3, 5);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
    while (true) {
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        {
            bool equal = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            if (!equal) {
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + (uint)204, ctx->GetU32(5));
            }
        }
        // The exit test comes before the next read, so no slot past the sixth is loaded.
        if (ctx->GetS64(3) < ctx->GetS64(0)) break;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
    }
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Writes zero at offset 204 of each non-null entry in the six-slot first array, using the same
/// loop as the previous method, which writes 1.
/// </summary>
public static unsafe void sub_00350478(CpuContext* ctx, byte* ram) {
    if (RuntimeDispatcher.CheckEntry(0x00350478, ctx, ram)) return;
    ctx->SetS32(3, 5);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
    while (true) {
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        {
            bool equal = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            if (!equal) {
                Ps2Memory.Write32(ctx, ram, (uint)ctx->GetU32(2) + (uint)204, ctx->GetU32(0));
            }
        }
        if (ctx->GetS64(3) < ctx->GetS64(0)) break;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
    }
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}
