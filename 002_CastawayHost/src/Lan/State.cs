namespace Castaway.Host.Lan;

internal enum AvatarKind { Sim, Macaco }

/// <summary>
/// Identifies the native input state that is currently accepting the local avatar.
/// The cook debug view has its own key mapping and must never receive movement relayed from another player.
/// </summary>
internal enum LocalMenu { Jogando, Pausa, Visual, Nome, Cozinhar }

/// <summary>Coarse outcome of comparing GS logo identities.</summary>
internal enum GameScreen { Inicializando, MenuPrincipal, CriarSim, Ilha, Carregando, Pausa, Nome, OutraTela, Ejetado }
