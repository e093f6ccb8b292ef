/*
 * Runs guest routines on emulated MIPS registers in ctx and guest memory in ram, taking arguments
 * in $4/$5 and returning through RuntimeDispatcher.OnReturn with the restored $31. Three pairs of
 * routines do the same work. Each writes a fixed address into word 8 of an object and calls
 * sub_003ACCC8 on it. When bit 0 of the second argument is set, it also passes the object with
 * size 16 to sub_003AD7F8, along with the word stored at 0x00529918. Two global singly linked
 * lists are headed by the words at 0x0049F620 and 0x0049F624 and linked through word 12 of each
 * node; small helpers push nodes onto them, and loops drain them by calling two function pointers
 * found through each node's word 8. A last pair fills a three-word record with a count and a
 * buffer of count*4 bytes obtained from sub_003AD6B8, and later returns both through sub_003AD7F8.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Takes an object pointer in $4 and a flag word in $5. It writes 0x004F81C0 (0x500000 from
        /// lui 80, minus 32320) into word 8 of the object, then calls sub_003ACCC8 with the object
        /// and $5 = 0. The flags and object survive that call in callee-saved $16 and $17, whose
        /// full 128-bit values are kept in the 48-byte frame and restored at the end.
        /// </summary>
        public static unsafe void sub_003B31D8(CpuContext* ctx, byte* ram)
        {
            // 3879384 is this routine's own entry address 0x003B31D8; when CheckEntry returns true
            // the routine returns at once, before any frame is built or register changed.
            if (RuntimeDispatcher.CheckEntry(3879384, ctx, ram)) return;
            // 003b31d8: daddiu $29, $29, -48
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // 003b31dc: lui $2, 80
            ctx->SetS32(2, 5242880);
            // 003b31e0: sq $16, 32($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +32, ctx->GetVec(16));
            // 003b31e4: addiu $2, $2, -32320
            ctx->SetS32(2, ctx->GetS32(2) + -32320);
            // 003b31e8: sq $17, 16($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +16, ctx->GetVec(17));
            // 003b31ec: or $16, $5, $0
            ctx->SetU64(16, ctx->GetU64(5) | ctx->GetU64(0));
            // 003b31f0: sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) +0, ctx->GetU64(31));
            // 003b31f4: or $17, $4, $0
            ctx->SetU64(17, ctx->GetU64(4) | ctx->GetU64(0));
            // 003b31f8: sw $2, 8($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) +8, ctx->GetU32(2));
            // 003b31fc: jal 0x003accc8
            ctx->SetU64(31, 3879428); // return address  0x003b3204
            // This is the jump's delay slot instruction, so it runs before the call: sub_003ACCC8
            // sees $5 = 0 while $4 still holds the object passed in.
            ctx->SetU64(5, ctx->GetU64(0) | ctx->GetU64(0));
            sub_003ACCC8(ctx, ram);
            // andi $16, $16, 1
            ctx->SetU64(16, ctx->GetU64(16) & 1ul);
            // Only bit 0 of the saved flags decides the branch; for example flags 3 gives 1 and
            // the size-16 release runs, while flags 2 gives 0 and it is skipped.
            bool branch = ctx->GetU64(16) == ctx->GetU64(0);
            // or $4, $17, $0
            ctx->SetU64(4, ctx->GetU64(17) | ctx->GetU64(0));
            // $4 is refilled from $17 before this test because sub_003ACCC8 may have changed it,
            // so sub_003B3230 receives the object and size 16.
            if (!branch)
            {
                ctx->SetU64(31, 3879448); // return address  0x003b3218
                ctx->SetS32(5, 16);
                sub_003B3230(ctx, ram);
            }
            // Reloading $31 before $29 is moved back lets OnReturn receive the caller's address
            // that was saved at entry.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +0));
            // jr $31
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Shifts the arguments one slot right and calls sub_003AD7F8. The object in $4 becomes $5,
        /// the size in $5 becomes $6, and $4 is loaded with the word at 0x00529918 (0x530000 minus
        /// 26344). $2 holds the object on entry, but its value at return is whatever sub_003AD7F8
        /// leaves there.
        /// </summary>
        public static unsafe void sub_003B3230(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3879472, ctx, ram)) return;
            // 003b3230: or $2, $4, $0
            ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(0));
            // 003b3234: lui $3, 83
            ctx->SetS32(3, 5439488);
            // 003b3238: daddiu $29, $29, -16
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // 003b323c: or $6, $5, $0
            ctx->SetU64(6, ctx->GetU64(5) | ctx->GetU64(0));
            // 003b3240: lw $4, -26344($3)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) +4294940952u));
            // 003b3244: sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) +0, ctx->GetU64(31));
            // 003b3248: jal 0x003ad7f8
            ctx->SetU64(31, 3879504); // return address  0x003b3250
            // Delay slot: $5 takes the object from $2, which kept it after $4 was overwritten with
            // the global word.
            ctx->SetU64(5, ctx->GetU64(2) | ctx->GetU64(0));
            sub_003AD7F8(ctx, ram);
            // Only $31 needs saving in this 16-byte frame, because no callee-saved register is
            // touched.
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +0));
            // jr $31
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Drains the list whose head is the word at 0x0049F620 (0x4A0000 minus 2528). Each pass
        /// reads the head node's table pointer at word 8 and next pointer at word 12. It then calls
        /// the function at table offset 100 with $4 set to the node plus the halfword at offset 96.
        /// If the head word is still non-zero, it next calls the function at offset 124 of that
        /// node's table with $4 set to the node plus the halfword at offset 120, and $5 = 3.
        /// </summary>
        public static unsafe void sub_003B3278(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3879544, ctx, ram)) return;
            // 003b3278: daddiu $29, $29, -64
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // 003b327c: sq $18, 16($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +16, ctx->GetVec(18));
            // 003b3280: lui $18, 74
            ctx->SetS32(18, 4849664);
            // 003b3284: sq $16, 48($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +48, ctx->GetVec(16));
            // 003b3288: lw $2, -2528($18)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) +4294964768u));
            // 003b328c: sq $17, 32($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +32, ctx->GetVec(17));
            // 003b3290: beq $2, $0
            bool branch = ctx->GetU64(2) == ctx->GetU64(0);
            // sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) +0, ctx->GetU64(31));
            // An empty list (head 0) skips the loop and goes straight to the register restore.
            if (!branch)
            {
                // or $17, $18, $0
                ctx->SetU64(17, ctx->GetU64(18) | ctx->GetU64(0));
                bool loop;
                do
                {
                    // The head is reread from memory every pass; from the second pass on it is the
                    // next pointer written at the end of the previous pass.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +4294964768u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) +8));
                    // The next pointer is held in callee-saved $16 before either indirect call, so
                    // later changes to the node by the callees do not affect where the walk goes.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) +12));
                    // The halfword is sign-extended, so a stored 0xFFF8 adjusts by -8; for example
                    // node 0x00600000 with offset -8 passes 0x005FFFF8 in $4.
                    ctx->SetS32(3, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) +96)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +100));
                    // -- indirect call via jalr $5
                    uint target5 = ctx->GetU32(5);
                    ctx->SetU64(31, 3879612); // return address  0x003b32bc
                    // Delay slot of the jalr: the adjusted pointer is formed after the target
                    // address was copied into target5 and before the call runs.
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                    RuntimeDispatcher.CallIndirect(target5, ctx, ram);
                    // The head is fetched again after the first call instead of reusing $4, so the
                    // second call works on whatever node the head word holds at that moment and is
                    // skipped when it is zero.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +4294964768u));
                    bool skip = ctx->GetU64(6) == ctx->GetU64(0);
                    // $5 = 3 is set in the branch delay slot, so it happens whether or not the
                    // second call is made.
                    ctx->SetS32(5, 3);
                    if (!skip)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) +8));
                        // lh $4, 120($2)
                        ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) +120)));
                        // lw $3, 124($2)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +124));
                        // -- indirect call via jalr $3
                        uint target6 = ctx->GetU32(3);
                        ctx->SetU64(31, 3879644); // return address  0x003b32dc
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target6, ctx, ram);
                    }
                    // The exit test uses $16 from before the store. When the next pointer is 0,
                    // the head is cleared to 0 and the loop ends; for example a two-node list runs
                    // two passes and leaves the head at 0.
                    loop = !(ctx->GetU64(16) == ctx->GetU64(0));
                    // Storing the saved next pointer into the global head unlinks the node just
                    // processed.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) +4294964768u, ctx->GetU32(16));
                } while (loop);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +0));
            // jr $31
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Pushes the node in $4 onto the front of the list at 0x0049F620: word 12 of the node
        /// receives the current head, and the head becomes the node. No frame is built, and $2 is
        /// left holding the previous head. If the node is already the head, its word 12 ends up
        /// pointing to itself.
        /// </summary>
        public static unsafe void sub_003B3300(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3879680, ctx, ram)) return;
            // 003b3300: lui $3, 74
            ctx->SetS32(3, 4849664);
            // 003b3304: lw $2, -2528($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) +4294964768u));
            // 003b3308: sw $2, 12($4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) +12, ctx->GetU32(2));
            // 003b330c: sw $4, -2528($3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) +4294964768u, ctx->GetU32(4));
            // 003b3310: jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Performs the same push onto the list at 0x0049F620 as sub_003B3300, instruction for
        /// instruction; the node pushed last is the first one sub_003B3278 processes.
        /// </summary>
        public static unsafe void sub_003B3318(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3879704, ctx, ram)) return;
            // 003b3318: lui $3, 74
            ctx->SetS32(3, 4849664);
            // 003b331c: lw $2, -2528($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) +4294964768u));
            // 003b3320: sw $2, 12($4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) +12, ctx->GetU32(2));
            // 003b3324: sw $4, -2528($3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) +4294964768u, ctx->GetU32(4));
            // 003b3328: jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same sequence as sub_003B31D8, except that word 8 receives 0x004F8B98 (0x500000 minus
        /// 29800) and the size-16 release goes through sub_003B3388.
        /// </summary>
        public static unsafe void sub_003B3330(CpuContext* ctx, byte* ram)
        {
            // 3879728 is the entry address 0x003B3330; a true result returns before any state
            // changes.
            if (RuntimeDispatcher.CheckEntry(3879728, ctx, ram)) return;
            // 003b3330: daddiu $29, $29, -48
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // 003b3334: lui $2, 80
            ctx->SetS32(2, 5242880);
            // 003b3338: sq $16, 32($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +32, ctx->GetVec(16));
            // 003b333c: addiu $2, $2, -29800
            ctx->SetS32(2, ctx->GetS32(2) + -29800);
            // 003b3340: sq $17, 16($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +16, ctx->GetVec(17));
            // 003b3344: or $16, $5, $0
            ctx->SetU64(16, ctx->GetU64(5) | ctx->GetU64(0));
            // 003b3348: sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) +0, ctx->GetU64(31));
            // 003b334c: or $17, $4, $0
            ctx->SetU64(17, ctx->GetU64(4) | ctx->GetU64(0));
            // 003b3350: sw $2, 8($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) +8, ctx->GetU32(2));
            // 003b3354: jal 0x003accc8
            ctx->SetU64(31, 3879772); // return address  0x003b335c
            // Delay slot: $5 = 0 is in place when sub_003ACCC8 starts, and $4 is still the object.
            ctx->SetU64(5, ctx->GetU64(0) | ctx->GetU64(0));
            sub_003ACCC8(ctx, ram);
            // andi $16, $16, 1
            ctx->SetU64(16, ctx->GetU64(16) & 1ul);
            // Bit 0 of the flag word alone selects the release; every other bit is discarded by
            // the mask.
            bool branch = ctx->GetU64(16) == ctx->GetU64(0);
            // or $4, $17, $0
            ctx->SetU64(4, ctx->GetU64(17) | ctx->GetU64(0));
            // $4 was refilled from $17 just above, so sub_003B3388 receives the object and size 16
            // even if the earlier call changed $4.
            if (!branch)
            {
                ctx->SetU64(31, 3879792); // return address  0x003b3370
                ctx->SetS32(5, 16);
                sub_003B3388(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +0));
            // jr $31
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Uses the same argument shuffle as sub_003B3230: calls sub_003AD7F8 with the word at
        /// 0x00529918, the object and the size taken from $5.
        /// </summary>
        public static unsafe void sub_003B3388(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3879816, ctx, ram)) return;
            // 003b3388: or $2, $4, $0
            ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(0));
            // 003b338c: lui $3, 83
            ctx->SetS32(3, 5439488);
            // 003b3390: daddiu $29, $29, -16
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // 003b3394: or $6, $5, $0
            ctx->SetU64(6, ctx->GetU64(5) | ctx->GetU64(0));
            // 003b3398: lw $4, -26344($3)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) +4294940952u));
            // 003b339c: sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) +0, ctx->GetU64(31));
            // 003b33a0: jal 0x003ad7f8
            ctx->SetU64(31, 3879848); // return address  0x003b33a8
            // Delay slot: the object comes from $2 because $4 now holds the global word.
            ctx->SetU64(5, ctx->GetU64(2) | ctx->GetU64(0));
            sub_003AD7F8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +0));
            // jr $31
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Runs the same draining loop as sub_003B3278, but over the second head at 0x0049F624
        /// (0x4A0000 minus 2524), four bytes after the first. Nodes use the same word 8 table
        /// pointer and word 12 link, and the table entries at offsets 96/100 and 120/124.
        /// </summary>
        public static unsafe void sub_003B33D0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3879888, ctx, ram)) return;
            // 003b33d0: daddiu $29, $29, -64
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // 003b33d4: sq $18, 16($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +16, ctx->GetVec(18));
            // 003b33d8: lui $18, 74
            ctx->SetS32(18, 4849664);
            // 003b33dc: sq $16, 48($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +48, ctx->GetVec(16));
            // 003b33e0: lw $2, -2524($18)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) +4294964772u));
            // 003b33e4: sq $17, 32($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +32, ctx->GetVec(17));
            // 003b33e8: beq $2, $0
            bool branch = ctx->GetU64(2) == ctx->GetU64(0);
            // sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) +0, ctx->GetU64(31));
            if (!branch)
            {
                // or $17, $18, $0
                ctx->SetU64(17, ctx->GetU64(18) | ctx->GetU64(0));
                bool loop;
                do
                {
                    // Reads the current head; after the first pass this is the next pointer stored
                    // at the end of the previous pass.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +4294964772u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) +8));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) +12));
                    // Sign extension lets the halfword at offset 96 move the passed pointer
                    // backwards as well as forwards.
                    ctx->SetS32(3, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) +96)));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +100));
                    // -- indirect call via jalr $5
                    uint target8 = ctx->GetU32(5);
                    ctx->SetU64(31, 3879956); // return address  0x003b3414
                    ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                    RuntimeDispatcher.CallIndirect(target8, ctx, ram);
                    // The head is refetched after the first indirect call; a zero head skips the
                    // second call.
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +4294964772u));
                    bool skip = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetS32(5, 3);
                    if (!skip)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) +8));
                        // lh $4, 120($2)
                        ctx->SetS32(4, (int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) +120)));
                        // lw $3, 124($2)
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +124));
                        // -- indirect call via jalr $3
                        uint target9 = ctx->GetU32(3);
                        ctx->SetU64(31, 3879988); // return address  0x003b3434
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(target9, ctx, ram);
                    }
                    // The next pointer saved before the calls decides the exit, and is stored as
                    // the new head in the same pass.
                    loop = !(ctx->GetU64(16) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) +4294964772u, ctx->GetU32(16));
                } while (loop);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +0));
            // jr $31
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Pushes the node in $4 onto the list at 0x0049F624: word 12 of the node takes the old
        /// head, and the node becomes the head. $2 is left holding the old head.
        /// </summary>
        public static unsafe void sub_003B3458(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3880024, ctx, ram)) return;
            // 003b3458: lui $3, 74
            ctx->SetS32(3, 4849664);
            // 003b345c: lw $2, -2524($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) +4294964772u));
            // 003b3460: sw $2, 12($4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) +12, ctx->GetU32(2));
            // 003b3464: sw $4, -2524($3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) +4294964772u, ctx->GetU32(4));
            // 003b3468: jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Performs the same push onto 0x0049F624 as sub_003B3458, so nodes added through either
        /// routine are drained last-in first-out by sub_003B33D0.
        /// </summary>
        public static unsafe void sub_003B3470(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3880048, ctx, ram)) return;
            // 003b3470: lui $3, 74
            ctx->SetS32(3, 4849664);
            // 003b3474: lw $2, -2524($3)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) +4294964772u));
            // 003b3478: sw $2, 12($4)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) +12, ctx->GetU32(2));
            // 003b347c: sw $4, -2524($3)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) +4294964772u, ctx->GetU32(4));
            // 003b3480: jr $31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Same sequence as sub_003B31D8, except that word 8 receives 0x004F9570 (0x500000 minus
        /// 27280) and the size-16 release goes through sub_003B34E0.
        /// </summary>
        public static unsafe void sub_003B3488(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3880072, ctx, ram)) return;
            // 003b3488: daddiu $29, $29, -48
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            // 003b348c: lui $2, 80
            ctx->SetS32(2, 5242880);
            // 003b3490: sq $16, 32($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +32, ctx->GetVec(16));
            // 003b3494: addiu $2, $2, -27280
            ctx->SetS32(2, ctx->GetS32(2) + -27280);
            // 003b3498: sq $17, 16($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +16, ctx->GetVec(17));
            // 003b349c: or $16, $5, $0
            ctx->SetU64(16, ctx->GetU64(5) | ctx->GetU64(0));
            // 003b34a0: sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) +0, ctx->GetU64(31));
            // 003b34a4: or $17, $4, $0
            ctx->SetU64(17, ctx->GetU64(4) | ctx->GetU64(0));
            // 003b34a8: sw $2, 8($17)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) +8, ctx->GetU32(2));
            // 003b34ac: jal 0x003accc8
            ctx->SetU64(31, 3880116); // return address  0x003b34b4
            // Delay slot: sub_003ACCC8 is called with the object in $4 and $5 = 0.
            ctx->SetU64(5, ctx->GetU64(0) | ctx->GetU64(0));
            sub_003ACCC8(ctx, ram);
            // andi $16, $16, 1
            ctx->SetU64(16, ctx->GetU64(16) & 1ul);
            bool branch = ctx->GetU64(16) == ctx->GetU64(0);
            // or $4, $17, $0
            ctx->SetU64(4, ctx->GetU64(17) | ctx->GetU64(0));
            // As in the two routines above, a flag word with bit 0 clear keeps the object and only
            // the call to sub_003ACCC8 takes place.
            if (!branch)
            {
                ctx->SetU64(31, 3880136); // return address  0x003b34c8
                ctx->SetS32(5, 16);
                sub_003B34E0(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +32u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +0));
            // jr $31
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Calls sub_003AD7F8 with the word at 0x00529918 in $4, the object in $5 and the size in
        /// $6, using the same register moves as sub_003B3230.
        /// </summary>
        public static unsafe void sub_003B34E0(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3880160, ctx, ram)) return;
            // 003b34e0: or $2, $4, $0
            ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(0));
            // 003b34e4: lui $3, 83
            ctx->SetS32(3, 5439488);
            // 003b34e8: daddiu $29, $29, -16
            ctx->SetS32(29, ctx->GetS32(29) + -16);
            // 003b34ec: or $6, $5, $0
            ctx->SetU64(6, ctx->GetU64(5) | ctx->GetU64(0));
            // 003b34f0: lw $4, -26344($3)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) +4294940952u));
            // 003b34f4: sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) +0, ctx->GetU64(31));
            // 003b34f8: jal 0x003ad7f8
            ctx->SetU64(31, 3880192); // return address  0x003b3500
            ctx->SetU64(5, ctx->GetU64(2) | ctx->GetU64(0));
            sub_003AD7F8(ctx, ram);
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +0));
            // jr $31
            ctx->SetS32(29, ctx->GetS32(29) + 16);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Fills a three-word record at $4 from a count in $5: word 0 receives the count, word 4
        /// receives 0, and word 8 receives the result of sub_003AD6B8, called with the word at
        /// 0x00529918 and count*4 as the byte size. The record pointer is returned in $2. For
        /// example, count 6 requests 24 bytes. The shift is done in 32 bits, so counts of
        /// 0x40000000 or more wrap around, and count 0 requests 0 bytes.
        /// </summary>
        public static unsafe void sub_003B3528(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3880232, ctx, ram)) return;
            // 003b3528: daddiu $29, $29, -32
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            // 003b352c: lui $2, 83
            ctx->SetS32(2, 5439488);
            // 003b3530: sq $16, 16($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +16, ctx->GetVec(16));
            // 003b3534: or $3, $5, $0
            ctx->SetU64(3, ctx->GetU64(5) | ctx->GetU64(0));
            // 003b3538: or $16, $4, $0
            ctx->SetU64(16, ctx->GetU64(4) | ctx->GetU64(0));
            // 003b353c: sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) +0, ctx->GetU64(31));
            // 003b3540: lw $4, -26344($2)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) +4294940952u));
            // 003b3544: sll $5, $3, 2
            ctx->SetS32(5, unchecked((int)((uint)ctx->GetU32(3) << 2)));
            // 003b3548: sw $0, 4($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) +4, ctx->GetU32(0));
            // 003b354c: jal 0x003ad6b8
            ctx->SetU64(31, 3880276); // return address  0x003b3554
            // Delay slot: word 0 receives the count from $3, which kept it after $5 was replaced
            // by the byte size.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) +0, ctx->GetU32(3));
            // Word 8 receives the $2 result from sub_003AD6B8; $2 is then overwritten with the
            // record pointer kept in $16.
            sub_003AD6B8(ctx, ram);
            // sw $2, 8($16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) +8, ctx->GetU32(2));
            // or $2, $16, $0
            ctx->SetU64(2, ctx->GetU64(16) | ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +16u));
            // jr $31
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

        /// <summary>
        /// Releases a record built by sub_003B3528. It first calls sub_003AD7F8 with the word at
        /// 0x00529918, the buffer from word 8 and the byte size from word 0 shifted left by 2. If
        /// bit 0 of $5 is set, it calls sub_003AD7F8 again with the record itself and size 12,
        /// matching the three words at offsets 0, 4 and 8. Word 4 is never read here.
        /// </summary>
        public static unsafe void sub_003B3570(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(3880304, ctx, ram)) return;
            // 003b3570: daddiu $29, $29, -64
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            // 003b3574: sq $16, 48($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +48, ctx->GetVec(16));
            // 003b3578: sq $17, 32($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +32, ctx->GetVec(17));
            // 003b357c: or $16, $5, $0
            ctx->SetU64(16, ctx->GetU64(5) | ctx->GetU64(0));
            // 003b3580: sq $18, 16($29)
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) +16, ctx->GetVec(18));
            // 003b3584: or $17, $4, $0
            ctx->SetU64(17, ctx->GetU64(4) | ctx->GetU64(0));
            // 003b3588: sd $31, 0($29)
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) +0, ctx->GetU64(31));
            // 003b358c: lui $18, 83
            ctx->SetS32(18, 5439488);
            // 003b3590: lw $4, -26344($18)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) +4294940952u));
            // 003b3594: lw $6, 0($17)
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +0));
            // 003b3598: lw $5, 8($17)
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) +8));
            // 003b359c: jal 0x003ad7f8
            ctx->SetU64(31, 3880356); // return address  0x003b35a4
            // Delay slot: the count becomes a byte size, for example 6 becomes 24, the same size
            // sub_003B3528 requested.
            ctx->SetS32(6, unchecked((int)((uint)ctx->GetU32(6) << 2)));
            sub_003AD7F8(ctx, ram);
            // andi $16, $16, 1
            ctx->SetU64(16, ctx->GetU64(16) & 1ul);
            // The global word is reloaded through $18 after the first call, since $4 may have been
            // changed by sub_003AD7F8.
            bool branch = ctx->GetU64(16) == ctx->GetU64(0);
            // lw $4, -26344($18)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) +4294940952u));
            if (!branch)
            {
                // or $5, $17, $0
                ctx->SetU64(5, ctx->GetU64(17) | ctx->GetU64(0));
                ctx->SetU64(31, 3880380); // return address  0x003b35bc
                // The size 12 covers exactly the three words that sub_003B3528 writes into the
                // record.
                ctx->SetS32(6, 12);
                sub_003AD7F8(ctx, ram);
            }
            // Restores $16, $17 and $18 at full 128-bit width from the 64-byte frame, then $31,
            // before $29 is moved back.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +48u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +32u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) +16u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) +0));
            // jr $31
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
