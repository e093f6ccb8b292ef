/*
 * Tests three runtime pieces against a CpuContext: the dispatcher's function table with its hook
 * and missing-target fallbacks, the trace recorder's fixed-size record layout and cap, and 32-bit
 * writes at GS privileged addresses going to the MMIO delegate. RuntimeDispatcher's hooks and
 * delegates are static, so the tests that set them reset them in finally blocks before asserting.
 * This keeps a failed call from leaving them set for later tests.
 */
using System.Buffers.Binary;
using Castaway.Core;

namespace Castaway.Core.Tests;

public unsafe class DispatcherTests
{
    /// <summary>
    /// Stands in for recompiled code at a registered address: it doubles the value in slot 4 into
    /// slot 2, so 21 in gives 42 out.
    /// </summary>
    static void Double(CpuContext* ctx, byte* ram) => ctx->SetU32(2, ctx->GetU32(4) * 2);

    [Fact]
    public void CallRunsTheRegisteredFunctionHookOrReportsTheMissingTarget()
    {
        var ctx = new CpuContext();
        RuntimeDispatcher.RegisterFunction(0x00200000, &Double);
        ctx.SetU32(4, 21);
        RuntimeDispatcher.Call(0x00200000, &ctx, null);
        Assert.Equal(42u, ctx.GetU32(2));

        // An unregistered pc with a hook runs the hook; one with neither goes to MissingDispatch once.
        int hooked = 0;
        var missing = new List<uint>();
        // hooked counts hook runs; only the Jump to 0x00200100 should reach the hook, so it must
        // end at 1.
        RuntimeDispatcher.RegisterHook(0x00200100, (c, r) => hooked++);
        RuntimeDispatcher.MissingDispatch = (pc, c, r) => missing.Add(pc);
        try
        {
            RuntimeDispatcher.Jump(0x00200100, &ctx, null);
            RuntimeDispatcher.CallIndirect(0x00200200, &ctx, null);
            RuntimeDispatcher.JumpIndirect(0x00200200, &ctx, null);
        }
        finally
        {
            RuntimeDispatcher.MissingDispatch = null;
            RuntimeDispatcher.ClearHooks();
        }
        Assert.Equal(1, hooked);
        Assert.Equal(new[] { 0x00200200u }, missing);
    }

    [Fact]
    public void TraceRecorderWritesSixteenByteRecordsUpToItsCap()
    {
        var path = Path.Combine(Path.GetTempPath(), $"trace-{Guid.NewGuid():N}.bin");
        var ctx = new CpuContext();
        ctx.SetU32(4, 7);
        // maxRecords: 2 caps the output, so the third event at 0x00100018 is dropped: 2 records of
        // 16 bytes give the 32-byte file checked below.
        using (var recorder = new BinaryTraceRecorder(path, maxRecords: 2))
        {
            recorder.OnTraceEvent(0x00100008, 0, &ctx);
            recorder.OnTraceEvent(0x00100010, 2, &ctx);
            recorder.OnTraceEvent(0x00100018, 1, &ctx);
            Assert.Equal(2, recorder.RecordCount);
        }
        var bytes = File.ReadAllBytes(path);
        File.Delete(path);
        Assert.Equal(32, bytes.Length);
        // The second record starts at byte 16: pc at +0 (0x00100010), the event argument at +4
        // (2), then the GPR CRC at +8 and the COP1 CRC at +12, all little-endian.
        Assert.Equal(0x00100010u, BinaryPrimitives.ReadUInt32LittleEndian(bytes.AsSpan(16)));
        Assert.Equal(2u, BinaryPrimitives.ReadUInt32LittleEndian(bytes.AsSpan(20)));
        Assert.Equal(ctx.ComputeGprCrc32(), BinaryPrimitives.ReadUInt32LittleEndian(bytes.AsSpan(24)));
        Assert.Equal(ctx.ComputeCop1Crc32(), BinaryPrimitives.ReadUInt32LittleEndian(bytes.AsSpan(28)));
    }

    [Fact]
    public void GsPrivilegedRegisterWritesGoToMmioAndLeaveRamAlone()
    {
        var ctx = new CpuContext();
        // The RAM offsets checked at the end, 0 and 0x1000, are the low bits of the two register
        // addresses, so the asserts show that neither write also landed in RAM there.
        var ram = new byte[CpuContext.RamSize];
        var writes = new List<(uint Addr, uint Value)>();
        RuntimeDispatcher.CustomMmioWrite32 = (c, r, addr, value) => writes.Add((addr, value));
        try
        {
            fixed (byte* p = ram)
            {
                Ps2Memory.Write32(&ctx, p, 0x12000000, 0x1234); // PMODE
                Ps2Memory.Write32(&ctx, p, 0x12001000, 0x8);    // CSR
            }
        }
        finally
        {
            RuntimeDispatcher.CustomMmioWrite32 = null;
        }
        // The delegate must see both writes in call order, with address and value passed
        // unchanged.
        Assert.Equal(new[] { (0x12000000u, 0x1234u), (0x12001000u, 8u) }, writes);
        Assert.Equal(0u, BinaryPrimitives.ReadUInt32LittleEndian(ram));
        Assert.Equal(0u, BinaryPrimitives.ReadUInt32LittleEndian(ram.AsSpan(0x1000)));
    }
}
