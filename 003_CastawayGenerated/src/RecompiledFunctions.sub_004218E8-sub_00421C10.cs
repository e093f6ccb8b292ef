using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    /// <summary>
    /// Each routine mirrors MIPS code. A statement placed between a jal's SetU64(31, ...) and the
    /// call is the jal's delay slot, so it runs before the callee. A branch condition is captured
    /// in "taken" before any delay-slot write to the register it tests.
    /// </summary>
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Lays out the manager at r4 and returns the same pointer in r2. Layout: three 1000-byte
        /// records at +24..+3023, status words at +3024..+3040, four 144-byte slots at
        /// +3044..+3619, and 32 words at +3620..+3747.
        /// </summary>
        public static unsafe void sub_004218E8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x004218E8u, ctx, ram)) return;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -176); // addiu r29, r29, -176
            (*ctx).SetS32(2, 5242880); // lui r2, 80
            // r16-r23 and r30 are all used below, so all of them are saved. That leaves sp+0 and
            // sp+4 free as scratch for two precomputed pointers.
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 144u, (*ctx).GetVec(17)); // sq r17, 144(r29)
            (*ctx).SetS32(2, (*ctx).GetS32(2) + 12704); // addiu r2, r2, 12704
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 160u, (*ctx).GetVec(16)); // sq r16, 160(r29)
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0)); // or r17, r4, r0
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 128u, (*ctx).GetVec(18)); // sq r18, 128(r29)
            (*ctx).SetS32(16, (*ctx).GetS32(17) + 3044); // addiu r16, r17, 3044
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 112u, (*ctx).GetVec(19)); // sq r19, 112(r29)
            (*ctx).SetS32(18, 3); // addiu r18, r0, 3
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 96u, (*ctx).GetVec(20)); // sq r20, 96(r29)
            (*ctx).SetS32(19, -1); // addiu r19, r0, -1
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 80u, (*ctx).GetVec(21)); // sq r21, 80(r29)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(22)); // sq r22, 64(r29)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(23)); // sq r23, 48(r29)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(30)); // sq r30, 32(r29)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetU64(31)); // sd r31, 16(r29)
            // The first word gets 0x5031A0 (0x500000 + 12704).
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17), (*ctx).GetU32(2)); // sw r2, 0(r17)
        // r18 counts 3, 2, 1, 0 and stops at -1, so this runs four times. It passes slot base +
        // 128: r17+3172, +3316, +3460, +3604. The decrement is in the delay slot, so it happens
        // before each call.
        L0:
            (*ctx).SetS32(4, (*ctx).GetS32(16) + 128); // addiu r4, r16, 128
            (*ctx).SetU64(31, 0x0042193Cul); // jal $002B8D88
            (*ctx).SetS32(18, (*ctx).GetS32(18) + -1); // addiu r18, r18, -1
            sub_002B8D88(ctx, ram);
            (*ctx).SetS32(16, (*ctx).GetS32(16) + 144); // addiu r16, r16, 144
            if ((*ctx).GetU64(18) != (*ctx).GetU64(19)) goto L0; // bne r18, r19, $00421934
            (*ctx).SetS32(2, 4849664); // lui r2, 74
            (*ctx).SetS32(3, (*ctx).GetS32(17) + 3620); // addiu r3, r17, 3620
            // The manager pointer is also kept in the global word at 0x4A3F20 (0x4A0000 + 16160).
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2) + 16160u, (*ctx).GetU32(17)); // sw r17, 16160(r2)
            (*ctx).SetS32(18, (*ctx).GetS32(17) + 24); // addiu r18, r17, 24
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4u, (*ctx).GetU32(0)); // sw r0, 4(r17)
            (*ctx).SetS32(2, (*ctx).GetS32(17) + 3184); // addiu r2, r17, 3184
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 3028u, (*ctx).GetU32(0)); // sw r0, 3028(r17)
            (*ctx).SetU64(16, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // or r16, r0, r0
            // r17+3184 (slot 0 + 140) and r17+3620 go to sp+0 and sp+4 because no saved register
            // is left to hold them across the record loop.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2)); // sw r2, 0(r29)
            (*ctx).SetS32(30, (*ctx).GetS32(17) + 3180); // addiu r30, r17, 3180
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(17) + 8u, (byte)(*ctx).GetU32(0)); // sb r0, 8(r17)
            (*ctx).SetS32(23, (*ctx).GetS32(17) + 60); // addiu r23, r17, 60
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4u, (*ctx).GetU32(3)); // sw r3, 4(r29)
            (*ctx).SetS32(22, (*ctx).GetS32(17) + 36); // addiu r22, r17, 36
            (*ctx).SetU64(21, (*ctx).GetU64(18) + (*ctx).GetU64(0)); // or r21, r18, r0
            (*ctx).SetS32(20, (*ctx).GetS32(17) + 32); // addiu r20, r17, 32
            (*ctx).SetS32(19, (*ctx).GetS32(17) + 28); // addiu r19, r17, 28
        // There are three records of 1000 bytes starting at +24. r21/r18, r19, r20, r22 and r23
        // point at record offsets 0, 4, 8, 12 and 36, and each advances by 1000 per pass.
        L1:
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(19), (*ctx).GetU32(0)); // sw r0, 0(r19)
            (*ctx).SetU64(4, (*ctx).GetU64(22) + (*ctx).GetU64(0)); // or r4, r22, r0
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(20), (*ctx).GetU32(0)); // sw r0, 0(r20)
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // or r5, r0, r0
            // Record+0 gets its index, 0, 1 or 2. The increment after it drives the slti r16 < 3
            // exit test.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18), (*ctx).GetU32(16)); // sw r16, 0(r18)
            (*ctx).SetS32(6, 24); // addiu r6, r0, 24
            (*ctx).SetS32(16, (*ctx).GetS32(16) + 1); // addiu r16, r16, 1
            (*ctx).SetU64(31, 0x004219B4ul); // jal $0047C480
            (*ctx).SetS32(22, (*ctx).GetS32(22) + 1000); // addiu r22, r22, 1000
            // Called with (record+12, 0, 24), which covers record bytes 12..35.
            sub_0047C480(ctx, ram);
            (*ctx).SetS32(18, (*ctx).GetS32(18) + 1000); // addiu r18, r18, 1000
            (*ctx).SetU64(4, (*ctx).GetU64(23) + (*ctx).GetU64(0)); // or r4, r23, r0
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // or r5, r0, r0
            (*ctx).SetS32(6, 964); // addiu r6, r0, 964
            (*ctx).SetU64(31, 0x004219CCul); // jal $0047C480
            (*ctx).SetS32(23, (*ctx).GetS32(23) + 1000); // addiu r23, r23, 1000
            // Called with (record+36, 0, 964), which covers bytes 36..999 (36 + 964 = 1000), up to
            // the next record.
            sub_0047C480(ctx, ram);
            (*ctx).SetS32(20, (*ctx).GetS32(20) + 1000); // addiu r20, r20, 1000
            (*ctx).SetS32(2, 32); // addiu r2, r0, 32
            (*ctx).SetS32(19, (*ctx).GetS32(19) + 1000); // addiu r19, r19, 1000
            // Record+42 falls inside the range given to the call above, so this halfword store of
            // 32 must stay after that call.
            Ps2Memory.Write16(ctx, ram, (*ctx).GetU32(21) + 42u, (ushort)(*ctx).GetU32(2)); // sh r2, 42(r21)
            (*ctx).SetU64(2, (ulong)(((*ctx).GetS64(16) < 3L) ? 1 : 0)); // slti r2, r16, 3
            (*ctx).SetS32(21, (*ctx).GetS32(21) + 1000); // addiu r21, r21, 1000
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) goto L1; // bne r2, r0, $00421990
            (*ctx).SetS32(2, -1); // addiu r2, r0, -1
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 3032u, (*ctx).GetU32(0)); // sw r0, 3032(r17)
            // Status words: +3024 = -1, and +3028, +3032, +3036, +3040 = 0. sub_00421C10 restores
            // +3024 and +3028 to these values.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 3024u, (*ctx).GetU32(2)); // sw r2, 3024(r17)
            (*ctx).SetU64(4, (*ctx).GetU64(30) + (*ctx).GetU64(0)); // or r4, r30, r0
            (*ctx).SetS32(7, (*ctx).GetS32(4) + 576); // addiu r7, r4, 576
            (*ctx).SetS32(8, -1); // addiu r8, r0, -1
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))); // lw r5, 0(r29)
            (*ctx).SetS32(6, 255); // addiu r6, r0, 255
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 3036u, (*ctx).GetU32(0)); // sw r0, 3036(r17)
            (*ctx).SetU64(3, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // or r3, r17, r0
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 3040u, (*ctx).GetU32(0)); // sw r0, 3040(r17)
        // Four passes: r4 runs 3180, 3324, 3468, 3612 and stops at 3756 (3180 + 576). For slot
        // base s, it sets s+0 byte = 0, s+128 = s+132 = 255, s+136 = 0, and s+140 = -1. s+128 is
        // the address given to the L0 calls, so this loop must run after them for the 255s to
        // remain.
        L2:
            Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(3) + 3044u, (byte)(*ctx).GetU32(0)); // sb r0, 3044(r3)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(8)); // sw r8, 0(r5)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 3172u, (*ctx).GetU32(6)); // sw r6, 3172(r3)
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 144); // addiu r5, r5, 144
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(3) + 3176u, (*ctx).GetU32(6)); // sw r6, 3176(r3)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4), (*ctx).GetU32(0)); // sw r0, 0(r4)
            (*ctx).SetS32(4, (*ctx).GetS32(4) + 144); // addiu r4, r4, 144
            (*ctx).SetU64(2, (ulong)(((*ctx).GetS64(4) < (*ctx).GetS64(7)) ? 1 : 0)); // slt r2, r4, r7
            (*ctx).SetS32(3, (*ctx).GetS32(3) + 144); // addiu r3, r3, 144
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) goto L2; // bne r2, r0
            (*ctx).SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 4u)); // lw r3, 4(r29)
            (*ctx).SetS32(16, 31); // addiu r16, r0, 31
            (*ctx).SetS32(2, (*ctx).GetS32(3) + 124); // addiu r2, r3, 124
        // bgez keeps going through r16 = 0, so this makes 32 passes. It clears words from +3744
        // down to +3620, which is bytes 3620..3747.
        L3:
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(2), (*ctx).GetU32(0)); // sw r0, 0(r2)
            (*ctx).SetS32(16, (*ctx).GetS32(16) + -1); // addiu r16, r16, -1
            (*ctx).SetS32(2, (*ctx).GetS32(2) + -4); // addiu r2, r2, -4
            if ((*ctx).GetS64(16) >= 0L) goto L3; // bgez r16
            (*ctx).SetU64(2, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // or r2, r17, r0
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 160u)); // lq r16, 160(r29)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 144u)); // lq r17, 144(r29)
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 128u)); // lq r18, 128(r29)
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 112u)); // lq r19, 112(r29)
            (*ctx).SetVec(20, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 96u)); // lq r20, 96(r29)
            (*ctx).SetVec(21, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 80u)); // lq r21, 80(r29)
            (*ctx).SetVec(22, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u)); // lq r22, 64(r29)
            (*ctx).SetVec(23, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u)); // lq r23, 48(r29)
            (*ctx).SetVec(30, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u)); // lq r30, 32(r29)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 16u)); // ld r31, 16(r29)
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 176); // addiu r29, r29, 176
            // r2 was copied from r17 before r17's saved value was reloaded, so the caller receives
            // the manager pointer.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Checks the memory card for the manager at r4 and returns a status in r2. If +4 is
        /// already nonzero, it returns 1 with no calls. If either sub_00419900 probe returns 0, it
        /// returns 0. Otherwise the sub_004764C8 result decides the outcome.
        /// </summary>
        public static unsafe void sub_00421AA0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00421AA0u, ctx, ram)) return;
            bool taken;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64); // addiu r29, r29, -64
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 16u, (*ctx).GetVec(18)); // sq r18, 16(r29)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(16)); // sq r16, 48(r29)
            (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0)); // or r18, r4, r0
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetVec(17)); // sq r17, 32(r29)
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31)); // sd r31, 0(r29)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(18) + 4u)); // lw r2, 4(r18)
            // The test reads r2 before the delay-slot write of 1, which becomes the result on the
            // already-set path.
            taken = (*ctx).GetU64(2) != (*ctx).GetU64(0); // bne r2, r0
            (*ctx).SetS32(2, 1); // addiu r2, r0, 1
            if (taken) goto L3;
            (*ctx).SetS32(2, 5832704); // lui r2, 89
            (*ctx).SetS32(3, 5242880); // lui r3, 80
            (*ctx).SetS32(16, (*ctx).GetS32(2) + 20320); // addiu r16, r2, 20320
            (*ctx).SetS32(17, (*ctx).GetS32(3) + 8144); // addiu r17, r3, 8144
            (*ctx).SetS32(5, 5242880); // lui r5, 80
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // or r4, r16, r0
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 11072); // addiu r5, r5, 11072
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // or r6, r0, r0
            (*ctx).SetU64(7, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // or r7, r17, r0
            (*ctx).SetS32(8, -1); // addiu r8, r0, -1
            (*ctx).SetS32(9, -1); // addiu r9, r0, -1
            (*ctx).SetU64(10, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // or r10, r0, r0
            (*ctx).SetU64(31, 0x00421AFCul); // jal $00419900
            (*ctx).SetS32(11, 1); // addiu r11, r0, 1
            // Probe arguments: r4 = 0x594F60, r5 = 0x502B40, r6 = 0, r7 = 0x501FD0, r8 = r9 = -1,
            // r10 = 0, r11 = 1. The second probe differs only in r5 = 0x502B48.
            sub_00419900(ctx, ram);
            taken = (*ctx).GetU64(2) == (*ctx).GetU64(0); // beq r2, r0
            (*ctx).SetS32(5, 5242880); // lui r5, 80
            if (taken) goto L0;
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // or r4, r16, r0
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 11080); // addiu r5, r5, 11080
            (*ctx).SetU64(7, (*ctx).GetU64(17) + (*ctx).GetU64(0)); // or r7, r17, r0
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // or r6, r0, r0
            (*ctx).SetS32(8, -1); // addiu r8, r0, -1
            (*ctx).SetS32(9, -1); // addiu r9, r0, -1
            (*ctx).SetU64(10, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // or r10, r0, r0
            (*ctx).SetU64(31, 0x00421B28ul); // jal $00419900
            (*ctx).SetS32(11, 1); // addiu r11, r0, 1
            sub_00419900(ctx, ram);
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0)) goto L1; // bne r2, r0
        L0:
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // or r2, r0, r0
            goto L3;
        L1:
            (*ctx).SetU64(31, 0x00421B40ul); // jal $004764C8
            // Any result >= 0 sets +4 to 1 and returns 1. That flag is what sub_00421C10 requires
            // before it loads anything.
            sub_004764C8(ctx, ram);
            (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // or r3, r2, r0
            if ((*ctx).GetS64(3) < 0L) goto L5; // bltz r3
            (*ctx).SetS32(3, 1); // addiu r3, r0, 1
            (*ctx).SetS32(2, 1); // addiu r2, r0, 1
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(18) + 4u, (*ctx).GetU32(3)); // sw r3, 4(r18)
            goto L3;
        // Negative results map as follows. -1 → -1, -2 → -2, -3 → -3, -4 → -7, -5 → 0, -6 → -1, -7
        // and -8 → 0, -101 → 0, other values from -9 to -119 → -1, -120 and -121 → 0, and anything
        // below -121 → -1.
        L5:
            (*ctx).SetU64(2, (ulong)(((*ctx).GetS64(3) < -6L) ? 1 : 0)); // slti r2, r3, -6
            taken = (*ctx).GetU64(2) == (*ctx).GetU64(0); // beq r2, r0
            (*ctx).SetU64(2, (ulong)(((*ctx).GetS64(3) < -8L) ? 1 : 0)); // slti r2, r3, -8
            if (taken) goto L7;
            taken = (*ctx).GetU64(2) == (*ctx).GetU64(0); // beq r2, r0
            (*ctx).SetS32(2, -120); // addiu r2, r0, -120
            if (taken) goto L0;
            taken = (*ctx).GetU64(3) == (*ctx).GetU64(2); // beq r3, r2
            (*ctx).SetU64(2, (ulong)(((*ctx).GetS64(3) < -119L) ? 1 : 0)); // slti r2, r3, -119
            if (taken) goto L0;
            taken = (*ctx).GetU64(2) == (*ctx).GetU64(0); // beq r2, r0
            (*ctx).SetS32(2, -121); // addiu r2, r0, -121
            if (taken) goto L9;
            taken = (*ctx).GetU64(3) == (*ctx).GetU64(2); // beq r3, r2
            (*ctx).SetS32(2, -1); // addiu r2, r0, -1
            if (taken) goto L0;
            goto L3;
        L9:
            (*ctx).SetS32(2, -101); // addiu r2, r0, -101
            taken = (*ctx).GetU64(3) == (*ctx).GetU64(2); // beq r3, r2
            (*ctx).SetS32(2, -1); // addiu r2, r0, -1
            if (taken) goto L0;
            goto L3;
        // This branch handles r3 from -6 to -1. The slti test at -2 splits off -2 and -1 into L11.
        L7:
            (*ctx).SetS32(2, -3); // addiu r2, r0, -3
            taken = (*ctx).GetU64(3) == (*ctx).GetU64(2); // beq r3, r2
            (*ctx).SetU64(2, (ulong)(((*ctx).GetS64(3) < -2L) ? 1 : 0)); // slti r2, r3, -2
            if (taken) goto L10;
            taken = (*ctx).GetU64(2) == (*ctx).GetU64(0); // beq r2, r0
            (*ctx).SetS32(2, -5); // addiu r2, r0, -5
            if (taken) goto L11;
            taken = (*ctx).GetU64(3) == (*ctx).GetU64(2); // beq r3, r2
            (*ctx).SetS32(2, -4); // addiu r2, r0, -4
            if (taken) goto L0;
            taken = (*ctx).GetU64(3) == (*ctx).GetU64(2); // beq r3, r2
            (*ctx).SetS32(2, -1); // addiu r2, r0, -1
            if (taken) goto L2;
            goto L3;
        L11:
            (*ctx).SetS32(2, -2); // addiu r2, r0, -2
            if ((*ctx).GetU64(3) == (*ctx).GetU64(2)) goto L3; // beq r3, r2
            taken = (*ctx).GetU64(3) != (*ctx).GetU64(0); // bne r3, r0
            (*ctx).SetS32(2, -1); // addiu r2, r0, -1
            if (taken) goto L3;
            (*ctx).SetS32(2, 1); // addiu r2, r0, 1
            goto L3;
        L10:
            (*ctx).SetS32(2, -3); // addiu r2, r0, -3
            goto L3;
        // Only a result of -4 arrives here.
        L2:
            (*ctx).SetS32(2, -7); // addiu r2, r0, -7
        L3:
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u)); // lq r16, 48(r29)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 32u)); // lq r17, 32(r29)
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 16u)); // lq r18, 16(r29)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29))); // ld r31, 0(r29)
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64); // addiu r29, r29, 64
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
        /// <summary>
        /// Loads two save files into the manager at r4. If +4 is 0, it returns 1 at once and loads
        /// nothing. It returns 0 if either file fails. The first file uses 0x502B48 and the second
        /// uses 0x502B40, which is the reverse of the order sub_00421AA0 probes them in.
        /// </summary>
        public static unsafe void sub_00421C10(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x00421C10u, ctx, ram)) return;
            bool taken;
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -80); // addiu r29, r29, -80
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48u, (*ctx).GetVec(17)); // sq r17, 48(r29)
            Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64u, (*ctx).GetVec(16)); // sq r16, 64(r29)
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0)); // or r17, r4, r0
            Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32u, (*ctx).GetU64(31)); // sd r31, 32(r29)
            (*ctx).SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 4u)); // lw r2, 4(r17)
            taken = (*ctx).GetU64(2) != (*ctx).GetU64(0); // bne r2, r0
            (*ctx).SetS32(5, 5242880); // lui r5, 80
            if (taken) goto L0;
            (*ctx).SetS32(2, 1); // addiu r2, r0, 1
            goto L8;
        L0:
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0)); // or r4, r29, r0
            (*ctx).SetU64(31, 0x00421C44ul); // jal $003DE540
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 11080); // addiu r5, r5, 11080
            // Builds a small object at sp whose first word is passed to the following calls. Every
            // route out of each load, success or failure, ends with sub_003DE4A8(sp, sp[0]).
            sub_003DE540(ctx, ram);
            (*ctx).SetU64(31, 0x00421C4Cul); // jal $00489128
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))); // lw r4, 0(r29)
            sub_00489128(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // or r16, r2, r0
            taken = (*ctx).GetS64(16) < 0L; // bltz r16
            (*ctx).SetS32(6, 5242880); // lui r6, 80
            if (taken) goto L1;
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // or r4, r16, r0
            (*ctx).SetS32(6, (*ctx).GetS32(6) + 8144); // addiu r6, r6, 8144
            (*ctx).SetS32(5, 1); // addiu r5, r0, 1
            (*ctx).SetU64(31, 0x00421C6Cul); // jal $00488E90
            (*ctx).SetS32(7, (*ctx).GetS32(29) + 16); // addiu r7, r29, 16
            // Called with (handle, 1, 0x501FD0, sp+16). The second file's call writes its output
            // to sp+20 instead, so the first file's output is kept.
            sub_00488E90(ctx, ram);
            taken = (*ctx).GetS64(2) < 0L; // bltz r2
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))); // lw r5, 0(r29)
            if (taken) goto L2;
            (*ctx).SetU64(31, 0x00421C7Cul); // jal $00489098
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // or r4, r16, r0
            sub_00489098(ctx, ram);
            taken = (*ctx).GetS64(2) < 0L; // bltz r2
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))); // lw r5, 0(r29)
            if (taken) goto L1;
            (*ctx).SetU64(31, 0x00421C8Cul); // jal $003DE4A8
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0)); // or r4, r29, r0
            sub_003DE4A8(ctx, ram);
            (*ctx).SetS32(2, 1); // addiu r2, r0, 1
            goto L3;
        // The route from a negative sub_00489128 result has not yet loaded r5. This reload gives
        // every route the same r5 = sp[0] for the release call.
        L1:
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))); // lw r5, 0(r29)
        L2:
            (*ctx).SetU64(31, 0x00421CA0ul); // jal $003DE4A8
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0)); // or r4, r29, r0
            sub_003DE4A8(ctx, ram);
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // or r2, r0, r0
        L3:
            taken = (*ctx).GetU64(2) == (*ctx).GetU64(0); // beq r2, r0
            (*ctx).SetS32(5, 5242880); // lui r5, 80
            // If the first file failed, r2 = 0, so the second file is not attempted.
            if (taken) goto L7;
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0)); // or r4, r29, r0
            (*ctx).SetU64(31, 0x00421CB8ul); // jal $003DE540
            (*ctx).SetS32(5, (*ctx).GetS32(5) + 11072); // addiu r5, r5, 11072
            sub_003DE540(ctx, ram);
            (*ctx).SetU64(31, 0x00421CC0ul); // jal $00489128
            (*ctx).SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))); // lw r4, 0(r29)
            sub_00489128(ctx, ram);
            (*ctx).SetU64(16, (*ctx).GetU64(2) + (*ctx).GetU64(0)); // or r16, r2, r0
            taken = (*ctx).GetS64(16) < 0L; // bltz r16
            (*ctx).SetS32(6, 5242880); // lui r6, 80
            if (taken) goto L4;
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // or r4, r16, r0
            (*ctx).SetS32(6, (*ctx).GetS32(6) + 8144); // addiu r6, r6, 8144
            (*ctx).SetS32(5, 1); // addiu r5, r0, 1
            (*ctx).SetU64(31, 0x00421CE0ul); // jal $00488E90
            (*ctx).SetS32(7, (*ctx).GetS32(29) + 20); // addiu r7, r29, 20
            sub_00488E90(ctx, ram);
            taken = (*ctx).GetS64(2) < 0L; // bltz r2
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))); // lw r5, 0(r29)
            if (taken) goto L5;
            (*ctx).SetU64(31, 0x00421CF0ul); // jal $00489098
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0)); // or r4, r16, r0
            sub_00489098(ctx, ram);
            taken = (*ctx).GetS64(2) < 0L; // bltz r2
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))); // lw r5, 0(r29)
            if (taken) goto L4;
            (*ctx).SetU64(31, 0x00421D00ul); // jal $003DE4A8
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0)); // or r4, r29, r0
            sub_003DE4A8(ctx, ram);
            (*ctx).SetS32(2, 1); // addiu r2, r0, 1
            goto L6;
        L4:
            (*ctx).SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29))); // lw r5, 0(r29)
        L5:
            (*ctx).SetU64(31, 0x00421D14ul); // jal $003DE4A8
            (*ctx).SetU64(4, (*ctx).GetU64(29) + (*ctx).GetU64(0)); // or r4, r29, r0
            sub_003DE4A8(ctx, ram);
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // or r2, r0, r0
        L6:
            taken = (*ctx).GetU64(2) == (*ctx).GetU64(0); // beq r2, r0
            (*ctx).SetS32(2, -1); // addiu r2, r0, -1
            if (taken) goto L7;
            // Both files loaded, so the manager is reset. +3028 = 0, +4 = 0 and +3024 = -1, the
            // same values sub_004218E8 sets. With +4 cleared, the next call returns 1 without
            // loading, and sub_00421AA0 probes the card again.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 3028u, (*ctx).GetU32(0)); // sw r0, 3028(r17)
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 4u, (*ctx).GetU32(0)); // sw r0, 4(r17)
            (*ctx).SetU64(31, 0x00421D30ul); // jal $004766F0
            // The -1 comes from the delay slot at the branch above. This store runs before
            // sub_004766F0, so that routine sees the reset state.
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 3024u, (*ctx).GetU32(2)); // sw r2, 3024(r17)
            sub_004766F0(ctx, ram);
            (*ctx).SetS32(2, 1); // addiu r2, r0, 1
            goto L8;
        L7:
            (*ctx).SetU64(2, (*ctx).GetU64(0) + (*ctx).GetU64(0)); // or r2, r0, r0
        L8:
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64u)); // lq r16, 64(r29)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48u)); // lq r17, 48(r29)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32u)); // ld r31, 32(r29)
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 80); // addiu r29, r29, 80
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        }
    }
}
