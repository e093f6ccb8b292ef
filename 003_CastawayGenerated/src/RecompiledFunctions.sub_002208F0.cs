/*
 * Runs one routine of the emulated MIPS program against the CpuContext register file and the ram
 * image. It takes its inputs in registers 4, 5 and 6 and copies them into registers 22, 21 and 30,
 * which survive the calls. Register 21's object is the first argument of every sub_001B71B8,
 * sub_001DF0D0 and sub_001B76C8 call, and its word at offset 12 chooses between two branches
 * wherever the code tests it: nonzero puts values into stack slots before those calls, zero reads
 * the slots back after them and feeds them into lookups on register 22's object. Register 30 is
 * compared against 47, 52, 54, 57 and 64 to decide which sections run, while several loops walk
 * the record chain at offset 40 of register 22's object through offset 184. Every call is preceded
 * by setting register 31, and the function ends by restoring saved registers and passing register
 * 31 to RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        public static unsafe void sub_002208F0(CpuContext* ctx, byte* ram)
        {
            // When RuntimeDispatcher.CheckEntry returns true the function returns at once, before
            // reserving its frame, so that path has no stack restore and no OnReturn call.
            if (RuntimeDispatcher.CheckEntry(0x0022_08f0, ctx, ram)) return;
            // Register 29 is the stack pointer and 240 bytes are reserved. Register 31 is saved in
            // an 8-byte slot at offset 80, and the 16-byte slots from 96 up to 224 hold the other
            // saved registers; 224 + 16 = 240 fills the frame exactly. Offsets 0 to 79 are scratch
            // slots that the calls below read or fill.
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + -240)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(30));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(21));
            // Register 0 always reads as zero, so adding it is a plain copy: the third argument
            // moves into register 30. The copies into 21 and 22 below are interleaved with the
            // saves, but each register is stored before it is overwritten.
            ctx->SetU64(30, unchecked(ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(22));
            ctx->SetU64(21, unchecked(ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(16));
            ctx->SetU64(22, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(17));
            // Register 2 becomes 1 when register 30 is below 47 as a signed 64-bit value, and that
            // case skips straight to the shared tail. Example: 46 gives 1 and skips, 47 gives 0
            // and runs the whole block.
            ctx->SetU64(2, (ulong)((ctx->GetS64(30) < 47L) ? 1 : 0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(23));
            bool bne_3_taken = !(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
            // Register 31 has its own slot at offset 80 and is reloaded from there just before the
            // return.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
            if (!bne_3_taken)
            {
                // Stores 1 in the stack word at offset 48 and passes that slot's address as the
                // second argument of sub_001B7058; the slot is read back afterwards, and only a
                // nonzero value there makes sub_001DEF68 run on register 21's object.
                ctx->SetS32(2, 1);
                ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU32(2));
                // Like every call in this function, register 31 is first set to the address
                // following the call site, given in hex, as the MIPS call convention does.
                ctx->SetU64(31, 2230596U);//0x00220944
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 48)));
                sub_001B7058(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48));
                bool bnel_0_taken = (ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                // Register 3 is set again on the inner path after sub_001DEF68, so both paths
                // arrive below with the same value, which the OR with 27476 completes into the key
                // word stored at stack offset 52.
                ctx->SetS32(3, unchecked((int)(2144927744U)));
                if (!bnel_0_taken)
                {
                    ctx->SetU64(31, 2230616U);//0x00220958
                    ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                    sub_001DEF68(ctx, ram);
                    ctx->SetS32(3, unchecked((int)(2144927744U)));
                }
                ctx->SetS32(2, unchecked((int)(5308416U)));
                ctx->SetU64(3, unchecked(ctx->GetU64(3) | 27476UL));
                // Reads a word from a fixed global location: the large unsigned constant wraps in
                // 32-bit addition, so the address is 5308416 minus 22884. The object found there
                // supplies the list searched below.
                ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412U))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(3));
                // Register 18 holds the address of the key slot so the key can be reread on every
                // pass, and register 17, zeroed below, trails one node behind as the previous
                // node.
                ctx->SetS32(18, unchecked((int)(ctx->GetS32(29) + 52)));
                // Register 19 is a base at offset 84 of the global object and register 20 the
                // index 84; on a hit the head word is located as base plus index times 4, that is
                // 84 + 336 = 420, the same word the walk starts from.
                ctx->SetS32(19, unchecked((int)(ctx->GetS32(4) + 84)));
                ctx->SetS32(20, unchecked((int)(84)));
                // Register 23 starts at the head of a singly linked list whose next pointer sits
                // at offset 212 of each node. After the search it holds the matching node or zero,
                // and later it is compared against each record's offset-236 word.
                ctx->SetS32(23, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 420))));
                ctx->SetU64(17, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                goto L1;
            // Advances to the next node through its offset-212 link.
            L0:
                ctx->SetS32(23, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 212))));
            L1:
                if (ctx->GetU64(23) == (ulong)(ctx->GetU64(0)))
                {
                    // The list ended without a match, so register 23 stays zero and only the
                    // offset-12 word of register 21's object is fetched for the branch that
                    // follows.
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12))));
                }
                else
                {
                    // Loads the key into register 16 before calling sub_001D9E90 on the current
                    // node, so it can be compared with the register 2 result after the call.
                    ctx->SetS32(16, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)))));
                    ctx->SetU64(31, 2230688U);//0x002209a0
                    ctx->SetU64(4, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
                    sub_001D9E90(ctx, ram);
                    bool beq_5_taken = (ctx->GetU64(16) == (ulong)(ctx->GetU64(2)));
                    if (!beq_5_taken)
                    {
                        // No match: this node becomes the previous node and the walk continues.
                        ctx->SetU64(17, unchecked(ctx->GetU64(23) + ctx->GetU64(0)));
                        goto L0;
                    }
                    // A match with a nonzero previous node is moved to the front of the list; a
                    // match already at the head, with the previous node still zero, leaves the
                    // links as they are.
                    bool beq_10_taken = (ctx->GetU64(17) == (ulong)(ctx->GetU64(0)));
                    ctx->SetS32(3, unchecked((int)((int)ctx->GetU32(20) << (int)(2))));
                    if (!beq_10_taken)
                    {
                        // Copies the node's next pointer into the previous node, then points the
                        // node at the old head and stores it as the new head, reading the old head
                        // before replacing it. Example: A→B→C with B matched becomes B→A→C.
                        ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 212))));
                        ctx->SetS32(3, unchecked((int)(ctx->GetS32(19) + ctx->GetS32(3))));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 212, ctx->GetU32(4));
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)))));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 212, ctx->GetU32(2));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(23));
                    }
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12))));
                }
                // The offset-12 word of register 21's object picks the branch: nonzero writes
                // halfwords into the stack before each sub_001B71B8 call, zero calls first and
                // reads the halfword at stack offset 4 afterwards.
                bool bnel_1_taken = (ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 4)));
                if (!bnel_1_taken)
                {
                    // Register 16 walks the chain that starts at offset 40 of register 22's object
                    // and is linked through offset 184; an empty chain goes straight to the
                    // closing zero entry.
                    ctx->SetS32(16, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 40))));
                    bool bnel_2_taken = (ctx->GetU64(16) == (ulong)(ctx->GetU64(0)));
                    ctx->SetS32(17, unchecked((int)(ctx->GetS32(29) + 2)));
                    if (!bnel_2_taken)
                    {
                        // For each record its signed halfword at offset 192 goes to stack offset 0
                        // and is passed by address to sub_001B71B8 with count 1. Its offset-236
                        // word then goes to stack offset 56 and is passed by address to
                        // sub_0021D1B0 with a global object, register 21's object, 1 and register
                        // 30.
                        ctx->SetS32(2, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 192))));
                        while (true)
                        {
                            ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
                            ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                            ctx->SetS32(6, unchecked((int)(1)));
                            ctx->SetU64(31, 2230780U);//0x002209fc
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)(ctx->GetU32(2)));
                            sub_001B71B8(ctx, ram);
                            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236))));
                            ctx->SetS32(3, unchecked((int)(5308416U)));
                            // The global object is reloaded on every pass from the same wrapped
                            // address, 5308416 minus 22884, instead of being kept in a register
                            // across the calls.
                            ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944412U))));
                            ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 56)));
                            ctx->SetU64(6, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(2));
                            ctx->SetS32(7, unchecked((int)(1)));
                            ctx->SetU64(31, 2230816U);//0x00220a20
                            ctx->SetU64(8, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
                            sub_0021D1B0(ctx, ram);
                            ctx->SetS32(16, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184))));
                            bool beq_15_taken = (ctx->GetU64(16) == (ulong)(ctx->GetU64(0)));
                            if (beq_15_taken) break;
                            ctx->SetS32(2, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 192))));
                        }
                    }
                    // After the last record a zero halfword at stack offset 2 goes through
                    // sub_001B71B8, so the sequence ends with a zero entry, the same value that
                    // ends the reading loop in the other branch.
                    ctx->SetU64(5, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 2, (ushort)(ctx->GetU32(0)));
                    ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2230848U);//0x00220a40
                    ctx->SetS32(6, unchecked((int)(1)));
                    sub_001B71B8(ctx, ram);
                }
                else
                {
                    // Reading branch: it enters at the loop bottom, so sub_001B71B8 is called on
                    // stack offset 4 before the halfword there is first checked, and a zero
                    // halfword ends the loop.
                    ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                    goto L6;
                L2:
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 60)));
                    ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412U))));
                    ctx->SetU64(6, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                    ctx->SetS32(7, unchecked((int)(1)));
                    ctx->SetU64(31, 2230888U);//0x00220a68
                    ctx->SetU64(8, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
                    sub_0021D1B0(ctx, ram);
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60))));
                    bool beq_16_taken = (ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                    ctx->SetS32(4, unchecked((int)(9)));
                    if (!beq_16_taken)
                    {
                        // A nonzero result is followed to its offset-56 object. Only when that
                        // object's signed halfword at offset 18 equals 9 is the result replaced by
                        // a list lookup; otherwise it goes unchanged to sub_00221460.
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56))));
                        ctx->SetS32(3, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 18))));
                        bool bne_14_taken = !(ctx->GetU64(3) == (ulong)(ctx->GetU64(4)));
                        ctx->SetS32(5, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60))));
                        if (bne_14_taken) goto L5;
                        // Repeats the keyed move-to-front search on a second list headed at offset
                        // 416 of the global object, using its own constant key at stack offset 64.
                        // Register 18 trails as the previous node and register 19 holds the head's
                        // address.
                        ctx->SetS32(2, unchecked((int)(5308416U)));
                        ctx->SetS32(20, unchecked((int)(ctx->GetS32(29) + 64)));
                        ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944412U))));
                        ctx->SetU64(18, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetS32(2, unchecked((int)(3041525760U)));
                        ctx->SetU64(2, unchecked(ctx->GetU64(2) | 62035UL));
                        ctx->SetS32(17, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 416))));
                        ctx->SetS32(19, unchecked((int)(ctx->GetS32(3) + 416)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetU32(2));
                        goto L4;
                    L3:
                        ctx->SetS32(17, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212))));
                    L4:
                        bool beq_18_taken = (ctx->GetU64(17) == (ulong)(ctx->GetU64(0)));
                        if (beq_18_taken)
                        {
                            // The list ran out without a match, so register 17 is zero and zero is
                            // written to stack offset 60.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(17));
                        }
                        else
                        {
                            ctx->SetS32(16, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)))));
                            ctx->SetU64(31, 2230984U);//0x00220ac8
                            ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                            sub_001D9E90(ctx, ram);
                            bool beq_22_taken = (ctx->GetU64(16) == (ulong)(ctx->GetU64(2)));
                            if (!beq_22_taken)
                            {
                                ctx->SetU64(18, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                                goto L3;
                            }
                            bool beq_20_taken = (ctx->GetU64(18) == (ulong)(ctx->GetU64(0)));
                            if (beq_20_taken)
                            {
                                // The match was already at the head, so it is stored at stack
                                // offset 60 with its links untouched.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(17));
                            }
                            else
                            {
                                // Unlinks the match and pushes it onto the head at offset 416 with
                                // the same three writes as the first search, then records it at
                                // stack offset 60.
                                ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 212, ctx->GetU32(2));
                                ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)))));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 212, ctx->GetU32(3));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(17));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(17));
                            }
                        }
                    }
                    ctx->SetS32(5, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 60))));
                // Calls sub_00221460 with register 22's object, the looked-up value and zero; its
                // register 2 result becomes the second argument of sub_00222EA0.
                L5:
                    ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2231040U);//0x00220b00
                    ctx->SetU64(4, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
                    sub_00221460(ctx, ram);
                    // The halfword at stack offset 4 is read zero-extended, then shifted left 16
                    // and arithmetically right 16, which sign-extends it: 0xFFFF becomes -1 while
                    // 0x7FFF stays 32767.
                    ctx->SetZ32(6, (uint)((ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4)));
                    ctx->SetU64(5, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetU64(4, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
                    ctx->SetS32(7, unchecked((int)(1)));
                    ctx->SetS32(6, unchecked((int)((int)ctx->GetU32(6) << (int)(16))));
                    ctx->SetU64(31, 2231068U);//0x00220b1c
                    ctx->SetS32(6, unchecked((int)((int)ctx->GetS32(6) >> (int)16)));
                    sub_00222EA0(ctx, ram);
                    // Sets the arguments for the sub_001B71B8 call at the loop bottom, whose stack
                    // offset 4 is tested next.
                    ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                    ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 4)));
                L6:
                    ctx->SetU64(31, 2231084U);//0x00220b2c
                    ctx->SetS32(6, unchecked((int)(1)));
                    sub_001B71B8(ctx, ram);
                    ctx->SetZ32(2, (uint)((ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 4)));
                    bool bne_19_taken = !(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                    // Register 2 is set to the global base after the test but before the jump,
                    // because the loop top adds the wrapped offset to it.
                    ctx->SetS32(2, unchecked((int)(5308416U)));
                    if (bne_19_taken) goto L2;
                }
                // Both branches meet here and call sub_001B76C8 on register 21's object before the
                // per-record pass.
                ctx->SetU64(31, 2231104U);//0x00220b40
                ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                sub_001B76C8(ctx, ram);
                ctx->SetS32(16, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 40))));
                bool beq_23_taken = (ctx->GetU64(16) == (ulong)(ctx->GetU64(0)));
                if (beq_23_taken)
                {
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12))));
                    goto L9;
                }
                // -129 has every bit set except 0x80, so the AND with it and the OR with 128 below
                // leave bit 0x80 set and all other bits as they were. Example: 0x05 becomes 0x85.
                ctx->SetS32(18, unchecked((int)(-129)));
                ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236))));
                while (true)
                {
                    // Register 17 becomes the fourth argument of the offset-440 call: 1 when the
                    // record's offset-236 word is the node from the first search, or when its
                    // offset-56 object holds the constant at offset 28; otherwise 0.
                    bool bne_21_taken = !(ctx->GetU64(2) == (ulong)(ctx->GetU64(23)));
                    ctx->SetU64(17, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (bne_21_taken)
                    {
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56))));
                        ctx->SetS32(3, unchecked((int)(3041525760U)));
                        ctx->SetU64(3, unchecked(ctx->GetU64(3) | 62035UL));
                        ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28))));
                        bool bne_22_taken = !(ctx->GetU64(4) == (ulong)(ctx->GetU64(3)));
                        if (bne_22_taken)
                        {
                            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12))));
                            goto L7;
                        }
                    }
                    ctx->SetS32(17, unchecked((int)(1)));
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12))));
                L7:
                    bool bnel_7_taken = !(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                    // Register 2 now holds the record's offset-80 table. Each indirect call takes
                    // a signed halfword and a target word from it, and the halfword is added to
                    // the record address to form register 4.
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80))));
                    if (!bnel_7_taken)
                    {
                        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 240))));
                        ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 244))));
                        ctx->SetU64(31, 2231192U);//0x00220b98
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(4))));
                        // With the offset-12 word zero, the offset-240 entry is called first; the
                        // table is then reloaded, the offset-440 entry gets register 21's object,
                        // register 30 and the flag, and finally bit 0x80 of the record's
                        // offset-228 word is set.
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 80))));
                        ctx->SetU64(7, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(5, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                        ctx->SetU64(6, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
                        ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 440))));
                        ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 444))));
                        ctx->SetU64(31, 2231224U);//0x00220bb8
                        ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(4))));
                        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 228))));
                        ctx->SetU64(2, unchecked(ctx->GetU64(2) & ctx->GetU64(18)));
                        ctx->SetU64(2, unchecked(ctx->GetU64(2) | 128UL));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 228, ctx->GetU32(2));
                        goto L8;
                    }
                    // With the offset-12 word nonzero only the offset-440 entry is called, with
                    // the same arguments, and the word at offset 228 is not touched.
                    ctx->SetU64(7, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(5, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                    ctx->SetU64(6, unchecked(ctx->GetU64(30) + ctx->GetU64(0)));
                    ctx->SetS32(4, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 440))));
                    ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 444))));
                    ctx->SetU64(31, 2231272U);//0x00220be8
                    ctx->SetS32(4, unchecked((int)(ctx->GetS32(16) + ctx->GetS32(4))));
                    RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
                // Below 54 nothing more happens for this record. Otherwise sub_001DF0D0 gets a
                // slot in the word array at offset 24 of register 22's object, chosen by the
                // record's halfword at offset 192 minus 1: index 3 gives byte offset (3 - 1) × 4 =
                // 8.
                L8:
                    ctx->SetU64(2, (ulong)((ctx->GetS64(30) < 54L) ? 1 : 0));
                    if (!(ctx->GetU64(2) == (ulong)(ctx->GetU64(0))))
                    {
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12))));
                    }
                    else
                    {
                        ctx->SetS32(5, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 192))));
                        ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 24))));
                        ctx->SetS32(6, unchecked((int)(1)));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + -1)));
                        ctx->SetS32(5, unchecked((int)((int)ctx->GetU32(5) << (int)(2))));
                        ctx->SetU64(31, 2231316U);//0x00220c14
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(5))));
                        sub_001DF0D0(ctx, ram);
                        // For 54 to 56 the same slot is rewritten after the call, first as its
                        // halfword at the slot address zero-extended, then ORed with 65536. On a
                        // little-endian layout 0xABCD1234 becomes 0x00001234 and then 0x00011234.
                        ctx->SetU64(2, (ulong)((ctx->GetS64(30) < 57L) ? 1 : 0));
                        bool bne_20_taken = !(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                        ctx->SetS32(5, unchecked((int)(65536U)));
                        if (bne_20_taken)
                        {
                            ctx->SetS32(3, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 192))));
                            ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 24))));
                            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + -1)));
                            ctx->SetS32(3, unchecked((int)((int)ctx->GetU32(3) << (int)(2))));
                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + ctx->GetS32(3))));
                            ctx->SetZ32(2, (uint)((ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4))));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                            ctx->SetS32(3, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 192))));
                            ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 24))));
                            ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + -1)));
                            ctx->SetS32(3, unchecked((int)((int)ctx->GetU32(3) << (int)(2))));
                            ctx->SetS32(4, unchecked((int)(ctx->GetS32(4) + ctx->GetS32(3))));
                            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)))));
                            ctx->SetU64(2, unchecked(ctx->GetU64(2) | ctx->GetU64(5)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                        }
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12))));
                    }
                    // sub_001DF0F0 runs only when the offset-12 word is zero, while sub_001B76C8
                    // follows for every record before the cursor moves on through offset 184.
                    bool beq_31_taken = (ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                    if (beq_31_taken)
                    {
                        ctx->SetU64(31, 2231408U);//0x00220c70
                        ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                        sub_001DF0F0(ctx, ram);
                    }
                    ctx->SetU64(31, 2231416U);//0x00220c78
                    ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                    sub_001B76C8(ctx, ram);
                    ctx->SetS32(16, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184))));
                    bool beq_24_taken = (ctx->GetU64(16) == (ulong)(ctx->GetU64(0)));
                    if (beq_24_taken) break;
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 236))));
                }
                // Third pass over the same chain: each record goes to sub_0034ACE8 with a second
                // global object read from 5308416 minus 22872, which is reloaded after every call.
                ctx->SetS32(16, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 40))));
                bool beq_25_taken = (ctx->GetU64(16) == (ulong)(ctx->GetU64(0)));
                if (beq_25_taken)
                {
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12))));
                    goto L9;
                }
                ctx->SetS32(17, unchecked((int)(5308416U)));
                ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944424U))));
                bool bne_23_taken;
                do
                {
                    ctx->SetU64(31, 2231456U);//0x00220ca0
                    ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_0034ACE8(ctx, ram);
                    ctx->SetS32(16, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184))));
                    bne_23_taken = !(ctx->GetU64(16) == (ulong)(ctx->GetU64(0)));
                    ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4294944424U))));
                } while (bne_23_taken);
            }
            // Callers with register 30 below 47 join here, and the offset-12 word fetched now
            // drives the branch below.
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12))));
        L9:
            bool beq_26_taken = (ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
            // Register 16 keeps the address of the word at offset 8320 of register 22's object, so
            // a lookup result can be stored back into it.
            ctx->SetS32(16, unchecked((int)(ctx->GetS32(22) + 8320)));
            if (!beq_26_taken)
            {
                // In the writing case the halfword sent is the pointed-to object's offset-192
                // value, or 0 when the pointer is null, placed at stack offset 16.
                ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8320))));
                bool beq_27_taken = (ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                if (beq_27_taken)
                {
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                }
                else
                {
                    ctx->SetS32(2, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192))));
                }
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16, (ushort)(ctx->GetU32(2)));
            }
            ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
            ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 16)));
            ctx->SetU64(31, 2231520U);//0x00220ce0
            ctx->SetS32(6, unchecked((int)(1)));
            sub_001B71B8(ctx, ram);
            // Register 2 first holds the offset-12 word for the branch and is then overwritten
            // with the below-52 test, so the reading path recomputes that test after its own call.
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12))));
            bool bne_24_taken = !(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
            ctx->SetU64(2, (ulong)((ctx->GetS64(30) < 52L) ? 1 : 0));
            if (!bne_24_taken)
            {
                // Reading case: the halfword at stack offset 16 is sign-extended and resolved by
                // sub_00255750 on register 22's object, and the result replaces the word at offset
                // 8320.
                ctx->SetS32(5, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16))));
                ctx->SetU64(31, 2231544U);//0x00220cf8
                ctx->SetU64(4, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
                sub_00255750(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
                ctx->SetU64(2, (ulong)((ctx->GetS64(30) < 52L) ? 1 : 0));
            }
            // Below 52 the slot-array and setup sections are skipped, and register 5 carries the
            // chain head into the final loops.
            if (!(ctx->GetU64(2) == (ulong)(ctx->GetU64(0))))
            {
                ctx->SetS32(5, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 40))));
            }
            else
            {
                // The words at offsets 8240 and 8244 bound an array of 4-byte slots, so (end -
                // begin) >> 2 is the slot count: begin 0x1000 and end 0x1010 give 4. The count
                // goes to stack offset 68 and through sub_001DF0D0, and the value read back
                // becomes the wanted count.
                ctx->SetS32(17, unchecked((int)(ctx->GetS32(22) + 8240)));
                ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8240))));
                ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4))));
                ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                ctx->SetS32(6, unchecked((int)(1)));
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 68)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(3))));
                ctx->SetU64(19, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 2)));
                ctx->SetU64(31, 2231604U);//0x00220d34
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(2));
                sub_001DF0D0(ctx, ram);
                ctx->SetS32(16, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4))));
                ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8240))));
                ctx->SetS32(6, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 68))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(16) - ctx->GetS32(4))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 2)));
                // Register 16 keeps the end seen after the call. An unsigned compare grows the
                // array when the current count is below the wanted count, and otherwise truncates
                // it; equal counts take the truncation path.
                ctx->SetU64(3, (ulong)((ctx->GetU64(2) < ctx->GetU64(6)) ? 1 : 0));
                bool bne_25_taken = !(ctx->GetU64(3) == (ulong)(ctx->GetU64(0)));
                ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                if (bne_25_taken)
                {
                    // Growth: sub_00243CA8 receives the address of the begin/end pair, the current
                    // end, the number of missing slots and a pointer to a zero word at stack
                    // offset 72. Register 20 records whether register 30 is below 64 for a later
                    // choice.
                    ctx->SetS32(6, unchecked((int)(ctx->GetS32(6) - ctx->GetS32(2))));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetU32(0));
                    ctx->SetU64(4, unchecked(ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetS32(7, unchecked((int)(ctx->GetS32(29) + 72)));
                    ctx->SetU64(31, 2231660U);//0x00220d6c
                    ctx->SetU64(20, (ulong)((ctx->GetS64(30) < 64L) ? 1 : 0));
                    sub_00243CA8(ctx, ram);
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4))));
                    goto L10;
                }
                // Truncation: register 18 is begin plus the wanted count times 4, the new end
                // position, and sub_00463750 gets that address, the old end and 0.
                ctx->SetS32(2, unchecked((int)((int)ctx->GetU32(6) << (int)(2))));
                ctx->SetS32(18, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(4))));
                ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                ctx->SetU64(4, unchecked(ctx->GetU64(18) + ctx->GetU64(0)));
                ctx->SetU64(31, 2231692U);//0x00220d8c
                ctx->SetU64(20, (ulong)((ctx->GetS64(30) < 64L) ? 1 : 0));
                sub_00463750(ctx, ram);
                ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4))));
                ctx->SetU64(3, unchecked(ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                bool bne_27_taken = !(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                if (!bne_27_taken)
                {
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4))));
                }
                else
                {
                    ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 4)));
                    bool bne_26_taken;
                    do
                    {
                        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                        bne_26_taken = !(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                        ctx->SetS32(3, unchecked((int)(ctx->GetS32(3) + 4)));
                    } while (bne_26_taken);
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4))));
                }
                // The stored end is lowered by the distance from the new end position to the end
                // captured before the call. With begin 0x1000, end 0x1010, a wanted count of 2 and
                // the end still 0x1010, the distance is 8 and the end becomes 0x1008.
                ctx->SetS32(3, unchecked((int)(ctx->GetS32(16) - ctx->GetS32(18))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(3))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
                ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4))));
            // The slot count is recomputed from the current begin and end, and register 16 becomes
            // the index starting at zero; a count of zero skips the loop.
            L10:
                ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8240))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(3))));
                ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 2)));
                bool beq_28_taken = (ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                ctx->SetU64(16, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                if (!beq_28_taken)
                {
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8240))));
                    while (true)
                    {
                        // Register 17 is the address of slot i. In the writing case the halfword
                        // sent is the slot object's offset-192 value, or 0 for a null slot; in the
                        // reading case the halfword read back is resolved by sub_00255750 and
                        // stored into the slot.
                        ctx->SetS32(3, unchecked((int)((int)ctx->GetU32(16) << (int)(2))));
                        ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12))));
                        bool beq_29_taken = (ctx->GetU64(4) == (ulong)(ctx->GetU64(0)));
                        ctx->SetS32(17, unchecked((int)(ctx->GetS32(2) + ctx->GetS32(3))));
                        if (!beq_29_taken)
                        {
                            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)))));
                            bool beq_30_taken = (ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                            if (beq_30_taken)
                            {
                                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                            }
                            else
                            {
                                ctx->SetS32(2, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 192))));
                            }
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 16, (ushort)(ctx->GetU32(2)));
                        }
                        ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                        ctx->SetS32(5, unchecked((int)(ctx->GetS32(29) + 16)));
                        ctx->SetU64(31, 2231844U);//0x00220e24
                        ctx->SetS32(6, unchecked((int)(1)));
                        sub_001B71B8(ctx, ram);
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 12))));
                        if (!(ctx->GetU64(2) == (ulong)(ctx->GetU64(0))))
                        {
                            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4))));
                        }
                        else
                        {
                            ctx->SetS32(5, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 16))));
                            ctx->SetU64(31, 2231868U);//0x00220e3c
                            ctx->SetU64(4, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
                            sub_00255750(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
                            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4))));
                        }
                        // Begin and end are reread and the count recomputed on every pass, with
                        // the index compared unsigned, so the loop stops once the index reaches
                        // the current count.
                        ctx->SetS32(16, unchecked((int)(ctx->GetS32(16) + 1)));
                        ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8240))));
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) - ctx->GetS32(3))));
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 2)));
                        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(2)) ? 1 : 0));
                        bool bne_28_taken = !(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                        if (!bne_28_taken) break;
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 8240))));
                    }
                }
                // Register 20 is set only on the two paths above, both from the same below-64
                // test. Below 64, a stack object at offset 32 is set up by sub_00261040, passed
                // with register 21's object to sub_001B77C8, then given to sub_00261160 with 2;
                // otherwise sub_001B7938 gets register 21's object and the fixed address 5308416 +
                // 2224.
                bool beq_32_taken = (ctx->GetU64(20) == (ulong)(ctx->GetU64(0)));
                ctx->SetS32(16, unchecked((int)(ctx->GetS32(29) + 32)));
                if (!beq_32_taken)
                {
                    ctx->SetU64(31, 2231920U);//0x00220e70
                    ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_00261040(ctx, ram);
                    ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2231932U);//0x00220e7c
                    ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_001B77C8(ctx, ram);
                    ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2231944U);//0x00220e88
                    ctx->SetS32(5, unchecked((int)(2)));
                    sub_00261160(ctx, ram);
                    ctx->SetS32(5, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 40))));
                    goto L11;
                }
                ctx->SetS32(5, unchecked((int)(5308416U)));
                ctx->SetU64(4, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
                ctx->SetU64(31, 2231968U);//0x00220ea0
                ctx->SetS32(5, unchecked((int)(ctx->GetS32(5) + 2224)));
                sub_001B7938(ctx, ram);
                ctx->SetS32(5, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 40))));
            }
        // Fourth pass over the chain in register 5: a record whose offset-236 word leads through
        // offset 56 to the constant at offset 28 is passed by its offset-192 halfword to
        // sub_00221E70, and the walk then restarts from the head at offset 40; other records just
        // advance through offset 184.
        L11:
            bool beq_33_taken = (ctx->GetU64(5) == (ulong)(ctx->GetU64(0)));
            ctx->SetS32(3, unchecked((int)(5308416U)));
            if (!beq_33_taken)
            {
                ctx->SetS32(16, unchecked((int)(3041525760U)));
                ctx->SetU64(16, unchecked(ctx->GetU64(16) | 62035UL));
                ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 236))));
                while (true)
                {
                    ctx->SetS32(3, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56))));
                    ctx->SetS32(4, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28))));
                    bool bne_29_taken = !(ctx->GetU64(4) == (ulong)(ctx->GetU64(16)));
                    if (bne_29_taken)
                    {
                        ctx->SetS32(5, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 184))));
                    }
                    else
                    {
                        ctx->SetS32(5, unchecked((int)((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 192))));
                        ctx->SetU64(31, 2232020U);//0x00220ed4
                        ctx->SetU64(4, unchecked(ctx->GetU64(22) + ctx->GetU64(0)));
                        sub_00221E70(ctx, ram);
                        ctx->SetS32(5, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 40))));
                    }
                    bool beq_34_taken = (ctx->GetU64(5) == (ulong)(ctx->GetU64(0)));
                    if (beq_34_taken) break;
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 236))));
                }
                ctx->SetS32(3, unchecked((int)(5308416U)));
            }
            // Reads an object pointer from the global at 5308416 minus 22912 and takes its
            // offset-168 word; when that word is zero the last loop is skipped.
            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944384U))));
            ctx->SetS32(17, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 168))));
            bool beq_37_taken = (ctx->GetU64(17) == (ulong)(ctx->GetU64(0)));
            // Register 16 is restored from its slot here and again after the loop, because the
            // loop reuses it as the chain cursor.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
            if (!beq_37_taken)
            {
                ctx->SetS32(16, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 40))));
                bool beq_38_taken = (ctx->GetU64(16) == (ulong)(ctx->GetU64(0)));
                if (beq_38_taken)
                {
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
                }
                else
                {
                    ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196))));
                    while (true)
                    {
                        // A record qualifies only when its offset-196 and offset-200 words,
                        // shifted right arithmetically by 4, are both above zero. 0x20 gives 2 and
                        // passes, while 0x0F gives 0 and negatives stay negative, so both fail.
                        // Qualifying records go to sub_001A1260 with the offset-168 object.
                        ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 4)));
                        bool blez_1_taken = (ctx->GetS64(2) <= 0L);
                        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!blez_1_taken)
                        {
                            ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200))));
                            ctx->SetS32(2, unchecked((int)(ctx->GetS32(2) >> 4)));
                            bool bgtz_0_taken = (ctx->GetS64(2) > 0L);
                            ctx->SetS32(2, unchecked((int)(1)));
                            if (!bgtz_0_taken)
                            {
                                ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                            }
                        }
                        bool bne_32_taken = !(ctx->GetU64(2) == (ulong)(ctx->GetU64(0)));
                        ctx->SetU64(4, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
                        if (bne_32_taken)
                        {
                            ctx->SetU64(31, 2232120U);//0x00220f38
                            ctx->SetU64(5, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_001A1260(ctx, ram);
                        }
                        ctx->SetS32(16, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 184))));
                        bool beq_39_taken = (ctx->GetU64(16) == (ulong)(ctx->GetU64(0)));
                        if (beq_39_taken) break;
                        ctx->SetS32(2, unchecked((int)((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196))));
                    }
                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
                }
            }
            // Restores the saved registers from the slots the prologue used, then releases the
            // 240-byte frame before passing register 31 to RuntimeDispatcher.OnReturn.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
            ctx->SetS32(29, unchecked((int)(ctx->GetS32(29) + 240)));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
