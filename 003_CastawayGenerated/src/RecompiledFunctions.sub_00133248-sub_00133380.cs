/*
 * Two routines work on a shared register context and emulated RAM. Each one starts with a
 * RuntimeDispatcher.CheckEntry test, lowers register 29 to make a stack frame and saves the
 * registers it changes. Each one undoes that before passing the restored register 31 to
 * RuntimeDispatcher.OnReturn. sub_00133248 walks a 15-entry pointer table into a 15-word array on
 * its stack, makes sure an object is stored at offset 4 of its first argument, and passes the
 * array on through an indirect call and three further calls. sub_00133380 runs a similar object
 * check, then calls sub_0013F458 on four 32-byte records.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 is a base whose word at +4 holds an object pointer, and register 5 is the address
    /// of a 15-word table; when register 5 is zero only the frame save and restore run.
    /// </summary>
    public static void sub_00133248(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns before building a frame, so it leaves
        // the stack and registers untouched.
        if (RuntimeDispatcher.CheckEntry(0x0013_3248u, ctx, ram)) return;
        // The 192-byte frame holds the 15-word array at offsets 0 to 59, a buffer from 64,
        // register 31 at 80 and registers 16 to 21 from 96 up; the +192 before OnReturn must match
        // this.
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29))+(-192)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+128, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+112, ctx->GetVec(20));
        // Registers 19 and 20 keep the table address and the base for the whole method, because
        // every call overwrites registers 4 and 5.
        ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(5))+(ulong)(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+176, ctx->GetVec(16));
        ctx->SetU64(20, (ulong)((ulong)(ctx->GetU64(4))+(ulong)(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+160, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+144, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+96, ctx->GetVec(21));
        // The zero test comes before register 31 is saved, but the save runs on both paths, so the
        // restore always reads a stored value.
        bool branch_taken = (ulong)(ctx->GetU64(19))==(ulong)(ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+80, ctx->GetU64(31));
        if (!branch_taken)
        {
        // Register 18 is the counter starting at 0, register 21 points at the frame buffer at 64,
        // and register 2 is the counter times four, the byte offset of the current entry.
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(0))+(ulong)(ctx->GetU64(0))));
        ctx->SetS32(21, (int)((int)(ctx->GetS32(29))+64));
        ctx->SetS32(2, (int)((int)((uint)(ctx->GetU32(18)))<<2));
        do
        {
        // The entry word is used as a pointer; register 17 keeps the byte offset so that the same
        // index picks the stack slot at frame base plus offset.
        ctx->SetS32(16, (int)((int)(ctx->GetS32(2))+(int)(ctx->GetS32(19))));
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        bool branch_taken_1 = (ulong)(ctx->GetU64(4))==(ulong)(ctx->GetU64(0));
        ctx->SetU64(17, (ulong)((ulong)(ctx->GetU64(2))+(ulong)(ctx->GetU64(0))));
        bool slot_filled = false;
        if (!branch_taken_1)
        {
        // Both sub_001249A0 calls get the address of field +4 of the entry's object, first with 9
        // and then with 2 in register 5.
        ctx->SetS32(4, (int)((int)(ctx->GetS32(4))+4));
        ctx->SetU64(31, 1258140UL);
        ctx->SetS32(5, (int)9);
        sub_001249A0(ctx, ram);
        bool branch_taken_2 = (ulong)(ctx->GetU64(2))==(ulong)(ctx->GetU64(0));
        ctx->SetS32(5, (int)2);
        if (!branch_taken_2)
        {
        // The entry is loaded again because register 4 was replaced by the field address.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetU64(31, 1258160UL);
        ctx->SetS32(4, (int)((int)(ctx->GetS32(4))+4));
        sub_001249A0(ctx, ram);
        // The slot is filled only when the call with 9 returned nonzero and the call with 2
        // returned zero.
        bool branch_taken_3 = (ulong)(ctx->GetU64(2))!=(ulong)(ctx->GetU64(0));
        ctx->SetS32(2, (int)((int)(ctx->GetS32(29))+(int)(ctx->GetS32(17))));
        if (!branch_taken_3)
        {
        // The slot gets the word at +8 of the object, and 2 is ORed into the word at +4, which
        // keeps that word's other bits.
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
        ctx->SetS32(5, (int)((int)(ctx->GetS32(29))+(int)(ctx->GetS32(17))));
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+8)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(5)), ctx->GetU32(3));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)+4)));
        ctx->SetU64(2, (ulong)((ulong)(ctx->GetU64(2))|(ulong)(2UL)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4)+4, ctx->GetU32(2));
        slot_filled = true;
        }
        }
        }
        // A zero entry or a failed test stores zero, so all 15 slots are written on each run.
        if (!slot_filled)
        {
        ctx->SetS32(2, (int)((int)(ctx->GetS32(29))+(int)(ctx->GetS32(17))));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2)), ctx->GetU32(0));
        }

        // The counter is masked to 8 bits and compared unsigned with 15: index 14 becomes 15, the
        // test fails and the loop stops, so indices 0 to 14 are visited.
        ctx->SetS32(2, (int)((int)(ctx->GetS32(18))+1));
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(2))&(ulong)(255UL)));
        ctx->SetU64(3, (ulong)((ulong)((ctx->GetU64(18)<15UL?1:0))));
        bool branch_taken_0 = (ulong)(ctx->GetU64(3))!=(ulong)(ctx->GetU64(0));
        ctx->SetS32(2, (int)((int)((uint)(ctx->GetU32(18)))<<2));
        if (branch_taken_0) continue;

        break;
        } while (true);
        // If the word at +4 of the base is zero, sub_003C03B0 is called with 820, its result goes
        // to sub_0012A6B8 with 0, and what that returns is stored back for later runs to reuse.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)+4)));
        branch_taken = (ulong)(ctx->GetU64(2))==(ulong)(ctx->GetU64(0));
        if (!branch_taken)
        {
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)+4)));
        }
        else
        {
        ctx->SetU64(31, 1258248UL);
        ctx->SetS32(4, (int)820);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(2))+(ulong)(ctx->GetU64(0))));
        ctx->SetU64(31, 1258260UL);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0))+(ulong)(ctx->GetU64(0))));
        sub_0012A6B8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20)+4, ctx->GetU32(2));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)+4)));
        }
        // The object at +816 supplies a signed 16-bit adjustment at +16 and a call target at +20.
        // The target is called with the pointer plus the adjustment, so an adjustment of -8 passes
        // the pointer minus 8.
        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)+816)));
        ctx->SetS32(4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(3)+16)));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)+20)));
        uint call_addr_0 = ctx->GetU32(2);
        ctx->SetU64(31, 1258288UL);
        ctx->SetS32(4, (int)((int)(ctx->GetS32(5))+(int)(ctx->GetS32(4))));
        RuntimeDispatcher.CallIndirect(call_addr_0, ctx, ram);
        // The result of the indirect call becomes the third argument, after the frame buffer at 64
        // and the 15-word array at the frame base.
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(29))+(ulong)(ctx->GetU64(0))));
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(2))+(ulong)(ctx->GetU64(0))));
        ctx->SetU64(31, 1258304UL);
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(21))+(ulong)(ctx->GetU64(0))));
        sub_00146BD8(ctx, ram);
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)+4)));
        ctx->SetU64(31, 1258316UL);
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(21))+(ulong)(ctx->GetU64(0))));
        sub_00146C88(ctx, ram);
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(21))+(ulong)(ctx->GetU64(0))));
        ctx->SetU64(31, 1258328UL);
        ctx->SetS32(5, (int)2);
        sub_00146C60(ctx, ram);

        }
        // Each register is read back from the offset it was saved at, then the 192 bytes are
        // released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+176));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+160));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+144));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+128));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+112));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+96));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+80));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29))+192));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    /// <summary>
    /// Register 4 is a base whose word at +4 holds an object pointer, and register 5 addresses four
    /// 32-byte records; if either is zero only the frame work runs.
    /// </summary>
    public static void sub_00133380(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0013_3380u, ctx, ram)) return;
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29))+(-80)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+32, ctx->GetVec(18));
        // Register 16 holds the base until the sub_0012CC00 result replaces it, and it later
        // serves as the loop counter.
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(4))+(ulong)(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+48, ctx->GetVec(17));
        ctx->SetU64(18, (ulong)((ulong)(ctx->GetU64(5))+(ulong)(ctx->GetU64(0))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+16, ctx->GetVec(19));
        bool branch_taken = (ulong)(ctx->GetU64(18))==(ulong)(ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!branch_taken)
        {
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+4)));
        bool branch_taken_0 = (ulong)(ctx->GetU64(4))==(ulong)(ctx->GetU64(0));
        // The +136 is added on both paths, so sub_001249A0 gets the address of field +136 of the
        // object.
        ctx->SetS32(4, (int)((int)(ctx->GetS32(4))+136));
        if (!branch_taken_0)
        {
        // Register 19 stays zero unless sub_004127D8 sets it, and that decides the final
        // sub_004114C8 call.
        ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(0))+(ulong)(ctx->GetU64(0))));
        ctx->SetU64(31, 1258428UL);
        ctx->SetS32(5, (int)1);
        sub_001249A0(ctx, ram);
        // A nonzero result from sub_001249A0 goes straight to the record loop with the counter at
        // zero.
        bool branch_taken_1 = !((ulong)(ctx->GetU64(2))==(ulong)(ctx->GetU64(0)));
        if (branch_taken_1)
        {
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(0))+(ulong)(ctx->GetU64(0))));
        }
        else
        {
        // The word at +4 is checked again after the call and created as in sub_00133248 if zero;
        // either way register 5 gets the word at +504 of the base.
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+4)));
        bool branch_taken_2 = (ulong)(ctx->GetU64(2))==(ulong)(ctx->GetU64(0));
        if (branch_taken_2)
        {
        ctx->SetU64(31, 1258456UL);
        ctx->SetS32(4, (int)820);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(2))+(ulong)(ctx->GetU64(0))));
        ctx->SetU64(31, 1258468UL);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(0))+(ulong)(ctx->GetU64(0))));
        sub_0012A6B8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16)+4, ctx->GetU32(2));
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+504)));
        }
        else
        {
        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+504)));
        }
        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)+4)));
        ctx->SetU64(31, 1258488UL);
        // The lowest bit of the +504 word is flipped before the call, so 0 becomes 1 and 3 becomes
        // 2.
        ctx->SetU64(5, (ulong)(ctx->GetU64(5)^(ulong)(1UL)));
        sub_0012CC00(ctx, ram);
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(2))+(ulong)(ctx->GetU64(0))));
        ctx->SetS32(2, (int)5832704);
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(16))+(ulong)(ctx->GetU64(0))));
        // Register 17 keeps this sum for sub_00412A50 and sub_004127D8, and the same sum is built
        // again for sub_004114C8.
        ctx->SetS32(17, (int)((int)(ctx->GetS32(2))+(-30144)));
        ctx->SetU64(31, 1258512UL);
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17))+(ulong)(ctx->GetU64(0))));
        sub_00412A50(ctx, ram);
        bool branch_taken_3 = (ulong)(ctx->GetU64(2))==(ulong)(ctx->GetU64(0));
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(16))+(ulong)(ctx->GetU64(0))));
        if (!branch_taken_3)
        {
        ctx->SetU64(31, 1258536UL);
        ctx->SetU64(4, (ulong)((ulong)(ctx->GetU64(17))+(ulong)(ctx->GetU64(0))));
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(0))+(ulong)(ctx->GetU64(0))));
        ctx->SetU64(7, (ulong)((ulong)(ctx->GetU64(0))+(ulong)(ctx->GetU64(0))));
        sub_004127D8(ctx, ram);
        ctx->SetU64(19, (ulong)((ulong)(ctx->GetU64(2))+(ulong)(ctx->GetU64(0))));
        }
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(0))+(ulong)(ctx->GetU64(0))));
        }
        // Each pass gives sub_0013F458 the record address plus counter times 32, which covers
        // offsets 0, 32, 64 and 96; the loop stops when the counter reaches 4.
        ctx->SetS32(4, (int)((int)((uint)(ctx->GetU32(16)))<<5));
        do
        {
        ctx->SetU64(31, 1258556UL);
        ctx->SetS32(4, (int)((int)(ctx->GetS32(18))+(int)(ctx->GetS32(4))));
        sub_0013F458(ctx, ram);
        ctx->SetS32(2, (int)((int)(ctx->GetS32(16))+1));
        ctx->SetU64(16, (ulong)((ulong)(ctx->GetU64(2))&(ulong)(255UL)));
        ctx->SetU64(3, (ulong)((ulong)((ctx->GetU64(16)<4UL?1:0))));
        branch_taken = !((ulong)(ctx->GetU64(3))==(ulong)(ctx->GetU64(0)));
        ctx->SetS32(4, (int)((int)((uint)(ctx->GetU32(16)))<<5));
        if (!branch_taken)
        {
        break;
        }
        } while (true);
        bool branch_taken_4 = (ulong)(ctx->GetU64(19))==(ulong)(ctx->GetU64(0));
        ctx->SetS32(4, (int)5832704);
        if (!branch_taken_4)
        {
        ctx->SetU64(5, (ulong)((ulong)(ctx->GetU64(19))+(ulong)(ctx->GetU64(0))));
        ctx->SetS32(4, (int)((int)(ctx->GetS32(4))+(-30144)));
        ctx->SetU64(31, 1258600UL);
        ctx->SetU64(6, (ulong)((ulong)(ctx->GetU64(0))+(ulong)(ctx->GetU64(0))));
        sub_004114C8(ctx, ram);
        }
        }
        }
        // Registers are restored from the offsets they were saved at, and the 80 bytes are
        // released before OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)((int)(ctx->GetS32(29))+80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
}
