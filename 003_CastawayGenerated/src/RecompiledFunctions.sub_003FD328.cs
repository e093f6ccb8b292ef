/*
 * Walks a table of 80-byte entries reached from the object in register 4 and rewrites each entry's
 * value pairs in place as x*F4+F6 and y*F5+F7. Those four floats come from the pairs at registers
 * 5 and 6, or from registers 8 and 9 when the word at +12 equals register 7. The flags word at +16
 * picks the format: with bit 4 set the pairs are signed halfwords scaled through float, otherwise
 * they are raw floats, and bit 6 adds a second pair per record. After the loops, a pointer chain
 * from +32 may lead to a call to sub_003FCDD8. All state moves through ctx registers and ram, with
 * a 32-byte stack frame holding register 16 and ra.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_003FD328(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it took over this entry, nothing else runs; the frame is not
        // yet pushed, so returning here leaves sp untouched.
        if (RuntimeDispatcher.CheckEntry(0x003FD328u, ctx, ram)) return;
        // Pushes a 32-byte frame with register 16's 128-bit value at sp+16 and ra at sp+0; every
        // exit path below reloads both before adding 32 back.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        // The word at +12 is compared with register 7. The F4..F7 loads are interleaved with that
        // check, and on a match all four are reloaded from the pairs at registers 8 and 9 instead.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
        bool branch2 = ctx->GetU64(2) != ctx->GetU64(7);
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
        if (!branch2)
        {
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4u));
        ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4u));
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0u));
        ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0u));
        }

        // F0 gets a fixed float bit pattern. If F4 and F5 both equal it and F6 and F7 both equal
        // register 0's bits, the function returns early without touching any data.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[4], ctx->F[0]);
        if (!ctx->Cop1Condition)
        {
        // Any mismatch loads the flags word at +16 into register 2 and falls through to the loops.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
        }
        else
        {
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[5], ctx->F[0]);
        if (!ctx->Cop1Condition)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
        }
        else
        {
        // F0 now takes register 0's bits; the code treats register 0 as zero throughout, using x +
        // r0 as a move.
        ctx->SetFpuBits(0, ctx->GetU32(0));
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[6], ctx->F[0]);
        if (!ctx->Cop1Condition)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
        }
        else
        {
        ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[7], ctx->F[0]);
        var branch3 = ctx->Cop1Condition;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        if (branch3)
        {
        // Early exit restores both saved registers and pops the frame, just like the normal exit.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
        }
        }
        }

        // Bit 6 of the flags (register 9) picks 4 instead of 2 for register 14, which later sets
        // the record stride. Bit 4 (register 2) chooses the halfword path when set and the float
        // path when clear. For example, flags 0x50 give r9=1, r2=1 and r14=4.
        ctx->SetS32(14, 2);
        ctx->SetS32(3, 4);
        ctx->SetS32(9, ctx->GetS32(2) >> 6);
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        ctx->SetU64(9, ctx->GetU64(9) & 1ul);
        ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        bool branch4 = ctx->GetU64(2) == ctx->GetU64(0);
        if ((ctx->GetU64(9) != 0ul))
            ctx->SetU64(14, ctx->GetU64(3));
        if (!branch4)
        {
        // Register 13 keeps the address +20 so the outer loop can reread the entry count at +24 on
        // every pass; a count of zero or less skips the whole table.
        ctx->SetS32(2, ctx->GetS32(4) + 20);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        bool branch5 = ctx->GetS64(3) <= 0L;
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch5)
        {
        ctx->SetU64(13, ctx->GetU64(2) + ctx->GetU64(0));
        // Entries are 80 bytes apart: register 3 = index*80, mirrored into LO and HI as a multiply
        // would leave them. Index 3 gives offset 240 from the base at +20.
        ctx->SetS32(24, 80);
        ctx->SetS32(15, 80);
        var hi0 = (long)ctx->GetS32(5) * (long)ctx->GetS32(24);
        ctx->LO = unchecked((ulong)(int)hi0);
        ctx->HI = unchecked((ulong)(int)((ulong)hi0 >> 32));
        ctx->SetS32(3, (int)hi0);
        bool branch23;
        do
        {
        // The entry address is rebuilt from the base word on every pass, then its data pointer at
        // +4 is read; a null pointer or a zero count at +44 skips the entry. Register 12 saves
        // index+1 because register 5 is reused below as the data cursor.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        bool branch6 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(12, ctx->GetS32(5) + 1);
        if (branch6)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
        bool branch7 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (branch7)
        {
        // Register 8 keeps this entry's offset because register 5 is about to become the data
        // pointer. F3 and F2 hold fixed bit patterns that scale each halfword into float and back.
        var hi1 = (long)ctx->GetS32(5) * (long)ctx->GetS32(15);
        ctx->LO = unchecked((ulong)(int)hi1);
        ctx->HI = unchecked((ulong)(int)((ulong)hi1 >> 32));
        ctx->SetS32(8, (int)hi1);
        ctx->SetS32(1, 964689920);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetS32(1, 1166016512);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        // Stride in bytes is register 14 doubled: 4 for one halfword pair, 8 when bit 6 adds a
        // second pair.
        ctx->SetS32(7, ((int)ctx->GetU32(14)) << 1);
        bool branch22;
        do
        {
        // When register 11 is nonzero the first pair gets scale and offset; when it is zero, only
        // the F4/F5 scale. The halfwords are sign-extended, converted, multiplied by F3 before
        // scaling and by F2 after.
        bool branch8 = ctx->GetU64(11) != ctx->GetU64(0);
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 0u));
        if (branch8)
        {
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, ctx->GetU32(3));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
        }
        else
        {
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2u));
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, ctx->GetU32(3));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
        }
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        // Results go back to int through CvtWS and are stored as their low 16 bits, so values
        // outside the halfword range wrap.
        ctx->SetFpuBits(8, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
        ctx->SetS32(2, (int)ctx->GetFpuBits(8));
        ctx->SetFpuBits(0, unchecked((uint)Ps2Float.CvtWS(ctx->F[1])));
        ctx->SetS32(3, (int)ctx->GetFpuBits(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 0u, (ushort)ctx->GetU32(2));
        // With bit 6 set, the second pair at +4/+6 is transformed the same way but always with the
        // offset, regardless of register 11.
        bool branch10 = ctx->GetU64(9) == ctx->GetU64(0);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 2u, (ushort)ctx->GetU32(3));
        if (!branch10)
        {
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 6u));
        ctx->SetFpuBits(0, ctx->GetU32(2));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, ctx->GetU32(3));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[2]);
        ctx->SetFpuBits(8, unchecked((uint)Ps2Float.CvtWS(ctx->F[0])));
        ctx->SetS32(2, (int)ctx->GetFpuBits(8));
        ctx->SetFpuBits(0, unchecked((uint)Ps2Float.CvtWS(ctx->F[1])));
        ctx->SetS32(3, (int)ctx->GetFpuBits(0));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 4u, (ushort)ctx->GetU32(2));
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(5) + 6u, (ushort)ctx->GetU32(3));
        }
        // The per-entry count at +44 is reread through the table base on every step, and register
        // 6 is compared unsigned against it; the cursor then advances by the stride.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
        ctx->SetS32(6, ctx->GetS32(6) + 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(8));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
        ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(2) ? 1ul : 0ul);
        branch22 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(7));
        } while ((branch22));
        }
        }
        // The outer loop continues while index+1 (restored from register 12 into register 5) is
        // signed-less than the count at +24, and precomputes the next entry's offset.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 4u));
        ctx->SetU64(5, ctx->GetU64(12) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1ul : 0ul);
        branch23 = ctx->GetU64(2) != ctx->GetU64(0);
        var hi2 = (long)ctx->GetS32(5) * (long)ctx->GetS32(24);
        ctx->LO = unchecked((ulong)(int)hi2);
        ctx->HI = unchecked((ulong)(int)((ulong)hi2 >> 32));
        ctx->SetS32(3, (int)hi2);
        } while ((branch23));
        }
        }
        else
        {
        // The float path mirrors the halfword path over the same 80-byte entries, but it reads and
        // writes 32-bit floats directly with no F2/F3 conversion.
        ctx->SetS32(2, ctx->GetS32(4) + 20);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        bool branch12 = ctx->GetS64(3) <= 0L;
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!branch12)
        {
        ctx->SetU64(13, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(24, 80);
        ctx->SetS32(15, 80);
        var hi3 = (long)ctx->GetS32(5) * (long)ctx->GetS32(24);
        ctx->LO = unchecked((ulong)(int)hi3);
        ctx->HI = unchecked((ulong)(int)((ulong)hi3 >> 32));
        ctx->SetS32(3, (int)hi3);
        bool branch21;
        do
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
        bool branch13 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetS32(12, ctx->GetS32(5) + 1);
        if (branch13)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
        bool branch14 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        if (branch14)
        {
        var hi4 = (long)ctx->GetS32(5) * (long)ctx->GetS32(15);
        ctx->LO = unchecked((ulong)(int)hi4);
        ctx->HI = unchecked((ulong)(int)((ulong)hi4 >> 32));
        ctx->SetS32(8, (int)hi4);
        // Stride is register 14 times four: 8 bytes for one float pair, 16 with bit 6.
        ctx->SetS32(7, ((int)ctx->GetU32(14)) << 2);
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        bool branch20;
        do
        {
        // Register 11 again decides whether the first pair gets the F6/F7 offset or only the F4/F5
        // scale.
        bool branch15 = ctx->GetU64(11) != ctx->GetU64(0);
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
        if (branch15)
        {
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
        }
        else
        {
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[4]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[5]);
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0u, (uint)ctx->GetFpuBits(0));
        bool branch17 = ctx->GetU64(9) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4u, (uint)ctx->GetFpuBits(1));
        if (!branch17)
        {
        // The second pair at +8/+12 always gets scale and offset.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
        ctx->F[0] = Ps2Float.Mul(ctx->F[4], ctx->F[0]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[5], ctx->F[1]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[6]);
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[7]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8u, (uint)ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12u, (uint)ctx->GetFpuBits(1));
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
        ctx->SetS32(6, ctx->GetS32(6) + 1);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(8));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
        ctx->SetU64(2, ctx->GetU64(6) < ctx->GetU64(2) ? 1ul : 0ul);
        branch20 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(7));
        } while ((branch20));
        }
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(13) + 4u));
        ctx->SetU64(5, ctx->GetU64(12) + ctx->GetU64(0));
        ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(2) ? 1ul : 0ul);
        branch21 = ctx->GetU64(2) != ctx->GetU64(0);
        var hi5 = (long)ctx->GetS32(5) * (long)ctx->GetS32(24);
        ctx->LO = unchecked((ulong)(int)hi5);
        ctx->HI = unchecked((ulong)(int)((ulong)hi5 >> 32));
        ctx->SetS32(3, (int)hi5);
        } while ((branch21));
        }
        }
        // The word at +32 is followed as a pointer. If it and the word at +16 of its target are
        // nonzero, and the word at +56 of that second target is zero, sub_003FCDD8 is called;
        // every other case just restores and returns.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 32u));
        bool branch24 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        if (!branch24)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
        bool branch18 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        if (!branch18)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
        bool branch19 = ctx->GetU64(2) != ctx->GetU64(0);
        // Register 6 is set before the +56 test, so it holds 5242880 either way; the call path
        // lowers it by 512, to 5242368.
        ctx->SetS32(6, 5242880);
        if (!branch19)
        {
        // Call arguments: F12 and F13 both get register 0's bits, register 5 takes register 10,
        // register 7 is zeroed, and ra is set to a fixed address as a jump-and-link would leave
        // it.
        ctx->SetFpuBits(12, ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(10) + ctx->GetU64(0));
        ctx->SetS32(6, ctx->GetS32(6) + -512);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003FD66C);
        ctx->SetFpuBits(13, ctx->GetFpuBits(12));
        sub_003FCDD8(ctx, ram);
        // Register 16 and ra are reloaded from the frame after the call, so the values this
        // function restores and returns to come from its own frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        }
        }
        }
        else
        {
        // When +32 is null only ra needs reloading, since register 16 was already reloaded above.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        }
        // Pops the frame and hands ra to the dispatcher instead of jumping directly.
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
