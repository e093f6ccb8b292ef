/*
 * Installs hooks that change how several translated guest routines behave. The routine at
 * 0x00308258 has its float result replaced when it is called from one return site, and 0x001D8A80
 * returns at once. The first allocator init run is wrapped: at-exit registrations made from two
 * known return addresses are collected in a thread-local list, then registered after the allocator
 * returns, all inside the kernel's allocator section. The boat photo update has its timer pushed
 * forward, either to real elapsed time or straight to the photo's full duration.
 */
using System.Diagnostics;
using Castaway.Core;
using Castaway.Runtime;
using Castaway.GsRenderer;

namespace Castaway.Host;

/// <summary>Small semantic compatibility points into the translated runtime.</summary>
internal static class Compatibility
{
    private const uint Allocator = 0x003BD250;
    private const uint RegisterAtExit = 0x0047D090;
    private const uint BoatPhotoUpdate = 0x001402F8;
    /// <summary>
    /// Non-null only on the thread running a first allocator pass, so RegisterExitCallback on any
    /// other thread runs the original.
    /// </summary>
    [ThreadStatic]
    private static List<uint>? deferredCallbacks;
    /// <summary>
    /// Tracks which stage and photo the real-time clock belongs to; uint.MaxValue means no photo is
    /// being timed.
    /// </summary>
    private static uint boatStage;
    private static uint boatPhoto = uint.MaxValue;
    private static long boatPhotoStarted;

    private static unsafe void ReturnFromEmptyCallback(CpuContext* ctx, byte* ram)
    {
        // Returns to ra without running the guest body.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(MipsReg.Ra));
    }

    public static unsafe void Install(CastawayRuntime runtime)
    {
        RuntimeDispatcher.RegisterHook(0x00308258, (cpu, ram) =>
        {
            // The return address is read before the call, because the call may change ra.
            bool analog = cpu->GetU32(MipsReg.Ra) == 0x0014AE48;
            RuntimeDispatcher.Call(0x00308258, cpu, ram);
            if (analog)
                cpu->F[0] = runtime.Pad.SprintHeld ? 0.5f : 0f;
        });
        RuntimeDispatcher.RegisterFunction(0x001D8A80,
            &ReturnFromEmptyCallback);
        RuntimeDispatcher.RegisterHook(Allocator, (ctx, ram) =>
            InitializeAllocator(runtime.Kernel, ctx, ram));
        RuntimeDispatcher.RegisterHook(RegisterAtExit, RegisterExitCallback);
        // Skipping is enabled only when the variable is exactly "1".
        bool skipBoat = Environment.GetEnvironmentVariable(
            "CASTAWAY_SKIP_BOAT_PHOTOS") == "1";
        RuntimeDispatcher.RegisterHook(BoatPhotoUpdate,
            (ctx, ram) => AdvanceBoatPhoto(ctx, ram, skipBoat));
    }

    private static unsafe void InitializeAllocator(EeKernel kernel, CpuContext* ctx, byte* ram)
    {
        // Normal boot also reruns this init function from the main menu.  That
        // second pass must not register again.
        if (Ps2Memory.Read32(ctx, ram, 0x0052B9D8) != 0)
        {
            // A nonzero word at 0x0052B9D8 marks a later pass, which runs unwrapped.
            RuntimeDispatcher.Call(Allocator, ctx, ram);
            return;
        }

        kernel.EnterAllocatorSection();
        try
        {
            var callbacks = deferredCallbacks = new List<uint>(2);
            try
            {
                RuntimeDispatcher.Call(Allocator, ctx, ram);
            }
            finally
            {
                // Cleared in finally so an exception from the allocator does not leave deferral
                // switched on.
                deferredCallbacks = null;
            }
            if (callbacks.Count == 0)
                return;
            // The registers left by the allocator call are restored after the replayed
            // registrations.
            CpuContext saved = *ctx;
            try
            {
                foreach (uint callback in callbacks)
                {
                    ctx->SetU32(MipsReg.A0, callback);
                    RuntimeDispatcher.Call(RegisterAtExit, ctx, ram);
                    // A nonzero v0 is logged as a failure, and the loop continues with the next
                    // callback.
                    if (ctx->GetS32(2) != 0)
                        Console.Error.WriteLine($"[Castaway] Could not register allocator exit callback 0x{callback:X8}.");
                }
            }
            finally
            {
                *ctx = saved;
            }
        }
        finally
        {
            kernel.ExitAllocatorSection();
        }
    }

    private static unsafe void RegisterExitCallback(CpuContext* ctx, byte* ram)
    {
        uint returnAddress = ctx->GetU32(MipsReg.Ra);
        // Only calls from these two return addresses are deferred. v0 is set to 0 to report
        // success, and control returns to the caller without running the original.
        if (deferredCallbacks is not null &&
            returnAddress is 0x003BD2D0 or 0x003BD310)
        {
            deferredCallbacks.Add(ctx->GetU32(MipsReg.A0));
            ctx->SetS32(2, 0);
            RuntimeDispatcher.OnReturn(ctx, returnAddress);
        }
        else
        {
            RuntimeDispatcher.Call(RegisterAtExit, ctx, ram);
        }
    }

    private static unsafe void AdvanceBoatPhoto(CpuContext* ctx, byte* ram, bool skip)
    {
        uint stage = ctx->GetU32(MipsReg.A0);
        // The boat case needs the globals to equal 7 and 33 and the stage word at +0x10C to be
        // zero.
        bool normalBoat = Ps2Memory.Read32(ctx, ram, 0x00492908) == 7 &&
                          Ps2Memory.Read32(ctx, ram, 0x0049290C) == 33 &&
                          Ps2Memory.Read32(ctx, ram, stage + 0x10C) == 0;
        if (normalBoat)
        {
            uint photo = Ps2Memory.Read32(ctx, ram, stage + 0xF0);
            if (photo < 5)
            {
                long now = Stopwatch.GetTimestamp();
                // The clock restarts whenever the stage or photo index changes, e.g. when moving
                // from photo 1 to photo 2.
                if (stage != boatStage || photo != boatPhoto)
                {
                    boatStage = stage;
                    boatPhoto = photo;
                    boatPhotoStarted = now;
                    Console.WriteLine($"[Castaway] Boat photo {photo + 1}/5 ({(skip ? "skip" : "real time")}).");
                }
                float timer = BitConverter.UInt32BitsToSingle(
                    Ps2Memory.Read32(ctx, ram, stage + 0xF4));
                float duration = BitConverter.UInt32BitsToSingle(
                    Ps2Memory.Read32(ctx, ram, 0x004AB030 + photo * 4));
                float real = (float)Stopwatch.GetElapsedTime(boatPhotoStarted, now).TotalSeconds;
                // E.g. real 1.2 s against a 3 s duration gives 1.2, or 3 when skipping. The value
                // is written only if it is larger than the guest timer, so the timer never moves
                // backwards.
                float adjusted = skip ? duration : MathF.Min(real, duration);
                if (adjusted > timer)
                    Ps2Memory.Write32(ctx, ram, stage + 0xF4,
                        BitConverter.SingleToUInt32Bits(adjusted));
            }
        }
        else
        {
            // Resetting the tracking state makes the next boat photo log and restart its clock.
            boatStage = 0;
            boatPhoto = uint.MaxValue;
        }
        // The original update always runs afterwards, using the adjusted timer.
        RuntimeDispatcher.Call(BoatPhotoUpdate, ctx, ram);
    }
}
