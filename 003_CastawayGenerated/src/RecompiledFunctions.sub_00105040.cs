/*
 * Runs one routine over a CpuContext register file and RAM: it takes a float argument in F12 and a
 * pointer in register 4, and keeps them in F20 and register 16 for the whole body. If
 * sub_0035D6E8's float result is below a constant, it only restores the frame and returns.
 * Otherwise it reads an 8-byte integer pair chosen by an index field of the object, subtracts the
 * object's floats at +168 and +172, and compares the squared distance with a threshold. Near
 * points, and points rejected after sub_0035D600, end in one call to sub_003F2340. The remaining
 * path derives a ratio in F21, tests a bit of a 208-byte record and makes four calls through the
 * object's table of offset/address pairs before a last sub_003F2340 call. Registers 16, 17, 31,
 * F20 and F21 live in an 80-byte frame from the entry check to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00105040(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for address 0x105040 the body is skipped before any frame
        // is built, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x105040U, ctx, ram)) return;
        // Register 29 serves as the stack pointer: the frame holds F20 at +64, F21 at +72, the
        // 128-bit registers 16 and 17 at +48 and +32 and register 31 at +16, and the epilogue
        // reloads them from these same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + (int)-80);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetFpuBits(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        // F20 keeps the incoming F12 argument, because F12 is overwritten before later calls.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        // Register 16 becomes the object pointer from register 4 (register 0 reads as zero); the
        // field offsets below are relative to it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetU64(31));
        // Register 31 is set to a fixed return address before each call; only the copy saved at
        // +16 reaches OnReturn.
        ctx->SetU64(31, 0x105064UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72U, ctx->GetFpuBits(21));
        sub_0035D6E8(ctx, ram);
        // Builds a float bit pattern in two steps, upper half first, then the low 16 bits ORed in,
        // and moves it into F1; the other float constants here are loaded the same way.
        ctx->SetS32(1, unchecked(1028390912));
        ctx->SetU64(1, ctx->GetU64(1) | 52429UL);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // If the call's F0 result is strictly below that constant, the routine only restores
        // register 16 and leaves.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition)
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        }
        else
        {
            // The stack words at +0 and +4 receive the X and Y differences and are read back after
            // the call to sub_0035D600 instead of being kept in FPU registers.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetU32(0));
            ctx->SetS32(1, unchecked(1082130432));
            ctx->SetFpuBits(4, ctx->GetU32(1));
            // Register 4 gets the pointer at +152, whose first word is the base of an array of
            // 8-byte integer pairs; the index comes from +160.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 152U));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 160U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            // Scales the index to a byte offset: index 5 becomes 40, the start of the sixth pair.
            ctx->SetS32(3, (int)((uint)ctx->GetS32(3) << 3));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168U));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172U));
            // The pair's first word is an integer; it is converted to float, reduced by the float
            // at +168, stored on the stack and squared.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->F[1] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(1)));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
            // The array base is reloaded, and the pair's second word (+4) is converted and reduced
            // by the float at +172 in the same way.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U));
            ctx->F[0] = Ps2Float.CvtSW(unchecked((int)ctx->GetFpuBits(0)));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
            ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
            // F1 holds dx*dx + dy*dy, so dx 3 and dy 4 give 25; the near branch runs only when
            // this is strictly below F4.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[4]);
            bool cpsTaken = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4U, ctx->GetFpuBits(0));
            // Near case: a constant is stored at +1728, then sub_003F2340 gets register 4 = (word
            // at +148) + 924, register 5 = 65536 and a constant in F12.
            if (!cpsTaken)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148U));
                ctx->SetS32(5, (int)65536);
                ctx->SetS32(1, unchecked(1142751232));
                ctx->SetU64(1, ctx->GetU64(1) | 5219UL);
                ctx->SetFpuBits(0, ctx->GetU32(1));
                ctx->SetS32(1, unchecked(953221120));
                ctx->SetU64(1, ctx->GetU64(1) | 46871UL);
                ctx->SetFpuBits(12, ctx->GetU32(1));
                ctx->SetS32(4, ctx->GetS32(4) + (int)924);
                ctx->SetU64(31, 0x10511CUL);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1728U, ctx->GetFpuBits(0));
                sub_003F2340(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            }
            else
            {
                ctx->SetU64(31, 0x10512CUL);
                // Far case: sub_0035D600 receives twice the original F12 argument.
                ctx->F[12] = Ps2Float.Add(ctx->F[20], ctx->F[20]);
                sub_0035D600(ctx, ram);
                ctx->SetS32(1, unchecked(1065353216));
                ctx->SetFpuBits(1, ctx->GetU32(1));
                ctx->SetS32(1, unchecked(1008926720));
                ctx->SetU64(1, ctx->GetU64(1) | 55050UL);
                ctx->SetFpuBits(2, ctx->GetU32(1));
                // F3 is a constant minus that call's result; the detailed path runs only when F3
                // exceeds the F2 constant, and F3 is reused under the square root.
                ctx->F[3] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[2], ctx->F[3]);
                bool cpsTaken1 = ctx->Cop1Condition;
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                // Otherwise sub_003F2340 gets the near case's register 4 and 5 setup, and the
                // constant reaches +1728 only after the call returns.
                if (!cpsTaken1)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148U));
                    ctx->SetS32(5, (int)65536);
                    ctx->SetS32(1, unchecked(953221120));
                    ctx->SetU64(1, ctx->GetU64(1) | 46871UL);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetU64(31, 0x105170UL);
                    ctx->SetS32(4, ctx->GetS32(4) + (int)924);
                    sub_003F2340(ctx, ram);
                    ctx->SetS32(1, unchecked(1086914560));
                    ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1728U, ctx->GetFpuBits(0));
                }
                else
                {
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U));
                    ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[0]);
                    ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
                    ctx->F[1] = Ps2Float.Sqrt(ctx->F[1]);
                    ctx->F[0] = Ps2Float.Add(ctx->F[3], ctx->F[3]);
                    ctx->F[0] = Ps2Float.Sqrt(ctx->F[0]);
                    // F21 = sqrt(dx*dx + dy*dy) / sqrt(2*F3); a distance of 5 with F3 = 2 gives
                    // 5/2 = 2.5.
                    ctx->F[21] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
                    // F0 reads register 0, giving 0.0, so register 17 ends as 1 when F20 is
                    // greater than zero and as 0 for zero or negative values.
                    ctx->SetFpuBits(0, ctx->GetU32(0));
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                    bool cpsTaken2 = ctx->Cop1Condition;
                    ctx->SetS32(17, 1);
                    if (!cpsTaken2)
                    {
                        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148U));
                    ctx->SetS32(5, (int)65536);
                    // Register 6 passes that 0/1 flag to sub_003F51E0 together with the usual
                    // register 4 and 5 arguments.
                    ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x1051ECUL);
                    ctx->SetS32(4, ctx->GetS32(4) + (int)924);
                    sub_003F51E0(ctx, ram);
                    // Register 4 is rebuilt from +148, and the word at offset 8 of that sub-object
                    // is read as a record index.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148U));
                    ctx->SetS32(3, (int)-1);
                    ctx->SetS32(4, ctx->GetS32(2) + (int)924);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8U));
                    // The index is sign-extended, so a stored 0xFFFFFFFF equals the -1 in register
                    // 3; in that case the flag word is taken as zero.
                    bool cpsTaken3 = ctx->GetU64(5) == ctx->GetU64(3);
                    ctx->SetS32(2, 208);
                    if (!cpsTaken3)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76U));
                        // Records are 208 bytes from the base at offset 76, so index 3 selects
                        // base + 624, whose word at +56 becomes the flag word; LO and HI get the
                        // product's low and high 32 bits.
                        long mult1 = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
                        ctx->LO = (ulong)(int)mult1;
                        ctx->HI = (ulong)(int)(mult1 >> 32);
                        ctx->SetS32(2, (int)mult1);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56U));
                    }
                    else
                    {
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    // Keeps only bit 29 (536870912) of the flag word.
                    ctx->SetS32(2, (int)536870912);
                    ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                    bool maskClear = ctx->GetU64(2) == ctx->GetU64(0);
                    bool flagClear = ctx->GetU64(17) == ctx->GetU64(0);
                    // F12 for sub_003F5390 is zero when the bit and the positive-argument flag are
                    // both clear or both set, and a constant when exactly one is set; register 4 =
                    // (word at +148) + 924 and register 5 = 65536 in each case.
                    if (maskClear && flagClear)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148U));
                        ctx->SetS32(5, (int)65536);
                        ctx->SetFpuBits(12, ctx->GetU32(0));
                        ctx->SetU64(31, 0x105278UL);
                        ctx->SetS32(4, ctx->GetS32(4) + (int)924);
                        sub_003F5390(ctx, ram);
                    }
                    else
                    {
                        if (!maskClear)
                        {
                            ctx->SetS32(5, (int)65536);
                        }
                        if (!maskClear && !flagClear)
                        {
                            ctx->SetFpuBits(12, ctx->GetU32(0));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148U));
                        }
                        else
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148U));
                            ctx->SetS32(5, (int)65536);
                            ctx->SetS32(1, unchecked(1056964608));
                            ctx->SetFpuBits(12, ctx->GetU32(1));
                        }
                        ctx->SetU64(31, 0x105260UL);
                        ctx->SetS32(4, ctx->GetS32(4) + (int)924);
                        sub_003F5390(ctx, ram);
                    }
                    // The word at +0 points to a table of pairs: a signed 16-bit offset added to
                    // register 16 forms register 4, and a 32-bit address is run by CallIndirect.
                    // This call uses the pair at 432/436 and passes the word at +436 in register
                    // 5.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436U));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 432U));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 436U));
                    uint call0 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x105290UL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(call0, ctx, ram);
                    // The indirect call's float result is taken from F0.
                    ctx->SetFpuBits(1, ctx->GetFpuBits(0));
                    ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 448U));
                    // F20 becomes the larger of that result and the float at +448, divided by F21:
                    // a result of 3, a field of 5 and F21 = 2.5 give 2.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                    bool cpsTaken4 = !ctx->Cop1Condition;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    if (!cpsTaken4)
                    {
                        ctx->F[20] = Ps2Float.Div(ctx->F[0], ctx->F[21]);
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 424U));
                    }
                    else
                    {
                        ctx->F[20] = Ps2Float.Div(ctx->F[1], ctx->F[21]);
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 424U));
                    }
                    // Calls the pair at 424/428, and F20 is then scaled by its float result.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 428U));
                    uint call1 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x1052D8UL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(call1, ctx, ram);
                    ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                    ctx->SetS32(1, unchecked(1078525952));
                    ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetS32(1, unchecked(1086914560));
                    ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    // Piecewise: above the F0 constant, F20 is scaled by another constant; below
                    // F1, the constant loaded just after is kept; in between, the value is 2*F20 +
                    // F1.
                    ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[20]);
                    if (ctx->Cop1Condition)
                    {
                        ctx->SetS32(1, unchecked(1120403456));
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                    }
                    else
                    {
                        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[1]);
                        ctx->SetS32(1, unchecked(1081802752));
                        ctx->SetU64(1, ctx->GetU64(1) | 21458UL);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        if (!ctx->Cop1Condition)
                        {
                            ctx->F[0] = Ps2Float.Add(ctx->F[20], ctx->F[20]);
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                        }
                    }
                    // The chosen value goes to +1728 and is read back below as a divisor.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1728U, ctx->GetFpuBits(0));
                    // Repeats the 432/436 call, then divides its result by the value at +1728 into
                    // F20 before calling the pair at 440/444.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 436U));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 432U));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 436U));
                    uint call2 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x105354UL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(call2, ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                    ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1728U));
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 440U));
                    ctx->F[20] = Ps2Float.Div(ctx->F[0], ctx->F[1]);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 444U));
                    uint call3 = ctx->GetU32(2);
                    ctx->SetU64(31, 0x105378UL);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(call3, ctx, ram);
                    // F12 becomes (the 440/444 result times a constant) divided by (F20 times
                    // another constant), passed to sub_003F2340 with the usual register 4 and 5.
                    ctx->SetS32(1, unchecked(1098907648));
                    ctx->SetFpuBits(1, ctx->GetU32(1));
                    ctx->SetS32(5, (int)65536);
                    ctx->SetS32(1, unchecked(1086914560));
                    ctx->SetU64(1, ctx->GetU64(1) | 4059UL);
                    ctx->SetFpuBits(2, ctx->GetU32(1));
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 148U));
                    ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[2]);
                    ctx->F[12] = Ps2Float.Div(ctx->F[0], ctx->F[20]);
                    ctx->SetU64(31, 0x1053B0UL);
                    ctx->SetS32(4, ctx->GetS32(4) + (int)924);
                    sub_003F2340(ctx, ram);
                }
                // Both far-case paths reload register 16 from +48 here, before the shared
                // epilogue.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
            }
        }
        // Restores register 17, the return address, F21 and F20, pops the 80 bytes and passes the
        // saved return address to RuntimeDispatcher.OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72U));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64U));
        ctx->SetS32(29, ctx->GetS32(29) + (int)80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
