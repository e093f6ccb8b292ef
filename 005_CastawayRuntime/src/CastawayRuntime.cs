/*
 * Assembles the host-side services (kernel, DMA, MMIO, DVD file system, pad, memory card, SPU2
 * audio and SIF RPC) into one runtime and connects them to a guest EE CPU through
 * RuntimeDispatcher delegates. The constructor builds the services in dependency order and routes
 * kernel SIF and VBlank callbacks into them. Install must then be given a CPU context and RAM: it
 * seeds BIOS memory, points the dispatcher's syscall and MMIO entry points at this runtime, and
 * can register hooks keyed by guest address. Most hooks either stand in for a guest function by
 * writing a result into register 2, or call RuntimeDispatcher.Call on a guest address with host
 * logic around the call. PumpPadSubsystem runs guest pad routines on a context that is saved and
 * restored around them, LoadElfSegmentsToRam places ELF segments in RAM, and Dispose stops guest
 * threads before releasing the services.
 */
using System;
using System.IO;
using System.Buffers.Binary;
using System.Threading;
using Castaway.Core;
using Silk.NET.Input;

namespace Castaway.Runtime
{
    public sealed class CastawayRuntime : IDisposable
    {
        public EeKernel Kernel { get; }
        public DmaController Dma { get; }
        public MmioRouter Mmio { get; }
        public DvdVirtualFileSystem Dvd { get; }
        public PadService Pad { get; }
        public MemoryCardService MemoryCard { get; }
        public Spu2AudioService Audio { get; }
        public SifRpcRouter SifRpc { get; }
        /// <summary>
        /// Serializes the index, counter and slot updates in TransferQueueMessage across host
        /// threads. It is separate from Kernel.EaSemaLock, which guards only the semaphore words.
        /// </summary>
        private readonly object _messageQueueLock = new object();

        /// <summary>
        /// Construction order matters: Kernel is passed to Dma, Mmio, MemoryCard and SifRpc, Dvd
        /// must exist before Audio takes its delegates, and Audio must exist before its SPU2 RAM is
        /// attached to Dvd and before SifRpc is built.
        /// </summary>
        public unsafe CastawayRuntime(string? dvdRootPath = null, string? savesRootDir = null, bool initOpenAl = false)
        {
            Kernel = new EeKernel();
            Dma = new DmaController(Kernel);
            Mmio = new MmioRouter(Kernel, Dma);
            Dvd = new DvdVirtualFileSystem(dvdRootPath);
            Pad = new PadService();
            MemoryCard = new MemoryCardService(savesRootDir, Kernel);
            Audio = new Spu2AudioService(initOpenAl)
            {
                IsRadioArchive = Dvd.IsAudioStreamArchive,
                StreamFileReader = Dvd.ReadEaSlotAtOffset
            };
            Dvd.AttachSpu2Ram(Audio.Spu2Ram);
            SifRpc = new SifRpcRouter(Kernel, Dvd, Pad, MemoryCard, Audio);
            // Kernel SIF DMA requests go to SifRpc, SIF register reads and writes go to Mmio, and
            // each VBlank tick advances the audio heartbeat using the RAM pointer the kernel
            // passes in.
            Kernel.OnSifSetDma = SifRpc.HandleSifSetDma;
            Kernel.OnSifGetReg = Mmio.ReadSifReg;
            Kernel.OnSifSetReg = Mmio.WriteSifReg;
            Kernel.OnVBlankTick = ramPtr => Audio.AdvanceHeartbeat(ramPtr);
        }

        /// <summary>
        /// Mmio is bound to the initial context first. The syscall handler below binds it again to
        /// whichever context and RAM each syscall arrives with, so MMIO accesses made during that
        /// syscall use the caller's state.
        /// </summary>
        public unsafe void Install(CpuContext* ctx, byte* ram, bool installHleHooks = true)
        {
            Mmio.BindCaller(ctx, ram);
            // A null RAM pointer skips BIOS seeding, but the dispatcher bindings are still
            // installed.
            if (ram != null)
                EeKernel.SeedBiosMemory(ram);
            RuntimeDispatcher.SyscallHandler = (c, r, id) =>
            {
                Mmio.BindCaller(c, r);
                Kernel.DispatchSyscall(c, r, id);
            };
            RuntimeDispatcher.CustomMmioRead32 = Mmio.Read32;
            RuntimeDispatcher.CustomMmioWrite32 = Mmio.Write32;
            RuntimeDispatcher.CustomMmioRead128 = Mmio.Read128;
            RuntimeDispatcher.CustomMmioWrite128 = Mmio.Write128;

            // When false, the dispatcher gets only syscall and MMIO routing and no guest function
            // hooks.
            if (installHleHooks)
            {
                RegisterSlus21664Hooks();
            }
        }

