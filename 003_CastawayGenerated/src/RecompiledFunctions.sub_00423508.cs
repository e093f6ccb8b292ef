/*
 * Runs one PS2 routine on a CpuContext and emulated RAM using MIPS register conventions: arguments
 * in registers 4 to 7, result in register 2, return address in register 31 and stack pointer in
 * register 29. It checks the object in register 4 through an indirect call, a flag word and
 * sub_00425090, may look up a matching entry, and runs two more status calls. It then fills a
 * 128-byte buffer on the stack from the register 5 data. Depending on whether the first word of
 * the register 6 block equals 2, it obtains either an object at sp+128 through sub_003C6858 or a
 * value in register 21 through sub_00476760. It then feeds a 65536-byte buffer in chunks up to the
 * count in register 7, and makes a final call on the same object or value. It returns 1 when the
 * whole count was handled, 0 when part was left or for some statuses, and other codes from the
 * checks and the status mapping.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>PS2 method function at 0x00423508.</summary>
    public static unsafe void sub_00423508(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true for this address, the whole body is
        // skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(0x00423508, ctx, ram)) return;
        bool branch;
        uint target;
        // Reserves a 256-byte frame laid out as follows. The buffer occupies sp to sp+127. The
        // words at sp+128, sp+132 and sp+136 receive results passed back by address. sp+144 keeps
        // register 31, and sp+160 to sp+255 keep registers 16 to 21 as 128-bit values so every
        // exit can restore them.
        ctx->SetS32(29, (int)((int)ctx->GetS32(29) + (int)-256));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 224U), ctx->GetVec(17));
        // Register 0 is the MIPS zero register, so adding it is a plain copy. Registers 17 to 20
        // keep the four arguments from registers 4 to 7 across the calls below.
        ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 208U), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 192U), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 176U), ctx->GetVec(20));
        ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(5) + ctx->GetU64(0))));
        ctx->SetU64(19, unchecked((ulong)(ctx->GetU64(6) + ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 240U), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 160U), ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 144U), ctx->GetU64(31));
        // Before each call, register 31 is loaded with the address that follows the call. Its
        // caller value was saved at sp+144 just above.
        ctx->SetU64(31, 0x0042353CUL);
        ctx->SetU64(20, unchecked((ulong)(ctx->GetU64(7) + ctx->GetU64(0))));
        // sub_00435928 receives the four original arguments unchanged in registers 4 to 7.
        sub_00435928(ctx, ram);
        // This sets up an indirect call through a table. The first word of the object in register
        // 17 points to a table; its signed 16-bit entry at +208 is added to the object pointer to
        // form the first argument, and its word at +212 is the target.
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
        ctx->SetS32(4, unchecked((int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 208U)))))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 212U)))));
        target = ctx->GetU32(2);
        ctx->SetU64(31, 0x00423554UL);
        ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(17) + (int)ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // The test captures the call result before register 2 is cleared, so a zero result exits
        // returning 0. The same capture-then-set order recurs before later gotos.
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        if (branch) { goto L12; }
        // A zero word at offset 4 of the object also exits returning 0.
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(17) + 4U)))));
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        if (branch) { goto L12; }
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)))));
        ctx->SetU64(31, 0x00423574UL);
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
        // sub_00425090 receives the object and the first word of the register 19 block.
        sub_00425090(ctx, ram);
        ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        ctx->SetS32(2, -6);
        // A result of -6 triggers exactly one repeat of the same call, and the second result is
        // used whatever it is.
        if (ctx->GetU64(3) == ctx->GetU64(2))
        {
            ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)))));
            ctx->SetU64(31, 0x00423590UL);
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
            sub_00425090(ctx, ram);
            ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        }
        // Only a positive status continues. Zero or a negative value, including a second -6,
        // becomes the return value.
        if (unchecked((long)ctx->GetU64(3)) > (long)0L)
        {
            // Register 3 gets the first byte of the register 18 data, sign-extended, for the test
            // against 47 at L1.
            ctx->SetS32(3, unchecked((int)((sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(18))))));
            goto L1;
        }
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(3) + ctx->GetU64(0))));
        goto L12;
    L0:
        ctx->SetS32(2, unchecked((int)((int)ctx->GetS32(17) + (int)ctx->GetS32(4))));
        ctx->SetS32(16, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + 24U)))));
        goto L2;
    L1:
        ctx->SetS32(2, 47);
        branch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(17) + (int)1028)));
        if (branch) { goto L3; }
        // Searches two 1000-byte entries at register 17 + 1000 and + 2000. Register 3 walks the
        // key words at +1028 and +2028, register 4 tracks the entry offset, and register 5 (+3028)
        // is the end bound.
        ctx->SetS32(4, 1000);
        ctx->SetS32(5, unchecked((int)((int)ctx->GetS32(17) + (int)3028)));
    L14:
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)))));
        // A key equal to the fourth argument in register 20 jumps to L0. Register 4 is advanced
        // only after this test, so it still names the matching entry.
        branch = ctx->GetU64(20) == ctx->GetU64(2);
        ctx->SetS32(3, unchecked((int)((int)ctx->GetS32(3) + (int)1000)));
        if (branch) { goto L0; }
        // Trace: the first pass reads +1028, and register 3 becomes +2028, which is below +3028,
        // so it loops. The second pass reads +2028, register 3 becomes +3028, the signed less-than
        // fails and the loop ends.
        ctx->SetU64(2, unchecked(unchecked((long)ctx->GetU64(3)) < unchecked((long)ctx->GetU64(5)) ? 1UL : 0UL));
        branch = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(4) + (int)1000)));
        if (branch) { goto L14; }
        // With no match, register 16 is zero for the calls at L2.
        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
    L2:
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
        ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        ctx->SetU64(31, 0x004235F8UL);
        ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
        // sub_00425170 receives the object, the register 19 block, the found word (or 0) and the
        // register 18 data. A non-zero result goes straight to the 47 test.
        sub_00425170(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(3, unchecked((int)((sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(18))))));
        }
        else
        {
            ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
            ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
            ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
            ctx->SetU64(31, 0x00423614UL);
            ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
            // On a zero result, sub_004242D8 receives the same values with registers 5 and 6
            // swapped. Any result other than 1 is returned as it is.
            sub_004242D8(ctx, ram);
            ctx->SetU64(3, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
            ctx->SetS32(2, 1);
            branch = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(3) + ctx->GetU64(0))));
            if (branch) { goto L12; }
            ctx->SetS32(3, unchecked((int)((sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(18))))));
        }
        // A first byte other than 47 goes to L4, which fills the buffer in three steps. Register 5
        // already points at the buffer for sub_004352C8.
        ctx->SetS32(2, 47);
        branch = ctx->GetU64(3) != ctx->GetU64(2);
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
        if (branch) { goto L4; }
    L3:
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
        ctx->SetU64(31, 0x00423640UL);
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
        sub_0047C954(ctx, ram);
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)))));
        goto L5;
    L4:
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(17) + ctx->GetU64(0))));
        ctx->SetU64(31, 0x00423654UL);
        ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(19) + ctx->GetU64(0))));
        // sub_004352C8 receives the object, the buffer at sp and the register 19 block. Then
        // sub_0047C538 is called twice on the same buffer, first with 5242880 + 11088 = 5253968
        // and then with the register 18 data, so the order of these three calls decides the buffer
        // contents.
        sub_004352C8(ctx, ram);
        ctx->SetS32(5, 5242880);
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
        ctx->SetU64(31, 0x00423664UL);
        ctx->SetS32(5, unchecked((int)((int)ctx->GetS32(5) + (int)11088)));
        sub_0047C538(ctx, ram);
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
        ctx->SetU64(31, 0x00423670UL);
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
        sub_0047C538(ctx, ram);
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)))));
    L5:
        ctx->SetU64(21, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        // XOR with 2 gives zero only when the word equals 2, so any other value takes L7.
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(4) ^ 2UL)));
        branch = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 128U), ctx->GetU32(0));
        if (branch) { goto L7; }
        // Register 16 becomes 5439488 + 4528 = 5444016 and is passed to sub_003DA158 and then to
        // sub_003DA180. A zero result from either returns -1.
        ctx->SetS32(2, 5439488);
        ctx->SetS32(16, unchecked((int)((int)ctx->GetS32(2) + (int)4528)));
        ctx->SetU64(31, 0x00423694UL);
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        sub_003DA158(ctx, ram);
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, -1);
        if (branch) { goto L12; }
        ctx->SetU64(31, 0x004236A4UL);
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        sub_003DA180(ctx, ram);
        branch = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(7, 5242880);
        if (!branch)
        {
            ctx->SetS32(2, -1);
            goto L12;
        }
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        ctx->SetS32(7, unchecked((int)((int)ctx->GetS32(7) + (int)11136)));
        // sub_003C6858 receives the following in registers 4 to 10: register 16, the address
        // sp+128 to fill, the buffer at sp, 5242880 + 11136 = 5254016, 1, 0x80000000 and 33943. A
        // non-zero result continues at L10, and zero returns 0 through L6.
        ctx->SetS32(5, unchecked((int)((int)ctx->GetS32(29) + (int)128)));
        ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
        ctx->SetS32(8, 1);
        ctx->SetS32(9, unchecked((int)2147483648U));
        ctx->SetU64(31, 0x004236D4UL);
        ctx->SetU64(10, unchecked((ulong)(ctx->GetU64(0) | 33943UL)));
        sub_003C6858(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0)) { goto L10; }
    L6:
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        goto L12;
    L7:
        ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(29) + ctx->GetU64(0))));
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetU64(31, 0x004236F4UL);
        ctx->SetS32(7, 514);
        sub_00476760(ctx, ram);
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        // Its result is stored at sp+132 so that sub_00476DA0 can take that address as its third
        // argument. The word is then reloaded and kept in register 21.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 132U), ctx->GetU32(2));
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetU64(31, 0x00423708UL);
        ctx->SetS32(6, unchecked((int)((int)ctx->GetS32(29) + (int)132)));
        sub_00476DA0(ctx, ram);
        ctx->SetS32(4, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 132U)))));
        // A non-negative value continues at L10, and negative values go through the mapping below,
        // which L21 repeats. -8, -7, -5, -101, -120 and -121 return 0; -3 returns -3; -4 returns
        // -7; -2 returns -2; anything else returns -1.
        branch = unchecked((long)ctx->GetU64(4)) >= (long)0L;
        ctx->SetU64(21, unchecked((ulong)(ctx->GetU64(4) + ctx->GetU64(0))));
        if (branch) { goto L10; }
        // Values from -6 to -1 are handled at L16, and -8 and -7 go to L6. Values below -8 are
        // split at -119.
        ctx->SetU64(2, unchecked(unchecked((long)ctx->GetU64(4)) < unchecked((long)-6L) ? 1UL : 0UL));
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, unchecked(unchecked((long)ctx->GetU64(4)) < unchecked((long)-8L) ? 1UL : 0UL));
        if (branch) { goto L16; }
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, -120);
        if (branch) { goto L6; }
        branch = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetU64(2, unchecked(unchecked((long)ctx->GetU64(4)) < unchecked((long)-119L) ? 1UL : 0UL));
        if (branch) { goto L6; }
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, -121);
        // Below -119, -120 and -121 return 0. From -119 to -9, only -101 returns 0, at L15.
        if (branch) { goto L15; }
        branch = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetS32(2, -1);
        if (branch) { goto L6; }
        // Paths that jump straight to L13 restore register 16 themselves, because L13 skips that
        // reload.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 240U)));
        goto L13;
    L15:
        ctx->SetS32(2, -101);
        branch = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetS32(2, -1);
        if (branch) { goto L6; }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 240U)));
        goto L13;
    L16:
        ctx->SetS32(2, -3);
        branch = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetU64(2, unchecked(unchecked((long)ctx->GetU64(4)) < unchecked((long)-2L) ? 1UL : 0UL));
        if (branch) { goto L8; }
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, -5);
        if (branch) { goto L17; }
        branch = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetS32(2, -4);
        if (branch) { goto L6; }
        branch = ctx->GetU64(4) == ctx->GetU64(2);
        ctx->SetS32(2, -1);
        if (branch) { goto L9; }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 240U)));
        goto L13;
    L17:
        ctx->SetS32(2, -2);
        branch = ctx->GetU64(4) == ctx->GetU64(2);
        // At L17 register 2 already holds the return value: -2 when the status is -2, otherwise
        // -1.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 240U)));
        if (branch) { goto L13; }
        branch = ctx->GetU64(4) != ctx->GetU64(0);
        ctx->SetS32(2, -1);
        if (branch) { goto L13; }
        ctx->SetS32(2, 1);
        goto L13;
    L8:
        ctx->SetS32(2, -3);
        goto L12;
    L9:
        ctx->SetS32(2, -7);
        goto L12;
    L10:
        ctx->SetU64(31, 0x004237BCUL);
        // Register 17 is reused as the remaining count, taken from the fourth argument, so the
        // object pointer it held is no longer used after this point.
        ctx->SetU64(17, unchecked((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
        // The result of sub_003BD250 is passed to sub_003BFC60 with 65536, 64, 0 and 0. The
        // returned pointer is kept in register 18 as the chunk buffer, and sub_0047C480 is called
        // on it with 0 and 65536.
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        ctx->SetS32(5, 65536);
        ctx->SetS32(6, 64);
        ctx->SetU64(7, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetU64(31, 0x004237D4UL);
        ctx->SetU64(8, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        sub_003BFC60(ctx, ram);
        ctx->SetU64(18, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
        ctx->SetU64(31, 0x004237E8UL);
        ctx->SetS32(6, 65536);
        sub_0047C480(ctx, ram);
        // A zero count skips the loop, so the function can return 1 without any chunk call.
        if (ctx->GetU64(17) == ctx->GetU64(0)) { goto L20; }
        // Register 20 is reused as the chunk limit of 65536.
        ctx->SetS32(20, 65536);
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)))));
    L18:
        ctx->SetU64(3, unchecked(ctx->GetU64(20) < ctx->GetU64(17) ? 1UL : 0UL));
        ctx->SetU64(16, unchecked((ulong)(ctx->GetU64(20) + ctx->GetU64(0))));
        // The first word of the register 19 block is read again on each pass and chooses between
        // the indirect call and L19.
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) ^ 2UL)));
        branch = ctx->GetU64(2) != ctx->GetU64(0);
        if (ctx->GetU64(3) == 0UL)
        {
            ctx->SetU64(16, ctx->GetU64(17));
        }
        if (branch) { goto L19; }
        // When the word is 2, the object stored at sp+128 is called through its table. Its word at
        // +40 points to a table whose signed 16-bit entry at +32 adjusts the object pointer and
        // whose word at +36 is the target; the buffer and chunk size follow as arguments, and the
        // result goes to sp+136.
        ctx->SetS32(7, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 128U)))));
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
        ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 40U)))));
        ctx->SetS32(4, unchecked((int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 32U)))))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 36U)))));
        target = ctx->GetU32(2);
        ctx->SetU64(31, 0x0042382CUL);
        ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(7) + (int)ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 136U), ctx->GetU32(2));
        goto L11;
    L19:
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(21) + ctx->GetU64(0))));
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
        ctx->SetU64(31, 0x00423844UL);
        ctx->SetU64(6, unchecked((ulong)(ctx->GetU64(16) + ctx->GetU64(0))));
        sub_00476C28(ctx, ram);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 136U), ctx->GetU32(2));
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetU64(31, 0x00423858UL);
        ctx->SetS32(6, unchecked((int)((int)ctx->GetS32(29) + (int)136)));
        sub_00476DA0(ctx, ram);
    L11:
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 136U)))));
        if (unchecked((long)ctx->GetU64(2)) < (long)0L || ctx->GetU64(2) != ctx->GetU64(16)) { goto L20; }
        ctx->SetS32(17, unchecked((int)((int)ctx->GetS32(17) - (int)ctx->GetS32(16))));
        if (ctx->GetU64(17) == ctx->GetU64(0)) { goto L20; }
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)))));
        goto L18;
    L20:
        ctx->SetU64(31, 0x00423880UL);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(2) + ctx->GetU64(0))));
        ctx->SetU64(31, 0x0042388CUL);
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(18) + ctx->GetU64(0))));
        sub_003BFF60(ctx, ram);
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)))));
        ctx->SetU64(2, unchecked((ulong)(ctx->GetU64(2) ^ 2UL)));
        branch = ctx->GetU64(2) != ctx->GetU64(0);
        // When the word is 2, the routine finishes with another indirect call on the sp+128
        // object, using table entries +56 for the offset and +60 for the target. It then calls
        // sub_003DA0A8 with 5444016 and sp+128.
        ctx->SetS32(5, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 128U)))));
        if (branch) { goto L21; }
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(5) + 40U)))));
        ctx->SetS32(4, unchecked((int)(unchecked((short)(Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 56U)))))));
        ctx->SetS32(2, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 60U)))));
        target = ctx->GetU32(2);
        ctx->SetU64(31, 0x004238B0UL);
        ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(5) + (int)ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetS32(4, 5439488);
        ctx->SetS32(5, unchecked((int)((int)ctx->GetS32(29) + (int)128)));
        ctx->SetU64(31, 0x004238C0UL);
        ctx->SetS32(4, unchecked((int)((int)ctx->GetS32(4) + (int)4528)));
        sub_003DA0A8(ctx, ram);
        // Returns 1 when the remaining count is zero and 0 when part of it was left.
        ctx->SetU64(2, unchecked(ctx->GetU64(17) < 1UL ? 1UL : 0UL));
        goto L12;
    L21:
        ctx->SetU64(31, 0x004238D0UL);
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(21) + ctx->GetU64(0))));
        sub_004768C0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + 136U), ctx->GetU32(2));
        ctx->SetU64(4, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetU64(5, unchecked((ulong)(ctx->GetU64(0) + ctx->GetU64(0))));
        ctx->SetU64(31, 0x004238E4UL);
        ctx->SetS32(6, unchecked((int)((int)ctx->GetS32(29) + (int)136)));
        sub_00476DA0(ctx, ram);
        ctx->SetS32(3, unchecked((int)(Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 136U)))));
        branch = unchecked((long)ctx->GetU64(3)) >= (long)0L;
        // A non-negative status returns 1 or 0 according to the remaining count. A negative one
        // goes through the same mapping as after L7, with register 3 holding the status.
        ctx->SetU64(2, unchecked(ctx->GetU64(17) < 1UL ? 1UL : 0UL));
        if (branch) { goto L12; }
        ctx->SetU64(2, unchecked(unchecked((long)ctx->GetU64(3)) < unchecked((long)-6L) ? 1UL : 0UL));
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, unchecked(unchecked((long)ctx->GetU64(3)) < unchecked((long)-8L) ? 1UL : 0UL));
        if (branch) { goto L22; }
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, -120);
        if (branch) { goto L6; }
        branch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, unchecked(unchecked((long)ctx->GetU64(3)) < unchecked((long)-119L) ? 1UL : 0UL));
        if (branch) { goto L6; }
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, -121);
        if (branch) { goto L23; }
        branch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, -1);
        if (branch) { goto L6; }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 240U)));
        goto L13;
    L23:
        ctx->SetS32(2, -101);
        branch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, -1);
        if (branch) { goto L6; }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 240U)));
        goto L13;
    L22:
        ctx->SetS32(2, -3);
        branch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetU64(2, unchecked(unchecked((long)ctx->GetU64(3)) < unchecked((long)-2L) ? 1UL : 0UL));
        if (branch) { goto L8; }
        branch = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, -5);
        if (branch) { goto L24; }
        branch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, -4);
        if (branch) { goto L6; }
        branch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, -1);
        if (branch) { goto L9; }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 240U)));
        goto L13;
    L24:
        ctx->SetS32(2, -2);
        branch = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 240U)));
        if (branch) { goto L13; }
        branch = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, 1);
        if (branch) { goto L13; }
        ctx->SetS32(2, -1);
    L12:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 240U)));
    L13:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 224U)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 208U)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 192U)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 176U)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 160U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 144U)));
        ctx->SetS32(29, unchecked((int)((int)ctx->GetS32(29) + (int)256)));
        // After the 256-byte frame is released, the restored register 31 is handed to
        // RuntimeDispatcher.OnReturn, with register 2 carrying the result.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
