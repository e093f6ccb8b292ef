/*
 * Caches a decoded form of the 16 KB micro-memory as 2048 eight-byte bundles and runs programs
 * from that cache. Writers mark 64-slot pages dirty through Invalidate or InvalidateRange, and the
 * next Execute re-decodes only those pages with DecodePage and clears the per-entry flag memo.
 * Execute then asks ProgramUsesFlags whether the walk from the entry slot can reach a status or
 * MAC flag reader, and steps bundle by bundle, resolving each branch before its delay slot runs.
 * ExecBundle runs the upper op through ExecUpper and the lower op through ExecLower, deferring the
 * upper VF write, while EFU results travel through a pending P value that ExecBundle counts down.
 */
using System;
using System.Numerics;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.GsRenderer.Vu1;

/// <summary>
/// Pre-decoded micro-instruction executor with slot-level caching.
/// The 2048 slots (one 16KB micro-memory run) are decoded page by page on demand;
/// invalidation is tracked via a 32-bit dirty bitmap (one bit per 64 slots).
/// Execution walks the decoded array with non-virtual dispatch — no interface call,
/// no per-instruction bit decoding.
/// </summary>
internal sealed class Vu1DecodedExecutor
{
    /// <summary>
    /// Decoded bundles indexed by slot, which is the micro-memory byte address shifted right by 3;
    /// entries change only in DecodePage, so a slot stays stale until its page is marked dirty and
    /// Execute runs again.
    /// </summary>
    private readonly Vu1DecodedSlot[] _slots = new Vu1DecodedSlot[1024 * 2];
    // Per-entry memo: can the sub-CFG reachable from slot R reach a lower op that
    // reads flag state? 0 = not yet computed, 1 = no, 2 = yes.
    // Computed lazily on first Execute at each slot R; cleared whenever pages are
    // re-decoded.
    private readonly byte[] _programUsesFlagsState = new byte[1024 * 2];
    // Count of decoded slots whose lower op reads flag state. When zero, no
    // program can walk a flag-reading sub-CFG — a constant-time gate in front
    // of the per-entry memo above. Maintained in DecodePage.
    private int _flagReaders;

    // One bit per 64-slot page (2048 total slots / 64 = 32 pages).
    // uint.MaxValue means all pages are dirty — the initial state.
    private uint _dirtyPages = uint.MaxValue;

    /// <summary>
    /// 64 slots of 8 bytes make a 512-byte page, so a byte address divided by 512 gives its page,
    /// and 32 pages cover the whole memory.
    /// </summary>
    private const int SlotsPerPage = 64;
    /// <summary>
    /// Byte size of micro-memory; being a power of two, size - 1 also serves as the wrap mask in
    /// InvalidateRange.
    /// </summary>
    private const int MicroMemorySize = 16 * 1024;

    /// <summary>
    /// All 32 bits set makes the next Execute re-decode every page and drop every flag memo.
    /// </summary>
    public void Invalidate()
    {
        _dirtyPages = uint.MaxValue;
    }

    // Mark pages dirty for a range [startByte, startByte + length) within VU micro-memory,
    // so that only the slots that actually changed are re-decoded.
    // A length that spans MicroMemorySize or more triggers a full invalidate.
    public void InvalidateRange(int startByte, int length)
    {
        // Zero or negative lengths mark nothing, so no page is re-decoded.
        if (length <= 0)
        {
            return;
        }

        // A range this long covers every page anyway, so all bits are set at once instead of
        // looping.
        if (length >= MicroMemorySize) // 16384 bytes
        {
            Invalidate();
            return;
        }

        // The start wraps into the 16 KB window, then divides by 8 bytes per slot and 64 slots per
        // page: startByte 1000 with length 100 gives firstPage 1000/512 = 1 and lastPage 1099/512
        // = 2.
        int slot = startByte & (MicroMemorySize - 1);
        int firstPage = slot / 8 / SlotsPerPage;
        int lastPage = (slot + length - 1) / 8 / SlotsPerPage;

        // A range running past the end reaches page numbers of 32 or more, and masking with 0x1F
        // wraps them to the low pages: start 16000 with length 1000 gives pages 31 to 33, marked
        // as 31, 0 and 1.
        for (int p = firstPage; p <= lastPage; p++)
        {
            _dirtyPages |= (uint)(1 << (p & 0x1F));
        }
    }

    // Flag readers: lower ops whose result depends on the current status or
    // MAC flag state (FSAND / FSOR / FMEQ / FMAND / FMOR).
    private static bool ReadsFlags(Vu1LowerOp op) => op switch
    {
        Vu1LowerOp.Fsand => true,
        Vu1LowerOp.Fsor => true,
        Vu1LowerOp.Fmeq => true,
        Vu1LowerOp.Fmand => true,
        Vu1LowerOp.Fmor => true,
        _ => false,
    };

    // Walk the sub-CFG reachable from `startSlot` via static branch targets and
    // fall-throughs; return true if any visited decoded slot's lower op is a
    // flag reader. On true: the caller runs the full-flags ExecBundle path.
    // Register-indirect jumps (JR / JALR) have no static target and are treated
    // as flag-dependent.
    private bool ProgramUsesFlags(int startSlot)
    {
        // Gate 1: no flag reader anywhere in the decoded cache means no
        // program can walk a flag-reading sub-CFG.
        if (_flagReaders == 0)
        {
            // Cheap exit before touching the memo or the stack buffers; _flagReaders covers all
            // 2048 decoded slots because DecodePage adjusts it slot by slot.
            return false;
        }

        // Gate 2 (per-anchor memo): walk the sub-CFG once per R, cache in
        // _programUsesFlagsState[R] until pages are re-decoded.
        byte memo = _programUsesFlagsState[startSlot];
        // A value of 1 or 2 means a walk from this slot already ran since the last re-decode;
        // Execute clears the memo whenever it decodes any page, so a cached answer never outlives
        // a decode.
        if (memo != 0)
        {
            return memo == 2;
        }

        // Depth-first walk: visited marks every slot seen from startSlot so loops end, and stack
        // holds branch targets still waiting; each pop follows one straight-line path in the inner
        // loop until it ends, meets a visited slot or finds a reader.
        Span<bool> visited = stackalloc bool[1024 * 2];
        Span<ushort> stack = stackalloc ushort[256];
        int sp = 0;
        // The start slot is marked up front so a path that loops back to it stops instead of
        // walking again.
        visited[startSlot] = true;
        stack[sp++] = (ushort)startSlot;
        bool usesFlags = false;
        while (sp > 0)
        {
            // Every exit from the inner loop is a break; usesFlags then decides whether the outer
            // loop keeps popping targets.
            int cur = stack[--sp];
            while (true)
            {
                ref Vu1DecodedSlot slot = ref _slots[cur];
                // Lower op that reads flag state makes this program flag-
                // dependent regardless of what its upper / branch sides do.
                if (ReadsFlags(slot.LowerOp))
                {
                    usesFlags = true;
                    break;
                }

                // Slot indices wrap at 2048, so slot 2047 falls through to slot 0.
                int next = (cur + 1) & 0x7FF;

                // End-of-program slot: only its delay slot still runs.
                if (slot.IsE)
                {
                    // Only the delay slot's lower op is checked here; nothing after it is
                    // followed, since the program stops there.
                    if (ReadsFlags(_slots[next].LowerOp))
                    {
                        usesFlags = true;
                    }

                    break;
                }

                // Fall-through bundle: execution continues at the next slot.
                if (slot.BranchOp == Vu1BranchOp.None)
                {
                    // A slot already marked has been or will be walked from that point, so this
                    // path ends without rescanning it.
                    if (visited[next])
                    {
                        break;
                    }

                    visited[next] = true;
                    cur = next;
                    continue;
                }

                // Branch / call bundle: the delay slot always runs.
                ref Vu1DecodedSlot delay = ref _slots[next];
                // The delay slot is checked before the branch kind, so a reader there counts even
                // for JR and JALR.
                if (ReadsFlags(delay.LowerOp))
                {
                    usesFlags = true;
                    break;
                }

                // JR / JALR jump through a VI register: target unknown statically.
                if (slot.BranchOp == Vu1BranchOp.Jr || slot.BranchOp == Vu1BranchOp.Jalr)
                {
                    // Any program that can reach a register jump therefore always runs with full
                    // flag updates.
                    usesFlags = true; // conservative
                    break;
                }

                // An E bit in the delay slot ends the program after this pair, so neither the
                // target nor the fall-through is walked.
                if (delay.IsE)
                {
                    break;
                }

                // Targets are pushed rather than walked now, so the path after the delay slot can
                // continue in this inner loop; the 256 entries bound how many distinct targets can
                // wait at once.
                int target = slot.BranchTargetSlot & 0x7FF;
                if (!visited[target])
                {
                    visited[target] = true;
                    if (sp < stack.Length)
                    {
                        stack[sp++] = (ushort)target;
                    }
                    else
                    {
                        // A full stack forces the answer to true instead of dropping a target, so
                        // overflow can only cost speed.
                        usesFlags = true; // conservative
                        break;
                    }
                }

                // B / BAL always take the branch; the conditional I-forms may
                // also continue after the delay slot.
                if (slot.BranchOp == Vu1BranchOp.B || slot.BranchOp == Vu1BranchOp.Bal)
                {
                    // The slot after the delay slot is not walked for B and BAL, so code after a
                    // BAL is covered only if another path reaches it.
                    break;
                }

                // Conditional branches may also fall through: an IBNE at slot 40 has its delay
                // slot at 41 and continues at 42, besides the pushed target.
                int afterDelay = (next + 1) & 0x7FF;
                if (visited[afterDelay])
                {
                    break;
                }

                visited[afterDelay] = true;
                cur = afterDelay;
            }

            if (usesFlags)
            {
                break;
            }
        }
        // 2 is stored for yes and 1 for no, keeping 0 for "not computed".
        _programUsesFlagsState[startSlot] = usesFlags ? (byte)2 : (byte)1;
        return usesFlags;
    }

