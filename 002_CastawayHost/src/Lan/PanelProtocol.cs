using System.Text.Json.Serialization;

namespace Castaway.Host.Lan;

/// <summary>Messages sent from the configuration panel (this player's PC) to the host runner.</summary>
internal sealed record PanelCommand(string Action, string Ip = "", int Port = LanWire.DefaultPort, string Code = "",
                                    string Avatar = "Sim", int Entry = -1);

/// <summary>Live state the host runner reports back to the panel.</summary>
internal sealed record PanelStatus(string Message, bool Connected, string Addresses, int Port, string Code,
                                   int Players, int HostArea, string[] Games,
                                   string Avatar = "Sim", bool IsHost = false);

[JsonSourceGenerationOptions(PropertyNamingPolicy = JsonKnownNamingPolicy.CamelCase)]
[JsonSerializable(typeof(PanelCommand))]
[JsonSerializable(typeof(PanelStatus))]
internal partial class PanelJsonContext : JsonSerializerContext;
