using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated {
    public static partial class RecompiledFunctions {
        /// <summary>
        /// Fills the entry at index r6 of the object in r4 into a working buffer and returns the
        /// result in r2. r5 is an optional destination and r7 receives the entry's data size. r8
        /// points at a word that receives the decoded length, or stays 0. On an empty table slot or
        /// a null callback result, only a header is built.
        /// </summary>
        public static unsafe void sub_0020AD48(CpuContext* ctx, byte* ram) {
            uint functionAddress = 0x0020AD48u;
            // When the dispatcher handles this address it returns true, and the frame has not been
            // touched yet, so returning here leaves every register as it was.
            if (RuntimeDispatcher.CheckEntry(functionAddress, ctx, ram)) {
                return;
            }
            // This is a 176-byte frame. Slots 16..160 hold the callee-saved registers and r31.
            // Slots 0 and 4 keep r5 and r8, because the calls below overwrite both registers.
            ctx->SetS32(29, ctx->GetS32(29) + -176);
            // 0020ad48 addi r29, r29, -176
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144u), ctx->GetVec(17));
            // 0020ad4c sq r17, 144(r29)

            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112u), ctx->GetVec(19));
            // 0020ad50 sq r19, 112(r29)

            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96u), ctx->GetVec(20));
            // 0020ad58 sq r20, 96(r29)

            ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
            // 0020ad5c move r19, r4

            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(22));
            // 0020ad60 sq r22, 64(r29)

            ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
            // 0020ad64 move r20, r0

            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(23));
            // 0020ad68 sq r23, 48(r29)

            ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
            // 0020ad6c move r22, r6

            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(30));
            // 0020ad70 sq r30, 32(r29)

            ctx->SetS32(23, 1);
            // 0020ad78 addiu r23, zero, 1

            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160u), ctx->GetVec(16));
            // 0020ad7c sq r16, 160(r29)

            ctx->SetU64(30, ctx->GetU64(7) + ctx->GetU64(0));
            // 0020ad80 move r30, r7

            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128u), ctx->GetVec(18));
            // 0020ad84 sq r18, 128(r29)

            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80u), ctx->GetVec(21));
            // 0020ad88 sq r21, 80(r29)

            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
            // 0020ad8c sd r31, 16(r29)

            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 332u))));
            // 0020ad90 lw r3, 332(r19)

            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(5));
            // 0020ad94 sw r5, 0(r29)

            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(8));
            // 0020ad98 sw r8, 4(r29)

            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4u))));
            // 0020ad9c lw r2, 4(r3)

            ctx->SetU64(31, 2141600UL);
            // r21 is the entry size, read from the record at +4 of the object at +332. It sizes
            // the first buffer, bounds the decode and is the length copied to r5. Instructions
            // placed after a SetU64(31, ...) run before the call, as MIPS delay slots do, so they
            // must stay ahead of it.
            ctx->SetS32(21, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 100u))));
            // 0020ada8 lw r21, 100(r2)

            sub_003BD250(ctx, ram);
            // 0020adac jal 0x003BD250
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // 0020adb0 move r4, r2

            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            // 0020adb8 move r5, r21

            ctx->SetS32(6, 64);
            // 0020adbc addiu r6, zero, 64

            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // 0020adc0 move r7, r0

            ctx->SetU64(31, 2141624UL);
            // The first buffer is requested as (r2 of sub_003BD250, r21, 64, 0, 0), and its
            // address is kept in r17 until the end.
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            // 0020adcc move r8, r0

            sub_003BFC60(ctx, ram);
            // 0020add0 jal 0x003BFC60
            ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
            // 0020add4 move r17, r2

            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // 0020add8 move r5, r0

            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            // 0020addc move r4, r17

            ctx->SetU64(31, 2141644UL);
            // sub_0047C480 is called as (r17, 0, r21), which covers the whole first buffer.
            ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
            // 0020ade8 move r6, r21

            sub_0047C480(ctx, ram);
            // 0020adec jal 0x0047C480
            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 328u))));
            // 0020adf0 lw r4, 328(r19)

            ctx->SetS32(2, (int)(((uint)(ctx->GetU32(22)) << 2)));
            // 0020adf4 sll r2, r22, 2

            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
            // 0020adfc addu r2, r2, r4

            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2))))); // lw r3, 0(r2)
            // The table at +328 holds one word per index, so index 5 reads +20. A zero word skips
            // the callback and leaves r18 = 0 with r23 = 0.
            bool cmpResult10 = (ctx->GetU64(3) == ctx->GetU64(0));
            // This is computed before the branch, as the delay slot, and only the callback path
            // uses it.
            ctx->SetS32(6, (ctx->GetS32(22) + 1));
            // 0020ae04 addiu r6, r22, 1

            if (!cmpResult10) {
                // The callback is the word at +132 of the block at +12. It gets r4 = object +
                // signed halfword at +128, a fixed tag in r5, index+1 in r6 and 0 in r7.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 12u))));
                // 0020ae0c lw r3, 12(r19)

                ctx->SetS32(6, ((int)(((uint)(ctx->GetU32(6)) << 16))));
                // 0020ae20 sll r6, r6, 16

                ctx->SetS32(5, 1952972800);
                // 0020ae24 lui r5, 0x7472
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 128u))); // lh r4, 128(r3)
                // Shift left then arithmetic right keeps index+1 as a signed 16-bit value, so
                // 0x7FFF+1 arrives as -32768.
                ctx->SetS32(6, (ctx->GetS32(6) >> 16));
                // 0020ae28 sra r6, r6, 16

                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 132u))));
                // 0020ae2c lw r2, 132(r3)

                ctx->SetU64(5, ctx->GetU64(5) | 28002UL);
                // 0020ae30 ori r5, r5, 28002

                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                // 0020ae38 addu r4, r19, r4

                uint jumpAddress34 = ctx->GetU32(2);
                ctx->SetU64(31, 2141708UL);
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                // 0020ae44 move r7, r0

                RuntimeDispatcher.CallIndirect(jumpAddress34, ctx, ram);
                // 0020ae48 jalr r2

                ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
                // 0020ae4c move r20, r2

                if ((ctx->GetU64(20) == ctx->GetU64(0))) {
                    // A null callback result counts as no data. r23 = 0 selects the header-only
                    // path, and the size is 0.
                    ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                    // 0020ae5c move r18, r0
                } else {
                    // The first word of the returned record is the data length, and +4 holds the
                    // data address.
                    ctx->SetS32(18, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20)))));
                    // 0020ae50 lw r18, 0(r20)
                }
            } else {
                ctx->SetU64(23, ctx->GetU64(0) + ctx->GetU64(0));
                // 0020ae10 move r23, r0

                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                // 0020ae14 move r18, r0
            }

            ctx->SetU64(31, 2141744UL);
            // The second buffer is 28 header bytes plus the data, so r18 = 100 asks for 128.
            sub_003BD250(ctx, ram);
            // 0020ae68 jal 0x003BD250
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            // 0020ae6c move r4, r2

            ctx->SetS32(5, ctx->GetS32(18) + 28);
            // 0020ae70 addiu r5, r18, 28

            ctx->SetS32(6, 64);
            // 0020ae74 addiu r6, zero, 64

            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            // 0020ae78 move r7, r0

            ctx->SetU64(31, 2141768UL);
            // Header layout: +0 = 2, +4 = 28 (header size), +8 = r18, +12 = decoded size (0 until
            // set), +16 = 0, +20 = first word of the object at +332, +24 = table word.
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            // 0020ae84 move r8, r0

            sub_003BFC60(ctx, ram);
            // 0020ae88 jal 0x003BFC60
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            // 0020ae8c move r16, r2

            ctx->SetS32(3, 28);
            // 0020ae90 addiu r3, zero, 28

            ctx->SetS32(2, 2);
            // 0020ae94 addiu r2, zero, 2

            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 4u), ctx->GetU32(3));
            // 0020ae98 sw r3, 4(r16)

            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 0u), ctx->GetU32(2));
            // 0020ae9c sw r2, 0(r16)

            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 8u), ctx->GetU32(18));
            // 0020aea0 sw r18, 8(r16)

            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16u), ctx->GetU32(0));
            // 0020aea4 sw r0, 16(r16)

            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 332u))));
            // 0020aea8 lw r2, 332(r19)

            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2)))));
            // 0020aeac lw r3, 0(r2)

            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 24u), ctx->GetU32(0));
            // 0020aeb0 sw r0, 24(r16)

            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 20u), ctx->GetU32(3));
            // 0020aeb4 sw r3, 20(r16)

            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetU32(0));
            // 0020aeb8 sw r0, 12(r16)

            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(30)), ctx->GetU32(18));
            // 0020aebc sw r18, 0(r30)

            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
            // 0020aec0 lw r2, 4(r29)

            bool cmpResult5 = (ctx->GetU64(23) == ctx->GetU64(0));
            // The r8 target is cleared before any copy or decode, so on the -4 return it holds 0.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2)), ctx->GetU32(0));
            // 0020aec4 sw r0, 0(r2)

            bool copyFailed = false;
            // This path runs only with callback data, and here r20 is never 0.
            if (!cmpResult5) {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 328u))));
                // 0020aecc lw r2, 328(r19)

                ctx->SetS32(3, ((int)(((uint)(ctx->GetU32(22)) << 2))));
                // 0020aed0 sll r3, r22, 2

                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
                // 0020aed4 lw r7, 4(r16)

                ctx->SetS32(4, -65536);
                // 0020aed8 lui r4, 0xffff

                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                // 0020aee0 addu r3, r3, r2

                ctx->SetU64(4, ctx->GetU64(4) | 65532UL);
                // 0020aee4 ori r4, r4, 65532

                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3))))); // lw r5, 0(r3)
                // r7 still holds the header size from +4. Adding 3 and masking with 0xFFFFFFFC
                // (built in r4) rounds it up to 4 bytes: 28 stays 28, and 29 becomes 32.
                ctx->SetS32(2, (ctx->GetS32(7) + 3));

                ctx->SetU64(7, ctx->GetU64(2) & ctx->GetU64(4));
                // 0020aef0 and r7, r2, r4

                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                // 0020aef8 move r6, r0

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 24u), ctx->GetU32(5));
                // 0020aefc sw r5, 24(r16)

                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(7)));
                // 0020af00 addu r4, r16, r7

                bool cmpResult11 = (ctx->GetU64(20) == ctx->GetU64(0));
                // Since r20 is non-null here, r6 always becomes the record length, so the record's
                // bytes are placed right after the header.
                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20) + 4u))));
                // 0020af04 lw r5, 4(r20)

                if (!cmpResult11) {
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(20)))));
                    // 0020af0c lw r6, 0(r20)
                }

                ctx->SetU64(31, 2141900UL);
                // sub_00463750 is called as (header + aligned header size, record data, length).
                sub_00463750(ctx, ram);
                // 0020af24 jal 0x00463750
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
                // 0020af28 lw r4, 4(r16)

                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 8u))));
                // 0020af2c lw r5, 8(r16)

                ctx->SetS32(18, (ctx->GetS32(17) + ctx->GetS32(4)));
                // 0020af30 addu r18, r17, r4

                ctx->SetS32(7, (ctx->GetS32(21) - ctx->GetS32(4)));
                // 0020af3c subu r7, r21, r4

                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                // 0020af48 addu r4, r16, r4

                ctx->SetU64(31, 2141928UL);
                // The decode gets (buffer 2 + header size, data length at +8, buffer 1 + header
                // size, r21 - header size). Its output lands after the header in buffer 1 and
                // cannot exceed r21.
                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                // 0020af38 move r6, r18

                sub_0020EA38(ctx, ram);
                // 0020af40 jal 0x0020EA38
                bool cmpResult12 = (ctx->GetS64(2) <= 0L);
                // This is a delay slot: r5 = r16 is set on both branches and is the source of the
                // header copy below.
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // 0020af44 move r5, r16

                if (!cmpResult12) {
                    // A positive result is the decoded byte count. It goes to header +12 and to
                    // the r8 target.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12u), ctx->GetU32(2));
                    // 0020af4c sw r2, 12(r16)

                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4u))));
                    // 0020af50 lw r3, 4(r29)

                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(3)), ctx->GetU32(2));
                    // 0020af54 sw r2, 0(r3)

                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
                    // 0020af58 lw r4, 4(r16)

                    ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
                    // 0020af60 move r6, r4

                    ctx->SetU64(31, 2141964UL);
                    // r18 - header size gives back r17, so the header is written to the start of
                    // buffer 1.
                    ctx->SetS32(4, (ctx->GetS32(18) - ctx->GetS32(4)));
                    // 0020af68 subu r4, r18, r4

                    sub_00463750(ctx, ram);
                    // 0020af6c jal 0x00463750
                    ctx->SetU64(31, 2141972UL);
                    // Buffer 2 is handed to sub_003BFF60 with the allocator returned by
                    // sub_003BD250, and r16 is not read as a buffer after this.
                    sub_003BD250(ctx, ram);
                    // 0020af7c jal 0x003BD250
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // 0020af80 move r4, r2

                    ctx->SetU64(31, 2141984UL);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // 0020af88 move r5, r16

                    sub_003BFF60(ctx, ram);
                    // 0020af8c jal 0x003BFF60
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u))));
                    // 0020af90 lw r2, 12(r17)

                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // 0020af94 move r4, r17

                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u))));
                    // 0020af98 lw r5, 4(r17)

                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 16u), ctx->GetU32(0));
                    // 0020af9c sw r0, 16(r17)

                    ctx->SetU64(31, 2142008UL);
                    // Field +16 is zeroed before sub_003D9878 runs over r17 for (+12 + +4) bytes,
                    // and then it receives the result. The call therefore always sees +16 as 0.
                    ctx->SetS32(5, (ctx->GetS32(2) + ctx->GetS32(5)));
                    // 0020afa8 addu r5, r2, r5

                    sub_003D9878(ctx, ram);
                    // 0020afac jal 0x003D9878
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 16u), ctx->GetU32(2));
                    // 0020afb0 sw r2, 16(r17)
                } else {
                    ctx->SetU64(31, 2142024UL);
                    // A result of zero or below releases buffer 2 and returns -4, and the r5 copy
                    // and the final step are skipped.
                    sub_003BD250(ctx, ram);
                    // 0020afc8 jal 0x003BD250
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // 0020afcc move r4, r2

                    ctx->SetU64(31, 2142036UL);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    // 0020afd4 move r5, r16

                    sub_003BFF60(ctx, ram);
                    // 0020afd8 jal 0x003BFF60
                    ctx->SetS32(2, -4);
                    // 0020afdc addiu r2, zero, -4

                    copyFailed = true;
                }
            } else {
                // With no data, only the 28-byte header is copied into buffer 1. Its +12 is still
                // 0, so the +16 step covers the header alone.
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4u))));
                // 0020afec lw r6, 4(r16)

                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // 0020aff4 move r5, r16

                ctx->SetU64(31, 2142060UL);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // 0020affc move r4, r17

                sub_00463750(ctx, ram);
                // 0020b000 jal 0x00463750
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u))));
                // 0020b004 lw r3, 12(r17)

                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                // 0020b008 move r4, r17

                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u))));
                // 0020b00c lw r5, 4(r17)

                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 16u), ctx->GetU32(0));
                // 0020b010 sw r0, 16(r17)

                ctx->SetU64(31, 2142084UL);
                ctx->SetS32(5, (ctx->GetS32(3) + ctx->GetS32(5)));
                // 0020b01c addu r5, r3, r5

                sub_003D9878(ctx, ram);
                // 0020b020 jal 0x003D9878
                ctx->SetU64(31, 2142092UL);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 16u), ctx->GetU32(2));
                // 0020b028 sw r2, 16(r17)

                sub_003BD250(ctx, ram);
                // 0020b02c jal 0x003BD250
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // 0020b030 move r4, r2

                ctx->SetU64(31, 2142104UL);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                // 0020b038 move r5, r16

                sub_003BFF60(ctx, ram);
                // 0020b03c jal 0x003BFF60
            }

            if (!copyFailed) {
                // The r5 argument is reloaded from slot 0.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29)))));
                // 0020b040 lw r2, 0(r29)

                bool cmpResult9 = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // 0020b044 move r4, r2

                if (!cmpResult9) {
                    // With a destination, all r21 bytes of buffer 1 are copied there and the
                    // result is 1.
                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                    // 0020b048 move r6, r21

                    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                    // 0020b04c move r5, r17

                    ctx->SetU64(31, 2142132UL);
                    ctx->SetS32(16, 1);
                    // 0020b054 addiu r16, zero, 1

                    sub_00463750(ctx, ram);
                    // 0020b058 jal 0x00463750
                } else {
                    ctx->SetU64(31, 2142148UL);
                    // Without a destination, the object in r19 goes to sub_0020E748, and its
                    // result becomes the first argument of sub_00206EB0.
                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                    // 0020b068 move r4, r19

                    sub_0020E748(ctx, ram);
                    // 0020b06c jal 0x0020E748
                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 332u))));
                    // 0020b070 lw r5, 332(r19)

                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    // 0020b074 move r4, r2

                    long mulResult23 = (long)(ctx->GetS32(22)) * (long)(ctx->GetS32(21));
                    ctx->LO = (ulong)(int)mulResult23;
                    ctx->HI = (ulong)(int)(mulResult23 >> 32);
                    // Only the low 32 bits of index * size are used, so 3 * 2048 gives offset
                    // 6144. LO and HI are still set because MIPS mult writes both.
                    ctx->SetS32(9, (int)(mulResult23));
                    // 0020b0a0 mult r22, r21

                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12u))));
                    // 0020b0b4 lw r3, 12(r17)

                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4u))));
                    // 0020b0c8 lw r2, 4(r5)

                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    // 0020b0cc move r6, r17

                    ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4u))));
                    // 0020b0d0 lw r8, 4(r17)

                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 104u))));
                    // 0020b0d8 lw r7, 104(r2)

                    ctx->SetS32(8, (ctx->GetS32(3) + ctx->GetS32(8)));
                    // 0020b0dc addu r8, r3, r8

                    ctx->SetU64(31, 2142192UL);
                    // The offset is the word at +104 of the record plus index * size. r8 is the
                    // header size plus the decoded size, and the result of sub_00206EB0 is
                    // returned.
                    ctx->SetS32(7, (ctx->GetS32(7) + ctx->GetS32(9)));
                    // 0020b0e8 addu r7, r7, r9

                    sub_00206EB0(ctx, ram);
                    // 0020b0ec jal 0x00206EB0
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    // 0020b0f0 move r16, r2
                }

                ctx->SetU64(31, 2142204UL);
                // Buffer 1 is released on both success paths only after its last use, so r16
                // carries the result past the call.
                sub_003BD250(ctx, ram);
                // 0020b11c jal 0x003BD250
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                // 0020b120 move r4, r2

                ctx->SetU64(31, 2142216UL);
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                // 0020b128 move r5, r17

                sub_003BFF60(ctx, ram);
                // 0020b12c jal 0x003BFF60
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                // 0020b130 move r2, r16
            }

            // The saved registers are restored from the same slots in reverse. r2 is not among
            // them and keeps the result.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160u)));
            // 0020b134 lq r16, 160(r29)

            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144u)));
            // 0020b138 lq r17, 144(r29)

            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128u)));
            // 0020b13c lq r18, 128(r29)

            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112u)));
            // 0020b140 lq r19, 112(r29)

            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96u)));
            // 0020b144 lq r20, 96(r29)

            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80u)));
            // 0020b148 lq r21, 80(r29)

            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64u)));
            // 0020b14c lq r22, 64(r29)

            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48u)));
            // 0020b150 lq r23, 48(r29)

            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 32u)));
            // 0020b154 lq r30, 32(r29)

            ctx->SetU64(31, (Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16u))));
            // 0020b158 ld r31, 16(r29)

            ctx->SetS32(29, ctx->GetS32(29) + 176);
            // 0020b15c addi r29, r29, 176

            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
