/*
 * Immutable records for avatars, profiles, peers and transfers, plus a position type that checks
 * its own coordinates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Numerics;
using System.Text.Json.Serialization;

namespace Castaway.Host.Lan;

internal sealed record Avatar(Guid Id, string Name, AvatarKind Kind, string Appearance,
	Dictionary<string, int> Inventory, long Revision)
{
	/// <summary>
	/// Compares every field except Revision; inventories match when counts agree and each key has
	/// an equal value elsewhere, so {a:1,b:2} matches {b:2,a:1}.
	/// </summary>
	public bool HasSameContents(Avatar other) => Id == other.Id && Name == other.Name && Kind == other.Kind &&
		Appearance == other.Appearance && Inventory.Count == other.Inventory.Count &&
		Inventory.All(item => other.Inventory.TryGetValue(item.Key, out int count) && count == item.Value);
}

internal sealed record Profile(string Key, Avatar Avatar);
internal sealed record Peer(Guid Id, string Name, AvatarKind Kind, string Appearance, Place Position,
	LocalMenu Menu, long SkinRevision = 0, float Bearing = 0f);
internal sealed record Transfer(long Ticket, int Area);

internal readonly record struct Place(float X, float Y, float Z)
{
	/// <summary>
	/// Rejects NaN, infinities and any axis beyond 100000 in magnitude; (0, 5, 100001) is invalid.
	/// </summary>
	public bool Valid => float.IsFinite(X) && float.IsFinite(Y) && float.IsFinite(Z) &&
		MathF.Abs(X) <= 100000f && MathF.Abs(Y) <= 100000f && MathF.Abs(Z) <= 100000f;
}

internal sealed record GamePeer(string Name, GameReading Reading);
