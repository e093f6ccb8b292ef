/*
 * Fills in a large record whose address arrives in register 4, and returns that same address in
 * register 2. The caller's callee-saved registers 16–23 and 30 and the return address in register
 * 31 are saved in a 224-byte stack frame at the start and restored at the end. In between, the
 * code zeroes many of the record's words, calls one helper on six consecutive words, and assembles
 * five 16-byte entries in frame scratch space that it copies into the record at offsets 40 to 119.
 * It then links the record to nine shared objects kept in fixed global slots, creating any slot
 * that is still zero with a sized call followed by a setup call. After that, while the word at
 * record offset 0 stays nonzero, it makes a long run of calls that pass those objects, fixed data
 * addresses and the entries to other routines. Finally it clears a six-row table and makes one
 * last call.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Statically recompiled MIPS functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled function at 0x002D83A8.
    /// </summary>
    public static unsafe void sub_002D83A8(CpuContext* ctx, byte* ram)
    {
        // The dispatcher gets this function's own address (2982824 is the 0x2D83A8 in the
        // summary). When it answers true the whole body is skipped, before the stack frame is
        // opened, so nothing needs to be restored on that path.
        if (RuntimeDispatcher.CheckEntry(2982824u, ctx, ram))
            return;

        // Opens a 224-byte frame by lowering the MIPS stack pointer, register 29. Frame offsets 64
        // to 223 hold saved registers. Offsets 0 to 63 are scratch: a 16-byte entry at 0, 8-byte
        // staging buffers at 16 and 32, and a saved pointer at 48.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        ctx->SetS32(2, 5046272);
        // Each callee-saved register (16–23 and 30) is written to the frame before its first
        // overwrite, and register 31 is saved before the first call. Moving any Set above its
        // matching Write would lose the caller's value, which is read back from these same offsets
        // at the end.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 13256);
        // Register 16 holds the record's base address for the whole body, and every later record
        // access is an offset from it. It also becomes the return value.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(18));
        // Register 17 holds -1 as the end marker of the six-pass loop below. After the loop it is
        // reused for the word placed at offset 12 of each staged entry.
        ctx->SetS32(17, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(19));
        // Register 18 walks the record from offset 436, four bytes per pass, and is handed to the
        // loop's callee.
        ctx->SetS32(18, ctx->GetS32(16) + 436);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(20));
        // Register 19 counts the loop down from 5. It is decremented before each test against -1,
        // which gives six passes.
        ctx->SetS32(19, 5);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(21));
        // Register 20 points at the staging buffer at frame offset 16. Most entry blocks pass it
        // as the second argument of sub_00463750.
        ctx->SetS32(20, ctx->GetS32(29) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(22));
        // Registers 21, 22, 23 and 30 all get the same base, 4784128. The nine shared-object slots
        // below are words at fixed offsets from it.
        ctx->SetS32(21, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(23));
        ctx->SetS32(22, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(30));
        ctx->SetS32(23, 4784128);
        // Only the 64-bit return address is saved, not a full 128-bit register. It is restored
        // from this slot just before OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        ctx->SetS32(30, 4784128);
        // Offset 132 gets the fixed address 5046272 + 13256 = 5059528.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132u, ctx->GetU32(2));
        // Clears the header words at offsets 0 to 24 and many later words. Offset 0 is set to 1
        // later and gates the call runs. Offsets 28, 32 and 36 are not cleared here, because the
        // slot code below always writes them.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
        // Frame word 48 keeps the address of the second staging buffer, at frame offset 32. The
        // second entry block reads it back as its second argument instead of using register 20.
        ctx->SetS32(2, ctx->GetS32(29) + 32);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 80u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 88u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 112u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 104u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 120u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 128u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 144u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 156u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 160u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 164u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 168u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 172u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 200u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 204u, ctx->GetU32(0));
        // Offset 428 is cleared here. Offset 432 is written after the loop, and offsets 436 to 456
        // go to the loop's callee.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 428u, ctx->GetU32(0));

        bool more;
        // Six passes: after each decrement register 19 reads 4, 3, 2, 1, 0 and then -1, and the
        // loop stops when it equals register 17. The passes hand sub_00261588 the addresses
        // base+436, +440, … +456 in register 4. The loop relies on the callee keeping registers
        // 17–19 intact, as the MIPS convention requires of registers 16–23.
        do
        {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            // Before each call, register 31 receives the return address a MIPS jal would leave
            // there. The callee and the dispatcher can read it through ctx.
            ctx->SetU64(31, 2983068ul);
            ctx->SetS32(19, ctx->GetS32(19) + -1);
            sub_00261588(ctx, ram);
            more = !(ctx->GetU64(19) == ctx->GetU64(17));
            ctx->SetS32(18, ctx->GetS32(18) + 4);
        } while (more);

        // Register 17 becomes the word stored at offset 12 of the first entry: 3014656 + 30240.
        // The next four entries use 30360, 30480, 30600 and 30720, each 120 higher than the last.
        ctx->SetS32(2, 3014656);
        ctx->SetS32(1, 1065353216);
        // The 32-bit pattern in register 1 passes through FPU register 0 unchanged and is stored
        // as-is at record offset 432.
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(17, ctx->GetS32(2) + 30240);
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, ctx->GetS32(3) + 9728);
        // A LoadDoubleLeft/Right pair at addr+7 and addr reads 8 bytes that may be unaligned, here
        // from 5046272 + 9728. The store pair below writes them to the staging buffer at frame
        // offset 16.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(2) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(2));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 432u, ctx->GetFpuBits(0));
        // The record base is tested for zero before each entry. With a zero base, sub_00463750 is
        // skipped and the entry's first word is set to zero directly.
        bool isNull = ctx->GetU64(16) == ctx->GetU64(0);
        // Frame word 8 receives the record base in both branches. The word at offset 8 of every
        // entry therefore holds the record's address.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!isNull)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 2983148ul);
            ctx->SetS32(6, 8);
            // sub_00463750 receives the entry's frame address in register 4, the staging buffer in
            // register 5 and the count 8 in register 6. The code does not read its register-2
            // result.
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
        }
        else
        {
            // Both branches end by storing register 17 at entry offset 12, so the entry's fourth
            // word does not depend on the null test.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
        }

        // Copies the 16-byte entry just assembled at frame offsets 0–15 into the record at offset
        // 40, using two unaligned 8-byte load/store pairs through registers 3 and 4. It then
        // stages the next source bytes. The same pattern fills offsets 56, 72, 88 and 104 in turn.
        ctx->SetS32(2, 3014656);
        ctx->SetS32(17, ctx->GetS32(2) + 30360);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 47u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 40u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 55u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 48u);
        ctx->SetS32(2, 5046272);
        // The second entry's source is 5046272 + 9736 = 5056008. It is staged at frame offset 32
        // rather than 16.
        ctx->SetS32(6, ctx->GetS32(2) + 9736);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(6) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(6));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
        isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!isNull)
        {
            // Register 5 comes from frame word 48, which holds the address of frame offset 32,
            // where this entry's bytes were staged.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2983252ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
        }

        // The second entry lands at record offset 56. Register 17 becomes 3014656 + 30480, and the
        // next source is 5046272 + 9744.
        ctx->SetS32(2, 3014656);
        ctx->SetS32(17, ctx->GetS32(2) + 30480);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 63u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 56u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 71u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 64u);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(5, ctx->GetS32(2) + 9744);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(5) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(5));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
        isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!isNull)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 2983356ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
        }

        // The third entry lands at offset 72. The fourth entry's source is 5046272 + 9752, staged
        // again at frame offset 16.
        ctx->SetS32(2, 3014656);
        ctx->SetS32(17, ctx->GetS32(2) + 30600);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 79u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 72u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 87u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 80u);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(4, ctx->GetS32(2) + 9752);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(4));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16u);
        isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!isNull)
        {
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(31, 2983460ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
        }

        // The fourth entry lands at offset 88. The fifth entry's source is 5046272 − 1416 =
        // 5044856.
        ctx->SetS32(2, 3014656);
        ctx->SetS32(17, ctx->GetS32(2) + 30720);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 95u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 88u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(16) + 103u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(16) + 96u);
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, ctx->GetS32(2) + -1416);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(3));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
        isNull = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(16));
        if (!isNull)
        {
            ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2983564ul);
            ctx->SetS32(6, 8);
            sub_00463750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(17));
        }

        // The fifth and last entry lands at offset 104. Offset 124 then gets 5046272 + 9760, which
        // many calls below pass as their fourth argument.
        ctx->SetS32(2, 5046272);
        ctx->SetS32(2, ctx->GetS32(2) + 9760);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(16) + 111u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(16) + 104u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(16) + 119u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(16) + 112u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 124u, ctx->GetU32(2));

        // Creates a shared object on first use. If the word at base+10544 is zero, sub_003C03B0 is
        // called with 16 in register 4. Its register-2 result is passed in register 4 to
        // sub_0027B220, and that call's register-2 result is stored in the slot and read back.
        // Either way, the slot's value ends up at record offset 4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10544u));
        bool exists = !(ctx->GetU64(3) == ctx->GetU64(0));
        // Register 2 is loaded before the branch, so it already holds the object when no creation
        // is needed.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10544u));
        if (!exists)
        {
            ctx->SetU64(31, 2983644ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2983652ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B220(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 10544u, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 10544u));
        }

        // The slot at base+10548 uses size 16 and setup sub_0027B500, and its value goes to record
        // offset 8. The store into offset 4 sits before the branch, so it happens whether or not
        // creation runs.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 10548u));
        exists = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
        if (!exists)
        {
            ctx->SetU64(31, 2983680ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2983688ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B500(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 10548u, ctx->GetU32(2));
        }

        // The slot at base+10552 uses size 16 and sub_0027B8D8, and its value goes to record
        // offset 12.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 10548u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 10552u));
        exists = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(2));
        if (!exists)
        {
            ctx->SetU64(31, 2983716ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2983724ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027B8D8(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 10552u, ctx->GetU32(2));
        }

        // The slot at base+12096 uses size 16 and sub_00280568, and its value goes to record
        // offset 16.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 10552u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 12096u));
        exists = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
        if (!exists)
        {
            ctx->SetU64(31, 2983752ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2983760ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280568(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30) + 12096u, ctx->GetU32(2));
        }

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 12096u));
        // Register 4 is loaded with the same base, 4784128, directly instead of from a saved
        // register. The slot at base+10560 uses size 16 and sub_0027C2A8, and its value goes to
        // record offset 20.
        ctx->SetS32(4, 4784128);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10560u));
        exists = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
        if (!exists)
        {
            ctx->SetU64(31, 2983792ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2983800ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027C2A8(ctx, ram);
            ctx->SetS32(5, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10560u, ctx->GetU32(2));
        }

        // The slot at base+12100 uses size 16 and sub_00280950, and its value goes to record
        // offset 24.
        ctx->SetS32(6, 4784128);
        ctx->SetS32(4, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 10560u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12100u));
        exists = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(2));
        if (!exists)
        {
            ctx->SetU64(31, 2983840ul);
            ctx->SetS32(4, 16);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2983848ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00280950(ctx, ram);
            ctx->SetS32(5, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12100u, ctx->GetU32(2));
        }

        // The slot at base+10520 uses size 20 and sub_0027A020, and its value goes to offset 28. A
        // nonzero offset 28 is required for the sub_0027A1D0 calls further down.
        ctx->SetS32(6, 4784128);
        ctx->SetS32(4, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12100u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10520u));
        exists = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 24u, ctx->GetU32(2));
        if (!exists)
        {
            ctx->SetU64(31, 2983888ul);
            ctx->SetS32(4, 20);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2983896ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027A020(ctx, ram);
            ctx->SetS32(5, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10520u, ctx->GetU32(2));
        }

        // The slot at base+10524 uses size 32 and sub_00272B68, and its value goes to record
        // offset 32.
        ctx->SetS32(6, 4784128);
        ctx->SetS32(4, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 10520u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10524u));
        exists = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, ctx->GetU32(2));
        if (!exists)
        {
            ctx->SetU64(31, 2983936ul);
            ctx->SetS32(4, 32);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2983944ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00272B68(ctx, ram);
            ctx->SetS32(5, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10524u, ctx->GetU32(2));
        }

        // The slot at base+10540 uses size 140 and sub_00273678, and its value goes to offset 36.
        // A nonzero offset 36 gates the sub_0027ADE8 calls.
        ctx->SetS32(6, 4784128);
        ctx->SetS32(4, 4784128);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 10524u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 10540u));
        exists = !(ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(2));
        if (!exists)
        {
            ctx->SetU64(31, 2983984ul);
            ctx->SetS32(4, 140);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2983992ul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00273678(ctx, ram);
            ctx->SetS32(5, 4784128);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 10540u, ctx->GetU32(2));
        }

        ctx->SetS32(6, 4784128);
        ctx->SetS32(2, 1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 10540u));
        ctx->SetS32(3, ctx->GetS32(16) + 88);
        // Offset 0 becomes 1 here. Every call block below re-reads this word and skips its call
        // when it is zero, so a callee that clears it suppresses all later blocks.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(4));
        // Register 4 ends as 1 if the word at record offset 96 or at offset 88 is nonzero, and as
        // 0 otherwise. These are words 8 and 0 of the fourth entry. Offset 96 is read first, and
        // offset 88 is read only when offset 96 is zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8u));
        bool isSet = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isSet)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88u));
            isSet = !(ctx->GetU64(2) == ctx->GetU64(0));
        }
        if (isSet)
            ctx->SetS32(4, 1);

        bool isZero = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        // With the flag set, sub_002806D8 gets the object at offset 16, the value 75, the fourth
        // entry's address in register 6 (base+88, set above) and the word at offset 124.
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
            ctx->SetS32(5, 75);
            ctx->SetU64(31, 2984080ul);
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
            sub_002806D8(ctx, ram);
            ctx->SetS32(2, 5046272);
        }

        // Eleven guarded calls to sub_0027B380 follow. Each gets the object at offset 4, a data
        // address of 5046272 plus an offset from 9776 to 9944, and the first entry at base+40.
        // Register 5 is set whether or not the call runs.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 9776);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2984108ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        // A callee may change register 2 under the MIPS convention, so the base 5046272 is
        // reloaded after every block.
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 9792);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2984136ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 9808);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2984164ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 9824);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2984192ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 9848);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2984220ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 9864);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2984248ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 9880);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2984276ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 9896);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2984304ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 9912);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2984332ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 9928);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2984360ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 9944);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            ctx->SetU64(31, 2984388ul);
            ctx->SetS32(6, ctx->GetS32(16) + 40);
            sub_0027B380(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        // Five guarded calls to sub_0027B660 use the object at offset 8, the second entry at
        // base+56, and data offsets 9960 to 10048.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 9960);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2984416ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 9976);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2984444ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10000);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2984472ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10024);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2984500ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10048);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
            ctx->SetU64(31, 2984528ul);
            ctx->SetS32(6, ctx->GetS32(16) + 56);
            sub_0027B660(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        // Ten guarded calls to sub_0027BA38 use the object at offset 12, the third entry at
        // base+72, and data offsets 10064 to 10208 in steps of 16.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10064);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2984556ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10080);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2984584ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10096);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2984612ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10112);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2984640ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10128);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2984668ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10144);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2984696ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10160);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2984724ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10176);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2984752ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10192);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2984780ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10208);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(31, 2984808ul);
            ctx->SetS32(6, ctx->GetS32(16) + 72);
            sub_0027BA38(ctx, ram);
        }
        ctx->SetS32(2, 5046272);

        // The next four sub_0027A1D0 calls need both a nonzero guard at offset 0 and a nonzero
        // object at offset 28. Register 6 is built from an upper part ORed with a 16-bit value,
        // register 7 is the word at offset 124, and register 8 is zero.
        bool noTarget;
        bool reload;

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10224);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            noTarget = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(6, 389742592);
            if (!noTarget)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                // Example: 389742592 | 26872 = 389769464, because the upper part has zero low 16
                // bits, so the OR simply adds.
                ctx->SetU64(6, ctx->GetU64(6) | 26872ul);
                ctx->SetU64(31, 2984852ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10240);
        // reload records whether register 3 must be re-read. When the guard was nonzero but the
        // object was missing, no callee ran, so the nonzero guard still in register 3 is reused.
        reload = true;
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            noTarget = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (noTarget)
            {
                reload = false;
            }
            else
            {
                ctx->SetS32(6, -583729152);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                // -583729152 | 26638 gives -583702514. The OR acts on the sign-extended 64-bit
                // register, so the upper part's sign carries through.
                ctx->SetU64(6, ctx->GetU64(6) | 26638ul);
                ctx->SetU64(31, 2984900ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        if (reload)
        {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }

        // Data offsets 10248 and 10256 follow the same object-at-offset-28 rule, with their own
        // built constants in register 6.
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10248);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            noTarget = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(6, 1049427968);
            if (!noTarget)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 19285ul);
                ctx->SetU64(31, 2984944ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10256);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
            noTarget = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(6, 985530368);
            if (!noTarget)
            {
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(6, ctx->GetU64(6) | 64602ul);
                ctx->SetU64(31, 2984988ul);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_0027A1D0(ctx, ram);
            }
        }
        ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10264);
        // Six guarded calls to sub_0027ADE8 follow. They are gated on the object at offset 36, use
        // data offsets 10264 to 10344 in steps of 16, a built constant in register 6, and the word
        // at offset 124 in register 7.
        reload = true;
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            noTarget = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (noTarget)
            {
                reload = false;
            }
            else
            {
                ctx->SetS32(6, 1127350272);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(31, 2985032ul);
                ctx->SetU64(6, ctx->GetU64(6) | 13418ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        if (reload)
        {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }

        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10280);
        reload = true;
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            noTarget = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (noTarget)
            {
                reload = false;
            }
            else
            {
                ctx->SetS32(6, 76152832);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(31, 2985076ul);
                ctx->SetU64(6, ctx->GetU64(6) | 59727ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        // Here reload only resets register 2, because register 3 is read unconditionally on the
        // next line.
        if (reload)
            ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10296);
        reload = true;
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            noTarget = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (noTarget)
            {
                reload = false;
            }
            else
            {
                ctx->SetS32(6, 716111872);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(31, 2985120ul);
                ctx->SetU64(6, ctx->GetU64(6) | 62296ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        if (reload)
        {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }

        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10312);
        reload = true;
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            noTarget = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (noTarget)
            {
                reload = false;
            }
            else
            {
                ctx->SetS32(6, 927662080);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(31, 2985164ul);
                ctx->SetU64(6, ctx->GetU64(6) | 56554ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        // As above, only register 2 is reset, and the guard at offset 0 is re-read next.
        if (reload)
            ctx->SetS32(2, 5046272);

        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10328);
        reload = true;
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            noTarget = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(2, 5046272);
            if (noTarget)
            {
                reload = false;
            }
            else
            {
                ctx->SetS32(6, 1688076288);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(31, 2985208ul);
                ctx->SetU64(6, ctx->GetU64(6) | 8438ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        if (reload)
        {
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        }

        isZero = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + 10344);
        if (!isZero)
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36u));
            // This last block tests offset 36 inline with no reload flag, since register 3 is
            // overwritten before anything reads it again.
            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
            {
                ctx->SetS32(6, -1443233792);
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u));
                ctx->SetU64(31, 2985252ul);
                ctx->SetU64(6, ctx->GetU64(6) | 22524ul);
                sub_0027ADE8(ctx, ram);
            }
        }
        // Register 4 is the row index i, starting at 0. Register 5 points at a six-word array at
        // base+176, and register 7 at a six-row table at base+208 with 36-byte rows, held in
        // register 6.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));

        ctx->SetS32(5, ctx->GetS32(16) + 176);
        ctx->SetS32(7, ctx->GetS32(16) + 208);
        ctx->SetS32(6, 36);
        // Mirrors the MIPS mult instruction, which puts the product's low and high halves in LO
        // and HI. Register 2 keeps the low 32 bits, i*36.
        long product = (long)ctx->GetS32(4) * (long)ctx->GetS32(6);
        ctx->LO = (ulong)(int)product;
        ctx->HI = (ulong)(int)(product >> 32);
        ctx->SetS32(2, (int)product);

        bool moreRows;
        // Trace for i=0: register 3 = base+208+0+32 = base+240, the row's last word; word base+176
        // is zeroed; i becomes 1. Rows 0 to 5 cover base+208 to base+423, and array word
        // base+176+4i is cleared for each row.
        do
        {
            ctx->SetS32(3, ctx->GetS32(2) + ctx->GetS32(7));
            ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
            ctx->SetS32(3, ctx->GetS32(3) + 32);
            ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(2));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            ctx->SetS32(2, 8);

            bool moreWords;
            // Zeroes nine words, walking down from row+32 to row+0. Register 2 counts 8, 7, … 0,
            // and the loop exits once it drops to -1.
            do
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(0));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                // The test reads the 64-bit view of register 2, so it ends when the 32-bit count
                // goes negative.
                moreWords = ctx->GetS64(2) >= 0L;
                ctx->SetS32(3, ctx->GetS32(3) + -4);
            } while (moreWords);

            // Register 2 becomes 1 while the incremented i is below 6, so i = 0 to 5 gives exactly
            // six rows. The next row's i*36 is computed before looping back.
            ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 6L ? 1 : 0));
            moreRows = !(ctx->GetU64(2) == ctx->GetU64(0));
            product = (long)ctx->GetS32(4) * (long)ctx->GetS32(6);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(2, (int)product);
        } while (moreRows);

        // The last call, sub_00277070, gets 76 in register 5 and, in register 4, the word at
        // 5308416 + 19760 + 496 = 5328672.
        ctx->SetS32(2, 5308416);
        ctx->SetS32(5, 76);
        ctx->SetS32(2, ctx->GetS32(2) + 19760);
        ctx->SetU64(31, 2985360ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 496u));
        sub_00277070(ctx, ram);
        // Register 2, the MIPS return register, receives the record base, so the caller gets back
        // the address it passed in.
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));

        // Restores each saved register from the offset it was stored at. The stack pointer must be
        // raised only after these reads, since they address the frame through it.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        // Reports the return to the dispatcher using the restored return address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
