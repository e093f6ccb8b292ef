using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// Fills two buffers of 36 entries, each entry 60 bytes, in the block at r4 (kept in r17).
        /// Per entry it writes selector words at 0x24 and 0x28 from the buffer index, a fixed word
        /// at 0x2C, and 12-byte triples at 0x00, 0x0C and 0x18, and clears 0x30..0x3B.
        /// </summary>
        public static void sub_00124208(CpuContext* ctx, byte* ram)
        {
            // When the dispatcher reports this entry as handled, the whole body is skipped,
            // including the frame setup.
            if (RuntimeDispatcher.CheckEntry(0x00124208u, ctx, ram)) { return; }
            // The frame is 160 bytes. It holds the scratch triple at 0x00..0x0B, r31 at 0x10,
            // vf16..vf22 as full 128-bit values at 0x20..0x80, and $f20 at 0x90. These
            // callee-saved registers hold loop state here and are restored before returning.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(20)); //  sqc2 vf20, 0x40(r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetFpuBits(20)); //  swc1 $f20, 0x90(r29)
            // Built from two halves and stored unchanged at 0x2C of every entry. Only its low 32
            // bits reach memory.
            ctx->SetS32(20, -499712000); //  lui r20, 0xe237
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(17)); //  sqc2 vf17, 0x70(r29)
            ctx->SetU64(20, ctx->GetU64(20) | 60041UL); //  ori r20, r20, 0xea89
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(19)); //  sqc2 vf19, 0x50(r29)
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); //  daddu r17, r4, r0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(22)); //  sqc2 vf22, 0x20(r29)
            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0)); //  daddu r19, r0, r0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(16)); //  sqc2 vf16, 0x80(r29)
            ctx->SetS32(22, 2160); //  addiu r22, r0, 0x870
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(18)); //  sqc2 vf18, 0x60(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(21)); //  sqc2 vf21, 0x30(r29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31)); //  sd r31, 0x10(r29)
            // 0x3F800000 is IEEE single 1.0. It fills the three scratch floats at the frame bottom
            // on every entry.
            ctx->SetS32(1, 1065353216); //  lui r1, 0x3f80
            ctx->SetFpuBits(20, ctx->GetU32(1)); //  mtc1 r1, $f20
            {
                // The R5900's three-operand mult also writes the low 32 bits to rd, so r2 receives
                // r19*2160 as well as LO. 2160 is 36 entries of 60 bytes, one buffer.
                long product = (long)ctx->GetS32(19) * (long)ctx->GetS32(22);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
            } //  mult r19, r19, r22
        loc_00124278:
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0)); //  daddu r18, r0, r0
            // r19 has to stay the buffer index for the selector calls, so the next index waits in
            // r21.
            ctx->SetS32(21, ctx->GetS32(19) + 1); //  addiu r21, r19, 0x1
            // Entries start 1296 bytes into r17, so buffer r19 begins at r17+1296+r19*2160. For
            // r19=1 the first entry is at r17+3456 and the last, 35*60 bytes later, is at
            // r17+5556.
            ctx->SetS32(2, ctx->GetS32(2) + 1296); //  addiu r2, r2, 0x510
            ctx->SetS32(16, ctx->GetS32(17) + ctx->GetS32(2)); //  addu r16, r17, r2
        loc_00124298:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(20)); //  sw r20, 0x2c(r16)
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); //  daddu r4, r17, r0
            // Callees return through OnReturn(r31), so r31 is set before each call. The caller's
            // own r31 is kept at 0x10 and reloaded before the final return.
            ctx->SetU64(31, 0x00124270UL); //  lui r31, 0x12
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); //  daddu r5, r19, r0
            sub_00124350(ctx, ram); //  jal 0x124350
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 36u, ctx->GetU32(2)); //  sw r2, 0x24(r16)
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); //  daddu r4, r17, r0
            ctx->SetU64(31, 0x00124280UL); //  lui r31, 0x12
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); //  daddu r5, r19, r0
            sub_00124388(ctx, ram); //  jal 0x124388
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(2)); //  sw r2, 0x28(r16)
            // r6 is taken before r18 is incremented below, so sub_00119C30 sees indices 0..35, not
            // 1..36.
            ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0)); //  daddu r6, r18, r0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(20)); //  swc1 $f20, 0x0(r29)
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); //  daddu r4, r29, r0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(20)); //  swc1 $f20, 0x4(r29)
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0)); //  daddu r5, r17, r0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(20)); //  swc1 $f20, 0x8(r29)
            ctx->SetS32(18, ctx->GetS32(18) + 1); //  addiu r18, r18, 1
            // The ldl/ldr pair moves the first 8 scratch bytes at any alignment and lw takes the
            // last word. Together they copy the triple to entry+0x18..0x23.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u); //  ldl r2, 0x7(r29)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29)); //  ldr r2, 0x0(r29)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); //  lw r3, 0x8(r29)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 31u); //  sdl r2, 0x1f(r16)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 24u); //  sdr r2, 0x18(r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU32(3)); //  sw r3, 0x20(r16)
            // The scratch triple is cleared before it is copied to entry+0x00, then passed as r4
            // to sub_00119C30, so that callee starts from zeros.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(0)); //  sw r0, 0x8(r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0)); //  sw r0, 0x4(r29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0)); //  sw r0, 0x0(r29)
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u); //  ldl r2, 0x7(r29)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29)); //  ldr r2, 0x0(r29)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); //  lw r3, 0x8(r29)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 7u); //  sdl r2, 0x7(r16)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16)); //  sdr r2, 0x0(r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3)); //  sw r3, 0x8(r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(0)); //  sw r0, 0x30(r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(0)); //  sw r0, 0x38(r16)
            ctx->SetU64(31, 0x001242ECUL); //  lui r31, 0x12
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52u, ctx->GetU32(0)); //  sw r0, 0x34(r16)
            sub_00119C30(ctx, ram); //  jal 0x119c30
            // Whatever sub_00119C30 leaves in the scratch triple goes to entry+0x0C..0x17, so this
            // copy must come after the call.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u); //  ldl r2, 0x7(r29)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29)); //  ldr r2, 0x0(r29)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u)); //  lw r3, 0x8(r29)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 19u); //  sdl r2, 0x13(r16)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 12u); //  sdr r2, 0xc(r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(3)); //  sw r3, 0x14(r16)
            // r18 has already been incremented, so the test against 36 yields exactly 36 entries
            // per buffer.
            ctx->SetU64(2, (ulong)(ctx->GetU64(18) < 36UL ? 1 : 0)); //  slti r2, r18, 0x24
            bool repeatInner = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(16, ctx->GetS32(16) + 60); //  addiu r16, r16, 0x3c
            if (repeatInner) { goto loc_00124298; }
            ctx->SetU64(19, ctx->GetU64(21) + ctx->GetU64(0)); //  daddu r19, r21, r0
            // The outer loop runs only for r19 = 0 and 1.
            ctx->SetU64(2, (ulong)(ctx->GetU64(19) < 2UL ? 1 : 0)); //  slti r2, r19, 0x2
            if (ctx->GetU64(2) == ctx->GetU64(0)) { goto loc_00124468; }
            {
                long product = (long)ctx->GetS32(19) * (long)ctx->GetS32(22);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
            } //  mult r19, r19, r22
            goto loc_00124278;
        loc_00124468:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u)); //  lqc2 vf16, 0x80(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u)); //  lqc2 vf17, 0x70(r29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); //  lqc2 vf18, 0x60(r29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); //  lqc2 vf19, 0x50(r29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); //  lqc2 vf20, 0x40(r29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); //  lqc2 vf21, 0x30(r29)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); //  lqc2 vf22, 0x20(r29)
            // r31 is reloaded last because every call above overwrote it.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u)); //  ld r31, 0x10(r29)
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 144u)); //  lwc1 $f20, 0x90(r29)
            ctx->SetS32(29, ctx->GetS32(29) + 160); //  addiu r29, r29, 0xa0
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); //  jr r31
        }

        /// <summary>
        /// Returns in r2 one of two 32-bit constants chosen by r5. Only r5 == 1 gives the second; 0
        /// and every other value give the first. Only r2 is changed.
        /// </summary>
        public static void sub_00124350(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00124350u, ctx, ram)) { return; }
            bool isZero = ctx->GetU64(5) == ctx->GetU64(0); //  beq r5, r0
            // Loaded before the test, as the branch delay slot would be, so the r5 == 0 path needs
            // only the ori.
            ctx->SetS32(2, 1897660416); //  lui r2, 0x711c
            if (isZero) { goto loc_0012437C; }
            ctx->SetS32(2, 1); //  addiu r2, r0, 0x1
            if (ctx->GetU64(5) == ctx->GetU64(2)) { goto loc_alternate; } //  beq r5, r2
            // Reloaded because r2 was overwritten with 1 for the comparison above.
            ctx->SetS32(2, 1897660416); //  lui r2, 0x711c
        loc_0012437C:
            ctx->SetU64(2, ctx->GetU64(2) | 52895UL); //  ori r2, r2, 0xce9f
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); //  jr r31
            return;
        loc_alternate:
            ctx->SetS32(2, -1133117440); //  lui r2, 0xbc76
            ctx->SetU64(2, ctx->GetU64(2) | 49109UL); //  ori r2, r2, 0xbfd5
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); //  jr r31
        }

        /// <summary>
        /// Same selection and constants as sub_00124350; its result goes to entry offset 0x28
        /// instead of 0x24.
        /// </summary>
        public static void sub_00124388(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00124388u, ctx, ram)) { return; }
            bool isZero = ctx->GetU64(5) == ctx->GetU64(0); //  beq r5, r0
            ctx->SetS32(2, 1897660416); //  lui r2, 0x711c
            if (isZero) { goto loc_001243B4; }
            ctx->SetS32(2, 1); //  addiu r2, r0, 0x1
            if (ctx->GetU64(5) == ctx->GetU64(2)) { goto loc_alternate; } //  beq r5, r2
            ctx->SetS32(2, 1897660416); //  lui r2, 0x711c
        loc_001243B4:
            ctx->SetU64(2, ctx->GetU64(2) | 52895UL); //  ori r2, r2, 0xce9f
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); //  jr r31
            return;
        loc_alternate:
            ctx->SetS32(2, -1133117440); //  lui r2, 0xbc76
            ctx->SetU64(2, ctx->GetU64(2) | 49109UL); //  ori r2, r2, 0xbfd5
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); //  jr r31
        }

        public static void sub_001243C0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001243C0u, ctx, ram)) { return; }
            // ORs the low half into whatever upper bits r2 already holds, then continues straight
            // into sub_001243C8 as the next instruction would.
            ctx->SetU64(2, ctx->GetU64(2) | 52895UL); //  ori r2, r2, 0xce9f
            sub_001243C8(ctx, ram);
        }

        /// <summary>
        /// Calls sub_003C03B0 with r4 = 156, then passes its r2 result as r4 to sub_00117858,
        /// together with the caller's r5, r6, $f12 and $f13.
        /// </summary>
        public static void sub_001243C8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001243C8u, ctx, ram)) { return; }
            ctx->SetS32(29, ctx->GetS32(29) + -64); //  addiu r29, r29, -0x40
            ctx->SetS32(4, 156); //  addiu r4, r0, 0x9c
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16)); //  sqc2 vf16, 0x20(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17)); //  sqc2 vf17, 0x10(r29)
            // r5, r6, $f12 and $f13 are copied into callee-saved r16, r17, $f20 and $f21 so they
            // survive the first call. The old contents of those four are saved in the frame and
            // restored before return.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); //  daddu r16, r5, r0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56u, ctx->GetFpuBits(21)); //  swc1 $f21, 0x38(r29)
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0)); //  daddu r17, r6, r0
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(20)); //  swc1 $f20, 0x30(r29)
            ctx->SetFpuBits(21, ctx->GetFpuBits(13)); //  mov.s $f21, $f13
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); //  sd r31, 0x0(r29)
            ctx->SetU64(31, 0x001243F8UL); //  lui r31, 0x12
            ctx->SetFpuBits(20, ctx->GetFpuBits(12)); //  mov.s $f20, $f12
            sub_003C03B0(ctx, ram); //  jal 0x3c03b0
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0)); //  daddu r5, r16, r0
            ctx->SetFpuBits(12, ctx->GetFpuBits(20)); //  mov.s $f12, $f20
            ctx->SetFpuBits(13, ctx->GetFpuBits(21)); //  mov.s $f13, $f21
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0)); //  daddu r6, r17, r0
            ctx->SetU64(31, 0x00124410UL); //  lui r31, 0x12
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0)); //  daddu r4, r2, r0
            sub_00117858(ctx, ram); //  jal 0x117858
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); //  lqc2 vf16, 0x20(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); //  lqc2 vf17, 0x10(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); //  ld r31, 0x0(r29)
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 56u)); //  lwc1 $f21, 0x38(r29)
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u)); //  lwc1 $f20, 0x30(r29)
            ctx->SetS32(29, ctx->GetS32(29) + 64); //  addiu r29, r29, 0x40
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); //  jr r31
        }

        /// <summary>
        /// Returns in r2 the word at r4 + 0x480 + r5*4. For example, r5 = 3 reads r4+1164. The
        /// shift is done in 32 bits.
        /// </summary>
        public static void sub_00124430(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00124430u, ctx, ram)) { return; }
            ctx->SetS32(5, (int)ctx->GetU32(5) << 2); //  sll r5, r5, 2
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5)); //  addu r4, r4, r5
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 1152u)); //  lw r2, 0x480(r4)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); //  jr r31
        }

        /// <summary>
        /// Maps r5 to a slot: only 2 gives slot 1, while 1, 0, negatives and values above 2 give
        /// slot 0. Returns r4 + slot*432 + r6*12, where 432 is 36 records of 12 bytes. For example,
        /// r5 = 2 and r6 = 5 give r4+492.
        /// </summary>
        public static void sub_00124440(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00124440u, ctx, ram)) { return; }
            ctx->SetS32(2, 1); //  addiu r2, r0, 0x1
            if (ctx->GetU64(5) != ctx->GetU64(2)) { goto loc_00124454; }
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); //  daddu r5, r0, r0
            goto loc_00124474;
        loc_00124454:
            ctx->SetU64(2, (ulong)(ctx->GetS64(5) < 2L ? 1 : 0)); //  slti r2, r5, 0x2
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); //  daddu r5, r0, r0
                goto loc_00124474;
            }
            ctx->SetS32(2, 2); //  addiu r2, r0, 0x2
            bool isTwo = ctx->GetU64(5) == ctx->GetU64(2);
            // Set before the branch so that the r5 == 2 path leaves with slot 1.
            ctx->SetS32(5, 1); //  addiu r5, r0, 0x1
            if (isTwo) { goto loc_00124474; }
            ctx->SetS32(2, 3); //  addiu r2, r0, 0x3
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); //  daddu r5, r0, r0
        loc_00124474:
            ctx->SetS32(2, 12); //  addiu r2, r0, 0xc
            ctx->SetS32(3, 432); //  addiu r3, r0, 0x1b0
            {
                long product = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
            } //  mult r6, r6, r2
            {
                long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(6, (int)product);
            } //  mult r6, r5, r3
            ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(4)); //  addu r3, r6, r4
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2)); //  addu r2, r3, r2
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); //  jr r31
        }

        /// <summary>
        /// Applies the same slot rule to r6 (only 2 gives 1), with the record index in r7. It
        /// copies 12 bytes from r5 to r4 + slot*432 + r7*12; for example, r6 = 2 and r7 = 3 write
        /// at r4+468. The first 8 source bytes may be unaligned, and the last word is read with lw
        /// at r5+8.
        /// </summary>
        public static void sub_00124488(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00124488u, ctx, ram)) { return; }
            ctx->SetS32(2, 1); //  addiu r2, r0, 0x1
            bool isOne = ctx->GetU64(6) == ctx->GetU64(2);
            // Evaluated ahead of the r6 == 1 branch and consulted only when r6 is not 1.
            ctx->SetU64(2, (ulong)(ctx->GetS64(6) < 2L ? 1 : 0)); //  slti r2, r6, 0x2
            if (isOne) { goto loc_001244B0; }
            if (ctx->GetU64(2) != ctx->GetU64(0)) { goto loc_001244C0; }
            ctx->SetS32(2, 2); //  addiu r2, r0, 0x2
            bool isTwo = ctx->GetU64(6) == ctx->GetU64(2);
            ctx->SetS32(2, 3); //  addiu r2, r0, 0x3
            if (!isTwo) { goto loc_001244B0; }
            ctx->SetS32(6, 1); //  addiu r6, r0, 0x1
            goto loc_001244C8;
        loc_001244B0:
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); //  daddu r6, r0, r0
            goto loc_001244C8;
        loc_001244C0:
            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0)); //  daddu r6, r0, r0
        loc_001244C8:
            ctx->SetS32(3, 12); //  addiu r3, r0, 0xc
            ctx->SetS32(2, 432); //  addiu r2, r0, 0x1b0
            {
                long product = (long)ctx->GetS32(7) * (long)ctx->GetS32(3);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(3, (int)product);
            } //  mult r7, r7, r3
            {
                long product = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(7, (int)product);
            } //  mult r7, r6, r2
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(4)); //  addu r2, r7, r4
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2)); //  addu r3, r3, r2
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 7u); //  ldl r2, 0x7(r5)
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(5)); //  ldr r2, 0x0(r5)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u)); //  lw r4, 0x8(r5)
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 7u); //  sdl r2, 0x7(r3)
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(3)); //  sdr r2, 0x0(r3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(4)); //  sw r4, 0x8(r3)
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); //  jr r31
        }

        /// <summary>
        /// Calls sub_001926D8 on each of 72 words stored as two rows of 36 at r4+0x360, passing the
        /// caller's r5 as the second argument. The row stride is 144 (36*4), so row 1 covers
        /// r4+1008..r4+1148.
        /// </summary>
        public static void sub_001244E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x001244E8u, ctx, ram)) { return; }
            ctx->SetS32(29, ctx->GetS32(29) + -128); //  addiu r29, r29, -0x80
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); //  daddu r3, r0, r0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21)); //  sqc2 vf21, 0x20(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19)); //  sqc2 vf19, 0x40(r29)
            ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0)); //  daddu r21, r4, r0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20)); //  sqc2 vf20, 0x30(r29)
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0)); //  daddu r19, r5, r0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22)); //  sqc2 vf22, 0x10(r29)
            ctx->SetS32(20, ctx->GetS32(21) + 864); //  addiu r20, r21, 0x360
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16)); //  sqc2 vf16, 0x70(r29)
            ctx->SetS32(22, 144); //  addiu r22, r0, 0x90
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17)); //  sqc2 vf17, 0x60(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18)); //  sqc2 vf18, 0x50(r29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); //  sd r31, 0x0(r29)
            {
                long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(22);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
            } //  mult r3, r3, r22
        loc_00124588:
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); //  daddu r17, r0, r0
            ctx->SetS32(18, ctx->GetS32(3) + 1); //  addiu r18, r3, 0x1
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(20)); //  addu r16, r2, r20
            // The first word is loaded here, and each later one only while the count is below 36,
            // so the slot after a row's last word is never read.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); //  lw r4, 0x0(r16)
        loc_001245B8:
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0)); //  daddu r5, r19, r0
            ctx->SetS32(17, ctx->GetS32(17) + 1); //  addiu r17, r17, 0x1
            ctx->SetU64(31, 0x00124548UL); //  lui r31, 0x12
            // r16 advances before the call; being callee-saved, it still points at the next word
            // afterwards.
            ctx->SetS32(16, ctx->GetS32(16) + 4); //  addiu r16, r16, 0x4
            sub_001926D8(ctx, ram); //  jal 0x1926d8
            ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 36UL ? 1 : 0)); //  slti r2, r17, 0x24
            if (ctx->GetU64(2) == ctx->GetU64(0)) { goto loc_00124610; }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); //  lw r4, 0x0(r16)
            goto loc_001245B8;
        loc_00124610:
            ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0)); //  daddu r3, r18, r0
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 2UL ? 1 : 0)); //  slti r2, r3, 0x2
            if (ctx->GetU64(2) == ctx->GetU64(0)) { goto loc_00124630; }
            {
                long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(22);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
            } //  mult r3, r3, r22
            goto loc_00124588;
        loc_00124630:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 8448u, ctx->GetU32(19)); //  sw r19, 0x2100(r21)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u)); //  lqc2 vf16, 0x70(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u)); //  lqc2 vf17, 0x60(r29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); //  lqc2 vf18, 0x50(r29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); //  lqc2 vf19, 0x40(r29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); //  lqc2 vf20, 0x30(r29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); //  lqc2 vf21, 0x20(r29)
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); //  lqc2 vf22, 0x10(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); //  ld r31, 0x0(r29)
            ctx->SetS32(29, ctx->GetS32(29) + 128); //  addiu r29, r29, 0x80
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); //  jr r31
        }

        /// <summary>
        /// For each of the 72 words p at r4+0x360, reads q from p+0x14. It then calls the address
        /// at q+0x64 through the dispatcher, with r5 = p and r4 = p plus the signed halfword at
        /// q+0x60.
        /// </summary>
        public static void sub_00124590(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00124590u, ctx, ram)) { return; }
            ctx->SetS32(29, ctx->GetS32(29) + -96); //  addiu r29, r29, -0x60
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); //  daddu r3, r0, r0
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19)); //  sqc2 vf19, 0x20(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20)); //  sqc2 vf20, 0x10(r29)
            ctx->SetS32(19, ctx->GetS32(4) + 864); //  addiu r19, r4, 0x360
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16)); //  sqc2 vf16, 0x50(r29)
            ctx->SetS32(20, 144); //  addiu r20, r0, 0x90
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17)); //  sqc2 vf17, 0x40(r29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18)); //  sqc2 vf18, 0x30(r29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); //  sd r31, 0x0(r29)
            {
                long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(20);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
            } //  mult r3, r3, r20
        loc_001245D8:
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0)); //  daddu r17, r0, r0
            ctx->SetS32(18, ctx->GetS32(3) + 1); //  addiu r18, r3, 0x1
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(19)); //  addu r16, r2, r19
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); //  lw r5, 0x0(r16)
        loc_00124600:
            ctx->SetS32(17, ctx->GetS32(17) + 1); //  addiu r17, r17, 0x1
            ctx->SetS32(16, ctx->GetS32(16) + 4); //  addiu r16, r16, 0x4
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 20u)); //  lw r2, 0x14(r5)
            // Sign-extended, so a negative value moves the passed pointer below p; for example, -8
            // passes p-8.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u)); //  lh r4, 0x60(r2)
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u)); //  lw r3, 0x64(r2)
            {
                uint reloCalleeTarget = ctx->GetU32(3);
                ctx->SetU64(31, 0x001245ECUL); //  lui r31, 0x12
                // The adjustment happens before the jump, matching the jalr delay slot, so the
                // callee sees the adjusted r4.
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); //  addu r4, r5, r4
                RuntimeDispatcher.CallIndirect(reloCalleeTarget, ctx, ram); //  jalr r3
            }
            // r17 was incremented first, so each row makes exactly 36 calls. The next word is read
            // only when another call follows.
            ctx->SetU64(2, (ulong)(ctx->GetU64(17) < 36UL ? 1 : 0)); //  slti r2, r17, 0x24
            if (ctx->GetU64(2) == ctx->GetU64(0)) { goto loc_0012465C; }
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))); //  lw r5, 0x0(r16)
            goto loc_00124600;
        loc_0012465C:
            ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0)); //  daddu r3, r18, r0
            ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 2UL ? 1 : 0)); //  slti r2, r3, 0x2
            if (ctx->GetU64(2) == ctx->GetU64(0)) { goto loc_0012467C; }
            {
                long product = (long)ctx->GetS32(3) * (long)ctx->GetS32(20);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(2, (int)product);
            } //  mult r3, r3, r20
            goto loc_001245D8;
        loc_0012467C:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u)); //  lqc2 vf16, 0x50(r29)
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u)); //  lqc2 vf17, 0x40(r29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u)); //  lqc2 vf18, 0x30(r29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u)); //  lqc2 vf19, 0x20(r29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u)); //  lqc2 vf20, 0x10(r29)
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29))); //  ld r31, 0x0(r29)
            ctx->SetS32(29, ctx->GetS32(29) + 96); //  addiu r29, r29, 0x60
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); //  jr r31
        }
    }
}
