/*
 * Two routines work on emulated MIPS register state (ctx) and emulated memory (ram), using fields
 * at fixed offsets from the object pointer passed in R4. Each saves the registers it keeps across
 * calls in a stack frame and restores them before reporting its return address to
 * RuntimeDispatcher.OnReturn. sub_00445830 hands the pointers its object holds at +20, +60, +64
 * and +112 to further routines, mostly sub_00412CE0 with one fixed first argument, and then zeroes
 * those fields. sub_00445950 runs sub_00447FA0 and sub_00445BE8 on its object, then walks the
 * pointer arrays at +32/+44 and +60/+64, either zeroing entries or releasing them. An entry is
 * released either through sub_0040DFA0 or by decrementing a 16-bit count at entry +12, with a
 * table-dispatched call when that count reaches zero.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

#pragma warning disable CS0164, CS0219, CS0665

namespace Castaway.Generated;

/// <summary>
/// Static partial class containing all recompiled MIPS functions.
/// Split across multiple files for faster compilation.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object pointer in R4 and keeps it in R17 for the whole body, because R4 is reused
    /// for every call argument. There is no result register; the work is the calls made and the
    /// fields cleared at +20, +56, +60, +64, +104 and +112.
    /// </summary>
    public static void sub_00445830(CpuContext* ctx, byte* ram)
    {
        // Dispatch override/chain check
        if (RuntimeDispatcher.CheckEntry(0x00445830u, ctx, ram)) return;
        // Opens a 64-byte frame: R31 at +0, R18 at +16, R17 at +32, R16 at +48. The registers are
        // stored at full 128-bit width so the restore at the end gives back the caller's exact
        // values. R31 must be saved because every call below overwrites it.
        ctx->SetS32(GprIndex.R29, ctx->GetS32(GprIndex.R29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(GprIndex.R29) + 48, ctx->GetVec(GprIndex.R16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(GprIndex.R29) + 32, ctx->GetVec(GprIndex.R17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(GprIndex.R29) + 16, ctx->GetVec(GprIndex.R18));
        // Adding R0, which is always zero, makes this a plain move of the object pointer into R17.
        ctx->SetU64(GprIndex.R17, ctx->GetU64(GprIndex.R4) + ctx->GetU64(GprIndex.R0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(GprIndex.R29) + 0, ctx->GetU64(GprIndex.R31));
        // R18 gets -6384 added on both branches before the shared tail. The else branch also
        // builds R18 + -6384 directly for its own calls, so every sub_00412CE0 call here receives
        // the same first argument.
        ctx->SetS32(GprIndex.R18, 5832704);
        // Makes the first call through the object's first word, which points to a table. The
        // signed halfword at table +104 is added to the object pointer to form R4, and the word at
        // table +108 is the call target.
        ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R17) + 0)));
        ctx->SetS32(GprIndex.R4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(GprIndex.R2) + 104));
        ctx->SetS32(GprIndex.R3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R2) + 108)));
        uint _ct80101 = ctx->GetU32(GprIndex.R3);
        // Before each call, R31 is loaded with the address that follows the call site, as a MIPS
        // jal would do.
        ctx->SetU64(GprIndex.R31, 0x00445860u);
        ctx->SetS32(GprIndex.R4, ctx->GetS32(GprIndex.R17) + ctx->GetS32(GprIndex.R4));
        RuntimeDispatcher.CallIndirect((uint)_ct80101, ctx, ram);
        ctx->SetS32(GprIndex.R16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R17) + 20)));
        // A zero word at +20 means there is nothing to detach, so only R18 is adjusted. Otherwise
        // the record reached through +20's own +48 word is emptied before +20 itself is handed on.
        if (ctx->GetU64(GprIndex.R16) == ctx->GetU64(GprIndex.R0))
        {
            ctx->SetS32(GprIndex.R18, ctx->GetS32(GprIndex.R18) + -6384);
        }
        else
        {
            // If the word at record +8 is zero, this step is skipped and R5 simply takes the word
            // at +4. If it is nonzero, it is passed as R5 to sub_00412CE0 and then zeroed, and +4
            // is read afterwards.
            ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 48)));
            ctx->SetS32(GprIndex.R5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R2) + 8)));
            if (ctx->GetU64(GprIndex.R5) == ctx->GetU64(GprIndex.R0))
            {
                ctx->SetS32(GprIndex.R5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R2) + 4)));
            }
            else
            {
                ctx->SetU64(GprIndex.R31, 0x00445884u);
                ctx->SetS32(GprIndex.R4, ctx->GetS32(GprIndex.R18) + -6384);
                sub_00412CE0(ctx, ram);
                // The record pointer is reloaded from +48 rather than kept in a register, so the
                // store lands wherever +48 points after the call returns.
                ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 48)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprIndex.R2) + 8, ctx->GetU32(GprIndex.R0));
                ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 48)));
                ctx->SetS32(GprIndex.R5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R2) + 4)));
            }
            // R3 is set before the test so that the read at +1832 below has its base on both
            // paths. The value is set again after the call, which may change R3.
            ctx->SetS32(GprIndex.R3, 0x004A0000);
            if (ctx->GetU64(GprIndex.R5) != ctx->GetU64(GprIndex.R0))
            {
                ctx->SetU64(GprIndex.R31, 0x004458A4u);
                ctx->SetS32(GprIndex.R4, ctx->GetS32(GprIndex.R18) + -6384);
                sub_00412CE0(ctx, ram);
                ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 48)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprIndex.R2) + 4, ctx->GetU32(GprIndex.R0));
                ctx->SetS32(GprIndex.R3, 0x004A0000);
            }
            // Makes the second indirect call. The global word at 0x004A0000+1832 points to an
            // object whose first word leads to a table. The table gives a signed adjustment at
            // +288 and a target at +292, with R4 = adjusted pointer and R5 = the pointer read
            // fresh from +20. Field +20 is zeroed once this call returns.
            ctx->SetS32(GprIndex.R5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R17) + 20)));
            ctx->SetS32(GprIndex.R6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R3) + 1832)));
            ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R6) + 0)));
            ctx->SetS32(GprIndex.R4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(GprIndex.R2) + 288));
            ctx->SetS32(GprIndex.R3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R2) + 292)));
            uint _ct80191 = ctx->GetU32(GprIndex.R3);
            ctx->SetU64(GprIndex.R31, 0x004458CCu);
            ctx->SetS32(GprIndex.R4, ctx->GetS32(GprIndex.R6) + ctx->GetS32(GprIndex.R4));
            RuntimeDispatcher.CallIndirect((uint)_ct80191, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprIndex.R17) + 20, ctx->GetU32(GprIndex.R0));
            ctx->SetS32(GprIndex.R18, ctx->GetS32(GprIndex.R18) + -6384);
        }
        // The value of +60 is read into R5 before +56 and +104 are zeroed. +60 and +64 are each
        // passed to sub_00412CE0 with the fixed R18 base and are zeroed only at the end.
        ctx->SetS32(GprIndex.R5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R17) + 60)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprIndex.R17) + 56, ctx->GetU32(GprIndex.R0));
        ctx->SetU64(GprIndex.R4, ctx->GetU64(GprIndex.R18) + ctx->GetU64(GprIndex.R0));
        ctx->SetU64(GprIndex.R31, 0x004458E8u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprIndex.R17) + 104, ctx->GetU32(GprIndex.R0));
        sub_00412CE0(ctx, ram);
        ctx->SetS32(GprIndex.R5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R17) + 64)));
        ctx->SetU64(GprIndex.R31, 0x004458F4u);
        // R4 must be set again because the previous call may change it.
        ctx->SetU64(GprIndex.R4, ctx->GetU64(GprIndex.R18) + ctx->GetU64(GprIndex.R0));
        sub_00412CE0(ctx, ram);
        // R4 = R16+24 is formed before the zero test and is used only as the first call's argument
        // inside the block. When +112 is nonzero, three calls are made with R5 = 2, on R16+24,
        // R16+12 and R16 in that order. R16 is then passed as R5 to sub_00412CE0.
        ctx->SetS32(GprIndex.R16, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R17) + 112)));
        ctx->SetS32(GprIndex.R4, ctx->GetS32(GprIndex.R16) + 24);
        if (ctx->GetU64(GprIndex.R16) != ctx->GetU64(GprIndex.R0))
        {
            ctx->SetU64(GprIndex.R31, 0x00445908u);
            ctx->SetS32(GprIndex.R5, 2);
            sub_004573B0(ctx, ram);
            ctx->SetS32(GprIndex.R4, ctx->GetS32(GprIndex.R16) + 12);
            ctx->SetU64(GprIndex.R31, 0x00445914u);
            ctx->SetS32(GprIndex.R5, 2);
            sub_00457310(ctx, ram);
            ctx->SetU64(GprIndex.R4, ctx->GetU64(GprIndex.R16) + ctx->GetU64(GprIndex.R0));
            ctx->SetU64(GprIndex.R31, 0x00445920u);
            ctx->SetS32(GprIndex.R5, 2);
            sub_00457310(ctx, ram);
            ctx->SetU64(GprIndex.R4, ctx->GetU64(GprIndex.R18) + ctx->GetU64(GprIndex.R0));
            ctx->SetU64(GprIndex.R31, 0x0044592Cu);
            ctx->SetU64(GprIndex.R5, ctx->GetU64(GprIndex.R16) + ctx->GetU64(GprIndex.R0));
            sub_00412CE0(ctx, ram);
        }
        // The pointer fields handed on above are zeroed only after all their calls have finished.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprIndex.R17) + 112, ctx->GetU32(GprIndex.R0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprIndex.R17) + 60, ctx->GetU32(GprIndex.R0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprIndex.R17) + 64, ctx->GetU32(GprIndex.R0));
        // Restores R16–R18 and R31 from the same frame slots they were saved to. Popping 64 bytes
        // then returns R29 to the caller's value.
        ctx->SetVec(GprIndex.R16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(GprIndex.R29) + 48));
        ctx->SetVec(GprIndex.R17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(GprIndex.R29) + 32));
        ctx->SetVec(GprIndex.R18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(GprIndex.R29) + 16));
        ctx->SetU64(GprIndex.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(GprIndex.R29) + 0));
        ctx->SetS32(GprIndex.R29, ctx->GetS32(GprIndex.R29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(GprIndex.R31));
    }

    /// <summary>
    /// Takes the object in R4 and keeps it in R16, which is live until the restore at the end. Bit
    /// 1 of the word at +96 selects the path. When it is set, the entry at +24 is released and the
    /// arrays at +32/+44 are only zeroed. When it is clear, the +32/+44 and +60/+64 arrays are
    /// walked and their entries released.
    /// </summary>
    public static void sub_00445950(CpuContext* ctx, byte* ram)
    {
        // Dispatch override/chain check
        if (RuntimeDispatcher.CheckEntry(0x00445950u, ctx, ram)) return;
        // Opens an 80-byte frame with R31 at +0 and R19, R18, R17, R16 at +16, +32, +48, +64.
        ctx->SetS32(GprIndex.R29, ctx->GetS32(GprIndex.R29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(GprIndex.R29) + 64, ctx->GetVec(GprIndex.R16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(GprIndex.R29) + 48, ctx->GetVec(GprIndex.R17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(GprIndex.R29) + 32, ctx->GetVec(GprIndex.R18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(GprIndex.R29) + 16, ctx->GetVec(GprIndex.R19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(GprIndex.R29) + 0, ctx->GetU64(GprIndex.R31));
        ctx->SetU64(GprIndex.R31, 0x00445970u);
        // R16 is copied from R4 before the call, and R4 is left holding the object, so
        // sub_00447FA0 gets the same object as its argument.
        ctx->SetU64(GprIndex.R16, ctx->GetU64(GprIndex.R4) + ctx->GetU64(GprIndex.R0));
        sub_00447FA0(ctx, ram);
        ctx->SetU64(GprIndex.R31, 0x00445978u);
        ctx->SetU64(GprIndex.R4, ctx->GetU64(GprIndex.R16) + ctx->GetU64(GprIndex.R0));
        sub_00445BE8(ctx, ram);
        // Shifting right by 1 and masking with 1 tests bit 1. For example, 6 (binary 110) gives 1
        // and takes the else path, while 5 (binary 101) gives 0 and takes the array-release path.
        ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 96)));
        ctx->SetS32(GprIndex.R2, ctx->GetS32(GprIndex.R2) >> 1);
        ctx->SetU64(GprIndex.R2, ctx->GetU64(GprIndex.R2) & 1ul);
        if (ctx->GetU64(GprIndex.R2) == ctx->GetU64(GprIndex.R0))
        {
            ctx->SetS32(GprIndex.R2, ctx->GetS32(GprIndex.R16) + 32);
        }
        else
        {
            // Releases the entry at +24 when it is nonzero; +24 is zeroed and byte +108 is cleared
            // on every inner path. When the entry's word at +4 is nonzero, sub_0040DFA0 is called
            // with R4 = that word, R5 = entry and R6 = 1, and the count is left alone.
            ctx->SetS32(GprIndex.R5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 24)));
            if (ctx->GetU64(GprIndex.R5) == ctx->GetU64(GprIndex.R0))
            {
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(GprIndex.R16) + 108, (byte)ctx->GetU32(GprIndex.R0));
            }
            else
            {
                ctx->SetS32(GprIndex.R4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R5) + 4)));
                if (ctx->GetU64(GprIndex.R4) != ctx->GetU64(GprIndex.R0))
                {
                    ctx->SetU64(GprIndex.R31, 0x004459ACu);
                    ctx->SetS32(GprIndex.R6, 1);
                    sub_0040DFA0(ctx, ram);
                    // _cc2 is the constant 1, so the goto is always taken. The store to +24 on the
                    // line between still runs first, and the count decrement below is skipped.
                    int _cc2 = 1;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprIndex.R16) + 24, ctx->GetU32(GprIndex.R0));
                    if (_cc2 != 0) goto label80328;
                }
                // Loads the count zero-extended, decrements it, stores 16 bits and reads it back
                // signed. A count of 1 becomes 0 and triggers the table call. A count of 3 becomes
                // 2, and 0 becomes 0xFFFF, which reads as -1, so neither makes the call.
                ctx->SetZ32(GprIndex.R2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(GprIndex.R5) + 12));
                ctx->SetS32(GprIndex.R2, ctx->GetS32(GprIndex.R2) + -1);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(GprIndex.R5) + 12, (ushort)ctx->GetU32(GprIndex.R2));
                ctx->SetS32(GprIndex.R3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(GprIndex.R5) + 12));
                if (ctx->GetU64(GprIndex.R3) != ctx->GetU64(GprIndex.R0))
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprIndex.R16) + 24, ctx->GetU32(GprIndex.R0));
                }
                else
                {
                    // When the count reaches zero, the entry's first word points to a table. The
                    // signed halfword at table +8 is added to the entry pointer to form R4, and
                    // the word at table +12 is the call target.
                    ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R5) + 0)));
                    ctx->SetS32(GprIndex.R4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(GprIndex.R2) + 8));
                    ctx->SetS32(GprIndex.R3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R2) + 12)));
                    uint _ct80321 = ctx->GetU32(GprIndex.R3);
                    ctx->SetU64(GprIndex.R31, 0x004459E0u);
                    ctx->SetS32(GprIndex.R4, ctx->GetS32(GprIndex.R5) + ctx->GetS32(GprIndex.R4));
                    RuntimeDispatcher.CallIndirect((uint)_ct80321, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprIndex.R16) + 24, ctx->GetU32(GprIndex.R0));
                }
            label80328:
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(GprIndex.R16) + 108, (byte)ctx->GetU32(GprIndex.R0));
            }
            // R19 = R16+32, so R19+4 (object +36) is the element count for the parallel arrays
            // whose bases are at +32 and +44. A count of zero or less jumps straight to the full
            // restore.
            ctx->SetS32(GprIndex.R3, ctx->GetS32(GprIndex.R16) + 32);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(GprIndex.R16) + 88, (byte)ctx->GetU32(GprIndex.R0));
            ctx->SetU64(GprIndex.R19, ctx->GetU64(GprIndex.R3) + ctx->GetU64(GprIndex.R0));
            ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R3) + 4)));
            ctx->SetU64(GprIndex.R5, ctx->GetU64(GprIndex.R0) + ctx->GetU64(GprIndex.R0));
            if (ctx->GetS64(GprIndex.R2) <= 0L) goto label80572;
            ctx->SetU64(GprIndex.R6, ctx->GetU64(GprIndex.R19) + ctx->GetU64(GprIndex.R0));
            ctx->SetS32(GprIndex.R3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 32)));
            do
            {
                // The offset i*4 is taken before R5 is incremented. R3 holds the bare base on
                // entry and again after the reload at the loop end, so R3+R4 addresses slot i.
                // With a count of 3, slots at offsets 0, 4 and 8 are zeroed in both arrays.
                ctx->SetS32(GprIndex.R4, unchecked((int)ctx->GetU32(GprIndex.R5)) << 2);
                ctx->SetS32(GprIndex.R5, ctx->GetS32(GprIndex.R5) + 1);
                ctx->SetS32(GprIndex.R3, ctx->GetS32(GprIndex.R3) + ctx->GetS32(GprIndex.R4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprIndex.R3) + 0, ctx->GetU32(GprIndex.R0));
                ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 44)));
                ctx->SetS32(GprIndex.R2, ctx->GetS32(GprIndex.R2) + ctx->GetS32(GprIndex.R4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprIndex.R2) + 0, ctx->GetU32(GprIndex.R0));
                // The count is re-read from +36 on each pass and compared signed with i+1.
                ctx->SetS32(GprIndex.R3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R6) + 4)));
                ctx->SetU64(GprIndex.R3, (ulong)(ctx->GetS64(GprIndex.R5) < ctx->GetS64(GprIndex.R3) ? 1 : 0));
                if (ctx->GetU64(GprIndex.R3) == ctx->GetU64(GprIndex.R0)) break;
                ctx->SetS32(GprIndex.R3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 32)));
            } while (true);
            {
                // _cc3 is always 1. This path restores R16 itself because label81496 is past the
                // R16 restore, and it therefore never reaches the +56/+60 loop.
                int _cc3 = 1;
                ctx->SetVec(GprIndex.R16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(GprIndex.R29) + 64));
                if (_cc3 != 0) goto label81496;
            }
        }
        // On this path R2 still holds R16+32 from the first branch. R18 is the index and R17 is
        // the byte offset, which steps by 4.
        ctx->SetU64(GprIndex.R18, ctx->GetU64(GprIndex.R0) + ctx->GetU64(GprIndex.R0));
        ctx->SetS32(GprIndex.R3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R2) + 4)));
        ctx->SetU64(GprIndex.R19, ctx->GetU64(GprIndex.R2) + ctx->GetU64(GprIndex.R0));
        if (ctx->GetS64(GprIndex.R3) > 0L)
        {
            ctx->SetU64(GprIndex.R17, ctx->GetU64(GprIndex.R0) + ctx->GetU64(GprIndex.R0));
            do
            {
                ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 32)));
                ctx->SetS32(GprIndex.R2, ctx->GetS32(GprIndex.R2) + ctx->GetS32(GprIndex.R17));
                // An empty slot i in the +32 array just loads the count for the loop test.
                ctx->SetS32(GprIndex.R4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R2) + 0)));
                if (ctx->GetU64(GprIndex.R4) == ctx->GetU64(GprIndex.R0))
                {
                    ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R19) + 4)));
                }
                else
                {
                    // When the object's word at +4 is zero, slot i of the +44 array is not
                    // consulted, and the entry's signed halfword at +12 decides. When +4 is
                    // nonzero, a zero slot in +44 also skips the entry.
                    ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 4)));
                    if (ctx->GetU64(GprIndex.R2) == ctx->GetU64(GprIndex.R0))
                    {
                        ctx->SetS32(GprIndex.R2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(GprIndex.R4) + 12));
                    }
                    else
                    {
                        ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 44)));
                        ctx->SetS32(GprIndex.R2, ctx->GetS32(GprIndex.R2) + ctx->GetS32(GprIndex.R17));
                        ctx->SetS32(GprIndex.R3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R2) + 0)));
                        if (ctx->GetU64(GprIndex.R3) == ctx->GetU64(GprIndex.R0))
                        {
                            ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R19) + 4)));
                            goto label80518;
                        }
                        ctx->SetS32(GprIndex.R2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(GprIndex.R4) + 12));
                    }
                    // A zero halfword at entry +12 skips the entry untouched. Otherwise the
                    // entry's word at +8 is copied into the +44 slot, and the entry is released as
                    // in the +24 case above, then its +32 slot is zeroed.
                    if (ctx->GetU64(GprIndex.R2) == ctx->GetU64(GprIndex.R0))
                    {
                        ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R19) + 4)));
                    }
                    else
                    {
                        ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 44)));
                        ctx->SetS32(GprIndex.R4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R4) + 8)));
                        ctx->SetS32(GprIndex.R2, ctx->GetS32(GprIndex.R2) + ctx->GetS32(GprIndex.R17));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprIndex.R2) + 0, ctx->GetU32(GprIndex.R4));
                        ctx->SetS32(GprIndex.R3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 32)));
                        ctx->SetS32(GprIndex.R3, ctx->GetS32(GprIndex.R3) + ctx->GetS32(GprIndex.R17));
                        ctx->SetS32(GprIndex.R5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R3) + 0)));
                        ctx->SetS32(GprIndex.R4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R5) + 4)));
                        if (ctx->GetU64(GprIndex.R4) != ctx->GetU64(GprIndex.R0))
                        {
                            ctx->SetU64(GprIndex.R31, 0x00445AC0u);
                            ctx->SetS32(GprIndex.R6, 1);
                            sub_0040DFA0(ctx, ram);
                            int _cc5 = 1;
                            // Every path into label80523 leaves the +32 array base in R2, so the
                            // shared tail can address slot i by adding R17.
                            ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 32)));
                            if (_cc5 != 0) goto label80523;
                        }
                        ctx->SetZ32(GprIndex.R2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(GprIndex.R5) + 12));
                        ctx->SetS32(GprIndex.R2, ctx->GetS32(GprIndex.R2) + -1);
                        Ps2Memory.Write16(ctx, ram, ctx->GetU32(GprIndex.R5) + 12, (ushort)ctx->GetU32(GprIndex.R2));
                        ctx->SetS32(GprIndex.R3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(GprIndex.R5) + 12));
                        if (ctx->GetU64(GprIndex.R3) != ctx->GetU64(GprIndex.R0))
                        {
                            ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 32)));
                        }
                        else
                        {
                            ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R5) + 0)));
                            ctx->SetS32(GprIndex.R4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(GprIndex.R2) + 8));
                            ctx->SetS32(GprIndex.R3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R2) + 12)));
                            uint _ct80516 = ctx->GetU32(GprIndex.R3);
                            ctx->SetU64(GprIndex.R31, 0x00445AF4u);
                            ctx->SetS32(GprIndex.R4, ctx->GetS32(GprIndex.R5) + ctx->GetS32(GprIndex.R4));
                            RuntimeDispatcher.CallIndirect((uint)_ct80516, ctx, ram);
                            ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 32)));
                        }
                    label80523:
                        ctx->SetS32(GprIndex.R2, ctx->GetS32(GprIndex.R2) + ctx->GetS32(GprIndex.R17));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprIndex.R2) + 0, ctx->GetU32(GprIndex.R0));
                        // R2 is loaded with the count, so the loop test at label80518 compares the
                        // next index against a fresh value of +36.
                        ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R19) + 4)));
                    }
                }
            label80518:
                ctx->SetS32(GprIndex.R18, ctx->GetS32(GprIndex.R18) + 1);
                ctx->SetU64(GprIndex.R2, (ulong)(ctx->GetS64(GprIndex.R18) < ctx->GetS64(GprIndex.R2) ? 1 : 0));
                ctx->SetS32(GprIndex.R17, ctx->GetS32(GprIndex.R17) + 4);
            } while (ctx->GetU64(GprIndex.R2) != ctx->GetU64(GprIndex.R0));
        }
        // The word at +56 is the count for the parallel arrays based at +60 and +64. This loop has
        // no halfword pre-check, so every nonzero +60 entry has its +8 word copied into the +64
        // slot, is released, and has its slot zeroed.
        ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 56)));
        ctx->SetU64(GprIndex.R18, ctx->GetU64(GprIndex.R0) + ctx->GetU64(GprIndex.R0));
        if (ctx->GetU64(GprIndex.R2) != ctx->GetU64(GprIndex.R0))
        {
            ctx->SetS32(GprIndex.R3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 60)));
            do
            {
                // R17 keeps the byte offset i*4 for both arrays, while R2 becomes the address of
                // slot i in the +60 array.
                ctx->SetS32(GprIndex.R2, unchecked((int)ctx->GetU32(GprIndex.R18)) << 2);
                ctx->SetU64(GprIndex.R17, ctx->GetU64(GprIndex.R2) + ctx->GetU64(GprIndex.R0));
                ctx->SetS32(GprIndex.R2, ctx->GetS32(GprIndex.R2) + ctx->GetS32(GprIndex.R3));
                ctx->SetS32(GprIndex.R3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R2) + 0)));
                // An empty slot just advances the index.
                if (ctx->GetU64(GprIndex.R3) == ctx->GetU64(GprIndex.R0))
                {
                    ctx->SetS32(GprIndex.R3, ctx->GetS32(GprIndex.R18) + 1);
                }
                else
                {
                    ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 64)));
                    ctx->SetS32(GprIndex.R4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R3) + 8)));
                    ctx->SetS32(GprIndex.R2, ctx->GetS32(GprIndex.R17) + ctx->GetS32(GprIndex.R2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprIndex.R2) + 0, ctx->GetU32(GprIndex.R4));
                    ctx->SetS32(GprIndex.R3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 60)));
                    ctx->SetS32(GprIndex.R3, ctx->GetS32(GprIndex.R17) + ctx->GetS32(GprIndex.R3));
                    ctx->SetS32(GprIndex.R5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R3) + 0)));
                    ctx->SetS32(GprIndex.R4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R5) + 4)));
                    if (ctx->GetU64(GprIndex.R4) != ctx->GetU64(GprIndex.R0))
                    {
                        ctx->SetU64(GprIndex.R31, 0x00445B70u);
                        ctx->SetS32(GprIndex.R6, 1);
                        sub_0040DFA0(ctx, ram);
                        // _cc6 is always 1, so after sub_0040DFA0 the count decrement is skipped
                        // and only slot i is cleared at label80567.
                        int _cc6 = 1;
                        ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 60)));
                        if (_cc6 != 0) goto label80567;
                    }
                    ctx->SetZ32(GprIndex.R2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(GprIndex.R5) + 12));
                    ctx->SetS32(GprIndex.R2, ctx->GetS32(GprIndex.R2) + -1);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(GprIndex.R5) + 12, (ushort)ctx->GetU32(GprIndex.R2));
                    ctx->SetS32(GprIndex.R3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(GprIndex.R5) + 12));
                    if (ctx->GetU64(GprIndex.R3) != ctx->GetU64(GprIndex.R0))
                    {
                        ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 60)));
                    }
                    else
                    {
                        ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R5) + 0)));
                        ctx->SetS32(GprIndex.R4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(GprIndex.R2) + 8));
                        ctx->SetS32(GprIndex.R3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R2) + 12)));
                        uint _ct80562 = ctx->GetU32(GprIndex.R3);
                        ctx->SetU64(GprIndex.R31, 0x00445BA4u);
                        ctx->SetS32(GprIndex.R4, ctx->GetS32(GprIndex.R5) + ctx->GetS32(GprIndex.R4));
                        RuntimeDispatcher.CallIndirect((uint)_ct80562, ctx, ram);
                        ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 60)));
                    }
                label80567:
                    ctx->SetS32(GprIndex.R2, ctx->GetS32(GprIndex.R17) + ctx->GetS32(GprIndex.R2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(GprIndex.R2) + 0, ctx->GetU32(GprIndex.R0));
                    ctx->SetS32(GprIndex.R3, ctx->GetS32(GprIndex.R18) + 1);
                }
                ctx->SetS32(GprIndex.R2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 56)));
                // The next index is masked to 8 bits, so 255+1 becomes 0. It is then compared
                // unsigned against the +56 word, which is re-read on each pass.
                ctx->SetU64(GprIndex.R18, ctx->GetU64(GprIndex.R3) & 255ul);
                ctx->SetU64(GprIndex.R2, (ulong)(ctx->GetU64(GprIndex.R18) < ctx->GetU64(GprIndex.R2) ? 1 : 0));
                if (ctx->GetU64(GprIndex.R2) == ctx->GetU64(GprIndex.R0)) break;
                ctx->SetS32(GprIndex.R3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(GprIndex.R16) + 60)));
            } while (true);
        }
    // Reached after the +56 loop or directly from the count check at +36 on the bit-set path. It
    // restores R16 and then falls into the shared restore of R17–R19 and R31.
    label80572:
        ctx->SetVec(GprIndex.R16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(GprIndex.R29) + 64));
    label81496:
        ctx->SetVec(GprIndex.R17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(GprIndex.R29) + 48));
        ctx->SetVec(GprIndex.R18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(GprIndex.R29) + 32));
        ctx->SetVec(GprIndex.R19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(GprIndex.R29) + 16));
        ctx->SetU64(GprIndex.R31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(GprIndex.R29) + 0));
        // Popping 80 bytes returns R29 to the caller's value before the restored R31 is reported.
        ctx->SetS32(GprIndex.R29, ctx->GetS32(GprIndex.R29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(GprIndex.R31));
    }
}
