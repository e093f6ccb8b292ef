/*
 * Emulated routines that work on a CpuContext register file and a flat ram byte array, following
 * the MIPS convention the code plainly uses: arguments arrive in registers 4 to 6, integer results
 * leave in register 2 and float results in F[0], a float argument goes in F[12], register 29 is
 * the stack pointer, and register 31 holds the return address given to RuntimeDispatcher.OnReturn.
 * Most of them read and write one structure whose address comes in register 4, using fields such
 * as a 12-byte block at 0xBC, floats at 0x124 and 0x128, integers at 0x160 and 0x164, and floats
 * at 0x174 and 0x178. Methods that call others save register 31 and the registers 16 to 19 they
 * use in a stack frame, load 31 with the resume address before each call, and restore everything
 * before returning, so each prologue's frame size and slot offsets must match its epilogue.
 * sub_0017BA58 sets a flag and then runs sub_0017BBC0, and sub_0017BCF0 stores one word and then
 * continues straight into sub_0017BCF8.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Copies 12 bytes from the address in register 5 to offsets 0xBC through 0xC7 of the structure
    /// in register 4. The left/right pair, whose offsets are 7 apart, moves one doubleword that
    /// need not be aligned through register 2, and a plain word at +8 goes through register 3. No
    /// frame is built because nothing is called.
    /// </summary>
    public static unsafe void sub_0017BA38(CpuContext* ctx, byte* ram)
    {
        ref CpuContext cpu = ref *ctx;

        if (RuntimeDispatcher.CheckEntry(0x0017BA38u, ctx, ram)) return;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, cpu.GetU32(5) + 0x7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, cpu.GetU32(5));
        cpu.SetS32(3, (int)Ps2Memory.Read32(ctx, ram, cpu.GetU32(5) + 0x8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, cpu.GetU32(4) + 0xC3u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, cpu.GetU32(4) + 0xBCu);
        Ps2Memory.Write32(ctx, ram, cpu.GetU32(4) + 0xC4u, cpu.GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, cpu.GetU32(31));
    }

    /// <summary>
    /// Sets word 0xB0 of the structure in register 4 to 1 and then runs sub_0017BBC0 with register
    /// 4 unchanged. Only register 31 is saved, in a 16-byte frame.
    /// </summary>
    public static unsafe void sub_0017BA58(CpuContext* ctx, byte* ram)
    {
        ref CpuContext cpu = ref *ctx;

        if (RuntimeDispatcher.CheckEntry(0x0017BA58u, ctx, ram)) return;
        cpu.SetS32(29, cpu.GetS32(29) + -16);
        cpu.SetS32(2, 1);
        Ps2Memory.Write64(ctx, ram, cpu.GetU32(29), cpu.GetU64(31));
        // Register 31 gets the resume address before the call, and the store to 0xB0 still runs
        // before sub_0017BBC0 starts.
        cpu.SetU64(31, 0x0017BA6Cul);
        Ps2Memory.Write32(ctx, ram, cpu.GetU32(4) + 0xB0u, cpu.GetU32(2));
        sub_0017BBC0(ctx, ram);
        cpu.SetU64(31, Ps2Memory.Read64(ctx, ram, cpu.GetU32(29)));
        cpu.SetS32(29, cpu.GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, cpu.GetU32(31));
    }

    /// <summary>
    /// Recomputes two flags in the structure from register 4. Word 0x44 becomes 1 only when the
    /// results for the floats at 0x34 and 0x38 both fall below a threshold, and word 0x48 becomes 1
    /// only when the results for 0x3C and 0x40 both do; otherwise each flag stays 0. Each float is
    /// passed in F[12] to sub_0035D6E8, and its result in F[0] is compared with the float at
    /// 0x513978 + 0x4C, which is read again after every call. The second value of a pair is checked
    /// only when the first one passes.
    /// </summary>
    public static unsafe void sub_0017BA78(CpuContext* ctx, byte* ram)
    {
        ref CpuContext cpu = ref *ctx;

        if (RuntimeDispatcher.CheckEntry(0x0017BA78u, ctx, ram)) return;
        cpu.SetS32(29, cpu.GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, cpu.GetU32(29) + 48u, cpu.GetVec(16));
        Ps2Memory.Write128(ctx, ram, cpu.GetU32(29) + 32u, cpu.GetVec(17));
        cpu.SetU64(16, cpu.GetU64(4) + cpu.GetU64(0));
        Ps2Memory.Write128(ctx, ram, cpu.GetU32(29) + 16u, cpu.GetVec(18));
        Ps2Memory.Write64(ctx, ram, cpu.GetU32(29), cpu.GetU64(31));
        // Both flags are cleared first, so a failed comparison leaves 0 without another store.
        Ps2Memory.Write32(ctx, ram, cpu.GetU32(16) + 0x48u, cpu.GetU32(0));
        Ps2Memory.Write32(ctx, ram, cpu.GetU32(16) + 0x44u, cpu.GetU32(0));
        cpu.SetU64(31, 0x0017BAA0ul);
        cpu.SetFpuBits(12, Ps2Memory.Read32(ctx, ram, cpu.GetU32(16) + 0x34u));
        sub_0035D6E8(ctx, ram);
        // 5308416 is 0x510000, and adding 14712 (0x3978) gives the base 0x513978 in register 17.
        // Register 18 keeps 0x510000, and register 17 is rebuilt from it for the second pair.
        cpu.SetS32(2, 5308416);
        cpu.SetS32(17, cpu.GetS32(2) + 14712);
        cpu.SetFpuBits(1, Ps2Memory.Read32(ctx, ram, cpu.GetU32(17) + 0x4Cu));
        cpu.Cop1Condition = Ps2Float.CompareLt(cpu.F[0], cpu.F[1]);
        // Each need_to_flip flag is true when F[0] is not below F[1]. A false flag means the
        // comparison passed, so the next check or store runs.
        bool need_to_flip0 = !cpu.Cop1Condition;
        cpu.SetU64(18, cpu.GetU64(2) + cpu.GetU64(0));
        if (!need_to_flip0)
        {
            cpu.SetU64(31, 0x0017BAC4ul);
            cpu.SetFpuBits(12, Ps2Memory.Read32(ctx, ram, cpu.GetU32(16) + 0x38u));
            sub_0035D6E8(ctx, ram);
            cpu.SetFpuBits(1, Ps2Memory.Read32(ctx, ram, cpu.GetU32(17) + 0x4Cu));
            cpu.Cop1Condition = Ps2Float.CompareLt(cpu.F[0], cpu.F[1]);
            bool need_to_flip1 = !cpu.Cop1Condition;
            // The 1 written to 0x44 comes from register 2, which is set whether or not the store
            // runs.
            cpu.SetS32(2, 1);
            if (!need_to_flip1)
            {
                Ps2Memory.Write32(ctx, ram, cpu.GetU32(16) + 0x44u, cpu.GetU32(2));
            }
        }
        cpu.SetFpuBits(12, Ps2Memory.Read32(ctx, ram, cpu.GetU32(16) + 0x3Cu));
        cpu.SetU64(31, 0x0017BAE8ul);
        cpu.SetS32(17, cpu.GetS32(18) + 14712);
        sub_0035D6E8(ctx, ram);
        cpu.SetFpuBits(1, Ps2Memory.Read32(ctx, ram, cpu.GetU32(17) + 0x4Cu));
        cpu.Cop1Condition = Ps2Float.CompareLt(cpu.F[0], cpu.F[1]);
        bool need_to_flip2 = !cpu.Cop1Condition;
        if (need_to_flip2)
        {
            // Register 16 is restored on both paths. The else branch restores it only after its
            // last use of register 16 as the structure base.
            cpu.SetVec(16, Ps2Memory.Read128(ctx, ram, cpu.GetU32(29) + 48u));
        }
        else
        {
            cpu.SetU64(31, 0x0017BB04ul);
            cpu.SetFpuBits(12, Ps2Memory.Read32(ctx, ram, cpu.GetU32(16) + 0x40u));
            sub_0035D6E8(ctx, ram);
            cpu.SetFpuBits(1, Ps2Memory.Read32(ctx, ram, cpu.GetU32(17) + 0x4Cu));
            cpu.Cop1Condition = Ps2Float.CompareLt(cpu.F[0], cpu.F[1]);
            bool need_to_flip3 = !cpu.Cop1Condition;
            cpu.SetS32(2, 1);
            if (!need_to_flip3)
            {
                Ps2Memory.Write32(ctx, ram, cpu.GetU32(16) + 0x48u, cpu.GetU32(2));
            }
            cpu.SetVec(16, Ps2Memory.Read128(ctx, ram, cpu.GetU32(29) + 48u));
        }
        cpu.SetVec(17, Ps2Memory.Read128(ctx, ram, cpu.GetU32(29) + 32u));
        cpu.SetVec(18, Ps2Memory.Read128(ctx, ram, cpu.GetU32(29) + 16u));
        cpu.SetU64(31, Ps2Memory.Read64(ctx, ram, cpu.GetU32(29)));
        cpu.SetS32(29, cpu.GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, cpu.GetU32(31));
    }

    /// <summary>
    /// Converts the two floats at the address in register 5 to integers and stores them at 0x160
    /// and 0x164 of the structure in register 4 (0x140 + 0x20 and 0x140 + 0x24). It then passes
    /// them as registers 5 and 6 to sub_00280180, with the result of sub_002800F0 in register 4.
    /// Finally it copies the same 8 source bytes to 0x174..0x17B. For example, source floats 12.0
    /// and 7.0 give 12 and 7 at 0x160 and 0x164, while 0x174 and 0x178 receive the float bits of
    /// 12.0 and 7.0.
    /// </summary>
    public static unsafe void sub_0017BB38(CpuContext* ctx, byte* ram)
    {
        ref CpuContext cpu = ref *ctx;

        if (RuntimeDispatcher.CheckEntry(0x0017BB38u, ctx, ram)) return;
        cpu.SetS32(29, cpu.GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, cpu.GetU32(29) + 64u, cpu.GetVec(16));
        Ps2Memory.Write128(ctx, ram, cpu.GetU32(29) + 48u, cpu.GetVec(17));
        cpu.SetU64(16, cpu.GetU64(5) + cpu.GetU64(0));
        Ps2Memory.Write128(ctx, ram, cpu.GetU32(29) + 32u, cpu.GetVec(18));
        Ps2Memory.Write128(ctx, ram, cpu.GetU32(29) + 16u, cpu.GetVec(19));
        Ps2Memory.Write64(ctx, ram, cpu.GetU32(29), cpu.GetU64(31));
        cpu.SetU64(19, cpu.GetU64(4) + cpu.GetU64(0));
        cpu.SetS32(2, cpu.GetS32(19) + 320);
        cpu.SetFpuBits(1, Ps2Memory.Read32(ctx, ram, cpu.GetU32(16)));
        cpu.SetFpuBits(0, Ps2Memory.Read32(ctx, ram, cpu.GetU32(16) + 0x4u));
        cpu.SetFpuBits(2, (uint)Ps2Float.CvtWS(cpu.F[1]));
        cpu.SetS32(17, (int)cpu.GetFpuBits(2));
        cpu.SetFpuBits(1, (uint)Ps2Float.CvtWS(cpu.F[0]));
        cpu.SetS32(18, (int)cpu.GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, cpu.GetU32(2) + 0x20u, cpu.GetU32(17));
        cpu.SetU64(31, 0x0017BB80ul);
        Ps2Memory.Write32(ctx, ram, cpu.GetU32(2) + 0x24u, cpu.GetU32(18));
        sub_002800F0(ctx, ram);
        // Registers 17 and 18 hold the converted values across sub_002800F0, and its result in
        // register 2 becomes the first argument.
        cpu.SetU64(5, cpu.GetU64(17) + cpu.GetU64(0));
        cpu.SetU64(4, cpu.GetU64(2) + cpu.GetU64(0));
        cpu.SetU64(31, 0x0017BB90ul);
        cpu.SetU64(6, cpu.GetU64(18) + cpu.GetU64(0));
        sub_00280180(ctx, ram);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, cpu.GetU32(16) + 0x7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, cpu.GetU32(16));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, cpu.GetU32(19) + 0x17Bu);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, cpu.GetU32(19) + 0x174u);
        cpu.SetVec(16, Ps2Memory.Read128(ctx, ram, cpu.GetU32(29) + 64u));
        cpu.SetVec(17, Ps2Memory.Read128(ctx, ram, cpu.GetU32(29) + 48u));
        cpu.SetVec(18, Ps2Memory.Read128(ctx, ram, cpu.GetU32(29) + 32u));
        cpu.SetVec(19, Ps2Memory.Read128(ctx, ram, cpu.GetU32(29) + 16u));
        cpu.SetU64(31, Ps2Memory.Read64(ctx, ram, cpu.GetU32(29)));
        cpu.SetS32(29, cpu.GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, cpu.GetU32(31));
    }

    /// <summary>
    /// Halves the floats at 0x124 and 0x128 of the structure in register 4, converts them to
    /// integers and stores them at 0x160 and 0x164. F[2] holds 1056964608, the IEEE bit pattern of
    /// 0.5. It then runs the sub_002800F0 and sub_00280180 pair twice with those integers: once
    /// right away, and again after clearing word 0x88 and word 0x148 (0x140 + 8). For example,
    /// 640.0 and 448.0 give 320 and 224.
    /// </summary>
    public static unsafe void sub_0017BBC0(CpuContext* ctx, byte* ram)
    {
        ref CpuContext cpu = ref *ctx;

        if (RuntimeDispatcher.CheckEntry(0x0017BBC0u, ctx, ram)) return;
        cpu.SetS32(29, cpu.GetS32(29) + -80);
        cpu.SetS32(1, 1056964608);
        cpu.SetFpuBits(2, cpu.GetU32(1));
        Ps2Memory.Write128(ctx, ram, cpu.GetU32(29) + 64u, cpu.GetVec(16));
        Ps2Memory.Write128(ctx, ram, cpu.GetU32(29) + 48u, cpu.GetVec(17));
        Ps2Memory.Write128(ctx, ram, cpu.GetU32(29) + 32u, cpu.GetVec(18));
        cpu.SetU64(17, cpu.GetU64(4) + cpu.GetU64(0));
        Ps2Memory.Write128(ctx, ram, cpu.GetU32(29) + 16u, cpu.GetVec(19));
        cpu.SetS32(16, cpu.GetS32(17) + 320);
        Ps2Memory.Write64(ctx, ram, cpu.GetU32(29), cpu.GetU64(31));
        cpu.SetFpuBits(1, Ps2Memory.Read32(ctx, ram, cpu.GetU32(17) + 0x124u));
        cpu.SetFpuBits(0, Ps2Memory.Read32(ctx, ram, cpu.GetU32(17) + 0x128u));
        cpu.F[1] = Ps2Float.Mul(cpu.F[1], cpu.F[2]);
        cpu.F[0] = Ps2Float.Mul(cpu.F[0], cpu.F[2]);
        cpu.SetFpuBits(2, (uint)Ps2Float.CvtWS(cpu.F[1]));
        cpu.SetS32(18, (int)cpu.GetFpuBits(2));
        cpu.SetFpuBits(1, (uint)Ps2Float.CvtWS(cpu.F[0]));
        cpu.SetS32(19, (int)cpu.GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, cpu.GetU32(16) + 0x20u, cpu.GetU32(18));
        cpu.SetU64(31, 0x0017BC14ul);
        Ps2Memory.Write32(ctx, ram, cpu.GetU32(16) + 0x24u, cpu.GetU32(19));
        sub_002800F0(ctx, ram);
        cpu.SetU64(5, cpu.GetU64(18) + cpu.GetU64(0));
        cpu.SetU64(6, cpu.GetU64(19) + cpu.GetU64(0));
        cpu.SetU64(31, 0x0017BC24ul);
        cpu.SetU64(4, cpu.GetU64(2) + cpu.GetU64(0));
        sub_00280180(ctx, ram);
        Ps2Memory.Write32(ctx, ram, cpu.GetU32(17) + 0x88u, cpu.GetU32(0));
        cpu.SetU64(31, 0x0017BC30ul);
        Ps2Memory.Write32(ctx, ram, cpu.GetU32(16) + 0x8u, cpu.GetU32(0));
        sub_002800F0(ctx, ram);
        // The second call reads its arguments back from 0x160 and 0x164 instead of using registers
        // 18 and 19, so it gets whatever those words hold after the first pair of calls.
        cpu.SetS32(6, (int)Ps2Memory.Read32(ctx, ram, cpu.GetU32(16) + 0x24u));
        cpu.SetU64(4, cpu.GetU64(2) + cpu.GetU64(0));
        cpu.SetU64(31, 0x0017BC40ul);
        cpu.SetS32(5, (int)Ps2Memory.Read32(ctx, ram, cpu.GetU32(16) + 0x20u));
        sub_00280180(ctx, ram);
        cpu.SetVec(16, Ps2Memory.Read128(ctx, ram, cpu.GetU32(29) + 64u));
        cpu.SetVec(17, Ps2Memory.Read128(ctx, ram, cpu.GetU32(29) + 48u));
        cpu.SetVec(18, Ps2Memory.Read128(ctx, ram, cpu.GetU32(29) + 32u));
        cpu.SetVec(19, Ps2Memory.Read128(ctx, ram, cpu.GetU32(29) + 16u));
        cpu.SetU64(31, Ps2Memory.Read64(ctx, ram, cpu.GetU32(29)));
        cpu.SetS32(29, cpu.GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, cpu.GetU32(31));
    }

    /// <summary>
    /// When the word at 0x04 of the structure in register 4 is zero, this only unwinds its frame.
    /// Otherwise it passes that word to sub_00308258 and computes F[12] = 2 × [0x13C] / (F[0] + 1)
    /// from the returned F[0]. It then calls sub_0016EEF0 with register 4 pointing at the bottom of
    /// its own frame and register 5 at the structure, copies the 12 bytes found there to
    /// 0xBC..0xC7, and calls sub_0016EDB0. For example, a result of 3 and 8.0 at 0x13C give 2 × 8 /
    /// 4 = 4.
    /// </summary>
    public static unsafe void sub_0017BC60(CpuContext* ctx, byte* ram)
    {
        ref CpuContext cpu = ref *ctx;

        if (RuntimeDispatcher.CheckEntry(0x0017BC60u, ctx, ram)) return;
        cpu.SetS32(29, cpu.GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, cpu.GetU32(29) + 32u, cpu.GetVec(16));
        Ps2Memory.Write64(ctx, ram, cpu.GetU32(29) + 16u, cpu.GetU64(31));
        cpu.SetU64(16, cpu.GetU64(4) + cpu.GetU64(0));
        cpu.SetS32(4, (int)Ps2Memory.Read32(ctx, ram, cpu.GetU32(16) + 4u));
        if (cpu.GetU64(4) == cpu.GetU64(0))
        {
            cpu.SetVec(16, Ps2Memory.Read128(ctx, ram, cpu.GetU32(29) + 32u));
        }
        else
        {
            cpu.SetU64(31, 0x0017BC84ul);
            sub_00308258(ctx, ram);
            // 1065353216 is the IEEE bit pattern of 1.0, used both as the addend and as the
            // dividend.
            cpu.SetS32(1, 1065353216);
            cpu.SetFpuBits(1, cpu.GetU32(1));
            cpu.SetU64(4, cpu.GetU64(29) + cpu.GetU64(0));
            cpu.SetFpuBits(2, Ps2Memory.Read32(ctx, ram, cpu.GetU32(16) + 0x13Cu));
            cpu.SetU64(5, cpu.GetU64(16) + cpu.GetU64(0));
            cpu.F[0] = Ps2Float.Add(cpu.F[0], cpu.F[1]);
            cpu.F[0] = Ps2Float.Div(cpu.F[1], cpu.F[0]);
            cpu.F[0] = Ps2Float.Mul(cpu.F[0], cpu.F[2]);
            cpu.SetU64(31, 0x0017BCB4ul);
            cpu.F[12] = Ps2Float.Add(cpu.F[0], cpu.F[0]);
            sub_0016EEF0(ctx, ram);
            cpu.SetU64(4, cpu.GetU64(16) + cpu.GetU64(0));
            cpu.SetU64(6, cpu.GetU64(0) + cpu.GetU64(0));
            // This is the same 12-byte copy as sub_0017BA38, here from the stack buffer at
            // register 29 into the structure. sub_0016EDB0 then receives the structure in register
            // 4, the copied block as register 4 + 188 (0xBC) in register 5, and zero in register
            // 6.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, cpu.GetU32(29) + 0x7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, cpu.GetU32(29));
            cpu.SetS32(3, (int)Ps2Memory.Read32(ctx, ram, cpu.GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, cpu.GetU32(16) + 0xC3u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, cpu.GetU32(16) + 0xBCu);
            Ps2Memory.Write32(ctx, ram, cpu.GetU32(16) + 0xC4u, cpu.GetU32(3));
            cpu.SetU64(31, 0x0017BCDCul);
            cpu.SetS32(5, cpu.GetS32(4) + 188);
            sub_0016EDB0(ctx, ram);
            cpu.SetVec(16, Ps2Memory.Read128(ctx, ram, cpu.GetU32(29) + 32u));
        }
        cpu.SetU64(31, Ps2Memory.Read64(ctx, ram, cpu.GetU32(29) + 16u));
        cpu.SetS32(29, cpu.GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, cpu.GetU32(31));
    }

    /// <summary>
    /// Stores register 2 into word 0x88 of the structure in register 4 and continues into
    /// sub_0017BCF8 with the registers unchanged, so the return happens through sub_0017BCF8's
    /// OnReturn.
    /// </summary>
    public static unsafe void sub_0017BCF0(CpuContext* ctx, byte* ram)
    {
        ref CpuContext cpu = ref *ctx;

        if (RuntimeDispatcher.CheckEntry(0x0017BCF0u, ctx, ram)) return;
        Ps2Memory.Write32(ctx, ram, cpu.GetU32(4) + 0x88u, cpu.GetU32(2));
        sub_0017BCF8(ctx, ram);
    }

    /// <summary>
    /// Passes the word at 0x04 of the structure in register 4 to sub_00308258 and leaves F[0] =
    /// [0x120] × (F[0] + 1) × 0.5 as the result. 1065353216 and 1056964608 are the bit patterns of
    /// 1.0 and 0.5. For example, a result of 3 and 10.0 at 0x120 give 10 × 4 × 0.5 = 20.
    /// </summary>
    public static unsafe void sub_0017BCF8(CpuContext* ctx, byte* ram)
    {
        ref CpuContext cpu = ref *ctx;

        if (RuntimeDispatcher.CheckEntry(0x0017BCF8u, ctx, ram)) return;
        cpu.SetS32(29, cpu.GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, cpu.GetU32(29) + 16u, cpu.GetVec(16));
        Ps2Memory.Write64(ctx, ram, cpu.GetU32(29), cpu.GetU64(31));
        cpu.SetU64(16, cpu.GetU64(4) + cpu.GetU64(0));
        cpu.SetU64(31, 0x0017BD10ul);
        cpu.SetS32(4, (int)Ps2Memory.Read32(ctx, ram, cpu.GetU32(16) + 4u));
        sub_00308258(ctx, ram);
        cpu.SetS32(1, 1065353216);
        cpu.SetFpuBits(1, cpu.GetU32(1));
        cpu.SetS32(1, 1056964608);
        cpu.SetFpuBits(3, cpu.GetU32(1));
        cpu.F[0] = Ps2Float.Add(cpu.F[0], cpu.F[1]);
        cpu.SetFpuBits(2, Ps2Memory.Read32(ctx, ram, cpu.GetU32(16) + 0x120u));
        // The restore comes before the last two multiplies, which use only F[0] to F[3] and so do
        // not depend on registers 16 or 31.
        cpu.SetVec(16, Ps2Memory.Read128(ctx, ram, cpu.GetU32(29) + 16u));
        cpu.SetU64(31, Ps2Memory.Read64(ctx, ram, cpu.GetU32(29)));
        cpu.F[0] = Ps2Float.Mul(cpu.F[0], cpu.F[3]);
        cpu.F[0] = Ps2Float.Mul(cpu.F[2], cpu.F[0]);
        cpu.SetS32(29, cpu.GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, cpu.GetU32(31));
    }

    /// <summary>
    /// Copies 12 bytes inside the structure in register 4, from 0x70..0x7B to 0x08..0x13. Register
    /// 3 carries the possibly unaligned doubleword and register 5 the trailing word, and the method
    /// returns 1 in register 2.
    /// </summary>
    public static unsafe void sub_0017BD40(CpuContext* ctx, byte* ram)
    {
        ref CpuContext cpu = ref *ctx;

        if (RuntimeDispatcher.CheckEntry(0x0017BD40u, ctx, ram)) return;
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, cpu.GetU32(4) + 0x77u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, cpu.GetU32(4) + 0x70u);
        cpu.SetS32(5, (int)Ps2Memory.Read32(ctx, ram, cpu.GetU32(4) + 0x78u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, cpu.GetU32(4) + 0xFu);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, cpu.GetU32(4) + 0x8u);
        Ps2Memory.Write32(ctx, ram, cpu.GetU32(4) + 0x10u, cpu.GetU32(5));
        cpu.SetS32(2, 1);
        RuntimeDispatcher.OnReturn(ctx, cpu.GetU32(31));
    }

    public static unsafe void sub_0017BD60(CpuContext* ctx, byte* ram)
    {
        ref CpuContext cpu = ref *ctx;

        if (RuntimeDispatcher.CheckEntry(0x0017BD60u, ctx, ram)) return;
        // The float argument in F[12] is stored as raw bits, without conversion.
        Ps2Memory.Write32(ctx, ram, cpu.GetU32(4) + 0x184u, cpu.GetFpuBits(12));
        RuntimeDispatcher.OnReturn(ctx, cpu.GetU32(31));
    }

    public static unsafe void sub_0017BD68(CpuContext* ctx, byte* ram)
    {
        ref CpuContext cpu = ref *ctx;

        if (RuntimeDispatcher.CheckEntry(0x0017BD68u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, cpu.GetU32(31));
    }

    /// <summary>
    /// Divides the pair at 0x174 and 0x178 by the pair at 0x124 and 0x128 of the structure in
    /// register 5. The first pair is where sub_0017BB38 copies its source floats, and the second is
    /// what sub_0017BBC0 halves. The quotient [0x174] / [0x124] goes to offset 0 of register 4's
    /// address and [0x178] / [0x128] to offset 4, and that address is returned in register 2. For
    /// example, 320.0 / 640.0 and 224.0 / 448.0 give 0.5 and 0.5.
    /// </summary>
    public static unsafe void sub_0017BD70(CpuContext* ctx, byte* ram)
    {
        ref CpuContext cpu = ref *ctx;

        if (RuntimeDispatcher.CheckEntry(0x0017BD70u, ctx, ram)) return;
        cpu.SetFpuBits(3, Ps2Memory.Read32(ctx, ram, cpu.GetU32(5) + 0x128u));
        cpu.SetS32(29, cpu.GetS32(29) + -16);
        cpu.SetFpuBits(0, Ps2Memory.Read32(ctx, ram, cpu.GetU32(5) + 0x178u));
        cpu.SetU64(2, cpu.GetU64(4) + cpu.GetU64(0));
        cpu.SetFpuBits(1, Ps2Memory.Read32(ctx, ram, cpu.GetU32(5) + 0x174u));
        cpu.SetFpuBits(2, Ps2Memory.Read32(ctx, ram, cpu.GetU32(5) + 0x124u));
        cpu.F[0] = Ps2Float.Div(cpu.F[0], cpu.F[3]);
        cpu.F[1] = Ps2Float.Div(cpu.F[1], cpu.F[2]);
        Ps2Memory.Write32(ctx, ram, cpu.GetU32(4) + 0x4u, cpu.GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, cpu.GetU32(29) + 0x4u, cpu.GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, cpu.GetU32(4), cpu.GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, cpu.GetU32(29), cpu.GetFpuBits(1));
        cpu.SetS32(29, cpu.GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, cpu.GetU32(31));
    }
}
