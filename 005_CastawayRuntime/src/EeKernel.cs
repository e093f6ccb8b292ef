/*
 * Emulates a guest kernel's syscall layer. DispatchSyscall takes a syscall number, from its
 * argument or from $v1, and folds negative numbers to their absolute value. It reads arguments
 * from registers r4 upward and writes the result into r2 ($v0), routing to the thread, semaphore,
 * event-flag, alarm, heap, interrupt-handler and SIF code. Thread, semaphore and event-flag
 * records live in dictionaries guarded by _syncLock, and each started guest thread runs on its own
 * background host thread through RuntimeDispatcher. Blocking calls wait in short timed slices so
 * RequestWorkerShutdown can wake them and unwind workers with OperationCanceledException.
 * TriggerVBlank and StepFrameTimers raise IntC status bits and run guest handlers through
 * InvokeGuestCallback, with _inTriggerVBlank blocking nested dispatch.
 */
using System;
using System.Buffers.Binary;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Threading;
using Castaway.Core;

namespace Castaway.Runtime;

public sealed partial class EeKernel
{
    public const int MaxThreads = 256;
    public const int MaxSemaphores = 512;
    public const int MaxEventFlags = 256;

    /// <summary>
    /// Return address installed before calling into guest callbacks. A guest
    /// function that returns lands on this PC, which marks the end of the call.
    /// </summary>
    public const uint ThreadExitSentinelPc = 0x001000C8u;

    /// <summary>
    /// Each host thread keeps its own guest thread id. A thread that never assigned it reads 0
    /// here, which CurrentThreadId reports as main thread 1.
    /// </summary>
    [ThreadStatic]
    private static int s_currentThreadId;

    /// <summary>
    /// Sticky shutdown flag. It is read outside the lock by the SleepThread and WaitSema polling
    /// loops, so volatile makes those loops see the store without taking _syncLock.
    /// </summary>
    private volatile bool _isShuttingDown;

    /// <summary>
    /// Guest thread records keyed by thread id. Id 1 is seeded by the constructor, and
    /// _nextThreadId starts at 2, so threads from CreateThread never reuse the main thread's id.
    /// </summary>
    private readonly Dictionary<int, EeThreadState> _threads = new();
    private readonly Dictionary<int, EeSemaState> _semas = new();
    private readonly Dictionary<int, EeEventFlagState> _eventFlags = new();
    /// <summary>
    /// List order is dispatch order. AddIntcHandler puts an entry at the front when its next
    /// argument is 0 and at the back otherwise, and TriggerVBlank and StepFrameTimers walk the list
    /// front to back.
    /// </summary>
    private readonly List<EeIntcHandlerEntry> _intcHandlers = new();
    private readonly List<EeDmacHandlerEntry> _dmacHandlers = new();
    /// <summary>
    /// Alarm records from the set-alarm syscalls. Ids come from _nextAlarmId, and the release-alarm
    /// syscalls remove entries by id.
    /// </summary>
    private readonly List<EeAlarmEntry> _alarms = new();
    // Handlers registered through SetSyscall. They are recorded only; unknown
    // syscall ids are never dispatched through this table.
    private readonly Dictionary<int, uint> _customSyscallTable = new();
    /// <summary>
    /// Guards the thread, semaphore and event-flag dictionaries, the handler lists during add and
    /// remove, and _hostWorkers.
    /// </summary>
    private readonly object _syncLock = new();
    /// <summary>
    /// Kept apart from _syncLock so guest heap work can be serialized without holding kernel object
    /// state, and kernel calls do not wait on heap users.
    /// </summary>
    private readonly object _allocatorLock = new();
    /// <summary>
    /// Its token is handed to every worker through RuntimeDispatcher.SetWorkerCancellation and is
    /// cancelled by RequestWorkerShutdown.
    /// </summary>
    private readonly CancellationTokenSource _workerShutdown = new();
    /// <summary>
    /// Host threads created by StartThread. Each worker removes itself in its finally block, and
    /// ShutdownThreads joins a snapshot of this set.
    /// </summary>
    private readonly HashSet<Thread> _hostWorkers = new();
    private int _nextThreadId = 2;
    private int _nextSemaId = 1;
    private int _nextEventFlagId = 1;
    /// <summary>
    /// One counter for both IntC and DMAC handlers, so a handler id is unique across the two lists.
    /// </summary>
    private int _nextHandlerId = 1;
    private int _nextAlarmId = 1;

    /// <summary>
    /// Default heap bounds until InitializeHeap runs. The end value equals the main thread's
    /// StackBase from the constructor, so the default heap stops where that stack begins.
    /// </summary>
    private uint _heapBase = 0x5B96D8;
    private uint _heapEnd = 0x1FF8000;

    /// <summary>
    /// Backing value for GsGetIMR and GsPutIMR. TriggerVBlank writes ~_gsImr &amp; 0xFF00 to the
    /// second VSync pointer; with this start value that is ~0xFF00 &amp; 0xFF00 = 0.
    /// </summary>
    private ulong _gsImr = 0xFF00;

    public object EaSemaLock { get; } = new object();

    /// <summary>
    /// Guest allocator lock. Callers hold this while mutating shared EE heap state.
    /// </summary>
    public void EnterAllocatorSection()
    {
        // Monitor is reentrant, so one host thread may enter repeatedly. Each Enter needs its own
        // Exit, or ReleaseAllocatorIfHeld, before another thread can get in.
        Monitor.Enter(_allocatorLock);
    }

    public void ExitAllocatorSection()
    {
        // The IsEntered check turns a call from a thread that does not hold the lock into a no-op
        // instead of a SynchronizationLockException.
        if (Monitor.IsEntered(_allocatorLock))
            Monitor.Exit(_allocatorLock);
    }

    public void ReleaseAllocatorIfHeld()
    {
        // Drops every recursive hold the calling thread has. After two EnterAllocatorSection
        // calls, this loop exits twice and then stops.
        while (Monitor.IsEntered(_allocatorLock))
            Monitor.Exit(_allocatorLock);
    }

    /// <summary>
    /// IntC cause n is enabled when bit n is set. TriggerVBlank and StepFrameTimers test this mask
    /// before running handlers, and syscalls 20/26 and 21/27 set and clear bits in it.
    /// </summary>
    public uint IntcStat { get; set; }
    public uint IntcMask { get; set; }
    /// <summary>
    /// The low 16 bits are per-channel DMAC status bits, and bit 16+channel is that channel's
    /// enable bit, as used by syscalls 22/23 and FireDmacInterrupt.
    /// </summary>
    public uint DmacStat { get; set; }

    public int CurrentThreadId
    {
        // Falls back to 1 when the thread-static value is 0, so code on any host thread that never
        // started a guest thread runs as the main thread.
        get => s_currentThreadId == 0 ? 1 : s_currentThreadId;
        set => s_currentThreadId = value;
    }

    public uint HeapBase => _heapBase;
    public uint HeapEnd => _heapEnd;

    /// <summary>
    /// These views expose the live collections, not snapshots, so later kernel calls change what a
    /// holder sees.
    /// </summary>
    public IReadOnlyDictionary<int, EeThreadState> Threads => _threads;
    public IReadOnlyDictionary<int, EeSemaState> Semaphores => _semas;
    public IReadOnlyList<EeIntcHandlerEntry> IntcHandlers => _intcHandlers;
    public IReadOnlyList<EeDmacHandlerEntry> DmacHandlers => _dmacHandlers;

    /// <summary>
    /// Seeds the main thread as running with fixed entry, stack and $gp values. InitMainThread
    /// later replaces its $gp, stack base and stack size.
    /// </summary>
    public EeKernel()
    {
        // Thread 1 is the main guest thread.
        _threads[1] = new EeThreadState
        {
            Id = 1,
            Status = Ps2ThreadStatus.Run,
            EntryPc = 0x00100008u,
            StackBase = 0x01FF8000u,
            StackSize = 0x00002000,
            GpReg = 0x00512670u,
            InitPriority = 0,
            CurrentPriority = 0
        };
    }

    /// <summary>
    /// Seeds two BIOS RAM words with fixed pointers that the boot path reads back.
    /// </summary>
    public static unsafe void SeedBiosMemory(byte* ram)
    {
        // Both pointers are written little-endian at 0x1000 plus 0x20C and plus 0x168. Syscall 131
        // returns these two addresses, 0x120C and 0x1168.
        BinaryPrimitives.WriteUInt32LittleEndian(new Span<byte>(ram + 0x1000 + 0x20c, 4), 0x004895F8u);
        BinaryPrimitives.WriteUInt32LittleEndian(new Span<byte>(ram + 0x1000 + 0x168, 4), 0x004895C0u);
    }

