/*
 * Frames JSON messages over TCP and serves a room with them. Each message is a 4-byte big-endian
 * length followed by UTF-8 JSON of 1 to 131072 bytes. LanServer starts accepting in its
 * constructor, turns away clients beyond 20 live handlers, and gives each new client 12 seconds to
 * send a Hello with the matching version and room code. After that it loops one request and one
 * reply against LanWorld, with a 45-second limit per exchange. When a joined connection ends,
 * Leave runs. Disposal cancels, stops the listener, and waits for the accept loop and all
 * handlers.
 */
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text.Json;

namespace Castaway.Host.Lan;

/// <summary>
/// The first message a joiner sends; the server answers it with a single Reply.
/// </summary>
internal sealed record Hello(int Protocol, string Code, Profile Profile);

internal static class LanWire
{
    public const int Version = 2;
    public const int DefaultPort = 21664;
    public const int MaxMessage = 131_072;

    public static async ValueTask<T> Read<T>(NetworkStream stream, CancellationToken cancel)
    {
        byte[] head = new byte[4];
        await stream.ReadExactlyAsync(head, cancel);
        int length = BinaryPrimitives.ReadInt32BigEndian(head);
        // Zero, negative (sign bit set) and oversized lengths are rejected before any payload
        // buffer is allocated.
        if (length is < 1 or > MaxMessage) throw new InvalidDataException("Tamanho de mensagem inválido.");
        byte[] payload = new byte[length];
        await stream.ReadExactlyAsync(payload, cancel);
        // A JSON literal null deserializes to null and is turned into InvalidDataException.
        return JsonSerializer.Deserialize<T>(payload, LanJson.Options) ?? throw new InvalidDataException("Mensagem vazia.");
    }

    public static async ValueTask Write<T>(NetworkStream stream, T value, CancellationToken cancel)
    {
        byte[] payload = JsonSerializer.SerializeToUtf8Bytes(value, LanJson.Options);
        // Size is checked before anything is written, so an oversized message leaves no partial
        // frame on the stream.
        if (payload.Length > MaxMessage) throw new InvalidDataException("Mensagem muito grande.");
        byte[] head = new byte[4];
        BinaryPrimitives.WriteInt32BigEndian(head, payload.Length);
        await stream.WriteAsync(head, cancel);
        await stream.WriteAsync(payload, cancel);
    }
}

internal sealed class LanServer : IAsyncDisposable
{
    public LanWorld World { get; }
    /// <summary>
    /// The upper bound is exclusive, so the code always has six digits, from 100000 to 999999.
    /// </summary>
    public string Code { get; } = System.Security.Cryptography.RandomNumberGenerator.GetInt32(100000, 1000000).ToString();
    private readonly TcpListener _listener;
    private readonly CancellationTokenSource _stop = new();
    /// <summary>
    /// Live handler tasks keyed by id; used for the client limit and awaited on disposal.
    /// </summary>
    private readonly System.Collections.Concurrent.ConcurrentDictionary<long, Task> _clients = new();
    private long _nextId;
    private readonly Task _accept;

    /// <summary>
    /// Reads the bound endpoint, so a requested port of 0 reports the port the system chose.
    /// </summary>
    public int Port => ((System.Net.IPEndPoint)_listener.LocalEndpoint).Port;

    public LanServer(LanWorld world, System.Net.IPAddress address, int port)
    {
        World = world;
        _listener = new TcpListener(address, port);
        _listener.Start(16);
        // Accepting starts during construction, so the room is reachable as soon as the
        // constructor returns.
        _accept = Accept();
    }

    private async Task Accept()
    {
        try
        {
            while (!_stop.IsCancellationRequested)
            {
                TcpClient socket = await _listener.AcceptTcpClientAsync(_stop.Token);
                // At 20 live handlers a new socket is closed at once without any reply.
                if (_clients.Count >= 20) { socket.Dispose(); continue; }
                long id = ++_nextId;
                Task handler = Serve(socket);
                // The removal continuation is attached after TryAdd, so even a handler that
                // already finished is removed from the map.
                _clients.TryAdd(id, handler);
                _ = handler.ContinueWith(_ => _clients.TryRemove(id, out Task? _), CancellationToken.None,
                    TaskContinuationOptions.ExecuteSynchronously, TaskScheduler.Default);
            }
        }
        catch (OperationCanceledException) when (_stop.IsCancellationRequested) { }
        catch (SocketException) when (_stop.IsCancellationRequested) { }
    }

    private async Task Serve(TcpClient socket)
    {
        // Stays empty unless World.Join succeeds, so finally calls Leave only for joined
        // connections.
        Guid connection = Guid.Empty;
        using (socket)
        try
        {
            socket.NoDelay = true;
            socket.Client.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.KeepAlive, true);
            NetworkStream stream = socket.GetStream();
            using var handshake = CancellationTokenSource.CreateLinkedTokenSource(_stop.Token);
            handshake.CancelAfter(TimeSpan.FromSeconds(12));
            Hello hello = await LanWire.Read<Hello>(stream, handshake.Token);

            Reply welcome;
            if (hello.Protocol != LanWire.Version || hello.Code != Code || hello.Profile?.Avatar == null)
                welcome = new(false, "Código da sala, versão ou perfil inválido.");
            else
                (connection, welcome) = World.Join(hello.Profile);

            // A refusal is still written, so the joiner can print the reason before the socket
            // closes.
            await LanWire.Write(stream, welcome, handshake.Token);
            if (!welcome.Ok)
                return;

            while (!_stop.IsCancellationRequested)
            {
                using var timeout = CancellationTokenSource.CreateLinkedTokenSource(_stop.Token);
                // Each exchange gets a fresh 45-second deadline covering its read and write. A
                // joiner's 4-second heartbeat keeps an idle client inside it.
                timeout.CancelAfter(TimeSpan.FromSeconds(45));
                Request request = await LanWire.Read<Request>(stream, timeout.Token);
                Reply reply = World.Handle(connection, request);
                await LanWire.Write(stream, reply, timeout.Token);
            }
        }
        catch (Exception exception) when (exception is IOException or SocketException or OperationCanceledException or JsonException or InvalidDataException or ObjectDisposedException or UnauthorizedAccessException) { }
        finally { if (connection != Guid.Empty) World.Leave(connection); }
    }

    public async ValueTask DisposeAsync()
    {
        // Cancelling ends the loops, and stopping the listener unblocks a pending accept.
        _stop.Cancel();
        _listener.Stop();
        await _accept;
        // Awaits a snapshot of the handlers that are still live.
        await Task.WhenAll(_clients.Values.ToArray());
        _stop.Dispose();
    }
}
