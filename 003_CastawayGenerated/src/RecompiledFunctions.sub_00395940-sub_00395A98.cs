/*
 * Five routines that work on MIPS register state held in ctx and on memory reached through
 * Ps2Memory. Each body starts with RuntimeDispatcher.CheckEntry and returns at once when it
 * reports true, and each ends by passing register 31 to OnReturn. sub_00395940 and sub_003959C8
 * form a pair that shares two words at 0x50A74C and 0x50A750: the first moves the stack pointer
 * into an area based at 0x70000000 and copies quadwords into it, and the second moves it back,
 * copies them home and clears both words. sub_00395A58 runs an entry's handler once, using bit 1
 * of the entry's first word as the done mark. sub_00395A98 makes similar handler calls over three
 * passes of entries from sub_003AD2A0 and sub_003AD090, then makes a fixed chain of calls.
 */
using System.Runtime.CompilerServices;
using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // sub_00395940
    public static unsafe void sub_00395940(CpuContext* ctx, byte* ram)
    {
        // 3758400 is 0x395940, the address in the method's name, and every CheckEntry in this file
        // follows that pattern.
        if (RuntimeDispatcher.CheckEntry(3758400, ctx, ram)) return;
        // Register 2 becomes 0x510000. Adding 4294944588 wraps in 32 bits to subtracting 0x58B4,
        // so the read fetches the word at 0x50A74C. A nonzero value there means a switch is
        // already active, and the whole body is skipped.
        ctx->SetS32(2, (int)(unchecked((int)(81 << 16))));
        { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944588u); ctx->SetS32(3, (int)tmp); };
        // The test on register 3 is taken first because the next line, which copies register 2
        // into register 7, runs on both paths; register 7 later addresses 0x50A74C for the store.
        var delay_2375 = ctx->GetU64(3) != ctx->GetU64(0);
        ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
        if (!delay_2375)
        {

            ctx->SetS32(3, (int)(unchecked((int)(1 << 16))));

            // Clears bit 16 of Cop0 register 12 and repeats until a read-back masked with register
            // 3 (0x10000) shows it clear. The bit is set again only after the copy, so the switch
            // and copy happen while it is clear.
            do
            {
                ctx->Cop0[12] &= unchecked((uint)(~(1 << 16)));
                ctx->SetS32(2, (int)ctx->Cop0[12]);
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            } while (ctx->GetU64(2) != ctx->GetU64(0)) ;

            // Register 6 keeps the current stack pointer as the copy source and as the value to
            // save.
            ctx->SetS32(6, ((ctx->GetS32(0) + ctx->GetS32(29))));
            ctx->SetS32(2, (int)(unchecked((int)0x70000000)));
            // New stack pointer = register 5 + 0x70000000 − register 4 × 16, with register 4 a
            // count of 16-byte quadwords. For example, register 5 = 0x4000 and register 4 = 2 give
            // 0x70003FE0, leaving exactly 32 bytes below 0x70004000 for the copy.
            ctx->SetS32(3, ((int)ctx->GetU32(4) << 4));
            ctx->SetS32(5, ((ctx->GetS32(5) + ctx->GetS32(2))));
            ctx->SetS32(5, ((ctx->GetS32(5) - ctx->GetS32(3))));
            // The stack pointer now addresses the start of the destination area, and register 5
            // still addresses it for the copy.
            ctx->SetS32(29, ((ctx->GetS32(0) + ctx->GetS32(5))));
            ctx->SetS32(2, (int)(unchecked((int)(81 << 16))));
            // Saves the old stack pointer at 0x50A74C and the quadword count at 0x50A750;
            // sub_003959C8 reads both to undo the switch.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4294944588u, ctx->GetU32(6));
            // A zero count skips the copy, but the switch and both saved words still stand.
            var delay_2385 = ctx->GetU64(4) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294944592u, ctx->GetU32(4));
            if (!delay_2385)
            {
                bool delay_2389;
                do
                {
                    // Copies one quadword per pass upward from the old stack to the new area. The
                    // count test is taken before register 5 advances, so exactly the requested
                    // count is copied and register 4 ends at zero.
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(4, ((ctx->GetS32(4) + (unchecked((int)(unchecked((int)4294967295)))))));
                    ctx->SetS32(6, ((ctx->GetS32(6) + (int)(unchecked((int)(16))))));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(5), ctx->GetVec(2));
                    delay_2389 = ctx->GetU64(4) != ctx->GetU64(0);
                    ctx->SetS32(5, (ctx->GetS32(5) + (int)(unchecked((int)(16)))));
                } while (delay_2389) ;
            }
            // Bit 16 is set again only on this path; when a switch was already active it is never
            // touched.
            ctx->Cop0[12] |= unchecked((uint)((1 << 16)));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_003959C8
    public static unsafe void sub_003959C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3758536, ctx, ram)) return;
        // Reads the same saved-stack word at 0x50A74C; zero means no switch is active, and the
        // body is skipped.
        ctx->SetS32(3, (int)(unchecked((int)(81 << 16))));
        { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944588u); ctx->SetS32(2, (int)tmp); };
        var delay_2400 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 6 keeps 0x510000 for the final clearing store and is set on both paths.
        ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0)));
        if (!delay_2400)
        {

            ctx->SetS32(3, (int)(unchecked((int)(1 << 16))));

            // The same clear-and-verify loop on bit 16 of Cop0 register 12 as in sub_00395940.
            do
            {
                ctx->Cop0[12] &= unchecked((uint)(~(1 << 16)));
                ctx->SetS32(2, (int)ctx->Cop0[12]);
                ctx->SetU64(2, (ctx->GetU64(2) & ctx->GetU64(3)));
            } while (ctx->GetU64(2) != ctx->GetU64(0)) ;

            // Register 5 takes the current, switched stack pointer as the copy source. Register 4
            // gets the saved stack pointer as the destination, and register 3 gets the quadword
            // count.
            ctx->SetS32(5, ((ctx->GetS32(0) + ctx->GetS32(29))));
            ctx->SetS32(2, (int)(unchecked((int)(81 << 16))));
            { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4294944588u); ctx->SetS32(4, (int)tmp); };
            { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944592u); ctx->SetS32(3, (int)tmp); };
            // The stack pointer goes back to the saved value before the copy-back, which writes
            // the quadwords into the area starting there.
            ctx->SetS32(29, ((ctx->GetS32(0) + ctx->GetS32(4))));
            var delay_2415 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, (int)(unchecked((int)(81 << 16))));
            if (!delay_2415)
            {
                bool delay_2419;
                do
                {
                    // Copies register 3 quadwords from the switched area back to the saved stack,
                    // 16 bytes per pass, ending with register 3 at zero.
                    ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(3, ((ctx->GetS32(3) + (unchecked((int)(unchecked((int)4294967295)))))));
                    ctx->SetS32(5, ((ctx->GetS32(5) + (int)(unchecked((int)(16))))));
                    Ps2Memory.Write128(ctx, ram, ctx->GetU32(4), ctx->GetVec(2));
                    delay_2419 = ctx->GetU64(3) != ctx->GetU64(0);
                    ctx->SetS32(4, (ctx->GetS32(4) + (int)(unchecked((int)(16)))));
                } while (delay_2419) ;
                ctx->SetS32(2, (int)(unchecked((int)(81 << 16))));
            }
            // Zeroing both words marks that no switch is active, which lets sub_00395940 switch
            // again.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4294944588u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294944592u, ctx->GetU32(0));
            ctx->Cop0[12] |= unchecked((uint)((1 << 16)));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00395A50
    public static unsafe void sub_00395A50(CpuContext* ctx, byte* ram)
    {
        // Does nothing beyond the entry check and the return.
        if (RuntimeDispatcher.CheckEntry(3758672, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00395A58
    public static unsafe void sub_00395A58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3758680, ctx, ram)) return;
        { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)); ctx->SetS32(3, (int)tmp); };
        // Register 3 holds the first word of the entry at register 5. A 16-byte frame is opened
        // and register 31 saved there because an indirect call may follow.
        ctx->SetS32(29, ((ctx->GetS32(29) + (unchecked((int)(unchecked((int)4294967280)))))));
        // Bit 1 of that word is the done mark. For example, word 0x6 gives (0x6 >> 1) & 1 = 1 and
        // the handler is skipped, while word 0x4 gives 0 and the handler runs.
        ctx->SetS32(2, (ctx->GetS32(3) >> 1));
        ctx->SetU64(2, (ctx->GetU64(2) & unchecked((ulong)((ulong)(int)(1u)))));
        var delay_2420 = ctx->GetU64(2) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (!delay_2420)
        {
            // Sets bit 1 and stores the word back before calling, so a later call on the same
            // entry skips the handler.
            ctx->SetU64(2, (ctx->GetU64(3) | unchecked((ulong)((ulong)(int)(2u)))));
            { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u); ctx->SetS32(3, (int)tmp); };
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
            { var tmp = Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u); ctx->SetS32(4, (int)(short)tmp); };
            { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u); ctx->SetS32(2, (int)tmp); };
            {
                // Register 3 was read from the entry at offset 8. Its signed halfword at 112 is
                // added to the entry address to form the argument in register 4, and its word at
                // 116 is the call target.
                var tmpVal = ctx->GetU32(2);
                ctx->SetU64(31, 3758732ul);
                ctx->SetS32(4, (((ctx->GetS32(5) + ctx->GetS32(4)))));
                RuntimeDispatcher.CallIndirect(tmpVal, ctx, ram);
            }
        }
        // Restores register 31 and pops the frame on both paths.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ((ctx->GetS32(29) + (int)(unchecked((int)(16))))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00395A98
    public static unsafe void sub_00395A98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3758744, ctx, ram)) return;
        // Opens a 128-byte frame and saves registers 16–22 as quadwords and register 31 at offset
        // 0, because those registers carry values across the many calls below.
        ctx->SetS32(29, ((ctx->GetS32(29) + (unchecked((int)(unchecked((int)4294967168)))))));
        // Registers 22, 20 and 21 hold 0x4A0000 as a base. The word at 0x4A0000 − 0x208C =
        // 0x49DF74 goes to sub_003B35D8 here and again near the end.
        ctx->SetS32(2, (int)(unchecked((int)(74 << 16))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294958964u); ctx->SetS32(4, (int)tmp); };
        ctx->SetU64(22, (ctx->GetU64(2) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        // Registers 16 and 17 hold 0x530000. With the wrapped offset 4294940956 (−0x66E4) they
        // address the word at 0x52991C, which is passed in register 4 to sub_003AD2A0 and to each
        // sub_003AD090 call.
        ctx->SetS32(16, (int)(unchecked((int)(83 << 16))));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3758808ul);
        ctx->SetS32(20, (int)(unchecked((int)(74 << 16))));
        sub_003B35D8(ctx, ram);
        ctx->SetU64(31, 3758816ul);
        { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294940956u); ctx->SetS32(4, (int)tmp); };
        // sub_003AD2A0 returns the first entry in register 2, or zero when there is none.
        sub_003AD2A0(ctx, ram);
        ctx->SetS32(4, (int)(unchecked((int)(74 << 16))));
        // The word at 0x49F5AC is saved in register 18 and replaced with 0x390000 + 23128 =
        // 0x395A58, the same value as sub_00395A58's entry number, until it is restored after
        // sub_00363908.
        ctx->SetS32(3, (int)(unchecked((int)(57 << 16))));
        { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294964652u); ctx->SetS32(18, (int)tmp); };
        ctx->SetS32(3, (ctx->GetS32(3) + 23128));
        ctx->SetU64(21, (ctx->GetU64(4) + ctx->GetU64(0)));
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        var firstListEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294964652u, ctx->GetU32(3));
        if (!firstListEmpty)
        {
            // −3 is the mask that clears only bit 1.
            ctx->SetS32(19, -3);
            { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)); ctx->SetS32(3, (int)tmp); };
            while (true)
            {
                // An entry is considered only when bits 18–23 of its first word are not all zero;
                // for example, 0x00040000 passes and 0x00000004 does not.
                ctx->SetS32(2, (int)(ctx->GetU32(3) >> 18));
                ctx->SetU64(2, (ctx->GetU64(2) & 63ul));
                var noFlags = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, (ctx->GetS32(3) >> 1));
                if (!noFlags)
                {
                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(2, (ctx->GetU64(2) & 1ul));
                    // Both tests check bit 1 of the word. Only when it is clear is bit 1 set and
                    // the handler called through offsets 112/116, the same steps as in
                    // sub_00395A58.
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(2, (ctx->GetU64(4) & 1ul));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            // Masking with −3 and then ORing 2 leaves the word with bit 1 set, and
                            // it is stored before the call.
                            ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(19)));
                            ctx->SetU64(2, (ctx->GetU64(2) | 2ul));
                            { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u); ctx->SetS32(3, (int)tmp); };
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                            { var tmp = Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u); ctx->SetS32(4, (int)(short)tmp); };
                            { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u); ctx->SetS32(2, (int)tmp); };
                            {
                                var tmpVal = ctx->GetU32(2);
                                ctx->SetU64(31, 3758932ul);
                                ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(tmpVal, ctx, ram);
                            }
                        }
                    }
                }
                { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294940956u); ctx->SetS32(4, (int)tmp); };
                // Register 4 is reloaded with the word at 0x52991C because the handler call may
                // change it. sub_003AD090 takes it, plus the current entry in register 5, and
                // returns the next entry; zero ends the pass.
                ctx->SetU64(31, 3758944ul);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003AD090(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)); ctx->SetS32(3, (int)tmp); };
            }
        }
        ctx->SetU64(31, 3758964ul);
        // sub_00363908 is called while the word at 0x49F5AC still holds 0x395A58; the word is
        // restored only afterwards.
        sub_00363908(ctx, ram);
        { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294940956u); ctx->SetS32(4, (int)tmp); };
        ctx->SetU64(31, 3758976ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 4294964652u, ctx->GetU32(18));
        sub_003AD2A0(ctx, ram);
        { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4294964648u); ctx->SetS32(18, (int)tmp); };
        // The word at 0x49F5A8 is saved in register 18 and set to 1 for the length of the second
        // pass.
        ctx->SetS32(3, 1);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        var secondListEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294964648u, ctx->GetU32(3));
        if (!secondListEmpty)
        {
            { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)); ctx->SetS32(2, (int)tmp); };
            while (true)
            {
                // Entries with bit 1 set are only stepped past. The others get two handler calls,
                // through the halfword/word pairs at offsets 88/92 and 96/100 of the table at
                // entry+8, each with the entry address plus the signed halfword as the argument.
                ctx->SetS32(2, (ctx->GetS32(2) >> 1));
                ctx->SetU64(2, (ctx->GetU64(2) & 1ul));
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294940956u); ctx->SetS32(4, (int)tmp); };
                }
                else
                {
                    { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u); ctx->SetS32(2, (int)tmp); };
                    { var tmp = Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 88u); ctx->SetS32(4, (int)(short)tmp); };
                    { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 92u); ctx->SetS32(3, (int)tmp); };
                    {
                        var tmpVal = ctx->GetU32(3);
                        ctx->SetU64(31, 3759036ul);
                        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(tmpVal, ctx, ram);
                    }
                    { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u); ctx->SetS32(2, (int)tmp); };
                    { var tmp = Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 96u); ctx->SetS32(4, (int)(short)tmp); };
                    { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 100u); ctx->SetS32(3, (int)tmp); };
                    {
                        // The table pointer and the halfword are read again after the first call
                        // because that call may change registers 2 to 4.
                        var tmpVal = ctx->GetU32(3);
                        ctx->SetU64(31, 3759056ul);
                        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(tmpVal, ctx, ram);
                    }
                    { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294940956u); ctx->SetS32(4, (int)tmp); };
                }
                ctx->SetU64(31, 3759068ul);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003AD090(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)); ctx->SetS32(2, (int)tmp); };
            }
        }
        { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294940956u); ctx->SetS32(4, (int)tmp); };
        ctx->SetU64(31, 3759092ul);
        // Restores the word at 0x49F5A8 before the third pass starts.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4294964648u, ctx->GetU32(18));
        sub_003AD2A0(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        var thirdListEmpty = ctx->GetU64(16) == ctx->GetU64(0);
        // Register 18 now holds the −3 mask and is set on both paths.
        ctx->SetS32(18, -3);
        if (!thirdListEmpty)
        {
            { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)); ctx->SetS32(3, (int)tmp); };
            while (true)
            {
                ctx->SetS32(2, (ctx->GetS32(3) >> 1));
                ctx->SetU64(2, (ctx->GetU64(2) & 1ul));
                var flagSet = ctx->GetU64(2) != ctx->GetU64(0);
                // Register 2 holds the word with bit 1 cleared. Entries with bit 1 clear get one
                // handler call through offsets 80/84, and entries with it set have that cleared
                // value stored back.
                ctx->SetU64(2, (ctx->GetU64(3) & ctx->GetU64(18)));
                if (!flagSet)
                {
                    { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u); ctx->SetS32(2, (int)tmp); };
                    { var tmp = Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 80u); ctx->SetS32(4, (int)(short)tmp); };
                    { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 84u); ctx->SetS32(3, (int)tmp); };
                    {
                        var tmpVal = ctx->GetU32(3);
                        ctx->SetU64(31, 3759148ul);
                        ctx->SetS32(4, (ctx->GetS32(16) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(tmpVal, ctx, ram);
                    }
                    { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294940956u); ctx->SetS32(4, (int)tmp); };
                }
                else
                {
                    { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294940956u); ctx->SetS32(4, (int)tmp); };
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                }
                ctx->SetU64(31, 3759172ul);
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_003AD090(ctx, ram);
                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (ctx->GetU64(16) == ctx->GetU64(0)) break;
                { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)); ctx->SetS32(3, (int)tmp); };
            }
        }
        // Calls sub_003B35D8 again with the word at 0x49DF74, followed by four more calls that get
        // no argument set up here.
        ctx->SetU64(31, 3759192ul);
        { var tmp = Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4294958964u); ctx->SetS32(4, (int)tmp); };
        sub_003B35D8(ctx, ram);
        ctx->SetU64(31, 3759200ul);
        sub_003B3120(ctx, ram);
        ctx->SetU64(31, 3759208ul);
        sub_003B33D0(ctx, ram);
        ctx->SetU64(31, 3759216ul);
        sub_003B3278(ctx, ram);
        ctx->SetU64(31, 3759224ul);
        sub_003BAD38(ctx, ram);
        // Restores registers 16–22 and 31 from the frame and releases its 128 bytes before
        // returning.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
