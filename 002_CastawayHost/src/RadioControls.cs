/*
 * Hooks two guest routines to forward radio events to the audio service, and installs nothing
 * unless three words of guest code match the expected values. The Primitive hook looks up an event
 * id from the operand block addressed by A2 and sends it before running the original routine. The
 * ResolveSound hook sends A1 instead, but only when no recognised Primitive call is in progress on
 * this thread and the return address is one fixed value.
 */
namespace Castaway.Host;

using Castaway.Core;
using Castaway.Runtime;

internal static unsafe class RadioControls
{
    /// <summary>
    /// Saved and restored around each Primitive call, so a nested call leaves the outer call's
    /// value intact.
    /// </summary>
    [ThreadStatic] static bool _matchedPrimitive;
    const uint Primitive = 0x00234CF8, ResolveSound = 0x004128A0;

    internal static void Install(CpuContext* ctx, byte* ram, string dvd, Spu2AudioService audio)
    {
        if (Ps2Memory.Read32(ctx, ram, Primitive) != 0x27BDFF70u ||
            Ps2Memory.Read32(ctx, ram, 0x00234EA4u) != 0x0C104A28u ||
            Ps2Memory.Read32(ctx, ram, ResolveSound) != 0x27BDFFF0u) return;
        audio.OpenRadio(dvd);
        RuntimeDispatcher.RegisterHook(Primitive, (c, r) =>
        {
            var id = AuthoredEvent(c, r, c->GetU32(MipsReg.A2));
            var outer = _matchedPrimitive;
            _matchedPrimitive = id != 0;
            try { if (_matchedPrimitive) audio.RadioEvent(id); RuntimeDispatcher.Call(Primitive, c, r); }
            finally { _matchedPrimitive = outer; }
        });
        RuntimeDispatcher.RegisterHook(ResolveSound, (c, r) =>
        {
            if (!_matchedPrimitive && c->GetU32(MipsReg.Ra) == 0x00234EACu) audio.RadioEvent(c->GetU32(MipsReg.A1));
            RuntimeDispatcher.Call(ResolveSound, c, r);
        });
    }
    internal static uint AuthoredEvent(CpuContext* c, byte* r, uint operands)
    {
        // The bounds keep all four reads, from operands-4 to operands+8, inside
        // 0x100000–0x1FFFFFF, and word alignment is required. A result of 0 means no match and
        // sends nothing.
        if (operands is < 0x100004u or > 0x1FFFFF4u || (operands & 3u) != 0) return 0;
        var cue = Ps2Memory.Read32(c, r, operands - 4);
        var v = Ps2Memory.Read32(c, r, operands);
        var count = Ps2Memory.Read32(c, r, operands + 4);
        var body = Ps2Memory.Read32(c, r, operands + 8);
        return (cue, v, count, body) switch
        {
            (0xFD0B0017u, 0x100000Du, 0, 0xFD07018Fu) => 0x91F7BDEFu,
            (0xFD170017u, 0x100000Eu, 2, 0xFD090002u) => 0xB5408974u,
            (0xFD180017u, 0x1000011u, 0, 0xFDFE200Bu) => 0x254DC236u,
            (0xFD0E0017u, 0x12u,      2, 0xFD0F0118u) => 0x9E5C7B4Du,
            (0xFDFE0017u, 0x130u,     2, 0xFDFE0017u) => 0xD2A8CF28u,
            (0xFDFE0017u, 0x12Eu,     2, 0xFDFE0017u) => 0x5CEC94B2u,
            (0xFDFE0017u, 0x12Fu,     2, 0xFDFE0017u) => 0xFD1F51BDu,
            (0xFDFE0017u, 0x131u,     2, 0xFDFE0017u) => 0x759CE2B3u,
            (0xFDFE0017u, 0x132u,     2, 0xFDFE0030u) => 0x2E929E36u,
            (0xFDFE0017u, 0x133u,     2, 0xFDFE0017u) => 0x57542478u,
            _ => 0,
        };
    }
}