    /// <summary>
    /// Runs from startByteAddr until an E bundle ends the program or, for a subroutine, until a
    /// branch reaches returnSlot (the slot its caller linked).
    /// </summary>
    public void Execute(Vu1State vu, ushort startByteAddr, int returnSlot = -1)
    {
        // Decoding happens lazily here, not in the invalidation calls, so several invalidations
        // before one run cost a single decode per page.
        if (_dirtyPages != 0)
        {
            // Per-program memo is cleared only on the slow path where pages
            // actually re-decode.
            Array.Clear(_programUsesFlagsState);
            // Iterate set bits of _dirtyPages, then clear.
            while (_dirtyPages != 0)
            {
                // Set bits are taken lowest first: with _dirtyPages = 0b1010, page 1 decodes from
                // slot 64, then page 3 from slot 192, and the mask ends at 0.
                int page = BitOperations.TrailingZeroCount(_dirtyPages);
                _dirtyPages &= _dirtyPages - 1; // clear lowest set bit
                DecodePage(vu.MicroMem, page * SlotsPerPage);
            }
        }

        // Byte address to slot: 0x1A8 >> 3 = 53; the 0x7FF mask keeps the index inside 2048 even
        // for addresses beyond 16 KB.
        int slotIdx = (startByteAddr >> 3) & 0x7FF;
        // One constant memo per entry point — the sub-CFG walked from
        // `slotIdx` — determines whether the full-flags ExecBundle must run
        // for the entire program.
        bool programUsesFlags = ProgramUsesFlags(slotIdx);
        // One pass counts once however many bundles it runs; if all 65536 passes are used, the
        // loop just ends and Tpc keeps its previous value.
        int iterations = 65536; // safety guard against infinite loops
        // Counts bundles, delay slots included, so it can exceed the number of passes; it is added
        // to TotalInstructionsExecuted at the end.
        int executed = 0;

        while (iterations-- > 0)
        {
            ref Vu1DecodedSlot slot = ref _slots[slotIdx];
            // Snapshot pre-delay-slot VI registers for BAL/JALR link address computation.
            // The delay slot may write VI to the link register (e.g. BAL VI01, 0 / IADDIU VI01, VI01, 1),
            // which would overwrite the jump target if we read it after ExecBundle.
            bool branchTaken = false;
            // Filled at decode time as slot + 1 + Imm11; only JR and JALR replace it with a
            // register value below.
            int branchTarget = slot.BranchTargetSlot;
            byte linkReg = 0;
            ushort linkValue = 0;

            // Conditions and register targets are read before this bundle and its delay slot run,
            // so a VI write in the delay slot cannot change the decision; DecodePage assigns no
            // LowerOp to branch words.
            switch (slot.BranchOp)
            {
                case Vu1BranchOp.None:
                    break;
                case Vu1BranchOp.B:
                    branchTaken = true;
                    break;
                case Vu1BranchOp.Bal:
                    branchTaken = true;
                    linkReg = slot.It;
                    // The link is the slot after the delay slot: BAL at slot 10 links 12, and at
                    // slot 2047 the mask gives 1.
                    linkValue = (ushort)((slotIdx + 2) & 0x7FF);
                    break;
                case Vu1BranchOp.Jr:
                    branchTaken = true;
                    // JR reads the low 11 bits of VI[Is] as a slot index, not a byte address, so a
                    // value of 0x805 jumps to slot 5.
                    branchTarget = vu.VI[slot.Is & 0xF] & 0x7FF;
                    break;
                case Vu1BranchOp.Jalr:
                    branchTaken = true;
                    branchTarget = vu.VI[slot.Is & 0xF] & 0x7FF;
                    linkReg = slot.It;
                    linkValue = (ushort)((slotIdx + 2) & 0x7FF);
                    break;
                case Vu1BranchOp.Ibeq:
                    // IBEQ and IBNE compare the raw 16-bit values; the other conditional forms
                    // treat VI[Is] as signed, so 0x8000 counts as negative.
                    branchTaken = vu.VI[slot.It & 0xF] == vu.VI[slot.Is & 0xF];
                    break;
                case Vu1BranchOp.Ibne:
                    branchTaken = vu.VI[slot.It & 0xF] != vu.VI[slot.Is & 0xF];
                    break;
                case Vu1BranchOp.Ibltz:
                    branchTaken = (short)vu.VI[slot.Is & 0xF] < 0;
                    break;
                case Vu1BranchOp.Ibgtz:
                    branchTaken = (short)vu.VI[slot.Is & 0xF] > 0;
                    break;
                case Vu1BranchOp.Iblez:
                    branchTaken = (short)vu.VI[slot.Is & 0xF] <= 0;
                    break;
                case Vu1BranchOp.Ibgez:
                    branchTaken = (short)vu.VI[slot.Is & 0xF] >= 0;
                    break;
            }

            // For a branch bundle this runs only the upper op; programUsesFlags is fixed for the
            // whole run, so when it is false ExecUpper takes its no-flag paths for every bundle.
            ExecBundle(vu, in slot, programUsesFlags);
            executed++;

            // The slot after this one, wrapping 2047 to 0; it is both the delay slot of a branch
            // and the plain fall-through.
            int nextSlotIdx = (slotIdx + 1) & 0x7FF;

            if (slot.IsE)
            {
                // Execute delay slot bundle.
                ref Vu1DecodedSlot delaySlot = ref _slots[nextSlotIdx];
                // Reset materialisation tracker so delay-slot's VI writes are
                // detected regardless of branch type (not just BAL).
                vu.LastWrittenAnyViReg = 0;
                // The delay slot after an E bundle still runs; LastWrittenAnyViReg was cleared
                // just before, so the link check below sees only this bundle's VI write.
                ExecBundle(vu, in delaySlot, programUsesFlags);
                executed++;

                // Write delayed BAL/JALR link register last.
                if (linkReg != 0 && vu.LastWrittenAnyViReg != (linkReg & 0xF))
                {
                    // The link write is dropped when the delay slot wrote the same VI register, so
                    // the delay slot's value wins; a link register of 0 also skips the write.
                    vu.VI[linkReg & 0xF] = linkValue;
                }

                // Tpc gets the byte address after the delay slot: E at slot 10 gives 12 << 3 = 96.
                // A branch in the E bundle itself is not taken on this path.
                vu.Tpc = (ushort)(((nextSlotIdx + 1) & 0x7FF) << 3);
                break;
            }

            if (slot.BranchOp != Vu1BranchOp.None)
            {
                // Non-E slot with branch: execute delay slot inline.
                ref Vu1DecodedSlot delaySlot = ref _slots[nextSlotIdx];
                // Reset materialisation tracker so delay-slot's VI writes are
                // detected regardless of branch type (not just BAL).
                vu.LastWrittenAnyViReg = 0;
                // Same delay-slot handling as the E path, but here the branch decides where
                // execution resumes afterwards.
                ExecBundle(vu, in delaySlot, programUsesFlags);
                executed++;

                // Write delayed BAL/JALR link register last.
                if (linkReg != 0 && vu.LastWrittenAnyViReg != (linkReg & 0xF))
                {
                    vu.VI[linkReg & 0xF] = linkValue;
                }

                // If delay slot has E bit, it's the last instruction.
                if (delaySlot.IsE)
                {
                    // The program ends in the delay slot; Tpc records where execution would have
                    // gone next, as a byte address masked with MicroMemMask.
                    vu.Tpc = (ushort)((branchTaken ? branchTarget << 3 : ((nextSlotIdx + 1) & 0x7FF) << 3) & Vu1State.MicroMemMask);
                    break;
                }

                // A taken branch continues at its target, an untaken conditional one skips past
                // the delay slot it already ran.
                slotIdx = branchTaken ? branchTarget : ((nextSlotIdx + 1) & 0x7FF);
                // Subroutine exit: only a taken branch landing on returnSlot stops here, so the
                // default -1 never matches and merely running past returnSlot does not stop the
                // run; Tpc is not written on this exit.
                if (branchTaken && slotIdx == returnSlot)
                {
                    break;
                }
            }
            else
            {
                // Neither branch nor E: step to the next slot.
                slotIdx = nextSlotIdx;
            }
        }

        // Drain any stale pending P from a prior EFU.
        if (vu.HasPendingP)
        {
            // An EFU result still counting down is committed now, so P after Execute holds the
            // last issued result and no countdown carries into the next run.
            vu.P = vu.PendingP;
            vu.HasPendingP = false;
            vu.PendingPReadyCycle = 0;
        }

        vu.TotalInstructionsExecuted += executed;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void ExecBundle(Vu1State vu, in Vu1DecodedSlot slot, bool updateFlags)
    {
        // P ticker: decrement ready counter; write P at boundary.
        if (vu.HasPendingP)
        {
            // The countdown ticks once per bundle, before the lower op: an EFU issued in bundle N
            // sets 12, and its result reaches P at the start of bundle N + 12.
            vu.PendingPReadyCycle--;
            if (vu.PendingPReadyCycle <= 0)
            {
                vu.P = vu.PendingP;
                vu.HasPendingP = false;
            }
        }

        // Deferred-write tracker: hold the upper op's VF result in a local until
        // the lower op has run, so the lower op still sees the old VF value.
        int pendingReg = 0;
        Vector128<float> pendingVal = default;
        // A mask of 0 means no deferred write; the ACC, CLIP and OPMULA paths and an Fd of 0 leave
        // it there.
        uint pendingMask = 0;

        // Upper dispatch FIRST: its VF result lands in pending.
        if (slot.UpperOp != Vu1UpperOp.Nop)
        {
            ExecUpper(vu, in slot, updateFlags, out pendingReg, out pendingVal, out pendingMask);
        }

        // Lower dispatch SECOND.
        if (slot.LowerOp != Vu1LowerOp.Nop)
        {
            ExecLower(vu, in slot);
        }

        // Write the upper op's deferred VF result with its dest mask.
        if (pendingMask != 0)
        {
            vu.WriteVfNoFlags(pendingReg, pendingVal, pendingMask);
        }

        if (slot.IsImm)
        {
            // LOI bundle: the lower word is the I-register immediate.
            vu.I = slot.LoiFloat;
        }
    }

    /// <summary>Dispatch the upper-slot op without touching VI (VI not allowed in upper).</summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void ExecUpper(
        Vu1State vu,
        in Vu1DecodedSlot slot,
        bool updateFlags,
        out int pendingReg,
        out Vector128<float> pendingVal,
        out uint pendingMask)
    {
        // Outputs start as "no write"; each case either sets them and returns or leaves them and
        // falls through to the ACC write at the end.
        pendingReg = 0;
        pendingVal = default;
        pendingMask = 0;
        Vector128<float> fs = vu.VF[slot.Fs];
        uint dest = slot.Dest;
        Vector128<float> accResult;

        switch (slot.UpperOp)
        {
            case Vu1UpperOp.AddABc:
                // The BC forms pass Ft through BroadcastBc with the 2-bit Bc field from the low
                // opcode bits; these A-forms write ACC at the bottom of the method, not a VF
                // register.
                accResult = Ps2Float.VecAdd(fs, Ps2Vu0.BroadcastBc(vu.VF[slot.Ft], slot.Bc));
                break;
            case Vu1UpperOp.SubABc:
                accResult = Ps2Float.VecSub(fs, Ps2Vu0.BroadcastBc(vu.VF[slot.Ft], slot.Bc));
                break;
            case Vu1UpperOp.MaddABc:
                accResult = Ps2Float.VecAdd(vu.ACC, Ps2Float.VecMul(fs, Ps2Vu0.BroadcastBc(vu.VF[slot.Ft], slot.Bc)));
                break;
            case Vu1UpperOp.MsubABc:
                accResult = Ps2Float.VecSub(vu.ACC, Ps2Float.VecMul(fs, Ps2Vu0.BroadcastBc(vu.VF[slot.Ft], slot.Bc)));
                break;
            case Vu1UpperOp.MulABc:
                accResult = Ps2Float.VecMul(fs, Ps2Vu0.BroadcastBc(vu.VF[slot.Ft], slot.Bc));
                break;

            // Fixed-point conversions write straight to VF[Ft].
            case Vu1UpperOp.Itof0:
                // ITOF and FTOI results are deferred into VF[Ft] under the dest mask like other VF
                // writes, but they never update flags.
                pendingReg = slot.Ft;
                pendingVal = Vu1State.ExecItof(fs, 0);
                pendingMask = dest;
                return;
            case Vu1UpperOp.Itof4:
                pendingReg = slot.Ft;
                pendingVal = Vu1State.ExecItof(fs, 4);
                pendingMask = dest;
                return;
            case Vu1UpperOp.Itof12:
                pendingReg = slot.Ft;
                pendingVal = Vu1State.ExecItof(fs, 12);
                pendingMask = dest;
                return;
            case Vu1UpperOp.Itof15:
                pendingReg = slot.Ft;
                pendingVal = Vu1State.ExecItof(fs, 15);
                pendingMask = dest;
                return;
            case Vu1UpperOp.Ftoi0:
                pendingReg = slot.Ft;
                pendingVal = Vu1State.ExecFtoi(fs, 0);
                pendingMask = dest;
                return;
            case Vu1UpperOp.Ftoi4:
                pendingReg = slot.Ft;
                pendingVal = Vu1State.ExecFtoi(fs, 4);
                pendingMask = dest;
                return;
            case Vu1UpperOp.Ftoi12:
                pendingReg = slot.Ft;
                pendingVal = Vu1State.ExecFtoi(fs, 12);
                pendingMask = dest;
                return;
            case Vu1UpperOp.Ftoi15:
                pendingReg = slot.Ft;
                pendingVal = Vu1State.ExecFtoi(fs, 15);
                pendingMask = dest;
                return;

            case Vu1UpperOp.MulAq:
                accResult = Ps2Float.VecMul(fs, Vector128.Create(vu.Q));
                break;
            case Vu1UpperOp.Abs:
                pendingReg = slot.Ft;
                pendingVal = Vu1State.ExecAbs(fs);
                pendingMask = dest;
                return;
            case Vu1UpperOp.MulAi:
                accResult = Ps2Float.VecMul(fs, Vector128.Create(vu.I));
                break;
            case Vu1UpperOp.Clip:
                // CLIP calls straight into the state and returns, so neither the VF nor the ACC
                // write happens and updateFlags is not consulted.
                vu.ExecClip(fs, vu.VF[slot.Ft]);
                return;
            case Vu1UpperOp.AddAq:
                accResult = Ps2Float.VecAdd(fs, Vector128.Create(vu.Q));
                break;
            case Vu1UpperOp.MaddAq:
                accResult = Ps2Float.VecAdd(vu.ACC, Ps2Float.VecMul(fs, Vector128.Create(vu.Q)));
                break;
            case Vu1UpperOp.AddAi:
                accResult = Ps2Float.VecAdd(fs, Vector128.Create(vu.I));
                break;
            case Vu1UpperOp.MaddAi:
                accResult = Ps2Float.VecAdd(vu.ACC, Ps2Float.VecMul(fs, Vector128.Create(vu.I)));
                break;
            case Vu1UpperOp.SubAq:
                accResult = Ps2Float.VecSub(fs, Vector128.Create(vu.Q));
                break;
            case Vu1UpperOp.MsubAq:
                accResult = Ps2Float.VecSub(vu.ACC, Ps2Float.VecMul(fs, Vector128.Create(vu.Q)));
                break;
            case Vu1UpperOp.SubAi:
                accResult = Ps2Float.VecSub(fs, Vector128.Create(vu.I));
                break;
            case Vu1UpperOp.MsubAi:
                accResult = Ps2Float.VecSub(vu.ACC, Ps2Float.VecMul(fs, Vector128.Create(vu.I)));
                break;
            case Vu1UpperOp.AddA:
                accResult = Ps2Float.VecAdd(fs, vu.VF[slot.Ft]);
                break;
            case Vu1UpperOp.MaddA:
                accResult = Ps2Float.VecAdd(vu.ACC, Ps2Float.VecMul(fs, vu.VF[slot.Ft]));
                break;
            case Vu1UpperOp.MulA:
                accResult = Ps2Float.VecMul(fs, vu.VF[slot.Ft]);
                break;
            case Vu1UpperOp.SubA:
                accResult = Ps2Float.VecSub(fs, vu.VF[slot.Ft]);
                break;
            case Vu1UpperOp.MsubA:
                accResult = Ps2Float.VecSub(vu.ACC, Ps2Float.VecMul(fs, vu.VF[slot.Ft]));
                break;
            case Vu1UpperOp.Opmula:
                // OPMULA gets updateFlags and does its own write, returning before the shared ACC
                // write below.
                vu.ExecOpmula(fs, vu.VF[slot.Ft], updateFlags);
                return;

            default:
            {
                // Non-ACC upper ops: result becomes pending VF[Fd] store (or goes nowhere for Fd=0).
                Vector128<float> result = slot.UpperOp switch
                {
                    Vu1UpperOp.AddBc => Ps2Float.VecAdd(fs, Ps2Vu0.BroadcastBc(vu.VF[slot.Ft], slot.Bc)),
                    Vu1UpperOp.SubBc => Ps2Float.VecSub(fs, Ps2Vu0.BroadcastBc(vu.VF[slot.Ft], slot.Bc)),
                    Vu1UpperOp.MaddBc => Ps2Float.VecAdd(vu.ACC, Ps2Float.VecMul(fs, Ps2Vu0.BroadcastBc(vu.VF[slot.Ft], slot.Bc))),
                    Vu1UpperOp.MsubBc => Ps2Float.VecSub(vu.ACC, Ps2Float.VecMul(fs, Ps2Vu0.BroadcastBc(vu.VF[slot.Ft], slot.Bc))),
                    Vu1UpperOp.MaxBc => Ps2Vu0.VecMax(fs, Ps2Vu0.BroadcastBc(vu.VF[slot.Ft], slot.Bc)),
                    Vu1UpperOp.MinBc => Ps2Vu0.VecMin(fs, Ps2Vu0.BroadcastBc(vu.VF[slot.Ft], slot.Bc)),
                    Vu1UpperOp.MulBc => Ps2Float.VecMul(fs, Ps2Vu0.BroadcastBc(vu.VF[slot.Ft], slot.Bc)),
                    Vu1UpperOp.MulQ => Ps2Float.VecMul(fs, Vector128.Create(vu.Q)),
                    Vu1UpperOp.MaxI => Ps2Vu0.VecMax(fs, Vector128.Create(vu.I)),
                    Vu1UpperOp.MulI => Ps2Float.VecMul(fs, Vector128.Create(vu.I)),
                    Vu1UpperOp.MinI => Ps2Vu0.VecMin(fs, Vector128.Create(vu.I)),
                    Vu1UpperOp.AddQ => Ps2Float.VecAdd(fs, Vector128.Create(vu.Q)),
                    Vu1UpperOp.MaddQ => Ps2Float.VecAdd(vu.ACC, Ps2Float.VecMul(fs, Vector128.Create(vu.Q))),
                    Vu1UpperOp.AddI => Ps2Float.VecAdd(fs, Vector128.Create(vu.I)),
                    Vu1UpperOp.MaddI => Ps2Float.VecAdd(vu.ACC, Ps2Float.VecMul(fs, Vector128.Create(vu.I))),
                    Vu1UpperOp.SubQ => Ps2Float.VecSub(fs, Vector128.Create(vu.Q)),
                    Vu1UpperOp.MsubQ => Ps2Float.VecSub(vu.ACC, Ps2Float.VecMul(fs, Vector128.Create(vu.Q))),
                    Vu1UpperOp.SubI => Ps2Float.VecSub(fs, Vector128.Create(vu.I)),
                    Vu1UpperOp.MsubI => Ps2Float.VecSub(vu.ACC, Ps2Float.VecMul(fs, Vector128.Create(vu.I))),
                    Vu1UpperOp.Add => Ps2Float.VecAdd(fs, vu.VF[slot.Ft]),
                    Vu1UpperOp.Madd => Ps2Float.VecAdd(vu.ACC, Ps2Float.VecMul(fs, vu.VF[slot.Ft])),
                    Vu1UpperOp.Mul => Ps2Float.VecMul(fs, vu.VF[slot.Ft]),
                    Vu1UpperOp.Max => Ps2Vu0.VecMax(fs, vu.VF[slot.Ft]),
                    Vu1UpperOp.Sub => Ps2Float.VecSub(fs, vu.VF[slot.Ft]),
                    Vu1UpperOp.Msub => Ps2Float.VecSub(vu.ACC, Ps2Float.VecMul(fs, vu.VF[slot.Ft])),
                    Vu1UpperOp.Opmsub => vu.ExecOpmsub(fs, vu.VF[slot.Ft]),
                    Vu1UpperOp.Min => Ps2Vu0.VecMin(fs, vu.VF[slot.Ft]),
                    _ => fs,
                };

                // The instruction's dest field normally selects the lanes both written and
                // flagged.
                uint mask = dest;
                if (slot.UpperOp == Vu1UpperOp.Opmsub)
                {
                    // OPMSUB writes xyz only.
                    mask = 0xE;
                }
                // MAX and MIN forms never update flags; every other result here, including an
                // Unknown op that yields fs unchanged, updates MAC and status flags when
                // updateFlags is set.
                bool isFlagProducer = updateFlags && slot.UpperOp switch
                {
                    Vu1UpperOp.MaxBc or Vu1UpperOp.MinBc => false,
                    Vu1UpperOp.MaxI or Vu1UpperOp.MinI => false,
                    Vu1UpperOp.Max or Vu1UpperOp.Min => false,
                    _ => true,
                };
                if (isFlagProducer)
                {
                    // Flags come from the full result now, even when Fd is 0 and nothing is
                    // stored.
                    vu.UpdateMacAndStatusFlags(result, mask);
                }

                // An Fd of 0 discards the VF write; pendingMask stays 0 so ExecBundle writes
                // nothing.
                if (slot.Fd != 0)
                {
                    pendingReg = slot.Fd;
                    pendingVal = result;
                    pendingMask = mask;
                }
                return;
            }
        }

        // ACC-writing ops: flags are only updated when the program reads them.
        if (updateFlags)
        {
            // Unlike VF results, ACC is written here at once, before the lower op runs; WriteAcc,
            // the flag-updating form, is used only when the program reads flags.
            vu.WriteAcc(accResult, dest);
            return;
        }

        vu.WriteAccNoFlags(accResult, dest);
    }

