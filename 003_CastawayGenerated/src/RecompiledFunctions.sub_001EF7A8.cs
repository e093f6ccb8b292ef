using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Works on the object whose address arrives in $4 and is kept in $17 for the whole routine.
    /// $16 is that address plus 4, the start of a 128-byte table. First sub_0047C480 is called with
    /// $4 = table start, $5 = 0 and $6 = 128. Two loops then write 1 into parts of the table. Next
    /// come twenty handler calls. Each one reads the object's first word again as a table pointer.
    /// It adds the signed 16-bit value at offset 96 of that table to the object address to get $4,
    /// and calls the word at offset 100 with $5 = 1 or 2, $6 = a code and $7 = -1. Codes 12, 33 and
    /// 43 go with $5 = 1; the other seventeen, from 134 to 634, go with 2. Because the table
    /// pointer is read again before every call, a handler that changes the object's first word
    /// changes where the later calls go. Last, a two-step lookup may store a 16-bit value at
    /// obj+132, the halfword just past the table.
    /// </summary>
    public static unsafe void sub_001EF7A8(CpuContext* ctx, byte* ram)
    {
        // 2029480 is 0x1EF7A8, the address in this routine's own name. When the check returns true
        // the routine returns here. That happens before the 64-byte frame is pushed, so this
        // routine has changed no register and no memory by then.
        if (RuntimeDispatcher.CheckEntry(2029480u, ctx, ram))
            return;
        // g0016: daddiu $29, $29, -64
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // g0017: daddu $5, $0, $0
        ctx->SetU64(5, (ulong)((ctx->GetS64(0) + ctx->GetS64(0))));
        // g0018: sq $17, 32($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 32u), ctx->GetVec(17));
        // g0019: addiu $6, $0, 128
        ctx->SetS32(6, 128);
        // g0020: sq $16, 48($29)
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetS32(29) + 48u), ctx->GetVec(16));
        // g0021: daddu $17, $4, $0
        ctx->SetU64(17, (ulong)((ctx->GetS64(4) + ctx->GetS64(0))));
        // g0022: addiu $16, $17, 4
        ctx->SetS32(16, ctx->GetS32(17) + 4);
        // g0023: sd $31, 16($29)
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetS32(29) + 16u), ctx->GetU64(31));
        // g0024: lui $31, 0
        ctx->SetU64(31, 2029520);
        // g0025: addu $4, $16, $0
        ctx->SetU64(4, (ulong)((ctx->GetS64(16) + ctx->GetS64(0))));
        // g0026: jal 0x47c480
        sub_0047C480(ctx, ram);
        /* delay slot */
        // g0028: addiu $6, $0, 1
        ctx->SetS32(6, 1);
        // g0029: addu $5, $16, $0
        ctx->SetU64(5, (ulong)((ctx->GetS64(16) + ctx->GetS64(0))));
        // g0030: addiu $4, $0, 24
        ctx->SetS32(4, 24);
        // Writes 1 into table bytes 24 through 95, which are obj+28 through obj+99, 72 bytes in
        // all. The target address in $3 is worked out before $4 is incremented, so the last byte
        // written is index 95, not 96. The do-while body runs at least once, which is fine because
        // the start value 24 is already below 96. $6 was 128 as the length argument for the call
        // above and is reset to 1 only after that call, so the order of those two lines matters.
        do
        {
            // g0032: addu $3, $5, $4
            ctx->SetS32(3, ctx->GetS32(5) + ctx->GetS32(4));
            // g0033: addiu $4, $4, 1
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            // g0034: slti $2, $4, 96
            ctx->SetU64(2, (ulong)((ctx->GetS64(4) < 96 ? 1 : 0)));
            // g0035: sb $6, 0($3)
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)(ctx->GetU32(6)));
            // g0036: bne $2, $0, 0x1ef7c8
            /* branch: bne $2, $0 -> 0x1ef7c8 */
        } while (ctx->GetU64(2) != ctx->GetU64(0));
        // g0037: addiu $4, $0, 104
        ctx->SetS32(4, 104);
        // Writes 1 into table bytes 104 through 126, which are obj+108 through obj+130, 23 bytes.
        // $6 still holds 1 because the first loop never changes it. Neither loop touches bytes 96
        // to 103 or byte 127, so those keep whatever the call to sub_0047C480 left there.
        do
        {
            // g0039: addu $3, $16, $4
            ctx->SetS32(3, ctx->GetS32(16) + ctx->GetS32(4));
            // g0040: addiu $4, $4, 1
            ctx->SetS32(4, ctx->GetS32(4) + 1);
            // g0041: slti $2, $4, 127
            ctx->SetU64(2, (ulong)((ctx->GetS64(4) < 127 ? 1 : 0)));
            // g0042: sb $6, 0($3)
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(3), (byte)(ctx->GetU32(6)));
            // g0043: bne $2, $0, 0x1ef7f0
            /* branch: bne $2, $0 -> 0x1ef7f0 */
        } while (ctx->GetU64(2) != ctx->GetU64(0));
        // g0044: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0045: addiu $5, $0, 1
        ctx->SetS32(5, 1);
        // g0046: addiu $6, $0, 12
        ctx->SetS32(6, 12);
        // g0047: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0048: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0049: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0050: nop
        // g0051: lui $31, 0
        ctx->SetU64(31, 2029624);
        // g0052: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0053: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0055: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0056: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        // g0057: addiu $6, $0, 134
        ctx->SetS32(6, 134);
        // g0058: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0059: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0060: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0061: nop
        // g0062: lui $31, 0
        ctx->SetU64(31, 2029656);
        // g0063: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0064: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0066: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0067: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        // g0068: addiu $6, $0, 213
        ctx->SetS32(6, 213);
        // g0069: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0070: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0071: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0072: nop
        // g0073: lui $31, 0
        ctx->SetU64(31, 2029688);
        // g0074: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0075: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0077: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0078: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        // g0079: addiu $6, $0, 214
        ctx->SetS32(6, 214);
        // g0080: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0081: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0082: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0083: nop
        // g0084: lui $31, 0
        ctx->SetU64(31, 2029720);
        // g0085: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0086: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0088: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0089: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        // g0090: addiu $6, $0, 233
        ctx->SetS32(6, 233);
        // g0091: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0092: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0093: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0094: nop
        // g0095: lui $31, 0
        ctx->SetU64(31, 2029752);
        // g0096: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0097: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0099: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0100: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        // g0101: addiu $6, $0, 234
        ctx->SetS32(6, 234);
        // g0102: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0103: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0104: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0105: nop
        // g0106: lui $31, 0
        ctx->SetU64(31, 2029784);
        // g0107: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0108: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0110: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0111: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        // g0112: addiu $6, $0, 324
        ctx->SetS32(6, 324);
        // g0113: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0114: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0115: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0116: nop
        // g0117: lui $31, 0
        ctx->SetU64(31, 2029816);
        // g0118: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0119: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0121: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0122: addiu $5, $0, 1
        ctx->SetS32(5, 1);
        // g0123: addiu $6, $0, 33
        ctx->SetS32(6, 33);
        // g0124: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0125: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0126: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0127: nop
        // g0128: lui $31, 0
        ctx->SetU64(31, 2029848);
        // g0129: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0130: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0132: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0133: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        // g0134: addiu $6, $0, 414
        ctx->SetS32(6, 414);
        // g0135: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0136: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0137: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0138: nop
        // g0139: lui $31, 0
        ctx->SetU64(31, 2029880);
        // g0140: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0141: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0143: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0144: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        // g0145: addiu $6, $0, 423
        ctx->SetS32(6, 423);
        // g0146: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0147: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0148: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0149: nop
        // g0150: lui $31, 0
        ctx->SetU64(31, 2029912);
        // g0151: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0152: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0154: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0155: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        // g0156: addiu $6, $0, 424
        ctx->SetS32(6, 424);
        // g0157: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0158: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0159: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0160: nop
        // g0161: lui $31, 0
        ctx->SetU64(31, 2029944);
        // g0162: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0163: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0165: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0166: addiu $5, $0, 1
        ctx->SetS32(5, 1);
        // g0167: addiu $6, $0, 43
        ctx->SetS32(6, 43);
        // g0168: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0169: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0170: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0171: nop
        // g0172: lui $31, 0
        ctx->SetU64(31, 2029976);
        // g0173: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0174: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0176: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0177: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        // g0178: addiu $6, $0, 532
        ctx->SetS32(6, 532);
        // g0179: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0180: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0181: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0182: nop
        // g0183: lui $31, 0
        ctx->SetU64(31, 2030008);
        // g0184: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0185: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0187: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0188: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        // g0189: addiu $6, $0, 533
        ctx->SetS32(6, 533);
        // g0190: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0191: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0192: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0193: nop
        // g0194: lui $31, 0
        ctx->SetU64(31, 2030040);
        // g0195: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0196: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0198: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0199: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        // g0200: addiu $6, $0, 534
        ctx->SetS32(6, 534);
        // g0201: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0202: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0203: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0204: nop
        // g0205: lui $31, 0
        ctx->SetU64(31, 2030072);
        // g0206: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0207: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0209: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0210: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        // g0211: addiu $6, $0, 613
        ctx->SetS32(6, 613);
        // g0212: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0213: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0214: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0215: nop
        // g0216: lui $31, 0
        ctx->SetU64(31, 2030104);
        // g0217: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0218: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0220: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0221: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        // g0222: addiu $6, $0, 614
        ctx->SetS32(6, 614);
        // g0223: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0224: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0225: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0226: nop
        // g0227: lui $31, 0
        ctx->SetU64(31, 2030136);
        // g0228: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0229: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0231: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0232: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        // g0233: addiu $6, $0, 632
        ctx->SetS32(6, 632);
        // g0234: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0235: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0236: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0237: nop
        // g0238: lui $31, 0
        ctx->SetU64(31, 2030168);
        // g0239: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0240: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0242: lw $3, 0($17)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0243: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        // g0244: addiu $6, $0, 633
        ctx->SetS32(6, 633);
        // g0245: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0246: lh $4, 96($3)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u)));
        // g0247: lw $2, 100($3)
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u)));
        // g0248: nop
        // g0249: lui $31, 0
        ctx->SetU64(31, 2030200);
        // g0250: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0251: jalr $31, $2
        { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0253: lw $8, 0($17)
        ctx->SetS32(8, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // g0254: addiu $5, $0, 2
        ctx->SetS32(5, 2);
        // g0255: addiu $6, $0, 634
        ctx->SetS32(6, 634);
        // g0256: addiu $7, $0, -1
        ctx->SetS32(7, -1);
        // g0257: lh $4, 96($8)
        ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(8) + 96u)));
        // g0258: lw $3, 100($8)
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 100u)));
        // g0259: nop
        // g0260: lui $31, 0
        ctx->SetU64(31, 2030232);
        // g0261: addu $4, $17, $4
        ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
        // g0262: jalr $31, $3
        { var t = ctx->GetU32(3); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
        /* delay slot */
        // g0264: lui $2, 81
        ctx->SetS32(2, 5308416);
        // g0265: lui $3, 73
        ctx->SetS32(3, 4784128);
        // g0266: lw $4, -29156($2)
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412u)));
        // g0267: lui $31, 0
        ctx->SetU64(31, 2030252);
        // g0268: lw $5, 10392($3)
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 10392u)));
        // g0269: jal 0x21fd00
        sub_0021FD00(ctx, ram);
        /* delay slot */
        // g0271: beq $2, $0, 0x1efb60
        /* branch: beq $2, $0 -> 0x1efb60 */
        ctx->SetS32(5, 316);
        // Before this, sub_0021FD00 was called with two words read from fixed addresses. $5 was
        // set to 316 in the branch's delay slot, so it holds 316 whichever way this goes, and
        // sub_002507B0 gets it as its second argument. When the first lookup returns zero, the
        // routine goes straight to the epilogue. In that case obj+132 is not written here at all,
        // and the default of 30 is not applied either.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            // g0272: lui $31, 0
            ctx->SetU64(31, 2030268);
            // g0273: addu $4, $2, $0
            ctx->SetU64(4, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));
            // g0274: jal 0x2507b0
            sub_002507B0(ctx, ram);
            /* delay slot */
            // g0276: addu $5, $2, $0
            ctx->SetU64(5, (ulong)((ctx->GetS64(2) + ctx->GetS64(0))));
            // g0277: beq $5, $0, 0x1efb48
            /* branch: beq $5, $0 -> 0x1efb48 */
            // g0278: sw $5, 0($29)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), (uint)(ctx->GetU32(5)));
            // The record pointer from sub_002507B0 was stored at 0($29) in the delay slot, so the
            // slot is filled even when the pointer is zero. Nothing in this routine writes that
            // slot again. That is why the later tests can read it back, since the calls in between
            // may change $5. With a zero record, none of its three handlers runs.
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                // g0279: lw $3, 0($5)
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                // g0280: lui $31, 0
                ctx->SetU64(31, 2030300);
                // g0281: lh $4, 16($3)
                ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u)));
                // g0282: lw $2, 20($3)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u)));
                // g0283: nop
                // g0284: addu $4, $5, $4
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                // g0285: jalr $31, $2
                { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
                /* delay slot */
            }
            // g0287: lw $6, 0($29)
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            // g0288: beq $6, $0, 0x1efb54
            /* branch: beq $6, $0 -> 0x1efb54 */
            // g0291: addiu $5, $0, 2
            ctx->SetS32(5, 2);
            // $5 = 2 also sits in a delay slot, so it is set on both paths; it is the argument for
            // the handler at offset 108. The value that handler returns in $2 is stored at obj+132
            // as a halfword, so only its low 16 bits survive. For example, 70000 is stored as
            // 4464, and -1 is stored as 65535. When the record pointer is zero, 30 is stored
            // instead.
            if (ctx->GetU64(6) != ctx->GetU64(0))
            {
                // g0289: lui $31, 0
                ctx->SetU64(31, 2030332);
                // g0290: lw $3, 0($6)
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
                // g0292: lh $4, 104($3)
                ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 104u)));
                // g0293: lw $2, 108($3)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 108u)));
                // g0294: nop
                // g0295: addu $4, $6, $4
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                // g0296: jalr $31, $2
                { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
                /* delay slot */
                // g0298: beq $0, $0, 0x1efb68
                /* branch: beq $0, $0 -> 0x1efb68 */
                // g0299: sh $2, 132($17)
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 132u, (ushort)(ctx->GetU32(2)));
            }
            else
            {
                // g0300: ori $2, $0, 30
                ctx->SetS32(2, 30);
                // g0301: sh $2, 132($17)
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 132u, (ushort)(ctx->GetU32(2)));
            }
            // g0302: lw $5, 0($29)
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
            // g0303: beq $5, $0, 0x1efb84
            /* branch: beq $5, $0 -> 0x1efb84 */
            // g0304: lq $16, 48($29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 48u)));
            // The pointer is read again from the stack slot because the handler calls may change
            // $5. For a nonzero record the handlers run in a fixed order: offset 20 first, then
            // 108 to get the value, then this one at offset 28. Each gets $4 = record address plus
            // the signed halfword just before its slot. $16 is already reloaded in the delay slot
            // above, and the epilogue reloads it again with the same value.
            if (ctx->GetU64(5) != ctx->GetU64(0))
            {
                // g0305: lui $31, 0
                ctx->SetU64(31, 2030380);
                // g0306: lw $3, 0($5)
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
                // g0307: lh $4, 24($3)
                ctx->SetS32(4, (int)((short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u)));
                // g0308: lw $2, 28($3)
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u)));
                // g0309: nop
                // g0310: addu $4, $5, $4
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                // g0311: jalr $31, $2
                { var t = ctx->GetU32(2); RuntimeDispatcher.CallIndirect(t, ctx, ram); }
                /* delay slot */
            }
        }
        // g0313: lq $16, 48($29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 48u)));
        // g0315: lq $17, 32($29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 32u)));
        // g0316: ld $31, 16($29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29) + 16u)));
        // g0317: jr $31
        /* ret */
        // g0319: daddiu $29, $29, 64
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        // $16, $17 and $31 have been reloaded from the slots saved at 48, 32 and 16. $29 is back
        // to its value on entry, matching the 64 taken off in the prologue. So the return goes to
        // the caller's saved $31 with the caller's stack.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