    /// <summary>
    /// Arguments come from r4, r5, r6, r7 and r8, and results go to r2 as 32-bit signed, 32-bit
    /// unsigned or, for the IMR calls, 64-bit values. Ids with no case fall to the default branch,
    /// which returns 0.
    /// </summary>
    public unsafe void DispatchSyscall(CpuContext* ctx, byte* ram, uint syscallId)
    {
        // Call sites pass the syscall id either directly or in $v1 (r3).
        if (syscallId == 0)
            syscallId = ctx->GetU32(3);
        // Folds a negative number onto its positive case. For example, 0xFFFFFFE0 is -32 as an
        // int, so abs becomes 32 and the call goes to CreateThread. int.MinValue stays negative
        // under unchecked negation, becomes 0x80000000 and takes the default branch.
        int kind = unchecked((int)syscallId);
        uint abs = kind < 0 ? (uint)(-kind) : syscallId;
        switch (abs)
        {
            case 0:
            case 1:
                ctx->SetS32(2, 0);
                break;

            case 2:
                ctx->SetS32(2, 0);
                break;

            case 4:
                // Does the same as ExitThread (35): the current thread goes dormant and is not
                // deleted.
                ExitCurrentThread(ctx, delete: false);
                break;

            case 16:
                // Cause comes from $a0, handler PC from $a1, placement flag from $a2, handler
                // argument from $a3, and the handler's $gp is the caller's current $gp.
                ctx->SetS32(2, AddIntcHandler((int)ctx->GetU32(4), ctx->GetU32(5), (int)ctx->GetU32(6), ctx->GetU32(7), ctx->GetU32(28)));
                break;
            case 17:
                ctx->SetS32(2, RemoveIntcHandler((int)ctx->GetU32(4), (int)ctx->GetU32(5)));
                break;
            case 18:
                ctx->SetS32(2, AddDmacHandler((int)ctx->GetU32(4), ctx->GetU32(5), (int)ctx->GetU32(6), ctx->GetU32(7), ctx->GetU32(28)));
                break;
            case 19:
                ctx->SetS32(2, RemoveDmacHandler((int)ctx->GetU32(4), (int)ctx->GetU32(5)));
                break;
            case 20:
            case 26:
            {
                // The cause number is masked to 0..31, so cause 2 gives mask 0x4. The result
                // reports whether the bit was already set, 1 or 0, before this call set it.
                var mask = 1u << ((int)ctx->GetU32(4) & 0x1F);
                var wasMasked = (IntcMask & mask) != 0;
                IntcMask |= mask;
                ctx->SetS32(2, wasMasked ? 1 : 0);
                break;
            }
            case 21:
            case 27:
            {
                // Mirrors the enable case with the same cause mask, but clears the bit. It still
                // returns the bit's earlier state.
                var mask = 1u << ((int)ctx->GetU32(4) & 0x1F);
                var wasMasked = (IntcMask & mask) != 0;
                IntcMask &= ~mask;
                ctx->SetS32(2, wasMasked ? 1 : 0);
                break;
            }
            case 22:
            case 28:
            {
                // The channel is masked to 0..15 and shifted into the enable half, so channel 5
                // gives 1 << 21 = 0x200000. The status bits in the low half stay untouched.
                var mask = 1u << (((int)ctx->GetU32(4) & 0x0F) + 16);
                var wasMasked = (DmacStat & mask) != 0;
                DmacStat |= mask;
                ctx->SetS32(2, wasMasked ? 1 : 0);
                break;
            }
            case 23:
            case 29:
            {
                var mask = 1u << (((int)ctx->GetU32(4) & 0x0F) + 16);
                var wasMasked = (DmacStat & mask) != 0;
                DmacStat &= ~mask;
                ctx->SetS32(2, wasMasked ? 1 : 0);
                break;
            }

            case 24:
            case 30:
            case 252:
            case 254:
            {
                // The tick count is cut to 16 bits, so 0x12345 is stored as 0x2345. The caller's
                // $gp is kept with the entry, and the new alarm id is the result.
                var ticks = (ushort)ctx->GetU32(4);
                var pc = ctx->GetU32(5);
                var arg = ctx->GetU32(6);
                var id = _nextAlarmId++;
                _alarms.Add(new EeAlarmEntry
                {
                    Id = id,
                    Ticks = ticks,
                    HandlerPc = pc,
                    CommonArg = arg,
                    Gp = ctx->GetU32(28)
                });
                ctx->SetS32(2, id);
                break;
            }
            case 25:
            case 31:
            case 253:
            case 255:
            {
                var id = (int)ctx->GetU32(4);
                // Removes every entry with that id. It returns 0 when at least one entry went and
                // -1 when none matched.
                var removed = _alarms.RemoveAll(a => a.Id == id);
                ctx->SetS32(2, removed > 0 ? 0 : -1);
                break;
            }

            case 32:
                ctx->SetS32(2, CreateThread(ctx, ram, ctx->GetU32(4)));
                break;
            case 33:
                ctx->SetS32(2, DeleteThread((int)ctx->GetU32(4)));
                break;
            case 34:
                // The new thread's argument comes from $a1, and the result is the thread id or -1.
                ctx->SetS32(2, StartThread(ctx, ram, (int)ctx->GetU32(4), ctx->GetU32(5)));
                break;
            case 35: // ExitThread
            case 36: // ExitDeleteThread
                ExitCurrentThread(ctx, delete: abs == 36);
                break;
            case 37: // TerminateThread
            case 38: // iTerminateThread
                ctx->SetS32(2, TerminateThread((int)ctx->GetU32(4)));
                break;
            case 41:
            case 42:
                ctx->SetS32(2, ChangeThreadPriority((int)ctx->GetU32(4), (int)ctx->GetU32(5)));
                break;
            case 43:
            case 44:
                // Only 43 yields the host thread, and only outside VBlank dispatch, so a guest
                // handler running under TriggerVBlank does not give up its host thread. Both ids
                // return $a0 unchanged.
                if (abs == 43 && !_inTriggerVBlank)
                    Thread.Yield();
                ctx->SetS32(2, (int)ctx->GetU32(4));
                break;
            case 45:
            case 46:
                ctx->SetS32(2, ReleaseWaitThread((int)ctx->GetU32(4)));
                break;
            case 47: // GetThreadId
                // Runs only for the main thread, outside VBlank dispatch, with RAM available and
                // at least one IntC handler registered. The _inTriggerVBlank test stops a handler
                // that calls this syscall from nesting another burst.
                if (CurrentThreadId == 1 && !_inTriggerVBlank && ram != null && _intcHandlers.Count > 0)
                {
                    // Run a small bounded burst of VBlank callbacks while the
                    // guest flags in RAM ask for them.
                    for (var i = 0; i < 4; i++)
                    {
                        // The loop makes at most four passes. It stops at once when the word at
                        // 0x596E00 is zero or the signed word at 0x596DFC is below 2, both re-read
                        // before each pass.
                        var bit = BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + 0x00596E00, 4));
                        var intcStat = BinaryPrimitives.ReadInt32LittleEndian(new ReadOnlySpan<byte>(ram + 0x00596DFC, 4));
                        if (bit == 0 || intcStat < 2)
                            break;
                        TriggerVBlank(ctx, ram);
                    }
                }
                ctx->SetS32(2, CurrentThreadId);
                break;
            case 48:
            case 49:
                ctx->SetS32(2, ReferThreadStatus(ram, (int)ctx->GetU32(4), ctx->GetU32(5)));
                break;
            case 50:
                ctx->SetS32(2, SleepThread(ctx));
                break;
            case 51:
            case 52:
                ctx->SetS32(2, WakeupThread((int)ctx->GetU32(4)));
                break;
            case 53:
            case 54:
                ctx->SetS32(2, CancelWakeupThread((int)ctx->GetU32(4)));
                break;
            case 55:
            case 56:
                ctx->SetS32(2, SuspendThread((int)ctx->GetU32(4)));
                break;
            case 57:
            case 58:
                ctx->SetS32(2, ResumeThread((int)ctx->GetU32(4)));
                break;
            case 60:
                // The new stack pointer computed by InitMainThread becomes the result. The five
                // arguments come from $a0 through r8.
                ctx->SetU32(2, InitMainThread(ctx, ram, ctx->GetU32(4), ctx->GetU32(5), (int)ctx->GetU32(6), ctx->GetU32(7), ctx->GetU32(8)));
                break;