        /// <summary>
        /// Registers RecoveredEeFunctions first and then hooks keyed by guest address. Several
        /// hooks call RuntimeDispatcher.Call with the same address they are registered at, so host
        /// logic runs before or after that call.
        /// </summary>
        public unsafe void RegisterSlus21664Hooks()
        {
            RecoveredEeFunctions.RegisterAll();

            // Bare-return guard for the empty callback.
            RuntimeDispatcher.RegisterFunction(0x0040_2A18, &ReturnFromEmptyCallback);

            // Both pad routines get their pad table entry restored from PadService before the
            // guest code runs.
            RuntimeDispatcher.RegisterHook(0x0047_9B28, (ctx, ram) =>
            {
                RestoreVirtualPadRegistration(ctx, ram);
                RuntimeDispatcher.Call(0x0047_9B28, ctx, ram);
            });
            RuntimeDispatcher.RegisterHook(0x0047_9AB0, (ctx, ram) =>
            {
                RestoreVirtualPadRegistration(ctx, ram);
                RuntimeDispatcher.Call(0x0047_9AB0, ctx, ram);
            });

            // Terminal callback finishes the guest thread directly.
            RuntimeDispatcher.RegisterHook(0x0010_00C8, (ctx, ram) =>
            {
                // Ends the current guest thread from the host instead of returning to a caller.
                Kernel.ExitCurrentThread(ctx, false);
            });

            RuntimeDispatcher.RegisterHook(0x0010_0000, (ctx, ram) =>
            {
                // Logs the current thread, the return address (register 31) and the first argument
                // (register 4), then returns 0 without running guest code.
                Console.WriteLine($"[HOOK 0x00100000 - Padding Guard] Ignored call to 0x00100000 from tid={Kernel.CurrentThreadId} RA=0x{ctx->GetU32(31):X8} a0=0x{ctx->GetU32(4):X8}");
                ctx->SetS32(2, 0);
            });

            // These five stubs return 0 in register 2 without running guest code.
            RuntimeDispatcher.RegisterHook(0x0048_9650, (ctx, ram) => { ctx->SetS32(2, 0); });
            RuntimeDispatcher.RegisterHook(0x0048_9B88, (ctx, ram) => { ctx->SetS32(2, 0); });
            RuntimeDispatcher.RegisterHook(0x0048_3150, (ctx, ram) => { ctx->SetS32(2, 0); });
            RuntimeDispatcher.RegisterHook(0x0048_9888, (ctx, ram) => { ctx->SetS32(2, 0); });
            RuntimeDispatcher.RegisterHook(0x0048_AE28, (ctx, ram) => { ctx->SetS32(2, 0); });

            // SIF command and RPC hooks.
            RuntimeDispatcher.RegisterHook(0x0048_5178, (ctx, ram) =>
            {
                // Only logs the command, packet and size, then returns 1; nothing is sent.
                uint cmd = ctx->GetU32(4);
                uint packet = ctx->GetU32(5);
                uint size = ctx->GetU32(6);
                uint ra = ctx->GetU32(31);
                Console.WriteLine($"[SIF CMD] cmd=0x{cmd:X8} packet=0x{packet:X8} size={size} RA=0x{ra:X8}");
                ctx->SetS32(2, 1);
            });
            RuntimeDispatcher.RegisterHook(0x0048_5A38, (ctx, ram) =>
            {
                // Rebinds Mmio to this caller before SifRpc uses it.
                Mmio.BindCaller(ctx, ram);
                int result = SifRpc.BindRpc(ram, ctx->GetU32(4), ctx->GetU32(5), ctx->GetU32(6));
                ctx->SetS32(2, result);
            });
            RuntimeDispatcher.RegisterHook(0x0048_5C18, (ctx, ram) =>
            {
                Mmio.BindCaller(ctx, ram);
                // CallRpc takes nine arguments. Registers 4 through 11 carry the first eight, and
                // the ninth is read from the first word at the stack pointer (register 29). If
                // that word would run past RamSize, 0 is passed instead.
                uint stackAddr = ctx->GetU32(29) & CpuContext.RamMask;
                uint endParam = stackAddr + 4u <= CpuContext.RamSize
                    ? BinaryPrimitives.ReadUInt32LittleEndian(new ReadOnlySpan<byte>(ram + stackAddr, 4))
                    : 0;
                int result = SifRpc.CallRpc(ctx, ram,
                    ctx->GetU32(4), ctx->GetU32(5), ctx->GetU32(6), ctx->GetU32(7),
                    (int)ctx->GetU32(8), ctx->GetU32(9), (int)ctx->GetU32(10),
                    ctx->GetU32(11), endParam);
                ctx->SetS32(2, result);
            });
            RuntimeDispatcher.RegisterHook(0x0048_5E18, (ctx, ram) => { ctx->SetS32(2, 0); });
            RuntimeDispatcher.RegisterHook(0x0048_6278, (ctx, ram) => { ctx->SetS32(2, 0); });

            // Returns at once and leaves every register as it was.
            RuntimeDispatcher.RegisterHook(0x0043_2BB0, (ctx, ram) => { /* return */ });
            // After the call, a0 is set to 0 and 0x0046_6EC8 is called on the same context, so its
            // result overwrites register 2.
            RuntimeDispatcher.RegisterHook(0x0046_9298, (ctx, ram) =>
            {
                RuntimeDispatcher.Call(0x0046_9298, ctx, ram);
                ctx->SetU32(4, 0);
                RuntimeDispatcher.Call(0x0046_6EC8, ctx, ram);
            });

            RuntimeDispatcher.RegisterHook(0x0048_32E0, (ctx, ram) =>
            {
                // Gives up the host CPU to other threads, then returns 0.
                Thread.Yield();
                ctx->SetS32(2, 0);
            });

            // Allocator serialization wrappers.
            RuntimeDispatcher.RegisterHook(0x003D_8428, (ctx, ram) =>
            {
                // The section is entered here but not exited. The hook at 0x0036_8510's partner,
                // 0x003D_8510, releases it, so the two guest functions bracket whatever runs
                // between them.
                Kernel.EnterAllocatorSection();
                RuntimeDispatcher.Call(0x003D_8428, ctx, ram);
            });
            RuntimeDispatcher.RegisterHook(0x003D_8510, (ctx, ram) =>
            {
                try { RuntimeDispatcher.Call(0x003D_8510, ctx, ram); }
                finally { Kernel.ExitAllocatorSection(); }
            });
            // Each of these four functions is wrapped in the allocator section, and the finally
            // releases it even if the call throws. Because the foreach variable is fresh on every
            // iteration, each closure calls its own address.
            foreach (var fnAddr in new uint[]
            {
                0x003C_0E78, 0x003C_10B8, 0x003C_1958, 0x003C_4148
            })
            {
                RuntimeDispatcher.RegisterHook(fnAddr, (ctx, ram) =>
                {
                    Kernel.EnterAllocatorSection();
                    try { RuntimeDispatcher.Call(fnAddr, ctx, ram); }
                    finally { Kernel.ExitAllocatorSection(); }
                });
            }

            // Channel message FIFO hooks (atomic + non-atomic).
            RuntimeDispatcher.RegisterHook(0x003D_C718, (ctx, ram) => TransferQueueMessage(ctx, ram, send: true));
            // Send and receive share one routine that differs only in which semaphore, index and
            // direction it uses.
            RuntimeDispatcher.RegisterHook(0x003D_C7E0, (ctx, ram) => TransferQueueMessage(ctx, ram, send: false));

            // Message queue / queue counting semaphore.
            RuntimeDispatcher.RegisterHook(0x003E_1ED0, (ctx, ram) =>
            {
                // The semaphore block at a0 is read at these offsets: +4 kernel sema id, +8 max
                // count, +12 number of waiters, +16 current count.
                uint ptr = ctx->GetU32(4) & CpuContext.RamMask;
                uint waitMode = ctx->GetU32(5);
                int result = 0;
                lock (Kernel.EaSemaLock)
                {
                    // With a1 = 0xFFFFFFFF the hook blocks until the count is nonzero. Any other
                    // value makes a single attempt and can return 0.
                    if (waitMode == 0xFFFFFFFF)
                    {
                        while (BinaryPrimitives.ReadInt32LittleEndian(new ReadOnlySpan<byte>((byte*)((nuint)(nint)ram + ptr + 16), 4)) == 0)
                        {
                            int waiting = BinaryPrimitives.ReadInt32LittleEndian(new ReadOnlySpan<byte>((byte*)((nuint)(nint)ram + ptr + 12), 4));
                            BinaryPrimitives.WriteInt32LittleEndian(new Span<byte>((byte*)((nuint)(nint)ram + ptr + 12), 4), waiting + 1);
                            int semaId = BinaryPrimitives.ReadInt32LittleEndian(new ReadOnlySpan<byte>((byte*)((nuint)(nint)ram + ptr + 4), 4));
                            // The lock is released before WaitSema so a signalling hook can take
                            // it and wake this waiter. Monitor.Enter in the finally takes it back,
                            // keeping the lock statement's own exit balanced.
                            Monitor.Exit(Kernel.EaSemaLock);
                            try
                            {
                                uint oldRa = ctx->GetU32(31);
                                // WaitSema sees this return address instead of the caller's. The
                                // caller's value is restored in the finally even if the wait
                                // throws.
                                ctx->SetU32(31, 0x003E_1F38);
                                try
                                {
                                    Kernel.WaitSema(ctx, ram, semaId);
                                }
                                finally
                                {
                                    ctx->SetU32(31, oldRa);
                                }
                            }
                            finally
                            {
                                Monitor.Enter(Kernel.EaSemaLock);
                            }
                        }
                    }

                    // Takes one unit if any is left. For example, a count of 2 becomes 1 and the
                    // hook returns 1, while a count of 0 is left as it is and the hook returns 0.
                    int value = BinaryPrimitives.ReadInt32LittleEndian(new ReadOnlySpan<byte>((byte*)((nuint)(nint)ram + ptr + 16), 4));
                    if (value != 0)
                    {
                        BinaryPrimitives.WriteInt32LittleEndian(new Span<byte>((byte*)((nuint)(nint)ram + ptr + 16), 4), value - 1);
                        result = 1;
                    }
                }
                ctx->SetS32(2, result);
            });
            // Signal: the count is raised but capped at max count, so a count of 3 with a max of 3
            // stays 3. If waiters are recorded, one is removed from the tally and its kernel sema
            // is noted for waking. This variant returns 1.
            RuntimeDispatcher.RegisterHook(0x003E_1F98, (ctx, ram) =>
            {
                uint ptr = ctx->GetU32(4) & CpuContext.RamMask;
                int wakeSemaId = -1;
                lock (Kernel.EaSemaLock)
                {
                    int count = BinaryPrimitives.ReadInt32LittleEndian(new ReadOnlySpan<byte>((byte*)((nuint)(nint)ram + ptr + 16), 4));
                    int maxCount = BinaryPrimitives.ReadInt32LittleEndian(new ReadOnlySpan<byte>((byte*)((nuint)(nint)ram + ptr + 8), 4));
                    if (count < maxCount)
                        BinaryPrimitives.WriteInt32LittleEndian(new Span<byte>((byte*)((nuint)(nint)ram + ptr + 16), 4), count + 1);

                    int waiting = BinaryPrimitives.ReadInt32LittleEndian(new ReadOnlySpan<byte>((byte*)((nuint)(nint)ram + ptr + 12), 4));
                    if (waiting != 0)
                    {
                        BinaryPrimitives.WriteInt32LittleEndian(new Span<byte>((byte*)((nuint)(nint)ram + ptr + 12), 4), waiting - 1);
                        wakeSemaId = BinaryPrimitives.ReadInt32LittleEndian(new ReadOnlySpan<byte>((byte*)((nuint)(nint)ram + ptr + 4), 4));
                    }
                }
                // SignalSema runs after EaSemaLock is released, so the woken waiter can take the
                // lock again in the wait hook.
                if (wakeSemaId >= 0)
                    Kernel.SignalSema(wakeSemaId);
                ctx->SetS32(2, 1);
            });
            // Same signal logic as the previous hook, but register 2 is left untouched.
            RuntimeDispatcher.RegisterHook(0x003E_2020, (ctx, ram) =>
            {
                uint ptr = ctx->GetU32(4) & CpuContext.RamMask;
                int wakeSemaId = -1;
                lock (Kernel.EaSemaLock)
                {
                    int count = BinaryPrimitives.ReadInt32LittleEndian(new ReadOnlySpan<byte>((byte*)((nuint)(nint)ram + ptr + 16), 4));
                    int maxCount = BinaryPrimitives.ReadInt32LittleEndian(new ReadOnlySpan<byte>((byte*)((nuint)(nint)ram + ptr + 8), 4));
                    if (count < maxCount)
                        BinaryPrimitives.WriteInt32LittleEndian(new Span<byte>((byte*)((nuint)(nint)ram + ptr + 16), 4), count + 1);

                    int waiting = BinaryPrimitives.ReadInt32LittleEndian(new ReadOnlySpan<byte>((byte*)((nuint)(nint)ram + ptr + 12), 4));
                    if (waiting != 0)
                    {
                        BinaryPrimitives.WriteInt32LittleEndian(new Span<byte>((byte*)((nuint)(nint)ram + ptr + 12), 4), waiting - 1);
                        wakeSemaId = BinaryPrimitives.ReadInt32LittleEndian(new ReadOnlySpan<byte>((byte*)((nuint)(nint)ram + ptr + 4), 4));
                    }
                }
                if (wakeSemaId >= 0)
                    Kernel.SignalSema(wakeSemaId);
            });

            // These three stubs return 1 without running guest code.
            RuntimeDispatcher.RegisterHook(0x0048_93E0, (ctx, ram) => { ctx->SetS32(2, 1); });
            RuntimeDispatcher.RegisterHook(0x0048_9390, (ctx, ram) => { ctx->SetS32(2, 1); });
            RuntimeDispatcher.RegisterHook(0x0041_9900, (ctx, ram) => { ctx->SetS32(2, 1); });

            // DVD HLE bridge.
            RuntimeDispatcher.RegisterHook(0x0048_6C80, (ctx, ram) =>
            {
                // The file name is read from a guest C string at a0, bounded to 256 bytes, and the
                // DVD handle is returned in register 2.
                string filename = DvdVirtualFileSystem.ReadGuestCString(ram, ctx->GetU32(4), 256);
                int info = unchecked((int)ctx->GetU32(5));
                int handle = Dvd.Open(filename, info);
                ctx->SetS32(2, handle);
            });
            RuntimeDispatcher.RegisterHook(0x0048_6F10, (ctx, ram) =>
            {
                int handle = unchecked((int)ctx->GetU32(4));
                ctx->SetS32(2, Dvd.Close(handle));
            });
            RuntimeDispatcher.RegisterHook(0x0048_7088, (ctx, ram) =>
            {
                int handle = unchecked((int)ctx->GetU32(4));
                int offset = unchecked((int)ctx->GetU32(5));
                int whence = unchecked((int)ctx->GetU32(6));
                // The 64-bit seek result is narrowed with unchecked, so values above int range
                // wrap.
                ctx->SetS32(2, unchecked((int)Dvd.Seek(handle, offset, whence)));
            });
            RuntimeDispatcher.RegisterHook(0x0048_72C8, (ctx, ram) =>
            {
                int handle = unchecked((int)ctx->GetU32(4));
                uint guestDst = ctx->GetU32(5);
                int length = unchecked((int)ctx->GetU32(6));
                ctx->SetS32(2, Dvd.ReadToRam(handle, ram, guestDst, length));
            });
            RuntimeDispatcher.RegisterHook(0x0042_EAE0, (ctx, ram) =>
            {
                // Each EA file system slot call passes the two guest argument registers through
                // and returns the service's int result.
                int status = Dvd.OpenEaFileSysSlot(ram, ctx->GetU32(4), ctx->GetU32(5));
                ctx->SetS32(2, status);
            });
            RuntimeDispatcher.RegisterHook(0x0042_EEB8, (ctx, ram) =>
            {
                int closed = Dvd.CloseEaFileSysSlot(ram, ctx->GetU32(4), ctx->GetU32(5));
                ctx->SetS32(2, closed);
            });
            RuntimeDispatcher.RegisterHook(0x0042_F6C8, (ctx, ram) =>
            {
                int read = Dvd.ReadEaFileSysSlot(ram, ctx->GetU32(4), ctx->GetU32(5), null);
                ctx->SetS32(2, read);
            });

            RuntimeDispatcher.RegisterHook(0x0036_1460, (ctx, ram) =>
            {
                // When the word at 0x0052_994C is nonzero the guest function is skipped entirely.
                // Otherwise it runs and both words at 0x0052_9918 and 0x0052_991C are cleared
                // afterwards.
                if (Ps2Memory.Read32(ctx, ram, 0x0052_994C) != 0)
                {
                    return;
                }

                RuntimeDispatcher.Call(0x0036_1460, ctx, ram);
                Ps2Memory.Write32(ctx, ram, 0x0052_9918, 0);
                Ps2Memory.Write32(ctx, ram, 0x0052_991C, 0);
            });
            RuntimeDispatcher.RegisterHook(0x0036_11D8, (ctx, ram) =>
            {
                // After the guest function, if either word was left nonzero, 0x0036_1460 runs once
                // more and both words are cleared again.
                RuntimeDispatcher.Call(0x0036_11D8, ctx, ram);
                if (Ps2Memory.Read32(ctx, ram, 0x0052_991C) != 0 ||
                    Ps2Memory.Read32(ctx, ram, 0x0052_9918) != 0)
                {
                    RuntimeDispatcher.Call(0x0036_1460, ctx, ram);
                    Ps2Memory.Write32(ctx, ram, 0x0052_9918, 0);
                    Ps2Memory.Write32(ctx, ram, 0x0052_991C, 0);
                }
            });

            RuntimeDispatcher.RegisterHook(0x0041_7A88, (ctx, ram) =>
            {
                // Replaces the guest function with a loop that calls 0x0041_7BD0 while the two
                // words at 0x0059_4E90 and 0x0059_4E94 differ. The guard caps it at 64 calls, so
                // the loop ends even if the words never match.
                int guard = 0;
                while (guard++ < 64 &&
                       Ps2Memory.Read32(ctx, ram, 0x0059_4E90) != Ps2Memory.Read32(ctx, ram, 0x0059_4E94))
                {
                    ctx->SetU32(4, 0x0059_4DF8);
                    RuntimeDispatcher.Call(0x0041_7BD0, ctx, ram);
                }
            });

            // Only yields the host thread.
            RuntimeDispatcher.RegisterHook(0x003D_F2F0, (ctx, ram) => { Thread.Yield(); });
        }

