/*
 * Builds two three-float vectors at the guest address in register 5 (kept in register 17; the
 * second vector starts 16 bytes in). It draws on the object in register 4 (kept in register 18),
 * the parameter block pointed to by that object's word at offset 400, and the float arguments F12
 * and F13. Flag bits in the block's words at offsets 72 and 76 choose, stage by stage, whether
 * each quantity is fixed, scaled by F12 or varied by a word drawn from a shared ring table.
 * Optional later stages pass the vectors through a table reached via a global pointer and add
 * offsets built from two triples in the object.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Integer arguments arrive in registers 4 and 5 and float arguments in F12 and F13. Register
    /// 29 acts as the stack pointer and register 31 holds the return address given to
    /// RuntimeDispatcher.OnReturn at the end. Registers 16 to 23, 30 and 31 and F20 to F27 are
    /// stored on entry and reloaded on exit, so the caller gets them back unchanged.
    /// </summary>
    public static void sub_003E62A0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher returns true for this entry address, the method returns before the
        // frame is built. None of the saves, work or restores below take place, and register 29 is
        // left as it was.
        if (RuntimeDispatcher.CheckEntry(0x003E62A0u, ctx, ram)) return;
        // Reserves a 256-byte frame. Offsets 0 to 28 serve as scratch for helper results and
        // triple differences, offsets 32 to 248 hold the saved registers, and the same offsets are
        // read back in reverse at the end.
        ctx->SetS32(29, (int)ctx->GetU32(29) + -256);
        // Registers 17 and 18 are stored before the two moves below reuse them for the argument
        // pointers. If that order were swapped, the argument values would be saved instead of the
        // caller's values.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(18));
        // Register 0 always reads as zero, so adding it is a plain copy. Register 17 now holds the
        // output address for the rest of the method, and the code relies on it surviving every
        // helper call.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 232), ctx->GetFpuBits(25));
        // Register 18 keeps the object address. Each stage reloads the parameter-block pointer
        // from its offset 400 whenever it is needed.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetFpuBits(24));
        // F25 takes the first float argument only after the old F25 has been stored at offset 232.
        // Every later choice that scales by the argument multiplies by this copy.
        ctx->SetFpuBits(25, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(30));
        // Register 31 is stored as a 64-bit word because each helper call below overwrites it with
        // a guest return address. It is reloaded from offset 32 just before returning.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 248), ctx->GetFpuBits(27));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetFpuBits(26));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 216), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 200), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetFpuBits(20));
        // Register 7 gets the parameter block. Bit value 2 of its word at offset 76 selects a
        // short path that fills the vectors from two helper results and then leaves at once.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 76)));
        ctx->SetU64(2, ctx->GetU64(2) & 2UL);
        bool __branch0 = ctx->GetU64(2) == ctx->GetU64(0);
        // F24 copies the second float argument. It sits after the test but before the branch, so
        // it runs on both paths, and the 0x8000 stage later multiplies by it.
        ctx->SetFpuBits(24, ctx->GetFpuBits(13));
        if (!__branch0)
        {
            // Short path: F20 becomes twice F25 times the float constant assembled in register 1
            // from an upper half and a low OR. The same F20 is passed in F12 to both helpers.
            ctx->F[20] = Ps2Float.Add(ctx->F[25], ctx->F[25]);
            ctx->SetS32(1, 1078525952);
            ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
            // Each call site first loads register 31 with a guest return address, as the guest
            // call instruction would. This is why register 31 was saved in the prologue.
            ctx->SetU64(31, 4088620UL);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_0035D600(ctx, ram);
            // The first helper's F0 result is parked at frame offset 20, because the second call
            // returns its own result in F0 and would overwrite it.
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetFpuBits(0));
            ctx->SetU64(31, 4088632UL);
            ctx->SetFpuBits(12, ctx->GetFpuBits(20));
            sub_0035D7F0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
            // Register 3 points at output + 16, the start of the second vector, which this path
            // clears.
            ctx->SetS32(3, (int)ctx->GetU32(17) + 16);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)));
            // F1 is the block's float at offset 32, used as a common magnitude m. With m = 2, a
            // first result a = 0.5 and a second result b = 0.25, the writes below set the first
            // vector to (1.0, -0.5, 0).
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 32)));
            // Register 0 is stored as the zero word. Output offsets 8, 16, 20 and 24 are all
            // cleared on this path, so the second vector is (0, 0, 0).
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 16), ctx->GetU32(0));
            ctx->F[2] = Ps2Float.Neg(ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetFpuBits(0));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetU32(0));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(0));
            // The flag is always true, so the store on the next line runs and control then jumps
            // to the shared exit. That store sits between the test and the jump in the order the
            // guest branch executes it.
            bool __branch1 = true;
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(0));
            if (__branch1) goto L9;
        }
        // Draws the next word from a ring table. A size word and a counter are read from two
        // globals, the index is counter AND (size - 1), the word is read from the table at index
        // times 4, and counter + 1 is written back. With a size of 256 and a counter of 300, the
        // index is 44, the word comes from table offset 176 and 301 is stored. Every later draw
        // repeats this sequence.
        ctx->SetS32(3, 5242880);
        ctx->SetS32(6, 4849664);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294965636)));
        ctx->SetS32(4, 5767168);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4294966808)));
        ctx->SetS32(4, (int)ctx->GetU32(4) + -19712);
        ctx->SetS32(2, (int)ctx->GetU32(2) + -1);
        // Register 5 gets the block's word at offset 72, whose bit value 8 decides whether F27,
        // the scale of the second vector, is varied.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 72)));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
        ctx->SetU64(5, ctx->GetU64(5) & 8UL);
        ctx->SetS32(3, (int)ctx->GetU32(3) + 1);
        ctx->SetS32(2, (int)ctx->GetU32(2) + ctx->GetS32(4));
        // The counter is advanced before the bit is tested, so this draw consumes a table entry
        // even when the word ends up unused.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4294966808), ctx->GetU32(3));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
        bool __branch2 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
        if (!__branch2)
        {
            // Shifting left and then logically right by 9 keeps the low 23 bits. OR-ing in the bit
            // pattern of 1.0 (1065353216) makes a float in [1, 2), and subtracting 1.0 leaves a
            // value u in [0, 1). For low bits 0x400000 the float is 1.5 and u is 0.5; for all-zero
            // low bits u is 0.
            ctx->SetS32(16, (int)ctx->GetU32(16) << 9);
            ctx->SetS32(16, (int)(ctx->GetU32(16) >> 9));
            ctx->SetS32(8, 1065353216);
            ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(8));
            ctx->SetFpuBits(0, ctx->GetU32(16));
            ctx->SetFpuBits(4, ctx->GetU32(8));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 28)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 24)));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
            bool __branch3 = true;
            // F27 = block[24] + block[28] * u. When bit 8 is clear, the line after this block sets
            // F27 to block[24] alone.
            ctx->F[27] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
            if (__branch3) goto L0;
        }
        ctx->SetFpuBits(27, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 24)));
L0:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 72)));
        ctx->SetU64(2, ctx->GetU64(6) & 32UL);
        bool __branch4 = ctx->GetU64(2) == ctx->GetU64(0);
        // The high half of the drawn word is shifted down before the branch, so both paths see it,
        // but only the bit-32 path uses it.
        ctx->SetS32(2, (int)(ctx->GetU32(3) >> 16));
        if (!__branch4)
        {
            // Joining the word shifted left by 16 with its high half swaps the halves, so a second
            // value in [0, 1) comes from the same draw without advancing the counter. For
            // 0x12345678 the swap gives 0x56781234.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 16);
            ctx->SetU64(16, ctx->GetU64(3) | ctx->GetU64(2));
            ctx->SetS32(16, (int)ctx->GetU32(16) << 9);
            ctx->SetS32(16, (int)(ctx->GetU32(16) >> 9));
            ctx->SetS32(8, 1065353216);
            ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(8));
            ctx->SetFpuBits(21, ctx->GetU32(16));
            ctx->SetFpuBits(4, ctx->GetU32(8));
            ctx->F[21] = Ps2Float.Sub(ctx->F[21], ctx->F[4]);
            // Bit value 16 of word 72 replaces that value with its square root before use, so 0.25
            // becomes 0.5.
            ctx->SetU64(2, ctx->GetU64(6) & 16UL);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 36)));
            }
            else
            {
                ctx->F[21] = Ps2Float.Sqrt(ctx->F[21]);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 36)));
            }
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 392)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
            bool __branch5 = true;
            // F26 = object[392] + block[36] * v, where v is the half-swapped value or its root.
            ctx->F[26] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            if (__branch5) goto L1;
        }
        // Without bit 32, bit 0x20000 of word 72 gives F26 = object[392] + block[36] * F25. With
        // neither bit set, F26 is object[392] alone.
        ctx->SetS32(2, 131072);
        ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetFpuBits(26, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 392)));
        }
        else
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 36)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 392)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[25]);
            ctx->F[26] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        }
L1:
        ctx->SetS32(2, 5242880);
        ctx->SetS32(4, 5767168);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294965636)));
        ctx->SetS32(5, (int)ctx->GetU32(4) + -19712);
        ctx->SetS32(2, 4849664);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294966808)));
        ctx->SetS32(3, (int)ctx->GetU32(3) + -1);
        ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
        ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 76)));
        ctx->SetS32(2, (int)ctx->GetU32(2) + ctx->GetS32(5));
        ctx->SetS32(4, (int)ctx->GetU32(4) + 1);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
        // Bit value 0x2000 of word 76 picks F21 = block[108] * F25. Otherwise F21 = u *
        // block[108], using the new draw's low 23 bits. F21 feeds the first sub_003E93E0 call
        // unless the 0x8000 stage replaces it.
        ctx->SetU64(3, ctx->GetU64(3) & 8192UL);
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294966808), ctx->GetU32(4));
        bool __branch6 = ctx->GetU64(3) == ctx->GetU64(0);
        // Register 16 copies the second draw, so the path without bit 0x2000 can map it to [0, 1).
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        if (!__branch6)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 108)));
            bool __branch7 = true;
            ctx->F[21] = Ps2Float.Mul(ctx->F[0], ctx->F[25]);
            if (__branch7) goto L2;
        }
        ctx->SetS32(16, (int)ctx->GetU32(16) << 9);
        ctx->SetS32(16, (int)(ctx->GetU32(16) >> 9));
        ctx->SetS32(8, 1065353216);
        ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(8));
        ctx->SetFpuBits(1, ctx->GetU32(16));
        ctx->SetFpuBits(4, ctx->GetU32(8));
        ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[4]);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 108)));
        ctx->F[21] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
L2:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 76)));
        // Bit value 64 of word 76 varies F20 with the half-swapped second draw: F20 = block[40] +
        // block[44] * v.
        ctx->SetU64(2, ctx->GetU64(3) & 64UL);
        bool __branch8 = ctx->GetU64(2) == ctx->GetU64(0);
        // The left-shifted half is built before the test, so the bit-64 path only needs to join it
        // with the right-shifted half.
        ctx->SetS32(2, (int)ctx->GetU32(5) << 16);
        if (!__branch8)
        {
            ctx->SetS32(3, (int)(ctx->GetU32(5) >> 16));
            ctx->SetU64(16, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetS32(16, (int)ctx->GetU32(16) << 9);
            ctx->SetS32(16, (int)(ctx->GetU32(16) >> 9));
            ctx->SetS32(8, 1065353216);
            ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(8));
            ctx->SetFpuBits(2, ctx->GetU32(16));
            ctx->SetFpuBits(4, ctx->GetU32(8));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[4]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 44)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 40)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            bool __branch9 = true;
            ctx->F[20] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            if (__branch9) goto L3;
        }
        // Without bit 64, bit 0x4000 gives F20 = block[40] + block[44] * F25; with neither bit,
        // F20 = block[40]. F20 feeds the second sub_003E93E0 call.
        ctx->SetU64(2, ctx->GetU64(3) & 16384UL);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 40)));
        }
        else
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 44)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 40)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[25]);
            ctx->F[20] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        }
L3:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76)));
        // Bit value 0x8000 of word 76 replaces F20 and F21 with values derived through helper
        // calls. Register 20 is set to frame offset 16 on every path, because it serves as the
        // first result pointer later.
        ctx->SetU64(2, ctx->GetU64(2) & 32768UL);
        bool __branch10 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(20, (int)ctx->GetU32(29) + 16);
        if (!__branch10)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44)));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 40)));
            // F22 holds block[108] through the three helper calls below. It is used both in the
            // sub_0035D6E8 argument and as a later scale.
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 108)));
            ctx->SetU64(31, 4089228UL);
            // The first sub_0035D7F0 call gets block[40] + block[44] and the second gets
            // block[40]. Their results, kept in F20 and F0, give F23 = first - second.
            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[0]);
            sub_0035D7F0(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
            ctx->SetU64(31, 4089244UL);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 40)));
            sub_0035D7F0(ctx, ram);
            ctx->F[23] = Ps2Float.Sub(ctx->F[20], ctx->F[0]);
            // The argument for sub_0035D6E8 is F24 (the second float argument) * block[108] * F23.
            // Its F0 result moves to F1 for the comparison.
            ctx->F[12] = Ps2Float.Mul(ctx->F[24], ctx->F[22]);
            ctx->SetU64(31, 4089260UL);
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[23]);
            sub_0035D6E8(ctx, ram);
            ctx->SetFpuBits(1, ctx->GetFpuBits(0));
            ctx->SetS32(1, 730595328);
            ctx->SetU64(1, ctx->GetU64(1) | 48332UL);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            // The derivation continues only when the float constant built in register 1 is less
            // than that result. Otherwise F20 and F21 are both set to 0.0.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
            if (ctx->Cop1Condition)
            {
                // F24 is reset to 1.0 here, so the copy of the second float argument is gone after
                // this point. F0 becomes Ps2Float.Rsqrt of 1.0 and the result plus the float whose
                // bits are 0x00800000.
                ctx->SetS32(1, 8388608);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(24, ctx->GetU32(1));
                ctx->F[0] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                ctx->F[0] = Ps2Float.Rsqrt(ctx->F[24], ctx->F[0]);
                // With r the Rsqrt value, F21 = F25 * F23 * r and F20 = F25 * block[108] * r.
                ctx->F[2] = Ps2Float.Mul(ctx->F[25], ctx->F[23]);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
                ctx->F[1] = Ps2Float.Mul(ctx->F[25], ctx->F[22]);
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 40)));
                ctx->F[21] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
                ctx->F[20] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                // Converting F21 to an integer and back, then subtracting, keeps only the part the
                // conversion dropped; that remainder times block[108] becomes the new F21. If the
                // conversion truncates, 2.75 leaves 0.75.
                ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[21]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, ctx->GetU32(2));
                ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                ctx->F[0] = Ps2Float.Sub(ctx->F[21], ctx->F[0]);
                ctx->SetU64(31, 4089384UL);
                ctx->F[21] = Ps2Float.Mul(ctx->F[0], ctx->F[22]);
                // sub_0035D7F0 is called again on block[40], loaded into F12 above. Its F0 result
                // is then added to F20's remainder times F23 to form the new F20.
                sub_0035D7F0(ctx, ram);
                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[20]));
                ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                ctx->SetS32(1, -1082130432);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                ctx->SetFpuBits(1, ctx->GetU32(2));
                ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                ctx->F[1] = Ps2Float.Sub(ctx->F[20], ctx->F[1]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[23]);
                ctx->F[20] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                // F12 starts as -1.0 and becomes min(F20, 1.0) only when -1.0 <= F20, clamping the
                // next helper's argument to [-1, 1]. For example, 1.3 gives 1.0, -2 gives -1.0 and
                // 0.4 stays 0.4.
                ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[20]);
                bool __branch11 = !ctx->Cop1Condition;
                ctx->SetFpuBits(12, ctx->GetFpuBits(2));
                if (!__branch11)
                {
                    ctx->F[12] = Ps2Float.Min(ctx->F[20], ctx->F[24]);
                }
                ctx->SetU64(31, 4089452UL);
                // sub_0035D9E0's F0 result becomes the new F20, the argument for the second
                // sub_003E93E0 call.
                sub_0035D9E0(ctx, ram);
                bool __branch12 = true;
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                if (__branch12) goto L4;
            }
            // When the comparison fails, F20 takes the zero bit pattern from register 0 and F21
            // copies it, so both following helper calls get 0.0.
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->SetFpuBits(21, ctx->GetFpuBits(20));
L4:
            ctx->SetS32(20, (int)ctx->GetU32(29) + 16);
        }
        // sub_003E93E0 receives F21 in F12 and the frame addresses of slots 16 and 20 in registers
        // 4 and 5. The words at those slots are read back afterwards as its outputs. Registers 20
        // to 23 keep the four slot addresses for reuse in the 512 stage.
        ctx->SetS32(21, (int)ctx->GetU32(29) + 20);
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 4089496UL);
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        sub_003E93E0(ctx, ram);
        // The second call does the same with F20 and slots 24 and 28.
        ctx->SetS32(22, (int)ctx->GetU32(29) + 24);
        ctx->SetS32(23, (int)ctx->GetU32(29) + 28);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetU64(31, 4089520UL);
        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
        sub_003E93E0(ctx, ram);
        // Call the four slot values s16, s20, s24 and s28. The writes below set the first vector
        // to F26 * (s28*s20, -s28*s16, s24), and the second vector, at register 19 = output + 16,
        // to F27 times the same triple. With F26 = 2, s28 = 1, s20 = 0.5, s16 = 0.25 and s24 = 0,
        // the first vector is (1.0, -0.5, 0).
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 28)));
        ctx->SetS32(2, (int)ctx->GetU32(17) + 16);
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)));
        ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->F[4] = Ps2Float.Mul(ctx->F[26], ctx->F[0]);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->F[0] = Ps2Float.Mul(ctx->F[27], ctx->F[0]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
        ctx->F[1] = Ps2Float.Neg(ctx->F[4]);
        ctx->F[2] = Ps2Float.Neg(ctx->F[0]);
        ctx->F[5] = Ps2Float.Mul(ctx->F[26], ctx->F[3]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetFpuBits(5));
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetFpuBits(1));
        ctx->F[3] = Ps2Float.Mul(ctx->F[27], ctx->F[3]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 16), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetFpuBits(4));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetFpuBits(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetFpuBits(3));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 72)));
        // Bit value 512 of word 72 opens a stage that recomputes the factors and adds scaled
        // copies of them to the first vector. Bit value 1024, read in the slot before the branch,
        // chooses how they are built.
        ctx->SetU64(2, ctx->GetU64(6) & 512UL);
        bool __branch13 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(6) & 1024UL);
        if (!__branch13)
        {
            bool __branch14 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5767168);
            if (!__branch14)
            {
                ctx->SetS32(2, 5242880);
                // Register 30 keeps the ring table base across the two helper calls, so the later
                // draw at the 2048 test can index the table without rebuilding it.
                ctx->SetS32(30, (int)ctx->GetU32(4) + -19712);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294965636)));
                ctx->SetS32(4, 4849664);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4294966808)));
                ctx->SetS32(3, (int)ctx->GetU32(3) + -1);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(3, 4849664);
                ctx->SetS32(2, (int)ctx->GetU32(2) + 1);
                ctx->SetS32(4, (int)ctx->GetU32(4) + ctx->GetS32(30));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4294966808), ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(16, (int)ctx->GetU32(16) << 9);
                ctx->SetS32(16, (int)(ctx->GetU32(16) >> 9));
                ctx->SetS32(8, 1065353216);
                ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(8));
                ctx->SetFpuBits(12, ctx->GetU32(16));
                ctx->SetFpuBits(4, ctx->GetU32(8));
                ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[4]);
                // F20 holds a float constant from register 1. Each of the two values drawn here
                // (the low bits, then the half-swapped bits) is mapped to [0, 1), multiplied by
                // that constant and passed to sub_003E93E0, refilling slots 16/20 and then 24/28.
                ctx->SetS32(1, 1086914560);
                ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                ctx->SetU64(31, 4089752UL);
                ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
                sub_003E93E0(ctx, ram);
                // The half swap reads register 16 after the call, so the code depends on that
                // register keeping the drawn word through sub_003E93E0.
                ctx->SetS32(3, (int)(ctx->GetU32(16) >> 16));
                ctx->SetS32(2, (int)ctx->GetU32(16) << 16);
                ctx->SetU64(16, ctx->GetU64(2) | ctx->GetU64(3));
                ctx->SetS32(16, (int)ctx->GetU32(16) << 9);
                ctx->SetS32(16, (int)(ctx->GetU32(16) >> 9));
                ctx->SetS32(8, 1065353216);
                ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(8));
                ctx->SetFpuBits(12, ctx->GetU32(16));
                ctx->SetFpuBits(4, ctx->GetU32(8));
                ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[4]);
                ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[20]);
                ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetU64(31, 4089812UL);
                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                sub_003E93E0(ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 72)));
                // Bit value 2048 of word 72 draws a third value w in [0, 1), which scales the
                // refreshed factors.
                ctx->SetU64(2, ctx->GetU64(7) & 2048UL);
                bool __branch15 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, 5242880);
                if (!__branch15)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4294965636)));
                    ctx->SetS32(4, 4849664);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4294966808)));
                    ctx->SetS32(2, (int)ctx->GetU32(2) + -1);
                    ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                    ctx->SetS32(4, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(2, 4849664);
                    ctx->SetS32(3, (int)ctx->GetU32(3) + 1);
                    ctx->SetS32(4, (int)ctx->GetU32(4) + ctx->GetS32(30));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294966808), ctx->GetU32(3));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                    ctx->SetS32(5, (int)ctx->GetU32(5) << 9);
                    ctx->SetS32(5, (int)(ctx->GetU32(5) >> 9));
                    ctx->SetS32(8, 1065353216);
                    ctx->SetU64(5, ctx->GetU64(5) | ctx->GetU64(8));
                    ctx->SetFpuBits(3, ctx->GetU32(5));
                    ctx->SetFpuBits(4, ctx->GetU32(8));
                    ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[4]);
                    // When bit 0x10000 of word 72 is set, block[88] is nonzero and block[36] <
                    // block[88], let k = block[36] / block[88]. If w < k, w is raised to k + (1 -
                    // k) * w; for k = 0.5 and w = 0.2 the result is 0.6.
                    ctx->SetS32(2, 65536);
                    ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
                    bool __branch16 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                    if (!__branch16)
                    {
                        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 88)));
                        ctx->SetFpuBits(0, ctx->GetU32(0));
                        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                        bool __branch17 = ctx->Cop1Condition;
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                        if (!__branch17)
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 36)));
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                            if (!ctx->Cop1Condition)
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                            }
                            else
                            {
                                ctx->F[1] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[1]);
                                bool __branch18 = !ctx->Cop1Condition;
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                                if (!__branch18)
                                {
                                    ctx->SetS32(1, 1065353216);
                                    ctx->SetFpuBits(0, ctx->GetU32(1));
                                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                                    ctx->F[3] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                                }
                            }
                        }
                    }
                    // The three factors become F5 = w*s24*s20, F6 = w*s24*s16 and F12 = w*s28,
                    // with the slot values as refreshed by the two calls.
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                    ctx->F[5] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                    ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 28)));
                    ctx->F[6] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
                    ctx->F[12] = Ps2Float.Mul(ctx->F[3], ctx->F[0]);
                    bool __branch19 = true;
                    ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[2]);
                    if (__branch19) goto L5;
                }
                // Without bit 2048, if block[88] equals zero the factors are F5 = s20, F6 = s16
                // and F12 = 0. If block[88] is nonzero they are s24*s20, s24*s16 and s28.
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 88)));
                ctx->SetFpuBits(1, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)));
                }
                else
                {
                    ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 24)));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)));
                    ctx->F[6] = Ps2Float.Mul(ctx->F[5], ctx->F[0]);
                    ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 28)));
                    bool __branch20 = true;
                    ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
                    if (__branch20) goto L5;
                }
                ctx->SetFpuBits(12, ctx->GetFpuBits(1));
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
L5:
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 76)));
                ctx->SetU64(2, ctx->GetU64(2) & 64UL);
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
                    goto L8;
                }
                ctx->F[0] = Ps2Float.Neg(ctx->F[27]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[27], ctx->F[5]);
                ctx->F[2] = Ps2Float.Mul(ctx->F[27], ctx->F[12]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 16), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 8), ctx->GetFpuBits(2));
                bool __branch21 = true;
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4), ctx->GetFpuBits(0));
                if (__branch21) goto L7;
            }
            // Bit 512 without 1024: one draw supplies three values in [0, 1), F5 from the low 23
            // bits, then F12 and F6 after rotating the word left by 8 each time. For 0x12345678
            // the first rotation gives 0x34567812.
            ctx->SetS32(4, 5242880);
            ctx->SetS32(2, 5767168);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4294965636)));
            ctx->SetS32(5, (int)ctx->GetU32(2) + -19712);
            ctx->SetS32(4, 4849664);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4294966808)));
            ctx->SetS32(3, (int)ctx->GetU32(3) + -1);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
            ctx->SetS32(4, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(3, 4849664);
            ctx->SetS32(2, (int)ctx->GetU32(2) + 1);
            ctx->SetS32(4, (int)ctx->GetU32(4) + ctx->GetS32(5));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4294966808), ctx->GetU32(2));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
            ctx->SetU64(16, ctx->GetU64(3) + ctx->GetU64(0));
            ctx->SetS32(16, (int)ctx->GetU32(16) << 9);
            ctx->SetS32(16, (int)(ctx->GetU32(16) >> 9));
            ctx->SetS32(8, 1065353216);
            ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(8));
            ctx->SetFpuBits(5, ctx->GetU32(16));
            ctx->SetFpuBits(4, ctx->GetU32(8));
            ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[4]);
            ctx->SetS32(3, (int)(ctx->GetU32(16) >> 24));
            ctx->SetS32(2, (int)ctx->GetU32(16) << 8);
            ctx->SetU64(16, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetS32(16, (int)ctx->GetU32(16) << 9);
            ctx->SetS32(16, (int)(ctx->GetU32(16) >> 9));
            ctx->SetS32(8, 1065353216);
            ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(8));
            ctx->SetFpuBits(12, ctx->GetU32(16));
            ctx->SetFpuBits(4, ctx->GetU32(8));
            ctx->F[12] = Ps2Float.Sub(ctx->F[12], ctx->F[4]);
            ctx->SetS32(3, (int)(ctx->GetU32(16) >> 24));
            ctx->SetS32(2, (int)ctx->GetU32(16) << 8);
            ctx->SetU64(16, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetS32(16, (int)ctx->GetU32(16) << 9);
            ctx->SetS32(16, (int)(ctx->GetU32(16) >> 9));
            ctx->SetS32(8, 1065353216);
            ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(8));
            ctx->SetFpuBits(6, ctx->GetU32(16));
            ctx->SetFpuBits(4, ctx->GetU32(8));
            ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[4]);
            // When bit 0x10000 of word 72 is set, block[88] is nonzero and block[36] < block[88],
            // let k = block[36] / block[88]. If all three values are below k, one of them is
            // raised to k + (1 - k) * value. The twice-rotated word chooses which: bit value 1
            // picks F12, else bit value 2 picks F5, else F6.
            ctx->SetS32(2, 65536);
            ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                // Every path out of this nest sets register 4 to the upper half of the size-word
                // address used by the draw below.
                ctx->SetS32(4, 5242880);
            }
            else
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 88)));
                ctx->SetFpuBits(0, ctx->GetU32(0));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(4, 5242880);
                }
                else
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(7) + 36)));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                    if (!ctx->Cop1Condition)
                    {
                        ctx->SetS32(4, 5242880);
                    }
                    else
                    {
                        ctx->F[2] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[5], ctx->F[2]);
                        if (!ctx->Cop1Condition)
                        {
                            ctx->SetS32(4, 5242880);
                        }
                        else
                        {
                            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[12], ctx->F[2]);
                            if (!ctx->Cop1Condition)
                            {
                                ctx->SetS32(4, 5242880);
                            }
                            else
                            {
                                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[6], ctx->F[2]);
                                bool __branch22 = !ctx->Cop1Condition;
                                ctx->SetU64(2, ctx->GetU64(16) & 1UL);
                                if (!__branch22)
                                {
                                    bool __branch23 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(2, ctx->GetU64(16) & 2UL);
                                    if (!__branch23)
                                    {
                                        ctx->SetS32(1, 1065353216);
                                        ctx->SetFpuBits(0, ctx->GetU32(1));
                                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
                                        bool __branch24 = true;
                                        ctx->F[12] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                        if (__branch24) goto L6;
                                    }
                                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                    {
                                        ctx->SetS32(1, 1065353216);
                                        ctx->SetFpuBits(0, ctx->GetU32(1));
                                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
                                        bool __branch25 = true;
                                        ctx->F[5] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                        if (__branch25) goto L6;
                                    }
                                    ctx->SetS32(1, 1065353216);
                                    ctx->SetFpuBits(0, ctx->GetU32(1));
                                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
                                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
                                    ctx->F[6] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
                                }
L6:
                                ctx->SetS32(4, 5242880);
                            }
                        }
                    }
                }
            }
            // Another draw supplies three signs. For the word as read, the word rotated left by 8,
            // and that rotated word shifted right by 24, bit value 2 minus 1 gives +1 when set and
            // -1 when clear. F5, F12 and F6 are multiplied by these in that order.
            ctx->SetS32(3, 5767168);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4294965636)));
            ctx->SetS32(5, (int)ctx->GetU32(3) + -19712);
            ctx->SetS32(4, 4849664);
            ctx->SetS32(7, 131072);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4294966808)));
            ctx->SetS32(2, (int)ctx->GetU32(2) + -1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            ctx->SetS32(2, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 72)));
            ctx->SetS32(2, (int)ctx->GetU32(2) + ctx->GetS32(5));
            ctx->SetS32(3, (int)ctx->GetU32(3) + 1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
            // Register 6 keeps only bit 0x20000 of word 72, which is tested after the signs are
            // applied.
            ctx->SetU64(6, ctx->GetU64(6) & ctx->GetU64(7));
            ctx->SetS32(2, 4849664);
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294966808), ctx->GetU32(3));
            ctx->SetU64(2, ctx->GetU64(16) & 2UL);
            ctx->SetS32(3, (int)ctx->GetU32(16) << 8);
            ctx->SetS32(5, (int)(ctx->GetU32(16) >> 24));
            ctx->SetS32(2, (int)ctx->GetU32(2) + -1);
            ctx->SetU64(16, ctx->GetU64(3) | ctx->GetU64(5));
            ctx->SetFpuBits(2, ctx->GetU32(2));
            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
            ctx->SetS32(3, (int)(ctx->GetU32(16) >> 24));
            ctx->SetU64(2, ctx->GetU64(16) & 2UL);
            ctx->SetU64(3, ctx->GetU64(3) & 2UL);
            ctx->SetS32(2, (int)ctx->GetU32(2) + -1);
            ctx->SetS32(3, (int)ctx->GetU32(3) + -1);
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetFpuBits(1, ctx->GetU32(3));
            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->F[5] = Ps2Float.Mul(ctx->F[5], ctx->F[2]);
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
            bool __branch26 = ctx->GetU64(6) == ctx->GetU64(0);
            ctx->F[6] = Ps2Float.Mul(ctx->F[6], ctx->F[1]);
            // With bit 0x20000 set, F12 is replaced by 2 * F25 - 1, discarding its random value
            // and sign; F25 = 0.25 gives -0.5.
            if (!__branch26)
            {
                ctx->F[1] = Ps2Float.Add(ctx->F[25], ctx->F[25]);
                ctx->SetS32(1, 1065353216);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->F[12] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            }
// Both branches of the 512 stage arrive with register 2 holding the block pointer. The overwrite
// path reloads it here, and the bit-64 path loaded it before jumping to L8.
L7:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
L8:
            ctx->F[4] = Ps2Float.Neg(ctx->F[6]);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 80)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetFpuBits(1));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 84)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetFpuBits(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 88)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetFpuBits(3));
        }
        // Bit value 0x40000000 of word 72 selects the table step. Without it, only object[344] is
        // loaded into F1 for the next test.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
        ctx->SetS32(4, 1073741824);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 72)));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(4));
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 344)));
        }
        else
        {
            ctx->SetS32(2, 5767168);
            ctx->SetU64(3, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(4, 2);
            // Register 2 reads a pointer from a global word. The loops read floats from it at
            // offsets 0, 16 and 32, advancing the pointer by 4 each pass.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4294948096)));
            // Register 4 counts down from 2: it decrements to 1 and 0 and the loop continues, then
            // reaches -1 and stops, so three words are written to output + 0, 4 and 8. Each pass
            // sums the three words at output + 0..8, as they stand at that moment, times the three
            // table floats.
            do
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                ctx->SetS32(4, (int)ctx->GetU32(4) + -1);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 32)));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                ctx->SetS32(2, (int)ctx->GetU32(2) + 4);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetFpuBits(0));
                ctx->SetS32(3, (int)ctx->GetU32(3) + 4);
            } while (ctx->GetS64(4) >= 0);
            // After the first loop, the table's words 48, 52 and 56 are added to the first
            // vector's three words. The second vector gets the same three-pass combination with no
            // such addition.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4294948096)));
            ctx->SetU64(3, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
            ctx->SetS32(4, 2);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 48)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetFpuBits(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4294948096)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 52)));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetFpuBits(1));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4294948096)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 56)));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetFpuBits(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4294948096)));
            // The second loop runs the same three passes over the vector at register 19 (output +
            // 16). Register 4 was reset to 2 before it.
            do
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                ctx->SetS32(4, (int)ctx->GetU32(4) + -1);
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 16)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19))));
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 32)));
                ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 8)));
                ctx->SetS32(2, (int)ctx->GetU32(2) + 4);
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
                ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3)), ctx->GetFpuBits(0));
                ctx->SetS32(3, (int)ctx->GetU32(3) + 4);
            } while (ctx->GetS64(4) >= 0);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 344)));
        }
        // This stage continues only when the float built in register 1 compares less than F1
        // (object[344]). Register 7 is set to the 0x40000000 mask before the branch and serves
        // both inner tests.
        ctx->SetS32(1, 925302784);
        ctx->SetU64(1, ctx->GetU64(1) | 50604UL);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        bool __branch27 = !ctx->Cop1Condition;
        ctx->SetS32(7, 1073741824);
        if (!__branch27)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 72)));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(7));
            bool __branch28 = ctx->GetU64(2) == ctx->GetU64(0);
            // Register 2 points at the object triple at offset 192. The triple at offset 240 is
            // subtracted from it, and the difference is kept in frame slots 0, 4 and 8.
            ctx->SetS32(2, (int)ctx->GetU32(18) + 192);
            if (!__branch28)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 240)));
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 192)));
                ctx->SetS32(5, (int)ctx->GetU32(18) + 240);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                ctx->SetS32(3, 5767168);
                ctx->F[6] = Ps2Float.Sub(ctx->F[6], ctx->F[0]);
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(2));
                ctx->SetS32(6, (int)ctx->GetU32(3) + -19712);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(5));
                ctx->SetS32(4, 5242880);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(6));
                ctx->SetS32(2, 4849664);
                // A draw inside this branch is mapped to u in [0, 1) and negated, so the first
                // vector gains -u times the difference. With u = 0.5 and a difference of (2, 0,
                // -4), the vector changes by (-1, 0, 2).
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4294965636)));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 4)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294966808)));
                ctx->SetS32(3, (int)ctx->GetU32(3) + -1);
                ctx->F[5] = Ps2Float.Sub(ctx->F[5], ctx->F[0]);
                ctx->SetU64(4, ctx->GetU64(4) & ctx->GetU64(3));
                ctx->SetS32(2, (int)ctx->GetU32(4) << 2);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(5));
                ctx->SetS32(2, (int)ctx->GetU32(2) + ctx->GetS32(6));
                ctx->SetS32(4, (int)ctx->GetU32(4) + 1);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 8)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                ctx->SetS32(2, 4849664);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4294966808), ctx->GetU32(4));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(2));
                ctx->SetS32(3, (int)ctx->GetU32(3) << 9);
                ctx->SetS32(3, (int)(ctx->GetU32(3) >> 9));
                ctx->SetS32(8, 1065353216);
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(8));
                ctx->SetFpuBits(0, ctx->GetU32(3));
                ctx->SetFpuBits(4, ctx->GetU32(8));
                ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[4]);
                ctx->F[0] = Ps2Float.Neg(ctx->F[0]);
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 8)));
                ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->F[6] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[5]);
                ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[6]);
                ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 8), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17)), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetFpuBits(4));
            }
            // Bit value 0x40000000 of word 76 adds the same difference to the second vector,
            // scaled by block[176] / object[344]. For example, 3 / 6 gives 0.5. This divide is
            // reached only after the comparison above has passed for object[344].
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 400)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 76)));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(7));
            bool __branch29 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, (int)ctx->GetU32(18) + 192);
            if (!__branch29)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 240)));
                ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 192)));
                ctx->SetS32(3, (int)ctx->GetU32(18) + 240);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                ctx->F[4] = Ps2Float.Sub(ctx->F[4], ctx->F[0]);
                ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(1));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(2));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetFpuBits(4));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 344)));
                ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
                ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 16)));
                ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20)));
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 24)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetFpuBits(2));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetFpuBits(1));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 176)));
                ctx->F[0] = Ps2Float.Div(ctx->F[0], ctx->F[7]);
                ctx->F[1] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                ctx->F[4] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
                ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
                ctx->F[6] = Ps2Float.Add(ctx->F[6], ctx->F[4]);
                ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 24), ctx->GetFpuBits(3));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 16), ctx->GetFpuBits(6));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 20), ctx->GetFpuBits(5));
            }
        }
// Every path, including the short bit-2 path, meets here to reload the saved registers from the
// frame offsets used in the prologue.
L9:
        ;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        // Register 31 gets back the caller's return address, which the helper calls had replaced.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetFpuBits(27, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 248)));
        ctx->SetFpuBits(26, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
        ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 232)));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 216)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 200)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        // Releases the 256-byte frame and passes the reloaded return address in register 31 to the
        // dispatcher. The method returns no value of its own; its results are the words written
        // through register 17.
        ctx->SetS32(29, (int)ctx->GetU32(29) + 256);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
