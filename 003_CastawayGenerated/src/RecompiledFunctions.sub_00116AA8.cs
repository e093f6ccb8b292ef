/*
 * Runs one guest routine against the CPU context and guest RAM. It builds a 144-byte stack frame
 * and saves the preserved vector and float registers, and every exit goes through L_00116d88,
 * which restores them before handing the return address to RuntimeDispatcher.OnReturn. Register 4
 * holds an object whose word at +148 is a sub-object; that sub-object plus 924 is the first
 * argument to most callees. The low halfword of register 6 chooses the path. When it is zero, the
 * routine probes the sub-object, updates bits 0x800, 0x4000 and 0x8000 of the object's word at
 * +1708, and returns 1. Otherwise it calls sub_001038D8, may link an item and bump the counter at
 * +192, or drives a series of calls on a handle from sub_003F19B0, and each exit records at
 * sub-object +1028 whether its current 208-byte entry exists.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments arrive in guest registers 4 to 8 of ctx and results leave in register 2; the C#
    /// method itself returns nothing.
    /// </summary>
    public static unsafe void sub_00116AA8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it has handled this entry address, no frame is built, so
        // returning here leaves every register untouched.
        if (RuntimeDispatcher.CheckEntry(0x00116aa8u, ctx, ram)) return;
        // Register 29 serves as the stack pointer; 144 bytes are reserved here and the same amount
        // is added back in the epilogue, so the two values must change together.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        // Shifting left 16 and then arithmetically right 16 sign-extends the low halfword of
        // register 6, e.g. 0x0001FFFF becomes -1; later code only tests it for zero.
        ctx->SetS32(6, unchecked((int)(ctx->GetU32(6)) << 16));
        // Saves are interleaved with argument copies, and each offset must match a read in the
        // epilogue: vectors 16 to 21 at +112 down to +32, register 31 at +16, and float bits 20
        // and 21 at +128 and +136.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        ctx->SetS32(6, ((int)(ctx->GetU32(6)) >> 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        // Adding register 0, which reads as zero, is a plain copy: register 17 keeps the object
        // from register 4, register 20 keeps register 7, and register 21 keeps the byte record
        // from register 5.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 128, ctx->GetFpuBits(20));
        ctx->SetU64(21, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136, ctx->GetFpuBits(21));
        // Float register 20 starts as zero bits and is replaced only when the mode below is 5; it
        // later becomes the second float argument of sub_003F2828 and sub_00403C28.
        ctx->SetFpuBits(20, ctx->GetU32(0));
        // Mode selection works as follows. If the low 7 bits of byte +3 are nonzero, the mode is
        // that value plus 3, which is at least 4. Otherwise bit 0 of byte +5 gives 0 or 1, and bit
        // 4 of the same byte ORs in 2, so this route gives 0 to 3.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 3));
        ctx->SetU64(2, ctx->GetU64(2) & 127);
        bool v0_1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(8) + ctx->GetU64(0));
        // The assignment to register 4 also runs on the jumping path, so at the label register 4
        // holds the value plus 3.
        if (!v0_1) { const int CW_DELAYSLOT_EXEC = 1; ctx->SetS32(4, ctx->GetS32(2) + 3);
        if (CW_DELAYSLOT_EXEC != 0) { goto L_00116be4; } }
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5));
        ctx->SetU64(4, ctx->GetU64(2) & 1);
        ctx->SetU64(2, ctx->GetU64(2) & 16);
        ctx->SetU64(3, ctx->GetU64(4) | 2);
        if (ctx->GetU64(2) != 0) { ctx->SetU64(4, ctx->GetU64(3)); }
        L_00116be4:
        ctx->SetS32(2, 5);
        // Only byte +3 with low bits equal to 2 can reach 5: 0x82 & 127 = 2, and 2 + 3 = 5. The
        // float constant is built in two halves through register 1.
        if (ctx->GetU64(4) == ctx->GetU64(2)) { ctx->SetS32(1, 1058603008); ctx->SetU64(1, ctx->GetU64(1) | 39322);
        ctx->SetFpuBits(20, ctx->GetU32(1)); }
        // The sign-extended halfword is tested before register 6 is overwritten with the
        // byte-record pointer.
        bool a2_1 = !(ctx->GetU64(6) == ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        // Zero-halfword path: the first argument is the sub-object plus 924 and the second is
        // 2048. A nonzero result triggers sub_003F2828 with float arguments zero, register 20 and
        // a built constant.
        if (!a2_1) { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
        ctx->SetS32(5, 2048);
        ctx->SetU64(31, 0x116b44);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_003ED7E8(ctx, ram);
        bool v0_2 = ctx->GetU64(2) == ctx->GetU64(0);
        // Float register 13 is loaded before the test, so it is set whether or not sub_003F2828
        // runs.
        ctx->SetFpuBits(13, ctx->GetFpuBits(20));
        if (!v0_2) { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
        ctx->SetFpuBits(12, ctx->GetU32(0));
        ctx->SetS32(5, 2048);
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        ctx->SetFpuBits(14, ctx->GetU32(1));
        ctx->SetU64(31, 0x116b6c);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_003F2828(ctx, ram); }
        // If bit 0x800 of the word at +1708 is set, it is cleared and 0x8000 is set, e.g. 0x4800
        // becomes 0xC000. Otherwise bit 0x4000 is cleared, e.g. 0x4000 becomes 0. Either result is
        // written back.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708));
        ctx->SetU64(2, ctx->GetU64(3) & 2048);
        if (!(ctx->GetU64(2) == ctx->GetU64(0))) { ctx->SetS32(2, -65536); ctx->SetU64(3, ctx->GetU64(3) | 32768);
        ctx->SetU64(2, ctx->GetU64(2) | 63487);
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        const int CW_DELAYSLOT_EXEC = 1; Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708, ctx->GetU32(3));
        if (CW_DELAYSLOT_EXEC != 0) { goto L_00116c28; } }
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 49151);
        ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708, ctx->GetU32(2));
        // This entry lookup appears three times. The sub-object's word +8 is an index; when it is
        // not negative, the entry address is word +76 plus index*208, e.g. index 3 gives base+624.
        // A negative index gives zero.
        L_00116c28:
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
        ctx->SetS32(6, 1);
        ctx->SetS32(3, ctx->GetS32(2) + 924);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        bool v0_3 = ctx->GetS64(5) < 0;
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        if (!v0_3) { ctx->SetS32(2, 208);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
        // The 64-bit product is split into LO and HI so those registers are updated too; only the
        // low 32 bits feed the address.
        long p = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
        ctx->LO = unchecked((ulong)(int)p);
        ctx->HI = unchecked((ulong)(int)(p >> 32));
        ctx->SetS32(2, unchecked((int)p));
        const int CW_DELAYSLOT_EXEC = 1; ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        if (CW_DELAYSLOT_EXEC != 0) { goto L_00116c70; } }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L_00116c70:
        if (ctx->GetU64(2) == 0) { ctx->SetU64(6, ctx->GetU64(0)); }
        // The word at sub-object +1028 becomes 1 when the entry address is nonzero and 0
        // otherwise; register 4 still holds the sub-object read before the lookup. This path
        // returns 1 in register 2.
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1028, ctx->GetU32(6));
        goto L_00116d88; }
        // Nonzero-halfword path: sub_001038D8 receives the object, register 7's value and the
        // frame base in register 8. The word at frame offset 0 is tested after sub_003F19B0.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x116bf4);
        ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
        sub_001038D8(ctx, ram);
        // The status is kept in register 6. Status 1 leads on to the linking steps; any other
        // value is returned unchanged after the entry flag update.
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, 1);
        if (!(ctx->GetU64(6) == ctx->GetU64(2))) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148)); }
        else { ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
        // Register 18 is the word at register 7's pointer and register 16 is the word that it
        // points to; a zero at either level goes on to L_00116e94 with status 1.
        if (!(ctx->GetU64(18) == ctx->GetU64(0))) { ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        bool v1_4 = ctx->GetU64(16) == ctx->GetU64(0);
        ctx->SetS32(2, 5767168);
        if (!v1_4) { ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(19, ctx->GetS32(2) + 21856);
        ctx->SetU64(31, 0x116c2c);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        // sub_00412A80 is called with a fixed address kept in register 19; a nonzero result also
        // goes to L_00116e94 with status 1.
        sub_00412A80(ctx, ram);
        bool v0_4 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(6, 1);
        if (v0_4) { goto L_00116e64; }
        // On a zero result, the item is stored at +184 and passed to sub_0010B6F8 and
        // sub_004128A0, and the counter at +192 is incremented. The status becomes 2, so
        // L_00116e94 is skipped and the routine returns 2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 184, ctx->GetU32(16));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x116c44);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0010B6F8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x116c50);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_004128A0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 192));
        ctx->SetS32(6, 2);
        ctx->SetS32(3, ctx->GetS32(3) + 1);
        const int CW_DELAYSLOT_EXEC = 1; Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 192, ctx->GetU32(3));
        if (CW_DELAYSLOT_EXEC != 0) { goto L_00116e64; } }
        // Reached only when register 16 is zero, which keeps status 1.
        ctx->SetS32(6, 1);
        L_00116e64:
        ctx->SetS32(2, 1);
        }
        // Status 1 carries the word from register 7's pointer into L_00116e94; any other status
        // reloads the sub-object for the flag update.
        if (ctx->GetU64(6) == ctx->GetU64(2)) { ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20))); goto L_00116e94; }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
        }
        // Same entry lookup as above, but here the flag goes through register 7 and register 2
        // returns the status held in register 6.
        ctx->SetS32(7, 1);
        ctx->SetS32(3, ctx->GetS32(2) + 924);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        bool v0_5 = ctx->GetS64(5) < 0;
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        if (!v0_5) { ctx->SetS32(2, 208);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76));
        long p = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
        ctx->LO = unchecked((ulong)(int)p);
        ctx->HI = unchecked((ulong)(int)(p >> 32));
        ctx->SetS32(2, unchecked((int)p));
        const int CW_DELAYSLOT_EXEC = 1; ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        if (CW_DELAYSLOT_EXEC != 0) { goto L_00116e88; } }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L_00116e88:
        if (ctx->GetU64(2) == 0) { ctx->SetU64(7, ctx->GetU64(0)); }
        ctx->SetU64(2, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 1028, ctx->GetU32(7));
        goto L_00116d88;
        L_00116e94:
        ctx->SetS32(5, 2048);
        // sub_003F19B0 is called with the word at register 2's address, -1, zero and a float
        // constant; its result stays in register 16 as the handle for every later call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
        ctx->SetS32(7, -1);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(1, -1082130432);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(31, 0x116cd8);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_003F19B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // A nonzero word at frame offset 0 makes sub_00404448 run as well, with a float read from
        // a fixed address.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        bool v1_5 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        if (!v1_5) { ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 31004));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x116cfc);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_00404448(ctx, ram); }
        // Register 21 gets a float constant here; sub_00403C28 and the later sub_00403EC8 reuse it
        // as their first float argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
        ctx->SetS32(6, 1);
        ctx->SetS32(1, 953221120);
        ctx->SetU64(1, ctx->GetU64(1) | 46871);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(21, ctx->GetU32(1));
        ctx->SetU64(31, 0x116d24);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_00403940(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(1, 1008926720);
        ctx->SetU64(1, ctx->GetU64(1) | 55050);
        ctx->SetFpuBits(14, ctx->GetU32(1));
        ctx->SetFpuBits(13, ctx->GetFpuBits(20));
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        ctx->SetU64(31, 0x116d48);
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        sub_00403C28(ctx, ram);
        // Indirect call through the table at the object's word 0: the signed halfword at +408 is
        // added to the object pointer to form register 4, and the target is the word at +412.
        // Register 5 gets a fixed address and register 6 the handle.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(5, 5963776);
        ctx->SetS32(5, ctx->GetS32(5) + 32248);
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 408));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 412));
        uint t9 = ctx->GetU32(3);
        ctx->SetU64(31, 0x116d68);
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(t9, ctx, ram);
        // Bit 1 of byte +5 picks the branch. When it is set, the float at +424 is negated for
        // sub_00403F40 and sub_00403EC8 follows; when it is clear, the value is passed unchanged
        // and sub_00403EC8 is skipped.
        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(21) + 5));
        ctx->SetS32(3, 1);
        ctx->SetS32(2, (int)(ctx->GetU32(2) >> 1));
        ctx->SetU64(2, ctx->GetU64(2) & 1);
        bool v1_6 = !(ctx->GetU64(2) == ctx->GetU64(3));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
        if (!v1_6) { ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 424));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
        ctx->SetU64(31, 0x116d94);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_00403F40(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        ctx->SetS32(6, 1);
        ctx->SetU64(31, 0x116dac);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_00403EC8(ctx, ram);
        // The load of the word at +1708 also runs on the jumping path, matching the load on the
        // other branch.
        const int CW_DELAYSLOT_EXEC = 1; ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708));
        if (CW_DELAYSLOT_EXEC != 0) { goto L_00117064; } }
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 424));
        ctx->SetU64(31, 0x116dc4);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_00403F40(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 1708));
        L_00117064:
        ctx->SetS32(3, -65536);
        // Sets bit 0x4000 and clears bit 0x800 of the word at +1708, e.g. 0x0800 becomes 0x4000,
        // before the final entry lookup.
        ctx->SetU64(3, ctx->GetU64(3) | 63487);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
        ctx->SetU64(2, ctx->GetU64(2) | 16384);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1708, ctx->GetU32(2));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
        bool v0_6 = ctx->GetS64(5) < 0;
        ctx->SetS32(6, 1);
        if (!v0_6) { ctx->SetS32(2, 208);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76));
        long p = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
        ctx->LO = unchecked((ulong)(int)p);
        ctx->HI = unchecked((ulong)(int)(p >> 32));
        ctx->SetS32(2, unchecked((int)p));
        const int CW_DELAYSLOT_EXEC = 1; ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
        if (CW_DELAYSLOT_EXEC != 0) { goto L_001170ac; } }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L_001170ac:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148));
        // This path returns 1. Register 3 reloads the sub-object because register 4 now points 924
        // bytes into it.
        if (ctx->GetU64(2) == 0) { ctx->SetU64(6, ctx->GetU64(0)); }
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1028, ctx->GetU32(6));
        // Epilogue shared by every exit: it restores what the prologue saved, releases the frame
        // and returns through register 31, which the calls above changed before it is reloaded
        // here.
        L_00116d88:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 136));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
