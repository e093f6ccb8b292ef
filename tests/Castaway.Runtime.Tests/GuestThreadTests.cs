/*
 * Tests guest threads through the runtime's syscall dispatcher. CreateAndStart fills a parameter
 * block in guest RAM and issues call 32 for a thread id, then call 34 to start it with one
 * argument. The registered entry then runs on its own host thread. Entries are static function
 * pointers, so Sleeper can only report back through static fields and the s_entered event, which
 * the test waits on before reading them.
 */
using Castaway.Core;

namespace Castaway.Runtime.Tests;

public sealed unsafe class GuestThreadTests
{
    /// <summary>
    /// The entry addresses serve only as keys for RegisterFunction; Param is the guest RAM address
    /// of the thread parameter block.
    /// </summary>
    private const uint SleepingEntry = 0x00200000, ReturningEntry = 0x00200010, Param = 0x01000000;
    private static EeKernel s_kernel;
    private static readonly ManualResetEventSlim s_entered = new();
    private static int s_hostThread, s_guestThread;
    private static uint s_a0, s_sp, s_gp, s_ra;

    // Records what the kernel handed the thread, then sleeps (syscall 50 in $v1) until shutdown.
    private static void Sleeper(CpuContext* ctx, byte* ram)
    {
        s_hostThread = Environment.CurrentManagedThreadId;
        s_guestThread = s_kernel.CurrentThreadId;
        (s_a0, s_sp, s_gp, s_ra) = (ctx->GetU32(4), ctx->GetU32(29), ctx->GetU32(28), ctx->GetU32(31));
        // Set only after all four registers are stored, so the test sees complete values once Wait
        // returns.
        s_entered.Set();
        ctx->SetU32(3, 50);
        RuntimeDispatcher.Syscall(ctx, ram, 0u);
        // Runs after shutdown wakes the sleep call; it returns to $ra, which the first test checks
        // is EeKernel.ThreadExitSentinelPc.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    private static void Returner(CpuContext* ctx, byte* ram) => RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));

    private static int CreateAndStart(GuestMemory mem, uint entry, uint arg)
    {
        mem.Write32(Param + 4, entry);
        mem.Write32(Param + 8, 0x01800000);  // stack base
        mem.Write32(Param + 12, 0x4000);     // stack size
        mem.Write32(Param + 16, 0x00512345); // gp
        mem.Ctx->SetU32(4, Param);
        RuntimeDispatcher.Syscall(mem.Ctx, mem.Ram, 32);
        // Register 2 carries the new id back, and call 34 must echo that id in the same register.
        int tid = mem.Ctx->GetS32(2);
        mem.Ctx->SetU32(4, (uint)tid);
        mem.Ctx->SetU32(5, arg);
        RuntimeDispatcher.Syscall(mem.Ctx, mem.Ram, 34);
        Assert.Equal(tid, mem.Ctx->GetS32(2));
        return tid;
    }

    [Fact]
    public void StartedThreadRunsItsEntryOnItsOwnHostThreadAndEndsAtShutdown()
    {
        using var scratch = new ScratchDirectory();
        using var mem = new GuestMemory();
        using var runtime = new CastawayRuntime(scratch.Combine("DVD"), scratch.Combine("Saves"));
        runtime.Install(mem.Ctx, mem.Ram);
        s_kernel = runtime.Kernel;
        s_entered.Reset();
        RuntimeDispatcher.RegisterFunction(SleepingEntry, &Sleeper);

        int tid = CreateAndStart(mem, SleepingEntry, 0xCAFE);

        Assert.True(s_entered.Wait(5000));
        Assert.NotEqual(Environment.CurrentManagedThreadId, s_hostThread);
        Assert.Equal(tid, s_guestThread);
        // The expected sp 0x01804000 is the stack base 0x01800000 plus the 0x4000 size, so the
        // thread starts at the top of its stack.
        Assert.Equal((0xCAFEu, 0x01804000u, 0x00512345u, EeKernel.ThreadExitSentinelPc), (s_a0, s_sp, s_gp, s_ra));
        Assert.True(runtime.Kernel.ShutdownThreads(2000));
        Assert.False(runtime.Kernel.Threads[tid].HostThread.IsAlive);
    }

    [Fact]
    public void ReturningFromTheEntryEndsTheThreadAndOnlyDormantThreadsStart()
    {
        using var scratch = new ScratchDirectory();
        using var mem = new GuestMemory();
        using var runtime = new CastawayRuntime(scratch.Combine("DVD"), scratch.Combine("Saves"));
        runtime.Install(mem.Ctx, mem.Ram);
        RuntimeDispatcher.RegisterFunction(ReturningEntry, &Returner);

        int tid = CreateAndStart(mem, ReturningEntry, 0);

        Assert.True(runtime.Kernel.Threads[tid].HostThread.Join(5000));
        Assert.Equal(Ps2ThreadStatus.Dormant, runtime.Kernel.Threads[tid].Status);
        Assert.Equal(-1, runtime.Kernel.StartThread(mem.Ctx, mem.Ram, 1, 0));      // the main thread runs already
        Assert.Equal(-1, runtime.Kernel.StartThread(mem.Ctx, mem.Ram, 999, 0));    // no such thread
    }
}
