/*
 * Runs one routine of emulated code against the CPU state in ctx and the memory in ram. Register
 * 29 serves as the stack pointer, and register 31 holds the value handed to OnReturn at exit. The
 * routine reserves a 432-byte frame and spills registers 16–23, 30 and 31 and FPU registers 20–24.
 * Only when the word at offset 552 of the object in register 4 is non-zero does it run the body.
 * The body builds small float records on the stack, calls helpers with arguments in registers 4–9
 * and F12, and steps F21 down in a loop. It then copies a four-word block into a global structure
 * and calls a function pointer reached through the object passed in register 5.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Recompiled from func_0x0029FEB0</summary>
    public static void sub_0029FEB0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry, the routine returns before touching the stack, so
        // no frame is reserved and nothing is restored.
        if (RuntimeDispatcher.CheckEntry(0x0029FEB0, ctx, ram)) return;
        // Reserves the 432-byte frame. The saves below fill offsets 224–416 of it, and the body
        // uses offsets 16–220 as scratch records.
        ctx->SetS32(29, (ctx->GetS32(29) + (-432)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240, ctx->GetVec(30));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368, ctx->GetVec(16));
        // Adding register 0 is used throughout as a plain copy. This keeps the first argument
        // (register 4) in register 30, which is saved, so it survives the calls that reuse
        // register 4.
        ctx->SetU64(30, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 256, ctx->GetVec(23));
        // Register 31 is overwritten before every call in the body, so its incoming value is
        // spilled here and reloaded just before OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 224, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 416, ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 408, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 400, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 392, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 384, ctx->GetFpuBits(20));
        // Reads the word at offset 552 of the first argument. A zero value skips the whole body
        // and goes straight to the restore sequence.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 552)));
        bool objectMissing = (ctx->GetU64(2) == ctx->GetU64(0));
        // The second argument moves into saved register 20. It is used again after many calls, for
        // the indirect call and for sub_003447F0.
        ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));
        if (!objectMissing)
        {
            // The stack pointer itself is passed as the buffer argument. The same frame base goes
            // to sub_00261738, sub_00261C50 and finally sub_00261698 with a second argument of 2.
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 2752268);
            ctx->SetS32(16, 5308416);
            sub_00261588(ctx, ram);
            ctx->SetS32(5, 5046272);
            // Worked address: 5308416 + 19760 = 5328176, and register 5 becomes 5046272 − 20696 =
            // 5025576. Register 6 is cleared for sub_0034A810.
            ctx->SetS32(4, (ctx->GetS32(16) + 19760));
            ctx->SetS32(5, (ctx->GetS32(5) + (-20696)));
            ctx->SetU64(31, 2752288);
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            sub_0034A810(ctx, ram);
            bool resultMissing = (ctx->GetU64(2) == ctx->GetU64(0));
            // Register 5 defaults to 0. It is replaced by the word at the returned address only
            // when sub_0034A810 returned non-zero, so a zero result never gets dereferenced.
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (!resultMissing)
            {
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
            }
            ctx->SetS32(1, 1112014848);
            ctx->SetFpuBits(21, ctx->GetU32(1));
            ctx->SetU64(31, 2752316);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_00261738(ctx, ram);
            ctx->SetS32(1, 1036779520);
            // The upper half is set first and the low 16 bits are then OR-ed in, building a 32-bit
            // pattern that is moved unchanged into an FPU register. The same two-step pattern
            // recurs for the other constants below.
            ctx->SetU64(1, (ctx->GetU64(1) | 52429)); // ori
            ctx->SetFpuBits(24, ctx->GetU32(1));
            ctx->SetS32(1, 1056964608);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(3, 5046272);
            // Worked address: 5046272 − 6752 = 5039520. The same value is stored again at stack
            // offset 72 later, before sub_003448A8.
            ctx->SetS32(3, (ctx->GetS32(3) + (-6752)));
            ctx->SetS32(17, (ctx->GetS32(29) + 80));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetFpuBits(0));
            // The left/right pair over offsets 87 and 80 reads the eight bytes at 80–87 into
            // register 2, and the next pair writes them to 20–27. Since 80 and 84 both hold F0,
            // offsets 20–27 get F0 twice.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 27);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 20);
            // Zeroing 80–87 before the second copy means offsets 60–67 receive eight zero bytes.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84, ctx->GetU32(0));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 67);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 60);
            ctx->SetU64(31, 2752412);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, 16);
            ctx->SetS32(6, 16);
            ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetU64(31, 2752436);
            // The handle returned by sub_003BD250 is passed to sub_003BFC60 together with 16, 16,
            // 0 and 0.
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_003BFC60(ctx, ram);
            ctx->SetS32(1, 1065156608);
            ctx->SetU64(1, (ctx->GetU64(1) | 28836)); // ori
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(18, (ctx->GetS32(29) + 96));
            // The result of sub_003BFC60 is parked at stack offset 28. It is read back into
            // register 16 near the end and passed to sub_003BFF60.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 28, ctx->GetU32(2));
            ctx->SetS32(16, (ctx->GetS32(29) + 112));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80, ctx->GetFpuBits(1));
            ctx->SetS32(19, (ctx->GetS32(29) + 16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(0));
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetS32(1, 1057095680);
            ctx->SetU64(1, (ctx->GetU64(1) | 36700)); // ori
            ctx->SetFpuBits(3, ctx->GetU32(1));
            // Copies of the record addresses go into saved registers 21–23 (sp+16, sp+96, sp+112).
            // The loop and later calls still need them after registers 16–18 are repointed.
            ctx->SetU64(23, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetU64(22, (ctx->GetU64(16) + ctx->GetU64(0)));
            // Fills the four-word record at sp+80 with F1, F1, F3, F2. Records at sp+96 and sp+112
            // get two words each below.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetFpuBits(1));
            ctx->SetU64(21, (ctx->GetU64(19) + ctx->GetU64(0)));
            ctx->SetS32(1, 1115684864);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetFpuBits(2));
            ctx->SetS32(1, 1128857600);
            ctx->SetU64(1, (ctx->GetU64(1) | 39321)); // ori
            ctx->SetFpuBits(1, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96, ctx->GetFpuBits(0));
            ctx->SetS32(1, 1141899264);
            ctx->SetFpuBits(2, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetFpuBits(1));
            ctx->SetS32(1, 1131806720);
            ctx->SetU64(1, (ctx->GetU64(1) | 26214)); // ori
            ctx->SetFpuBits(0, ctx->GetU32(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 112, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetFpuBits(0));
            ctx->SetS32(1, 1063649280);
            ctx->SetU64(1, (ctx->GetU64(1) | 26214)); // ori
            ctx->SetFpuBits(2, ctx->GetU32(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112));
            // F20 becomes (word at sp+112 − word at sp+96) × F2. It is the threshold compared
            // against the result that sub_003045D8 leaves at sp+52.
            ctx->F[20] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            ctx->SetU64(31, 2752608);
            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[2]);
            sub_00261C50(ctx, ram);
            ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(9, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
            // F21, set from a constant before sub_00261738, is passed in F12. Register 8 = 2 and
            // register 9 = the sub_00261C50 result complete the argument list.
            ctx->SetFpuBits(12, ctx->GetFpuBits(21));
            ctx->SetU64(31, 2752640);
            ctx->SetS32(8, 2);
            sub_003045D8(ctx, ram);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
            ctx->SetS32(16, (ctx->GetS32(29) + 128));
            ctx->SetS32(17, (ctx->GetS32(29) + 192));
            // The adjustment loop is entered only when F20 is below the value at sp+52. Registers
            // 16–18 are repointed to sp+128, sp+192 and sp+208 on both paths.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
            bool skipAdjust = !ctx->Cop1Condition;
            ctx->SetS32(18, (ctx->GetS32(29) + 208));
            if (!skipAdjust)
            {
                ctx->SetS32(1, 1045168128);
                ctx->SetU64(1, (ctx->GetU64(1) | 52429)); // ori
                ctx->SetFpuBits(23, ctx->GetU32(1));
                ctx->SetS32(1, 1091567616);
                ctx->SetFpuBits(22, ctx->GetU32(1));
                // F21 is reduced by F23 once before the first loop call, so every call inside the
                // loop sees an already decremented value.
                ctx->F[21] = Ps2Float.Sub(ctx->F[21], ctx->F[23]);
                while (true)
                {
                    ctx->SetU64(31, 2752704);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_00261C50(ctx, ram);
                    ctx->SetU64(9, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0)));
                    ctx->SetU64(6, (ctx->GetU64(22) + ctx->GetU64(0)));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(21));
                    ctx->SetS32(7, (ctx->GetS32(29) + 80));
                    ctx->SetU64(31, 2752736);
                    ctx->SetS32(8, 2);
                    sub_003045D8(ctx, ram);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
                    // The loop stops as soon as the result at sp+52 no longer exceeds F20, or F21
                    // is no longer above F22. Otherwise F21 drops by another F23 and the call
                    // repeats.
                    if (!ctx->Cop1Condition) break;
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[22], ctx->F[21]);
                    if (!ctx->Cop1Condition) break;
                    ctx->F[21] = Ps2Float.Sub(ctx->F[21], ctx->F[23]);
                }
            }
            ctx->SetS32(1, 1065353216);
            // F20 is no longer needed as a threshold after the loop, so it is reused as a constant
            // for the records at sp+192.
            ctx->SetFpuBits(20, ctx->GetU32(1));
            ctx->SetU64(31, 2752788);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003DB680(ctx, ram);
            // sp+192..200 receives F24 + F20, F20, F20 for sub_003C7DA8(sp+128, sp+192). It is
            // then overwritten with F24 times a constant, 0, 0 for sub_003DBDE0.
            ctx->F[0] = Ps2Float.Add(ctx->F[24], ctx->F[20]);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetFpuBits(20));
            ctx->SetU64(31, 2752816);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetFpuBits(20));
            sub_003C7DA8(ctx, ram);
            ctx->SetS32(1, -1012924416);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 196, ctx->GetU32(0));
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[24], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200, ctx->GetU32(0));
            ctx->SetU64(31, 2752852);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192, ctx->GetFpuBits(0));
            sub_003DBDE0(ctx, ram);
            ctx->SetS32(2, 5308416);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80));
            // Recomputes 5328176 (5308416 + 19760). The word at offset 440 there is used as a base
            // pointer.
            ctx->SetS32(3, (ctx->GetS32(2) + 19760));
            ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 440)));
            // Copies the four words at sp+80..92, as left by sub_003045D8 and the loop, to that
            // pointer's offsets 96–108.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 96, ctx->GetFpuBits(0));
            ctx->SetS32(2, (ctx->GetS32(2) + 96));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0));
            // Resets sp+192..204 to F20 and clears sp+208..220 before sub_004537F8 is called with
            // the word at offset 136 of the first argument.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetFpuBits(20));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192, ctx->GetFpuBits(20));
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 136)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 220, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 216, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 212, ctx->GetU32(0));
            ctx->SetU64(31, 2752944);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208, ctx->GetU32(0));
            sub_004537F8(ctx, ram);
            // Reads a table pointer from offset 96 of the second argument. The signed halfword at
            // table+472 is added to that argument to form register 4, and the word at table+476 is
            // the call target.
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96)));
            ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(6, 2);
            ctx->SetS32(7, 1);
            ctx->SetS32(4, (short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 472)));
            ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 476)));
            {
                // The target is captured before register 4 is adjusted, so the adjustment cannot
                // change which address is called. Registers 5–8 hold 0, 2, 1, 0.
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 2752980);
                ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(8, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetU64(31, 2753004);
            ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
            // sub_003447F0 receives sp+16, the second argument, sp+128, sp+192 and sp+208.
            // sub_003448A8 then runs on sp+16 after offset 72 is set to 5039520 again.
            sub_003447F0(ctx, ram);
            ctx->SetS32(3, 5046272);
            ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetS32(2, (ctx->GetS32(3) + (-6752)));
            ctx->SetU64(31, 2753024);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(2));
            sub_003448A8(ctx, ram);
            ctx->SetU64(31, 2753032);
            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 28)));
            // A fresh handle from sub_003BD250 is paired with the value saved at offset 28, and
            // both are passed to sub_003BFF60.
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, 2753044);
            ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
            ctx->SetU64(31, 2753056);
            ctx->SetS32(5, 2);
            sub_00261698(ctx, ram);
        }
        // Restores every spilled register from the same offsets it was saved to. This holds
        // whether or not the body ran.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 256));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 416));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 408));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 400));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 392));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 384));
        // Releases the 432-byte frame. OnReturn receives the reloaded register 31, not any value
        // set before a call in the body.
        ctx->SetS32(29, (ctx->GetS32(29) + 432));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
