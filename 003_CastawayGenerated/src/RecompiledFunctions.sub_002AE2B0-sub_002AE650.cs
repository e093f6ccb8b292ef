/*
 * Three routines that run against a CPU register context and a RAM image. Arguments arrive in
 * registers 4 to 7, results leave in register 2, and register 0 is used throughout as the constant
 * zero. Each method first asks RuntimeDispatcher.CheckEntry whether to skip its body, then opens a
 * frame by moving register 29, saves register 31 and any of registers 16 to 21 it reuses, and at
 * the end restores them and passes register 31 to RuntimeDispatcher.OnReturn. Calls between
 * methods pass only through the shared context and memory, so every value that must outlive a call
 * sits in a saved register or in the frame.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_003E0188 with the value from register 6 and uses its result to choose up to three
    /// sub_0027A1D0 calls. Results 0, 1 and 2 each have their own set of calls, and any other
    /// result makes no call. Each call also needs the words at offsets 0 and 28 of the pointer from
    /// register 4 to be nonzero.
    /// </summary>
    public static void sub_002AE2B0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns before changing register 29, so none of
        // the saves or restores below happen.
        if (RuntimeDispatcher.CheckEntry(2810544u, ctx, ram))
        {
            return;
        }

        // Opens a 32-byte frame with register 16 saved at offset 16 and register 31 at offset 0.
        // Every exit path reloads both before the frame is released.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // Register 16 keeps the incoming pointer across the calls, because register 4 is
        // overwritten with each call's first argument.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Before each call, register 31 is set to the address the call returns to, which is the
        // value these methods pass to OnReturn when they finish.
        ctx->SetU64(31, 2810568UL);
        ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(0));
        sub_003E0188(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        bool condition_0 = !(ctx->GetU64(3) == ctx->GetU64(0));
        // Register 2 becomes 1 on both paths. The nonzero path compares the result against it at
        // L2, and the zero path overwrites it just below.
        ctx->SetS32(2, 1);
        if (condition_0) goto L2;
        ctx->SetS32(2, 5046272);
        // This is the first guard for result 0: a zero word at offset 0 skips this call but still
        // leads to the later guards.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool condition_1 = ctx->GetU64(3) == ctx->GetU64(0);
        // 5046272 + -12152 = 5034120 is the address passed in register 5. The second and third
        // calls use -12136 and -12120, which gives 5034136 and 5034152.
        ctx->SetS32(5, ctx->GetS32(2) + -12152);
        if (condition_1) goto L0;
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        bool condition_2 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (condition_2) goto L1;
        // Register 6 receives its high part here and its low 16 bits are ORed in two lines down.
        // Each call site builds its own constant this way.
        ctx->SetS32(6, -249036800);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        ctx->SetU64(6, ctx->GetU64(6) | 24563UL);
        ctx->SetU64(31, 2810628UL);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        // Every sub_0027A1D0 call receives these arguments: register 4 holds the word at offset
        // 28, register 5 the address, register 6 the constant, register 7 the word at offset 124,
        // and register 8 zero.
        sub_0027A1D0(ctx, ram);

    // Reached after the first call, or when the word at offset 0 was zero. That word is read again
    // because the call may have changed both register 3 and the memory.
    L0:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));

    // Reached when the offset-28 word was zero, with register 3 still holding the offset-0 word
    // read just before.
    L1:
        bool condition_3 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -12136);
        if (condition_3) goto L6;
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        bool condition_4 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(6, 1799094272);
        if (condition_4) goto L6;
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        bool condition_5 = true;
        ctx->SetU64(6, ctx->GetU64(6) | 52088UL);
        // For result 0 the second call's constant is built here, and the path jumps to the call at
        // L5, which it shares with result 1.
        if (condition_5) goto L5;

    // Handles result 1. Any other nonzero result sets register 2 to 2 and goes on to L8.
    L2:
        bool condition_6 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(2, 2);
        if (condition_6) goto L8;
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool condition_7 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -12152);
        if (condition_7) goto L3;
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        bool condition_8 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (condition_8) goto L4;
        // The first call for result 1 uses the same constant as the first call for result 2.
        ctx->SetS32(6, -1106051072);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        ctx->SetU64(6, ctx->GetU64(6) | 57255UL);
        ctx->SetU64(31, 2810724UL);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);

    L3:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));

    L4:
        bool condition_9 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -12136);
        if (condition_9) goto L6;
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        bool condition_10 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (condition_10) goto L7;
        ctx->SetS32(6, -226361344);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        ctx->SetU64(6, ctx->GetU64(6) | 50983UL);

    L5:
        ctx->SetU64(31, 2810772UL);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);

    // A failed second guard lands here, but the third guard at L7 still runs.
    L6:
        ctx->SetS32(2, 5046272);

    // Results 0 and 1 share this third call. For example, with result 1 and every guard passing,
    // the addresses passed are 5034120, 5034136 and then 5034152.
    L7:
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool condition_11 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -12120);
        if (condition_11) goto L12;
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        bool condition_12 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(6, 699596800);
        if (condition_12) goto L12;
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        ctx->SetU64(6, ctx->GetU64(6) | 44782UL);
        ctx->SetU64(31, 2810816UL);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);
        bool condition_13 = true;
        // Register 16 is restored before the jump, because this path bypasses L12.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        if (condition_13) goto L13;

    // Handles result 2. Any other value restores register 16 and goes straight to the epilogue
    // without making a call.
    L8:
        bool condition_14 = !(ctx->GetU64(3) == ctx->GetU64(2));
        if (condition_14) { ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); goto L13; }
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool condition_15 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -12152);
        if (condition_15) goto L9;
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        bool condition_16 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (condition_16) goto L10;
        ctx->SetS32(6, -1106051072);
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        ctx->SetU64(6, ctx->GetU64(6) | 57255UL);
        ctx->SetU64(31, 2810880UL);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);

    L9:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));

    L10:
        bool condition_17 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -12136);
        if (condition_17) goto L11;
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        bool condition_18 = ctx->GetU64(4) == ctx->GetU64(0);
        // The second call for result 2 reuses the constant from result 0's second call. Its third
        // call at 166 has a constant of its own.
        ctx->SetS32(6, 1799094272);
        if (condition_18) goto L11;
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        ctx->SetU64(6, ctx->GetU64(6) | 52088UL);
        ctx->SetU64(31, 2810924UL);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);

    L11:
        ctx->SetS32(2, 5046272);
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool condition_19 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(2) + -12120);
        if (condition_19) goto L12;
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u)));
        bool condition_20 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetS32(6, 1854996480);
        if (condition_20) goto L12;
        ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124u)));
        ctx->SetU64(6, ctx->GetU64(6) | 628UL);
        ctx->SetU64(31, 2810968UL);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0027A1D0(ctx, ram);

    // Paths whose last guard failed restore register 16 here.
    L12:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));

    // Restores the return address and releases the 32-byte frame.
    L13:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 when the pointers in registers 4 and 5 are equal. Otherwise, for each pointer, it
    /// passes the word at offset 20 to sub_001D9E48 to get an object, picks one value per object
    /// and passes the pair to sub_0047DE90. That call's register 2 result becomes the method's
    /// result.
    /// </summary>
    public static void sub_002AE468(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2810984u, ctx, ram))
        {
            return;
        }

        // The 2160-byte frame holds two byte areas at offsets 0 and 1024, register 31 at 2048, and
        // registers 16 to 21 at 2064 through 2144.
        ctx->SetS32(29, ctx->GetS32(29) + -2160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 2144u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 2128u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 2112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 2096u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 2080u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 2064u, ctx->GetVec(21));
        bool condition_21 = !(ctx->GetU64(4) == ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 2048u, ctx->GetU64(31));
        if (condition_21) goto L22;
        bool condition_22 = true;
        // With equal pointers, register 2 is cleared and the method jumps straight to the restore
        // code.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (condition_22) goto L23;

    L22:
        ctx->SetU64(31, 2811040UL);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u)));
        sub_001D9E48(ctx, ram);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20u)));
        ctx->SetU64(31, 2811052UL);
        // Register 18 holds the first resolved object and register 20 the second.
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001D9E48(ctx, ram);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        // By default each object's value is the word at offset 20 of that object: register 21 for
        // the first and register 19 for the second.
        ctx->SetS32(21, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u)));
        ctx->SetS32(19, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20u)));
        ctx->SetU64(31, 2811072UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // If sub_001DA268 returns zero, or if sub_0047C808 returns nonzero when compared against
        // address 5046272 + -11912 = 5034360, the default is kept.
        sub_001DA268(ctx, ram);
        bool condition_23 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, 5046272);
        if (condition_23) goto L24;
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(31, 2811092UL);
        ctx->SetS32(5, ctx->GetS32(5) + -11912);
        sub_0047C808(ctx, ram);
        bool condition_24 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!condition_24) goto L24;
        bool condition_25 = ctx->GetU64(18) == ctx->GetU64(0);
        // The area at offset 0 starts with a zero byte. If register 18 is zero, that empty area
        // replaces the default at L26.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)(ctx->GetU32(0)));
        if (condition_25) goto L26;
        ctx->SetU64(31, 2811116UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001DA068(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2811128UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261C50(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2811140UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 2811156UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The first sub_00302AF0 call fills the area starting at offset 0. It receives the
        // sub_00261C50 result and the sub_00261F98 result for the object from sub_001DA068.
        sub_00302AF0(ctx, ram);
        ctx->SetU64(31, 2811164UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        // Byte 44 is stored at the area offset equal to the value sub_00261F98 now returns for
        // register 17.
        ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(2));
        ctx->SetS32(3, 44);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)(ctx->GetU32(3)));
        ctx->SetU64(31, 2811184UL);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        sub_001D9F78(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2811196UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261C50(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2811208UL);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2811220UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(2));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // The second sub_00302AF0 call writes one byte past that position. Its second argument is
        // one more than the sub_00261F98 result for the object from sub_001D9F78.
        ctx->SetS32(5, ctx->GetS32(16) + 1);
        ctx->SetU64(31, 2811240UL);
        ctx->SetS32(6, ctx->GetS32(2) + 1);
        sub_00302AF0(ctx, ram);

    L26:
        ctx->SetU64(21, ctx->GetU64(29) + ctx->GetU64(0));

    // The second object goes through the same steps as the first, using register 20, register 19
    // and the area at offset 1024.
    L24:
        ctx->SetU64(31, 2811252UL);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_001DA268(ctx, ram);
        bool condition_26 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(5, 5046272);
        if (condition_26) goto L28;
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 2811272UL);
        ctx->SetS32(5, ctx->GetS32(5) + -11912);
        sub_0047C808(ctx, ram);
        bool condition_27 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 4 is loaded before the branch so that L27 has both arguments ready.
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));
        if (condition_27) goto L27;
        // Register 19 becomes the area at offset 1024, which also starts with a zero byte.
        ctx->SetS32(19, ctx->GetS32(29) + 1024);
        bool condition_28 = ctx->GetU64(20) == ctx->GetU64(0);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1024u, (byte)(ctx->GetU32(0)));
        if (condition_28) goto L27;
        ctx->SetU64(31, 2811300UL);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_001DA068(ctx, ram);
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2811312UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261C50(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2811324UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 2811340UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00302AF0(ctx, ram);
        ctx->SetU64(31, 2811348UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        ctx->SetS32(3, 44);
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)(ctx->GetU32(3)));
        ctx->SetU64(31, 2811368UL);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        sub_001D9F78(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2811380UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00261C50(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 2811392UL);
        ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2811404UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00261F98(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(19) + ctx->GetS32(2));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(16) + 1);
        ctx->SetU64(31, 2811424UL);
        ctx->SetS32(6, ctx->GetS32(2) + 1);
        sub_00302AF0(ctx, ram);

    L28:
        ctx->SetU64(4, ctx->GetU64(21) + ctx->GetU64(0));

    // sub_0047DE90 receives the first value in register 4 and the second in register 5. Nothing
    // after it writes register 2.
    L27:
        ctx->SetU64(31, 2811436UL);
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        sub_0047DE90(ctx, ram);

    L23:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2096u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2080u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 2064u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 2048u));
        ctx->SetS32(29, ctx->GetS32(29) + 2160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Dispatches on the word at the pointer in register 4 through a six-entry table of code
    /// addresses. The result is 0 when that word is 6 or more, when a needed pointer is zero, and
    /// for entries that lead to L42.
    /// </summary>
    public static void sub_002AE650(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2811472u, ctx, ram))
        {
            return;
        }

        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
        // The comparison is unsigned on the sign-extended word, so a negative word counts as out
        // of range.
        ctx->SetU64(2, ctx->GetU64(3) < 6UL ? 1UL : 0UL);
        bool condition_29 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (condition_29) goto L42;
        // The table entry sits at 5034384 + word × 4. For example, a word of 2 reads the entry at
        // 5034392.
        ctx->SetS32(3, (int)(ctx->GetU32(3)) << 2);
        ctx->SetS32(2, ctx->GetS32(2) + -11888);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        uint switchAddress_19 = ctx->GetU32(4);
        // Table values are matched against four known addresses. Any other value is handed to
        // RuntimeDispatcher.JumpIndirect, and the method returns at once.
        if (switchAddress_19 == 2811524)
        {
            goto L38;
        }
        else if (switchAddress_19 == 2811540)
        {
            goto L39;
        }
        else if (switchAddress_19 == 2811560)
        {
            goto L40;
        }
        else if (switchAddress_19 == 2811608)
        {
            goto L42;
        }
        RuntimeDispatcher.JumpIndirect(switchAddress_19, ctx, ram);
        return;

    // Passes the word at offset 20 to sub_002E8998 and leaves its register 2 result as the
    // method's result.
    L38:
        ctx->SetU64(31, 2811532UL);
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u)));
        sub_002E8998(ctx, ram);
        bool condition_30 = true;
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (condition_30) goto L44;

    // Uses the word at offset 20 as a pointer. If it is zero the result is 0; otherwise the word
    // at offset 8 from it is taken.
    L39:
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u)));
        bool condition_31 = ctx->GetU64(4) == ctx->GetU64(0);
        if (condition_31) { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); goto L43; }
        bool condition_32 = true;
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u)));
        if (condition_32) goto L41;

    // Same as L39, except the word is taken at offset 4.
    L40:
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u)));
        bool condition_33 = ctx->GetU64(4) == ctx->GetU64(0);
        if (condition_33) { ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); goto L43; }
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u)));

    // Reads the word at the selected pointer, or uses 0 if the pointer is zero. That word and the
    // original register 5 argument are passed to sub_003DFCA0, and the method then returns 1.
    L41:
        bool condition_34 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!condition_34) { ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)))); }
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetU64(31, 2811600UL);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_003DFCA0(ctx, ram);
        bool condition_35 = true;
        ctx->SetS32(2, 1);
        if (condition_35) goto L43;

    L42:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));

    L43:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));

    L44:
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
