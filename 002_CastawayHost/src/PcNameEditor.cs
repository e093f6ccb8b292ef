/*
 * Lets a PowerShell dialog fill in the game's on-screen name fields instead of the game's own
 * keyboard. A hook on the routine that opens the fields first runs it, then checks which caller
 * opened them: one caller gets two fields and another gets one. It reads each field's current text
 * and limit, starts NameEditor.ps1 with a JSON request on standard input, and begins reading its
 * standard output. ApplyPending then polls. Once the script has exited, it writes one returned
 * name per call into the field the game is editing and sends the enter command. Dispose ends the
 * session whenever the guest state stops matching.
 */
using Castaway.Core;
using Castaway.Runtime;
using System.ComponentModel;
using System.Diagnostics;
using System.Text.Json;
using System.Text;

namespace Castaway.Host;

internal sealed class PcNameEditor : IDisposable
{
    /// <summary>
    /// Guest addresses: OpenNameFields is both hooked and called through the dispatcher, and the
    /// two caller values are compared with the return address register to tell which screen opened
    /// the fields.
    /// </summary>
    private const uint OpenNameFields = 0x2A6030;
    private const uint CreateASimCaller = 0x28BE68;
    private const uint RenameAnimalCaller = 0x2DEA54;
    private const uint KeyboardCommand = 0x2A5688;
    private const uint EnterCommand = 0x4CBB90;
    private const uint ExitCommand = 0x4CBBA0;
    private const uint CurrentFieldPointer = 0x499800;
    /// <summary>
    /// Largest number of characters any field gets here, so a field buffer needs 19 UTF-16 units
    /// plus a zero terminator: 40 bytes, the size every buffer check uses.
    /// </summary>
    private const int FieldCapacity = 19;

    private Process? _process;
    private Task<string>? _result;
    /// <summary>
    /// Holds the A0 object passed to the hooked routine, which TryGetFields re-validates on every
    /// ApplyPending; the field array itself is re-read from it each time.
    /// </summary>
    private uint _keyboard;
    private bool _visible;
    private uint _count;
    /// <summary>
    /// Stays null until the script's reply has been parsed; after that, the remaining fields reuse
    /// it.
    /// </summary>
    private string[]? _names;

    public bool IsOpen => Volatile.Read(ref _visible);

