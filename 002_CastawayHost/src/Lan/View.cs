/*
 * Immutable snapshot of a player's session and world state.
 */
using System.Collections.Generic;

namespace Castaway.Host.Lan;

/// <summary>
/// Record equality compares Nearby, Games, Collected and AnimalNames by reference, not by contents.
/// </summary>
internal sealed record View(Avatar Self, int Area, long Epoch, Transfer Loading, bool Joining, Place Position,
    LocalMenu Menu, bool WorldPaused, long WorldMilliseconds, int Players, Peer[] Nearby, string[] Collected,
    Dictionary<string, string> AnimalNames, long WorldRevision, GamePeer[] Games, int HostArea);
