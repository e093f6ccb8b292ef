/*
 * Applies one of several updates to an object, chosen by the type byte of a small command record,
 * on an emulated MIPS-style CPU context (`ctx`) and emulated RAM (`ram`). Register 5 points to the
 * command record and is kept in register 18. Register 6 points to the target object and is kept in
 * register 17. The type byte at offset 0 indexes a nine-entry address table in RAM. The address
 * read from that table picks a case body. Each case reads bytes 1 to 3 of the command, combines
 * them with float constants and the results of helper calls, and writes floats, a 64-byte block or
 * byte 1 back. Every case ends in a shared block that restores the saved registers and returns
 * through `RuntimeDispatcher.OnReturn`.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // sub_00442898
        public static void sub_00442898(CpuContext* ctx, byte* ram)
        {
            // When `CheckEntry` returns true for this entry address, the method returns at once,
            // before the stack frame is built or any register changes.
            if (RuntimeDispatcher.CheckEntry(0x00442898u, ctx, ram)) return;
            // Register 29 is the stack pointer. This reserves a 272-byte frame, and every stack
            // offset used below (0 to 271) lies inside it. The exit block adds the 272 back.
            ctx->SetS32(29, (int)(ctx->GetS32(29) + -272));
            // Vector registers 17, 18 and 16, the return address in register 31, and FPU registers
            // 20 to 22 are saved at fixed frame offsets. The exit block reads them back from the
            // same offsets, so the two sets of offsets must stay matched.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, (ctx->GetVec(17)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, (ctx->GetVec(18)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, (ctx->GetVec(16)));
            // Register 0 is the MIPS zero register, so adding it is a plain copy. Register 18
            // holds the command record pointer for the whole method.
            ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, (ctx->GetFpuBits(22)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 248u, (ctx->GetFpuBits(21)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 240u, (ctx->GetFpuBits(20)));
            // This reads the type byte at offset 0. Register 2 becomes 1 only when the byte is
            // below 9.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18)));
            ctx->SetU64(2, ctx->GetU64(3) < 0x9UL ? 1UL : 0UL);
            uint __laneB = (uint)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0);
            // Register 17 is copied from register 6 before the branch, so it is set on every path,
            // including the early exit.
            ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
            // A type byte of 9 or more skips straight to the exit without changing the object or
            // the record.
            if (__laneB != 0) goto L_00442e04;
            // The table base is 5242880 + 19312 = 0x504B70, and each entry is 4 bytes wide. For
            // example, type byte 3 is shifted to 12, so the code address is read from 0x504B7C.
            ctx->SetS32(2, (int)(5242880));
            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 19312));
            ctx->SetS32(3, (int)ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            switch (ctx->GetU32(4))
            {
            case 0x004428e8u: goto L_004428e8;
            case 0x00442a4cu: goto L_00442a4c;
            case 0x00442adcu: goto L_00442adc;
            case 0x00442b80u: goto L_00442b80;
            case 0x00442d80u: goto L_00442d80;
            case 0x00442dbcu: goto L_00442dbc;
            case 0x00442ddcu: goto L_00442ddc;
            case 0x00442e04u: goto L_00442e04;
            default:
                // When the address read from the table has no label here, control passes to
                // `JumpIndirect` and this method returns immediately, without running the restore
                // block at the end.
                RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                return;
            }
        // This case reads bytes 2 and 1. It scales byte 2 into F20, then moves the object's floats
        // at offsets 48 and 52 by amounts built from the results of `sub_0047DC18`.
        L_004428e8:
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 2u));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 1u));
            ctx->SetFpuBits(20, (uint)(ctx->GetU32(2)));
            ctx->F[20] = (float)Ps2Float.CvtSW((int)ctx->GetFpuBits(20));
            ctx->SetS32(1, (int)(941817856));
            ctx->SetU64(1, ctx->GetU64(1) | 0xD70AUL);
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
            // Register 4 becomes byte1 | ((byte1 ^ 0xA6) << 16) before `sub_0047DC08`. For
            // example, byte 1 = 0x10 gives 0xB6 << 16 | 0x10 = 0xB60010.
            ctx->SetU64(4, ctx->GetU64(3) ^ 0xA6UL);
            ctx->SetS32(1, (int)(805306368));
            ctx->SetFpuBits(22, (uint)(ctx->GetU32(1)));
            ctx->SetS32(4, (int)ctx->GetU32(4) << 16);
            ctx->SetU64(4, ctx->GetU64(3) | ctx->GetU64(4));
            // Before each call, register 31 is loaded with the address that follows that call, as
            // the return address the callee sees.
            ctx->SetU64(31, 0x00442924UL);
            ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
            sub_0047DC08(ctx, ram);
            ctx->SetU64(31, 0x0044292CUL);
            // After each call to `sub_0047DC18`, its result is taken from register 2, converted to
            // float and multiplied by F22. This case makes five such calls.
            sub_0047DC18(ctx, ram);
            ctx->SetFpuBits(2, (uint)(ctx->GetU32(2)));
            ctx->F[2] = (float)Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
            ctx->SetS32(1, (int)(1056964608));
            ctx->SetFpuBits(21, (uint)(ctx->GetU32(1)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48u));
            // F21 becomes F20 times a constant. Both the offset 48 update and the offset 52 update
            // add F22*result*F20 - F21 to the stored float.
            ctx->F[21] = Ps2Float.Mul(ctx->F[20], ctx->F[21]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[22]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[3], ctx->F[20]);
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[21]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            ctx->SetU64(31, 0x00442960UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48u, (ctx->GetFpuBits(1)));
            sub_0047DC18(ctx, ram);
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(2)));
            ctx->F[1] = (float)Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
            ctx->F[3] = Ps2Float.Mul(ctx->F[1], ctx->F[22]);
            ctx->F[20] = Ps2Float.Mul(ctx->F[3], ctx->F[20]);
            ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[21]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[20]);
            ctx->SetU64(31, 0x00442988UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52u, (ctx->GetFpuBits(0)));
            sub_0047DC18(ctx, ram);
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
            ctx->F[0] = (float)Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetS32(1, (int)(1065353216));
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
            ctx->SetS32(1, (int)(1036582912));
            ctx->SetU64(1, ctx->GetU64(1) | 0xFDBUL);
            ctx->SetFpuBits(12, (uint)(ctx->GetU32(1)));
            // Register 4 is the object pointer for `sub_003DBC28`. Its F12 argument is
            // (2*F22*result - F1) times a constant.
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[22]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
            ctx->F[3] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            ctx->SetU64(31, 0x004429C0UL);
            ctx->F[12] = Ps2Float.Mul(ctx->F[3], ctx->F[12]);
            sub_003DBC28(ctx, ram);
            ctx->SetU64(31, 0x004429C8UL);
            sub_0047DC18(ctx, ram);
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
            ctx->F[0] = (float)Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetS32(1, (int)(1036779520));
            ctx->SetU64(1, ctx->GetU64(1) | 0xCCCDUL);
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
            ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[22]);
            // When F22*result is not below the constant in F1, the block that fills the stack
            // buffer and calls `sub_001757D0` is skipped.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[3], ctx->F[1]);
            uint __laneC = (uint)(!ctx->Cop1Condition ? 1 : 0);
            // Register 2 is set to stack+80 before the branch. When the branch is not taken, it is
            // the base of a three-float buffer at +80, +84 and +88, all filled with one constant.
            // Register 5 passes that buffer.
            ctx->SetS32(2, ctx->GetS32(29) + 80);
            if (__laneC != 0) goto L_0011c;
            ctx->SetS32(1, (int)(1067843584));
            ctx->SetU64(1, ctx->GetU64(1) | 0x6666UL);
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, (ctx->GetFpuBits(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, (ctx->GetFpuBits(0)));
            ctx->SetU64(31, 0x00442A18UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, (ctx->GetFpuBits(0)));
            sub_001757D0(ctx, ram);
        L_0011c:
            ctx->SetU64(31, 0x00442A20UL);
            sub_0047DC18(ctx, ram);
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
            ctx->F[0] = (float)Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetS32(1, (int)(1132396544));
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
            ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[22]);
            ctx->F[1] = Ps2Float.Mul(ctx->F[3], ctx->F[1]);
            // `CvtWS` converts the scaled float to an integer. Only its low 8 bits are stored,
            // overwriting command byte 1 that was read at the start of this case.
            ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS((ctx->F[1])));
            ctx->SetS32(2, (int)ctx->GetFpuBits(0));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 1u, (byte)(ctx->GetU32(2)));
            if (true) goto L_00442e04;
        L_00442a4c:
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(7)));
            ctx->F[1] = (float)Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 3u));
            ctx->SetS32(1, (int)(1047527424));
            ctx->SetFpuBits(2, (uint)(ctx->GetU32(1)));
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
            ctx->F[0] = (float)Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 1u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            ctx->SetS32(1, (int)(1068761088));
            ctx->SetFpuBits(3, (uint)(ctx->GetU32(1)));
            ctx->SetFpuBits(12, (uint)(ctx->GetU32(3)));
            ctx->F[12] = (float)Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
            ctx->SetS32(1, (int)(1015939072));
            ctx->SetU64(1, ctx->GetU64(1) | 0xFA36UL);
            ctx->SetFpuBits(2, (uint)(ctx->GetU32(1)));
            // F12 becomes (byte1 + byte3*reg7*c) times two constants and is passed to
            // `sub_0035D7F0`. The F0 value read after the call is that call's float result.
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[12] = Ps2Float.Add(ctx->F[12], ctx->F[0]);
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[3]);
            ctx->SetU64(31, 0x00442AACUL);
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[2]);
            sub_0035D7F0(ctx, ram);
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 2u));
            ctx->SetS32(1, (int)(1006632960));
            ctx->SetFpuBits(2, (uint)(ctx->GetU32(1)));
            ctx->SetFpuBits(3, (uint)(ctx->GetU32(2)));
            ctx->F[3] = (float)Ps2Float.CvtSW((int)ctx->GetFpuBits(3));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 52u));
            // The float result, times a constant and times byte 2, is added to the object's float
            // at offset 52.
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52u, (ctx->GetFpuBits(1)));
            if (true) goto L_00442e04;
        L_00442adc:
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 3u));
            ctx->SetZ32(4, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 2u));
            ctx->SetS32(2, (int)ctx->GetS32(2) - (int)ctx->GetS32(7));
            uint __laneD = (uint)(ctx->GetS64(2) >= 0L ? 1 : 0);
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            if (__laneD != 0) goto L_00fe4;
            ctx->SetS32(7, (int)ctx->GetS32(0) - (int)ctx->GetS32(7));
        L_00fe4:
            ctx->SetU64(2, ctx->GetS64(4) < ctx->GetS64(7) ? 1UL : 0UL);
            uint __laneE = (uint)((ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0) == 0 ? 1 : 0);
            // Vector register 16 is restored before the branch, so the skip path to `L_02e60` also
            // has it restored.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            if (__laneE != 0) goto L_02e60;
            ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 1u));
            ctx->SetS32(3, (int)ctx->GetS32(4) + 1);
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(3)));
            ctx->F[0] = (float)Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->SetS32(2, (int)ctx->GetS32(7) + -1);
            // Register 2 becomes byte2 - (distance - 1), and register 6 becomes byte1 - 128. For
            // example, byte 2 = 10, distance 3 and byte 1 = 200 give 8 and 72. Their product is
            // 576, and the divisor in F0 is byte2 + 1 = 11.
            ctx->SetS32(2, (int)ctx->GetS32(4) - ctx->GetS32(2));
            ctx->SetS32(6, (int)ctx->GetS32(6) + -128);
            ctx->SetS32(1, (int)(1065353216));
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
            var __p0 = (long)ctx->GetS32(6) * (long)ctx->GetS32(2);
            // `LO` and `HI` receive the low and high 32 bits of the 64-bit product, each
            // sign-extended. Register 6 keeps the low 32 bits.
            ctx->LO = unchecked((ulong)(int)__p0);
            ctx->HI = unchecked((ulong)(int)(__p0 >> 32));
            ctx->SetS32(6, (int)__p0);
            ctx->SetS32(1, (int)(1124073472));
            ctx->SetFpuBits(3, (uint)(ctx->GetU32(1)));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
            ctx->SetS32(1, (int)(1006632960));
            ctx->SetFpuBits(2, (uint)(ctx->GetU32(1)));
            ctx->SetS32(5, ctx->GetS32(29) + 80);
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(6)));
            ctx->F[0] = (float)Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[3] = Ps2Float.Add(ctx->F[0], ctx->F[3]);
            ctx->F[3] = Ps2Float.Mul(ctx->F[3], ctx->F[2]);
            // One float goes to all three slots of the stack buffer at +80. `sub_001757D0` then
            // receives the object in register 4 and the buffer in register 5.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, (ctx->GetFpuBits(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, (ctx->GetFpuBits(3)));
            ctx->SetU64(31, 0x00442B78UL);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, (ctx->GetFpuBits(3)));
            sub_001757D0(ctx, ram);
            // Vector 16 is reloaded after the call, then the jump bypasses the second reload at
            // `L_00442e04`.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            if (true) goto L_02e60;
        L_00442b80:
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 1u));
            ctx->SetS32(1, (int)(1068761088));
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(2)));
            ctx->F[0] = (float)Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            // The low bit of byte 1 picks the sign. An odd byte adds 2*(byte2 + byte3*c) to F3,
            // and an even byte subtracts the same term at `L_00e06`.
            ctx->SetU64(2, ctx->GetU64(2) & 1UL);
            uint __laneF = (uint)(ctx->GetU64(2) == ctx->GetU64(0) ? 1 : 0);
            ctx->F[3] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            if (__laneF != 0) goto L_00e06;
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 3u));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 2u));
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(2)));
            ctx->F[1] = (float)Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetS32(1, (int)(1132462080));
            ctx->SetFpuBits(2, (uint)(ctx->GetU32(1)));
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(3)));
            ctx->F[0] = (float)Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            if (true) goto L_00c0c;
        L_00e06:
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 3u));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 2u));
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(2)));
            ctx->F[1] = (float)Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
            ctx->SetS32(1, (int)(1132462080));
            ctx->SetFpuBits(2, (uint)(ctx->GetU32(1)));
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(3)));
            ctx->F[0] = (float)Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[0]);
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
        // Both parity paths join here with the angle-like value in F3. F3 is copied bit-for-bit
        // into F12, and F13 gets a constant for `sub_0035DC08`. That call's float result in F0 is
        // used below.
        L_00c0c:
            ctx->SetS32(1, (int)(1135869952));
            ctx->SetFpuBits(13, (uint)(ctx->GetU32(1)));
            ctx->SetU64(31, 0x00442C28UL);
            ctx->SetFpuBits(12, (uint)(ctx->GetFpuBits(3)));
            sub_0035DC08(ctx, ram);
            ctx->SetS32(1, (int)(1015939072));
            ctx->SetU64(1, ctx->GetU64(1) | 0xFA36UL);
            ctx->SetFpuBits(12, (uint)(ctx->GetU32(1)));
            ctx->SetS32(16, (int)ctx->GetS32(29) + 64);
            ctx->SetS32(1, (int)(1065353216));
            ctx->SetFpuBits(1, (uint)(ctx->GetU32(1)));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            // The three floats at stack+80 become a constant, 0 and 0. The left/right doubleword
            // load and store pairs then move 8 bytes from +80 to +64 regardless of alignment, and
            // the word at +88 goes to +72. Together they copy the 12-byte triple.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, (ctx->GetU32(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, (ctx->GetFpuBits(1)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, (ctx->GetU32(0)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 87u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 80u);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, (ctx->GetU32(3)));
            ctx->SetU64(31, 0x00442C70UL);
            ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
            // Register 4 points at stack+0. After `sub_003DB990` returns, the code reads three
            // rows of floats at +0, +16 and +32.
            sub_003DB990(ctx, ram);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4u));
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68u));
            // This computes result = v0*row0 + v1*row1 + v2*row2, where v is the triple at
            // stack+64. For example, v = (1,0,0) yields the first three floats of row 0.
            ctx->F[3] = Ps2Float.Mul(ctx->F[2], ctx->F[3]);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[0]);
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
            ctx->F[8] = Ps2Float.Mul(ctx->F[7], ctx->F[8]);
            ctx->F[6] = Ps2Float.Mul(ctx->F[7], ctx->F[6]);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72u));
            ctx->F[7] = Ps2Float.Mul(ctx->F[7], ctx->F[9]);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40u));
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[8]);
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
            ctx->F[5] = Ps2Float.Mul(ctx->F[4], ctx->F[5]);
            ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
            ctx->SetS32(1, (int)(1061748736));
            ctx->SetU64(1, ctx->GetU64(1) | 0xFDCUL);
            ctx->SetFpuBits(12, (uint)(ctx->GetU32(1)));
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[6]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[7]);
            ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[9]);
            ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[5]);
            ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[4]);
            // The resulting x, y and z go to stack+80, +84 and +88, with a second copy at +96,
            // +100 and +104.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, (ctx->GetFpuBits(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, (ctx->GetFpuBits(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, (ctx->GetFpuBits(1)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, (ctx->GetFpuBits(3)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 100u, (ctx->GetFpuBits(1)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 104u, (ctx->GetFpuBits(2)));
            // The same 12-byte copy as before moves the result to stack+64, replacing the input
            // vector.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 87u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 80u);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 71u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 64u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72u, (ctx->GetU32(2)));
            ctx->SetU64(31, 0x00442D24UL);
            // `sub_003C7C98` gets the stack+0 area in register 4, set earlier, and the vector at
            // stack+64 in register 5, with a constant in F12.
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C7C98(ctx, ram);
            // `sub_003DB2C8` gets a 64-byte output area at stack+112, the stack+0 area and the
            // object. That area ends just below the saved return address at +176.
            ctx->SetS32(4, (int)ctx->GetS32(29) + 112);
            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00442D34UL);
            ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DB2C8(ctx, ram);
            ctx->SetVec(3, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(4, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(5, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            // The 64 bytes at stack+112 to +175 are copied into object offsets 0 to 63, with the
            // row at stack+160 going to offset 48.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(17), (ctx->GetVec(3)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 48u, (ctx->GetVec(2)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 16u, (ctx->GetVec(4)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(17) + 32u, (ctx->GetVec(5)));
            // Byte 1 is rewritten as rotl1(rotl2(b) ^ 0xA4) within 8 bits. For example, b = 0x01
            // gives 0x04, then 0xA0 after the XOR, then 0x41 after the final rotation.
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 1u));
            ctx->SetS32(3, (int)ctx->GetU32(2) << 2);
            ctx->SetS32(2, (int)(ctx->GetU32(2) >> 6));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            ctx->SetU64(2, ctx->GetU64(2) ^ 0xA4UL);
            ctx->SetU64(3, ctx->GetU64(2) & 0xFFUL);
            ctx->SetS32(2, (int)ctx->GetU32(2) << 1);
            ctx->SetS32(3, (int)(ctx->GetU32(3) >> 7));
            ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
            // The guard is always 1, so the branch to the shared exit is always taken.
            int __guard_L_00344 = 1;
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(18) + 1u, (byte)(ctx->GetU32(3)));
            if (__guard_L_00344 != 0) goto L_00442e04;
        L_00442d80:
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 3u));
            ctx->SetS32(2, (int)ctx->GetS32(2) - (int)ctx->GetS32(7));
            ctx->SetS32(3, (int)ctx->GetS32(2) + -1);
            uint __laneG = (uint)(ctx->GetS64(3) >= 0L ? 1 : 0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            if (__laneG != 0) goto L_02e60;
            // F12 gets all-zero bits. `sub_003DB1D8` receives the object pointer in both register
            // 4 and register 5.
            ctx->SetFpuBits(12, (uint)(ctx->GetU32(0)));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x00442DA4UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003DB1D8(ctx, ram);
            ctx->SetS32(1, (int)(-1054867456));
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
            // After the call, one constant is written to both floats at offsets 52 and 48.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 52u, (ctx->GetFpuBits(0)));
            int __guard_L_0052c = 1;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48u, (ctx->GetFpuBits(0)));
            if (__guard_L_0052c != 0) goto L_00442e04;
        L_00442dbc:
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(1, (int)(1068695552));
            ctx->SetU64(1, ctx->GetU64(1) | 0x3333UL);
            ctx->SetFpuBits(12, (uint)(ctx->GetU32(1)));
            ctx->SetU64(31, 0x00442DD4UL);
            ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
            sub_003DB1D8(ctx, ram);
            int __guard_L_005b0 = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            if (__guard_L_005b0 != 0) goto L_02e60;
        L_00442ddc:
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 2u));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(1, (int)(939524096));
            ctx->SetU64(1, ctx->GetU64(1) | 0x100UL);
            ctx->SetFpuBits(0, (uint)(ctx->GetU32(1)));
            ctx->SetFpuBits(12, (uint)(ctx->GetU32(2)));
            ctx->F[12] = (float)Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
            // The return address equals the label just below, and execution falls through to it
            // after the call.
            ctx->SetU64(31, 0x00442E04UL);
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
            sub_003DBC28(ctx, ram);
        L_00442e04:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
        L_02e60:
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
            ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 248u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 240u));
            // Releasing the frame must come after every restore, because those restores read their
            // values from inside the frame.
            ctx->SetS32(29, (int)ctx->GetS32(29) + 272);
            // Control goes back through `OnReturn` using the return address restored from
            // stack+176.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        }
}
