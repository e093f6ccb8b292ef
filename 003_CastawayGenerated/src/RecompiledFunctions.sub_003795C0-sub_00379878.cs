/*
 * Four routines that work on a guest CPU context and guest RAM. Each reads input through a byte
 * cursor whose address arrives in register 5, pushes an object pointer onto a stack in the
 * structure passed in register 4 (count at offset 0, slot array pointed to by offset 8), and calls
 * a routine reached through that object's table pointer at offset 8. The first three pick the
 * object by using one cursor byte to index a table at offset 56, then call one or two fixed
 * routines. sub_00379690 also pops the top entry and makes a second table call on it. sub_00379878
 * instead assembles a 32-bit value, takes an object from a global list or allocates one, and
 * stores the value in it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Auto-generated functions
    public static unsafe void sub_003795C0(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this function's own guest address (0x3795C0); when it returns true
        // the whole body, including the stack adjustment, is skipped.
        if (RuntimeDispatcher.CheckEntry(3642816u, ctx, ram)) return;

        // entry:
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(6, 5111808);
        // Register 29 is the guest stack pointer; with 48 bytes reserved, registers 16, 17 and the
        // return address 31 are saved at offsets 32, 16 and 0 and reloaded at the exit.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(6, ctx->GetS32(6) + -6424);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Adding register 0, which reads as zero, makes this a plain copy: register 16 keeps the
        // cursor address from register 5 and register 17 keeps the structure from register 4
        // across the calls below.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, 5111808);
        ctx->SetS32(7, 138);
        // Reads one unsigned byte through the cursor and stores the cursor back advanced by one,
        // so later readers see the following byte.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetS32(5, ctx->GetS32(5) + -6480);
        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(2));
        // The byte is scaled by 4 and added to the table base at offset 56; byte 3 with base
        // 0x1000 selects the word at 0x100C, which becomes the object pointer.
        ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
        // Push: the object goes into slot count of the array at offset 8, then the count is stored
        // back incremented; with count 2 and array A the pointer lands at A+8 and the count
        // becomes 3.
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(9));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(3));
        // The object's table pointer sits at offset 8; the signed halfword at table+8 is added to
        // the object pointer to form the first argument, and the word at table+12 is the call
        // target.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        uint t7 = ctx->GetU32(3);
        // The return address is the guest address just past this call site, so the dispatcher
        // resumes here.
        ctx->SetU64(31, 3642940);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        // Registers 5, 6 and 7 carry 5111808 - 6480, 5111808 - 6424 and 138 into the table call.
        RuntimeDispatcher.CallIndirect(t7, ctx, ram);
        // Both fixed routines get the structure in register 4 and the cursor address in register
        // 5, copied again from the saved registers since argument registers are not kept across
        // calls.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3642952);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0036EE30(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3642964);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0036D230(ctx, ram);
        ctx->SetS32(2, 4849664);
        // 4294958964 wraps in 32-bit unsigned addition, so this reads the word at 4849664 - 8332;
        // the pointer stored there has a field at offset 4 that sub_00379878 uses as an element
        // count.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958964));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        // When that field is zero nothing more is done; otherwise sub_003B35D8 is called only if
        // the stack count at offset 0 of the structure is zero, with the global pointer still in
        // register 4.
        bool tempBool14 = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 16 is reloaded before the branch so it is already restored on every path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        if (!tempBool14)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            bool tempBool15 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            if (!tempBool15)
            {
                ctx->SetU64(31, 3643004);
                sub_003B35D8(ctx, ram);
                // The saved registers are reloaded after the call so the caller gets its original
                // values back.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            }
        }
        else
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }

        // Exit block
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // OnReturn receives the restored return address from register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_00379690(CpuContext* ctx, byte* ram)
    {
        // Same entry check, keyed by this function's address.
        if (RuntimeDispatcher.CheckEntry(3643024u, ctx, ram)) return;

        // entry:
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, 5111808);
        // The 64-byte frame also saves register 18, which holds 5111808 - 6424 for reuse in the
        // pop call below.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetS32(7, 138);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(18, ctx->GetS32(2) + -6424);
        ctx->SetS32(5, 5111808);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        // Same cursor byte, table lookup, push and table call as sub_003795C0, with the same three
        // fixed arguments.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetS32(5, ctx->GetS32(5) + -6480);
        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(3));
        ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(9));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        uint t7 = ctx->GetU32(3);
        ctx->SetU64(31, 3643156);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t7, ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3643168);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // Only one fixed routine, sub_00374528, is called before the pop.
        sub_00374528(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        // The test uses the count before it is scaled by 4; a count of zero or below skips the pop
        // entirely.
        bool tempBool16 = ctx->GetS64(2) <= 0;
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
        if (!tempBool16)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
            ctx->SetS32(5, 5111808);
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetS32(5, ctx->GetS32(5) + -6264);
            // 4294967292 wraps to -4, so this reads the last filled slot: count 3 with array A
            // reads A+8, the entry at index 2.
            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
            ctx->SetS32(7, 160);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            // The second call uses the table's next pair, the halfword at +16 as the pointer
            // adjustment and the word at +20 as the target, with 5111808 - 6264 and 160 in
            // registers 5 and 7.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20));
            uint t5 = ctx->GetU32(3);
            ctx->SetU64(31, 3643228);
            ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(t5, ctx, ram);
            // The count is reloaded after the call rather than reused, then decremented, dropping
            // the top entry.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(2));
        }
        // Same global-field test and conditional call to sub_003B35D8 as in sub_003795C0.
        ctx->SetS32(2, 4849664);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958964));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        bool tempBool13 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        if (!tempBool13)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            bool tempBool11 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            if (!tempBool11)
            {
                ctx->SetU64(31, 3643280);
                sub_003B35D8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            }
        }
        else
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }

        // Exit block
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_003797A8(CpuContext* ctx, byte* ram)
    {
        // Same steps as sub_003795C0 except that the first fixed routine is sub_00374528 instead
        // of sub_0036EE30.
        if (RuntimeDispatcher.CheckEntry(3643304u, ctx, ram)) return;

        // entry:
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(6, 5111808);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(6, ctx->GetS32(6) + -6424);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(5, 5111808);
        ctx->SetS32(7, 138);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
        ctx->SetS32(5, ctx->GetS32(5) + -6480);
        ctx->SetZ32(4, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 0));
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(2));
        ctx->SetS32(4, (int)ctx->GetU32(4) << 2);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 56));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0));
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(9));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        uint t7 = ctx->GetU32(3);
        ctx->SetU64(31, 3643428);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t7, ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3643440);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00374528(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3643452);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0036D230(ctx, ram);
        ctx->SetS32(2, 4849664);
        // Same global-field test as the other routines: sub_003B35D8 runs only when that field is
        // non-zero and this structure's stack count is zero.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958964));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
        bool tempBool14 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        if (!tempBool14)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
            bool tempBool15 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            if (!tempBool15)
            {
                ctx->SetU64(31, 3643492);
                sub_003B35D8(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
                ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            }
        }
        else
        {
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }

        // Exit block
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    public static unsafe void sub_00379878(CpuContext* ctx, byte* ram)
    {
        // Same entry check, keyed by this function's address.
        if (RuntimeDispatcher.CheckEntry(3643512u, ctx, ram)) return;

        // entry:
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // Register 2 starts as 0xFFFFFF00; the AND with itself leaves it unchanged, and registers
        // 7 and 9 become the masks 0xFFFF00FF and 0xFF00FFFF.
        ctx->SetS32(2, -256);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetS32(7, -65536);
        // Floating-point register 20 is saved as raw bits at offset 48 because it is used below to
        // hold the assembled value.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetFpuBits(20));
        ctx->SetU64(7, ctx->GetU64(7) | 255);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(9, -16777216);
        ctx->SetU64(9, ctx->GetU64(9) | 65535);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Register 5 holds the address of a cursor; four successive bytes are read from it.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
        ctx->SetZ32(8, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0));
        // Each byte lane is cleared with a mask and then ORed in, giving b0 | b1<<8 | b2<<16 |
        // b3<<24 without an aligned word read; bytes 00 00 80 3F yield 0x3F800000.
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(7));
        ctx->SetZ32(7, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0));
        ctx->SetS32(6, (int)ctx->GetU32(6) << 8);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(6));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetZ32(8, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 0));
        ctx->SetS32(7, (int)ctx->GetU32(7) << 16);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(9));
        ctx->SetS32(6, 16711680);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(7));
        ctx->SetU64(6, ctx->GetU64(6) | 65535);
        ctx->SetS32(7, 4849664);
        ctx->SetS32(8, (int)ctx->GetU32(8) << 24);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(6));
        // 4294964768 wraps to -2528: register 16 gets the head of a list stored at 4849664 - 2528.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294964768));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(8));
        // The assembled word is kept as raw bits in floating-point register 20.
        ctx->SetFpuBits(20, ctx->GetU32(2));
        bool tempBool15 = ctx->GetU64(16) == ctx->GetU64(0);
        // The cursor is stored back advanced by 4.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0, ctx->GetU32(3));
        if (!tempBool15)
        {
            // Reuse path: the head object is unlinked by making its word at offset 12 the new
            // head, and bit 2 (value 4) is set in its word at offset 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294958964));
            ctx->SetU64(6, ctx->GetU64(2) | 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294964768, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(6));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0));
            // The global at 4849664 - 8332 holds a limit at offset 0, a count at offset 4 and an
            // array pointer at offset 8; the object is appended only while count < limit, compared
            // as signed.
            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(2) ? 1u : 0);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
                ctx->SetS32(3, (int)ctx->GetU32(4) << 2);
                ctx->SetS32(4, ctx->GetS32(4) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0, ctx->GetU32(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
            }
            else
            {
                // When the array is full, -5 equals ~4, so bit 2 is cleared again and the object
                // is not recorded.
                ctx->SetS32(2, -5);
                ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0, ctx->GetU32(2));
            }

            // Offset 12, which held the list link, is overwritten with the assembled value.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20));
            // Register 8 carries the object into the push below on both paths.
            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            // Allocation path: sub_003AD6B8 is called with the word at 5439488 - 26344 and 16, its
            // result in register 2 becomes the object, and sub_003ACB48 is then called on it with
            // 6.
            ctx->SetS32(2, 5439488);
            ctx->SetS32(5, 16);
            ctx->SetU64(31, 3643776);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294940952));
            sub_003AD6B8(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(5, 6);
            ctx->SetU64(31, 3643792);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5242880);
            // The new object gets the value at offset 12 and the table pointer 5242880 - 29800 at
            // offset 8, which the table call below reads; the reuse path keeps whatever table
            // pointer the object already had.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetFpuBits(20));
            ctx->SetS32(3, ctx->GetS32(3) + -29800);
            ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
        }

        // Pushes the object onto the stack of the structure from register 4 (count at 0, slots at
        // 8), as the other routines do.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0));
        ctx->SetS32(5, 5111808);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetS32(6, 5111808);
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        ctx->SetS32(5, ctx->GetS32(5) + -6480);
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0, ctx->GetU32(8));
        ctx->SetS32(6, ctx->GetS32(6) + -6424);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(3));
        ctx->SetS32(7, 138);
        // Table call on the object through the adjustment at +8 and target at +12, with 5111808 -
        // 6480, 5111808 - 6424 and 138 as the remaining arguments.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
        uint t8 = ctx->GetU32(3);
        ctx->SetU64(31, 3643880);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t8, ctx, ram);
        // Registers 16, 17, 31 and floating-point 20 are restored from the frame before the 64
        // bytes are released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

}
