/*
 * Four routines work on a guest CPU context and guest memory. Each opens a stack frame through
 * register 29, saves the registers it overwrites, and restores them before passing the return
 * address in register 31 to RuntimeDispatcher.OnReturn. sub_004869B0 runs a chain of setup calls,
 * retrying one of them after a countdown wait. It then writes a word at 5963776+14760 and sets two
 * flag words at 4849664+21604 and +21608. sub_00486BB8 checks that word through three calls to
 * sub_0047C2F0, and sub_00486C48 clears the 21604 flag and passes the same word's address to
 * sub_0047C480. Results come back in register 2, where negative values report failure.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled function at 0x00486968.
    /// </summary>
    public static void sub_00486968(CpuContext* ctx, byte* ram)
    {
        // A true result from CheckEntry ends the routine before any register or guest memory is
        // touched.
        if (RuntimeDispatcher.CheckEntry(0x00486968, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -32);
        // Register 5 points to a two-word record: the first word is the address handed to
        // CallIndirect and the second, loaded into register 4 below, is its argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // The test for a zero first word is taken after both frame stores, so the restores at the
        // end are valid on the skip path as well as the call path.
        bool c0 = ctx->GetU64(3) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(16));
        if (c0) goto L_004869DC;
        ctx->SetS32(2, 5963776);
        // Register 28 is parked in register 16, replaced by a global word for the duration of the
        // indirect call, and put back afterwards; register 16 itself was saved at stack offset 0.
        ctx->SetU64(16, ctx->GetU64(28) + ctx->GetU64(0));
        ctx->SetS32(28, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 14912));
        uint tmp38 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00486990);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        RuntimeDispatcher.CallIndirect(tmp38, ctx, ram);
        ctx->SetU64(28, ctx->GetU64(16) + ctx->GetU64(0));
    L_004869DC:
        ref uint ref57 = ref (ctx->Cop0)[12];
        // Bit 16 (65536) of coprocessor-0 register 12 is set on both the call path and the skip
        // path, just before the frame is torn down.
        ref57 |= 65536;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 0x004869B0.
    /// </summary>
    public static void sub_004869B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004869B0, ctx, ram))
            return;

        // The 128-byte frame holds registers 16 to 20 and 31 at offsets 32 to 112, and offsets 0,
        // 8 and 16 serve later as argument and scratch slots.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(16));
        ctx->SetS32(16, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112, ctx->GetU64(31));
        ctx->SetS32(17, ctx->GetS32(16) + 14848);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96, ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(19));
        ctx->SetU64(31, 0x004869DC);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(18));
        sub_004853F0(ctx, ram);
        // After sub_004853F0 returns, the words at 5963776+14848 and +14852 are cleared; register
        // 17 keeps that address and passes it to the second sub_00484F78 call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 14848, ctx->GetU32(0));
        ctx->SetU64(31, 0x004869E8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
        sub_004894F0(ctx, ram);
        ctx->SetS32(5, 4718592);
        ctx->SetS32(6, 5963776);
        ctx->SetS32(4, -2147483648);
        // The result of sub_004894F0 is kept in register 16 and decides below whether sub_00489540
        // runs before sub_00485A38.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 25880);
        ctx->SetS32(6, ctx->GetS32(6) + 14784);
        ctx->SetU64(31, 0x00486A08);
        // 17 is ORed onto -2147483648 (0x80000000) to form the first argument; the second call
        // uses 19 instead and passes register 17 as its third argument.
        ctx->SetU64(4, ctx->GetU64(4) | 17);
        sub_00484F78(ctx, ram);
        ctx->SetS32(5, 4718592);
        ctx->SetS32(4, -2147483648);
        ctx->SetS32(5, ctx->GetS32(5) + 26984);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00486A20);
        ctx->SetU64(4, ctx->GetU64(4) | 19);
        sub_00484F78(ctx, ram);
        bool c1 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(19, 5963776);
        // Both paths reach sub_00485A38 with register 16 at 5963776+14720; the nonzero path sets
        // it before calling sub_00489540 and jumps past the reload.
        if (c1) goto L_00486B68;
        ctx->SetU64(31, 0x00486A30);
        ctx->SetS32(16, ctx->GetS32(19) + 14720);
        sub_00489540(ctx, ram);
        goto L_00486A74;
    L_00486A30:
        ctx->SetS32(3, -(1));
    L_00486A38:
        ctx->SetS32(2, ctx->GetS32(2) + -(1));
        if (ctx->GetU64(2) != ctx->GetU64(3)) goto L_00486A38;
    L_00486B68:
        ctx->SetS32(16, ctx->GetS32(19) + 14720);
    L_00486A74:
        ctx->SetS32(5, -2147483648);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The arguments are the record at 5963776+14720, 0x80000001 and zero.
        ctx->SetU64(5, ctx->GetU64(5) | 1);
        ctx->SetU64(31, 0x00486A74);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00485A38(ctx, ram);
        bool c2 = ctx->GetS64(2) < 0;
        // -22 is written together with the sign test, so it is the return value only when the
        // result was negative; the fall-through path overwrites register 2.
        ctx->SetS32(2, -(22));
        if (c2) goto L_00486D70;
        // A zero word at offset 36 of the record sends control to the countdown and a new
        // sub_00485A38 call, repeating for as long as that word stays zero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
        bool c3 = ctx->GetU64(2) == ctx->GetU64(0);
        // This is loaded before the branch so the countdown starts from 1048576 when the branch is
        // taken.
        ctx->SetS32(2, 1048576);
        if (c3) goto L_00486A30;
        ctx->SetU64(31, 0x00486A90);
        ctx->SetS32(20, 4849664);
        sub_004862B8(ctx, ram);
        ctx->SetU64(31, 0x00486A98);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 21616));
        sub_004825A0(ctx, ram);
        ctx->SetS32(3, 5963776);
        ctx->SetS32(3, ctx->GetS32(3) + 14208);
        ctx->SetS32(4, ctx->GetS32(3) + 512);
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
        bool c4 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(18, 5963776);
        if (c4) goto L_00486B9C;
        ctx->SetS32(17, 5963776);
        ctx->SetS32(16, 5963776);
    L_00486B50:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
        ctx->SetS32(3, ctx->GetS32(3) + 16);
        ctx->SetU64(2, ctx->GetU64(3) < ctx->GetU64(4) ? 1UL : 0UL);
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L_00486B50;
        {
            int tmp135 = 1;
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 21616));
            // tmp135 is the constant 1, so this jump is always taken with register 4 already
            // loaded, and the identical setup at L_00486B9C is bypassed.
            if (tmp135 != 0) goto L_00486C7C;
        }
    L_00486B9C:
        ctx->SetS32(17, 5963776);
        ctx->SetS32(16, 5963776);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 21616));
    L_00486C7C:
        ctx->SetU64(31, 0x00486AF0);
        ctx->SetS32(16, ctx->GetS32(16) + 11968);
        sub_00482580(ctx, ram);
        ctx->SetS32(3, ctx->GetS32(17) + 12032);
        ctx->SetS32(7, ctx->GetS32(18) + 8768);
        // Two pointers are stored: 5963776+12032 at 5963776+8768, and 12032+1088 = 13120 past the
        // base in the word after it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8768, ctx->GetU32(3));
        ctx->SetS32(4, ctx->GetS32(19) + 14720);
        ctx->SetS32(3, ctx->GetS32(3) + 1088);
        ctx->SetS32(5, 255);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetU32(3));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
        ctx->SetS32(8, 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
        ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(10, 8);
        ctx->SetU64(31, 0x00486B2C);
        ctx->SetU64(11, ctx->GetU64(0) + ctx->GetU64(0));
        // The arguments are the record at 14720 in register 4, 255, 0, 8 in registers 8 and 10,
        // the area at 5963776+11968 in register 9, and 0, plus two zeroed words at stack offsets 0
        // and 8.
        sub_004863B8(ctx, ram);
        bool c5 = ctx->GetS64(2) >= 0;
        ctx->SetS32(4, 536870912);
        if (c5) goto L_00486CAC;
        ctx->SetS32(2, -(131072));
        {
            int tmp166 = 1;
            // A negative result returns -131072 | 65535, which is 0xFFFEFFFF, that is, -65537.
            ctx->SetU64(2, ctx->GetU64(2) | 65535);
            if (tmp166 != 0) goto L_00486D70;
        }
    L_00486CAC:
        ctx->SetS32(2, ctx->GetS32(16) + 4);
        // Both the area address and the address of the word after it are ORed with 536870912
        // before being read.
        ctx->SetU64(3, ctx->GetU64(16) | ctx->GetU64(4));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(4));
        ctx->SetS32(5, 5963776);
        ctx->SetS32(8, ctx->GetS32(5) + 14760);
        // Left/right load and store pairs copy a word without needing 4-byte alignment at either
        // address: the first word goes to 5963776+14760 and the second to stack offset 16.
        Ps2Memory.LoadWordLeft(ctx, ram, 4, ctx->GetU32(3) + 3);
        Ps2Memory.LoadWordRight(ctx, ram, 4, ctx->GetU32(3) + 0);
        Ps2Memory.StoreWordLeft(ctx, ram, 4, ctx->GetU32(8) + 3);
        Ps2Memory.StoreWordRight(ctx, ram, 4, ctx->GetU32(8) + 0);
        Ps2Memory.LoadWordLeft(ctx, ram, 3, ctx->GetU32(2) + 3);
        Ps2Memory.LoadWordRight(ctx, ram, 3, ctx->GetU32(2) + 0);
        Ps2Memory.StoreWordLeft(ctx, ram, 3, ctx->GetU32(29) + 19);
        Ps2Memory.StoreWordRight(ctx, ram, 3, ctx->GetU32(29) + 16);
        ctx->SetS32(6, 4849664);
        ctx->SetS32(5, 4849664);
        // Reading the second word back from the aligned stack slot lets it be tested as a whole
        // word.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(4, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 21604, ctx->GetU32(4));
        // Register 2 is zeroed, so this path returns 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // XOR with 2 followed by an unsigned test against 1 yields 1 only when the word equals 2.
        // For 2, 2^2 = 0 gives 1; for 3, 3^2 = 1 gives 0. The result goes to 4849664+21608, next
        // to the flag set to 1.
        ctx->SetU64(3, ctx->GetU64(3) ^ 2);
        ctx->SetU64(3, ctx->GetU64(3) < 1UL ? 1UL : 0UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 21608, ctx->GetU32(3));
    L_00486D70:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 0x00486BB8.
    /// </summary>
    public static void sub_00486BB8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00486BB8, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -80);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(19));
        ctx->SetS32(3, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(17));
        ctx->SetS32(19, ctx->GetS32(2) + 21444);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(18));
        ctx->SetS32(17, ctx->GetS32(3) + 14760);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU64(31));
        // Register 18 starts at zero and becomes the return value, and each of the three calls
        // gets 4 in register 6.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(16));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00486BF4);
        ctx->SetS32(6, 4);
        sub_0047C2F0(ctx, ram);
        bool c6 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(16, 4849664);
        // If either of the first two calls returns zero, the routine returns 0, because register
        // 18 is still zero at L_00486C0C.
        if (c6) goto L_00486C0C;
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // The second call pairs 5963776+14760 with the address held in the word at 4849664+21624,
        // and the third pairs that address with 4849664+21444.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 21624));
        ctx->SetU64(31, 0x00486C0C);
        ctx->SetS32(6, 4);
        sub_0047C2F0(ctx, ram);
        bool c7 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 21624));
        if (c7) goto L_00486C0C;
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00486C20);
        ctx->SetS32(6, 4);
        sub_0047C2F0(ctx, ram);
        // The unsigned test 0 < result turns any nonzero third result into 1, so the routine
        // returns 1 only when all three calls return nonzero.
        ctx->SetU64(18, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
    L_00486C0C:
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Recompiled function at 0x00486C48.
    /// </summary>
    public static void sub_00486C48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00486C48, ctx, ram))
            return;

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, 4849664);
        ctx->SetS32(4, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // Clearing the word at 4849664+21604 undoes the 1 that sub_004869B0 stores there after its
        // setup succeeds.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 21604, ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(4) + 14760);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00486C6C);
        ctx->SetS32(6, 4);
        // sub_0047C480 receives the word address 5963776+14760, which sub_00486BB8 also reads,
        // with 0 in register 5 and 4 in register 6.
        sub_0047C480(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        // The routine returns 0 regardless of what sub_0047C480 returned.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
