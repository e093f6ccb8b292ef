using System;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated {
    public static unsafe partial class RecompiledFunctions {
        /// <summary>sub_0043CCC8 @ 0x0043CCC8 (436 bytes)</summary>
        public static void sub_0043CCC8(CpuContext* ctx, byte* ram) {
            // Reads a 4-byte count through the stream object passed in $5 and passes it to
            // sub_0044BAE0 together with the holder passed in $4. It then fills 36-byte records
            // with eight 4-byte reads each. When CheckEntry returns true, the body is skipped.
            if (RuntimeDispatcher.CheckEntry(0x0043CCC8, ctx, ram)) return;
            // 0043CCC8: addiu $29, $29, -0x60
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -96);
            // 0043CCCC: ori   $6, $0, 0x4
            (*ctx).SetS32(6, 4);
            // 0043CCD0: sq    $17, 0x40($29)
            Ps2Memory.Write128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 64), (*ctx).GetVec(17));
            // 0043CCD4: sq    $18, 0x30($29)
            Ps2Memory.Write128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 48), (*ctx).GetVec(18));
            // 0043CCD8: addu  $17, $5, $0
            (*ctx).SetU64(17, (*ctx).GetU64(5) + (*ctx).GetU64(0));
            // 0043CCDC: sq    $19, 0x20($29)
            Ps2Memory.Write128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 32), (*ctx).GetVec(19));
            // 0043CCE0: addu  $18, $4, $0
            (*ctx).SetU64(18, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            // 0043CCE4: sq    $16, 0x50($29)
            Ps2Memory.Write128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 80), (*ctx).GetVec(16));
            // 0043CCE8: addu  $5, $29, $0
            (*ctx).SetU64(5, (*ctx).GetU64(29) + (*ctx).GetU64(0));
            // 0043CCEC: sd    $31, 0x10($29)
            Ps2Memory.Write64(ctx, ram, (UInt32)((*ctx).GetU32(29) + 16), (*ctx).GetU64(31));
            // 0043CCF0: addu  $19, $0, $0
            (*ctx).SetU64(19, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // 0043CCF4: lw    $3, 0x28($17)
            (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(17) + 40))));

            // 0043CCF8: lh    $4, 0x18($3)
            (*ctx).SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (UInt32)((*ctx).GetU32(3) + 24)))));

            // 0043CCFC: lw    $2, 0x1C($3)
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(3) + 28))));
            // 0043CD00: jalr  $2
            uint GP_Payload = (*ctx).GetU32(2);
            (*ctx).SetU64(31, 0x0043CD08UL);
            // 0043CD04: de= addu $4, $17, $4
            (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
            // The count lands in the stack slot at sp+0. It is read back after this call and again
            // at the end of every pass rather than kept in a register.
            RuntimeDispatcher.CallIndirect(GP_Payload, ctx, ram);
            // 0043CD08: lw    $5, 0x0($29)
            (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(29)))));

            // 0043CD0C: addu  $4, $18, $0
            (*ctx).SetU64(4, (*ctx).GetU64(18) + (*ctx).GetU64(0));
            // 0043CD10: jal   0x0044BAE0
            (*ctx).SetU64(31, 0x0043CD18UL);
            // 0043CD14: de= addu $6, $0, $0
            (*ctx).SetU64(6, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // Arguments are the holder, the count and zero.
            sub_0044BAE0(ctx, ram);
            // 0043CD18: lw    $2, 0x0($29)
            (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(29)))));
            // 0043CD20: de= lq $16, 0x50($29)
            (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 80)));
            // 0043CD1C: blez  $2, 0x0043CE64
            bool skipLoop = (*ctx).GetS64(2) <= 0L;
            // The lq of $16 sits in the blez delay slot, so it always runs. On the skip path it is
            // the only restore of $16, because the shared epilogue restores only $17 to $19 and
            // $31. blez tests the sign-extended count, so zero or a value with bit 31 set reads no
            // records.
            if (!skipLoop) {
                // 0043CD24: ori   $16, $0, 0x24
                (*ctx).SetS32(16, 36);
                // $16 holds the stride 36 on entry to each pass and is then overwritten with
                // index*36. mult also writes HI and LO, and both are kept current. $19 is
                // incremented before the reads, so the exit test compares index+1 with the count.
                do {
                    // 0043CD28: lw    $3, 0x28($17)
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(17) + 40))));
                    // 0043CD2C: mult  $16, $19, $16
                    Int64 temp_HILO0 = (long)(*ctx).GetS32(19) * (long)(*ctx).GetS32(16);
                    (*ctx).LO = (ulong)((int)temp_HILO0);
                    (*ctx).HI = (ulong)((int)(temp_HILO0 >> 32));
                    (*ctx).SetS32(16, (int)((int)((*ctx).LO)));
                    // 0043CD30: lw    $5, 0x0($18)
                    (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(18)))));
                    // 0043CD34: lh    $4, 0x18($3)
                    (*ctx).SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (UInt32)((*ctx).GetU32(3) + 24)))));
                    // 0043CD38: ori   $6, $0, 0x4
                    (*ctx).SetS32(6, 4);
                    // 0043CD3C: lw    $2, 0x1C($3)
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(3) + 28))));
                    // 0043CD40: addiu $19, $19, 0x1
                    (*ctx).SetS32(19, (*ctx).GetS32(19) + 1);
                    // 0043CD44: addu  $4, $17, $4
                    (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                    // 0043CD48: addu  $5, $5, $16
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(16));
                    // 0043CD4C: jalr  $2
                    GP_Payload = (*ctx).GetU32(2);
                    // 0043CD50: de= addiu $5, $5, 0x4
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 4);
                    (*ctx).SetU64(31, 0x0043CD54UL);
                    // Fields go to the pointer loaded from $18 plus index*36 plus 4, 8 and so on
                    // up to 32, with the field displacement added in the delay slot. For index 2
                    // the record starts at +72 and the eight values fill +76 through +107, so
                    // bytes +0 to +3 of each record are not written here.
                    RuntimeDispatcher.CallIndirect(GP_Payload, ctx, ram);
                    // 0043CD54: lw    $3, 0x28($17)
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(17) + 40))));

                    // 0043CD58: ori   $6, $0, 0x4
                    (*ctx).SetS32(6, 4);
                    // 0043CD5C: lw    $5, 0x0($18)
                    (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(18)))));

                    // 0043CD60: lh    $4, 0x18($3)
                    (*ctx).SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (UInt32)((*ctx).GetU32(3) + 24)))));

                    // 0043CD64: addu  $5, $5, $16
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(16));
                    // 0043CD68: lw    $2, 0x1C($3)
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(3) + 28))));

                    // 0043CD6C: addu  $4, $17, $4
                    (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                    // 0043CD70: jalr  $2
                    GP_Payload = (*ctx).GetU32(2);
                    // 0043CD74: de= addiu $5, $5, 0x8
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 8);
                    (*ctx).SetU64(31, 0x0043CD78UL);
                    // The object at $17+0x28 and its function pointer at +0x1C are fetched again
                    // before every read. Each call therefore goes through whatever pointer is
                    // there at that moment.
                    RuntimeDispatcher.CallIndirect(GP_Payload, ctx, ram);
                    // 0043CD78: lw    $3, 0x28($17)
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(17) + 40))));

                    // 0043CD7C: ori   $6, $0, 0x4
                    (*ctx).SetS32(6, 4);
                    // 0043CD80: lw    $5, 0x0($18)
                    (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(18)))));

                    // 0043CD84: lh    $4, 0x18($3)
                    (*ctx).SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (UInt32)((*ctx).GetU32(3) + 24)))));

                    // 0043CD88: addu  $5, $5, $16
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(16));
                    // 0043CD8C: lw    $2, 0x1C($3)
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(3) + 28))));

                    // 0043CD90: addu  $4, $17, $4
                    (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                    // 0043CD94: jalr  $2
                    GP_Payload = (*ctx).GetU32(2);
                    // 0043CD98: de= addiu $5, $5, 0xc
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 12);
                    (*ctx).SetU64(31, 0x0043CD9CUL);
                    // $6 is set to 4 again before every call; it is an argument register and is
                    // not relied on to survive a call.
                    RuntimeDispatcher.CallIndirect(GP_Payload, ctx, ram);
                    // 0043CD9C: lw    $3, 0x28($17)
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(17) + 40))));

                    // 0043CDA0: ori   $6, $0, 0x4
                    (*ctx).SetS32(6, 4);
                    // 0043CDA4: lw    $5, 0x0($18)
                    (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(18)))));

                    // 0043CDA8: lh    $4, 0x18($3)
                    (*ctx).SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (UInt32)((*ctx).GetU32(3) + 24)))));

                    // 0043CDAC: addu  $5, $5, $16
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(16));
                    // 0043CDB0: lw    $2, 0x1C($3)
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(3) + 28))));

                    // 0043CDB4: addu  $4, $17, $4
                    (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                    // 0043CDB8: jalr  $2
                    GP_Payload = (*ctx).GetU32(2);
                    // 0043CDBC: de= addiu $5, $5, 0x10
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 16);
                    (*ctx).SetU64(31, 0x0043CDC0UL);
                    // The halfword at +0x18 is read with sign extension, so a negative value moves
                    // the first argument below $17.
                    RuntimeDispatcher.CallIndirect(GP_Payload, ctx, ram);
                    // 0043CDC0: lw    $3, 0x28($17)
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(17) + 40))));

                    // 0043CDC4: ori   $6, $0, 0x4
                    (*ctx).SetS32(6, 4);
                    // 0043CDC8: lw    $5, 0x0($18)
                    (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(18)))));

                    // 0043CDCC: lh    $4, 0x18($3)
                    (*ctx).SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (UInt32)((*ctx).GetU32(3) + 24)))));

                    // 0043CDD0: addu  $5, $5, $16
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(16));
                    // 0043CDD4: lw    $2, 0x1C($3)
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(3) + 28))));

                    // 0043CDD8: addu  $4, $17, $4
                    (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                    // 0043CDDC: jalr  $2
                    GP_Payload = (*ctx).GetU32(2);
                    // 0043CDE0: de= addiu $5, $5, 0x14
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 20);
                    (*ctx).SetU64(31, 0x0043CDE4UL);
                    // Setting $31 after the delay slot gives the same result as setting it before,
                    // since the delay slot writes only $5.
                    RuntimeDispatcher.CallIndirect(GP_Payload, ctx, ram);
                    // 0043CDE4: lw    $3, 0x28($17)
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(17) + 40))));

                    // 0043CDE8: ori   $6, $0, 0x4
                    (*ctx).SetS32(6, 4);
                    // 0043CDEC: lw    $5, 0x0($18)
                    (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(18)))));

                    // 0043CDF0: lh    $4, 0x18($3)
                    (*ctx).SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (UInt32)((*ctx).GetU32(3) + 24)))));

                    // 0043CDF4: addu  $5, $5, $16
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(16));
                    // 0043CDF8: lw    $2, 0x1C($3)
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(3) + 28))));

                    // 0043CDFC: addu  $4, $17, $4
                    (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                    // 0043CE00: jalr  $2
                    GP_Payload = (*ctx).GetU32(2);
                    // 0043CE04: de= addiu $5, $5, 0x18
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 24);
                    (*ctx).SetU64(31, 0x0043CE08UL);
                    RuntimeDispatcher.CallIndirect(GP_Payload, ctx, ram);
                    // 0043CE08: lw    $3, 0x28($17)
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(17) + 40))));

                    // 0043CE0C: ori   $6, $0, 0x4
                    (*ctx).SetS32(6, 4);
                    // 0043CE10: lw    $5, 0x0($18)
                    (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(18)))));

                    // 0043CE14: lh    $4, 0x18($3)
                    (*ctx).SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (UInt32)((*ctx).GetU32(3) + 24)))));

                    // 0043CE18: addu  $5, $5, $16
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(16));
                    // 0043CE1C: lw    $2, 0x1C($3)
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(3) + 28))));

                    // 0043CE20: addu  $4, $17, $4
                    (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                    // 0043CE24: jalr  $2
                    GP_Payload = (*ctx).GetU32(2);
                    // 0043CE28: de= addiu $5, $5, 0x1c
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 28);
                    (*ctx).SetU64(31, 0x0043CE2CUL);
                    RuntimeDispatcher.CallIndirect(GP_Payload, ctx, ram);
                    // 0043CE2C: lw    $3, 0x28($17)
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(17) + 40))));

                    // 0043CE30: ori   $6, $0, 0x4
                    (*ctx).SetS32(6, 4);
                    // 0043CE34: lw    $5, 0x0($18)
                    (*ctx).SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(18)))));

                    // 0043CE38: lh    $4, 0x18($3)
                    (*ctx).SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, (UInt32)((*ctx).GetU32(3) + 24)))));

                    // 0043CE3C: addu  $5, $5, $16
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + (*ctx).GetS32(16));
                    // 0043CE40: lw    $2, 0x1C($3)
                    (*ctx).SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(3) + 28))));

                    // 0043CE44: addu  $4, $17, $4
                    (*ctx).SetS32(4, (*ctx).GetS32(17) + (*ctx).GetS32(4));
                    // 0043CE48: jalr  $2
                    GP_Payload = (*ctx).GetU32(2);
                    // 0043CE4C: de= addiu $5, $5, 0x20
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 32);
                    (*ctx).SetU64(31, 0x0043CE50UL);
                    // After the eighth read the count is reloaded from sp+0 for the comparison.
                    // The loop delay slot resets $16 to 36 on every pass, including the last, and
                    // on exit the lq that follows replaces it with the saved value.
                    RuntimeDispatcher.CallIndirect(GP_Payload, ctx, ram);
                    // 0043CE50: lw    $3, 0x0($29)
                    (*ctx).SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (UInt32)((*ctx).GetU32(29)))));

                    // 0043CE54: slt   $3, $19, $3
                    (*ctx).SetU64(3, (ulong)((*ctx).GetS64(19) < (*ctx).GetS64(3) ? 1 : 0));
                    // 0043CE58: bnez  $3, 0x0043CD28
                    // 0043CE5C: de= ori $16, $0, 0x24
                    (*ctx).SetS32(16, 36);
                } while ((*ctx).GetU64(3) != (*ctx).GetU64(0));
                // 0043CE60: lq    $16, 0x50($29)
                (*ctx).SetVec(16, Ps2Memory.Read128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 80)));
            }
            // 0043CE64: lq    $17, 0x40($29)
            (*ctx).SetVec(17, Ps2Memory.Read128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 64)));
            // 0043CE68: lq    $18, 0x30($29)
            (*ctx).SetVec(18, Ps2Memory.Read128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 48)));
            // 0043CE6C: lq    $19, 0x20($29)
            (*ctx).SetVec(19, Ps2Memory.Read128(ctx, ram, (UInt32)((*ctx).GetU32(29) + 32)));
            // 0043CE70: ld    $31, 0x10($29)
            (*ctx).SetU64(31, Ps2Memory.Read64(ctx, ram, (UInt32)((*ctx).GetU32(29) + 16)));
            // 0043CE74: jr    $31
            // 0043CE78: addiu $29, $29, 0x60
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 96);
            // $17 to $19 come back as full 128-bit values, matching the sq saves. $sp is released
            // in the jr delay slot before the return is reported.
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            return;
        }
    }
}