        /// <summary>
        /// Registered as a direct function at 0x0040_2A18. When CheckEntry returns false, control
        /// goes straight back to the return address in register 31.
        /// </summary>
        private static unsafe void ReturnFromEmptyCallback(CpuContext* ctx, byte* ram)
        {
            if (!RuntimeDispatcher.CheckEntry(0x0040_2A18, ctx, ram))
            {
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            }
        }

        /// <summary>
        /// The port from a0 must be 0 or 1 and the slot from a1 must be 0 to 3. The unsigned casts
        /// also reject negative values, and nothing is written unless PadService knows a nonzero
        /// pad area for that port and slot.
        /// </summary>
        private unsafe void RestoreVirtualPadRegistration(CpuContext* ctx, byte* ram)
        {
            int port = ctx->GetS32(4);
            int slot = ctx->GetS32(5);
            if ((uint)port >= 2u || (uint)slot >= 4u ||
                !Pad.TryGetPadArea(port, slot, out uint guestPadAddress) || guestPadAddress == 0)
            {
                return;
            }

            // Each port spans 112 bytes and each slot 28 bytes. For example, port 1 slot 2 gives
            // 0x005A_D250 + 112 + 56 = 0x005A_D2F8.
            uint padArrayAddress = 0x005A_D250u + (112u * (uint)port + 28u * (uint)slot);
            // The pad address and the flag at +16 are rewritten only when the pointer differs or
            // the flag is zero.
            if (Ps2Memory.Read32(ctx, ram, padArrayAddress) != guestPadAddress ||
                Ps2Memory.Read32(ctx, ram, padArrayAddress + 16) == 0)
            {
                Ps2Memory.Write32(ctx, ram, padArrayAddress, guestPadAddress);
                Ps2Memory.Write32(ctx, ram, padArrayAddress + 16, 1);
            }
        }