    public unsafe void Install()
    {
        RuntimeDispatcher.RegisterHook(OpenNameFields, (ctx, ram) =>
        {
            var fields = ctx->GetU32(MipsReg.A0);
            var caller = ctx->GetU32(MipsReg.Ra);
            var mode = ctx->GetU32(MipsReg.A2);
            // Only these two caller and mode pairs open the editor; any other pair gives 0 and
            // leaves the game's own behaviour untouched.
            var count = caller switch
            {
                CreateASimCaller when mode == 2 => 2u,
                RenameAnimalCaller when mode == 1 => 1u,
                _ => 0u,
            };

            // The original runs before anything else so the field objects it prepares exist when
            // they are validated and read below.
            RuntimeDispatcher.Call(OpenNameFields, ctx, ram);
            if (count == 0 ||
                IsOpen ||
                !TryGetFields(ctx, ram, fields, count, out var keyboard))
            {
                return;
            }

            var script = Path.Combine(AppContext.BaseDirectory, "NameEditor.ps1");
            if (!File.Exists(script))
            {
                return;
            }

            try
            {
                // The script runs hidden with no profile, in STA mode and with the execution
                // policy bypassed; input is written as UTF-8 without a byte order mark.
                var startInfo = new ProcessStartInfo
                {
                    FileName = "powershell.exe",
                    UseShellExecute = false,
                    CreateNoWindow = true,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    StandardInputEncoding = new UTF8Encoding(false),
                    StandardOutputEncoding = Encoding.UTF8,
                };
                foreach (var argument in new[]
                {
                    "-NoProfile", "-NoLogo", "-STA", "-ExecutionPolicy", "Bypass", "-File", script,
                })
                {
                    startInfo.ArgumentList.Add(argument);
                }

                var current = new string[count];
                var limits = new int[count];
                for (var index = 0u; index < count; index++)
                {
                    // Field entries are 16 bytes apart, so the second field's entry starts at
                    // keyboard + 16.
                    current[index] = ReadField(ctx, ram, keyboard + index * 16);
                    limits[index] = GetLimit(ctx, ram, keyboard + index * 16);
                }

                // For two fields the request looks like {"Current":["Ann","Bo"],"Limits":[19,10]}.
                var request = JsonSerializer.Serialize(new { Current = current, Limits = limits });
                _process = Process.Start(startInfo);
                if (_process is null)
                {
                    return;
                }
                // Output is collected as a task from the start so ApplyPending can poll it without
                // blocking, and closing input marks the end of the request.
                _result = _process.StandardOutput.ReadToEndAsync();
                _process.StandardInput.WriteLine(request);
                _process.StandardInput.Close();
                _keyboard = fields;
                _count = count;
                Console.WriteLine($"[Castaway] PC name dialog opened ({count} field(s)).");
                // The flag is published after every other field is set, so IsOpen being true means
                // the process, task, object and count are all in place.
                Volatile.Write(ref _visible, true);
            }
            catch (Exception exception) when (exception is IOException or Win32Exception or InvalidOperationException)
            {
                Console.Error.WriteLine("[Castaway] Could not open the PC name editor: " + exception.Message);
                // Drops a process that may already have started.
                Dispose();
            }
        });
    }

    public unsafe void ApplyPending(CpuContext* ctx, byte* ram)
    {
        if (!IsOpen)
        {
            return;
        }

        // If the object no longer passes the checks it had at open time, the session is abandoned.
        if (!TryGetFields(ctx, ram, _keyboard, _count, out var fields))
        {
            Dispose();
            return;
        }

        var index = Ps2Memory.Read32(ctx, ram, _keyboard + 156);
        // Waits until the word at +156 names a field below _count and the word at +168 is
        // non-zero; otherwise returns and tries again on a later call.
        if (index >= _count || Ps2Memory.Read32(ctx, ram, _keyboard + 168) == 0)
        {
            return;
        }

        if (_names is null)
        {
            // Both the output task and the process must be finished before the reply is parsed.
            if (_process is null || _result is null || !_result.IsCompleted || !_process.HasExited)
            {
                return;
            }
            try
            {
                if (_process.ExitCode == 0)
                {
                    _names = JsonSerializer.Deserialize<string[]>(_result.GetAwaiter().GetResult());
                }
            }
            catch (Exception exception) when (exception is IOException or JsonException)
            {
                Console.Error.WriteLine("[Castaway] Could not read the PC name editor result: " + exception.Message);
            }

            // A failed exit, unreadable JSON or a wrong-length reply (say one name for two fields)
            // sends ExitCommand to close the game's keyboard and ends the session.
            if (_names?.Length != _count)
            {
                SendCommand(ctx, ram, ExitCommand);
                Dispose();
                return;
            }
        }

        var currentField = fields + index * 16;
        var buffer = Ps2Memory.Read32(ctx, ram, currentField + 4);
        // The text is written only if the current field's buffer is also the one the global at
        // CurrentFieldPointer points at.
        if (!ValidRam(buffer, 40) || Ps2Memory.Read32(ctx, ram, CurrentFieldPointer) != buffer)
        {
            Dispose();
            return;
        }

        // A null entry in the reply is written as an empty name.
        WriteField(ctx, ram, buffer, _names[index] ?? "", GetLimit(ctx, ram, currentField));

        SendCommand(ctx, ram, EnterCommand);
        // With two fields: index 0 is written and entered, then on a later call index 1 is written
        // and entered, and the session is disposed.
        if (index + 1 == _count)
        {
            Dispose();
        }
    }

