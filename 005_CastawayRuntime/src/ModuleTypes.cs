namespace Castaway.Runtime;

/// <summary>
/// State for an emulated EE thread.
/// </summary>
public sealed class EeThreadState
{
    /// <summary>
    /// A new thread starts Dormant, so it is not treated as running until something changes Status.
    /// </summary>
    public Ps2ThreadStatus Status { get; set; } = Ps2ThreadStatus.Dormant;
    /// <summary>
    /// Init-only, so a thread keeps one ID for its whole lifetime and lookups can key on it.
    /// </summary>
    public int Id { get; init; }
    public uint EntryPc { get; set; }
    public uint StackBase { get; set; }
    public int StackSize { get; set; }
    public uint GpReg { get; set; }
    public int InitPriority { get; set; }
    /// <summary>
    /// Kept apart from InitPriority so the priority can change at run time while the starting value
    /// stays on record.
    /// </summary>
    public int CurrentPriority { get; set; }
    public uint Attr { get; set; }
    public uint Option { get; set; }

    /// <summary>Kind of wait the thread is blocked in.</summary>
    public int WaitType { get; set; }

    /// <summary>Wait semaphore ID for WaitSema, or -1 if not blocked.</summary>
    public int WaitSemaId { get; set; } = -1;

    /// <summary>Event used to signal SleepThread/WakeupThread.</summary>
    public readonly AutoResetEvent SleepEvent = new(false);

    /// <summary>Flag set by WakeupThread to cancel a SleepThread early.</summary>
    public volatile bool WakingUpFromWait;

    /// <summary>Pending wakeup count (WakeupThread count higher than sleepers).</summary>
    public int WakeupCount { get; set; }

    /// <summary>Saved CPU context for this thread.</summary>
    public Core.CpuContext SavedContext;

    /// <summary>The .NET thread backing this emulated thread.</summary>
    public Thread? HostThread { get; set; }
}

/// <summary>
/// State for an EE semaphore.
/// </summary>
public sealed class EeSemaState
{
    public int Id { get; init; }
    public int Count { get; set; }
    public int MaxCount { get; set; }
    public int InitCount { get; set; }
    public uint Attr { get; set; }
    public uint Option { get; set; }

    /// <summary>Thread IDs waiting on this semaphore.</summary>
    public Queue<int> WaitingThreadIds { get; } = [];

    /// <summary>Event signaled when the semaphore is posted.</summary>
    public readonly AutoResetEvent Event = new(false);
}

/// <summary>
/// State for an EE event flag.
/// </summary>
public sealed class EeEventFlagState
{
    public int Id { get; init; }
    public uint Attr { get; set; }
    public uint Option { get; set; }
    /// <summary>
    /// Holds up to 32 flags, one per bit.
    /// </summary>
    public uint Bits { get; set; }
}

/// <summary>
/// Registered INTC interrupt handler entry.
/// </summary>
public sealed class EeIntcHandlerEntry
{
    public int Id { get; init; }          // handler ID returned by AddIntcHandler
    public int Cause { get; init; }       // INTC cause to intercept
    public uint HandlerPc { get; init; }  // MIPS address of the handler function
    public uint Arg { get; init; }        // argument passed in a0 (context argument)
    public uint Gp { get; init; }         // GP value for the handler
    /// <summary>
    /// Entries start enabled, so a handler is active as soon as it is registered unless Enabled is
    /// cleared.
    /// </summary>
    public bool Enabled { get; set; } = true;
}

/// <summary>
/// Registered DMAC (DMA Controller) handler entry.
/// </summary>
public sealed class EeDmacHandlerEntry
{
    public int Id { get; init; }          // handler ID returned by AddDmacHandler
    public int Channel { get; init; }     // DMA channel to intercept
    public uint HandlerPc { get; init; }  // MIPS address of the handler function
    public uint Arg { get; init; }        // argument passed in a0
    public uint Gp { get; init; }         // GP value for the handler
    /// <summary>
    /// Enabled on creation, like INTC entries.
    /// </summary>
    public bool Enabled { get; set; } = true;
}

/// <summary>
/// Alarm entry — fires a handler after a certain number of VBLANK ticks.
/// </summary>
public sealed class EeAlarmEntry
{
    public int Id { get; init; }
    /// <summary>
    /// As a ushort, the delay is limited to 0–65535 VBLANK ticks.
    /// </summary>
    public ushort Ticks { get; init; }
    public uint HandlerPc { get; init; }
    public uint CommonArg { get; init; }
    public uint Gp { get; init; }
}
