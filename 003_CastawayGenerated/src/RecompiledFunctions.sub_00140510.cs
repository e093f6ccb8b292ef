/*
 * Runs one step of a five-way state machine for the object whose address arrives in $4, carrying
 * out MIPS instructions against the CpuContext registers and the guest ram buffer. The word at
 * offset 240 of the object picks one of five transition blocks through a jump table in ram. Each
 * block writes the next state and calls helpers on global objects, one of which is created on
 * first need. After any transition, a refresh section clears offset 244, drives the model at
 * offset 184 with values from a state-indexed table, and loops over a global slot count,
 * re-binding slot entries through indirect calls. Registers $16–$21 and $31 are kept in a 128-byte
 * stack frame and restored before returning.
 */
using System.Buffers.Binary;
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        /// <summary>
        /// The object pointer comes in through $4, and all results go back as writes to ram and
        /// registers, since the method is void. Before anything else, RuntimeDispatcher.CheckEntry
        /// is given this routine's own address, 1312016 (0x140510, the same number as in the method
        /// name); if it returns true, the body is skipped. Otherwise $29 must point at guest stack
        /// with 128 writable bytes below it.
        /// </summary>
        public static unsafe void sub_00140510(CpuContext* ctx, byte* ram)
        {
            // ---- prologue ----
            if (RuntimeDispatcher.CheckEntry((uint)1312016,ctx,ram)) return;
            // Adding 4294967168 and casting to int wraps around to subtracting 128, so the stack
            // pointer drops by 128 bytes. All saves and the three floats written later fall within
            // offsets 0–127 of this frame.
            ctx->SetS32(29,(int)(ctx->GetS32(29) + 4294967168));  // addiu $29, $29, -128
            // $16–$21 are stored as full 128-bit values at offsets 112, 96, 80, 64, 48 and 32, so
            // their upper halves survive as well; $31 goes to offset 16 as 64 bits. Bytes 0–15 are
            // left free as the scratch area that later receives three floats.
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 64), ctx->GetVec(19));  // sq $19, 64($29)
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 112), ctx->GetVec(16));  // sq $16, 112($29)
            // $19 holds the incoming object pointer for the rest of the routine, because $4 is
            // reused for almost every call argument. Adding $0, which reads as zero, makes this a
            // plain copy.
            ctx->SetU64(19,(ctx->GetU64(4) + ctx->GetU64(0)));  // or $19, $4, $0
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 96), ctx->GetVec(17));  // sq $17, 96($29)
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 80), ctx->GetVec(18));  // sq $18, 80($29)
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 48), ctx->GetVec(20));  // sq $20, 48($29)
            Ps2Memory.Write128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 32), ctx->GetVec(21));  // sq $21, 32($29)
            Ps2Memory.Write64(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 16), ctx->GetU64(31));  // sd $31, 16($29)
            // The current state is read sign-extended from offset 240 of the object.
            ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 240)));  // lw $3, 240($19)
            // The unsigned compare accepts only 0 to 4. A stored -1 sign-extends to
            // 0xFFFFFFFFFFFFFFFF and fails, so a negative state counts as out of range, just like
            // 5 or more.
            ctx->SetU64(2,(ulong)(ctx->GetU64(3) < (ulong)(long)5 ? 1 : 0));  // sltiu $2, $3, 5
            // When the state is out of range, the switch is skipped with $5 still zero, so the
            // routine only restores registers and returns. State 5, which one transition writes,
            // therefore makes later calls do nothing until offset 240 changes.
            bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
            // $5 doubles as the transition flag tested after the switch. Clearing it here, before
            // the range test is acted on, is what makes the out-of-range path skip the refresh
            // section.
            ctx->SetU64(5,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $5, $0, $0
            if (!outOfRange)
            {
                // The table address is built in two steps: 75 << 16 gives 4915200, then adding
                // 4294947312 wraps to minus 19984, giving 4895216.
                ctx->SetS32(2,(int)4915200);  // lui $2, 75
                // Shifting left by 2 turns the state into a byte offset into 4-byte entries. For
                // example, state 2 reads the word at 4895216 + 8 = 4895224.
                ctx->SetS32(3,(int)(ctx->GetU32(3) << 2));  // sll $3, $3, 2
                ctx->SetS32(2,(int)(ctx->GetS32(2) + 4294947312));  // addiu $2, $2, -19984
                ctx->SetS32(3,(int)(ctx->GetS32(3) + ctx->GetS32(2)));  // addu $3, $3, $2
                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU64(3)));  // lw $4, 0($3)
                // The loaded word is a guest code address. The switch handles five such addresses
                // inline, one per transition, and hands any other value to
                // RuntimeDispatcher.JumpIndirect.
                uint jumpTarget = ctx->GetU32(4);
                switch (jumpTarget)
                {
                    // This transition writes state 1. It leaves the global pointer kept at 4784128
                    // + 10540 in $4 and a word from the series near 4894828 in $5, ready for the
                    // shared sub_002737C8 call after the switch.
                    case 1312096u:
                    {
                        ctx->SetS32(2,(int)1);  // addiu $2, $0, 1
                        ctx->SetS32(3,(int)4784128);  // lui $3, 73
                        // The new state is stored before any helper runs, so a callee that reads
                        // offset 240 already sees 1.
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 240), ctx->GetU32(2));  // sw $2, 240($19)
                        // $17 keeps the base 73 << 16 = 4784128 across the calls below. It is
                        // callee-saved, so it can still reach the global pointer at +10540 after
                        // each call.
                        ctx->SetS32(17,(int)4784128);  // lui $17, 73
                        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 264)));  // lw $4, 264($19)
                        // The word at offset 264 of the object gates the helper chain: zero skips
                        // it, and the code goes straight to the pointer check after it.
                        bool noHandle = ctx->GetU64(4) == ctx->GetU64(0);  // beq $4, $0
                        // $16 takes this transition's word from 4784128 + 7988. The other three
                        // pointer-handling cases read the neighbouring words 7992, 7996 and 8000.
                        ctx->SetS32(16,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 7988)));  // lw $16, 7988($3)
                        if (!noHandle)
                        {
                            // Before each call, the return address is placed in $31, as jal would
                            // do.
                            ctx->SetU64(31,1312132);
                            sub_002FC2E0(ctx, ram);  // jal $ffffffff002fc2e0
                            // sub_002FC2E0 was called with the offset-264 word in $4; a zero
                            // result in $2 skips the next helper and the lazy creation inside this
                            // branch.
                            bool noResult = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
                            // $2 is loaded with 81 << 16 = 5308416 whatever the result was. The
                            // zero test was already captured, so this overwrite does not affect
                            // the branch.
                            ctx->SetS32(2,(int)5308416);  // lui $2, 81
                            if (!noResult)
                            {
                                // sub_00306610 receives the word at 5308416 + 20124 in $4, this
                                // transition's word from $16 in $5, and zero in $6, $7 and $8.
                                ctx->SetU64(5,(ctx->GetU64(16) + ctx->GetU64(0)));  // or $5, $16, $0
                                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 20124)));  // lw $4, 20124($2)
                                ctx->SetU64(6,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $6, $0, $0
                                ctx->SetU64(7,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $7, $0, $0
                                ctx->SetU64(31,1312164);
                                ctx->SetU64(8,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $8, $0, $0
                                sub_00306610(ctx, ram);  // jal $ffffffff00306610
                                // The global pointer at 4784128 + 10540 is reread after the call,
                                // because $2 does not survive it.
                                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540)));  // lw $2, 10540($17)
                                // If the pointer is zero, it is created on first need:
                                // sub_003C03B0 is called with 140, its result is passed to
                                // sub_00273678, and that result is stored at +10540. If that
                                // result were zero, the next check would create it again.
                                if (ctx->GetU64(2) == ctx->GetU64(0))  // bne $2, $0
                                {
                                    ctx->SetU64(31,1312184);
                                    ctx->SetS32(4,(int)140);  // addiu $4, $0, 140
                                    sub_003C03B0(ctx, ram);  // jal $ffffffff003c03b0
                                    ctx->SetU64(31,1312192);
                                    ctx->SetU64(4,(ctx->GetU64(2) + ctx->GetU64(0)));  // or $4, $2, $0
                                    sub_00273678(ctx, ram);  // jal $ffffffff00273678
                                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540), ctx->GetU32(2));  // sw $2, 10540($17)
                                }
                                // $5 is built as (36280 << 16) | 57626. The int cast makes the
                                // high half negative, and sub_002737C8 receives this constant
                                // along with the global pointer in $4.
                                ctx->SetS32(5,(int)-1917321216);  // lui $5, 36280
                                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540)));  // lw $4, 10540($17)
                                ctx->SetU64(31,1312212);
                                ctx->SetU64(5,(ctx->GetU64(5) | 57626));  // ori $5, $5, 57626
                                sub_002737C8(ctx, ram);  // jal $ffffffff002737c8
                            }
                        }
                        // The global pointer is checked again because the branch above is skipped
                        // when offset 264 or the sub_002FC2E0 result is zero, so the pointer may
                        // still be unset here.
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540)));  // lw $2, 10540($17)
                        bool hasInstance = ctx->GetU64(2) != ctx->GetU64(0);  // bne $2, $0
                        ctx->SetS32(2,(int)4915200);  // lui $2, 75
                        // This is the same creation sequence as inside the branch: sub_003C03B0
                        // with 140, then sub_00273678 on its result, with the result stored at
                        // +10540.
                        if (!hasInstance)
                        {
                            ctx->SetU64(31,1312232);
                            ctx->SetS32(4,(int)140);  // addiu $4, $0, 140
                            sub_003C03B0(ctx, ram);  // jal $ffffffff003c03b0
                            ctx->SetU64(31,1312240);
                            ctx->SetU64(4,(ctx->GetU64(2) + ctx->GetU64(0)));  // or $4, $2, $0
                            sub_00273678(ctx, ram);  // jal $ffffffff00273678
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540), ctx->GetU32(2));  // sw $2, 10540($17)
                            // $2 is reset to 4915200 after the calls, because they may have
                            // changed $2 and the next load is addressed from it.
                            ctx->SetS32(2,(int)4915200);  // lui $2, 75
                        }
                        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540)));  // lw $4, 10540($17)
                        // 4915200 + 4294946924 wraps to 4915200 - 20372 = 4894828. The four
                        // transitions that break use consecutive words starting here: state 1
                        // reads 4894828, state 2 reads 4894832, state 3 reads 4894836 and state 4
                        // reads 4894840.
                        ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 4294946924)));  // lw $5, -20372($2)
                        // Breaking leads to the shared sub_002737C8 call below, which every case
                        // except the state-5 one reaches.
                        break;
                    }
                    // This transition writes state 3. It repeats the state-1 steps, except that
                    // $16 comes from 4784128 + 7996 and sub_00352ED8 runs before the final pointer
                    // check.
                    case 1312260u:
                    {
                        ctx->SetS32(2,(int)3);  // addiu $2, $0, 3
                        ctx->SetS32(3,(int)4784128);  // lui $3, 73
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 240), ctx->GetU32(2));  // sw $2, 240($19)
                        ctx->SetS32(17,(int)4784128);  // lui $17, 73
                        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 264)));  // lw $4, 264($19)
                        bool noHandle = ctx->GetU64(4) == ctx->GetU64(0);  // beq $4, $0
                        ctx->SetS32(16,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 7996)));  // lw $16, 7996($3)
                        if (!noHandle)
                        {
                            ctx->SetU64(31,1312296);
                            sub_002FC2E0(ctx, ram);  // jal $ffffffff002fc2e0
                            bool noResult = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
                            ctx->SetS32(2,(int)5308416);  // lui $2, 81
                            if (!noResult)
                            {
                                ctx->SetU64(5,(ctx->GetU64(16) + ctx->GetU64(0)));  // or $5, $16, $0
                                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 20124)));  // lw $4, 20124($2)
                                ctx->SetU64(6,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $6, $0, $0
                                ctx->SetU64(7,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $7, $0, $0
                                ctx->SetU64(31,1312328);
                                ctx->SetU64(8,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $8, $0, $0
                                sub_00306610(ctx, ram);  // jal $ffffffff00306610
                                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540)));  // lw $2, 10540($17)
                                if (ctx->GetU64(2) == ctx->GetU64(0))  // bne $2, $0
                                {
                                    ctx->SetU64(31,1312348);
                                    ctx->SetS32(4,(int)140);  // addiu $4, $0, 140
                                    sub_003C03B0(ctx, ram);  // jal $ffffffff003c03b0
                                    ctx->SetU64(31,1312356);
                                    ctx->SetU64(4,(ctx->GetU64(2) + ctx->GetU64(0)));  // or $4, $2, $0
                                    sub_00273678(ctx, ram);  // jal $ffffffff00273678
                                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540), ctx->GetU32(2));  // sw $2, 10540($17)
                                }
                                ctx->SetS32(5,(int)-1917321216);  // lui $5, 36280
                                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540)));  // lw $4, 10540($17)
                                ctx->SetU64(31,1312376);
                                ctx->SetU64(5,(ctx->GetU64(5) | 57626));  // ori $5, $5, 57626
                                sub_002737C8(ctx, ram);  // jal $ffffffff002737c8
                            }
                        }
                        // sub_00352ED8 gets the word at 5308416 - 22876 = 5285540 in $4 and the
                        // word at 4849664 - 20620 = 4829044 in $5, with 1 in both $6 and $7.
                        ctx->SetS32(2,(int)5308416);  // lui $2, 81
                        ctx->SetS32(3,(int)4849664);  // lui $3, 74
                        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 4294944420)));  // lw $4, -22876($2)
                        ctx->SetS32(6,(int)1);  // addiu $6, $0, 1
                        ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 4294946676)));  // lw $5, -20620($3)
                        ctx->SetU64(31,1312404);
                        ctx->SetS32(7,(int)1);  // addiu $7, $0, 1
                        sub_00352ED8(ctx, ram);  // jal $ffffffff00352ed8
                        // The pointer is checked again after sub_00352ED8, because the offset-264
                        // chain may have been skipped, leaving the pointer unset.
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540)));  // lw $2, 10540($17)
                        bool hasInstance = ctx->GetU64(2) != ctx->GetU64(0);  // bne $2, $0
                        ctx->SetS32(2,(int)4915200);  // lui $2, 75
                        if (!hasInstance)
                        {
                            ctx->SetU64(31,1312424);
                            ctx->SetS32(4,(int)140);  // addiu $4, $0, 140
                            sub_003C03B0(ctx, ram);  // jal $ffffffff003c03b0
                            ctx->SetU64(31,1312432);
                            ctx->SetU64(4,(ctx->GetU64(2) + ctx->GetU64(0)));  // or $4, $2, $0
                            sub_00273678(ctx, ram);  // jal $ffffffff00273678
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540), ctx->GetU32(2));  // sw $2, 10540($17)
                            ctx->SetS32(2,(int)4915200);  // lui $2, 75
                        }
                        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540)));  // lw $4, 10540($17)
                        // 4915200 - 20364 = 4894836, the third word of the series that begins at
                        // 4894828.
                        ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 4294946932)));  // lw $5, -20364($2)
                        break;
                    }
                    // This transition writes state 4. It matches the state-3 block, except that
                    // $16 comes from 4784128 + 8000 and bit 128 of the word at offset 76 of the
                    // object at 5285540 is set before sub_00352ED8.
                    case 1312452u:
                    {
                        ctx->SetS32(2,(int)4);  // addiu $2, $0, 4
                        ctx->SetS32(3,(int)4784128);  // lui $3, 73
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 240), ctx->GetU32(2));  // sw $2, 240($19)
                        ctx->SetS32(17,(int)4784128);  // lui $17, 73
                        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 264)));  // lw $4, 264($19)
                        bool noHandle = ctx->GetU64(4) == ctx->GetU64(0);  // beq $4, $0
                        ctx->SetS32(16,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 8000)));  // lw $16, 8000($3)
                        if (!noHandle)
                        {
                            ctx->SetU64(31,1312488);
                            sub_002FC2E0(ctx, ram);  // jal $ffffffff002fc2e0
                            bool noResult = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
                            ctx->SetS32(2,(int)5308416);  // lui $2, 81
                            if (!noResult)
                            {
                                ctx->SetU64(5,(ctx->GetU64(16) + ctx->GetU64(0)));  // or $5, $16, $0
                                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 20124)));  // lw $4, 20124($2)
                                ctx->SetU64(6,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $6, $0, $0
                                ctx->SetU64(7,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $7, $0, $0
                                ctx->SetU64(31,1312520);
                                ctx->SetU64(8,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $8, $0, $0
                                sub_00306610(ctx, ram);  // jal $ffffffff00306610
                                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540)));  // lw $2, 10540($17)
                                if (ctx->GetU64(2) == ctx->GetU64(0))  // bne $2, $0
                                {
                                    ctx->SetU64(31,1312540);
                                    ctx->SetS32(4,(int)140);  // addiu $4, $0, 140
                                    sub_003C03B0(ctx, ram);  // jal $ffffffff003c03b0
                                    ctx->SetU64(31,1312548);
                                    ctx->SetU64(4,(ctx->GetU64(2) + ctx->GetU64(0)));  // or $4, $2, $0
                                    sub_00273678(ctx, ram);  // jal $ffffffff00273678
                                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540), ctx->GetU32(2));  // sw $2, 10540($17)
                                }
                                ctx->SetS32(5,(int)-1917321216);  // lui $5, 36280
                                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540)));  // lw $4, 10540($17)
                                ctx->SetU64(31,1312568);
                                ctx->SetU64(5,(ctx->GetU64(5) | 57626));  // ori $5, $5, 57626
                                sub_002737C8(ctx, ram);  // jal $ffffffff002737c8
                            }
                        }
                        ctx->SetS32(2,(int)5308416);  // lui $2, 81
                        ctx->SetS32(8,(int)4849664);  // lui $8, 74
                        ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 4294944420)));  // lw $3, -22876($2)
                        ctx->SetS32(6,(int)1);  // addiu $6, $0, 1
                        ctx->SetS32(7,(int)1);  // addiu $7, $0, 1
                        // The read, the OR with 128 and the write-back together set bit 0x80 at
                        // offset 76 and leave the other bits unchanged. The state-5 block clears
                        // the same bit.
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 76)));  // lw $2, 76($3)
                        // The object from 5285540 is copied into $4, so the same pointer is both
                        // modified here and passed to sub_00352ED8.
                        ctx->SetU64(4,(ctx->GetU64(3) + ctx->GetU64(0)));  // or $4, $3, $0
                        ctx->SetU64(2,(ctx->GetU64(2) | 128));  // ori $2, $2, 128
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 76), ctx->GetU32(2));  // sw $2, 76($3)
                        ctx->SetU64(31,1312612);
                        // The word at 4849664 - 20624 = 4829040 goes into $5; $6 and $7 are both
                        // 1, as in the state-3 call.
                        ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(8) + 4294946672)));  // lw $5, -20624($8)
                        sub_00352ED8(ctx, ram);  // jal $ffffffff00352ed8
                        // The global pointer is rechecked, as in the other cases, before it is
                        // loaded into $4 for the shared call.
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540)));  // lw $2, 10540($17)
                        bool hasInstance = ctx->GetU64(2) != ctx->GetU64(0);  // bne $2, $0
                        ctx->SetS32(2,(int)4915200);  // lui $2, 75
                        if (!hasInstance)
                        {
                            ctx->SetU64(31,1312632);
                            ctx->SetS32(4,(int)140);  // addiu $4, $0, 140
                            sub_003C03B0(ctx, ram);  // jal $ffffffff003c03b0
                            ctx->SetU64(31,1312640);
                            ctx->SetU64(4,(ctx->GetU64(2) + ctx->GetU64(0)));  // or $4, $2, $0
                            sub_00273678(ctx, ram);  // jal $ffffffff00273678
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540), ctx->GetU32(2));  // sw $2, 10540($17)
                            ctx->SetS32(2,(int)4915200);  // lui $2, 75
                        }
                        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540)));  // lw $4, 10540($17)
                        // 4915200 - 20360 = 4894840, the fourth word of the series.
                        ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 4294946936)));  // lw $5, -20360($2)
                        break;
                    }
                    // This transition writes state 2. $16 comes from 4784128 + 7992, and
                    // sub_00352ED8 runs with $6 = 2, $7 = 1 and the word at 4849664 - 20628 =
                    // 4829036 in $5.
                    case 1312660u:
                    {
                        ctx->SetS32(2,(int)2);  // addiu $2, $0, 2
                        ctx->SetS32(3,(int)4784128);  // lui $3, 73
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 240), ctx->GetU32(2));  // sw $2, 240($19)
                        ctx->SetS32(17,(int)4784128);  // lui $17, 73
                        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 264)));  // lw $4, 264($19)
                        bool noHandle = ctx->GetU64(4) == ctx->GetU64(0);  // beq $4, $0
                        ctx->SetS32(16,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 7992)));  // lw $16, 7992($3)
                        if (!noHandle)
                        {
                            ctx->SetU64(31,1312696);
                            sub_002FC2E0(ctx, ram);  // jal $ffffffff002fc2e0
                            bool noResult = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
                            ctx->SetS32(2,(int)5308416);  // lui $2, 81
                            if (!noResult)
                            {
                                ctx->SetU64(5,(ctx->GetU64(16) + ctx->GetU64(0)));  // or $5, $16, $0
                                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 20124)));  // lw $4, 20124($2)
                                ctx->SetU64(6,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $6, $0, $0
                                ctx->SetU64(7,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $7, $0, $0
                                ctx->SetU64(31,1312728);
                                ctx->SetU64(8,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $8, $0, $0
                                sub_00306610(ctx, ram);  // jal $ffffffff00306610
                                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540)));  // lw $2, 10540($17)
                                if (ctx->GetU64(2) == ctx->GetU64(0))  // bne $2, $0
                                {
                                    ctx->SetU64(31,1312748);
                                    ctx->SetS32(4,(int)140);  // addiu $4, $0, 140
                                    sub_003C03B0(ctx, ram);  // jal $ffffffff003c03b0
                                    ctx->SetU64(31,1312756);
                                    ctx->SetU64(4,(ctx->GetU64(2) + ctx->GetU64(0)));  // or $4, $2, $0
                                    sub_00273678(ctx, ram);  // jal $ffffffff00273678
                                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540), ctx->GetU32(2));  // sw $2, 10540($17)
                                }
                                ctx->SetS32(5,(int)-1917321216);  // lui $5, 36280
                                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540)));  // lw $4, 10540($17)
                                ctx->SetU64(31,1312776);
                                ctx->SetU64(5,(ctx->GetU64(5) | 57626));  // ori $5, $5, 57626
                                sub_002737C8(ctx, ram);  // jal $ffffffff002737c8
                            }
                        }
                        ctx->SetS32(2,(int)5308416);  // lui $2, 81
                        ctx->SetS32(3,(int)4849664);  // lui $3, 74
                        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 4294944420)));  // lw $4, -22876($2)
                        ctx->SetS32(6,(int)2);  // addiu $6, $0, 2
                        ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 4294946668)));  // lw $5, -20628($3)
                        ctx->SetU64(31,1312804);
                        ctx->SetS32(7,(int)1);  // addiu $7, $0, 1
                        sub_00352ED8(ctx, ram);  // jal $ffffffff00352ed8
                        // The same recheck and lazy creation of the global pointer as in the other
                        // pointer-handling cases.
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540)));  // lw $2, 10540($17)
                        bool hasInstance = ctx->GetU64(2) != ctx->GetU64(0);  // bne $2, $0
                        ctx->SetS32(2,(int)4915200);  // lui $2, 75
                        if (!hasInstance)
                        {
                            ctx->SetU64(31,1312824);
                            ctx->SetS32(4,(int)140);  // addiu $4, $0, 140
                            sub_003C03B0(ctx, ram);  // jal $ffffffff003c03b0
                            ctx->SetU64(31,1312832);
                            ctx->SetU64(4,(ctx->GetU64(2) + ctx->GetU64(0)));  // or $4, $2, $0
                            sub_00273678(ctx, ram);  // jal $ffffffff00273678
                            Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540), ctx->GetU32(2));  // sw $2, 10540($17)
                            ctx->SetS32(2,(int)4915200);  // lui $2, 75
                        }
                        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(17) + 10540)));  // lw $4, 10540($17)
                        // 4915200 - 20368 = 4894832, the second word of the series.
                        ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 4294946928)));  // lw $5, -20368($2)
                        break;
                    }
                    // This transition writes state 5, the one value that fails the range test at
                    // entry. It skips the offset-264 chain and the global pointer and does not
                    // reach the shared sub_002737C8 call.
                    case 1312864u:
                    {
                        ctx->SetS32(2,(int)5);  // addiu $2, $0, 5
                        ctx->SetS32(3,(int)4849664);  // lui $3, 74
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 240), ctx->GetU32(2));  // sw $2, 240($19)
                        // $16 is reused here to hold 5308416. Its saved value is reloaded from the
                        // frame right after the switch, so the caller still gets it back.
                        ctx->SetS32(16,(int)5308416);  // lui $16, 81
                        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 4294944420)));  // lw $4, -22876($16)
                        // sub_00352ED8 is called with $6 = 0, $7 = 1 and the word at 4849664 -
                        // 20632 = 4829032 in $5.
                        ctx->SetU64(6,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $6, $0, $0
                        ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 4294946664)));  // lw $5, -20632($3)
                        ctx->SetU64(31,1312900);
                        ctx->SetS32(7,(int)1);  // addiu $7, $0, 1
                        sub_00352ED8(ctx, ram);  // jal $ffffffff00352ed8
                        ctx->SetU64(31,1312908);
                        // The object is reloaded from 5285540 for sub_00356A08, because $4 is not
                        // preserved across the previous call.
                        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 4294944420)));  // lw $4, -22876($16)
                        sub_00356A08(ctx, ram);  // jal $ffffffff00356a08
                        ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 4294944420)));  // lw $4, -22876($16)
                        // -129 has every bit set except 0x80, so the AND clears only the bit the
                        // state-4 block sets.
                        ctx->SetS32(3,(int)-129);  // addiu $3, $0, -129
                        // $5 = 1 is set directly here, because this case skips the tail that sets
                        // it for the other four.
                        ctx->SetS32(5,(int)1);  // addiu $5, $0, 1
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(4) + 76)));  // lw $2, 76($4)
                        ctx->SetU64(2,(ctx->GetU64(2) & ctx->GetU64(3)));  // and $2, $2, $3
                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(4) + 76), ctx->GetU32(2));  // sw $2, 76($4)
                        break;
                    }
                    // Any table entry other than the five known addresses goes to
                    // RuntimeDispatcher.JumpIndirect. This method then returns at once, without
                    // running the epilogue below.
                    default:
                        RuntimeDispatcher.JumpIndirect(jumpTarget,ctx,ram); return;  // jr $4
                }
                // The four cases that break with the pointer in $4 and a series word in $5 share
                // this call. Afterwards, $5 becomes 1 to mark that a transition happened.
                if (jumpTarget != 1312864u)
                {
                    ctx->SetU64(31,1312856);
                    sub_002737C8(ctx, ram);  // jal $ffffffff002737c8
                    ctx->SetS32(5,(int)1);  // addiu $5, $0, 1
                }
            }

            // $5 is nonzero only after a transition. Zero means the state was out of range at
            // entry, so the refresh section is skipped.
            bool skipUpdate = ctx->GetU64(5) == ctx->GetU64(0);  // beq $5, $0
            // $16 is restored before the branch so that both paths see the caller's value. The
            // refresh section uses $16 as scratch, so it restores it once more at its end.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 112)));  // lq $16, 112($29)
            if (!skipUpdate)
            {
                // The model pointer is read from offset 184; zero skips the two model calls but
                // not the work after them.
                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 184)));  // lw $4, 184($19)
                bool noModel = ctx->GetU64(4) == ctx->GetU64(0);  // beq $4, $0
                // Offset 244 is cleared after every transition, whether or not a model exists.
                Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 244), ctx->GetU32(0));  // sw $0, 244($19)
                if (!noModel)
                {
                    // A second state-indexed table begins at 4915200 - 20408 = 4894792, read using
                    // the new state. For example, new state 3 reads 4894792 + 12 = 4894804 into
                    // $6.
                    ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 240)));  // lw $3, 240($19)
                    ctx->SetS32(2,(int)4915200);  // lui $2, 75
                    ctx->SetS32(2,(int)(ctx->GetS32(2) + 4294946888));  // addiu $2, $2, -20408
                    // 49024 << 16 is 0xBF800000, the single-precision encoding of -1.0. It is
                    // moved into $f12 as a float argument.
                    ctx->SetS32(1,(int)-1082130432);  // lui $1, 49024
                    ctx->SetFpuBits(12,ctx->GetU32(1));  // mtc1 $1, $f12
                    ctx->SetS32(3,(int)(ctx->GetU32(3) << 2));  // sll $3, $3, 2
                    // $4 points 704 bytes into the model. The same sub-object address is passed to
                    // sub_003EDC78 below.
                    ctx->SetS32(4,(int)(ctx->GetS32(4) + 704));  // addiu $4, $4, 704
                    ctx->SetS32(3,(int)(ctx->GetS32(3) + ctx->GetS32(2)));  // addu $3, $3, $2
                    // sub_003F19B0 receives the sub-object in $4, 1 in $5, the table word in $6,
                    // zero in $7 and $8, and -1.0 in $f12.
                    ctx->SetS32(5,(int)1);  // addiu $5, $0, 1
                    ctx->SetS32(6,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 0)));  // lw $6, 0($3)
                    ctx->SetU64(7,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $7, $0, $0
                    ctx->SetU64(31,1313004);
                    ctx->SetU64(8,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $8, $0, $0
                    sub_003F19B0(ctx, ram);  // jal $ffffffff003f19b0
                    // The model pointer is reread from offset 184, because $4 does not survive the
                    // call.
                    ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 184)));  // lw $4, 184($19)
                    ctx->SetU64(5,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $5, $0, $0
                    // 16256 << 16 is 0x3F800000, the single-precision encoding of 1.0. It is
                    // written to frame offsets 0, 4 and 8, making three consecutive floats whose
                    // address, the stack pointer, goes to sub_003EDC78 in $7, with zero in $5 and
                    // $6.
                    ctx->SetS32(1,(int)1065353216);  // lui $1, 16256
                    ctx->SetFpuBits(0,ctx->GetU32(1));  // mtc1 $1, $f0
                    ctx->SetU64(6,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $6, $0, $0
                    ctx->SetU64(7,(ctx->GetU64(29) + ctx->GetU64(0)));  // or $7, $29, $0
                    ctx->SetS32(4,(int)(ctx->GetS32(4) + 704));  // addiu $4, $4, 704
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 0), ctx->GetFpuBits(0));  // swc1 $f0, 0($29)
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 8), ctx->GetFpuBits(0));  // swc1 $f0, 8($29)
                    ctx->SetU64(31,1313048);
                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 4), ctx->GetFpuBits(0));  // swc1 $f0, 4($29)
                    sub_003EDC78(ctx, ram);  // jal $ffffffff003edc78
                }
                // The object at offset 4 of $19 is followed to its word at offset 32. When that
                // word is nonzero, sub_00282610 is called with it in $4 and the new state in $5.
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 4)));  // lw $2, 4($19)
                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 32)));  // lw $4, 32($2)
                bool noOwner = ctx->GetU64(4) == ctx->GetU64(0);  // beq $4, $0
                ctx->SetS32(3,(int)4784128);  // lui $3, 73
                if (!noOwner)
                {
                    ctx->SetU64(31,1313072);
                    ctx->SetS32(5,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 240)));  // lw $5, 240($19)
                    sub_00282610(ctx, ram);  // jal $ffffffff00282610
                    // $3 is set back to 4784128 after the call, because the callee may change it
                    // and the count below is addressed from it.
                    ctx->SetS32(3,(int)4784128);  // lui $3, 73
                }
                // $17 is the loop index, starting at 0. The slot count is at 4784128 + 10180, and
                // $20 keeps that base so the count can be reread on each pass.
                ctx->SetU64(17,(ctx->GetU64(0) + ctx->GetU64(0)));  // or $17, $0, $0
                ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 10180)));  // lw $2, 10180($3)
                // A zero count skips the loop entirely. Otherwise the body runs at least once,
                // because the exit test comes at its end.
                bool emptyList = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
                ctx->SetU64(20,(ctx->GetU64(3) + ctx->GetU64(0)));  // or $20, $3, $0
                if (!emptyList)
                {
                    // $21 holds the constant 1, which is written to offset 900 of a displaced
                    // object below.
                    ctx->SetS32(21,(int)1);  // addiu $21, $0, 1
                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 4)));  // lw $2, 4($19)
                    while (true)
                    {
                        // Each pass reloads the word at offset 32 of the object at $19 + 4,
                        // because the previous pass replaced $16 with a callee result.
                        ctx->SetS32(16,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(2) + 32)));  // lw $16, 32($2)
                        bool noEntry = ctx->GetU64(16) == ctx->GetU64(0);  // beq $16, $0
                        // The count is reread here so the remainder below uses the current value,
                        // even if an earlier call changed it.
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(20) + 10180)));  // lw $2, 10180($20)
                        if (!noEntry)
                        {
                            // The slot index is the unsigned remainder of index divided by count,
                            // taken from HI. With count 3 and index 2, it is 2 % 3 = 2; while the
                            // count is unchanged it equals the index. A zero divisor sets LO to
                            // all ones and HI to the dividend, then raises RuntimeDispatcher.Break
                            // with code 7.
                            ctx->SetS32(4,(int)(ctx->GetS32(16) + 256));  // addiu $4, $16, 256
                            uint dividend = (uint)ctx->GetU32(17);
                            uint divisor = (uint)ctx->GetU32(2);
                            if (divisor == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFF; ctx->HI = (ulong)(int)dividend; }
                            else { ctx->LO = (ulong)(int)(dividend / divisor); ctx->HI = (ulong)(int)(dividend % divisor); }
                            if (ctx->GetU64(2) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, (uint)7); }  // break 7
                            ctx->SetU64(5,ctx->HI);  // mfhi $5
                            ctx->SetU64(31,1313144);
                            // sub_001249A0 gets $16 + 256 in $4 and the slot index in $5; a zero
                            // result skips this slot.
                            sub_001249A0(ctx, ram);  // jal $ffffffff001249a0
                            bool noCount = ctx->GetU64(2) == ctx->GetU64(0);  // beq $2, $0
                            // The count is reread and the remainder recomputed, because the call
                            // may have changed $2.
                            ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(20) + 10180)));  // lw $2, 10180($20)
                            if (!noCount)
                            {
                                uint slotDividend = (uint)ctx->GetU32(17);
                                uint slotDivisor = (uint)ctx->GetU32(2);
                                if (slotDivisor == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFF; ctx->HI = (ulong)(int)slotDividend; }
                                else { ctx->LO = (ulong)(int)(slotDividend / slotDivisor); ctx->HI = (ulong)(int)(slotDividend % slotDivisor); }
                                if (ctx->GetU64(2) == ctx->GetU64(0)) { RuntimeDispatcher.Break(ctx, ram, (uint)7); }  // break 7
                                // The remainder times 4 indexes the pointer array whose address is
                                // at offset 200 of $16. With remainder 2, the entry is read at
                                // array + 8 into $18, and a zero entry skips the re-binding.
                                ctx->SetS32(4,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 200)));  // lw $4, 200($16)
                                ctx->SetU64(3,ctx->HI);  // mfhi $3
                                ctx->SetS32(3,(int)(ctx->GetU32(3) << 2));  // sll $3, $3, 2
                                ctx->SetS32(3,(int)(ctx->GetS32(3) + ctx->GetS32(4)));  // addu $3, $3, $4
                                ctx->SetS32(18,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 0)));  // lw $18, 0($3)
                                bool noSlot = ctx->GetU64(18) == ctx->GetU64(0);  // beq $18, $0
                                ctx->SetU64(5,(ctx->GetU64(17) + ctx->GetU64(0)));  // or $5, $17, $0
                                if (!noSlot)
                                {
                                    // The word at offset 0 of $19 addresses a table. A signed
                                    // 16-bit offset at 136 is added to $19 to form $4, and the
                                    // address stored at 140 is called with the index in $5.
                                    ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 0)));  // lw $3, 0($19)
                                    ctx->SetS32(4,(short)Ps2Memory.Read16(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 136)));  // lh $4, 136($3)
                                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 140)));  // lw $2, 140($3)
                                    uint firstCallee = (uint)ctx->GetU32(2);
                                    ctx->SetU64(31,1313212);
                                    ctx->SetS32(4,(int)(ctx->GetS32(19) + ctx->GetS32(4)));  // addu $4, $19, $4
                                    RuntimeDispatcher.CallIndirect(firstCallee, ctx, ram);  // jalr $2
                                    // The table pointer is reread because the first call may have
                                    // changed $3. Its result stays in $16 as the new object, while
                                    // the pair at 144 and 148 is used the same way for a second
                                    // call.
                                    ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 0)));  // lw $3, 0($19)
                                    ctx->SetU64(16,(ctx->GetU64(2) + ctx->GetU64(0)));  // or $16, $2, $0
                                    ctx->SetU64(5,(ctx->GetU64(17) + ctx->GetU64(0)));  // or $5, $17, $0
                                    ctx->SetS32(4,(short)Ps2Memory.Read16(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 144)));  // lh $4, 144($3)
                                    ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 148)));  // lw $2, 148($3)
                                    uint secondCallee = (uint)ctx->GetU32(2);
                                    ctx->SetU64(31,1313240);
                                    ctx->SetS32(4,(int)(ctx->GetS32(19) + ctx->GetS32(4)));  // addu $4, $19, $4
                                    RuntimeDispatcher.CallIndirect(secondCallee, ctx, ram);  // jalr $2
                                    // The entry's previous object at offset 204, if any, gets 1 at
                                    // its offset 900. It is read before offset 204 is overwritten
                                    // below.
                                    ctx->SetS32(3,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(18) + 204)));  // lw $3, 204($18)
                                    if (ctx->GetU64(3) != ctx->GetU64(0))  // beq $3, $0
                                    {
                                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(3) + 900), ctx->GetU32(21));  // sw $21, 900($3)
                                    }
                                    // The second call's result goes to offset 208 and the first
                                    // call's result to offset 204. A nonzero new object then gets
                                    // 0 at its offset 900.
                                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(18) + 208), ctx->GetU32(2));  // sw $2, 208($18)
                                    bool noNewObject = ctx->GetU64(16) == ctx->GetU64(0);  // beq $16, $0
                                    Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(18) + 204), ctx->GetU32(16));  // sw $16, 204($18)
                                    if (!noNewObject)
                                    {
                                        Ps2Memory.Write32(ctx, ram, (uint)((ulong)ctx->GetU32(16) + 900), ctx->GetU32(0));  // sw $0, 900($16)
                                    }
                                }
                            }
                        }
                        // The index advances, and the loop continues while index < count. The
                        // count is reread each pass, so a count changed by a callee changes how
                        // many passes run.
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(20) + 10180)));  // lw $2, 10180($20)
                        ctx->SetS32(17,(int)(ctx->GetS32(17) + 1));  // addiu $17, $17, 1
                        ctx->SetU64(2,(ulong)(ctx->GetU64(17) < ctx->GetU64(2) ? 1 : 0));  // sltu $2, $17, $2
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;  // bne $2, $0
                        // $2 is loaded with the pointer at $19 + 4 for the next pass's read of
                        // offset 32.
                        ctx->SetS32(2,(int)Ps2Memory.Read32(ctx, ram, (uint)((ulong)ctx->GetU32(19) + 4)));  // lw $2, 4($19)
                    }
                }
                // $16 is restored after its use as scratch in the refresh section.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 112)));  // lq $16, 112($29)
            }
            // The remaining callee-saved registers and the return address are reloaded from the
            // same frame offsets they were saved to.
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 96)));  // lq $17, 96($29)
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 80)));  // lq $18, 80($29)
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 64)));  // lq $19, 64($29)
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 48)));  // lq $20, 48($29)
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 32)));  // lq $21, 32($29)
            ctx->SetU64(31,Ps2Memory.Read64(ctx, ram, (uint)((ulong)ctx->GetU32(29) + 16)));  // ld $31, 16($29)
            // Adding 128 releases the frame made at entry.
            ctx->SetS32(29,(int)(ctx->GetS32(29) + 128));  // addiu $29, $29, 128
            // The return goes through RuntimeDispatcher.OnReturn with the restored $31, rather
            // than through a C# return value.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));  // jr $31
        }

    }
}