    private unsafe void SendCommand(CpuContext* ctx, byte* ram, uint command)
    {
        // The whole CPU context is copied and put back in finally, so the hooked guest code sees
        // its registers unchanged even if the call throws.
        var saved = *ctx;
        try
        {
            ctx->SetU32(MipsReg.A0, _keyboard);
            ctx->SetU32(MipsReg.A1, command);
            ctx->SetU32(MipsReg.A2, 0);
            RuntimeDispatcher.Call(KeyboardCommand, ctx, ram);
        }
        finally
        {
            *ctx = saved;
        }
    }

    private static unsafe bool TryGetFields(
        CpuContext* ctx,
        byte* ram,
        uint keyboard,
        uint count,
        out uint fields)
    {
        fields = 0;
        // The object must span 0xAC bytes, hold 0x4CE4A0 at +0x84, hold the expected field count
        // at +0x98 and a non-zero word at +0xa0. Only then is the field array read from +0x94 and
        // range-checked for count 16-byte entries.
        if (!ValidRam(keyboard, 0xAC) ||
            Ps2Memory.Read32(ctx, ram, keyboard + 0x84) != 0x4CE4A0 ||
            Ps2Memory.Read32(ctx, ram, keyboard + 0x98) != count ||
            Ps2Memory.Read32(ctx, ram, keyboard + 0xa0) == 0)
        {
            return false;
        }

        fields = Ps2Memory.Read32(ctx, ram, keyboard + 0x94);
        return ValidRam(fields, count * 16u);
    }

    private static unsafe int GetLimit(CpuContext* ctx, byte* ram, uint field)
    {
        // The stored limit is capped at FieldCapacity: a stored 30 gives 19, and a stored 8 gives
        // 8.
        return (int)Math.Min(FieldCapacity, Ps2Memory.Read32(ctx, ram, field + 12));
    }

    private static unsafe string ReadField(CpuContext* ctx, byte* ram, uint field)
    {
        var buffer = Ps2Memory.Read32(ctx, ram, field + 4);
        if (!ValidRam(buffer, 40))
        {
            return "";
        }
        Span<char> chars = stackalloc char[FieldCapacity];
        var length = 0;
        // Copies at most 19 UTF-16 units and stops at the first zero; an out-of-range buffer reads
        // as an empty string.
        for (; length < chars.Length; length++)
        {
            var value = (char)Ps2Memory.Read16(ctx, ram, buffer + (uint)(length * 2));
            if (value == 0)
            {
                break;
            }
            chars[length] = value;
        }
        return new string(chars[..length]);
    }

    private static unsafe void WriteField(CpuContext* ctx, byte* ram, uint buffer, string text, int limit)
    {
        var count = Math.Min(limit, text.Length);
        for (var index = 0; index < count; index++)
        {
            Ps2Memory.Write16(ctx, ram, buffer + (uint)(index * 2), text[index]);
        }
        // The terminator always follows the copied text. With limit 5, "Robinson" writes "Robin"
        // in bytes 0–9 and a zero at byte 10.
        Ps2Memory.Write16(ctx, ram, buffer + (uint)(count * 2), 0);
    }

    private static bool ValidRam(uint address, uint size) =>
        address >= 0x100000 && address <= RuntimeConstants.Ps2MemorySize - size;

    public void Dispose()
    {
        // Can run repeatedly; errors from checking or killing the process are ignored, and _count
        // is left as is since IsOpen is already false.
        Volatile.Write(ref _visible, false);
        if (_process is not null)
        {
            try
            {
                if (!_process.HasExited)
                {
                    _process.Kill();
                }
            }
            catch (InvalidOperationException)
            {
            }
            catch (Win32Exception)
            {
            }
            _process.Dispose();
        }
        _process = null;
        _result = null;
        _keyboard = 0;
        _names = null;
    }
}