            case 61:
                ctx->SetU32(2, InitializeHeap(ctx->GetU32(4), (int)ctx->GetU32(5)));
                break;
            case 62:
                // Reports the current heap end without changing it.
                ctx->SetU32(2, _heapEnd);
                break;

            case 64:
                ctx->SetS32(2, CreateSema(ram, ctx->GetU32(4)));
                break;
            case 65:
                ctx->SetS32(2, DeleteSema((int)ctx->GetU32(4)));
                break;
            case 66:
            case 67:
                ctx->SetS32(2, SignalSema((int)ctx->GetU32(4)));
                break;
            case 68:
                ctx->SetS32(2, WaitSema(ctx, ram, (int)ctx->GetU32(4)));
                break;
            case 69:
            case 70:
                ctx->SetS32(2, PollSema((int)ctx->GetU32(4)));
                break;
            case 71:
            case 72:
                ctx->SetS32(2, ReferSemaStatus(ram, (int)ctx->GetU32(4), ctx->GetU32(5)));
                break;

            case 74: // SetOsdConfigParam
            {
                // The address is masked into RAM, and the word is read only when all four bytes
                // fit. The call returns 0 whether or not the read happened.
                var dst = ctx->GetU32(4) & CpuContext.RamMask;
                if (dst + 4 <= CpuContext.RamSize)
                    _osdConfigParam = BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + dst, 4));
                ctx->SetS32(2, 0);
                break;
            }

            case 75:
            {
                // Writes back the word last stored by syscall 74, or 0 if that call never ran,
                // under the same RAM bounds check.
                var dst = ctx->GetU32(4) & CpuContext.RamMask;
                if (dst + 4 <= CpuContext.RamSize)
                    BinaryPrimitives.WriteUInt32LittleEndian(new Span<byte>(ram + dst, 4), _osdConfigParam);
                ctx->SetS32(2, 0);
                break;
            }

            case 80:
                ctx->SetS32(2, CreateEventFlag(ram, ctx->GetU32(4)));
                break;
            case 81:
                lock (_syncLock)
                    ctx->SetS32(2, _eventFlags.Remove((int)ctx->GetU32(4)) ? 0 : -1);
                break;
            case 82:
            case 83:
            {
                lock (_syncLock)
                if (_eventFlags.TryGetValue((int)ctx->GetU32(4), out var ef))
                {
                    // ORs the $a1 pattern into the flag. For example, bits 0b0001 with pattern
                    // 0b0100 give 0b0101.
                    ef.Bits |= ctx->GetU32(5);
                    ctx->SetS32(2, 0);
                }
                else
                {
                    ctx->SetS32(2, -1);
                }

                break;
            }
            case 84:
            case 85:
            {
                lock (_syncLock)
                if (_eventFlags.TryGetValue((int)ctx->GetU32(4), out var ef))
                {
                    // ANDs the flag with $a1, so bits missing from the pattern are cleared. For
                    // example, 0b1011 & 0b0011 gives 0b0011.
                    ef.Bits &= ctx->GetU32(5);
                    ctx->SetS32(2, 0);
                }
                else
                {
                    ctx->SetS32(2, -1);
                }

                break;
            }
            case 86:
            case 87:
            case 88:
                // Only 86 runs in wait mode. 87 and 88 poll and return -1 on a mismatch.
                ctx->SetS32(2, WaitOrPollEventFlag(ram, (int)ctx->GetU32(4), ctx->GetU32(5), (int)ctx->GetU32(6), ctx->GetU32(7), pollOnly: abs != 86));
                break;
            case 89:
                ctx->SetS32(2, 0);
                break;
            case 90:
            case 91:
                ctx->SetU32(2, 0x00001000);
                break;
            case 92:
            case 93:
            {
                var id = (int)ctx->GetU32(4);
                var entry = _intcHandlers.FirstOrDefault(x => x.Id == id);
                if (entry != null)
                    entry.Enabled = abs == 92;

                ctx->SetS32(2, 1);
                break;
            }
            case 94:
            case 95:
            {
                var id = (int)ctx->GetU32(4);
                var entry = _dmacHandlers.FirstOrDefault(x => x.Id == id);
                if (entry != null)
                    entry.Enabled = abs == 94;

                ctx->SetS32(2, 1);
                break;
            }

            case 100:
            case 104:
                ctx->SetS32(2, 0);
                break;

            case 110:
            case 111:
            {
                var dst = ctx->GetU32(4) & CpuContext.RamMask;
                var size = (int)ctx->GetU32(5);
                // Only 111 clears memory, and only when the address is non-zero, the size is
                // positive and the whole range fits in RAM. 110 and a rejected 111 still return 0.
                if (abs == 111 && dst != 0 && size > 0 && dst + (uint)size <= CpuContext.RamSize)
                    new Span<byte>(ram + dst, size).Clear();
                ctx->SetS32(2, 0);
                break;
            }

            case 112: // GsGetIMR
                ctx->SetU64(2, _gsImr);
                break;
            case 113: // GsPutIMR
            {
                var prev = _gsImr;
                // Stores the full 64-bit value from $a0 and returns the previous value, so a
                // caller can restore it later.
                _gsImr = ctx->GetU64(4);
                ctx->SetU64(2, prev);
                break;
            }
            // SetVSyncFlag: stores two guest pointers and writes their initial
            // values; TriggerVBlank refreshes them on every VBlank.
            case 115:
                _vsyncFlagPtr1 = ctx->GetU32(4);
                _vsyncFlagPtr2 = ctx->GetU32(5);
                if (_vsyncFlagPtr1 != 0)
                    BinaryPrimitives.WriteUInt32LittleEndian(new Span<byte>(ram + (_vsyncFlagPtr1 & CpuContext.RamMask), 4), 1u);
                if (_vsyncFlagPtr2 != 0)
                    BinaryPrimitives.WriteUInt64LittleEndian(new Span<byte>(ram + (_vsyncFlagPtr2 & CpuContext.RamMask), 8), 0xFF00ul);
                ctx->SetS32(2, 0);
                break;
            case 116: // SetSyscall(id, func)
                {
                    int sid = (int)ctx->GetU32(4);
                    uint fn = ctx->GetU32(5);
                    // A function address at or above 0x80000000 is ignored. The call returns 0
                    // either way.
                    if (fn < 0x80000000u) // valid PC
                        _customSyscallTable[sid] = fn;
                    ctx->SetS32(2, 0);
                    break;
                }
            case 118:
                ctx->SetS32(2, -1);
                break;
            case 119:
                // Forwarded to the SIF subsystem; 1 when nothing is wired.
                {
                    var sddAddr = ctx->GetU32(4);
                    var count = ctx->GetU32(5);
                    int rc = OnSifSetDma != null ? OnSifSetDma(ctx, ram, sddAddr, count) : 1;
                    ctx->SetS32(2, rc);
                    break;
                }
            case 120:
                ctx->SetS32(2, 0);
                break;
            case 121:
                OnSifSetReg?.Invoke(ctx->GetU32(4), ctx->GetU32(5));
                ctx->SetS32(2, 0);
                break;
            case 122:
                // Reads a SIF register through the host callback. With no callback set, it returns
                // the fixed value shown.
                ctx->SetU32(2, OnSifGetReg != null ? OnSifGetReg(ctx->GetU32(4)) : 0x00070000u);
                break;
            case 124:
                ctx->SetS32(2, -1);
                break;
            case 126:
                ctx->SetS32(2, 0);
                break;
            case 127:
                ctx->SetU32(2, CpuContext.RamSize);
                break;
            case 128:
                ctx->SetU32(2, 0);
                break;
            case 130:
                ctx->SetU32(2, 0);
                break;
            case 131:
                // Seeds BIOS RAM and returns the address of the seeded word
                // that matches the requested pointer.
                {
                    SeedBiosMemory(ram);
                    var nameAddr = ctx->GetU32(6);
                    // The third argument picks which of the two seeded words' addresses comes
                    // back: 0x004895F8 maps to 0x1000+0x20C and 0x004895C0 to 0x1000+0x168. Any
                    // other value gets 0x1000.
                    if (nameAddr == 0x004895F8u)
                        ctx->SetU32(2, 0x0000120Cu);
                    else if (nameAddr == 0x004895C0u)
                        ctx->SetU32(2, 0x00001168u);
                    else
                        ctx->SetU32(2, 0x00001000u);
                    break;
                }

            default:
                ctx->SetS32(2, 0);
                break;
        }
    }

    /// <summary>
    /// Sets up the main thread's registers and argument block and returns the new $sp. Stack
    /// 0xFFFFFFFF means "use the top of RAM". A negative size means the stack argument is already
    /// the top.
    /// </summary>
    public unsafe uint InitMainThread(CpuContext* ctx, byte* ram, uint gp, uint stack, int stackSize, uint argsAddr, uint rootAddr)
    {
        uint stackTop;
        if (stack == 0xFFFFFFFFu)
            stackTop = CpuContext.RamSize; // Top of EE RAM.
        else if (stackSize < 0)
            stackTop = stack; // Top of stack
        else
            stackTop = stack + (uint)stackSize;
        // Leaves 0x100 bytes below the top and aligns down to 16 bytes. For example, stack
        // 0x01FF0000 with size 0x8000 gives top 0x01FF8000 and $sp 0x01FF7F00.
        var newSp = (stackTop - 0x100) & ~0xFu;

        if (_threads.TryGetValue(1, out var main))
        {
            main.GpReg = gp;
            // For a top-of-RAM stack, the base is at least 0x2000 below the top. A negative size
            // makes Math.Max pick 0x2000, so the base is RamSize - 0x2000.
            main.StackBase = stack == 0xFFFFFFFFu ? (uint)(stackTop - Math.Max(0x2000, stackSize)) : stack;
            main.StackSize = stackSize;
            main.Status = Ps2ThreadStatus.Run;
        }

        // Argument block: argc, argv[0] pointer, then the boot path at offset 16.
        if (argsAddr != 0)
        {
            // The 64-byte block is cleared first, so argv entries after argv[0] read as zero.
            // argv[0] holds the unmasked guest address argsAddr + 0x10, where the fixed boot path
            // string is copied. The string fits in the 48 bytes after offset 16.
            var block = argsAddr & CpuContext.RamMask;
            if (block + 64 <= CpuContext.RamSize)
            {
                var span = new Span<byte>(ram + block, 64);
                span.Clear();
                var argv0 = argsAddr + 0x10u;
                BinaryPrimitives.WriteInt32LittleEndian(span.Slice(0, 4), 1);
                BinaryPrimitives.WriteUInt32LittleEndian(span.Slice(4, 4), argv0);
                var path = "cdrom0:\\SLUS_216.64;1\0"u8;
                path.CopyTo(span[16..]);
            }
        }

        return newSp;
    }

    /// <summary>
    /// Records the heap range and returns its end address, which syscall 61 hands back to the
    /// guest.
    /// </summary>
    public uint InitializeHeap(uint heapBase, int heapSize)
    {
        _heapBase = heapBase;
        // A size of -1 means "up to the main stack". For example, heap base 0x600000 with main
        // StackBase 0x01FF6000 gives end 0x01FF6000. A stack base at or below the heap base falls
        // back to 0x01FF8000.
        if (heapSize == -1 || heapSize == unchecked((int)0xFFFFFFFF))
        {
            _heapEnd = _threads.TryGetValue(1, out var main) && main.StackBase > heapBase
                ? main.StackBase
                : 0x01FF8000u;
            return _heapEnd;
        }

        // An explicit size is added as unsigned, so the end is simply base plus size.
        _heapEnd = heapBase + (uint)heapSize;
        return _heapEnd;
    }

    /// <summary>
    /// Registers a dormant thread from a 48-byte guest parameter block and returns its id, or -1
    /// when the block would run past RAM. Nothing runs until StartThread.
    /// </summary>
    public unsafe int CreateThread(CpuContext* ctx, byte* ram, uint paramAddr)
    {
        uint addr = paramAddr & CpuContext.RamMask;
        if (addr + 48 > CpuContext.RamSize) return -1;
        var span = new ReadOnlySpan<byte>(ram + addr, 48);
        // The fields are read at offsets 4 (entry), 8 (stack base), 12 (stack size), 16 ($gp), 20
        // (priority), 28 (attribute) and 32 (option). Offsets 0 and 24 are not read.
        var entryPc = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(4, 4));
        var stackBase = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(8, 4));
        var stackSize = BinaryPrimitives.ReadInt32LittleEndian(span.Slice(12, 4));
        var gpReg = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(16, 4));
        var initPrio = BinaryPrimitives.ReadInt32LittleEndian(span.Slice(20, 4));
        var attr = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(28, 4));
        var option = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(32, 4));
        int tid;
        EeThreadState thread;
        lock (_syncLock)
        {
            tid = _nextThreadId++;
            thread = new EeThreadState
            {
                Id = tid,
                Status = Ps2ThreadStatus.Dormant,
                EntryPc = entryPc,
                StackBase = stackBase,
                StackSize = stackSize,
                GpReg = gpReg != 0 ? gpReg : ctx != null ? ctx->GetU32(28) : 0,
                InitPriority = initPrio,
                CurrentPriority = initPrio,
                Attr = attr,
                Option = option
            };
            _threads[tid] = thread;
        }

        return tid;
    }

    /// <summary>
    /// Starts a dormant thread on its own host thread. The entry runs on a copy of the caller's
    /// context with $a0 = arg, $sp at the top of its stack, its $gp and $ra set to
    /// <see cref="ThreadExitSentinelPc"/>; returning from the entry ends the thread.
    /// </summary>
    public unsafe int StartThread(CpuContext* ctx, byte* ram, int tid, uint arg)
    {
        // Copies the caller's registers outside the lock. The new thread inherits them except PC,
        // $a0, $sp, $gp and $ra, which are set below.
        var threadCtx = *ctx;
        var ramAddr = (nint)ram;
        lock (_syncLock)
        {
            // Rejects the main thread and ids at or below it, any call once shutdown has begun,
            // unknown ids and threads that are not dormant, each with -1.
            if (tid <= 1 || _isShuttingDown || !_threads.TryGetValue(tid, out var t) || t.Status != Ps2ThreadStatus.Dormant) return -1;
            threadCtx.PC = t.EntryPc;
            threadCtx.SetU32(4, arg);
            // The stack pointer is the stack's top aligned down to 16. Base 0x00800000 with size
            // 0x1008 gives 0x00801008, aligned to 0x00801000.
            threadCtx.SetU32(29, (t.StackBase + (uint)t.StackSize) & ~0xFu);
            threadCtx.SetU32(28, t.GpReg);
            threadCtx.SetU32(31, ThreadExitSentinelPc);
            // The thread is marked running and added to _hostWorkers before Start, both under the
            // lock, so a concurrent ShutdownThreads snapshot includes it.
            t.Status = Ps2ThreadStatus.Run;
            t.HostThread = new Thread(() =>
            {
                CurrentThreadId = tid;
                RuntimeDispatcher.SetWorkerCancellation(_workerShutdown.Token);
                // Copies the captured context into a local of the lambda. A captured variable
                // lives in a closure object and cannot have its address taken with &, but this
                // local can.
                var local = threadCtx;
                try
                {
                    RuntimeDispatcher.Call(local.PC, &local, (byte*)ramAddr);
                    // Runs after the guest entry returns to the sentinel $ra, leaving the thread
                    // dormant so it can be started again.
                    ExitCurrentThread(&local, delete: false);
                }
                catch (OperationCanceledException) { }
                finally
                {
                    // Each worker removes itself, whether it ended normally or through the
                    // shutdown exception.
                    lock (_syncLock) _hostWorkers.Remove(Thread.CurrentThread);
                }
            }) { IsBackground = true, Name = $"EE thread {tid}" };
            _hostWorkers.Add(t.HostThread);
            t.HostThread.Start();
        }

        return tid;
    }

    /// <summary>
    /// Refuses the main thread, unknown ids and running threads with -1. Signalling SleepEvent
    /// before removal wakes any host thread still waiting on it.
    /// </summary>
    public int DeleteThread(int tid)
    {
        lock (_syncLock)
        {
            if (tid <= 1 || !_threads.TryGetValue(tid, out var thread)) return -1;
            if (thread.Status == Ps2ThreadStatus.Run) return -1;
            thread.SleepEvent.Set();
            _threads.Remove(tid);
            return tid;
        }
    }

    /// <summary>
    /// Marks the calling guest thread dormant and, when asked, removes it, except thread 1, which
    /// always keeps its record. The given context's PC is then set to 0.
    /// </summary>
    public unsafe void ExitCurrentThread(CpuContext* ctx, bool delete)
    {
        var tid = CurrentThreadId;
        lock (_syncLock)
        {
            if (_threads.TryGetValue(tid, out var t))
            {
                t.Status = Ps2ThreadStatus.Dormant;
                if (delete && tid != 1)
                    _threads.Remove(tid);
            }
        }

        if (ctx != null)
            ctx->PC = 0;
    }

    public int TerminateThread(int tid)
    {
        lock (_syncLock)
        {
            // A thread cannot terminate itself. The target becomes dormant with its wait state
            // cleared, and SleepEvent wakes its SleepThread loop, which then sees a non-waiting
            // status and returns.
            if (tid == CurrentThreadId || !_threads.TryGetValue(tid, out var t)) return -1;
            t.Status = Ps2ThreadStatus.Dormant;
            t.WaitType = 0;
            t.WaitSemaId = -1;
            t.SleepEvent.Set();
            return tid;
        }
    }

    /// <summary>
    /// Called when the process is tearing down. Sets the sticky shutdown flag,
    /// cancels the worker cancellation token and wakes every blocked
    /// SleepThread / WaitSema call so guest workers can unwind.
    /// </summary>
    public void RequestWorkerShutdown()
    {
        _isShuttingDown = true;
        _workerShutdown.Cancel();
        lock (_syncLock)
        {
            // The main thread is skipped because SleepThread never blocks it. Worker sleepers and
            // every semaphore's waiters are woken so their loops see the shutdown flag.
            foreach (var (tid, t) in _threads)
                if (tid != 1)
                    t.SleepEvent.Set();
            foreach (var s in _semas.Values)
                s.Event.Set();
        }
    }

    /// <summary>
    /// Requests shutdown and waits for the host worker threads to finish.
    /// Returns false if any worker did not end within the timeout.
    /// </summary>
    public bool ShutdownThreads(int waitTimeoutMs = 250)
    {
        RequestWorkerShutdown();
        Thread[] workers;
        lock (_syncLock)
        {
            // Takes a snapshot under the lock because workers remove themselves from _hostWorkers
            // as they finish.
            workers = _hostWorkers.ToArray();
        }

        var allJoined = true;
        foreach (var worker in workers)
        {
            // The calling thread counts as not joined, since joining itself would never finish.
            // Each join is timed on its own, so three workers at 250 ms can take up to 750 ms.
            if (worker == Thread.CurrentThread || !worker.Join(waitTimeoutMs))
                allJoined = false;
        }

        return allJoined;
    }

    public int ChangeThreadPriority(int tid, int prio)
    {
        // Thread id 0 means the calling thread. Only CurrentPriority changes, and the previous
        // priority is returned, or -1 for an unknown id.
        var actualTid = tid == 0 ? CurrentThreadId : tid;
        lock (_syncLock)
        {
            if (!_threads.TryGetValue(actualTid, out var t)) return -1;
            var prev = t.CurrentPriority;
            t.CurrentPriority = prio;
            return prev;
        }
    }

    public int ReleaseWaitThread(int tid)
    {
        lock (_syncLock)
        {
            if (!_threads.TryGetValue(tid, out var t)) return -1;
            // A plain wait becomes ready and a suspended wait becomes suspended. Other statuses
            // stay as they are, but the wait fields are still cleared and the sleeper is woken.
            if (t.Status == Ps2ThreadStatus.Wait)
                t.Status = Ps2ThreadStatus.Ready;
            else if (t.Status == Ps2ThreadStatus.WaitSuspend)
                t.Status = Ps2ThreadStatus.Suspend;
            t.WaitType = 0;
            t.WaitSemaId = -1;
            t.SleepEvent.Set();
            return tid;
        }
    }

    /// <summary>
    /// Fills a 48-byte status block and returns the thread status as an int. The status is returned
    /// even when the address is 0 or out of range and nothing is written.
    /// </summary>
    public unsafe int ReferThreadStatus(byte* ram, int tid, uint infoAddr)
    {
        var actualTid = tid == 0 ? CurrentThreadId : tid;
        lock (_syncLock)
        {
            if (!_threads.TryGetValue(actualTid, out var t)) return -1;
            var dst = infoAddr & CpuContext.RamMask;
            if (infoAddr != 0 && dst + 48 <= CpuContext.RamSize)
            {
                var span = new Span<byte>(ram + dst, 48);
                span.Clear();
                // The layout keeps CreateThread's offsets for entry, stack, $gp, initial priority,
                // attribute and option. It adds status at 0, current priority at 24, wait type at
                // 36, semaphore id at 40 and wakeup count at 44.
                BinaryPrimitives.WriteInt32LittleEndian(span.Slice(0, 4), (int)t.Status);
                BinaryPrimitives.WriteUInt32LittleEndian(span.Slice(4, 4), t.EntryPc);
                BinaryPrimitives.WriteUInt32LittleEndian(span.Slice(8, 4), t.StackBase);
                BinaryPrimitives.WriteInt32LittleEndian(span.Slice(12, 4), t.StackSize);
                BinaryPrimitives.WriteUInt32LittleEndian(span.Slice(16, 4), t.GpReg);
                BinaryPrimitives.WriteInt32LittleEndian(span.Slice(20, 4), t.InitPriority);
                BinaryPrimitives.WriteInt32LittleEndian(span.Slice(24, 4), t.CurrentPriority);
                BinaryPrimitives.WriteUInt32LittleEndian(span.Slice(28, 4), t.Attr);
                BinaryPrimitives.WriteUInt32LittleEndian(span.Slice(32, 4), t.Option);
                BinaryPrimitives.WriteInt32LittleEndian(span.Slice(36, 4), t.WaitType);
                BinaryPrimitives.WriteInt32LittleEndian(span.Slice(40, 4), t.WaitSemaId);
                BinaryPrimitives.WriteInt32LittleEndian(span.Slice(44, 4), t.WakeupCount);
            }

            return (int)t.Status;
        }
    }

    public unsafe int SleepThread(CpuContext* ctx)
    {
        var tid = CurrentThreadId;
        EeThreadState t;
        lock (_syncLock)
        {
            if (!_threads.TryGetValue(tid, out t)) return -1;
            // A stored wakeup is used up instead of sleeping. Two earlier WakeupThread calls let
            // the next two SleepThread calls return 0 at once.
            if (t.WakeupCount > 0)
            {
                t.WakeupCount--;
                return 0;
            }

            t.Status = Ps2ThreadStatus.Wait;
            t.WaitType = 1; // sleep
        }

        // During shutdown a worker throws so StartThread's catch ends its host thread. The main
        // thread instead puts its status back to running and returns 0.
        if (_isShuttingDown)
        {
            // Unwind guest workers with an exception so the host thread ends.
            if (tid != 1) throw new OperationCanceledException("PS2 worker thread shutdown");
            lock (_syncLock)
            {
                t.Status = Ps2ThreadStatus.Run;
                t.WaitType = 0;
            }

            return 0;
        }

        // The main thread never blocks here; it returns to running at once.
        if (tid == 1)
        {
            lock (_syncLock)
            {
                t.Status = Ps2ThreadStatus.Run;
                t.WaitType = 0;
            }

            return 0;
        }

        // Workers wait in short slices so shutdown can wake them promptly.
        while (true)
        {
            if (_isShuttingDown)
                throw new OperationCanceledException("PS2 worker thread shutdown");
            try
            {
                // Waits at most 100 ms per slice, so a shutdown is noticed within one slice even
                // if no event arrives.
                t.SleepEvent.WaitOne(100);
            }
            finally
            {
                t.WakingUpFromWait = false;
            }

            if (_isShuttingDown)
                throw new OperationCanceledException("PS2 worker thread shutdown");
            lock (_syncLock)
            {
                // Leaves when another call changed the status away from a sleep wait, for example
                // WakeupThread, ReleaseWaitThread, TerminateThread or SuspendThread. Only a ready
                // status is promoted to running here.
                if (t.Status != Ps2ThreadStatus.Wait || t.WaitType != 1)
                {
                    if (t.Status == Ps2ThreadStatus.Ready)
                        t.Status = Ps2ThreadStatus.Run;
                    break;
                }

                if (t.WakeupCount > 0)
                {
                    t.WakeupCount--;
                    t.Status = Ps2ThreadStatus.Run;
                    t.WaitType = 0;
                    break;
                }
            }
        }

        return 0;
    }

    /// <summary>
    /// Wakes a sleeping thread, or a suspended sleeper into plain suspend, by signalling its event.
    /// In any other state it adds one to the wakeup count. It returns the count after the update,
    /// so waking a sleeper normally returns 0.
    /// </summary>
    public int WakeupThread(int tid)
    {
        var actualTid = tid == 0 ? CurrentThreadId : tid;
        lock (_syncLock)
        {
            if (!_threads.TryGetValue(actualTid, out var t))
                return -1;
            if (t.Status == Ps2ThreadStatus.Wait && t.WaitType == 1)
            {
                t.Status = Ps2ThreadStatus.Ready;
                t.WaitType = 0;
                t.SleepEvent.Set();
            }
            else if (t.Status == Ps2ThreadStatus.WaitSuspend && t.WaitType == 1)
            {
                t.Status = Ps2ThreadStatus.Suspend;
                t.WaitType = 0;
                t.SleepEvent.Set();
            }
            else
            {
                t.WakeupCount++;
            }

            return t.WakeupCount;
        }
    }

    public int CancelWakeupThread(int tid)
    {
        var actualTid = tid == 0 ? CurrentThreadId : tid;
        lock (_syncLock)
        {
            if (!_threads.TryGetValue(actualTid, out var t)) return -1;
            // Returns the pending wakeups and drops them, so a following SleepThread blocks again.
            var count = t.WakeupCount;
            t.WakeupCount = 0;
            return count;
        }
    }

    public int SuspendThread(int tid)
    {
        var actualTid = tid == 0 ? CurrentThreadId : tid;
        lock (_syncLock)
        {
            if (!_threads.TryGetValue(actualTid, out var t)) return -1;
            // A waiting thread becomes wait-suspended, a dormant one stays dormant, and every
            // other status becomes suspended. Only the status field changes.
            t.Status = t.Status switch
            {
                Ps2ThreadStatus.Wait => Ps2ThreadStatus.WaitSuspend,
                Ps2ThreadStatus.Dormant => Ps2ThreadStatus.Dormant,
                _ => Ps2ThreadStatus.Suspend
            };
            return 0;
        }
    }

    public int ResumeThread(int tid)
    {
        lock (_syncLock)
        {
            if (!_threads.TryGetValue(tid, out var t)) return -1;
            // The reverse of SuspendThread: suspended becomes ready and wait-suspended goes back
            // to waiting. Other statuses are left alone.
            t.Status = t.Status switch
            {
                Ps2ThreadStatus.Suspend => Ps2ThreadStatus.Ready,
                Ps2ThreadStatus.WaitSuspend => Ps2ThreadStatus.Wait,
                _ => t.Status
            };
            return 0;
        }
    }

    /// <summary>
    /// Reads a 24-byte block: max count at offset 4, initial count at 8, attribute at 16 and option
    /// at 20. A max of 0 or below is stored as 1. The starting count is the initial count as given.
    /// </summary>
    public unsafe int CreateSema(byte* ram, uint paramAddr)
    {
        var addr = paramAddr & CpuContext.RamMask;
        if (addr + 24 > CpuContext.RamSize) return -1;
        var span = new ReadOnlySpan<byte>(ram + addr, 24);
        var maxCount = BinaryPrimitives.ReadInt32LittleEndian(span.Slice(4, 4));
        var initCount = BinaryPrimitives.ReadInt32LittleEndian(span.Slice(8, 4));
        var attr = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(16, 4));
        var option = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(20, 4));
        int id;
        lock (_syncLock)
        {
            id = _nextSemaId++;
            _semas[id] = new EeSemaState
            {
                Id = id,
                Count = initCount,
                InitCount = initCount,
                MaxCount = maxCount > 0 ? maxCount : 1,
                Attr = attr,
                Option = option
            };
        }

        return id;
    }

    public int DeleteSema(int sid)
    {
        lock (_syncLock)
        {
            if (_semas.Remove(sid, out var s))
            {
                // Waiters wake, loop back, find the id gone and return -1.
                s.Event.Set(); // wake any waiters
                return sid;
            }

            return -1;
        }
    }

    public int SignalSema(int sid)
    {
        lock (_syncLock)
        {
            if (!_semas.TryGetValue(sid, out var s)) return -1;
            // Waiters are released first in, first out. A woken worker is marked ready, or
            // suspended if it was wait-suspended, with its wait fields cleared.
            if (s.WaitingThreadIds.Count > 0)
            {
                var wake = s.WaitingThreadIds.Dequeue();
                if (_threads.TryGetValue(wake, out var wt))
                {
                    var waitSema = wt.Status == Ps2ThreadStatus.Wait && wt.WaitSemaId == sid;
                    wt.Status = wt.Status == Ps2ThreadStatus.WaitSuspend ? Ps2ThreadStatus.Suspend : Ps2ThreadStatus.Ready;
                    wt.WaitType = 0;
                    wt.WaitSemaId = -1;
                    // Marks the wake-up only for a worker thread other than the caller that was
                    // plainly waiting on this same semaphore.
                    if (waitSema && wake >= 2 && wake != CurrentThreadId)
                        wt.WakingUpFromWait = true;
                }
            }

            // The count rises even when a waiter was dequeued, and it is capped at MaxCount. The
            // woken waiter then takes it in WaitSema: count 0, max 1 becomes 1, and the waiter
            // decrements it back to 0.
            if (s.Count < s.MaxCount) s.Count++;
            s.Event.Set();
        }

        return sid;
    }

    /// <summary>
    /// Without RAM, this overload never fires VBlank from inside the wait.
    /// </summary>
    public unsafe int WaitSema(CpuContext* ctx, int sid) => WaitSema(ctx, null, sid);

    public unsafe int WaitSema(CpuContext* ctx, byte* ram, int sid)
    {
        var tid = CurrentThreadId;
        var stuckCount = 0;

        while (true)
        {
            if (_isShuttingDown)
            {
                if (tid != 1) throw new OperationCanceledException("PS2 worker thread shutdown");
                return -1;
            }

            EeSemaState s;
            lock (_syncLock)
            {
                if (!_semas.TryGetValue(sid, out s)) return -1;
                // Gives up with -1 when the caller is suspended, dormant or otherwise outside run,
                // wait and ready. A thread terminated while waiting ends its wait this way. Ready
                // is allowed because SignalSema sets it.
                if (_threads.TryGetValue(tid, out var sst) && sst.Status != Ps2ThreadStatus.Run &&
                    sst.Status != Ps2ThreadStatus.Wait && sst.Status != Ps2ThreadStatus.Ready)
                    return -1;

                if (s.Count > 0)
                {
                    s.Count--;
                    if (_threads.TryGetValue(tid, out var t))
                    {
                        t.Status = Ps2ThreadStatus.Run;
                        t.WaitType = 0;
                        t.WaitSemaId = -1;
                        t.WakingUpFromWait = false;
                    }

                    return sid;
                }

                if (_threads.TryGetValue(tid, out var tt))
                {
                    tt.Status = Ps2ThreadStatus.Wait;
                    tt.WaitType = 2; // semaphore
                    tt.WaitSemaId = sid;
                    // The saved context is what FormatThreadStates reports as the waiter's PC and
                    // return address.
                    if (ctx != null)
                        tt.SavedContext = *ctx;
                }

                // The queue check keeps one entry per thread across loop passes.
                if (!s.WaitingThreadIds.Contains(tid))
                    s.WaitingThreadIds.Enqueue(tid);
            }

            // The main thread never blocks for long: it waits briefly while a
            // worker is active, otherwise it fires VBlank and returns after two passes.
            if (tid == 1)
            {
                OnMainThreadIdleTick?.Invoke();

                // Check if a worker thread is currently in another state (Wait, Ready, Run)
                var hasActiveWorker = false;
                lock (_syncLock)
                {
                    if (_threads.TryGetValue(2, out var w2))
                    {
                        hasActiveWorker = w2.Status != Ps2ThreadStatus.Dormant;
                    }
                    else
                    {
                        // Fallback scan just in case the ID is different
                        foreach (var (wTid, wThread) in _threads)
                        {
                            if (wTid != 1 && wThread.Status != Ps2ThreadStatus.Dormant)
                            {
                                hasActiveWorker = true;
                                break;
                            }
                        }
                    }
                }

                // With an active worker, the main thread waits 4 ms and loops until it takes a
                // count. With none, it polls once, fires VBlank when nothing was signalled, and on
                // the second pass returns sid without taking a count.
                var signalled = s.Event.WaitOne(hasActiveWorker ? 4 : 0);
                if (_isShuttingDown) return -1;
                if (!signalled && !hasActiveWorker)
                {
                    // Keep the VBlank cadence alive while the main thread waits.
                    if (ram != null && ctx != null && _intcHandlers.Count > 0)
                        TriggerVBlank(ctx, ram);
                }

                stuckCount++;
                if (hasActiveWorker)
                    continue;

                if (stuckCount >= 2)
                    return sid;
                continue;
            }

            // Waits from these return addresses, or on this sema option, are
            // never forced through.
            var returnAddress = ctx != null ? ctx->GetU32(31) : 0;
            // These five return addresses and this option value turn off both the VBlank firing
            // and the forced break below. keepWaiting turns off only the break.
            var noForceIn = s.Option == 0x69696969u || returnAddress == 0x003D84B8u || returnAddress == 0x003C0F60u || returnAddress == 0x003C11D8u || returnAddress == 0x003C20A8u || returnAddress == 0x003C4208u;
            var keepWaiting = returnAddress == 0x003E1F38u;

            // Workers wait at most 10 ms per slice. A signal or a missing semaphore is handled at
            // the top of the next pass.
            var userSignaled = s.Event.WaitOne(10);

            lock (_syncLock)
            {
                if (_threads.TryGetValue(tid, out var t))
                {
                    t.WakingUpFromWait = false;
                }
            }

            if (_isShuttingDown) throw new OperationCanceledException("PS2 worker thread shutdown");

            if (!userSignaled)
            {
                // Thread 2 gets VBlank callbacks while it waits and is forced
                // through after its 5th unsignalled wait. Only every 25th wait is logged.
                if (tid == 2)
                {
                    // stuckCount counts only unsignalled slices of thread 2. Logging happens on
                    // the first slice and then on every 25th.
                    stuckCount++;
                    if (stuckCount == 1 || stuckCount % 25 == 0)
                        Console.WriteLine($"[EeKernel] MainGameThread (tid=2) waiting in WaitSema(sid={sid}, init={s.InitCount}, max={s.MaxCount}, opt=0x{s.Option:X8}) waitCount={stuckCount} RA=0x{returnAddress:X8}");
                    if (!noForceIn && ram != null && ctx != null && _intcHandlers.Count > 0)
                        TriggerVBlank(ctx, ram);
                    // On the fifth unsignalled slice, thread 2 leaves the loop and returns sid
                    // without taking a count, unless noForceIn or keepWaiting is set. Other
                    // workers keep waiting until a signal or shutdown.
                    if (!noForceIn && !keepWaiting)
                        if (stuckCount >= 5)
                            break;
                }
            }
        }

        if (tid == 2)
            Console.WriteLine($"[EeKernel] MainGameThread (tid=2) breaking out of WaitSema(sid={sid}) after {stuckCount} waits! RA=0x{(ctx != null ? ctx->GetU32(31) : 0):X8}");
        // After a forced break, the thread goes back to running with its wait fields cleared.
        lock (_syncLock)
        {
            if (_threads.TryGetValue(tid, out var t))
            {
                t.Status = Ps2ThreadStatus.Run;
                t.WaitType = 0;
                t.WaitSemaId = -1;
                t.WakingUpFromWait = false;
            }
        }

        return sid;
    }

    /// <summary>
    /// Non-blocking take: it returns -1 for an unknown id or a count of zero or below, and leaves
    /// the thread state untouched.
    /// </summary>
    public int PollSema(int sid)
    {
        lock (_syncLock)
        {
            if (!_semas.TryGetValue(sid, out var s)) return -1;
            if (s.Count <= 0) return -1;
            s.Count--;
            return sid;
        }
    }

    public unsafe int ReferSemaStatus(byte* ram, int sid, uint statusAddr)
    {
        lock (_syncLock)
        {
            if (!_semas.TryGetValue(sid, out var s)) return -1;
            var dst = statusAddr & CpuContext.RamMask;
            if (statusAddr != 0 && dst + 24 <= CpuContext.RamSize)
            {
                var span = new Span<byte>(ram + dst, 24);
                // The layout is count, max, initial count, number of queued waiters, attribute and
                // option, in that order. sid is returned even when the address is 0 or out of
                // range and nothing is written.
                BinaryPrimitives.WriteInt32LittleEndian(span.Slice(0, 4), s.Count);
                BinaryPrimitives.WriteInt32LittleEndian(span.Slice(4, 4), s.MaxCount);
                BinaryPrimitives.WriteInt32LittleEndian(span.Slice(8, 4), s.InitCount);
                BinaryPrimitives.WriteInt32LittleEndian(span.Slice(12, 4), s.WaitingThreadIds.Count);
                BinaryPrimitives.WriteUInt32LittleEndian(span.Slice(16, 4), s.Attr);
                BinaryPrimitives.WriteUInt32LittleEndian(span.Slice(20, 4), s.Option);
            }

            return sid;
        }
    }

    public unsafe int CreateEventFlag(byte* ram, uint paramAddr)
    {
        var addr = paramAddr & CpuContext.RamMask;
        if (addr + 12 > CpuContext.RamSize) return -1;
        var span = new ReadOnlySpan<byte>(ram + addr, 12);
        // Reads a 12-byte block: attribute, option and the starting bit pattern, at offsets 0, 4
        // and 8.
        var attr = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(0, 4));
        var option = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(4, 4));
        var bits = BinaryPrimitives.ReadUInt32LittleEndian(span.Slice(8, 4));
        int id;
        lock (_syncLock)
        {
            id = _nextEventFlagId++;
            _eventFlags[id] = new EeEventFlagState { Id = id, Attr = attr, Option = option, Bits = bits };
        }

        return id;
    }

    public unsafe int WaitOrPollEventFlag(byte* ram, int efId, uint waitPattern, int mode, uint resBitsPtr, bool pollOnly)
    {
        lock (_syncLock)
        {
            if (!_eventFlags.TryGetValue(efId, out var e)) return -1;
            // Mode bit 0 asks for any matching bit, otherwise all bits. Bits 0b0110 with pattern
            // 0b0011 match in "any" mode through 0b0010 but fail in "all" mode.
            var matches = (mode & 1) != 0 ? (e.Bits & waitPattern) != 0 : (e.Bits & waitPattern) == waitPattern;
            // Returns without waiting in both modes. Only polls report a mismatch, with -1.
            if (!matches && pollOnly) return -1;
            if (resBitsPtr != 0)
            {
                var dst = resBitsPtr & CpuContext.RamMask;
                if (dst + 4 <= CpuContext.RamSize)
                    BinaryPrimitives.WriteUInt32LittleEndian(new Span<byte>(ram + dst, 4), e.Bits);
            }

            // The caller's result word gets the bits before clearing. Mode 0x10 then clears every
            // bit and mode 0x20 clears only the pattern bits, and 0x10 wins when both are set.
            if ((mode & 0x0010) != 0) e.Bits = 0;
            else if ((mode & 0x0020) != 0) e.Bits &= ~waitPattern;
            return 0;
        }
    }

    public int AddIntcHandler(int cause, uint handlerPc, int next, uint arg, uint gp)
    {
        lock (_syncLock)
        {
            var id = _nextHandlerId++;
            var entry = new EeIntcHandlerEntry
            {
                Id = id,
                Cause = cause,
                HandlerPc = handlerPc,
                Arg = arg,
                Gp = gp,
                Enabled = true
            };
            // A next argument of 0 puts the handler at the front, so it runs before earlier
            // handlers for the same cause. Handlers start enabled.
            if (next == 0)
                _intcHandlers.Insert(0, entry);
            else
                _intcHandlers.Add(entry);
            return id;
        }
    }

    public int RemoveIntcHandler(int cause, int handlerId)
    {
        lock (_syncLock)
        {
            // Both cause and id must match. It returns 0 if anything was removed and -1 otherwise.
            return _intcHandlers.RemoveAll(h => h.Cause == cause && h.Id == handlerId) > 0 ? 0 : -1;
        }
    }

    public int AddDmacHandler(int channel, uint handlerPc, int next, uint arg, uint gp)
    {
        lock (_syncLock)
        {
            var id = _nextHandlerId++;
            // Built like an IntC entry but keyed by DMAC channel. It draws from the same id
            // counter and uses the same front-or-back placement.
            var entry = new EeDmacHandlerEntry { Id = id, Channel = channel, HandlerPc = handlerPc, Arg = arg, Gp = gp, Enabled = true };
            if (next == 0)
                _dmacHandlers.Insert(0, entry);
            else
                _dmacHandlers.Add(entry);
            return id;
        }
    }

    public int RemoveDmacHandler(int channel, int handlerId)
    {
        lock (_syncLock)
        {
            return _dmacHandlers.RemoveAll(h => h.Channel == channel && h.Id == handlerId) > 0 ? 0 : -1;
        }
    }

    /// <summary>
    /// Raises the DMAC status bit for a channel and, when that channel is
    /// unmasked, runs its enabled guest handlers.
    /// </summary>
    public unsafe void FireDmacInterrupt(CpuContext* ctx, byte* ram, int channel)
    {
        // Channel 3 sets status bit 0x8 and tests enable bit 0x80000. The status bit is set even
        // when the channel is disabled or there is no context to run handlers on.
        var statusBit = 1u << (channel & 0x0F);
        DmacStat |= statusBit;
        var maskBit = statusBit << 16;
        if ((DmacStat & maskBit) == 0 || ctx == null)
            return;

        EeDmacHandlerEntry[] handlers;
        lock (_syncLock)
        {
            // Snapshot taken so handlers can add or remove handlers while they run without
            // changing the list being walked.
            handlers = _dmacHandlers.ToArray();
        }

        foreach (var h in handlers)
        {
            // Matching uses the unmasked channel argument. The handler gets the channel in $a0 and
            // its registered argument in $a1.
            if (h.Channel == channel && h.Enabled && h.HandlerPc != 0)
                InvokeGuestCallback(ctx, ram, h.HandlerPc, (uint)channel, h.Arg, h.Gp);
        }
    }

    public unsafe delegate int SifSetDmaHandler(CpuContext* ctx, byte* ram, uint sddAddr, uint count);

    /// <summary>
    /// Routed to the SIF subsystem by the host. Its return value becomes the
    /// syscall result.
    /// </summary>
    public SifSetDmaHandler OnSifSetDma { get; set; }
    public Func<uint, uint> OnSifGetReg { get; set; }
    public Action<uint, uint> OnSifSetReg { get; set; }

    internal MmioRouter Mmio { get; set; }

    /// <summary>
    /// Invoked from WaitSema when the main thread (tid=1) finds the sema empty.
    /// </summary>
    public Action OnMainThreadIdleTick { get; set; }

    /// <summary>
    /// Invoked once per VBlank, before the guest VBlank handlers run.
    /// </summary>
    public unsafe delegate void VBlankTickHandler(byte* ram);
    public VBlankTickHandler OnVBlankTick { get; set; }

    /// <summary>
    /// Steps the MMIO frame timers, raises IntC causes 9 and 10 and runs the
    /// enabled, unmasked guest handlers for those causes.
    /// </summary>
    public unsafe void StepFrameTimers(CpuContext* ctx, byte* ram)
    {
        // Frame timers are stepped only when an MMIO router has been attached.
        Mmio?.StepFrameTimers(ram);

        // Causes 9 and 10 are flagged on every call. Handlers run only when there is a context and
        // no VBlank or timer dispatch is in progress, since both methods share _inTriggerVBlank.
        IntcStat |= (1u << 9) | (1u << 10);
        if (ctx == null || _inTriggerVBlank) return;
        _inTriggerVBlank = true;
        try
        {
            var snapshot = _intcHandlers.ToArray();
            foreach (var h in snapshot)
            {
                if (h.Cause == 9 || h.Cause == 10)
                {
                    if (h.Enabled && (IntcMask & (1u << h.Cause)) != 0 && h.HandlerPc != 0)
                    {
                        InvokeGuestCallback(ctx, ram, h.HandlerPc, (uint)h.Cause, h.Arg, h.Gp);
                    }
                }
            }
        }
        finally
        {
            _inTriggerVBlank = false;
        }
    }

    /// <summary>
    /// Raises IntC causes 2 (VBlank) and 3 (VSync), notifies the host,
    /// refreshes the guest VSync flag pointers and runs the enabled, unmasked
    /// guest handlers for those causes.
    /// </summary>
    public unsafe void TriggerVBlank(CpuContext* ctx, byte* ram)
    {
        IntcStat |= (1u << 2) | (1u << 3);

        if (ram != null)
        {
            // The host hook runs before the flag writes and before any guest handler, on every
            // call, including ones made during a dispatch.
            OnVBlankTick?.Invoke(ram);
        }

        // The VSync pointers are refreshed even when handler dispatch is skipped below. With the
        // IMR set to 0x7F00, the second pointer receives ~0x7F00 & 0xFF00 = 0x8000.
        if (_vsyncFlagPtr1 != 0)
            BinaryPrimitives.WriteUInt32LittleEndian(new Span<byte>(ram + (_vsyncFlagPtr1 & CpuContext.RamMask), 4), 1u);
        if (_vsyncFlagPtr2 != 0)
            BinaryPrimitives.WriteUInt64LittleEndian(new Span<byte>(ram + (_vsyncFlagPtr2 & CpuContext.RamMask), 8), ~_gsImr & 0xFF00ul);

        if (ctx == null || _inTriggerVBlank) return;
        _inTriggerVBlank = true;
        try
        {
            // Run the handlers a second time while the guest flags in RAM
            // still ask for another pass.
            for (var drain = 0; drain < 2; drain++)
            {
                // Each pass takes a fresh snapshot. It runs enabled causes 2 and 3 whose mask bit
                // is set, in list order.
                foreach (var h in _intcHandlers.ToArray())
                    if (h.Cause == 2 || h.Cause == 3)
                        if (h.Enabled && (IntcMask & (1u << h.Cause)) != 0 && h.HandlerPc != 0)
                            InvokeGuestCallback(ctx, ram, h.HandlerPc, (uint)h.Cause, h.Arg, h.Gp);

                // A second pass happens only when, after the first, the word at 0x596E00 is
                // non-zero and the signed word at 0x596DFC is at least 2. The loop never runs more
                // than twice.
                if (ram == null || BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + 0x00596E00, 4)) == 0)
                    break;
                if (BinaryPrimitives.ReadInt32LittleEndian(new ReadOnlySpan<byte>(ram + 0x00596DFC, 4)) < 2)
                    break;
            }
        }
        finally
        {
            _inTriggerVBlank = false;
        }
    }

    /// <summary>
    /// Holds the single word stored by syscall 74 and returned by syscall 75.
    /// </summary>
    private uint _osdConfigParam;
    /// <summary>
    /// Guest addresses from SetVSyncFlag. Zero means unset, so the flag writes are skipped.
    /// </summary>
    private uint _vsyncFlagPtr1;
    private uint _vsyncFlagPtr2;
    /// <summary>
    /// Re-entry guard shared by TriggerVBlank and StepFrameTimers. Syscalls 43 and 47 also check it
    /// so they do not yield or start another burst from inside a handler.
    /// </summary>
    private bool _inTriggerVBlank;

    /// <summary>
    /// Calls a guest function synchronously on the caller's context with
    /// $a0/$a1 set to the given arguments, $gp set when non-zero and $ra set to
    /// <see cref="ThreadExitSentinelPc"/>. The caller's context is restored afterwards.
    /// </summary>
    public static unsafe void InvokeGuestCallback(CpuContext* callerCtx, byte* ram, uint funcPc,
                                                  uint arg0, uint arg1, uint gp)
    {
        // A zero function address does nothing and leaves the context unchanged.
        if (funcPc == 0) return;
        // The whole register set is saved and restored in finally. Registers the callee changes,
        // including its $v0 result, do not leak back to the caller even if the call throws.
        var saved = *callerCtx;
        try
        {
            callerCtx->SetU32(4, arg0);
            callerCtx->SetU32(5, arg1);
            if (gp != 0)
                callerCtx->SetU32(28, gp);
            callerCtx->SetU32(31, ThreadExitSentinelPc);
            RuntimeDispatcher.Call(funcPc, callerCtx, ram);
        }
        finally
        {
            *callerCtx = saved;
        }
    }

    /// <summary>
    /// TryEnter lets a diagnostic caller get a placeholder string instead of waiting behind a held
    /// kernel lock.
    /// </summary>
    public string FormatThreadStates()
    {
        if (!Monitor.TryEnter(_syncLock))
            return "EE kernel state is locked";
        try
        {
            var sb = new StringBuilder();
            foreach (var (tid, t) in _threads)
            {
                if (sb.Length > 0) sb.Append(", ");
                sb.Append($"T{t.Id}:{t.Status}(wait={t.WaitType},sema={t.WaitSemaId},entry=0x{t.EntryPc:X8})");
                // Threads waiting on an existing semaphore also show its count, queue length and
                // option, plus the PC and return address saved when WaitSema parked them.
                if (t.WaitSemaId >= 0 && _semas.TryGetValue(t.WaitSemaId, out var sema))
                    sb.Append($"[count={sema.Count},queued={sema.WaitingThreadIds.Count},opt=0x{sema.Option:X8},PC=0x{t.SavedContext.PC:X8},RA=0x{t.SavedContext.GetU32(31):X8}]");
            }

            return sb.ToString();
        }
        finally
        {
            Monitor.Exit(_syncLock);
        }
    }
}
