/*
 * Client for a LAN session: Join connects over IPv4 and trades a Hello for a Reply, then Send runs
 * one request-reply round trip at a time on that stream.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text.Json;
using System.Threading;
using System.Threading.Tasks;
using Castaway.Generated;
using System.Text.Json.Serialization;

namespace Castaway.Host.Lan;

internal sealed class LanPeer : IDisposable
{
	private readonly TcpClient _socket = new(AddressFamily.InterNetwork) { NoDelay = true };
	private readonly SemaphoreSlim _exchange = new(1, 1);

	public async Task<Reply> Join(IPAddress address, int port, string code, Profile profile, CancellationToken token)
	{
		await _socket.ConnectAsync(address, port, token);
		NetworkStream stream = _socket.GetStream();
		await LanWire.Write(stream, new Hello(LanWire.Version, code, profile), token);
		return await LanWire.Read<Reply>(stream, token);
	}
	public async Task<Reply> Send(Request request, CancellationToken token)
	{
		// Serialises callers so concurrent requests cannot interleave writes and reads on the
		// shared stream.
		await _exchange.WaitAsync(token);
		try
		{
			NetworkStream stream = _socket.GetStream();
			await LanWire.Write(stream, request, token);
			return await LanWire.Read<Reply>(stream, token);
		}
		catch
		{
			// Any failure disposes the socket, so later Send calls also fail.
			_socket.Dispose();
			throw;
		}
		finally
		{
			_exchange.Release();
		}
	}
	public void Dispose() => _socket.Dispose();
}
