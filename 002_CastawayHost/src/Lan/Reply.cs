/*
 * Success flag and message, with optional extras that default to null or zero.
 */
using System;

namespace Castaway.Host.Lan;

internal sealed record Reply(
    bool Ok,
    string Message,
    View? State = null,
    byte[]? Payload = null,
    string? Version = null,
    Guid Owner = default,
    uint Actor = 0,
    int Lot = 0);
