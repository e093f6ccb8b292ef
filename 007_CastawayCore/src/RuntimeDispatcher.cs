/*
 * Routes guest control transfers to recompiled native functions and to host-side hooks, tracing,
 * syscall and MMIO callbacks. Call and Jump look a target up first in a flat array indexed by
 * aligned address inside the text window, then in a dictionary. Unregistered targets go through
 * CheckEntry, which may run a registered hook; otherwise the first report for each target is
 * logged. Hook registration keeps the Hooks dictionary, the per-slot HookTable flags and the
 * SlowPathActive flag in step, so CheckEntry can skip all hook and trace work with one field test.
 * MMIO accesses of every width are built on the 32-bit and 128-bit callbacks.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Threading;

namespace Castaway.Core;

public static partial class RuntimeDispatcher
{
    /// <summary>
    /// Fast direct-mapped dispatch table.
    /// 
    /// Covers guest addresses 0x100000-0x600000 with one slot per 4-byte instruction address.
    /// 0x500000 / 4 = 1310720 slots.
    /// </summary>
    private const uint TextBase = 0x100000;
    private const uint TextLimit = 0x600000;
    /// <summary>
    /// Each slot holds a function pointer cast to nint, and zero means no function. The index is
    /// (vaddr - TextBase) &gt;&gt; 2, so 0x100010 maps to slot 4.
    /// </summary>
    private static readonly nint[] FastTable = new nint[1310720];
    /// <summary>
    /// One flag byte per FastTable slot. It is set to 1 when Hooks gets an entry at that aligned
    /// in-range address, so HasHook avoids a dictionary lookup there. ClearHooks zeroes it together
    /// with Hooks.
    /// </summary>
    private static readonly byte[] HookTable = new byte[1310720];

    /// <summary>
    /// Per-thread pc whose hook is currently running. CheckEntrySlow skips the hook when the same
    /// pc is entered again from inside it, so a hook that dispatches to its own address reaches the
    /// function instead of recursing.
    /// </summary>
    [ThreadStatic] private static uint _activeHookBypassPc;

    /// <summary>
    /// True when any hook or a trace handler is registered. It is recomputed by RegisterHook,
    /// ClearHooks and SetTraceHandler, and tested first in CheckEntry.
    /// </summary>
    public static bool SlowPathActive;
    public static bool TracingActive;

    /// <summary>
    /// Fallback dictionary for PCs outside the direct-mapped range.
    /// </summary>
    private static readonly Dictionary<uint, nint> FallbackTable = new();

    private static readonly Dictionary<uint, HookDelegate> Hooks = new();

    public static SyscallHandlerDelegate? SyscallHandler;
    public static MmioRead32Delegate? CustomMmioRead32;
    public static MmioWrite32Delegate? CustomMmioWrite32;
    public static MmioRead128Delegate? CustomMmioRead128;
    public static MmioWrite128Delegate? CustomMmioWrite128;
    public static TraceEventDelegate? TraceHandler;

    public static MissingDispatchDelegate? MissingDispatch;
    /// <summary>
    /// Distinct targets already reported, capped at 64 entries. Its lock also guards the report
    /// counter.
    /// </summary>
    private static readonly HashSet<uint> MissingDispatchTargets = new();
    private static int _missingDispatchLogs;

    public static uint CurrentDmaPc;
    public static uint CurrentDmaRa;
    public static uint CurrentDmaAddr;

    public static unsafe byte* Vu0Micro;
    public static unsafe byte* Vu0Data;
    public static unsafe byte* Vu1Micro;
    public static unsafe byte* Vu1Data;

    [ThreadStatic] private static CancellationToken _workerCancellation;

    /// <summary>
    /// Registers a recompiled function for a guest virtual address.
    /// </summary>
    public static unsafe void RegisterFunction(uint vaddr, delegate*<CpuContext*, byte*, void> fnPtr)
    {
        // Only 4-byte-aligned addresses inside the window fit the array; all others go to
        // FallbackTable. Registering the same address again overwrites the earlier pointer.
        if (vaddr is >= TextBase and < TextLimit && (vaddr & 3) == 0)
        {
            FastTable[(vaddr - TextBase) >> 2] = (nint)fnPtr; // >> 2 for 4-byte instruction units
            return;
        }

        FallbackTable[vaddr] = (nint)fnPtr;
    }

    public static void RegisterHook(uint vaddr, HookDelegate hook)
    {
        Hooks[vaddr] = hook;
        if (vaddr is >= TextBase and < TextLimit && (vaddr & 3) == 0)
        {
            HookTable[(vaddr - TextBase) >> 2] = 1;
        }
        SlowPathActive = Hooks.Count > 0 || TraceHandler != null;
    }

    public static void ClearHooks()
    {
        Hooks.Clear();
        Array.Clear(HookTable);
        SlowPathActive = TraceHandler != null;
    }

    public static void SetTraceHandler(TraceEventDelegate? handler)
    {
        TraceHandler = handler;
        TracingActive = handler != null;
        SlowPathActive = Hooks.Count > 0 || TraceHandler != null;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    private static bool HasHook(uint pc)
    {
        // Uses the same range and alignment test as RegisterHook, so flagged addresses are found
        // in HookTable and all other addresses are looked up in Hooks.
        if (pc is >= TextBase and < TextLimit && (pc & 3) == 0)
        {
            return HookTable[(pc - TextBase) >> 2] != 0;
        }
        return Hooks.ContainsKey(pc);
    }

    /// <summary>
    /// Looks up a recompiled function by guest virtual address.
    /// Returns null if not recompiled.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe delegate*<CpuContext*, byte*, void> Lookup(uint vaddr)
    {
        // Direct-mapped fast path: direct array index
        if (vaddr is >= TextBase and < TextLimit && (vaddr & 3) == 0)
        {
            // A zero slot does not end the search: FallbackTable is still checked before null is
            // returned.
            var p = FastTable[(vaddr - TextBase) >> 2];
            if (p != 0) return (delegate*<CpuContext*, byte*, void>)p;
        }

        if (FallbackTable.TryGetValue(vaddr, out var fp))
            return (delegate*<CpuContext*, byte*, void>)fp;

        return null;
    }

    public static void SetWorkerCancellation(CancellationToken token)
    {
        _workerCancellation = token;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe bool CheckEntry(uint pc, CpuContext* ctx, byte* ram)
    {
        // PC is stored before anything else so a trace handler or hook sees the target address in
        // the context.
        ctx->PC = pc;
        // The flag is tested first to keep the throw out of the common path. A thread that never
        // called SetWorkerCancellation holds the default token, which never cancels.
        if (_workerCancellation.IsCancellationRequested)
        {
            _workerCancellation.ThrowIfCancellationRequested();
        }
        // When only tracing is active, the slow path still runs to emit the enter event. Hooks are
        // looked up only when the hook flag for pc is set.
        if (SlowPathActive && (TracingActive || HasHook(pc)))
        {
            return CheckEntrySlow(pc, ctx, ram);
        }
        return false;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static unsafe bool CheckEntrySlow(uint pc, CpuContext* ctx, byte* ram)
    {
        TraceHandler?.Invoke(pc, 0, ctx);

        // Returning true tells the caller the hook replaced the function, so the exit event is
        // emitted here. When no hook runs, false is returned after only the enter event.
        if (_activeHookBypassPc != pc && HasHook(pc) && Hooks.TryGetValue(pc, out var hook))
        {
            // The previous bypass pc is restored in finally, even if the hook throws, so nested
            // hooks on different addresses each guard only their own pc.
            var previous = _activeHookBypassPc;
            _activeHookBypassPc = pc;
            try
            {
                hook(ctx, ram);
            }
            finally
            {
                _activeHookBypassPc = previous;
            }
            TraceHandler?.Invoke(pc, 1, ctx);
            return true;
        }
        return false;
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void OnReturn(CpuContext* ctx, uint returnTarget)
    {
        // Emits the exit event for the function identified by ctx->PC before PC is moved to the
        // return target.
        if (TracingActive)
        {
            TraceHandler?.Invoke(ctx->PC, 1, ctx);
        }
        ctx->PC = returnTarget;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static unsafe void ReportMissingDispatch(uint pc, CpuContext* ctx, byte* ram, bool jump)
    {
        // The early return inside the lock also skips the MissingDispatch callback, so it fires at
        // most once per target and for at most 64 targets in total.
        lock (MissingDispatchTargets)
        {
            if (MissingDispatchTargets.Count >= 64 || !MissingDispatchTargets.Add(pc))
            {
                return;
            }

            _missingDispatchLogs++;
            Console.WriteLine(
                $"[DISPATCHER MISSING {(jump ? "JUMP" : "CALL")} #{_missingDispatchLogs}] " +
                $"targetPc=0x{pc:X8} " +
                $"RA=0x{(ctx != null ? ctx->GetU32(31) : 0u):X8} " +
                $"a0=0x{(ctx != null ? ctx->GetU32(4) : 0u):X8}");
        }

        // A hooked target reaches this point only when dispatched from inside its own hook. Such
        // targets are logged but not passed to MissingDispatch.
        if (MissingDispatch != null && !HasHook(pc))
        {
            MissingDispatch(pc, ctx, ram);
        }
    }

    /// <summary>
    /// Runs the function registered for pc. An unregistered pc still runs its hook through
    /// CheckEntry; with neither, the target is reported as missing.
    /// </summary>
    public static unsafe void Call(uint pc, CpuContext* ctx, byte* ram) => Dispatch(pc, ctx, ram, jump: false);

    public static unsafe void Jump(uint pc, CpuContext* ctx, byte* ram) => Dispatch(pc, ctx, ram, jump: true);

    /// <summary>
    /// A registered function is called directly without CheckEntry, so hook and trace handling here
    /// apply only to unregistered targets. The jump flag only changes the log label.
    /// </summary>
    private static unsafe void Dispatch(uint pc, CpuContext* ctx, byte* ram, bool jump)
    {
        var fn = Lookup(pc);
        if (fn != null)
        {
            fn(ctx, ram);
            return;
        }
        if (CheckEntry(pc, ctx, ram)) return;
        ReportMissingDispatch(pc, ctx, ram, jump);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void CallIndirect(uint targetPc, CpuContext* ctx, byte* ram)
    {
        Call(targetPc, ctx, ram);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void JumpIndirect(uint targetPc, CpuContext* ctx, byte* ram)
    {
        Jump(targetPc, ctx, ram);
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Syscall(CpuContext* ctx, byte* ram, uint code)
    {
        // Event type 2 is traced before the handler runs. Without a SyscallHandler, the call has
        // no further effect.
        TraceHandler?.Invoke(ctx->PC, 2, ctx);
        SyscallHandler?.Invoke(ctx, ram, code);
    }

    public static unsafe void Break(CpuContext* ctx, byte* ram, uint code)
    {
    }

    public static unsafe void Trap(CpuContext* ctx, byte* ram)
    {
    }

    [MethodImpl(MethodImplOptions.AggressiveInlining)]
    public static unsafe void Eret(CpuContext* ctx)
    {
        // If bit 2 of Cop0[12] is set, execution resumes at Cop0[30] and that bit is cleared.
        // Otherwise it resumes at Cop0[14] and bit 1 is cleared. In both cases LLBit is reset.
        if ((ctx->Cop0[12] & (1u << 2)) != 0)
        {
            ctx->PC = ctx->Cop0[30];
            ctx->Cop0[12] &= ~((1u << 2));
        }
        else
        {
            ctx->PC = ctx->Cop0[14];
            ctx->Cop0[12] &= ~((1u << 1));
        }
        ctx->LLBit = 0;
    }

    public static unsafe void Vcallms(CpuContext* ctx, byte* ram, uint byteAddr)
    {
        ctx->Vu0Tpc = byteAddr;
    }

    public static unsafe void Vcallmsr(CpuContext* ctx, byte* ram, int viReg)
    {
        // Register 0 reads as zero. The low 9 bits are scaled by 8, so VI = 0x205 gives 0x005 << 3
        // = 0x28.
        var vi = viReg != 0 ? ctx->VI[viReg] : (ushort)0;
        var addr = (uint)((vi & 0x1FF) << 3);
        ctx->Vu0Tpc = addr;
    }

    // -------------------------------------------------------------
    // MMIO Helpers
    // -------------------------------------------------------------
    public static unsafe byte MmioRead8(CpuContext* ctx, byte* ram, uint vaddr)
        => (byte)(MmioRead32(ctx, ram, vaddr & ~3u) >> ((int)(vaddr & 3) * 8));

    /// <summary>
    /// Reads the containing aligned word, and only bit 1 of the address picks the halfword. An
    /// address ending in 0xE reads the word at the address ending in 0xC and shifts it right by 16.
    /// </summary>
    public static unsafe ushort MmioRead16(CpuContext* ctx, byte* ram, uint vaddr)
        => (ushort)(MmioRead32(ctx, ram, vaddr & ~3u) >> ((int)(vaddr & 2) * 8));

    /// <summary>
    /// Returns 0 when no read callback is set, and every narrower and wider read inherits that.
    /// </summary>
    public static unsafe uint MmioRead32(CpuContext* ctx, byte* ram, uint vaddr)
        => CustomMmioRead32?.Invoke(ctx, ram, vaddr) ?? 0u;

    public static unsafe ulong MmioRead64(CpuContext* ctx, byte* ram, uint vaddr)
    {
        // The lower address supplies the low 32 bits of the result.
        var lo = MmioRead32(ctx, ram, vaddr);
        var hi = MmioRead32(ctx, ram, vaddr + 4);
        return ((ulong)hi << 32) | lo;
    }

    public static unsafe System.Runtime.Intrinsics.Vector128<uint> MmioRead128(CpuContext* ctx, byte* ram, uint vaddr)
    {
        if (CustomMmioRead128 != null)
            return CustomMmioRead128(ctx, ram, vaddr);

        // The fallback issues four 32-bit reads in increasing address order, lane 0 first.
        return System.Runtime.Intrinsics.Vector128.Create(
            MmioRead32(ctx, ram, vaddr),
            MmioRead32(ctx, ram, vaddr + 4),
            MmioRead32(ctx, ram, vaddr + 8),
            MmioRead32(ctx, ram, vaddr + 12)
        );
    }

    public static unsafe void MmioWrite8(CpuContext* ctx, byte* ram, uint vaddr, byte value)
        => MmioWrite32(ctx, ram, vaddr, value);

    public static unsafe void MmioWrite16(CpuContext* ctx, byte* ram, uint vaddr, ushort value)
        => MmioWrite32(ctx, ram, vaddr, value);

    public static unsafe void MmioWrite32(CpuContext* ctx, byte* ram, uint vaddr, uint value)
        => CustomMmioWrite32?.Invoke(ctx, ram, vaddr, value);

    public static unsafe void MmioWrite64(CpuContext* ctx, byte* ram, uint vaddr, ulong value)
    {
        // The low word goes to vaddr and the high word to vaddr + 4, in that order.
        MmioWrite32(ctx, ram, vaddr, (uint)value);
        MmioWrite32(ctx, ram, vaddr + 4, (uint)(value >> 32));
    }

    public static unsafe void MmioWrite128(CpuContext* ctx, byte* ram, uint vaddr, System.Runtime.Intrinsics.Vector128<uint> value)
    {
        if (CustomMmioWrite128 != null)
        {
            CustomMmioWrite128(ctx, ram, vaddr, value);
            return;
        }

        // Lanes are written in order 0 to 3 at increasing addresses, mirroring the read fallback.
        MmioWrite32(ctx, ram, vaddr, value.GetElement(0));
        MmioWrite32(ctx, ram, vaddr + 4, value.GetElement(1));
        MmioWrite32(ctx, ram, vaddr + 8, value.GetElement(2));
        MmioWrite32(ctx, ram, vaddr + 12, value.GetElement(3));
    }
}