    /// <summary>
    /// Runs the lower op of one bundle; its register writes go through WriteVi and WriteVfNoFlags
    /// at once, so only the upper op's VF write is deferred. VI fields are masked to 4 bits before
    /// reading, so field values 16 to 31 read VI 0 to 15.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void ExecLower(Vu1State vu, in Vu1DecodedSlot slot)
    {
        switch (slot.LowerOp)
        {
            case Vu1LowerOp.Lq:
            {
                // Quadword addresses wrap to 1024 entries, and Imm11 is signed: VI = 2 with Imm11
                // = -3 gives -1 & 0x3FF = 1023.
                int lqAddr = (vu.VI[slot.Is & 0xF] + slot.Imm11) & 0x3FF;
                vu.WriteVfNoFlags(slot.It, vu.LoadQuadword(lqAddr), slot.LowerDest);
                return;
            }
            case Vu1LowerOp.Sq:
            {
                // SQ takes its base from It and the stored register from Is, the reverse of LQ.
                int sqAddr = (vu.VI[slot.It & 0xF] + slot.Imm11) & 0x3FF;
                vu.StoreQuadword(sqAddr, vu.VF[slot.Is], slot.LowerDest);
                return;
            }
            case Vu1LowerOp.Ilw:
            {
                int ilwAddr = (vu.VI[slot.Is & 0xF] + slot.Imm11) & 0x3FF;
                vu.WriteVi(slot.It, vu.LoadInt16(ilwAddr, slot.LowerDest));
                return;
            }
            case Vu1LowerOp.Isw:
            {
                int iswAddr = (vu.VI[slot.Is & 0xF] + slot.Imm11) & 0x3FF;
                vu.StoreInt16(iswAddr, vu.VI[slot.It & 0xF], slot.LowerDest);
                return;
            }
            case Vu1LowerOp.Iaddiu:
                // Uimm15 places bits 21-24 above bits 0-10; the cast wraps the sum at 16 bits, so
                // 0xFFFF + 2 gives 1.
                vu.WriteVi(slot.It, (ushort)(vu.VI[slot.Is & 0xF] + slot.Uimm15));
                return;
            case Vu1LowerOp.Isubiu:
                vu.WriteVi(slot.It, (ushort)(vu.VI[slot.Is & 0xF] - slot.Uimm15));
                return;

            // Flag ops (i-forms with 24-bit immediate).
            case Vu1LowerOp.Fceq:
                // FCEQ, FCAND and FCOR always write a 0 or 1 into VI 1; they read clip flags and
                // are not listed in ReadsFlags.
                vu.WriteVi(1, (vu.ClipFlags & 0xFFFFFF) == slot.Imm24 ? (ushort)1 : (ushort)0);
                return;
            case Vu1LowerOp.Fcset:
                vu.ClipFlags = slot.Imm24;
                return;
            case Vu1LowerOp.Fcand:
                vu.WriteVi(1, (vu.ClipFlags & slot.Imm24) != 0 ? (ushort)1 : (ushort)0);
                return;
            case Vu1LowerOp.Fcor:
                // FCOR is true only when the OR fills all 24 bits, e.g. clip flags 0xFFF000 with
                // immediate 0x000FFF.
                vu.WriteVi(1, ((vu.ClipFlags | slot.Imm24) & 0xFFFFFF) == 0xFFFFFF ? (ushort)1 : (ushort)0);
                return;
            case Vu1LowerOp.Fsset:
                // FSSET keeps status bits 0-5 and replaces bits 6-11 from the immediate; higher
                // immediate bits are dropped.
                vu.StatusFlags = (ushort)((vu.StatusFlags & 0x3F) | (slot.Imm24 & 0xFC0));
                return;
            case Vu1LowerOp.Fsand:
                // FSAND and FSOR see only the 12 status bits; these and the FM ops are the readers
                // that force flag updates through ProgramUsesFlags.
                vu.WriteVi(slot.It, (ushort)(vu.StatusFlags & (slot.Imm24 & 0xFFF)));
                return;
            case Vu1LowerOp.Fsor:
                vu.WriteVi(slot.It, (ushort)((vu.StatusFlags | (slot.Imm24 & 0xFFF)) & 0xFFF));
                return;
            case Vu1LowerOp.Fmeq:
                // FMEQ compares the MAC flags with the full 16-bit VI value.
                vu.WriteVi(slot.It, vu.MacFlags == vu.VI[slot.Is & 0xF] ? (ushort)1 : (ushort)0);
                return;
            case Vu1LowerOp.Fmand:
                vu.WriteVi(slot.It, (ushort)(vu.MacFlags & vu.VI[slot.Is & 0xF]));
                return;
            case Vu1LowerOp.Fmor:
                vu.WriteVi(slot.It, (ushort)(vu.MacFlags | vu.VI[slot.Is & 0xF]));
                return;
            case Vu1LowerOp.Fcget:
                // FCGET returns only the low 12 bits of the clip flags.
                vu.WriteVi(slot.It, (ushort)(vu.ClipFlags & 0xFFF));
                return;

            // ALU int ops.
            case Vu1LowerOp.Iadd:
                vu.WriteVi(slot.Id, (ushort)(vu.VI[slot.Is & 0xF] + vu.VI[slot.It & 0xF]));
                return;
            case Vu1LowerOp.Isub:
                vu.WriteVi(slot.Id, (ushort)(vu.VI[slot.Is & 0xF] - vu.VI[slot.It & 0xF]));
                return;
            case Vu1LowerOp.Iaddi:
                // For IADDI, DecodePage replaces Imm11 with the sign-extended 5-bit Id field, so
                // the addend ranges from -16 to 15.
                vu.WriteVi(slot.It, (ushort)(vu.VI[slot.Is & 0xF] + slot.Imm11));
                return;
            case Vu1LowerOp.Iand:
            {
                int iandR = vu.VI[slot.Is & 0xF] & vu.VI[slot.It & 0xF];
                vu.WriteVi(slot.Id, (ushort)iandR);
                return;
            }
            case Vu1LowerOp.Ior:
            {
                int iorR = vu.VI[slot.Is & 0xF] | vu.VI[slot.It & 0xF];
                vu.WriteVi(slot.Id, (ushort)iorR);
                return;
            }

            // Float move / convert.
            case Vu1LowerOp.Move:
                vu.WriteVfNoFlags(slot.It, vu.VF[slot.Is], slot.LowerDest);
                return;
            case Vu1LowerOp.Mr32:
                vu.WriteVfNoFlags(slot.It, Vu1State.ExecMr32(vu.VF[slot.Is]), slot.LowerDest);
                return;
            case Vu1LowerOp.Lqi:
            {
                ushort lqiBase = vu.VI[slot.Is & 0xF];
                // LQI loads at the old VI and then post-increments it, wrapping 1023 to 0; the
                // load happens before the VI write.
                vu.WriteVfNoFlags(slot.It, vu.LoadQuadword(lqiBase & 0x3FF), slot.LowerDest);
                vu.WriteVi(slot.Is, (ushort)((lqiBase + 1) & 0x3FF));
                return;
            }
            case Vu1LowerOp.Sqi:
            {
                ushort sqiBase = vu.VI[slot.It & 0xF];
                vu.StoreQuadword(sqiBase & 0x3FF, vu.VF[slot.Is], slot.LowerDest);
                vu.WriteVi(slot.It, (ushort)((sqiBase + 1) & 0x3FF));
                return;
            }
            case Vu1LowerOp.Lqd:
            {
                // LQD pre-decrements: VI = 0 becomes 1023, and that new value is both written back
                // and used as the address.
                ushort lqdIdx = (ushort)((vu.VI[slot.Is & 0xF] - 1) & 0x3FF);
                vu.WriteVi(slot.Is, lqdIdx);
                vu.WriteVfNoFlags(slot.It, vu.LoadQuadword(lqdIdx), slot.LowerDest);
                return;
            }
            case Vu1LowerOp.Sqd:
            {
                ushort sqdIdx = (ushort)((vu.VI[slot.It & 0xF] - 1) & 0x3FF);
                vu.WriteVi(slot.It, sqdIdx);
                vu.StoreQuadword(sqdIdx, vu.VF[slot.Is], slot.LowerDest);
                return;
            }

            // FMAC.div - Q register ops.
            case Vu1LowerOp.Div:
                // Q is written at once, and WAITQ below does nothing; Fsf and Ftf each pick one
                // lane, decoded from bits 21-22 and 23-24.
                vu.Q = Ps2Float.Div(vu.VF[slot.Is][slot.Fsf], vu.VF[slot.It][slot.Ftf]);
                return;
            case Vu1LowerOp.Sqrt:
                vu.Q = Ps2Float.Sqrt(vu.VF[slot.It][slot.Ftf]);
                return;
            case Vu1LowerOp.Rsqrt:
                vu.Q = Ps2Float.Rsqrt(vu.VF[slot.Is][slot.Fsf], vu.VF[slot.It][slot.Ftf]);
                return;

            // VI <-> VF moves.
            case Vu1LowerOp.Mtir:
                // MTIR moves the low 16 bits of the lane's raw bit pattern, not a converted float.
                vu.WriteVi(slot.It, (ushort)vu.VF[slot.Is].AsUInt32()[slot.Fsf]);
                return;
            case Vu1LowerOp.Mfir:
                // MFIR sign-extends VI to 32 bits and stores that integer bit pattern in each lane
                // chosen by the dest mask, so 0xFFFF becomes the bits of -1.
                vu.WriteVfNoFlags(slot.It, Vector128.AsSingle(Vector128.Create((int)(short)vu.VI[slot.Is & 0xF])), slot.LowerDest);
                return;
            case Vu1LowerOp.Ilwr:
            {
                // ILWR and ISWR use VI[Is] alone as the address, wrapped to 1024 entries, with no
                // immediate offset.
                int ilwrScalarAddr = vu.VI[slot.Is & 0xF] & 0x3FF;
                vu.WriteVi(slot.It, vu.LoadInt16(ilwrScalarAddr, slot.LowerDest));
                return;
            }
            case Vu1LowerOp.Iswr:
            {
                int iswrScalarAddr = vu.VI[slot.Is & 0xF] & 0x3FF;
                vu.StoreInt16(iswrScalarAddr, vu.VI[slot.It & 0xF], slot.LowerDest);
                return;
            }

            // R-register ops.
            case Vu1LowerOp.Rnext:
                vu.WriteVfNoFlags(slot.It, vu.ExecRnext(), slot.LowerDest);
                return;
            case Vu1LowerOp.Rget:
                vu.WriteVfNoFlags(slot.It, vu.ExecRget(), slot.LowerDest);
                return;
            case Vu1LowerOp.Rinit:
                vu.ExecRinit(vu.VF[slot.Is], slot.Fsf);
                return;
            case Vu1LowerOp.Rxor:
                vu.ExecRxor(vu.VF[slot.Is], slot.Fsf);
                return;

            // P-register extension.
            case Vu1LowerOp.Mfp:
                vu.WriteVfNoFlags(slot.It, Vector128.Create(vu.P), slot.LowerDest);
                return;
            case Vu1LowerOp.Xtop:
                vu.WriteVi(slot.It, vu.Top);
                return;
            case Vu1LowerOp.Xitop:
                vu.WriteVi(slot.It, vu.Itop);
                return;

            // XGKICK — submit GIF block.
            case Vu1LowerOp.Xgkick:
                vu.ExecXgKick(slot.Is);
                return;

            // EFU — start multi-cycle countdown, result written to P after delay.
            case Vu1LowerOp.Esadd:
            {
                // The sum of squares uses plain float arithmetic; only the later divide or root in
                // the related forms goes through Ps2Float.
                Vector128<float> xyz = vu.VF[slot.Is];
                float esaddResult = xyz[0] * xyz[0] + xyz[1] * xyz[1] + xyz[2] * xyz[2];
                StartEfu(vu, esaddResult);
                return;
            }
            case Vu1LowerOp.Ersadd:
            {
                Vector128<float> xyz = vu.VF[slot.Is];
                float sumSq = xyz[0] * xyz[0] + xyz[1] * xyz[1] + xyz[2] * xyz[2];
                float ersaddResult = Ps2Float.Div(1.0f, sumSq);
                StartEfu(vu, ersaddResult);
                return;
            }
            case Vu1LowerOp.Eleng:
            {
                Vector128<float> xyz = vu.VF[slot.Is];
                float sumSq = xyz[0] * xyz[0] + xyz[1] * xyz[1] + xyz[2] * xyz[2];
                float elengResult = Ps2Float.Sqrt(sumSq);
                StartEfu(vu, elengResult);
                return;
            }
            case Vu1LowerOp.Erleng:
            {
                Vector128<float> xyz = vu.VF[slot.Is];
                float sumSq = xyz[0] * xyz[0] + xyz[1] * xyz[1] + xyz[2] * xyz[2];
                float erlengResult = Ps2Float.Rsqrt(1.0f, sumSq);
                StartEfu(vu, erlengResult);
                return;
            }
            case Vu1LowerOp.Eatanxy:
            {
                Vector128<float> xy = vu.VF[slot.Is];
                float atanResult = MathF.Atan2(xy[1], xy[0]); // Atan2(y, x)
                StartEfu(vu, atanResult);
                return;
            }
            case Vu1LowerOp.Eatanxz:
            {
                Vector128<float> xz = vu.VF[slot.Is];
                float atanResult = MathF.Atan2(xz[2], xz[0]); // Atan2(z, x)
                StartEfu(vu, atanResult);
                return;
            }
            case Vu1LowerOp.Esum:
            {
                Vector128<float> s = vu.VF[slot.Is];
                // ESUM adds all four lanes, w included, while the ADD and LENG forms above use
                // only x, y and z.
                float sumResult = s[0] + s[1] + s[2] + s[3];
                StartEfu(vu, sumResult);
                return;
            }
            case Vu1LowerOp.Ercpr:
                // The single-lane EFU forms take the lane chosen by Fsf.
                StartEfu(vu, Ps2Float.Div(1.0f, vu.VF[slot.Is][slot.Fsf]));
                return;
            case Vu1LowerOp.Esqrt:
                StartEfu(vu, Ps2Float.Sqrt(vu.VF[slot.Is][slot.Fsf]));
                return;
            case Vu1LowerOp.Ersqrt:
                StartEfu(vu, Ps2Float.Rsqrt(1.0f, vu.VF[slot.Is][slot.Fsf]));
                return;
            case Vu1LowerOp.WaitP:
                // Drain pending P write immediately (no-op if none).
                if (vu.HasPendingP)
                {
                    // WAITP commits the pending value at once instead of waiting out the
                    // countdown, and does nothing if no result is pending.
                    vu.P = vu.PendingP;
                    vu.HasPendingP = false;
                    vu.PendingPReadyCycle = 0;
                }
                return;
            case Vu1LowerOp.Esin:
            {
                float vSin = vu.VF[slot.Is][slot.Fsf];
                StartEfu(vu, MathF.Sin(vSin));
                return;
            }
            case Vu1LowerOp.Eatan:
            {
                float vAtan = vu.VF[slot.Is][slot.Fsf];
                StartEfu(vu, MathF.Atan(vAtan));
                return;
            }
            case Vu1LowerOp.Eexp:
            {
                float vExp = vu.VF[slot.Is][slot.Fsf];
                // EEXP computes e to the minus lane value: 0 gives 1, and 1 gives about 0.368.
                StartEfu(vu, MathF.Exp(-vExp));
                return;
            }
            case Vu1LowerOp.WaitQ:
                // WaitQ is a no-op here.
                return;

            case Vu1LowerOp.Nop:
                return;

            default:
                return;
        }
    }

