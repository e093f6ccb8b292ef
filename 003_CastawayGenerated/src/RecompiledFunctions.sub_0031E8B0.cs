/*
 * Builds a 176-byte stack frame and looks up an object through sub_001E2B78. It then classifies
 * the codes that sub_001E2E40 returns for that object and updates the pointer slot addressed by
 * register 19. The outcome depends on four things: that code, whether the slot already holds an
 * object, what an indirect call picked by register 23 returns, and whether the stack argument
 * loaded into register 17 is nonzero. With those it either leaves the slot alone, runs a call
 * taken from the slot object's own record and clears the slot, or allocates, zero-fills and sets
 * up a new block with sub_003BD250, sub_003BFC60 and sub_0047C480. Counters reached through stack
 * arguments are incremented on the paths that keep or rebuild the slot. Unless the dispatcher
 * takes the entry at the start, every path restores the saved vector registers and return address,
 * pops the frame and returns through RuntimeDispatcher.OnReturn.
 */
using System.Runtime.Intrinsics;
using Castaway.Core; // Required for Ps2Memory

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>Function at 0x0031E8B0.</summary>
    public static void sub_0031E8B0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it has handled this entry address, the function returns
        // before any frame is built, so nothing below runs and nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x31E8B0, ctx, ram)) return;
        // Register 29 is the stack pointer. The 176 bytes reserved here are released at the end,
        // and the saves below sit at fixed offsets inside them.
        ctx->s32[29] = ctx->s32[29] + -176;
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->u32[29]+128), ctx->vf[18]);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->u32[29]+144), ctx->vf[17]);
        // Adding register 0, which the code treats as always zero, makes a plain copy. Arguments
        // in registers 10, 6, 7, 9 and 11 move to registers 18, 19, 20, 22 and 23 so they survive
        // the calls below.
        ctx->u64[18] = ctx->u64[10]+ctx->u64[0];
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->u32[29]+112), ctx->vf[19]);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->u32[29]+96), ctx->vf[20]);
        ctx->u64[19] = ctx->u64[6]+ctx->u64[0];
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->u32[29]+64), ctx->vf[22]);
        ctx->u64[20] = ctx->u64[7]+ctx->u64[0];
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->u32[29]+48), ctx->vf[23]);
        ctx->u64[22] = ctx->u64[9]+ctx->u64[0];
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->u32[29]+32), ctx->vf[30]);
        ctx->u64[23] = ctx->u64[11]+ctx->u64[0];
        // Argument registers 4 and 5 are saved at frame offsets 4 and 8, and register 8 at offset
        // 0. Later steps reread these words as arguments after the live registers have been
        // reused.
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[29]+4), ctx->u32[4]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[29]+8), ctx->u32[5]);
        ctx->u64[4] = ctx->u64[18]+ctx->u64[0];
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->u32[29]+80), ctx->vf[21]);
        ctx->u64[5] = ctx->u64[8]+ctx->u64[0];
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->u32[29]+160), ctx->vf[16]);
        // The return address is saved here because each call below overwrites register 31.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->u32[29]+16), ctx->u64[31]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[29]), ctx->u32[8]);
        // Offsets 184 and 192 lie past the 176-byte frame, so these two words are stack-passed
        // arguments at the caller's offsets 8 and 16. Register 30 is used as a counter address,
        // and register 17 as a flag that selects the owner branches.
        ctx->s32[30] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[29]+184)));
        // Each store to register 31 before a call sets the return address to the guest address
        // that follows that call site.
        ctx->u64[31] = 0x31E910ul;
        ctx->s32[17] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[29]+192)));
        // Register 18 (the copy of register 10) is the argument. A zero result in register 2 means
        // there is no object, and every later branch tests that result through its copy in
        // register 21.
        sub_001E2B78(ctx, ram);
        ctx->u64[21] = ctx->u64[2]+ctx->u64[0];
        bool noObject = ctx->u64[21] == ctx->u64[0];
        ctx->s32[5] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[29])));
        if (!noObject)
        {
            ctx->u64[31] = 0x31E924ul;
            ctx->u64[4] = ctx->u64[18]+ctx->u64[0];
            // The code from sub_001E2E40 is compared in turn with 2, 12, 13, 14 and 16, so
            // register 16 ends as 1 for any of those and 0 otherwise. For example, 13 fails the
            // checks for 2 and 12, matches the third, and gives 1, while 15 gives 0.
            sub_001E2E40(ctx, ram);
            ctx->u64[3] = ctx->u64[2]+ctx->u64[0];
            // Each constant is loaded into register 2 one step before it is compared, so at each
            // nesting level the comparison uses the value set in the previous block.
            ctx->s32[2] = 0x2;
            bool matched = ctx->u64[3] == ctx->u64[2];
            ctx->u64[4] = ctx->u64[0]+ctx->u64[0];
            if (!matched)
            {
                ctx->s32[2] = 0xC;
                matched = ctx->u64[3] == ctx->u64[2];
                ctx->s32[2] = 0xD;
                if (!matched)
                {
                    matched = ctx->u64[3] == ctx->u64[2];
                    ctx->s32[2] = 0xE;
                    if (!matched)
                    {
                        matched = ctx->u64[3] == ctx->u64[2];
                        ctx->s32[2] = 0x10;
                        if (!matched)
                        {
                            matched = ctx->u64[3] == ctx->u64[2];
                            ctx->u64[16] = ctx->u64[4]+ctx->u64[0];
                        }
                    }
                }
            }
            if (matched)
            {
                ctx->s32[4] = 0x1;
                ctx->u64[16] = ctx->u64[4]+ctx->u64[0];
            }
        }
        else
        {
            // With no object, the code classification is skipped and register 16 is zero. Only
            // this route can reach the no-object handling under !handled below.
            ctx->u64[16] = ctx->u64[0]+ctx->u64[0];
        }

        // These flags let the branches below share one exit. clearSlot writes zero to the slot
        // once more, restoreVf16 prevents reloading vf16 twice, and handled skips the later cases.
        bool clearSlot = false;
        bool restoreVf16 = true;
        bool handled = false;
        noObject = ctx->u64[21] == ctx->u64[0];
        ctx->s32[5] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[29])));
        if (!noObject)
        {
            ctx->u64[31] = 0x31E978ul;
            ctx->u64[4] = ctx->u64[18]+ctx->u64[0];
            sub_001E2E40(ctx, ram);
            // Subtracting 17 and testing the result as unsigned below 5 picks out codes 17 through
            // 21. For example, 19 becomes 2 and passes. Such a code only reloads vf16 and changes
            // nothing else.
            ctx->s32[2] = ctx->s32[2] + -17;
            ctx->u64[2] = ctx->u64[2]<5ul? 1u : 0u;
            if (ctx->u64[2] != ctx->u64[0])
            {
                ctx->vf[16] = Ps2Memory.Read128(ctx, ram, (uint)(ctx->u32[29]+160));
                restoreVf16 = false;
                handled = true;
            }
            else if (ctx->u64[16] == ctx->u64[0])
            {
                // Reached only with an object whose first code was outside the matched set. The
                // word at the slot address in register 19 tells whether an object is already
                // stored there.
                ctx->s32[2] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[19])));
                bool hasCurrent = ctx->u64[2] != ctx->u64[0];
                ctx->s32[2] = 4849664;
                bool withOwner;
                bool keepCurrent = false;
                if (!hasCurrent)
                {
                    withOwner = ctx->u64[17] != ctx->u64[0];
                }
                else
                {
                    // Register 23 (the copy of register 11) is scaled by 4 to index a table of
                    // 32-bit entries at a fixed base address. For example, index 3 reads the entry
                    // 12 bytes past the base. That entry is called with registers 18 and 20 as
                    // arguments.
                    ctx->s32[3] = ((int)ctx->u32[23])<<2;
                    ctx->s32[2] = ctx->s32[2] + -21928;
                    ctx->u64[4] = ctx->u64[18]+ctx->u64[0];
                    ctx->s32[3] = ctx->s32[3] + ctx->s32[2];
                    ctx->s32[2] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[3])));
                    uint entry = ctx->u32[2];
                    ctx->u64[31] = 0x31E9C8ul;
                    ctx->u64[5] = ctx->u64[20]+ctx->u64[0];
                    RuntimeDispatcher.CallIndirect(entry, ctx, ram);
                    // A zero return keeps the current object. A nonzero return with no owner flag
                    // instead hands the stored object to its own call below.
                    keepCurrent = ctx->u64[2] == ctx->u64[0];
                    withOwner = ctx->u64[17] != ctx->u64[0];
                    if (!keepCurrent && !withOwner)
                    {
                        ctx->s32[5] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[19])));
                        if (ctx->u64[5] != ctx->u64[0])
                        {
                            // The object's word at offset 60 points to a record. The signed 16-bit
                            // value at record offset 16 is added to the object pointer to form the
                            // first argument, and the word at offset 20 is the call target. This
                            // pattern recurs wherever the slot object is released.
                            ctx->s32[2] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[5]+60)));
                            ctx->s32[4] = ((int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->u32[2]+16))));
                            ctx->s32[3] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[2]+20)));
                            uint target = ctx->u32[3];
                            ctx->u64[31] = 0x31EA58ul;
                            ctx->s32[4] = ctx->s32[5] + ctx->s32[4];
                            RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        }
                    }
                }
                if (keepCurrent)
                {
                    ctx->u64[5] = ctx->u64[20]+ctx->u64[0];
                    if (withOwner)
                    {
                        ctx->s32[17] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[19])));
                        ctx->u64[31] = 0x31EADCul;
                        // Here register 17 is reused for the object read from the slot, and the
                        // values passed to sub_00248C08 and sub_003DCF30 are that object plus 3
                        // and plus 20.
                        ctx->s32[4] = ctx->s32[17] + 3;
                        sub_00248C08(ctx, ram);
                        ctx->u64[31] = 0x31EAE4ul;
                        sub_003BD250(ctx, ram);
                        ctx->u64[7] = ctx->u64[0]+ctx->u64[0];
                        ctx->u64[8] = ctx->u64[0]+ctx->u64[0];
                        ctx->u64[4] = ctx->u64[2]+ctx->u64[0];
                        ctx->s32[5] = 0x420;
                        ctx->u64[31] = 0x31EAFCul;
                        ctx->s32[6] = 0x10;
                        // The same size, 0x420, is passed to sub_003BFC60 and then to sub_0047C480
                        // together with a zero value, and the block returned is kept in register
                        // 16.
                        sub_003BFC60(ctx, ram);
                        ctx->u64[16] = ctx->u64[2]+ctx->u64[0];
                        ctx->u64[5] = ctx->u64[0]+ctx->u64[0];
                        ctx->u64[4] = ctx->u64[16]+ctx->u64[0];
                        ctx->u64[31] = 0x31EB10ul;
                        ctx->s32[6] = 0x420;
                        sub_0047C480(ctx, ram);
                        ctx->s32[6] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[29])));
                        ctx->u64[4] = ctx->u64[16]+ctx->u64[0];
                        ctx->u64[5] = ctx->u64[18]+ctx->u64[0];
                        ctx->u64[7] = ctx->u64[22]+ctx->u64[0];
                        ctx->u64[31] = 0x31EB28ul;
                        ctx->u64[8] = ctx->u64[20]+ctx->u64[0];
                        // Arguments are the new block, the frame word at offset 0 (saved register
                        // 8), and the saved copies of registers 10, 9 and 7.
                        sub_0031A9C8(ctx, ram);
                        ctx->s32[4] = ctx->s32[17] + 20;
                        ctx->u64[31] = 0x31EB34ul;
                        ctx->u64[5] = ctx->u64[2]+ctx->u64[0];
                        sub_003DCF30(ctx, ram);
                    }
                    // On the keep path only the counter addressed by the stack argument in
                    // register 30 goes up by one. For example, 4 becomes 5.
                    ctx->s32[2] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[30])));
                    ctx->s32[2] = ctx->s32[2] + 1;
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[30]), ctx->u32[2]);
                }
                else
                {
                    // This branch covers an empty slot, or an indirect result other than zero. It
                    // builds a 0x40-byte block, and the value returned by sub_0031BC08 becomes the
                    // new slot content.
                    if (withOwner)
                    {
                        ctx->u64[31] = 0x31E9E0ul;
                        sub_003BD250(ctx, ram);
                        ctx->u64[7] = ctx->u64[0]+ctx->u64[0];
                        ctx->u64[8] = ctx->u64[0]+ctx->u64[0];
                        ctx->u64[4] = ctx->u64[2]+ctx->u64[0];
                        ctx->s32[5] = 0x40;
                        ctx->u64[31] = 0x31E9F8ul;
                        ctx->s32[6] = 0x10;
                        sub_003BFC60(ctx, ram);
                        ctx->u64[16] = ctx->u64[2]+ctx->u64[0];
                        ctx->u64[5] = ctx->u64[0]+ctx->u64[0];
                        ctx->u64[4] = ctx->u64[16]+ctx->u64[0];
                        ctx->u64[31] = 0x31EA0Cul;
                        ctx->s32[6] = 0x40;
                        sub_0047C480(ctx, ram);
                        ctx->s32[5] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[29])));
                        ctx->u64[4] = ctx->u64[16]+ctx->u64[0];
                        ctx->u64[6] = ctx->u64[22]+ctx->u64[0];
                        ctx->u64[7] = ctx->u64[20]+ctx->u64[0];
                        ctx->u64[31] = 0x31EA24ul;
                        ctx->u64[8] = ctx->u64[17]+ctx->u64[0];
                        // Register 8 carries the owner value from register 17. The no-owner branch
                        // below passes zero in its place.
                        sub_0031BC08(ctx, ram);
                        ctx->s32[4] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[29]+8)));
                        ctx->u64[5] = ctx->u64[2]+ctx->u64[0];
                        ctx->u64[31] = 0x31EA34ul;
                        // The slot is written before sub_003DCF30, whose first argument is the
                        // saved register 5 from frame offset 8.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[19]), ctx->u32[2]);
                        sub_003DCF30(ctx, ram);
                        // Frame offset 176 is the caller's stack word at offset 0, read here as
                        // the address of a second counter.
                        ctx->s32[3] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[29]+176)));
                    }
                    else
                    {
                        // The slot is cleared first and then overwritten with the result of
                        // sub_0031BC08 further down.
                        ctx->u64[31] = 0x31EA60ul;
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[19]), ctx->u32[0]);
                        sub_003BD250(ctx, ram);
                        ctx->u64[7] = ctx->u64[0]+ctx->u64[0];
                        ctx->u64[8] = ctx->u64[0]+ctx->u64[0];
                        ctx->u64[4] = ctx->u64[2]+ctx->u64[0];
                        ctx->s32[5] = 0x40;
                        ctx->u64[31] = 0x31EA78ul;
                        ctx->s32[6] = 0x10;
                        sub_003BFC60(ctx, ram);
                        ctx->u64[16] = ctx->u64[2]+ctx->u64[0];
                        ctx->u64[5] = ctx->u64[0]+ctx->u64[0];
                        ctx->u64[4] = ctx->u64[16]+ctx->u64[0];
                        ctx->u64[31] = 0x31EA8Cul;
                        ctx->s32[6] = 0x40;
                        sub_0047C480(ctx, ram);
                        ctx->s32[5] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[29])));
                        ctx->u64[4] = ctx->u64[16]+ctx->u64[0];
                        ctx->u64[6] = ctx->u64[22]+ctx->u64[0];
                        ctx->u64[7] = ctx->u64[20]+ctx->u64[0];
                        ctx->u64[31] = 0x31EAA4ul;
                        ctx->u64[8] = ctx->u64[0]+ctx->u64[0];
                        sub_0031BC08(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[19]), ctx->u32[2]);
                        ctx->s32[3] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[29]+176)));
                    }
                    // Both rebuild branches increment two counters: the one addressed through the
                    // caller's stack word and the one in register 30.
                    ctx->s32[2] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[3])));
                    ctx->s32[2] = ctx->s32[2] + 1;
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[3]), ctx->u32[2]);
                    ctx->s32[3] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[30])));
                    ctx->s32[3] = ctx->s32[3] + 1;
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[30]), ctx->u32[3]);
                }
                handled = true;
            }
        }
        // Reached when there was no object, or when the first code was in the matched set and the
        // second was outside 17 to 21.
        if (!handled)
        {
            if (ctx->u64[16] == ctx->u64[0])
            {
                // Register 16 is zero here only in the no-object case.
                ctx->s32[5] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[19])));
                bool noCurrent = ctx->u64[5] == ctx->u64[0];
                // vf16 is reloaded before the branch. The two short paths clear restoreVf16 so it
                // is not loaded again, while the indirect-call path leaves it set and reloads
                // after that call.
                ctx->vf[16] = Ps2Memory.Read128(ctx, ram, (uint)(ctx->u32[29]+160));
                if (noCurrent)
                {
                    restoreVf16 = false;
                }
                else if (ctx->u64[17] != ctx->u64[0])
                {
                    // With the owner flag set, the slot is only emptied and the stored object is
                    // not called.
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[19]), ctx->u32[0]);
                    restoreVf16 = false;
                }
                else
                {
                    ctx->s32[2] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[5]+60)));
                    ctx->s32[4] = ((int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->u32[2]+16))));
                    ctx->s32[3] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[2]+20)));
                    uint target = ctx->u32[3];
                    ctx->u64[31] = 0x31EC8Cul;
                    ctx->s32[4] = ctx->s32[5] + ctx->s32[4];
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[19]), ctx->u32[0]);
                    // The slot is zeroed right after the call, and clearSlot repeats that write at
                    // the common exit.
                    clearSlot = true;
                }
            }
            else
            {
                bool noOwner = ctx->u64[17] == ctx->u64[0];
                ctx->s32[5] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[29])));
                if (!noOwner)
                {
                    // The saved register 8 minus 1, tested as unsigned below 2, matches only the
                    // values 1 and 2. Those just clear the slot; any other value, including 0,
                    // rebuilds.
                    ctx->s32[2] = ctx->s32[5] + -1;
                    ctx->u64[2] = ctx->u64[2]<2ul? 1u : 0u;
                    if (ctx->u64[2] != ctx->u64[0])
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[19]), ctx->u32[0]);
                    }
                    else
                    {
                        ctx->u64[31] = 0x31EB6Cul;
                        ctx->u64[4] = ctx->u64[18]+ctx->u64[0];
                        // The fresh code from sub_001E2E40 replaces register 18 and is later
                        // passed to sub_0031A520.
                        sub_001E2E40(ctx, ram);
                        ctx->u64[31] = 0x31EB74ul;
                        ctx->u64[18] = ctx->u64[2]+ctx->u64[0];
                        sub_003BD250(ctx, ram);
                        ctx->u64[7] = ctx->u64[0]+ctx->u64[0];
                        ctx->u64[8] = ctx->u64[0]+ctx->u64[0];
                        ctx->u64[4] = ctx->u64[2]+ctx->u64[0];
                        ctx->s32[5] = 0x40;
                        ctx->u64[31] = 0x31EB8Cul;
                        ctx->s32[6] = 0x10;
                        sub_003BFC60(ctx, ram);
                        ctx->u64[16] = ctx->u64[2]+ctx->u64[0];
                        ctx->u64[5] = ctx->u64[0]+ctx->u64[0];
                        ctx->s32[6] = 0x40;
                        ctx->u64[31] = 0x31EBA0ul;
                        ctx->u64[4] = ctx->u64[16]+ctx->u64[0];
                        sub_0047C480(ctx, ram);
                        // Register 17 now points 20 bytes into the new 0x40-byte block. The writes
                        // through it at offsets 4 and 8 land at block offsets 24 and 28.
                        ctx->s32[17] = ctx->s32[16] + 20;
                        ctx->s32[2] = 5111808;
                        ctx->u64[4] = ctx->u64[16]+ctx->u64[0];
                        ctx->s32[2] = ctx->s32[2] + -17920;
                        ctx->u64[31] = 0x31EBB8ul;
                        // Block offset 60 gets one constant before the two sub_00248AC0 calls, on
                        // the block and on the block plus 3, and a different constant after them.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[16]+60), ctx->u32[2]);
                        sub_00248AC0(ctx, ram);
                        ctx->u64[31] = 0x31EBC0ul;
                        ctx->s32[4] = ctx->s32[16] + 3;
                        sub_00248AC0(ctx, ram);
                        // Block offsets 20, 24, 44, 48, 52 and 56 are set to zero and offset 28 to
                        // 1.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[17]+4), ctx->u32[0]);
                        ctx->s32[3] = 0x1;
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[16]+20), ctx->u32[0]);
                        ctx->s32[2] = 5111808;
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[17]+8), ctx->u32[3]);
                        ctx->s32[2] = ctx->s32[2] + -17976;
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[16]+44), ctx->u32[0]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[16]+48), ctx->u32[0]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[16]+52), ctx->u32[0]);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[16]+56), ctx->u32[0]);
                        ctx->u64[31] = 0x31EBF0ul;
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[16]+60), ctx->u32[2]);
                        sub_003BD250(ctx, ram);
                        ctx->u64[8] = ctx->u64[0]+ctx->u64[0];
                        ctx->u64[4] = ctx->u64[2]+ctx->u64[0];
                        ctx->s32[5] = 0x420;
                        ctx->s32[6] = 0x10;
                        ctx->u64[31] = 0x31EC08ul;
                        ctx->u64[7] = ctx->u64[0]+ctx->u64[0];
                        sub_003BFC60(ctx, ram);
                        // The frame's own address goes in register 5, so sub_0031A520 can read the
                        // saved words at offsets 0, 4 and 8.
                        ctx->u64[5] = ctx->u64[29]+ctx->u64[0];
                        ctx->u64[4] = ctx->u64[2]+ctx->u64[0];
                        ctx->u64[6] = ctx->u64[20]+ctx->u64[0];
                        ctx->u64[31] = 0x31EC1Cul;
                        ctx->u64[7] = ctx->u64[18]+ctx->u64[0];
                        // The block from sub_0031A520 goes to sub_003DCF30 with the inner pointer
                        // at block offset 20. A second call then passes the 0x40 block with the
                        // saved register 4 plus 100.
                        sub_0031A520(ctx, ram);
                        ctx->u64[4] = ctx->u64[17]+ctx->u64[0];
                        ctx->u64[31] = 0x31EC28ul;
                        ctx->u64[5] = ctx->u64[2]+ctx->u64[0];
                        sub_003DCF30(ctx, ram);
                        ctx->s32[2] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[29]+4)));
                        ctx->u64[5] = ctx->u64[16]+ctx->u64[0];
                        ctx->u64[31] = 0x31EC38ul;
                        ctx->s32[4] = ctx->s32[2] + 100;
                        sub_003DCF30(ctx, ram);
                        // On this path the slot ends empty, and the new block is reachable only
                        // through the calls above.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[19]), ctx->u32[0]);
                    }
                }
                else
                {
                    // Without an owner, a stored object is run through its own record call, and
                    // the slot is emptied either way.
                    ctx->s32[5] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[19])));
                    if (ctx->u64[5] == ctx->u64[0])
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[19]), ctx->u32[0]);
                    }
                    else
                    {
                        ctx->s32[2] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[5]+60)));
                        ctx->s32[4] = ((int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->u32[2]+16))));
                        ctx->s32[3] = ((int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->u32[2]+20)));
                        uint target = ctx->u32[3];
                        ctx->u64[31] = 0x31EC60ul;
                        ctx->s32[4] = ctx->s32[5] + ctx->s32[4];
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[19]), ctx->u32[0]);
                    }
                    clearSlot = true;
                }
            }
        }
        // Writes zero to the slot again for paths that already cleared it. The stored value is
        // unchanged by this write.
        if (clearSlot)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->u32[19]), ctx->u32[0]);
        }
        // Only paths that have not already reloaded vf16 do so here, so it always ends holding the
        // value saved on entry.
        if (restoreVf16)
        {
            ctx->vf[16] = Ps2Memory.Read128(ctx, ram, (uint)(ctx->u32[29]+160));
        }
        // The rest of the saved state is restored in every case, and so is the return address that
        // the calls above overwrote.
        ctx->vf[17] = Ps2Memory.Read128(ctx, ram, (uint)(ctx->u32[29]+144));
        ctx->vf[18] = Ps2Memory.Read128(ctx, ram, (uint)(ctx->u32[29]+128));
        ctx->vf[19] = Ps2Memory.Read128(ctx, ram, (uint)(ctx->u32[29]+112));
        ctx->vf[20] = Ps2Memory.Read128(ctx, ram, (uint)(ctx->u32[29]+96));
        ctx->vf[21] = Ps2Memory.Read128(ctx, ram, (uint)(ctx->u32[29]+80));
        ctx->vf[22] = Ps2Memory.Read128(ctx, ram, (uint)(ctx->u32[29]+64));
        ctx->vf[23] = Ps2Memory.Read128(ctx, ram, (uint)(ctx->u32[29]+48));
        ctx->vf[30] = Ps2Memory.Read128(ctx, ram, (uint)(ctx->u32[29]+32));
        ctx->u64[31] = Ps2Memory.Read64(ctx, ram, (uint)(ctx->u32[29]+16));
        // Releasing the 176 bytes returns the stack pointer to its value on entry, which the
        // caller expects.
        ctx->s32[29] = ctx->s32[29] + 176;
        // Control goes back through the dispatcher using the restored return address, instead of a
        // direct return.
        RuntimeDispatcher.OnReturn(ctx, ctx->u32[31]);
    }
}
