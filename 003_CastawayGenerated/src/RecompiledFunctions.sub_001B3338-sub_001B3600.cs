/*
 * Two routines manage circular doubly linked lists of three-word nodes (next at +0, previous at
 * +4, record pointer at +8) kept inside the structure their first argument points to. They work on
 * register state in CpuContext and guest memory through Ps2Memory, with register 29 as stack
 * pointer, 31 as return address, 4 to 7 as arguments and 2 as result. sub_001B3338 fetches a table
 * through sub_00455030 and walks its 96-byte records. For each record that passes checks on its
 * first fields, it appends a node to the list at argument+9652 or the one at argument+14476,
 * choosing by whether the record's halfword array at +76 contains 1. sub_001B3600 walks the list
 * at argument+9652, optionally starting after the node holding a given record, and returns the
 * record of the first node that sub_001B4C30 accepts, or 0. sub_001B35F8 raises the stack pointer
 * by 160 before calling sub_001B3600, whose own subtraction cancels it.
 */
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_001B3338(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this routine's own address, 1782584 (0x1B3338, the hex in the name);
        // when it returns true the body is skipped before anything is saved.
        if (RuntimeDispatcher.CheckEntry(1782584, ctx, ram)) return;
        // Opens a 240-byte frame: offsets 80 to 223 hold saved registers, and offsets 0 to 79 are
        // scratch slots passed by address to the helper calls below.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        ctx->SetS32(2, 5308416);
        // Each callee register is stored before its first overwrite; register 17 is saved here and
        // only then receives the first argument, since adding register 0, which reads as zero,
        // acts as a move.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+208, ctx->GetVec(17));
        // Register 5 is built in two steps, 4915200 then plus 25184, as the second argument of
        // sub_00455030.
        ctx->SetS32(5, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+96, ctx->GetVec(30));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+224, ctx->GetVec(16));
        ctx->SetS32(5, ctx->GetS32(5) + 25184);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+192, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+176, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+160, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+144, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+128, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+112, ctx->GetVec(23));
        // The return address is saved at sp+80 because every call below overwrites register 31
        // with its own return point.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+80, ctx->GetU64(31));
        // Adding 4294944412 to a 32-bit address wraps modulo 2^32, so this reads the word 22884
        // bytes below 5308416; that word is then used as a base, and its word at +1736 becomes the
        // first argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412));
        // Before each call, register 31 gets the address following that call inside this routine;
        // 1782656 here is 72 bytes past the entry address.
        ctx->SetU64(31, 1782656UL);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1736));
        sub_00455030(ctx,ram);
        // The result of sub_00455030 is kept in register 30 through the whole loop and copied to
        // register 4; a zero result goes straight to the epilogue.
        ctx->SetU64(30, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
        bool cond1 = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 16 is reloaded here on every path, so the zero-result and zero-count exits
        // return the caller's value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+224));
        if (!cond1) {
            // The word at table+12 is the record count and is re-read on each pass; register 5 is
            // the index and starts at 0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
            bool cond2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!cond2) {
                // Loop invariants: register 23 points at scratch slot sp+32, register 21 at the
                // list head at argument+9652 and register 20 at the one at argument+14476.
                ctx->SetS32(23, ctx->GetS32(29) + 32);
                ctx->SetS32(21, ctx->GetS32(17) + 9652);
                ctx->SetS32(20, ctx->GetS32(17) + 14476);
                ctx->SetS32(3, 96);
                while(true){
                    // Each pass reloads the record array from table+4 and addresses element
                    // index*96; for index 2 that is base+192. The multiply also fills LO and HI,
                    // as the MIPS mult instruction does, and only the low 32 bits are kept.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
                    var _multResult = (long)ctx->GetS32(5) * (long)ctx->GetS32(3); ctx->LO = (ulong)(int)(_multResult); ctx->HI = (ulong)(int)(_multResult >> 32);
                    ctx->SetS32(3, (int)(_multResult));
                    ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                    // A record whose signed halfword at +0 is zero gets no node; register 22
                    // already holds index+1 for the loop test.
                    bool cond3 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(22, ctx->GetS32(5) + 1);
                    if (!cond3) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                        // When word +4 is zero, the record is still processed if its halfword at
                        // +8 is nonzero. When both are zero it jumps to block4, with register 4
                        // already reset to the table.
                        bool cond4 = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!cond4) {
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 8));
                            bool cond5 = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                            if (cond5) goto block4;
                        }
                        // Register 18 becomes argument+4, later the second argument of
                        // sub_001E5700; the block always jumps to block1, so the scan starts with
                        // register 6 at 0.
                        ctx->SetS32(18, ctx->GetS32(17) + 4);
                        {
                            var tmp = 1;
                            ctx->SetS32(22, ctx->GetS32(5) + 1);
                            if (tmp != 0) goto block1;
                        }
                        // block0 reads the halfword at array+index*2 and counts register 6 up; a
                        // value of exactly 1 leaves register 2 at 1 and ends the scan at block2.
                        block0:;
                        ctx->SetS32(3, (int)(uint)ctx->GetU32(6) << 1);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                        ctx->SetZ32(4, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(2, 1);
                        bool cond6 = ctx->GetU64(4) == ctx->GetU64(2);
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                        if (cond6) goto block2;
                        block1:;
                        // block1 loads the array pointer from word +76. A null pointer gives
                        // length 0; otherwise the length is the word 4 bytes before the array,
                        // since 4294967292 wraps to -4. Example: length 3 holding 0, 1, 5 stops on
                        // the second element with register 2 = 1.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
                        if (ctx->GetU64(2) == ctx->GetU64(0)) {ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));}
                        else{
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292));
                        }
                        // The comparison is signed, so a negative length ends the scan at once.
                        ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1UL : 0UL);
                        if (ctx->GetU64(2) != ctx->GetU64(0)) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 76));
                            goto block0;
                        }
                        // No element equals 1, so the record goes to the list at argument+14476.
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        block2:;
                        // A nonzero register 2 takes the first append sequence, linked into the
                        // list at argument+9652; zero falls through to the second, at
                        // argument+14476.
                        bool cond7 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        if (!cond7) {
                            // sub_001E5860 gets slot sp+0, the argument and the record, and
                            // sub_001E5700 fills sp+16 from argument+4. Register 19 starts at 0
                            // and becomes 1 when the words at sp+0 and sp+16 match, or when the
                            // record's signed halfword at +0 is below the one at sub_001E5780's
                            // result.
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetU64(31, 1782844UL);
                            ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_001E5860(ctx,ram);
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetU64(31, 1782856UL);
                            ctx->SetS32(4, ctx->GetS32(29) + 16);
                            sub_001E5700(ctx,ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                            if (ctx->GetU64(3) == ctx->GetU64(2)) {
                                ctx->SetS32(19, 1);
                            }else{
                                ctx->SetU64(31, 1782880UL);
                                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_001E5780(ctx,ram);
                                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                                ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
                                if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                    ctx->SetS32(19, 1);
                                }
                            }
                            bool cond8 = ctx->GetU64(19) == ctx->GetU64(0);
                            ctx->SetS32(4, ctx->GetS32(29) + 48);
                            // With register 19 set, sub_001E5710 fills sp+48 from sp+0. A pair is
                            // built at sp+64: the record's halfword at +0 zero-extended, then a
                            // zero word at +68. sub_001E58A0 gets sp+32, the argument, sp+48 and
                            // sp+64, and the word it leaves at sp+32 replaces sp+0.
                            if (!cond8) {
                                ctx->SetU64(31, 1782916UL);
                                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                                sub_001E5710(ctx,ram);
                                ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                                ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+68, ctx->GetU32(0));
                                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29)+64, (ushort)ctx->GetU32(3));
                                ctx->SetS32(6, ctx->GetS32(29) + 48);
                                ctx->SetU64(31, 1782948UL);
                                ctx->SetS32(7, ctx->GetS32(29) + 64);
                                sub_001E58A0(ctx,ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0, ctx->GetU32(2));
                            }
                            ctx->SetU64(31, 1782964UL);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            // On this path word +4 of sub_001E5780's result is set to 1 before the
                            // node is allocated.
                            sub_001E5780(ctx,ram);
                            ctx->SetS32(3, 1);
                            // sub_001E58D8 gets argument+9660 (8 past the list head), 12, 4 and 0;
                            // the address it returns is filled as a node whose +8 holds the
                            // record, +0 the head and +4 the head's old previous node.
                            ctx->SetS32(4, ctx->GetS32(17) + 9660);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+4, ctx->GetU32(3));
                            ctx->SetS32(5, 12);
                            ctx->SetS32(6, 4);
                            ctx->SetU64(31, 1782992UL);
                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_001E58D8(ctx,ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+8, ctx->GetU32(16));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+0, ctx->GetU32(21));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+4, ctx->GetU32(3));
                            // These stores link the node before the head, making it the last node:
                            // the old last node's next and the head's previous both become the
                            // node. With an empty list, head.next and head.prev both end up
                            // pointing at it.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3)+0, ctx->GetU32(2));
                            {
                                // Always jumps to block3, past the second append sequence.
                                var tmp = 1;
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(21)+4, ctx->GetU32(2));
                                if (tmp != 0) goto block3;
                            }
                        }
                        // Second append sequence, for records with no 1 in the array; it writes 0
                        // at +4 of sub_001E5780's result and uses argument+14484 and the head at
                        // argument+14476.
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 1783040UL);
                        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_001E5860(ctx,ram);
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 1783052UL);
                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                        sub_001E5700(ctx,ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                        if (ctx->GetU64(3) == ctx->GetU64(2)) {
                            ctx->SetS32(19, 1);
                        }else{
                            ctx->SetU64(31, 1783076UL);
                            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_001E5780(ctx,ram);
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                            ctx->SetU64(2, ctx->GetS64(2) < ctx->GetS64(3) ? 1UL : 0UL);
                            if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                ctx->SetS32(19, 1);
                            }
                        }
                        bool cond9 = ctx->GetU64(19) == ctx->GetU64(0);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        if (!cond9) {
                            ctx->SetU64(31, 1783112UL);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            sub_001E5710(ctx,ram);
                            ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16)));
                            ctx->SetU64(4, ctx->GetU64(23) + ctx->GetU64(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+68, ctx->GetU32(0));
                            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29)+64, (ushort)ctx->GetU32(3));
                            ctx->SetS32(6, ctx->GetS32(29) + 48);
                            ctx->SetU64(31, 1783144UL);
                            ctx->SetS32(7, ctx->GetS32(29) + 64);
                            sub_001E58A0(ctx,ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0, ctx->GetU32(2));
                        }
                        ctx->SetU64(31, 1783160UL);
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        sub_001E5780(ctx,ram);
                        ctx->SetS32(4, ctx->GetS32(17) + 14484);
                        ctx->SetS32(5, 12);
                        ctx->SetS32(6, 4);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetU64(31, 1783184UL);
                        // This store still uses sub_001E5780's result in register 2; it must come
                        // before sub_001E58D8 replaces register 2 with the new node.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+4, ctx->GetU32(0));
                        sub_001E58D8(ctx,ram);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+8, ctx->GetU32(16));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+0, ctx->GetU32(20));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2)+4, ctx->GetU32(3));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3)+0, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20)+4, ctx->GetU32(2));
                    }
                    // block3 resets register 4 to the table after an append; block4 is also where
                    // skipped records land.
                    block3:;
                    ctx->SetU64(4, ctx->GetU64(30) + ctx->GetU64(0));
                    block4:;
                    // The loop continues while index+1 is below the count re-read from table+12,
                    // compared unsigned; register 3 is reset to the stride 96 for the next
                    // multiply.
                    ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
                    ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1UL : 0UL);
                    bool cond10 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(3, 96);
                    if (!cond10) break;
                }
                // Restores register 16 after the loop used it as the record pointer.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+224));
            }
        }
        // The epilogue restores every register saved in the prologue, frees 240 bytes and passes
        // the saved return address to RuntimeDispatcher.OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+208));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+192));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+176));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+160));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+144));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+128));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+112));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+96));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+80));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Entered at 1783288, 8 bytes before sub_001B3600; the frame sub_001B3600 builds therefore
    /// starts at the stack pointer this entry received.
    /// </summary>
    public static unsafe void sub_001B35F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1783288, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        sub_001B3600(ctx,ram);
    }
    public static unsafe void sub_001B3600(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1783296, ctx, ram)) return;
        // Opens a 160-byte frame: registers 16 to 20 at sp+80 to 159, the return address at sp+64,
        // and slots 0, 16, 32 and 48 holding node pointers during the walks.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        ctx->SetS32(2, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+112, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+96, ctx->GetVec(19));
        // The first, second and fourth arguments are kept in registers 18, 19 and 20 for each
        // sub_001B4C30 call; the third stays in register 6 as the record to search for.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+80, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
        // A nonzero word at 4784128+9132 sends the unchanged arguments to sub_001B3738, whose
        // register 2 becomes the result. Register 16 is restored right away because block4 skips
        // that reload.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9132));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+144, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29)+128, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29)+64, ctx->GetU64(31));
        if (ctx->GetU64(3) == ctx->GetU64(0)) {goto block1;}
        ctx->SetU64(31, 1783356UL);
        sub_001B3738(ctx,ram);
        {
            var tmp = 1;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+144));
            if (tmp != 0) goto block4;
        }
        // block0 is reached when sub_001B4C30 returned nonzero; the result is the record pointer
        // at +8 of the node in sp+0.
        block0:;
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        {
            var tmp = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            if (tmp != 0) goto block3;
        }
        block1:;
        // block1 starts at the list head at argument+9652: its word at +0 is the first node, and
        // register 16 keeps the head address as the end marker.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 9652));
        ctx->SetS32(16, ctx->GetS32(18) + 9652);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+16, ctx->GetU32(3));
        // With a nonzero third argument, nodes are scanned from the first for one whose word +8
        // equals it, following +0 links until the walk returns to the head.
        bool cond1 = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0, ctx->GetU32(3));
        if (!cond1) {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            bool cond2 = ctx->GetU64(2) == ctx->GetU64(6);
            if (cond2) {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            goto block2;
            }
            bool cond3 = ctx->GetU64(3) == ctx->GetU64(16);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+16, ctx->GetU32(16));
            if (!cond3) {
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                while(true){
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+32, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+16, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0, ctx->GetU32(3));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
                    if (ctx->GetU64(2) == ctx->GetU64(6)) {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        goto block2;
                    }
                    bool cond4 = ctx->GetU64(3) != ctx->GetU64(4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+16, ctx->GetU32(4));
                    if (!cond4) break;
                }
            }
        }
        // With a zero third argument, or once the scan reached the head, the position in sp+0 is
        // used as it stands.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // block2: if the current node holds the searched value at +8, the position moves one link
        // forward. Example: for list A, B, C with the argument equal to B's record, testing starts
        // at C. With a zero argument, a first node whose +8 word is zero is skipped the same way.
        block2:;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        bool cond5 = !(ctx->GetU64(2) == ctx->GetU64(6));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        if (!cond5) {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+48, ctx->GetU32(3));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+16, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0, ctx->GetU32(2));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        }
        // Second walk: from the current position up to the head, each node's record goes to
        // sub_001B4C30 with the saved first, second and fourth arguments; the first nonzero result
        // exits through block0.
        bool cond6 = ctx->GetU64(2) == ctx->GetU64(16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+16, ctx->GetU32(16));
        if (!cond6) {
            ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
            while(true){
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                bool cond7 = ctx->GetU64(2) == ctx->GetU64(17);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+16, ctx->GetU32(17));
                if (cond7) break;
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 1783544UL);
                ctx->SetU64(7, ctx->GetU64(20) + ctx->GetU64(0));
                sub_001B4C30(ctx,ram);
                bool cond9 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (cond9) {goto block0;}
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+32, ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+16, ctx->GetU32(16));
                bool cond8 = !(ctx->GetU64(3) == ctx->GetU64(16));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29)+0, ctx->GetU32(3));
                if (!cond8) break;
            }
        }
        // No node was accepted, or the position was already the head, so the result is 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        // block3 restores register 16; block4 is entered directly from the sub_001B3738 path,
        // which restored it already.
        block3:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+144));
        block4:;
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+128));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+112));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+96));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29)+80));
        // Restores the return address and registers 17 to 20, frees the frame and returns through
        // RuntimeDispatcher.OnReturn, with register 2 holding the result.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)+64));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
