/*
 * Runs one routine of the emulated program against a CPU context and RAM image, working on the
 * object whose address arrives in register 4 and is kept in register 17 throughout. It sets up a
 * 640-byte stack frame and saves the callee-saved registers. It then calls a fixed sequence of
 * other routines, copying float words and 12-byte blocks between that object, a second object
 * found at its offset 596, and scratch areas of the frame that are passed as pointer arguments.
 * Two of the calls go through a function table read from the second object. At the end it copies
 * the object's first 64 bytes to offset 128, restores every saved register and returns through the
 * dispatcher.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>Recompiled PS2 functions.</summary>
public static partial class RecompiledFunctions
{
    /// <summary>Recompiled from entry 0x0030FD30.</summary>
    public static unsafe void sub_0030FD30(CpuContext* ctx, byte* ram)
    {
        // 3210544 is the decimal form of the entry address 0x0030FD30 named in the summary; when
        // CheckEntry reports true the whole body is skipped, before any frame is built.
        if (RuntimeDispatcher.CheckEntry(3210544u, ctx, ram))
        {
            return;
        }

        // Register 29 serves as the stack pointer, so this reserves a 640-byte frame; the matching
        // +640 at the end must stay in step with it, and every frame offset below (0 to 632) lies
        // inside it.
        ctx->SetS32(29, ctx->GetS32(29) + -640);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 592u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 576u, ctx->GetVec(18));
        // Register 0 always reads as zero, so adding it is a plain register copy; the incoming
        // object pointer moves into callee-saved register 17 so that it survives the calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560u, ctx->GetVec(19));
        // The frame base becomes the first argument to sub_00307C28; the words later read back
        // from sp+92, 96, 104 and 108 come from this area.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 528u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 512u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 496u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 480u, ctx->GetVec(30));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 608u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 464u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 632u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 624u, ctx->GetFpuBits(20));
        // The word at object+688 is kept in the frame at sp+448 and zeroed for the duration of the
        // routine; it is written back only at the very end.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 688u));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 596u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 448u, ctx->GetU32(2));
        // Register 31 is loaded with the address the call returns to, the same pattern used before
        // every direct and indirect call below.
        ctx->SetU64(31, 3210624ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 688u, ctx->GetU32(0));
        sub_00307C28(ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
        // Registers 18 to 23 and 30 receive fixed frame addresses (sp+16 to sp+128) that are later
        // handed to calls as pointer arguments; being callee-saved, they keep these values across
        // calls.
        ctx->SetS32(18, ctx->GetS32(29) + 48);
        // Register 16 holds the second object (from offset 596), and its first word is itself a
        // pointer; each of the four copies reloads that pointer before writing, at offsets 96, 92,
        // 108 and 104.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(19, ctx->GetS32(29) + 64);
        ctx->SetS32(20, ctx->GetS32(29) + 80);
        ctx->SetS32(21, ctx->GetS32(29) + 112);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 96u, ctx->GetFpuBits(1));
        ctx->SetS32(22, ctx->GetS32(29) + 128);
        ctx->SetS32(30, ctx->GetS32(29) + 16);
        ctx->SetS32(23, ctx->GetS32(29) + 32);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 92u));
        // Register 4 becomes the loop counter, starting at 0, and register 3 points 152 bytes into
        // the second object.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(3, ctx->GetS32(16) + 152);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 92u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 108u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 108u, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 104u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(0));
        // Zeroes the word at offset 44 of six 48-byte records. Worked through: the counter goes 1,
        // 2 … 6 and the loop exits when it reaches 6, so the cleared offsets are 196, 244, 292,
        // 340, 388 and 436. Register 3 is advanced past the end before the exit test, but it is
        // reloaded right after the loop.
        while (true)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 44u, ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            ctx->SetU64(2, (ulong)((ctx->GetU64(4) < 6UL) ? 1 : 0));
            bool cond_00310040 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + 48);
            if (!cond_00310040)
            {
                break;
            }
        }

        ctx->SetS32(2, 4849664);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // Adding 4294946608u to a 32-bit address wraps around, which is the same as subtracting
        // 20688, so this reads from 4849664 - 20688 = 4828976; the later reads use the same base
        // plus 4, 16 and 20.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946608u));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 148u, ctx->GetU32(0));
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946612u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(2, 4849664);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946624u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 36u, ctx->GetFpuBits(0));
        ctx->SetS32(2, 4849664);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294946628u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 48u, ctx->GetFpuBits(1));
        ctx->SetS32(3, 5046272);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 52u, ctx->GetFpuBits(0));
        // The float loaded into F21 is also put in F12, which carries the float argument to
        // sub_0030B628; F21 keeps it for the second call to that routine.
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28992u));
        ctx->SetU64(31, 3210824ul);
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        sub_0030B628(ctx, ram);
        ctx->SetS32(2, 5111808);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 596u));
        ctx->SetS32(2, ctx->GetS32(2) + -18384);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 444u, ctx->GetU32(2));
        // The left/right double-word load pair fetches 8 possibly unaligned bytes from offsets
        // 1632 to 1639, and the following word adds offsets 1640 to 1643. The result is a 12-byte
        // block copied to sp+0; the next two groups copy from offsets 1788 and 1644 to sp+16 and
        // sp+32.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 1639u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 1632u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1640u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(4));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(16) + 1795u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(16) + 1788u);
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1796u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 23u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 16u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(9));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 1651u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 1644u);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1652u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(29) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(29) + 32u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(5));
        ctx->SetU64(31, 3210920ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00308258(ctx, ram);
        // F2 and F3 are set from integer bit patterns. F0 is used as left by sub_00308258, giving
        // F20 = (word96 * F0 + word92 * (F2 - F0)) * F3, where both words are read through the
        // second object's pointer. F20 survives the calls that follow and is later passed on in
        // F12.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
        ctx->SetS32(1, 1015939072);
        ctx->SetU64(1, ctx->GetU64(1) | 64054UL);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 96u));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
        ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[1]);
        ctx->SetU64(31, 3210992ul);
        ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[3]);
        // Arguments: the object in register 4, and frame areas sp+48, sp+64 and sp+80 in registers
        // 5 to 7.
        sub_003C7E70(ctx, ram);
        // The second object is passed together with sp+48 and two areas inside the first object,
        // at offsets 560 and 572.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 596u));
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(17) + 560);
        ctx->SetU64(31, 3211012ul);
        ctx->SetS32(7, ctx->GetS32(17) + 572);
        sub_0030CD68(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 596u));
        ctx->SetFpuBits(12, ctx->GetFpuBits(21));
        // Copies four float words from the first object (offsets 616, 612, 620 and 624) to offsets
        // 96, 92, 108 and 104 behind the second object's pointer. The same slots were filled from
        // the frame earlier in the routine.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 616u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 96u, ctx->GetFpuBits(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 596u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 612u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 92u, ctx->GetFpuBits(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 596u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 620u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 108u, ctx->GetFpuBits(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 596u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 624u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 104u, ctx->GetFpuBits(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 596u));
        // The word at offset 1860 of the second object is 0 while sub_0030B628 runs for the second
        // time, and is set to 1 once it returns.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1860u, ctx->GetU32(0));
        ctx->SetU64(31, 3211096ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 596u));
        sub_0030B628(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 596u));
        ctx->SetS32(2, 1);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1860u, ctx->GetU32(2));
        ctx->SetU64(7, ctx->GetU64(22) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 596u));
        // Copies the same three 12-byte blocks as before (offsets 1632, 1788 and 1644), this time
        // into sp+96, sp+112 and sp+128. This overwrites the frame words that were read back near
        // the start, which is harmless because those reads come first.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(2) + 1639u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(2) + 1632u);
        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1640u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 103u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 96u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, ctx->GetU32(10));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 1795u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 1788u);
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1796u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 119u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 112u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(9));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(2) + 1651u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(2) + 1644u);
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1652u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 135u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 128u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 136u, ctx->GetU32(9));
        ctx->SetU64(31, 3211204ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_0030CBB8(ctx, ram);
        // Table call: the second object's offset 1924 points to an entry whose signed 16-bit value
        // at +16 is added to the object pointer to form the argument, and whose word at +20 is the
        // function address.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 596u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1924u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        {
            uint indirectTarget = ctx->GetU32(3);
            ctx->SetU64(31, 3211228ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
        }

        ctx->SetU64(31, 3211236ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0030EBB0(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 596u));
        // sub_0030CD68 runs again, this time with the 12-byte blocks copied to sp+0, sp+16 and
        // sp+32 before sub_00308258 was called.
        ctx->SetU64(6, ctx->GetU64(30) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetU64(31, 3211256ul);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_0030CD68(ctx, ram);
        // The blended value computed into F20 earlier becomes the float argument to sub_00310820.
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetU64(31, 3211268ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00310820(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 596u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 1924u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 16u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
        {
            uint indirectTarget = ctx->GetU32(3);
            ctx->SetU64(31, 3211292ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(indirectTarget, ctx, ram);
        }

        // Copies 64 bytes from offsets 0 to 63 of the object to offsets 128 to 191, in four
        // 128-bit moves. The restores of saved registers are interleaved with these moves;
        // register 17 is restored only after its last use as the base address.
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(4, ctx->GetS32(17) + 128);
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 16u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 128u, ctx->GetVec(2));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 16u, ctx->GetVec(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608u));
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetVec(2));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560u));
        ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(17) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544u));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(4) + 48u, ctx->GetVec(3));
        // Puts back the word from offset 688 that was saved at entry, and copies the float word at
        // offset 608 to offset 648.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 448u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 608u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 688u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 648u, ctx->GetFpuBits(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 512u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 496u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 480u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 464u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 632u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 624u));
        // Releases the frame; everything saved at entry has been reloaded before this point, so no
        // frame read follows it.
        ctx->SetS32(29, ctx->GetS32(29) + 640);
        // Control goes back through the dispatcher using the return address restored into register
        // 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
