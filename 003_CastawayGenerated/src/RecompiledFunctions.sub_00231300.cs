/*
 * Reads a small record addressed by register 6 and decodes it: byte 0 is a selector, byte 1 holds
 * two flag bits, and further bytes and halfwords feed up to two query calls that fill two stack
 * halfwords, which are then converted to floats in f20 and f21. The code follows the MIPS register
 * convention on CpuContext: register 29 is the stack pointer, 31 the return address, 4 to 10 carry
 * arguments, 2 carries the result and register 0 reads as zero, so adding it is a plain move.
 * After an identifier check, the selector picks one of many short actions through a table of code
 * addresses. Most actions read or write fields of a structure whose pointer is loaded from a fixed
 * word, then store a 16-bit result at offset 114 of the structure passed in register 4. The method
 * yields 1 when an action completes, 0 when the identifier or selector is rejected, and -1 when a
 * query fails or the bound-check failure path runs.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled PS2 MIPS functions.
/// </summary>
public static partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x00231300
    /// </summary>
    public static unsafe void sub_00231300(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, the method returns before touching the
        // stack, so no frame is built or restored.
        if (RuntimeDispatcher.CheckEntry(0x00231300u, ctx, ram)) return;
            // Opens a 160-byte frame; the save offsets below and the restores at L34 use the same
            // layout and must stay matched.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            // Each 128-bit callee-saved register is stored before its first overwrite below, so
            // the moves interleaved here are in a safe order.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
            // Register 5 is copied into 16, register 4 into 17 and register 6 into 18's neighbour
            // 19, so the three arguments survive the calls that follow.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
            ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
            ctx->SetS32(4, ctx->GetS32(17) + 132);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
            ctx->SetS32(5, 29);
            // The return address must be saved because every call below reloads register 31.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
            // f20 and f21 are saved because they will hold the two converted numbers across calls.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 152, ctx->GetFpuBits(21));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 144, ctx->GetFpuBits(20));
            // Byte 1 supplies two flags: bit 0 goes to register 21 and bit 1 to register 20; for a
            // byte of 2, register 21 gets 0 and register 20 gets 1.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(19) + 1)));
            // Byte 0 becomes the selector in register 18, which decides every later branch.
            ctx->SetZ32(18, (uint)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(19) + 0)));
            ctx->SetU64(21, ctx->GetU64(2) & 1);
            // Zeroes the halfwords at sp+0 and sp+2; L1 reads them back, so when no query runs
            // they stay zero.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0, (ushort)ctx->GetU32(0));
            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)ctx->GetU32(0));
            // Register 31 is loaded with a return address before each call, in the manner of a
            // MIPS jump-and-link.
            ctx->SetU64(31, 2298716);
            ctx->SetU64(20, ctx->GetU64(2) & 1);
            sub_00215868(ctx, ram);
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(16) + 4)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 180)));
            ctx->SetU64(31, 2298732);
            // Register 2 still holds the first call's result and is used as an address; the
            // halfword there becomes the identifier in register 16.
            ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0)));
            sub_00255750(ctx, ram);
            // The lookup is repeated on the second call's result plus 132 only when that result is
            // nonzero and flag bit 1 is set; otherwise the first identifier stays.
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L35;
            ctx->SetS32(4, ctx->GetS32(2) + 132);
            if (ctx->GetU64(20) == ctx->GetU64(0)) goto L35;
            ctx->SetU64(31, 2298756);
            ctx->SetS32(5, 29);
            sub_00215868(ctx, ram);
            ctx->SetZ32(16, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 0)));
        L35:
            ctx->SetU64(2, (ctx->GetU64(18) < 2 ? 1UL : 0UL));
            if (ctx->GetU64(2) != ctx->GetU64(0)) goto L36;
            ctx->SetS32(2, 8);
            if (ctx->GetU64(18) == 6) goto L36;
            ctx->SetS32(2, 10);
            if (ctx->GetU64(18) == 8) goto L36;
            ctx->SetS32(2, 12);
            if (ctx->GetU64(18) == 10) goto L36;
            ctx->SetS32(2, 14);
            if (ctx->GetU64(18) == 12) goto L36;
            ctx->SetS32(2, 16);
            if (ctx->GetU64(18) == 14) goto L36;
            ctx->SetS32(2, 18);
            if (ctx->GetU64(18) == 16) goto L36;
            ctx->SetS32(2, 20);
            if (ctx->GetU64(18) == 18) goto L36;
            ctx->SetS32(2, 24);
            if (ctx->GetU64(18) == 20) goto L36;
            ctx->SetS32(2, 1);
            if (ctx->GetU64(18) != 24) goto L0;
        L36:
            ctx->SetS32(5, (sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(19) + 2)));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(19) + 4)));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 2298880);
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00235968(ctx, ram);
            ctx->SetS32(3, -1);
            // A result of -1 abandons the work and returns -1 through L26.
            if (ctx->GetU64(2) == ctx->GetU64(3)) goto L26;
            // Register 2 is set to 1 so that L0 can test for selector 1.
            ctx->SetS32(2, 1);
        L0:
            if (ctx->GetU64(18) == ctx->GetU64(2))
            {
                ctx->SetS32(2, 6);
                goto L37;
            }
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 2)));
            if (ctx->GetU64(18) != 6) goto L1;
        L37:
            ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(19) + 6)));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(5, (sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(19) + 3)));
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(9, ctx->GetU64(29) | 2);
            ctx->SetU64(31, 2298940);
            ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00235968(ctx, ram);
            ctx->SetS32(3, -1);
            if (ctx->GetU64(2) == ctx->GetU64(3)) goto L26;
            // The halfword at sp+2 is reloaded after the query so L1 converts its current value.
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 2)));
        L1:
            ctx->SetS32(4, (int)(ctx->GetU32(16) << 16));
            // The halfword at sp+0 is sign-extended into f20, and the one at sp+2 is sign-extended
            // by the shift pair into f21; a stored 65535 becomes -1.0.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29) + 0)));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
            ctx->SetS32(2, ctx->GetS32(2) >> 16);
            ctx->SetFpuBits(20, ctx->GetU32(3));
            ctx->F[20] = Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
            ctx->SetFpuBits(21, ctx->GetU32(2));
            ctx->F[21] = Ps2Float.CvtSW((int)ctx->GetFpuBits(21));
            ctx->SetS32(2, unchecked((int)4784128));
            if (ctx->GetS64(4) < 0) goto L33;
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 2299012);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 9172)));
            // sub_001DFEA0 receives that word and the identifier; a zero result writes 1 to a
            // fixed word, selects code 40 and takes the failure call at L25.
            sub_001DFEA0(ctx, ram);
            ctx->SetS32(4, unchecked((int)5308416));
            if (ctx->GetU64(2) != ctx->GetU64(0)) goto L38;
            ctx->SetS32(2, 1);
            // The uint addition wraps, so adding 4294944420 is 2^32 - 22272, and the target is
            // 5308416 - 22272 = 5286144.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(4) + 4294945024), ctx->GetU32(2));
            ctx->SetS32(3, 40);
            // The word at offset 80 of the register-17 structure is the table pointer L25 uses for
            // its indirect call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 80)));
            ctx->SetS32(5, 40);
            goto L25;
        L38:
            ctx->SetU64(2, (ctx->GetU64(18) < 25 ? 1UL : 0UL));
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L33;
            ctx->SetS32(2, unchecked((int)4980736));
            ctx->SetS32(3, (int)(ctx->GetU32(18) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + -21968);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 0)));
            // Each known code address maps to a label in this method; any other value is handed to
            // RuntimeDispatcher.JumpIndirect and the method returns at once.
            switch (ctx->GetU32(4))
            {
            case 2299084u: goto L2;
            case 2299108u: goto L3;
            case 2299116u: goto L4;
            case 2299184u: goto L5;
            case 2299204u: goto L6;
            case 2299240u: goto L7;
            case 2299368u: goto L8;
            case 2299408u: goto L9;
            case 2299472u: goto L10;
            case 2299548u: goto L11;
            case 2299616u: goto L12;
            case 2299648u: goto L13;
            case 2299688u: goto L14;
            case 2299712u: goto L15;
            case 2299792u: goto L16;
            case 2299820u: goto L17;
            case 2299856u: goto L18;
            case 2299900u: goto L20;
            case 2299936u: goto L21;
            case 2299960u: goto L22;
            case 2300080u: goto L28;
            case 2300088u: goto L29;
            case 2300128u: goto L31;
            default: break;
            }
            RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
            return;
        L2:
            ctx->SetS32(1, unchecked((int)989855744));
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 2299108);
            ctx->F[12] = Ps2Float.Mul(ctx->F[20], ctx->F[12]);
            sub_001B9898(ctx, ram);
        L3:
            ctx->SetS32(2, 1);
            goto L34;
        L4:
            ctx->SetS32(1, 1077936128);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
            // Register 4 is set before the branch, and L23 overwrites it on the failure side.
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            if (ctx->Cop1Condition) goto L23;
            ctx->SetS32(1, unchecked((int)989855744));
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[20]));
            ctx->SetS32(6, (int)ctx->GetFpuBits(0));
            ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
            ctx->SetU64(31, 2299172);
            ctx->F[12] = Ps2Float.Mul(ctx->F[21], ctx->F[12]);
            sub_001B9998(ctx, ram);
            ctx->SetS32(2, 1);
            goto L34;
        L5:
            ctx->SetS32(2, unchecked((int)5308416));
            ctx->SetU64(31, 2299196);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944420)));
            sub_00354588(ctx, ram);
            ctx->SetS32(2, 1);
            goto L34;
        L6:
            ctx->SetS32(16, unchecked((int)5308416));
            ctx->SetU64(31, 2299216);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294944420)));
            sub_00356680(ctx, ram);
            // The call's result goes into offset 114 as a halfword; then the word at pointer+116
            // is copied as a halfword to offset 116.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 114, (ushort)ctx->GetU32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294944420)));
            ctx->SetS32(2, 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 116)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 116, (ushort)ctx->GetU32(3));
            goto L34;
        L7:
            ctx->SetS32(1, 1082130432);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
            ctx->SetS32(18, unchecked((int)5308416));
            if (ctx->Cop1Condition) goto L23;
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[20]));
            ctx->SetS32(2, (int)ctx->GetFpuBits(0));
            ctx->SetS32(3, unchecked((int)4849664));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294944420)));
            ctx->SetS32(3, ctx->GetS32(3) + -20632);
            // The shift pair yields the sign-extended low 16 bits times 4; for f20 = 3.0 the
            // offset is 12 and the entry sits at 4849664 - 20632 + 12 = 4829044.
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
            ctx->SetS32(2, ctx->GetS32(2) >> 14);
            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetU64(31, 2299308);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
            sub_003565C8(ctx, ram);
            // The integer result becomes a float, and f21 must be smaller than it; otherwise the
            // failure path runs.
            ctx->SetFpuBits(0, ctx->GetU32(2));
            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[21]);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 4294944420)));
            if (ctx->Cop1Condition) goto L23;
            // The truncated f21, the same table entry and a zero fourth argument go to
            // sub_00352ED8.
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[21]));
            ctx->SetS32(6, (int)ctx->GetFpuBits(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 0)));
            ctx->SetU64(31, 2299356);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_00352ED8(ctx, ram);
            ctx->SetS32(2, 1);
            goto L34;
        L8:
            ctx->SetS32(16, unchecked((int)5308416));
            ctx->SetU64(31, 2299380);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294944420)));
            sub_00356908(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L43;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294944420)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 156)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 114, (ushort)ctx->GetU32(3));
            goto L3;
        L43:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 4294944420)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 114, (ushort)ctx->GetU32(0));
            goto L3;
        L9:
            ctx->SetS32(1, 1084227584);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
            // Register 4 is loaded before the branch because L24, which skips L23, uses it as the
            // high part for its flag write.
            ctx->SetS32(4, unchecked((int)5308416));
            if (ctx->Cop1Condition) goto L24;
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[20]));
            ctx->SetS32(5, (int)ctx->GetFpuBits(0));
            ctx->SetS32(2, unchecked((int)5308416));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944420)));
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 16));
            ctx->SetU64(31, 2299464);
            ctx->SetS32(5, ctx->GetS32(5) >> 16);
            sub_00353380(ctx, ram);
            ctx->SetS32(2, 1);
            goto L34;
        L10:
            ctx->SetS32(2, unchecked((int)5308416));
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944420)));
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 2299496);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00123C70(ctx, ram);
            // The flag is set if sub_00123C70 returns nonzero or if sub_001249A0 on pointer+264
            // with 0 returns nonzero.
            if (ctx->GetU64(2) != ctx->GetU64(0)) goto L45;
            ctx->SetS32(4, ctx->GetS32(16) + 264);
            ctx->SetU64(31, 2299516);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            sub_001249A0(ctx, ram);
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L46;
            ctx->SetS32(18, 1);
            goto L46;
        L45:
            ctx->SetS32(18, 1);
        L46:
            if (ctx->GetU64(18) == ctx->GetU64(0)) goto L47;
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 114, (ushort)ctx->GetU32(0));
            goto L3;
        L47:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19) + 4294944420)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 128)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 114, (ushort)ctx->GetU32(3));
            goto L3;
        L11:
            ctx->SetS32(1, 1084227584);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
            ctx->SetS32(4, unchecked((int)5308416));
            if (ctx->Cop1Condition) goto L24;
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[20]));
            ctx->SetS32(5, (int)ctx->GetFpuBits(0));
            ctx->SetS32(2, unchecked((int)5308416));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944420)));
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 16));
            ctx->SetU64(31, 2299604);
            ctx->SetS32(5, ctx->GetS32(5) >> 16);
            sub_00356840(ctx, ram);
            ctx->SetS32(2, 1);
            goto L34;
        L12:
            ctx->SetS32(4, unchecked((int)5308416));
            ctx->SetS32(2, 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4294944420)));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 148)));
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(4, (int)ctx->GetFpuBits(1));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 114, (ushort)ctx->GetU32(4));
            goto L34;
        L13:
            ctx->SetS32(2, unchecked((int)5111808));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294952168)));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
            ctx->SetS32(4, unchecked((int)5308416));
            if (ctx->Cop1Condition) goto L23;
            ctx->SetS32(2, 1);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4294944420)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 148, ctx->GetFpuBits(20));
            goto L34;
        L14:
            ctx->SetS32(2, unchecked((int)5308416));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944420)));
            ctx->SetU64(31, 2299704);
            ctx->SetS32(4, ctx->GetS32(4) + 136);
            sub_0025FE40(ctx, ram);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 114, (ushort)ctx->GetU32(2));
            goto L3;
        L15:
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[20]));
            ctx->SetS32(2, (int)ctx->GetFpuBits(0));
            ctx->SetS32(2, (int)(ctx->GetU32(2) << 16));
            ctx->SetS32(5, ctx->GetS32(2) >> 16);
            ctx->SetU64(3, (ctx->GetS64(5) < 8 ? 1UL : 0UL));
            ctx->SetS32(4, unchecked((int)5308416));
            if (ctx->GetU64(3) == ctx->GetU64(0)) goto L24;
            ctx->SetU64(31, 2299748);
            // sub_0025FF70 receives the stack buffer at sp+16.
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            sub_0025FF70(ctx, ram);
            ctx->SetS32(4, unchecked((int)5308416));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4294944420)));
            // The left and right load pair gathers eight bytes from sp+16 to sp+23 whatever their
            // alignment, and with the word at sp+24 all 12 bytes are copied to pointer+136 through
            // pointer+147.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23);
            Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 24)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(3) + 143);
            Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(3) + 136);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 144, ctx->GetU32(5));
            ctx->SetS32(2, 1);
            goto L34;
        L16:
            ctx->SetS32(2, unchecked((int)5308416));
            ctx->SetS32(1, 1148846080);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944420)));
            ctx->SetS32(2, 1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 196)));
            goto L19;
        L17:
            ctx->SetS32(1, unchecked((int)981663744));
            ctx->SetU64(1, ctx->GetU64(1) | 4719);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(2, unchecked((int)5308416));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944420)));
            ctx->SetU64(31, 2299848);
            ctx->F[12] = Ps2Float.Mul(ctx->F[20], ctx->F[12]);
            sub_003569B0(ctx, ram);
            ctx->SetS32(2, 1);
            goto L34;
        L18:
            ctx->SetS32(2, unchecked((int)5308416));
            ctx->SetS32(1, 1148846080);
            ctx->SetFpuBits(1, ctx->GetU32(1));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944420)));
            ctx->SetS32(2, 1);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 212)));
        L19:
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
            ctx->SetS32(3, (int)ctx->GetFpuBits(1));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 114, (ushort)ctx->GetU32(3));
            goto L34;
        L20:
            ctx->SetS32(1, unchecked((int)981663744));
            ctx->SetU64(1, ctx->GetU64(1) | 4719);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(2, unchecked((int)5308416));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944420)));
            ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 212, ctx->GetFpuBits(0));
            goto L34;
        L21:
            ctx->SetS32(3, unchecked((int)5308416));
            ctx->SetS32(2, 1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4294944420)));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 200)));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 114, (ushort)ctx->GetU32(5));
            goto L34;
        L22:
            ctx->SetS32(1, 1077936128);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[20]);
            if (!ctx->Cop1Condition) goto L27;
        L23:
            ctx->SetS32(4, unchecked((int)5308416));
        L24:
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024, ctx->GetU32(2));
            ctx->SetS32(3, 13);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 80)));
            ctx->SetS32(5, 13);
        L25:
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 72, (ushort)ctx->GetU32(3));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(2) + 56)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 60)));
            ctx->SetU64(31, 2300036);
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
            // After the indirect call, control falls into L26 and the method returns -1.
            RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        L26:
            ctx->SetS32(2, -1);
            goto L34;
        L27:
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[20]));
            ctx->SetS32(5, (int)ctx->GetFpuBits(0));
            ctx->SetS32(2, unchecked((int)5308416));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944420)));
            ctx->SetS32(5, (int)(ctx->GetU32(5) << 16));
            ctx->SetU64(31, 2300072);
            ctx->SetS32(5, ctx->GetS32(5) >> 16);
            sub_003569C8(ctx, ram);
            ctx->SetS32(2, 1);
            goto L34;
        L28:
            ctx->SetS32(3, 1000);
            goto L30;
        L29:
            ctx->SetS32(2, unchecked((int)5308416));
            ctx->SetS32(5, 1);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944420)));
            ctx->SetU64(31, 2300108);
            ctx->SetS32(4, ctx->GetS32(4) + 76);
            sub_001249A0(ctx, ram);
            ctx->SetU64(3, ctx->GetU64(2) ^ 1);
            ctx->SetU64(3, (ctx->GetU64(0) < ctx->GetU64(3) ? 1UL : 0UL));
        L30:
            ctx->SetS32(2, 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 114, (ushort)ctx->GetU32(3));
            goto L34;
        L31:
            ctx->SetFpuBits(0, ctx->GetU32(0));
            ctx->SetS32(2, unchecked((int)5308416));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944420)));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[20], ctx->F[0]);
            ctx->SetS32(2, 1);
            if (!ctx->Cop1Condition) goto L56;
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L56:
            ctx->SetU64(2, ctx->GetU64(2) ^ 1);
            // When f20 is zero, bit 1 of the word at pointer+76 is set; otherwise it is cleared by
            // ANDing with -3, so a word of 6 becomes 4.
            if (ctx->GetU64(2) == ctx->GetU64(0)) goto L57;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 76)));
            ctx->SetU64(2, ctx->GetU64(2) | 2);
            goto L32;
        L57:
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 76)));
            ctx->SetS32(3, -3);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        L32:
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 76, ctx->GetU32(2));
            goto L3;
        L33:
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L34:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 48)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 32)));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 152)));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 144)));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