        public unsafe void PumpPadSubsystem(
            CpuContext* ctx,
            byte* ram,
            float mouseX = 0.0f,
            float mouseY = 0.0f,
            Ps2PadButtons mouseButtons = Ps2PadButtons.None)
        {
            // With no context or RAM, nothing runs, not even the pad frame step.
            if (ctx == null || ram == null)
                return;

            Pad.StepFrame(ram, mouseX, mouseY, mouseButtons);

            uint packet = Ps2Memory.Read32(ctx, ram, 0x0050_A758u);
            // Without a packet pointer at 0x0050_A758, only PadService advances and no guest
            // routine is called.
            if (packet == 0)
                return;

            // Sets bit value 2 in the packet word at +4 and writes 1 at +0x240. The same marks are
            // applied to the mirror's graphics packet unless it is null or the same packet.
            Ps2Memory.Write32(ctx, ram, packet + 0x04, Ps2Memory.Read32(ctx, ram, packet + 0x04) | 2u);
            Ps2Memory.Write32(ctx, ram, packet + 0x240, 1u);

            uint mirrorPacket = Ps2Memory.Read32(ctx, ram, 0x004A_067Cu);
            if (mirrorPacket != 0)
            {
                uint graphicsPacket = Ps2Memory.Read32(ctx, ram, mirrorPacket + 0x04);
                if (graphicsPacket != 0 && graphicsPacket != packet)
                {
                    Ps2Memory.Write32(ctx, ram, graphicsPacket + 0x04, Ps2Memory.Read32(ctx, ram, graphicsPacket + 0x04) | 2u);
                    Ps2Memory.Write32(ctx, ram, graphicsPacket + 0x240, 1u);
                }
            }

            // The whole CPU context is copied here and written back in the finally, so the guest
            // calls below leave no register changes on the caller's context, even if one throws.
            var saved = *ctx;
            try
            {
                ctx->SetU32(4, 0x0059_4DF8);
                RuntimeDispatcher.Call(0x0043_2C48, ctx, ram);

                // The packet flags are applied again after 0x0043_2C48 runs, before 0x0041_7940
                // and the drain loop.
                Ps2Memory.Write32(ctx, ram, packet + 0x04, Ps2Memory.Read32(ctx, ram, packet + 0x04) | 2u);
                Ps2Memory.Write32(ctx, ram, packet + 0x240, 1u);

                if (mirrorPacket != 0)
                {
                    uint graphicsPacket = Ps2Memory.Read32(ctx, ram, mirrorPacket + 0x04);
                    if (graphicsPacket != 0 && graphicsPacket != packet)
                    {
                        Ps2Memory.Write32(ctx, ram, graphicsPacket + 0x04, Ps2Memory.Read32(ctx, ram, graphicsPacket + 0x04) | 2u);
                        Ps2Memory.Write32(ctx, ram, graphicsPacket + 0x240, 1u);
                    }
                }

                ctx->SetU32(4, 0x0059_4DF8);
                RuntimeDispatcher.Call(0x0041_7940, ctx, ram);

                // Same bounded drain as the hook at 0x0041_7A88: at most 64 calls while the two
                // words differ.
                int guard = 0;
                while (guard++ < 64 &&
                       Ps2Memory.Read32(ctx, ram, 0x0059_4E90) != Ps2Memory.Read32(ctx, ram, 0x0059_4E94))
                {
                    ctx->SetU32(4, 0x0059_4DF8);
                    RuntimeDispatcher.Call(0x0041_7BD0, ctx, ram);
                }
            }
            finally
            {
                *ctx = saved;
            }
        }

