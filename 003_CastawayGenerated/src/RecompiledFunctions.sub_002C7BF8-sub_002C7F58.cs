/*
 * Four routines each take an object address in register 4 and call sub_002BB5E0 on the address 136
 * bytes into it. They then pass the addresses at offsets 180, 188, 192 and 196 to sub_00261738
 * with a value in register 5, and finish by calling sub_002BB5B8 on the same address 136. Which
 * value, if any, goes with offset 180 depends on what sub_002BD7E0 returns for the word at offset
 * 296: a result of 0 or 1 uses one lookup, exactly 2 uses another, and any other result skips
 * offset 180. Lookups call sub_0034A9E8 with register 4 at 0x514D30 and register 5 at a constant;
 * a nonzero register-2 result is read through to get the word passed on, and a zero result passes
 * 0. The routines differ only in the two register-5 constants for offset 180 and, in the last one,
 * the order of two stores that both happen before the closing call.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Callers pass the object address in register 4. Registers 16, 17, 18 and 31 come back
        /// unchanged through a 64-byte stack frame, and register 29 is lowered by 64 and raised
        /// again. Registers 2 through 5 are not restored and keep whatever the last call and stores
        /// left in them. For the offset-180 update this method uses register-5 offsets 576 and 600
        /// from 0x4D0000.
        /// </summary>
        public static unsafe void sub_002C7BF8(CpuContext* ctx, byte* ram)
        {
            // CheckEntry receives this entry address before anything changes. When it returns true
            // the body is skipped, so no frame is built and this method touches no register or
            // memory.
            if (RuntimeDispatcher.CheckEntry(0x002C7BF8u, ctx, ram))
            {
                return;
            }

            /* addiu $29, $29, -64 */
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            /* sq $17, 32($29) */
            Ps2Memory.Write128((ctx), ram, (uint)((*ctx).GetU32(29) + 32u), (*ctx).GetVec(17));
            /* daddu $17, $4, $0 */
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            /* sq $18, 16($29) */
            Ps2Memory.Write128((ctx), ram, (uint)((*ctx).GetU32(29) + 16u), (*ctx).GetVec(18));
            /* sq $16, 48($29) */
            Ps2Memory.Write128((ctx), ram, (uint)((*ctx).GetU32(29) + 48u), (*ctx).GetVec(16));
            /* addiu $4, $17, 136 */
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 136);
            /* sd $31, 0($29) */
            Ps2Memory.Write64((ctx), ram, (uint)((*ctx).GetU32(29) + 0u), (*ctx).GetU64(31));
            /* jal 0x002BB5E0 */
            (*ctx).SetU64(31, 0x002C7C1Cul);
            /* lui $18, 0x0051 */
            (*ctx).SetS32(18, 5308416);
            // The frame holds the return address at offset 0 (8 bytes) and full 128-bit copies of
            // registers 18, 17 and 16 at offsets 16, 32 and 48. Register 17 is saved before it is
            // overwritten with the object address. The instruction written after each jal runs
            // before the call, so register 18 is already 0x510000 and register 4 is object + 136
            // when sub_002BB5E0 starts.
            sub_002BB5E0((ctx), ram);
            /* jal 0x002BD7E0 */
            (*ctx).SetU64(31, 0x002C7C24ul);
            /* lw $4, 296($17) */
            (*ctx).SetS32(4, (int)(Ps2Memory.Read32((ctx), ram, (uint)((*ctx).GetU32(17) + 296u))));
            // Register 4 is loaded with the word at object offset 296 after the return address is
            // set, and the result comes back in register 2. The load uses register 17, so this
            // code relies on it holding the object address after sub_002BB5E0.
            sub_002BD7E0((ctx), ram);
            /* daddu $3, $2, $0 */
            (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // The result is copied to register 3 because register 2 is about to receive the
            // less-than-2 flag. Reading register 0 always gives zero, so adding it makes a plain
            // copy. The sign test looks at all 64 bits, so a result such as -1 skips straight to
            // the shared tail and leaves offset 180 alone.
            bool isNegative = (*ctx).GetS64(3) < 0L;
            /* slti $2, $3, 2 */
            (*ctx).SetU64(2, (ulong)(((*ctx).GetS64(3) < 2L) ? 1 : 0));
            if (!isNegative)
            {
                // Register 2 is 1 when the result is below 2, so for a non-negative result this
                // holds only for 0 and 1. Register 5 gets its upper half before the branch, and
                // the first branch adds its low offset to it.
                bool isBelowTwo = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                /* lui $5, 0x004D */
                (*ctx).SetS32(5, 5046272);
                // Results 0 and 1 share this path. Register 4 becomes 0x510000 + 19760 = 0x514D30,
                // and register 5 becomes 0x4D0000 + 576 = 0x4D0240, before sub_0034A9E8 is called.
                if (isBelowTwo)
                {
                    /* addiu $4, $18, 19760 */
                    (*ctx).SetS32(4, (*ctx).GetS32(18) + 19760);
                    /* addiu $5, $5, 576 */
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 576);
                    /* jal 0x0034A9E8 */
                    (*ctx).SetU64(31, 0x002C7C5Cul);
                    /* addiu $16, $17, 180 */
                    (*ctx).SetS32(16, (*ctx).GetS32(17) + 180);
                    // Register 16 is set to object + 180 just before the call, so it still holds
                    // the target address when sub_0034A9E8 returns and register 4 can be refilled
                    // from it.
                    sub_0034A9E8((ctx), ram);
                    /* daddu $5, $0, $0 */
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // Register 5 defaults to 0 and is replaced by the word at the address in
                    // register 2 only when the lookup returned nonzero, so a zero result is never
                    // read through.
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                    {
                        /* lw $5, 0($2) */
                        (*ctx).SetS32(5, (int)(Ps2Memory.Read32((ctx), ram, (uint)((*ctx).GetU32(2) + 0u))));
                    }
                    /* jal 0x00261738 */
                    (*ctx).SetU64(31, 0x002C7C70ul);
                    /* daddu $4, $16, $0 */
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    // sub_00261738 receives object + 180 in register 4, set just before the call,
                    // and the looked-up word or 0 in register 5.
                    sub_00261738((ctx), ram);
                }
                else
                {
                    /* li $2, 2 */
                    (*ctx).SetS32(2, 2);
                    // Register 2 is reused to hold 2. Results 0 and 1 went to the other branch and
                    // negative results skipped the block, so equality here means exactly 2. A
                    // result of 3 or more falls through to the tail without any call for offset
                    // 180.
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
                    {
                        /* lui $5, 0x004D */
                        (*ctx).SetS32(5, 5046272);
                        /* addiu $4, $18, 19760 */
                        (*ctx).SetS32(4, (*ctx).GetS32(18) + 19760);
                        /* addiu $5, $5, 600 */
                        (*ctx).SetS32(5, (*ctx).GetS32(5) + 600);
                        /* jal 0x0034A9E8 */
                        (*ctx).SetU64(31, 0x002C7C88ul);
                        /* addiu $16, $17, 180 */
                        (*ctx).SetS32(16, (*ctx).GetS32(17) + 180);
                        // This branch repeats the first one with register 5 at 0x4D0000 + 600 =
                        // 0x4D0258. Register 5 is rebuilt from its upper half even though it
                        // already holds it.
                        sub_0034A9E8((ctx), ram);
                        /* daddu $5, $0, $0 */
                        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        // A zero lookup result again passes 0 rather than a read from address 0.
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                        {
                            /* lw $5, 0($2) */
                            (*ctx).SetS32(5, (int)(Ps2Memory.Read32((ctx), ram, (uint)((*ctx).GetU32(2) + 0u))));
                        }
                        /* jal 0x00261738 */
                        (*ctx).SetU64(31, 0x002C7C9Cul);
                        /* daddu $4, $16, $0 */
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        // Each branch ends with the same call, so offset 180 gets at most one
                        // update per run.
                        sub_00261738((ctx), ram);
                    }
                }
            }
            /* lui $5, 0x004D */
            (*ctx).SetS32(5, 5046272);
            /* addiu $4, $18, 19760 */
            (*ctx).SetS32(4, (*ctx).GetS32(18) + 19760);
            /* addiu $5, $5, -544 */
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -544);
            /* jal 0x0034A9E8 */
            (*ctx).SetU64(31, 0x002C7CB0ul);
            /* addiu $16, $17, 188 */
            (*ctx).SetS32(16, (*ctx).GetS32(17) + 188);
            // Every run that gets past CheckEntry reaches this tail. The lookup repeats with
            // register 5 at 0x4D0000 - 544 = 0x4CFDE0, and the target becomes object + 188;
            // register 18 still holds 0x510000 from the start.
            sub_0034A9E8((ctx), ram);
            /* daddu $5, $0, $0 */
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            // As before, register 5 is 0 unless the lookup returned a nonzero address to read
            // from.
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                /* lw $5, 0($2) */
                (*ctx).SetS32(5, (int)(Ps2Memory.Read32((ctx), ram, (uint)((*ctx).GetU32(2) + 0u))));
            }
            /* jal 0x00261738 */
            (*ctx).SetU64(31, 0x002C7CC4ul);
            /* daddu $4, $16, $0 */
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // sub_00261738 gets object + 188 and the chosen word.
            sub_00261738((ctx), ram);
            /* lui $16, 0x004D */
            (*ctx).SetS32(16, 5046272);
            /* addiu $4, $17, 192 */
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 192);
            /* addiu $16, $16, -1896 */
            (*ctx).SetS32(16, (*ctx).GetS32(16) + -1896);
            /* jal 0x00261738 */
            (*ctx).SetU64(31, 0x002C7CD8ul);
            /* daddu $5, $16, $0 */
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // Offsets 192 and 196 both get register 5 = 0x4D0000 - 1896 = 0x4CF898 with no lookup.
            // The value is kept in register 16 so the second call can reuse it. Register 5 is
            // copied again after the first call because an argument register may be changed by
            // sub_00261738.
            sub_00261738((ctx), ram);
            /* daddu $5, $16, $0 */
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            /* jal 0x00261738 */
            (*ctx).SetU64(31, 0x002C7CE4ul);
            /* addiu $4, $17, 196 */
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 196);
            // Register 4 becomes object + 196 just before the call, after register 5 has been
            // refilled from register 16.
            sub_00261738((ctx), ram);
            /* addiu $3, $0, 1 */
            (*ctx).SetS32(3, 1);
            /* sw $0, 140($17) */
            Ps2Memory.Write32((ctx), ram, (uint)((*ctx).GetU32(17) + 140u), (*ctx).GetU32(0));
            /* sw $0, 148($17) */
            Ps2Memory.Write32((ctx), ram, (uint)((*ctx).GetU32(17) + 148u), (*ctx).GetU32(0));
            /* addiu $4, $17, 136 */
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 136);
            /* sw $3, 164($17) */
            Ps2Memory.Write32((ctx), ram, (uint)((*ctx).GetU32(17) + 164u), (*ctx).GetU32(3));
            /* jal 0x002BB5B8 */
            (*ctx).SetU64(31, 0x002C7D00ul);
            /* sw $3, 136($17) */
            Ps2Memory.Write32((ctx), ram, (uint)((*ctx).GetU32(17) + 136u), (*ctx).GetU32(3));
            // Before the closing call, offsets 140 and 148 are set to zero and offsets 164 and 136
            // to 1. Register 4 holds object + 136, the same address sub_002BB5E0 got at the start.
            // The store to offset 136 comes after the return address is set but still finishes
            // before sub_002BB5B8 runs.
            sub_002BB5B8((ctx), ram);
            /* lq $16, 48($29) */
            (*ctx).SetVec(16, Ps2Memory.Read128((ctx), ram, (uint)((*ctx).GetU32(29) + 48u)));
            /* lq $17, 32($29) */
            (*ctx).SetVec(17, Ps2Memory.Read128((ctx), ram, (uint)((*ctx).GetU32(29) + 32u)));
            /* lq $18, 16($29) */
            (*ctx).SetVec(18, Ps2Memory.Read128((ctx), ram, (uint)((*ctx).GetU32(29) + 16u)));
            /* ld $31, 0($29) */
            (*ctx).SetU64(31, Ps2Memory.Read64((ctx), ram, (uint)((*ctx).GetU32(29) + 0u)));
            /* addiu $29, $29, 64 */
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            /* jr $31 */
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            // The saved values are read at their frame offsets before register 29 is raised by 64,
            // because those offsets are relative to the lowered stack pointer. OnReturn then gets
            // the low 32 bits of the restored return address, and the C# return follows it.
            return;
        }

        /// <summary>
        /// This method follows the same steps as sub_002C7BF8. Only the register-5 offsets for the
        /// offset-180 update differ: 624 for results 0 and 1 and 648 for result 2. The tail
        /// constants, the offsets written and the opening and closing calls are the same.
        /// </summary>
        public static unsafe void sub_002C7D18(CpuContext* ctx, byte* ram)
        {
            // A true result from CheckEntry returns before the frame is built or any register
            // changes.
            if (RuntimeDispatcher.CheckEntry(0x002C7D18u, ctx, ram))
            {
                return;
            }

            /* addiu $29, $29, -64 */
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            /* sq $17, 32($29) */
            Ps2Memory.Write128((ctx), ram, (uint)((*ctx).GetU32(29) + 32u), (*ctx).GetVec(17));
            /* daddu $17, $4, $0 */
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            /* sq $18, 16($29) */
            Ps2Memory.Write128((ctx), ram, (uint)((*ctx).GetU32(29) + 16u), (*ctx).GetVec(18));
            /* sq $16, 48($29) */
            Ps2Memory.Write128((ctx), ram, (uint)((*ctx).GetU32(29) + 48u), (*ctx).GetVec(16));
            /* addiu $4, $17, 136 */
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 136);
            /* sd $31, 0($29) */
            Ps2Memory.Write64((ctx), ram, (uint)((*ctx).GetU32(29) + 0u), (*ctx).GetU64(31));
            /* jal 0x002BB5E0 */
            (*ctx).SetU64(31, 0x002C7D3Cul);
            /* lui $18, 0x0051 */
            (*ctx).SetS32(18, 5308416);
            // Frame setup saves registers 17, 18, 16 and 31 the same way as above. Register 18
            // becomes 0x510000 and register 4 object + 136 before sub_002BB5E0 runs.
            sub_002BB5E0((ctx), ram);
            /* jal 0x002BD7E0 */
            (*ctx).SetU64(31, 0x002C7D44ul);
            /* lw $4, 296($17) */
            (*ctx).SetS32(4, (int)(Ps2Memory.Read32((ctx), ram, (uint)((*ctx).GetU32(17) + 296u))));
            // The word at object offset 296 goes to sub_002BD7E0, and its register-2 result is
            // tested next.
            sub_002BD7E0((ctx), ram);
            /* daddu $3, $2, $0 */
            (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            // A negative 64-bit result skips to the shared tail, and the copy in register 3 keeps
            // the result for the equality test after register 2 is reused.
            bool isNegative = (*ctx).GetS64(3) < 0L;
            /* slti $2, $3, 2 */
            (*ctx).SetU64(2, (ulong)(((*ctx).GetS64(3) < 2L) ? 1 : 0));
            if (!isNegative)
            {
                bool isBelowTwo = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                /* lui $5, 0x004D */
                (*ctx).SetS32(5, 5046272);
                // For results 0 and 1, register 5 becomes 0x4D0000 + 624 = 0x4D0270 and register 4
                // 0x514D30, and the value found is passed with object + 180.
                if (isBelowTwo)
                {
                    /* addiu $4, $18, 19760 */
                    (*ctx).SetS32(4, (*ctx).GetS32(18) + 19760);
                    /* addiu $5, $5, 624 */
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 624);
                    /* jal 0x0034A9E8 */
                    (*ctx).SetU64(31, 0x002C7D7Cul);
                    /* addiu $16, $17, 180 */
                    (*ctx).SetS32(16, (*ctx).GetS32(17) + 180);
                    sub_0034A9E8((ctx), ram);
                    /* daddu $5, $0, $0 */
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // Register 5 stays 0 when the lookup returns zero.
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                    {
                        /* lw $5, 0($2) */
                        (*ctx).SetS32(5, (int)(Ps2Memory.Read32((ctx), ram, (uint)((*ctx).GetU32(2) + 0u))));
                    }
                    /* jal 0x00261738 */
                    (*ctx).SetU64(31, 0x002C7D90ul);
                    /* daddu $4, $16, $0 */
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    sub_00261738((ctx), ram);
                }
                else
                {
                    /* li $2, 2 */
                    (*ctx).SetS32(2, 2);
                    // Exactly 2 uses 0x4D0000 + 648 = 0x4D0288. Results of 3 or more skip offset
                    // 180.
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
                    {
                        /* lui $5, 0x004D */
                        (*ctx).SetS32(5, 5046272);
                        /* addiu $4, $18, 19760 */
                        (*ctx).SetS32(4, (*ctx).GetS32(18) + 19760);
                        /* addiu $5, $5, 648 */
                        (*ctx).SetS32(5, (*ctx).GetS32(5) + 648);
                        /* jal 0x0034A9E8 */
                        (*ctx).SetU64(31, 0x002C7DA8ul);
                        /* addiu $16, $17, 180 */
                        (*ctx).SetS32(16, (*ctx).GetS32(17) + 180);
                        sub_0034A9E8((ctx), ram);
                        /* daddu $5, $0, $0 */
                        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                        {
                            /* lw $5, 0($2) */
                            (*ctx).SetS32(5, (int)(Ps2Memory.Read32((ctx), ram, (uint)((*ctx).GetU32(2) + 0u))));
                        }
                        /* jal 0x00261738 */
                        (*ctx).SetU64(31, 0x002C7DBCul);
                        /* daddu $4, $16, $0 */
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        sub_00261738((ctx), ram);
                    }
                }
            }
            /* lui $5, 0x004D */
            (*ctx).SetS32(5, 5046272);
            /* addiu $4, $18, 19760 */
            (*ctx).SetS32(4, (*ctx).GetS32(18) + 19760);
            /* addiu $5, $5, -544 */
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -544);
            /* jal 0x0034A9E8 */
            (*ctx).SetU64(31, 0x002C7DD0ul);
            /* addiu $16, $17, 188 */
            (*ctx).SetS32(16, (*ctx).GetS32(17) + 188);
            // The tail matches every method here: 0x4CFDE0 is looked up for object + 188, then
            // 0x4CF898 is passed directly for offsets 192 and 196.
            sub_0034A9E8((ctx), ram);
            /* daddu $5, $0, $0 */
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                /* lw $5, 0($2) */
                (*ctx).SetS32(5, (int)(Ps2Memory.Read32((ctx), ram, (uint)((*ctx).GetU32(2) + 0u))));
            }
            /* jal 0x00261738 */
            (*ctx).SetU64(31, 0x002C7DE4ul);
            /* daddu $4, $16, $0 */
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_00261738((ctx), ram);
            /* lui $16, 0x004D */
            (*ctx).SetS32(16, 5046272);
            /* addiu $4, $17, 192 */
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 192);
            /* addiu $16, $16, -1896 */
            (*ctx).SetS32(16, (*ctx).GetS32(16) + -1896);
            /* jal 0x00261738 */
            (*ctx).SetU64(31, 0x002C7DF8ul);
            /* daddu $5, $16, $0 */
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // Register 16 holds 0x4CF898 across this call, so register 5 can be refilled for the
            // offset-196 call.
            sub_00261738((ctx), ram);
            /* daddu $5, $16, $0 */
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            /* jal 0x00261738 */
            (*ctx).SetU64(31, 0x002C7E04ul);
            /* addiu $4, $17, 196 */
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 196);
            sub_00261738((ctx), ram);
            /* addiu $3, $0, 1 */
            (*ctx).SetS32(3, 1);
            /* sw $0, 140($17) */
            Ps2Memory.Write32((ctx), ram, (uint)((*ctx).GetU32(17) + 140u), (*ctx).GetU32(0));
            /* sw $0, 148($17) */
            Ps2Memory.Write32((ctx), ram, (uint)((*ctx).GetU32(17) + 148u), (*ctx).GetU32(0));
            /* addiu $4, $17, 136 */
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 136);
            /* sw $3, 164($17) */
            Ps2Memory.Write32((ctx), ram, (uint)((*ctx).GetU32(17) + 164u), (*ctx).GetU32(3));
            /* jal 0x002BB5B8 */
            (*ctx).SetU64(31, 0x002C7E20ul);
            /* sw $3, 136($17) */
            Ps2Memory.Write32((ctx), ram, (uint)((*ctx).GetU32(17) + 136u), (*ctx).GetU32(3));
            // Offsets 140 and 148 are set to zero and offsets 164 and 136 to 1 before sub_002BB5B8
            // is called with object + 136.
            sub_002BB5B8((ctx), ram);
            /* lq $16, 48($29) */
            (*ctx).SetVec(16, Ps2Memory.Read128((ctx), ram, (uint)((*ctx).GetU32(29) + 48u)));
            /* lq $17, 32($29) */
            (*ctx).SetVec(17, Ps2Memory.Read128((ctx), ram, (uint)((*ctx).GetU32(29) + 32u)));
            /* lq $18, 16($29) */
            (*ctx).SetVec(18, Ps2Memory.Read128((ctx), ram, (uint)((*ctx).GetU32(29) + 16u)));
            /* ld $31, 0($29) */
            (*ctx).SetU64(31, Ps2Memory.Read64((ctx), ram, (uint)((*ctx).GetU32(29) + 0u)));
            /* addiu $29, $29, 64 */
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            /* jr $31 */
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            // Registers 16, 17, 18 and 31 are reloaded and the 64-byte frame released before
            // control goes to OnReturn.
            return;
        }

        /// <summary>
        /// The same steps again, with register-5 offsets 672 for results 0 and 1 and 704 for result
        /// 2 in the offset-180 update.
        /// </summary>
        public static unsafe void sub_002C7E38(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the method leaves before the frame exists.
            if (RuntimeDispatcher.CheckEntry(0x002C7E38u, ctx, ram))
            {
                return;
            }

            /* addiu $29, $29, -64 */
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            /* sq $17, 32($29) */
            Ps2Memory.Write128((ctx), ram, (uint)((*ctx).GetU32(29) + 32u), (*ctx).GetVec(17));
            /* daddu $17, $4, $0 */
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            /* sq $18, 16($29) */
            Ps2Memory.Write128((ctx), ram, (uint)((*ctx).GetU32(29) + 16u), (*ctx).GetVec(18));
            /* sq $16, 48($29) */
            Ps2Memory.Write128((ctx), ram, (uint)((*ctx).GetU32(29) + 48u), (*ctx).GetVec(16));
            /* addiu $4, $17, 136 */
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 136);
            /* sd $31, 0($29) */
            Ps2Memory.Write64((ctx), ram, (uint)((*ctx).GetU32(29) + 0u), (*ctx).GetU64(31));
            /* jal 0x002BB5E0 */
            (*ctx).SetU64(31, 0x002C7E5Cul);
            /* lui $18, 0x0051 */
            (*ctx).SetS32(18, 5308416);
            // Register 17 takes the object address after its old value is saved. The opening call
            // gets object + 136 with register 18 already at 0x510000.
            sub_002BB5E0((ctx), ram);
            /* jal 0x002BD7E0 */
            (*ctx).SetU64(31, 0x002C7E64ul);
            /* lw $4, 296($17) */
            (*ctx).SetS32(4, (int)(Ps2Memory.Read32((ctx), ram, (uint)((*ctx).GetU32(17) + 296u))));
            // sub_002BD7E0 is given the word at object offset 296.
            sub_002BD7E0((ctx), ram);
            /* daddu $3, $2, $0 */
            (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            bool isNegative = (*ctx).GetS64(3) < 0L;
            /* slti $2, $3, 2 */
            (*ctx).SetU64(2, (ulong)(((*ctx).GetS64(3) < 2L) ? 1 : 0));
            // Only a non-negative result enters the block that may update offset 180.
            if (!isNegative)
            {
                bool isBelowTwo = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                /* lui $5, 0x004D */
                (*ctx).SetS32(5, 5046272);
                // Results 0 and 1 use register 5 = 0x4D0000 + 672 = 0x4D02A0.
                if (isBelowTwo)
                {
                    /* addiu $4, $18, 19760 */
                    (*ctx).SetS32(4, (*ctx).GetS32(18) + 19760);
                    /* addiu $5, $5, 672 */
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 672);
                    /* jal 0x0034A9E8 */
                    (*ctx).SetU64(31, 0x002C7E9Cul);
                    /* addiu $16, $17, 180 */
                    (*ctx).SetS32(16, (*ctx).GetS32(17) + 180);
                    sub_0034A9E8((ctx), ram);
                    /* daddu $5, $0, $0 */
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // A zero lookup result passes 0 to sub_00261738.
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                    {
                        /* lw $5, 0($2) */
                        (*ctx).SetS32(5, (int)(Ps2Memory.Read32((ctx), ram, (uint)((*ctx).GetU32(2) + 0u))));
                    }
                    /* jal 0x00261738 */
                    (*ctx).SetU64(31, 0x002C7EB0ul);
                    /* daddu $4, $16, $0 */
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    sub_00261738((ctx), ram);
                }
                else
                {
                    /* li $2, 2 */
                    (*ctx).SetS32(2, 2);
                    // A result of exactly 2 uses 0x4D0000 + 704 = 0x4D02C0, and larger results
                    // skip offset 180.
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
                    {
                        /* lui $5, 0x004D */
                        (*ctx).SetS32(5, 5046272);
                        /* addiu $4, $18, 19760 */
                        (*ctx).SetS32(4, (*ctx).GetS32(18) + 19760);
                        /* addiu $5, $5, 704 */
                        (*ctx).SetS32(5, (*ctx).GetS32(5) + 704);
                        /* jal 0x0034A9E8 */
                        (*ctx).SetU64(31, 0x002C7EC8ul);
                        /* addiu $16, $17, 180 */
                        (*ctx).SetS32(16, (*ctx).GetS32(17) + 180);
                        sub_0034A9E8((ctx), ram);
                        /* daddu $5, $0, $0 */
                        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                        {
                            /* lw $5, 0($2) */
                            (*ctx).SetS32(5, (int)(Ps2Memory.Read32((ctx), ram, (uint)((*ctx).GetU32(2) + 0u))));
                        }
                        /* jal 0x00261738 */
                        (*ctx).SetU64(31, 0x002C7EDCul);
                        /* daddu $4, $16, $0 */
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        sub_00261738((ctx), ram);
                    }
                }
            }
            /* lui $5, 0x004D */
            (*ctx).SetS32(5, 5046272);
            /* addiu $4, $18, 19760 */
            (*ctx).SetS32(4, (*ctx).GetS32(18) + 19760);
            /* addiu $5, $5, -544 */
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -544);
            /* jal 0x0034A9E8 */
            (*ctx).SetU64(31, 0x002C7EF0ul);
            /* addiu $16, $17, 188 */
            (*ctx).SetS32(16, (*ctx).GetS32(17) + 188);
            // The shared tail looks up 0x4CFDE0 for offset 188 whatever branch ran above.
            sub_0034A9E8((ctx), ram);
            /* daddu $5, $0, $0 */
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                /* lw $5, 0($2) */
                (*ctx).SetS32(5, (int)(Ps2Memory.Read32((ctx), ram, (uint)((*ctx).GetU32(2) + 0u))));
            }
            /* jal 0x00261738 */
            (*ctx).SetU64(31, 0x002C7F04ul);
            /* daddu $4, $16, $0 */
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_00261738((ctx), ram);
            /* lui $16, 0x004D */
            (*ctx).SetS32(16, 5046272);
            /* addiu $4, $17, 192 */
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 192);
            /* addiu $16, $16, -1896 */
            (*ctx).SetS32(16, (*ctx).GetS32(16) + -1896);
            /* jal 0x00261738 */
            (*ctx).SetU64(31, 0x002C7F18ul);
            /* daddu $5, $16, $0 */
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // Offsets 192 and 196 both receive 0x4CF898 kept in register 16.
            sub_00261738((ctx), ram);
            /* daddu $5, $16, $0 */
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            /* jal 0x00261738 */
            (*ctx).SetU64(31, 0x002C7F24ul);
            /* addiu $4, $17, 196 */
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 196);
            sub_00261738((ctx), ram);
            /* addiu $3, $0, 1 */
            (*ctx).SetS32(3, 1);
            /* sw $0, 140($17) */
            Ps2Memory.Write32((ctx), ram, (uint)((*ctx).GetU32(17) + 140u), (*ctx).GetU32(0));
            /* sw $0, 148($17) */
            Ps2Memory.Write32((ctx), ram, (uint)((*ctx).GetU32(17) + 148u), (*ctx).GetU32(0));
            /* addiu $4, $17, 136 */
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 136);
            /* sw $3, 164($17) */
            Ps2Memory.Write32((ctx), ram, (uint)((*ctx).GetU32(17) + 164u), (*ctx).GetU32(3));
            /* jal 0x002BB5B8 */
            (*ctx).SetU64(31, 0x002C7F40ul);
            /* sw $3, 136($17) */
            Ps2Memory.Write32((ctx), ram, (uint)((*ctx).GetU32(17) + 136u), (*ctx).GetU32(3));
            // The flag words at 140 and 148 become 0, and those at 164 and 136 become 1, before
            // the closing call on object + 136.
            sub_002BB5B8((ctx), ram);
            /* lq $16, 48($29) */
            (*ctx).SetVec(16, Ps2Memory.Read128((ctx), ram, (uint)((*ctx).GetU32(29) + 48u)));
            /* lq $17, 32($29) */
            (*ctx).SetVec(17, Ps2Memory.Read128((ctx), ram, (uint)((*ctx).GetU32(29) + 32u)));
            /* lq $18, 16($29) */
            (*ctx).SetVec(18, Ps2Memory.Read128((ctx), ram, (uint)((*ctx).GetU32(29) + 16u)));
            /* ld $31, 0($29) */
            (*ctx).SetU64(31, Ps2Memory.Read64((ctx), ram, (uint)((*ctx).GetU32(29) + 0u)));
            /* addiu $29, $29, 64 */
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            /* jr $31 */
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            // The caller's registers are restored and the frame released before OnReturn.
            return;
        }

        /// <summary>
        /// The last of the four uses register-5 offsets 736 for results 0 and 1 and 760 for result
        /// 2. It writes offset 136 before offset 164 at the end, but both stores still finish
        /// before sub_002BB5B8.
        /// </summary>
        public static unsafe void sub_002C7F58(CpuContext* ctx, byte* ram)
        {
            // A true result from CheckEntry skips the body entirely.
            if (RuntimeDispatcher.CheckEntry(0x002C7F58u, ctx, ram))
            {
                return;
            }

            /* addiu $29, $29, -64 */
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
            /* sq $17, 32($29) */
            Ps2Memory.Write128((ctx), ram, (uint)((*ctx).GetU32(29) + 32u), (*ctx).GetVec(17));
            /* daddu $17, $4, $0 */
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
            /* sq $18, 16($29) */
            Ps2Memory.Write128((ctx), ram, (uint)((*ctx).GetU32(29) + 16u), (*ctx).GetVec(18));
            /* sq $16, 48($29) */
            Ps2Memory.Write128((ctx), ram, (uint)((*ctx).GetU32(29) + 48u), (*ctx).GetVec(16));
            /* addiu $4, $17, 136 */
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 136);
            /* sd $31, 0($29) */
            Ps2Memory.Write64((ctx), ram, (uint)((*ctx).GetU32(29) + 0u), (*ctx).GetU64(31));
            /* jal 0x002BB5E0 */
            (*ctx).SetU64(31, 0x002C7F7Cul);
            /* lui $18, 0x0051 */
            (*ctx).SetS32(18, 5308416);
            // Setup is as in the other methods: a 64-byte frame, register 17 holding the object
            // address, register 18 set to 0x510000, and sub_002BB5E0 called on object + 136.
            sub_002BB5E0((ctx), ram);
            /* jal 0x002BD7E0 */
            (*ctx).SetU64(31, 0x002C7F84ul);
            /* lw $4, 296($17) */
            (*ctx).SetS32(4, (int)(Ps2Memory.Read32((ctx), ram, (uint)((*ctx).GetU32(17) + 296u))));
            // The word at object offset 296 is the argument whose result picks the branch.
            sub_002BD7E0((ctx), ram);
            /* daddu $3, $2, $0 */
            (*ctx).SetU64(3, (*ctx).GetU64(2) + (*ctx).GetU64(0));
            bool isNegative = (*ctx).GetS64(3) < 0L;
            /* slti $2, $3, 2 */
            (*ctx).SetU64(2, (ulong)(((*ctx).GetS64(3) < 2L) ? 1 : 0));
            // A negative result leaves offset 180 unchanged.
            if (!isNegative)
            {
                bool isBelowTwo = !((*ctx).GetU64(2) == (*ctx).GetU64(0));
                /* lui $5, 0x004D */
                (*ctx).SetS32(5, 5046272);
                // Results 0 and 1 use register 5 = 0x4D0000 + 736 = 0x4D02E0.
                if (isBelowTwo)
                {
                    /* addiu $4, $18, 19760 */
                    (*ctx).SetS32(4, (*ctx).GetS32(18) + 19760);
                    /* addiu $5, $5, 736 */
                    (*ctx).SetS32(5, (*ctx).GetS32(5) + 736);
                    /* jal 0x0034A9E8 */
                    (*ctx).SetU64(31, 0x002C7FBCul);
                    /* addiu $16, $17, 180 */
                    (*ctx).SetS32(16, (*ctx).GetS32(17) + 180);
                    sub_0034A9E8((ctx), ram);
                    /* daddu $5, $0, $0 */
                    (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                    // Register 5 is read through register 2 only when the lookup is nonzero.
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                    {
                        /* lw $5, 0($2) */
                        (*ctx).SetS32(5, (int)(Ps2Memory.Read32((ctx), ram, (uint)((*ctx).GetU32(2) + 0u))));
                    }
                    /* jal 0x00261738 */
                    (*ctx).SetU64(31, 0x002C7FD0ul);
                    /* daddu $4, $16, $0 */
                    (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                    sub_00261738((ctx), ram);
                }
                else
                {
                    /* li $2, 2 */
                    (*ctx).SetS32(2, 2);
                    // A result of exactly 2 uses 0x4D0000 + 760 = 0x4D02F8; 3 or more skips.
                    if ((*ctx).GetU64(3) == (*ctx).GetU64(2))
                    {
                        /* lui $5, 0x004D */
                        (*ctx).SetS32(5, 5046272);
                        /* addiu $4, $18, 19760 */
                        (*ctx).SetS32(4, (*ctx).GetS32(18) + 19760);
                        /* addiu $5, $5, 760 */
                        (*ctx).SetS32(5, (*ctx).GetS32(5) + 760);
                        /* jal 0x0034A9E8 */
                        (*ctx).SetU64(31, 0x002C7FE8ul);
                        /* addiu $16, $17, 180 */
                        (*ctx).SetS32(16, (*ctx).GetS32(17) + 180);
                        sub_0034A9E8((ctx), ram);
                        /* daddu $5, $0, $0 */
                        (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                        if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                        {
                            /* lw $5, 0($2) */
                            (*ctx).SetS32(5, (int)(Ps2Memory.Read32((ctx), ram, (uint)((*ctx).GetU32(2) + 0u))));
                        }
                        /* jal 0x00261738 */
                        (*ctx).SetU64(31, 0x002C7FFCul);
                        /* daddu $4, $16, $0 */
                        (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
                        sub_00261738((ctx), ram);
                    }
                }
            }
            /* lui $5, 0x004D */
            (*ctx).SetS32(5, 5046272);
            /* addiu $4, $18, 19760 */
            (*ctx).SetS32(4, (*ctx).GetS32(18) + 19760);
            /* addiu $5, $5, -544 */
            (*ctx).SetS32(5, (*ctx).GetS32(5) + -544);
            /* jal 0x0034A9E8 */
            (*ctx).SetU64(31, 0x002C8010ul);
            /* addiu $16, $17, 188 */
            (*ctx).SetS32(16, (*ctx).GetS32(17) + 188);
            // The offset-188 lookup with 0x4CFDE0 runs on every path.
            sub_0034A9E8((ctx), ram);
            /* daddu $5, $0, $0 */
            (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
            if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
            {
                /* lw $5, 0($2) */
                (*ctx).SetS32(5, (int)(Ps2Memory.Read32((ctx), ram, (uint)((*ctx).GetU32(2) + 0u))));
            }
            /* jal 0x00261738 */
            (*ctx).SetU64(31, 0x002C8024ul);
            /* daddu $4, $16, $0 */
            (*ctx).SetU64(4, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            sub_00261738((ctx), ram);
            /* lui $16, 0x004D */
            (*ctx).SetS32(16, 5046272);
            /* addiu $4, $17, 192 */
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 192);
            /* addiu $16, $16, -1896 */
            (*ctx).SetS32(16, (*ctx).GetS32(16) + -1896);
            /* jal 0x00261738 */
            (*ctx).SetU64(31, 0x002C8038ul);
            /* daddu $5, $16, $0 */
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            // The refill of register 5 from register 16 is needed because the previous call may
            // change argument registers.
            sub_00261738((ctx), ram);
            /* daddu $5, $16, $0 */
            (*ctx).SetU64(5, (*ctx).GetU64(16) + (*ctx).GetU64(0));
            /* jal 0x00261738 */
            (*ctx).SetU64(31, 0x002C8044ul);
            /* addiu $4, $17, 196 */
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 196);
            sub_00261738((ctx), ram);
            /* addiu $3, $0, 1 */
            (*ctx).SetS32(3, 1);
            /* sw $0, 140($17) */
            Ps2Memory.Write32((ctx), ram, (uint)((*ctx).GetU32(17) + 140u), (*ctx).GetU32(0));
            /* sw $0, 148($17) */
            Ps2Memory.Write32((ctx), ram, (uint)((*ctx).GetU32(17) + 148u), (*ctx).GetU32(0));
            /* addiu $4, $17, 136 */
            (*ctx).SetS32(4, (*ctx).GetS32(17) + 136);
            /* sw $3, 136($17) */
            Ps2Memory.Write32((ctx), ram, (uint)((*ctx).GetU32(17) + 136u), (*ctx).GetU32(3));
            /* jal 0x002BB5B8 */
            (*ctx).SetU64(31, 0x002C8060ul);
            /* sw $3, 164($17) */
            Ps2Memory.Write32((ctx), ram, (uint)((*ctx).GetU32(17) + 164u), (*ctx).GetU32(3));
            // The store of 1 to offset 164 comes after the return address is set, so both 1-stores
            // and the two zero stores are done when sub_002BB5B8 runs with object + 136.
            sub_002BB5B8((ctx), ram);
            /* lq $16, 48($29) */
            (*ctx).SetVec(16, Ps2Memory.Read128((ctx), ram, (uint)((*ctx).GetU32(29) + 48u)));
            /* lq $17, 32($29) */
            (*ctx).SetVec(17, Ps2Memory.Read128((ctx), ram, (uint)((*ctx).GetU32(29) + 32u)));
            /* lq $18, 16($29) */
            (*ctx).SetVec(18, Ps2Memory.Read128((ctx), ram, (uint)((*ctx).GetU32(29) + 16u)));
            /* ld $31, 0($29) */
            (*ctx).SetU64(31, Ps2Memory.Read64((ctx), ram, (uint)((*ctx).GetU32(29) + 0u)));
            /* addiu $29, $29, 64 */
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
            /* jr $31 */
            RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
            // The restore order matches the save layout, and OnReturn receives the reloaded return
            // address.
            return;
        }
    }
}
