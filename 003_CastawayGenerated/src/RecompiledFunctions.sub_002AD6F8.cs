/*
 * Runs one routine of the emulated program against the register file in ctx and the memory block
 * ram. It saves registers in a 64-byte stack frame, gets a buffer from sub_00344028 and zeroes its
 * first byte. It then runs a chain of sub_0047C808 tests against the second argument until one
 * returns zero. The matching branch calls sub_003D6990 or sub_0047C954 with the buffer in register
 * 4, passing a float, a 0/1 flag, a byte or an address chosen by that branch. On every path after
 * the entry check, sub_0047CA6C then gets the buffer, which is returned in register 2 once the
 * saved registers are restored.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static unsafe void sub_002AD6F8(CpuContext* ctx, byte* ram)
    {
        // 2807544 is 0x2AD6F8, the number in the method name; when the dispatcher reports the
        // entry as handled, the method returns before touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(2807544u, ctx, ram)) return;
        // Register 29 serves as the stack pointer: 64 bytes are reserved, holding register 31 at
        // offset 0 and the 128-bit contents of registers 18, 17 and 16 at 16, 32 and 48, which the
        // epilogue reads back.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        // Adding register 0, read as zero throughout, is a plain copy: register 18 keeps the first
        // argument and register 16 the second for the rest of the method.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(4, 32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 2807580ul);
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        sub_00344028(ctx, ram);
        // The result of sub_00344028 stays in register 17 as the buffer every later call receives
        // in register 4 and that is finally returned.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // Base for every NameMatches offset; the first test uses 5046272 - 13640 = 5032632.
        ctx->SetS32(4, 5046272);
        // Zeroes the buffer's first byte before any test, so it is set even when no branch
        // matches.
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 00, (byte)(uint)ctx->GetU32(0));
        // Tests run in this order and stop at the first zero result, so a later entry is never
        // tried once an earlier one matches.
        if (NameMatches(ctx, ram, -13640, 2807604ul))
        {
            ctx->SetS32(2, 1);
            ctx->SetS32(5, 5046272);
            // Stores word 1 at offset 136 of the first argument, then calls sub_0047C954 with the
            // buffer and 5046272 - 27072 = 5019200.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 136, ctx->GetU32(2));
            ctx->SetS32(5, ctx->GetS32(5) + -27072);
            ctx->SetU64(31, 2807636ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C954(ctx, ram);
        }
        else if (NameMatches(ctx, ram, -13368, 2807656ul))
        {
            // Bits 1036779520 | 52429 = 1036831949; the same pattern is used by three other
            // branches and by WriteScaledByte.
            WriteFixed(ctx, ram, 1036779520, 52429ul);
        }
        else if (NameMatches(ctx, ram, -13344, 2807696ul))
        {
            WriteScaledByte(ctx, ram, 45);
        }
        else if (NameMatches(ctx, ram, -13224, 2807756ul))
        {
            // Unlike WriteFlag, passes the signed byte at offset 46 of the record unnormalised in
            // register 6.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20264));
            ctx->SetS32(5, ctx->GetS32(5) + -27088);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 2807792ul);
            ctx->SetS32(6, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 46));
            sub_003D6990(ctx, ram);
        }
        else if (NameMatches(ctx, ram, -13320, 2807812ul))
        {
            WriteFixed(ctx, ram, 1036779520, 52429ul);
        }
        else if (NameMatches(ctx, ram, -13304, 2807852ul))
        {
            WriteScaledByte(ctx, ram, 44);
        }
        else if (NameMatches(ctx, ram, -13272, 2807912ul))
        {
            WriteFlag(ctx, ram, 28);
        }
        else if (NameMatches(ctx, ram, -13248, 2807960ul))
        {
            WriteFlag(ctx, ram, 40);
        }
        else if (NameMatches(ctx, ram, -13624, 2808008ul))
        {
            WriteScaledByte(ctx, ram, 32);
        }
        else if (NameMatches(ctx, ram, -13608, 2808068ul))
        {
            WriteFixed(ctx, ram, 1036779520, 52429ul);
        }
        else if (NameMatches(ctx, ram, -13592, 2808108ul))
        {
            WriteScaledByte(ctx, ram, 33);
        }
        else if (NameMatches(ctx, ram, -13576, 2808192ul))
        {
            WriteFixed(ctx, ram, 1036779520, 52429ul);
        }
        else if (NameMatches(ctx, ram, -13560, 2808232ul))
        {
            // Register 16 now takes 5046272 - 12488 = 5033784 in place of the second argument,
            // which no longer matters after a match, and is copied into register 5 after
            // sub_002BF090.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(16, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20264));
            ctx->SetS32(16, ctx->GetS32(16) + -12488);
            // sub_002BF090 gets the first argument and the signed byte at offset 35 of the record
            // whose address is the word at 5308416 + 20264 = 5328680.
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2808268ul);
            ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 35));
            sub_002BF090(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            // Float register 0's bits after the call are copied into float register 12, the
            // register other branches fill before WriteFloat.
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            WriteFloat(ctx, ram);
        }
        else if (NameMatches(ctx, ram, -13544, 2808292ul))
        {
            // Bits 1017315328 | 55050 = 1017370378.
            WriteFixed(ctx, ram, 1017315328, 55050ul);
        }
        else if (NameMatches(ctx, ram, -13520, 2808312ul))
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(16, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20264));
            ctx->SetS32(16, ctx->GetS32(16) + -12488);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 2808348ul);
            ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 36));
            // Same steps as the earlier sub_002BF090 branch, with the byte at offset 36 and
            // sub_002BF168.
            sub_002BF168(ctx, ram);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetFpuBits(12, ctx->GetFpuBits(0));
            WriteFloat(ctx, ram);
        }
        else if (NameMatches(ctx, ram, -13504, 2808372ul))
        {
            WriteFixed(ctx, ram, 1017315328, 55050ul);
        }
        else if (NameMatches(ctx, ram, -13288, 2808428ul))
        {
            WriteFlag(ctx, ram, 8);
        }
        else if (NameMatches(ctx, ram, -13440, 2808476ul))
        {
            WriteFlag(ctx, ram, 28);
        }
        else if (NameMatches(ctx, ram, -13416, 2808524ul))
        {
            WriteFlag(ctx, ram, 40);
        }
        else if (NameMatches(ctx, ram, -13480, 2808572ul))
        {
            WriteFlag(ctx, ram, 0);
        }
        else if (NameMatches(ctx, ram, -13464, 2808620ul))
        {
            WriteFlag(ctx, ram, 4);
        }
        else if (NameMatches(ctx, ram, -13392, 2808680ul))
        {
            // Checks up to four words in order: offsets 148 and 620 of the first argument, then
            // offsets 140 and 136 of the record whose address is the word at 5328672; the first
            // nonzero word ends the search.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148));
            ctx->SetS32(5, 5046272);
            bool flagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
            if (!flagSet)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 620));
                flagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
            }
            if (!flagSet)
            {
                ctx->SetS32(2, 5308416);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20252));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140));
                flagSet = !(ctx->GetU64(3) == ctx->GetU64(0));
                if (!flagSet)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 136));
                    flagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
                }
            }
            // Any nonzero word selects 5046272 - 24984 = 5021288 as sub_0047C954's second
            // argument; all zero selects 5046272 - 23968 = 5022304.
            if (flagSet)
            {
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2808756ul);
                ctx->SetS32(5, ctx->GetS32(5) + -24984);
                sub_0047C954(ctx, ram);
            }
            else
            {
                ctx->SetS32(5, 5046272);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 2808776ul);
                ctx->SetS32(5, ctx->GetS32(5) + -23968);
                sub_0047C954(ctx, ram);
            }
        }
        ctx->SetU64(31, 2808784ul);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_0047CA6C(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        // Register 31 is restored before OnReturn reads it, so control goes to the caller and not
        // to the last return address set for a call.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));

        // Calls sub_0047C808 with register 4 = 5046272 + nameOffset and register 5 = the second
        // argument, matching when register 2 comes back zero. Register 4 is reset because the next
        // test adds its own offset, e.g. -13368 gives 5032904.
        static bool NameMatches(CpuContext* ctx, byte* ram, int nameOffset, ulong returnAddress)
        {
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, returnAddress);
            ctx->SetS32(4, ctx->GetS32(4) + nameOffset);
            sub_0047C808(ctx, ram);
            bool matches = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, 5046272);
            return matches;
        }

        // Callers must set register 5 and float register 12 first; every caller shares return
        // address 2808408.
        static void WriteFloat(CpuContext* ctx, byte* ram)
        {
            ctx->SetU64(31, 2808408ul);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003D6990(ctx, ram);
        }

        // upperBits has zero low 16 bits in every call, so the OR joins the halves; the result
        // goes into float register 12 as raw bits, unconverted, with register 5 = 5033784.
        static void WriteFixed(CpuContext* ctx, byte* ram, int upperBits, ulong lowerBits)
        {
            ctx->SetS32(1, upperBits);
            ctx->SetU64(1, ctx->GetU64(1) | lowerBits);
            ctx->SetFpuBits(12, ctx->GetU32(1));
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, ctx->GetS32(5) + -12488);
            WriteFloat(ctx, ram);
        }

        // Converts the signed byte at fieldOffset of the record to float and multiplies it by the
        // float whose bits are 1036831949; a byte 0xFE gives -2 times that factor.
        static void WriteScaledByte(CpuContext* ctx, byte* ram, uint fieldOffset)
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(1, 1036779520);
            ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20264));
            ctx->SetS32(5, 5046272);
            ctx->SetS32(5, ctx->GetS32(5) + -12488);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(2, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + fieldOffset));
            ctx->SetFpuBits(12, ctx->GetU32(2));
            ctx->F[12] = Ps2Float.CvtSW((int)ctx->GetFpuBits(12));
            ctx->SetU64(31, 2808172ul);
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
            sub_003D6990(ctx, ram);
        }

        static void WriteFlag(CpuContext* ctx, byte* ram, uint fieldOffset)
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(5, 5046272);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20264));
            ctx->SetS32(5, ctx->GetS32(5) + -27088);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + fieldOffset));
            ctx->SetU64(31, 2808660ul);
            // Unsigned 0 < value turns any nonzero word into 1 and zero into 0, so 5 and
            // 0xFFFFFFFF both pass 1, with register 5 = 5046272 - 27088 = 5019184.
            ctx->SetU64(6, ctx->GetU64(0) < ctx->GetU64(6) ? 1ul : 0ul);
            sub_003D6990(ctx, ram);
        }
    }
}