    /// <summary>
    /// Issues an EFU result with a 12-bundle countdown; ExecBundle ticks it down, and WAITP or the
    /// end of Execute commits it early.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static void StartEfu(Vu1State vu, float val)
    {
        if (vu.HasPendingP)
        {
            // A second EFU issued before the first finishes commits the first result to P at once
            // and restarts the countdown for the new one.
            vu.P = vu.PendingP;
            vu.PendingP = val;
            vu.PendingPReadyCycle = 12;
        }
        else
        {
            // With nothing pending, P takes the new value at once and the same value is also
            // queued, so its later commit writes P with the same number.
            vu.P = val;
            vu.PendingP = val;
            vu.HasPendingP = true;
            vu.PendingPReadyCycle = 12;
        }
    }

    // Decode 64 slots of raw VU micro-memory into the decoded cache.
    private void DecodePage(byte[] microMem, int firstSlot)
    {
        // Each slot's 8 bytes are read in host byte order; the high 32 bits are the upper
        // instruction and the low 32 bits the lower one.
        for (int i = firstSlot; i < firstSlot + SlotsPerPage; i++)
        {
            ulong bits = Unsafe.ReadUnaligned<ulong>(ref microMem[i << 3]);
            uint upper = (uint)(bits >> 32);
            uint lower = (uint)bits;

            // A fresh struct per slot means fields a form does not decode keep their defaults, so
            // nothing from the slot's previous contents carries over.
            var d = new Vu1DecodedSlot();
            d.IsImm = (upper & 0x80000000u) != 0;
            d.IsE = (upper & 0x40000000u) != 0;
            if (d.IsImm)
            {
                d.LoiFloat = BitConverter.UInt32BitsToSingle(lower);
            }

            // Upper NOP (0x2FF in bits 0-26) leaves UpperOp at Nop.
            if ((upper & 0x07FFFFFFu) != 0x2FF)
            {
                // Fields are extracted for every non-NOP upper op, used or not: dest from bits
                // 21-24, Ft 16-20, Fs 11-15 and Fd 6-10.
                d.Dest = (byte)((upper >> 21) & 0xF);
                d.Ft = (byte)((upper >> 16) & 0x1F);
                d.Fs = (byte)((upper >> 11) & 0x1F);
                d.Fd = (byte)((upper >> 6) & 0x1F);
                uint sbc = upper & 0x3Fu;
                // Values 60 to 63 in bits 0-5 select the special table.
                if (sbc >= 60)
                {
                    // Special opcodes: bits 6-10 and bits 0-1 form the op index.
                    uint op = (upper >> 4) & 0x7Cu | (upper & 0x03u);
                    // The special index puts bits 6-10 above bits 0-1: bits 6-10 = 7 with bits 0-1
                    // = 3 gives 31 (0x1F), which is CLIP; Bc keeps bits 0-1 for the BC forms.
                    d.Bc = (byte)(upper & 0x3);
                    d.UpperOp = op switch
                    {
                        0x00 or 0x01 or 0x02 or 0x03 => Vu1UpperOp.AddABc,   // ADDABCx
                        0x04 or 0x05 or 0x06 or 0x07 => Vu1UpperOp.SubABc,   // SUBABCx
                        0x08 or 0x09 or 0x0A or 0x0B => Vu1UpperOp.MaddABc,  // MADDABCx
                        0x0C or 0x0D or 0x0E or 0x0F => Vu1UpperOp.MsubABc,  // MSUBABCx
                        0x10 => Vu1UpperOp.Itof0,     // ITOF0
                        0x11 => Vu1UpperOp.Itof4,     // ITOF4
                        0x12 => Vu1UpperOp.Itof12,    // ITOF12
                        0x13 => Vu1UpperOp.Itof15,    // ITOF15
                        0x14 => Vu1UpperOp.Ftoi0,     // FTOI0
                        0x15 => Vu1UpperOp.Ftoi4,     // FTOI4
                        0x16 => Vu1UpperOp.Ftoi12,    // FTOI12
                        0x17 => Vu1UpperOp.Ftoi15,    // FTOI15
                        0x18 or 0x19 or 0x1A or 0x1B => Vu1UpperOp.MulABc,   // MULABCx
                        0x1C => Vu1UpperOp.MulAq,     // MULAq
                        0x1D => Vu1UpperOp.Abs,       // ABS
                        0x1E => Vu1UpperOp.MulAi,     // MULAi
                        0x1F => Vu1UpperOp.Clip,      // CLIP
                        0x20 => Vu1UpperOp.AddAq,     // ADDAq
                        0x21 => Vu1UpperOp.MaddAq,    // MADDAq
                        0x22 => Vu1UpperOp.AddAi,     // ADDAi
                        0x23 => Vu1UpperOp.MaddAi,    // MADDAi
                        0x24 => Vu1UpperOp.SubAq,     // SUBAq
                        0x25 => Vu1UpperOp.MsubAq,    // MSUBAq
                        0x26 => Vu1UpperOp.SubAi,     // SUBAi
                        0x27 => Vu1UpperOp.MsubAi,    // MSUBAi
                        0x28 => Vu1UpperOp.AddA,      // ADDA
                        0x29 => Vu1UpperOp.MaddA,     // MADDA
                        0x2A => Vu1UpperOp.MulA,      // MULA
                        0x2C => Vu1UpperOp.SubA,      // SUBA
                        0x2D => Vu1UpperOp.MsubA,     // MSUBA
                        0x2E => Vu1UpperOp.Opmula,    // OPMULA
                        _ => Vu1UpperOp.Unknown,
                    };
                }
                else
                {
                    // Category 1/2: 6-bit opcode.
                    d.Bc = (byte)(sbc & 3);
                    // Values with no case, and 0x2B in the special table above, decode as Unknown,
                    // which ExecUpper handles in its default path.
                    d.UpperOp = sbc switch
                    {
                        // ADDBCx
                        0x00 or 0x01 or 0x02 or 0x03 => Vu1UpperOp.AddBc,
                        // SUBBCx
                        0x04 or 0x05 or 0x06 or 0x07 => Vu1UpperOp.SubBc,
                        // MADDBCx
                        0x08 or 0x09 or 0x0A or 0x0B => Vu1UpperOp.MaddBc,
                        // MSUBBCx
                        0x0C or 0x0D or 0x0E or 0x0F => Vu1UpperOp.MsubBc,
                        // MAXBCx
                        0x10 or 0x11 or 0x12 or 0x13 => Vu1UpperOp.MaxBc,
                        // MINBCx
                        0x14 or 0x15 or 0x16 or 0x17 => Vu1UpperOp.MinBc,
                        // MULBCx
                        0x18 or 0x19 or 0x1A or 0x1B => Vu1UpperOp.MulBc,
                        // MULq
                        0x1C => Vu1UpperOp.MulQ,
                        // MAXi
                        0x1D => Vu1UpperOp.MaxI,
                        // MULi
                        0x1E => Vu1UpperOp.MulI,
                        // MINIi
                        0x1F => Vu1UpperOp.MinI,
                        // ADDq
                        0x20 => Vu1UpperOp.AddQ,
                        // MADDq
                        0x21 => Vu1UpperOp.MaddQ,
                        // ADDi
                        0x22 => Vu1UpperOp.AddI,
                        // MADDi
                        0x23 => Vu1UpperOp.MaddI,
                        // SUBq
                        0x24 => Vu1UpperOp.SubQ,
                        // MSUBq
                        0x25 => Vu1UpperOp.MsubQ,
                        // SUBi
                        0x26 => Vu1UpperOp.SubI,
                        // MSUBi
                        0x27 => Vu1UpperOp.MsubI,
                        // ADD
                        0x28 => Vu1UpperOp.Add,
                        // MADD
                        0x29 => Vu1UpperOp.Madd,
                        // MUL
                        0x2A => Vu1UpperOp.Mul,
                        // MAX
                        0x2B => Vu1UpperOp.Max,
                        // SUB
                        0x2C => Vu1UpperOp.Sub,
                        // MSUB
                        0x2D => Vu1UpperOp.Msub,
                        // OPMSUB
                        0x2E => Vu1UpperOp.Opmsub,
                        // MINI
                        0x2F => Vu1UpperOp.Min,
                        _ => Vu1UpperOp.Unknown,
                    };
                }
            }

            // Non-imm lower slot. Skip a zero word and the lower NOP (0x8000033C).
            if (!d.IsImm && lower != 0x8000033C && lower != 0)
            {
                // k, the top 7 bits, picks the lower-op category; every field below is extracted
                // whether or not the op uses it.
                uint k = (lower >> 25) & 0x7F;
                d.LowerDest = (byte)((lower >> 21) & 0xF);
                d.It = (byte)((lower >> 16) & 0x1F);
                d.Is = (byte)((lower >> 11) & 0x1F);
                d.Id = (byte)((lower >> 6) & 0x1F);
                // Imm11 is bits 0-10 sign-extended: 0x7FF becomes -1 and 0x400 becomes -1024.
                int imm11Raw = (int)lower & 0x7FF;
                if ((imm11Raw & 0x400) != 0)
                {
                    imm11Raw |= unchecked((int)0xFFFFF800); // sign-extend 11-bit to 32-bit
                }
                d.Imm11 = (short)imm11Raw;
                // Uimm15 uses bits 21-24 as its top four bits: bits 21-24 = 1 with bits 0-10 = 5
                // gives 0x805.
                d.Uimm15 = (ushort)(((lower >> 21) & 0xF) << 11 | (lower & 0x7FF));
                d.Imm24 = lower & 0xFFFFFF;

                // k 32 to 47 hold the branches, which get no LowerOp; the target is relative to
                // the slot after the branch, so one at slot 100 with Imm11 = -5 targets 96,
                // wrapping within 2048. Values in this range with no case get None and run as
                // plain fall-through bundles.
                if (k >= 32 && k <= 47)
                {
                    // Branch/jump/I-form-branch category.
                    d.BranchTargetSlot = (ushort)((i + 1 + imm11Raw) & 0x7FF);
                    d.BranchOp = k switch
                    {
                        32 => Vu1BranchOp.B,
                        33 => Vu1BranchOp.Bal,
                        36 => Vu1BranchOp.Jr,
                        37 => Vu1BranchOp.Jalr,
                        40 => Vu1BranchOp.Ibeq,
                        41 => Vu1BranchOp.Ibne,
                        44 => Vu1BranchOp.Ibltz,
                        45 => Vu1BranchOp.Ibgtz,
                        46 => Vu1BranchOp.Iblez,
                        47 => Vu1BranchOp.Ibgez,
                        _ => Vu1BranchOp.None,
                    };
                }
                else if (k == 0x40)
                {
                    // Category 6: k=64, decode op6 = lower & 0x3F.
                    uint op6 = lower & 0x3F;
                    // op6 below 60 is an integer ALU op; 60 to 63 select the extended table.
                    if (op6 < 60)
                    {
                        // Category 2 integer ALU.
                        // The 5-bit Id field is sign-extended into Imm11 (IADDI immediate).
                        int idRaw = d.Id;
                        // The 5-bit Id is sign-extended, so 0x1F gives -1 and 0x0F gives 15.
                        if ((idRaw & 0x10) != 0)
                        {
                            idRaw |= unchecked((int)0xFFFFFFE0); // sign-extend 5-bit to 32-bit
                        }
                        d.Imm11 = (short)idRaw;
                        d.LowerOp = op6 switch
                        {
                            48 => Vu1LowerOp.Iadd,
                            49 => Vu1LowerOp.Isub,
                            50 => Vu1LowerOp.Iaddi,
                            52 => Vu1LowerOp.Iand,
                            53 => Vu1LowerOp.Ior,
                            _ => Vu1LowerOp.Nop,
                        };
                    }
                    else
                    {
                        // Category 3 lower: bits 6-10 and bits 0-1 form the op index.
                        uint op = (lower >> 4) & 0x7Cu | (lower & 0x3u);
                        // Fsf and Ftf share bits 21-24 with LowerDest and pick single lanes for
                        // the DIV, SQRT, MTIR, R and EFU forms.
                        d.Fsf = (byte)((lower >> 21) & 0x3);
                        d.Ftf = (byte)((lower >> 23) & 0x3);
                        // NeedsWaitQ and NeedsWaitP are recorded on the slot for op indices 56 to
                        // 59 and 112 to 126.
                        if (op >= 56 && op <= 59) d.NeedsWaitQ = true;
                        else if (op >= 112 && op <= 126) d.NeedsWaitP = true;
                        // The index is built like the upper special one: bits 6-10 = 13 with bits
                        // 0-1 = 0 gives 52, which is LQI; values with no case decode as Nop.
                        d.LowerOp = op switch
                        {
                            48 => Vu1LowerOp.Move,
                            49 => Vu1LowerOp.Mr32,
                            52 => Vu1LowerOp.Lqi,
                            53 => Vu1LowerOp.Sqi,
                            54 => Vu1LowerOp.Lqd,
                            55 => Vu1LowerOp.Sqd,
                            56 => Vu1LowerOp.Div,
                            57 => Vu1LowerOp.Sqrt,
                            58 => Vu1LowerOp.Rsqrt,
                            59 => Vu1LowerOp.WaitQ,
                            60 => Vu1LowerOp.Mtir,
                            61 => Vu1LowerOp.Mfir,
                            62 => Vu1LowerOp.Ilwr,
                            63 => Vu1LowerOp.Iswr,
                            64 => Vu1LowerOp.Rnext,
                            65 => Vu1LowerOp.Rget,
                            66 => Vu1LowerOp.Rinit,
                            67 => Vu1LowerOp.Rxor,
                            100 => Vu1LowerOp.Mfp,
                            104 => Vu1LowerOp.Xtop,
                            105 => Vu1LowerOp.Xitop,
                            108 => Vu1LowerOp.Xgkick,
                            112 => Vu1LowerOp.Esadd,
                            113 => Vu1LowerOp.Ersadd,
                            114 => Vu1LowerOp.Eleng,
                            115 => Vu1LowerOp.Erleng,
                            116 => Vu1LowerOp.Eatanxy,
                            117 => Vu1LowerOp.Eatanxz,
                            118 => Vu1LowerOp.Esum,
                            122 => Vu1LowerOp.Ercpr,
                            120 => Vu1LowerOp.Esqrt,
                            121 => Vu1LowerOp.Ersqrt,
                            123 => Vu1LowerOp.WaitP,
                            124 => Vu1LowerOp.Esin,
                            125 => Vu1LowerOp.Eatan,
                            126 => Vu1LowerOp.Eexp,
                            _ => Vu1LowerOp.Nop,
                        };
                    }
                }
                else
                {
                    // Load/store.
                    d.LowerOp = k switch
                    {
                        0 => Vu1LowerOp.Lq,
                        1 => Vu1LowerOp.Sq,
                        4 => Vu1LowerOp.Ilw,
                        5 => Vu1LowerOp.Isw,
                        8 => Vu1LowerOp.Iaddiu,
                        9 => Vu1LowerOp.Isubiu,
                        16 => Vu1LowerOp.Fceq,
                        17 => Vu1LowerOp.Fcset,
                        18 => Vu1LowerOp.Fcand,
                        19 => Vu1LowerOp.Fcor,
                        21 => Vu1LowerOp.Fsset,
                        22 => Vu1LowerOp.Fsand,
                        23 => Vu1LowerOp.Fsor,
                        24 => Vu1LowerOp.Fmeq,
                        26 => Vu1LowerOp.Fmand,
                        27 => Vu1LowerOp.Fmor,
                        28 => Vu1LowerOp.Fcget,
                        _ => Vu1LowerOp.Nop,
                    };
                }
            }

            // Keep the flag-reader count in step with the slot being replaced.
            if (ReadsFlags(_slots[i].LowerOp)) _flagReaders--;
            // The outgoing slot is counted down before the new one is counted up, so _flagReaders
            // matches the flag readers among decoded slots across repeated decodes of the same
            // page.
            if (ReadsFlags(d.LowerOp)) _flagReaders++;
            // The slot is replaced whole; Execute has already cleared the flag memo before any
            // page decode.
            _slots[i] = d;
        }
    }
}
