/*
 * Saves guest state into one zip archive the first time a fault is reported. OnMissingDispatch
 * reports only targets outside 0x100000–0x600000 or not 4-byte aligned. Capture copies the
 * registers, RAM and scratchpad, then writes context.json, ram.bin and, if present,
 * scratchpad.bin. The archive goes to the given directory or to Diagnostics under the current
 * directory.
 */
using System.IO.Compression;
using System.Runtime.Intrinsics;
using System.Text.Json;
using Castaway.Core;
using Castaway.Runtime;

namespace Castaway.Host;

/// <summary>Writes one compressed guest-state bundle for a missing PS2 call target.</summary>
internal sealed class FaultSnapshotWriter
{
    public FaultSnapshotWriter(CastawayRuntime runtime, Func<int> frame, string? outputDirectory = null)
    {
        _runtime = runtime;
        _frame = frame;
        _outputDirectory = outputDirectory;
    }

    public unsafe void OnMissingDispatch(uint targetPc, CpuContext* ctx, byte* ram)
    {
        // E.g. 0x00400002 fails the alignment check, and 0x00600000 is out of range.
        if (targetPc is < 0x100000 or >= 0x600000 || (targetPc & 3) != 0)
            Capture(targetPc, ctx, ram, "Invalid guest function pointer");
    }

    public unsafe void Capture(uint targetPc, CpuContext* ctx, byte* ram, string reason)
    {
        // The flag is set before any work, so later calls return at once, even after a failed
        // attempt.
        if (ctx == null || ram == null || Interlocked.CompareExchange(ref _captured, 1, 0) != 0)
            return;
        string? path = null;
        try
        {
            // Each 128-bit GPR is stored as four 32-bit lanes, and each FPU register as raw bits.
            var vectors = new uint[32][];
            var fpu = new uint[32];
            for (int i = 0; i < 32; i++)
            {
                var v = ctx->GetVec(i);
                vectors[i] = [v.GetElement(0), v.GetElement(1), v.GetElement(2), v.GetElement(3)];
                fpu[i] = ctx->GetFpuBits(i);
            }
            uint pc = ctx->PC, ra = ctx->GetU32(31), sp = ctx->GetU32(29);
            // RAM is copied before serialization, so the archive reflects the moment of capture.
            var memory = new ReadOnlySpan<byte>(ram, CpuContext.RamSize).ToArray();
            var scratchpad = ctx->Scratchpad == null ? null : new ReadOnlySpan<byte>(ctx->Scratchpad, CpuContext.ScratchpadSize).ToArray();
            var snapshot = new
            {
                Version = 1, Reason = reason, TargetPc = targetPc, Pc = pc, Ra = ra, Sp = sp,
                Frame = _frame(), Created = DateTimeOffset.UtcNow, Threads = _runtime.Kernel.FormatThreadStates(), Gpr = vectors, Fpu = fpu,
                Io = (object)_runtime.Dvd.CaptureIoState()
            };
            string directory = _outputDirectory ?? Path.Combine(Directory.GetCurrentDirectory(), "Diagnostics");
            Directory.CreateDirectory(directory);
            // A timestamp plus a GUID keeps file names unique.
            path = Path.Combine(directory, $"Castaway-fault-{DateTime.Now:yyyyMMdd-HHmmss-fff}-{Guid.NewGuid():N}.zip");
            using (var archive = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                using (var writer = new StreamWriter(archive.CreateEntry("context.json").Open()))
                    writer.Write(JsonSerializer.Serialize(snapshot, new JsonSerializerOptions { WriteIndented = true }));
                using (var stream = archive.CreateEntry("ram.bin", CompressionLevel.Fastest).Open())
                    stream.Write(memory);
                if (scratchpad != null)
                    using (var stream = archive.CreateEntry("scratchpad.bin", CompressionLevel.Fastest).Open())
                        stream.Write(scratchpad);
            }
            Console.WriteLine($"[DIAG] Game state captured at frame {snapshot.Frame}: {path}");
        }
        catch (Exception ex)
        {
            Console.WriteLine("[DIAG] Could not capture state: " + ex.GetType().Name + ": " + ex.Message);
            // A partial archive is deleted, and IO or access errors from the delete are ignored.
            if (path != null)
                try { File.Delete(path); }
                catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }

    /// <summary>
    /// _captured is 0 until the first Capture call gets past the null checks, then stays 1.
    /// </summary>
    private readonly CastawayRuntime _runtime; private readonly Func<int> _frame; private readonly string? _outputDirectory; private int _captured;
}
