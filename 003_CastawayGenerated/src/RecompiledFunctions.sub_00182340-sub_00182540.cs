/*
 * Two methods that run guest code against a CpuContext register file and a flat ram buffer. Each
 * one first lets RuntimeDispatcher claim the entry. It then reserves a stack frame through
 * register 29, saves the registers it reuses, works only through Ps2Memory reads and writes,
 * restores those registers and passes the return address in register 31 to
 * RuntimeDispatcher.OnReturn. sub_00182340 walks a two-level table reached from the object in
 * register 4, packs one 16-byte record per inner entry into a buffer returned by sub_003BFB58, and
 * then copies three words with their low bit inverted. sub_00182540 advances the word at +932 of
 * its object, wraps it against a limit and calls sub_001958A8 for each 12-byte entry whose key
 * falls inside the step just taken.
 */
namespace Castaway.Generated;

using global::System;
using global::System.Collections.Generic;
using global::System.Runtime;
using global::System.Runtime.CompilerServices;
using global::System.Runtime.Intrinsics;
using global::Castaway.Core;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Builds packed 16-byte records from the group/element tables hanging off the word at +72 of
    /// the object passed in register 4, and refreshes three inverted words at +8, +12 and +16 of
    /// that object. Register 0 is read as zero throughout, so "x + register 0" is a plain copy and
    /// "0 + 0" clears a register.
    /// </summary>
    public static unsafe void sub_00182340(CpuContext* ctx, byte* ram)
    {
        // A true result means the dispatcher has already handled this address, so the method
        // returns before touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x00182340, ctx, ram)) return;
        // The 144-byte frame holds eight 128-bit registers at offsets 16 to 128 and the return
        // address at offset 0. The epilogue reads them back from the same offsets, so the frame
        // size and the slots must change together.
        ctx->SetS32(29,(ctx->GetS32(29) + -144));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        // Register 20 keeps the incoming object pointer for the whole method, because register 4
        // is reused as an argument for every call below.
        ctx->SetU64(20,(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // If the word at +72 is zero, nothing but the early reload of register 16 runs, and the
        // method goes straight to the epilogue.
        ctx->SetS32(4,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 72)));
        {
            var cond = ctx -> GetU64(4) == ctx -> GetU64(0);
            // Register 16 is reloaded here on both paths. The non-zero path reuses it as an
            // element pointer and therefore reloads it again before the epilogue.
            ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            if(!cond)
            {
                ctx->SetU64(31,0x00182380);
                // The result in register 2 is stored at +68 before it is tested, so a zero result
                // is still recorded. A zero result skips the table walk but still reaches the
                // inversion step.
                sub_00453B50(ctx, ram);
                {
                    var cond_1 = ctx -> GetU64(2) == ctx -> GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 68, ctx->GetU32(2));
                    if(!cond_1)
                    {
                        ctx->SetU64(31,0x00182390);
                        // The pointer this call returns in register 2 becomes the first argument
                        // of sub_003BFB58.
                        sub_003BD250(ctx, ram);
                        ctx->SetS32(5,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 68)));
                        ctx->SetU64(4,(ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetU64(6,(ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(31,0x001823A4);
                        // The second argument is the count at +68 shifted left by 4, which is 16
                        // bytes per record; 12 gives 192. The third argument is zero.
                        ctx->SetS32(5,((int)(ctx -> GetU32(5) << 4)));
                        sub_003BFB58(ctx, ram);
                        ctx->SetS32(4,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 72)));
                        // Register 17 becomes the write cursor, and the returned pointer is also
                        // kept at +64. The cursor advances 16 bytes per inner entry and is never
                        // reset between groups, so the records of all groups are packed back to
                        // back.
                        ctx->SetU64(17,(ctx->GetU64(2) + ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 64, ctx->GetU32(2));
                        ctx->SetS32(2,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 156)));
                        // An unsigned "0 < x" test turns any non-zero word at +156 into 1 and zero
                        // into 0, so 7 gives 1. That result is stored at +896.
                        ctx->SetU64(2,(ctx -> GetU64(0) < ctx -> GetU64(2)?(ulong)1:(ulong)0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 896, ctx->GetU32(2));
                        ctx->SetS32(3,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 80)));
                        {
                            // This is a signed test: a group count at +80 of zero or less skips
                            // the outer loop entirely.
                            var cond_2 = ctx -> GetS64(3) <= 0L;
                            ctx->SetU64(5,(ctx->GetU64(0) + ctx->GetU64(0)));
                            if(!cond_2)
                            {
                                ctx->SetS32(3,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 72)));
                                // Groups are 32-byte records, so the byte offset is the index
                                // shifted left by 5; index 3 gives 96.
                                ctx->SetS32(4,((int)(ctx -> GetU32(5) << 5)));
                                do
                                {
                                    // Register 22 holds the next group index across the inner
                                    // loop, because register 5 is overwritten by the call
                                    // arguments.
                                    ctx->SetS32(22,(ctx->GetS32(5) + 1));
                                    ctx->SetS32(2,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76)));
                                    ctx->SetS32(18,(ctx->GetS32(2) + ctx->GetS32(4)));
                                    // Each group holds a pointer to its element array at +0, an
                                    // element count at +4 and a halfword at +12 that is copied
                                    // into every record of the group.
                                    ctx->SetS32(3,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
                                    {
                                        var cond_3 = ctx -> GetS64(3) <= 0L;
                                        ctx->SetU64(19,(ctx->GetU64(0) + ctx->GetU64(0)));
                                        if(!cond_3)
                                        {
                                            ctx->SetU64(21,(ctx->GetU64(0) + ctx->GetU64(0)));
                                            // Register 21 is the byte offset of the current
                                            // element, stepping by 132. Register 23 holds an upper
                                            // address half that becomes, together with the -6384
                                            // below, the first argument to sub_004127D8. That
                                            // argument is rebuilt on each pass because the call
                                            // result overwrites register 4.
                                            ctx->SetS32(23,0x00590000);
                                            do
                                            {
                                                ctx->SetS32(16,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18))));
                                                ctx->SetS32(4,(ctx->GetS32(23) + -6384));
                                                ctx->SetU64(6,(ctx->GetU64(0) + ctx->GetU64(0)));
                                                ctx->SetU64(7,(ctx->GetU64(0) + ctx->GetU64(0)));
                                                ctx->SetS32(16,(ctx->GetS32(16) + ctx->GetS32(21)));
                                                // Stores the group pointer at +32 of each element,
                                                // linking the element back to its group.
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 32, ctx->GetU32(18));
                                                ctx->SetU64(31,0x00182410);
                                                ctx->SetS32(5,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
                                                // The arguments are the fixed address, the element
                                                // word at +12 and two zeros. The result is kept in
                                                // register 4 and copied to record +4.
                                                sub_004127D8(ctx, ram);
                                                ctx->SetU64(4,(ctx->GetU64(2) + ctx->GetU64(0)));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(4));
                                                // Record layout: halfword +0 comes from group +12,
                                                // halfword +2 is cleared, word +4 is the lookup
                                                // result, word +8 is filled below and word +12 comes
                                                // from element +0.
                                                ctx->SetZ32(3,((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 12)));
                                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 2, (ushort)ctx->GetU32(0));
                                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17), (ushort)ctx->GetU32(3));
                                                ctx->SetS32(2,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(2));
                                                // Picks a source pointer in register 3: the word at
                                                // result +20 if it is non-zero. Otherwise it follows
                                                // the pointer at result +24 and takes that pointer's
                                                // +20. If the +24 pointer is also zero, register 3
                                                // stays 0.
                                                ctx->SetS32(2,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20)));
                                                {
                                                    var cond_4 = ctx -> GetU64(2) == ctx -> GetU64(0);
                                                    ctx->SetU64(3,(ctx->GetU64(2) + ctx->GetU64(0)));
                                                    if(cond_4)
                                                    {
                                                        ctx->SetS32(2,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 24)));
                                                        {
                                                            var cond_5 = ctx -> GetU64(2) == ctx -> GetU64(0);
                                                            ctx->SetU64(3,(ctx->GetU64(0) + ctx->GetU64(0)));
                                                            if(!cond_5)
                                                            {
                                                                ctx->SetS32(3,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20)));
                                                            }
                                                        }
                                                    }
                                                }
                                                // Record +8 is taken from source +4. Register 3 then
                                                // moves to the pointer at source +48, and bit 0x40
                                                // of that structure's halfword at +12 decides
                                                // whether the byte at +15 is examined.
                                                ctx->SetS32(2,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
                                                ctx->SetS32(3,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48)));
                                                ctx->SetZ32(2,((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 12)));
                                                ctx->SetU64(2,(ctx->GetU64(2) & 64));
                                                {
                                                    var cond_6 = ctx -> GetU64(2) == ctx -> GetU64(0);
                                                    ctx->SetU64(5,(ctx->GetU64(0) + ctx->GetU64(0)));
                                                    if(!cond_6)
                                                    {
                                                        // Register 5 becomes 1 when any of the 2-bit fields
                                                        // at bits 0-1, 2-3 or 6-7 of byte +15 equals 1; bits
                                                        // 4-5 are never looked at. For example, 0x44 has 1
                                                        // in bits 2-3 and sets the flag, while 0x32 has
                                                        // fields 2, 0 and 0 and does not.
                                                        ctx->SetZ32(3,((uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 15)));
                                                        ctx->SetS32(4,1);
                                                        ctx->SetU64(2,(ctx->GetU64(3) & 3));
                                                        {
                                                            var cond_7 = ctx -> GetU64(2) == ctx -> GetU64(4);
                                                            ctx->SetU64(3,(ctx->GetU64(3) & 255));
                                                            if(!cond_7)
                                                            {
                                                                ctx->SetS32(2,((int)(ctx -> GetU32(3) >>> 2)));
                                                                ctx->SetU64(2,(ctx->GetU64(2) & 3));
                                                                {
                                                                    var cond_8 = ctx -> GetU64(2) == ctx -> GetU64(4);
                                                                    // Shifting the byte right by 6 leaves only its top
                                                                    // two bits, so no mask is needed. cond_8 was
                                                                    // captured before register 2 was overwritten, which
                                                                    // lets one test cover both fields.
                                                                    ctx->SetS32(2,((int)(ctx -> GetU32(3) >>> 6)));
                                                                    if(cond_8 || ctx -> GetU64(2) == ctx -> GetU64(4))
                                                                    {
                                                                        ctx->SetS32(5,1);
                                                                    }
                                                                }
                                                            }
                                                            else
                                                            {
                                                                ctx->SetS32(5,1);
                                                            }
                                                        }
                                                    }
                                                }
                                                {
                                                    // Every branch ends by loading the group's element
                                                    // count into register 2 for the loop test below.
                                                    var cond_9 = ctx -> GetU64(5) == ctx -> GetU64(0);
                                                    if(cond_9)
                                                    {
                                                        ctx->SetS32(2,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
                                                    }
                                                    else
                                                    {
                                                        // For a flagged entry, bit 0x10000 is ORed into
                                                        // record +8 unless bit 0x1000 is already set. For
                                                        // example, 0x0020 becomes 0x10020, while 0x1020
                                                        // stays as it is.
                                                        ctx->SetS32(3,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8)));
                                                        ctx->SetU64(2,(ctx->GetU64(3) & 4096));
                                                        {
                                                            var cond_10 = ctx -> GetU64(2) == ctx -> GetU64(0);
                                                            if(!cond_10)
                                                            {
                                                                ctx->SetS32(2,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
                                                            }
                                                            else
                                                            {
                                                                ctx->SetS32(2,65536);
                                                                ctx->SetU64(2,(ctx->GetU64(3) | ctx->GetU64(2)));
                                                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(2));
                                                                ctx->SetS32(2,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
                                                            }
                                                        }
                                                    }
                                                }
                                                // Advances the element counter by one, the record
                                                // cursor by 16 and the element offset by 132. The
                                                // signed count comparison reuses the count just
                                                // re-read from group +4.
                                                ctx->SetS32(19,(ctx->GetS32(19) + 1));
                                                ctx->SetS32(17,(ctx->GetS32(17) + 16));
                                                ctx->SetU64(2,(ctx -> GetS64(19) < ctx -> GetS64(2)?(ulong)1:(ulong)0));
                                                ctx->SetS32(21,(ctx->GetS32(21) + 132));
                                            }
                                            while (ctx -> GetU64(2) != ctx -> GetU64(0));
                                        }
                                    }
                                    // The group count at +80 is re-read through +72 on every outer
                                    // pass rather than cached.
                                    ctx->SetS32(3,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 72)));
                                    ctx->SetU64(5,(ctx->GetU64(22) + ctx->GetU64(0)));
                                    ctx->SetS32(2,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 80)));
                                    ctx->SetU64(2,(ctx -> GetS64(5) < ctx -> GetS64(2)?(ulong)1:(ulong)0));
                                    ctx->SetS32(4,((int)(ctx -> GetU32(5) << 5)));
                                }
                                while (ctx -> GetU64(2) != ctx -> GetU64(0));
                            }
                        }
                    }
                }
                // Reached after the walk or when sub_00453B50 returned zero. XOR with 1 flips only
                // the low bit, so 0 becomes 1, 1 becomes 0 and 2 becomes 3.
                ctx->SetS32(4,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 72)));
                ctx->SetS32(2,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 36)));
                ctx->SetU64(2,(ctx->GetU64(2) ^ 1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8, ctx->GetU32(2));
                ctx->SetS32(3,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40)));
                ctx->SetU64(3,(ctx->GetU64(3) ^ 1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 12, ctx->GetU32(3));
                ctx->SetS32(2,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44)));
                ctx->SetU64(2,(ctx->GetU64(2) ^ 1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 16, ctx->GetU32(2));
                // Register 16 served as the element pointer and must be reloaded from its slot
                // before the shared epilogue.
                ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            }
        }
        // Restores the saved registers from the offsets used by the prologue; the 144 added back
        // must match the amount reserved.
        ctx->SetVec(17,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(22,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(23,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29,(ctx->GetS32(29) + 144));
        // Hands control back through the dispatcher, using the restored return address in register
        // 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    
    /// <summary>
    /// Advances the word at +932 of the object in register 4 by a step computed through
    /// sub_003582F0 and wraps it by a limit. It then fires sub_001958A8 for the entries whose key
    /// lies in the interval the step crossed, and finally stores the new value.
    /// </summary>
    public static unsafe void sub_00182540(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00182540, ctx, ram)) return;
        // The 192-byte frame holds nine 128-bit registers, the return address at +16 and the low
        // word of FPU register 20 at +176. The word at +0 serves as a wrap flag for the loop
        // below.
        ctx->SetS32(29,(ctx->GetS32(29) + -192));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(22));
        // Register 22 keeps the object pointer, and register 3 points at the sub-block at object
        // +704.
        ctx->SetU64(22,(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(17));
        ctx->SetS32(3,(ctx->GetS32(22) + 704));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 176, ctx->GetFpuBits(20));
        // The word at +712 selects a 208-byte record. A negative value yields a null record, which
        // skips all the work.
        ctx->SetS32(4,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8)));
        ctx->SetS32(2,208);
        {
            var cond = ctx -> GetS64(4) < 0L;
            if(!cond)
            {
                ctx->SetS32(3,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76)));
                {
                    // The multiply also fills LO and HI as a side effect. The record address is
                    // the base word at +780 plus index × 208, so index 3 gives base + 624.
                    var __tmp = ((long)ctx -> GetS32(4)) * ((long)ctx -> GetS32(2));
                    ctx->LO = (ulong)(int)__tmp;
                    ctx->HI = (ulong)(int)(__tmp >> 32);
                    ctx->SetS32(2,((int)(int)(__tmp)));
                }
                ctx->SetS32(2,(ctx->GetS32(3) + ctx->GetS32(2)));
            }
            else
            {
                ctx->SetU64(2,(ctx->GetU64(0) + ctx->GetU64(0)));
            }
        }
        {
            var cond_1 = ctx -> GetU64(2) == ctx -> GetU64(0);
            // Register 16 is reloaded early, as in the other method, and reloaded again after the
            // work that reuses it.
            ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            if(!cond_1)
            {
                // If the word at record +140 is zero, the step, the loop and the +932 update are
                // all skipped.
                ctx->SetS32(16,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140)));
                {
                    var cond_2 = ctx -> GetU64(16) == ctx -> GetU64(0);
                    ctx->SetS32(2,5308416);
                    if(!cond_2)
                    {
                        // F20 starts from a fixed bit pattern. It is replaced by the word at +152
                        // of the structure found through a fixed address, but only when that
                        // structure's signed halfword at +94 equals 1.
                        ctx->SetS32(1,1065353216);
                        ctx->SetFpuBits(20,ctx->GetU32(1));
                        // Adding 4294944384u wraps around 32 bits, so the address read is 5308416
                        // minus 22912.
                        ctx->SetS32(4,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u)));
                        ctx->SetS32(3,1);
                        ctx->SetS32(2,(int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 94)));
                        if ((ctx -> GetU64(2) == ctx -> GetU64(3))) {
                            ctx->SetFpuBits(20,Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 152));
                        }
                        ctx->SetS32(4,(ctx->GetS32(22) + 704));
                        ctx->SetU64(31,0x001825D4);
                        ctx->SetS32(5,1);
                        // Calls sub_003F26A0 with the +704 sub-block and 1. F20 is a saved
                        // register and still holds its value afterwards.
                        sub_003F26A0(ctx, ram);
                        ctx->SetS32(23,(ctx->GetS32(16) + 152));
                        ctx->SetS32(1,1148846080);
                        ctx->SetFpuBits(1,ctx->GetU32(1));
                        ctx->SetS32(2,4849664);
                        // The constant 4294966724u wraps in the same way, so the address read is
                        // 4849664 minus 572.
                        ctx->SetFpuBits(12,Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
                        ctx->SetU64(30,(ctx->GetU64(0) + ctx->GetU64(0)));
                        // Computes F12 = (word loaded above) × (F20 × constant) × F0. This method
                        // does not set F0, so F0 holds whatever the sub_003F26A0 call left there.
                        // F12 is then passed to sub_003582F0.
                        ctx->F[1] = Ps2Float.Mul(ctx->F[20], ctx->F[1]);
                        // Clears the wrap flag; only the wrap branch below sets it to 1.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[1]);
                        ctx->SetU64(31,0x00182600);
                        ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[0]);
                        sub_003582F0(ctx, ram);
                        // Register 18 holds the old value from +932, register 16 holds the old
                        // value plus the step returned in register 2, and register 3 holds the
                        // limit at +20 of the +140 structure.
                        ctx->SetS32(18,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 932)));
                        ctx->SetS32(3,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20)));
                        ctx->SetS32(16,(ctx->GetS32(18) + ctx->GetS32(2)));
                        // The value wraps only when the new value is strictly greater than the
                        // limit; a new value equal to the limit is kept as is.
                        ctx->SetU64(2,(ctx -> GetU64(3) < ctx -> GetU64(16)?(ulong)1:(ulong)0));
                        ctx->SetS32(21,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4)));
                        {
                            var cond_3 = ctx -> GetU64(2) == ctx -> GetU64(0);
                            if(!cond_3)
                            {
                                {
                                    var __lhs = ctx->GetU32(16);
                                    var __rhs = ctx->GetU32(3);
                                    // A zero divisor sets LO to all ones and HI to the dividend,
                                    // and Break 7 is raised afterwards. This path is reachable
                                    // only when the limit is zero and the new value is above it.
                                    if (__rhs == 0u) { ctx->LO=ulong.MaxValue; ctx->HI=(ulong)(int)(__lhs); }
                                    else { ctx->LO=(ulong)(int)(__lhs/__rhs); ctx->HI=(ulong)(int)(__lhs%__rhs); }
                                }
                                if ((ctx -> GetU64(3) == ctx -> GetU64(0))) {
                                    RuntimeDispatcher.Break(ctx, ram, 7);
                                }
                                ctx->SetS32(3,1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(3));
                                // The remainder replaces the new value, so it wraps as many times
                                // as needed. With old 90, step 25 and limit 100, 115 becomes 15;
                                // with limit 40, 115 becomes 35.
                                ctx->SetU64(2,ctx -> HI);
                                ctx->SetU64(16,(ctx->GetU64(2) + ctx->GetU64(0)));
                            }
                        }
                        {
                            // The entries are 12-byte records at the pointer at +152 of the +140
                            // structure, and their count is at +156. A count of zero skips the
                            // loop but still stores the new value.
                            var cond_4 = ctx -> GetU64(21) == ctx -> GetU64(0);
                            ctx->SetU64(17,(ctx->GetU64(0) + ctx->GetU64(0)));
                            if(!cond_4)
                            {
                                ctx->SetU64(20,(ctx->GetU64(0) + ctx->GetU64(0)));
                                ctx->SetU64(19,(ctx->GetU64(0) + ctx->GetU64(0)));
                                do
                                {
                                    // The array pointer is re-read on each pass. Register 19
                                    // indexes the entry being tested, and register 20 gives the
                                    // address later passed to sub_001958A8.
                                    ctx->SetS32(2,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23))));
                                    ctx->SetU64(6,(ctx->GetU64(0) + ctx->GetU64(0)));
                                    ctx->SetU64(5,(ctx->GetU64(2) + ctx->GetU64(0)));
                                    ctx->SetS32(2,(ctx->GetS32(2) + ctx->GetS32(19)));
                                    ctx->SetS32(3,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4)));
                                    ctx->SetS32(4,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
                                    // XOR with 5 yields zero exactly when the entry's word at +4
                                    // equals 5. In that case register 30 becomes 400, and it stays
                                    // 400 for all later entries because nothing resets it inside
                                    // the loop.
                                    ctx->SetU64(3,(ctx->GetU64(3) ^ 5));
                                    ctx->SetS32(2,400);
                                    if ((ctx -> GetU64(3) == 0UL)) {
                                        ctx->SetU64(30,ctx -> GetU64(2));
                                    }
                                    ctx->SetS32(3,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                                    {
                                        var cond_5 = ctx -> GetU64(3) == ctx -> GetU64(0);
                                        var compareRange = true;
                                        // The key tested is the entry's word at +0 minus register
                                        // 30. All comparisons below are unsigned.
                                        ctx->SetS32(4,(ctx->GetS32(4) - ctx->GetS32(30)));
                                        // Without a wrap, an entry fires when old < key ≤ new.
                                        // With old 40 and new 60, keys 50 and 60 fire and key 40
                                        // does not. The flag re-read here is zero, so this branch
                                        // never falls through to the wrapped test.
                                        if(cond_5)
                                        {
                                            ctx->SetU64(2,(ctx -> GetU64(18) < ctx -> GetU64(4)?(ulong)1:(ulong)0));
                                            {
                                                var cond_6 = ctx -> GetU64(2) == ctx -> GetU64(0);
                                                ctx->SetU64(2,(ctx -> GetU64(16) < ctx -> GetU64(4)?(ulong)1:(ulong)0));
                                                if(!cond_6 && ctx -> GetU64(2) == ctx -> GetU64(0))
                                                {
                                                    ctx->SetS32(6,1);
                                                    compareRange = false;
                                                }
                                                else
                                                {
                                                    ctx->SetS32(2,((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
                                                    if (ctx -> GetU64(2) == ctx -> GetU64(0)) {
                                                        compareRange = false;
                                                    }
                                                }
                                            }
                                        }
                                        // After a wrap, an entry fires when key > old or key ≤
                                        // new. With old 90 and new 15, keys 95 and 10 fire and key
                                        // 50 does not.
                                        if(compareRange)
                                        {
                                            ctx->SetU64(2,(ctx -> GetU64(18) < ctx -> GetU64(4)?(ulong)1:(ulong)0));
                                            {
                                                var cond_8 = ctx -> GetU64(2) == ctx -> GetU64(0);
                                                if(!cond_8)
                                                {
                                                    ctx->SetS32(6,1);
                                                }
                                                else
                                                {
                                                    ctx->SetU64(2,(ctx -> GetU64(16) < ctx -> GetU64(4)?(ulong)1:(ulong)0));
                                                    if (ctx -> GetU64(2) == ctx -> GetU64(0)) {
                                                        ctx->SetS32(6,1);
                                                    }
                                                }
                                            }
                                        }
                                    }
                                    {
                                        // The entry address is the array base plus register 20. It
                                        // is formed on every pass but used only when register 6 is
                                        // set, and sub_001958A8 is then called with the object,
                                        // that entry and 0.
                                        var cond_9 = ctx -> GetU64(6) == ctx -> GetU64(0);
                                        ctx->SetS32(5,(ctx->GetS32(5) + ctx->GetS32(20)));
                                        if(!cond_9)
                                        {
                                            ctx->SetU64(4,(ctx->GetU64(22) + ctx->GetU64(0)));
                                            ctx->SetU64(31,0x001826C4);
                                            ctx->SetU64(6,(ctx->GetU64(0) + ctx->GetU64(0)));
                                            sub_001958A8(ctx, ram);
                                        }
                                    }
                                    // The counter advances by one and both byte offsets by 12. The
                                    // unsigned test uses the count read once before the loop.
                                    ctx->SetS32(17,(ctx->GetS32(17) + 1));
                                    ctx->SetS32(20,(ctx->GetS32(20) + 12));
                                    ctx->SetU64(2,(ctx -> GetU64(17) < ctx -> GetU64(21)?(ulong)1:(ulong)0));
                                    ctx->SetS32(19,(ctx->GetS32(19) + 12));
                                }
                                while (ctx -> GetU64(2) != ctx -> GetU64(0));
                            }
                        }
                        // The new value is stored back at +932 whether or not it wrapped and
                        // whether or not any entry fired.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 932, ctx->GetU32(16));
                    }
                }
                ctx->SetVec(16,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            }
        }
        // Restores the saved registers from the prologue slots, including the FPU 20 word at +176,
        // then releases the 192 bytes.
        ctx->SetVec(17,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(18,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(19,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(20,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(21,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(22,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(23,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(30,Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetFpuBits(20,Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetS32(29,(ctx->GetS32(29) + 192));
        // Returns through the dispatcher, using the restored address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); return;
    }
    
}