        public static unsafe void LoadElfSegmentsToRam(string elfPath, byte* ram)
        {
            // Keeps the low 25 bits of each virtual address. For example, 0x80100000 maps to RAM
            // offset 0x00100000.
            const ulong ramMask = 0x01FFFFFF;

            using var fs = new FileStream(elfPath, FileMode.Open, FileAccess.Read, FileShare.ReadWrite);
            var elfHeader = new byte[52];
            if (fs.Read(elfHeader) < 52)
            {
                throw new InvalidDataException("Invalid ELF header.");
            }

            // Reads the 32-bit little-endian ELF header fields: the program header table offset,
            // the entry size and the entry count.
            uint phoff = BinaryPrimitives.ReadUInt32LittleEndian(elfHeader.AsSpan(0x1C));
            ushort phentsize = BinaryPrimitives.ReadUInt16LittleEndian(elfHeader.AsSpan(0x2A));
            ushort phnum = BinaryPrimitives.ReadUInt16LittleEndian(elfHeader.AsSpan(0x2C));

            var phEntry = new byte[32];
            for (int i = 0; i < phnum; i++)
            {
                fs.Seek(phoff + (long)i * phentsize, SeekOrigin.Begin);
                // A short read of a program header ends the scan, and the remaining entries are
                // ignored.
                if (fs.Read(phEntry) < 32)
                {
                    break;
                }

                uint pType = BinaryPrimitives.ReadUInt32LittleEndian(phEntry.AsSpan(0x00));
                if (pType == 1) // PT_LOAD
                {
                    uint pOffset = BinaryPrimitives.ReadUInt32LittleEndian(phEntry.AsSpan(0x04));
                    uint pVaddr = BinaryPrimitives.ReadUInt32LittleEndian(phEntry.AsSpan(0x08));
                    uint pFileSz = BinaryPrimitives.ReadUInt32LittleEndian(phEntry.AsSpan(0x10));
                    uint pMemSz = BinaryPrimitives.ReadUInt32LittleEndian(phEntry.AsSpan(0x14));

                    uint ramAddr = (uint)((ulong)pVaddr & ramMask);
                    // Segments whose memory or file image would extend past RamSize are skipped
                    // without an error.
                    if (ramAddr + pMemSz <= CpuContext.RamSize && (ulong)ramAddr + pFileSz <= CpuContext.RamSize)
                    {
                        // The full memory size is zeroed first, so any part beyond the file size
                        // stays zero. File bytes then overwrite the start of the segment.
                        var memSpan = new Span<byte>(ram + ramAddr, (int)pMemSz);
                        memSpan.Clear();

                        if (pFileSz > 0)
                        {
                            fs.Seek(pOffset, SeekOrigin.Begin);
                            var fileSpan = new Span<byte>(ram + ramAddr, (int)pFileSz);
                            int readTotal = 0;
                            // FileStream.Read can return fewer bytes than requested, so reading
                            // repeats until the file size is reached. Hitting end of file stops it
                            // and leaves the rest zeroed.
                            while (readTotal < pFileSz)
                            {
                                int r = fs.Read(fileSpan.Slice(readTotal));
                                if (r <= 0)
                                    break;
                                readTotal += r;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The queue uses two semaphore blocks: one at queue and one at queue + 20. Send waits on
        /// the first, writes at the index at +40 and signals the second. Receive waits on the
        /// second, reads at the index at +44 and signals the first. A nonzero a2 makes the wait
        /// block.
        /// </summary>
        private unsafe void TransferQueueMessage(CpuContext* ctx, byte* ram, bool send)
        {
            uint queue = ctx->GetU32(4);
            uint message = ctx->GetU32(5);
            bool urgent = ctx->GetU32(6) != 0;
            ctx->SetU32(4, send ? queue : queue + 20);
            ctx->SetU32(5, unchecked((uint)(urgent ? -1 : 0)));
            RuntimeDispatcher.Call(0x003E_1ED0, ctx, ram);
            // A failed wait returns register 2 as the wait hook set it, which is 0.
            if (ctx->GetU32(2) == 0)
                return;

            lock (_messageQueueLock)
            {
                uint indexAddr = queue + (send ? 40u : 44u);
                uint index = Ps2Memory.Read32(ctx, ram, indexAddr);
                uint capacity = Ps2Memory.Read32(ctx, ram, queue + 48);
                uint bufferAddr = Ps2Memory.Read32(ctx, ram, queue + 52);
                // The buffer is rejected when capacity is zero, the index is out of range or the
                // buffer address is null. In that case 0 is returned and no semaphore is
                // signalled.
                if (capacity == 0 || index >= capacity || bufferAddr == 0)
                {
                    ctx->SetU32(2, 0);
                    return;
                }

                uint slot = bufferAddr + index * 4u;
                // The index wraps around the ring buffer. For example, with capacity 8, index 7
                // advances to 0.
                uint next = (index + 1u) % capacity;
                if (send)
                {
                    Ps2Memory.Write32(ctx, ram, slot, message);
                    uint total = Ps2Memory.Read32(ctx, ram, queue + 60);
                    Ps2Memory.Write32(ctx, ram, queue + 60, total + 1);
                    uint firstFree = Ps2Memory.Read32(ctx, ram, queue + 44);
                    // Counts the occupied slots from the new write index back to the read index.
                    // For example, with capacity 8, next 2 and firstFree 6, used is 8 - 6 + 2 = 4.
                    // The peak at +64 keeps the largest value seen, and +60 counts every send.
                    uint used = next >= firstFree ? next - firstFree : capacity - firstFree + next;
                    uint peak = Ps2Memory.Read32(ctx, ram, queue + 64);
                    if (used > peak)
                        Ps2Memory.Write32(ctx, ram, queue + 64, used);
                }
                else
                {
                    // A null destination pointer drops the received message but still advances the
                    // read index.
                    if (message != 0)
                        Ps2Memory.Write32(ctx, ram, message, Ps2Memory.Read32(ctx, ram, slot));
                }

                Ps2Memory.Write32(ctx, ram, indexAddr, next);
            }
            // Signals the opposite semaphore so the other side can proceed, then reports success
            // in register 2.
            ctx->SetU32(4, send ? queue + 20 : queue);
            RuntimeDispatcher.Call(0x003E_1F98, ctx, ram);
            ctx->SetU32(2, 1);
        }

        public void Dispose()
        {
            // Mmio is disposed only when the guest threads shut down within the given limit. The
            // DVD, memory card and audio services are disposed in every case.
            if (Kernel.ShutdownThreads(250))
            {
                Mmio.Dispose();
            }
            Dvd.Dispose();
            MemoryCard.Dispose();
            Audio.Dispose();
        }
    }
}
