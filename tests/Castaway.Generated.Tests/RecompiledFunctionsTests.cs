using Castaway.Core;
using Castaway.Generated;

namespace Castaway.Generated.Tests;

public unsafe class RecompiledFunctionsTests
{
    [Fact]
    public void RegisterAll_RegistersRecompiledFunctionsButNotTheDispatcherForwarders()
    {
        RecompiledFunctions.RegisterAll();

        Assert.True(RuntimeDispatcher.Lookup(0x00263E90) != null);
        Assert.True(RuntimeDispatcher.Lookup(RecompiledFunctions.EntryPointAddress) != null);
        // sub_0047C808 only forwards to the dispatcher; registered at its own address it would call itself.
        Assert.True(RuntimeDispatcher.Lookup(0x0047C808) == null);
    }

    [Fact]
    public void Call_RunsLeafFunctionOnRam()
    {
        RecompiledFunctions.RegisterAll();
        byte[] ram = GC.AllocateArray<byte>(CpuContext.RamSize, pinned: true);
        CpuContext context = default;
        context.Initialize();
        CpuContext* ctx = &context;
        fixed (byte* r = ram)
        {
            // sub_00263E90 increments the word at a0+16, leaves it in v0 and returns to ra.
            BitConverter.TryWriteBytes(ram.AsSpan(0x00200010), 41u);
            ctx->SetU32(4, 0x00200000);
            ctx->SetU32(31, 0x00100123);

            RuntimeDispatcher.Call(0x00263E90, ctx, r);

            Assert.Equal(42u, BitConverter.ToUInt32(ram, 0x00200010));
            Assert.Equal(42u, ctx->GetU32(2));
            Assert.Equal(0x00100123u, ctx->PC);
        }
    }

    [Fact]
    public void Call_RunsFunctionWrittenWithIndexedRegisterViews()
    {
        RecompiledFunctions.RegisterAll();
        byte[] ram = GC.AllocateArray<byte>(CpuContext.RamSize, pinned: true);
        CpuContext context = default;
        context.Initialize();
        CpuContext* ctx = &context;
        fixed (byte* r = ram)
        {
            // sub_004626D8 (ctx->U32[n], ctx->S32[n] = v, ctx->FpuBits(f)) stores f12 at a0+488 and sets v0 to 1.
            ctx->F[12] = 1.5f;
            ctx->SetU32(4, 0x00200000);
            ctx->SetU32(31, 0x00100123);

            RuntimeDispatcher.Call(0x004626D8, ctx, r);

            Assert.Equal(BitConverter.SingleToUInt32Bits(1.5f), BitConverter.ToUInt32(ram, 0x00200000 + 488));
            Assert.Equal(1u, ctx->GetU32(2));
            Assert.Equal(0x00100123u, ctx->PC);
        }
    }

    [Fact]
    public void Call_LooksKeysUpOnlyAmongTheDescriptorsCount()
    {
        RecompiledFunctions.RegisterAll();
        byte[] ram = GC.AllocateArray<byte>(CpuContext.RamSize, pinned: true);
        CpuContext context = default;
        context.Initialize();
        CpuContext* ctx = &context;
        void Word(int at, uint value) => BitConverter.TryWriteBytes(ram.AsSpan(at), value);
        fixed (byte* r = ram)
        {
            // sub_00356620: object +4 -> descriptor (+4 keys, 12-byte entries with the key at +8;
            // +8 values; +12 count 3). The word after the third entry holds key 40 as well.
            Word(0x00200000, 1);
            Word(0x00200004, 0x00200100);
            Word(0x00200104, 0x00200200);
            Word(0x00200108, 0x00200300);
            Word(0x0020010C, 3);
            for (int i = 0; i < 4; i++)
            {
                Word(0x00200208 + 12 * i, 10u * (uint)(i + 1));
                Word(0x00200300 + 4 * i, 100u * (uint)(i + 1));
            }
            foreach (var (key, value) in new[] { (20u, 200u), (40u, 0u) })
            {
                ctx->SetU32(4, 0x00200000);
                ctx->SetU32(5, key);
                ctx->SetU32(31, 0x00100123);

                RuntimeDispatcher.Call(0x00356620, ctx, r);

                Assert.Equal(value, ctx->GetU32(2));
            }
        }
    }

    [Fact]
    public void Call_MakesTheFollowUpHandlerCallWhenTheListCountIsZero()
    {
        RecompiledFunctions.RegisterAll();
        byte[] ram = GC.AllocateArray<byte>(CpuContext.RamSize, pinned: true);
        CpuContext context = default;
        context.Initialize();
        CpuContext* ctx = &context;
        void Word(int at, uint value) => BitConverter.TryWriteBytes(ram.AsSpan(at), value);
        fixed (byte* r = ram)
        {
            // sub_0018A280: object 0x200000, its count at +0x28000+13648 stays 0. The handler object at
            // +0x28000+13832 has its table at +96; the table's +620 names sub_0017A368, which clears +192.
            Word(0x00228000 + 13832, 0x00300000);
            Word(0x00300000 + 96, 0x00300100);
            Word(0x00300100 + 620, 0x0017A368);
            Word(0x00300000 + 192, 0x12345678);
            ctx->SetU32(4, 0x00200000);
            ctx->SetU32(29, 0x01F00000);
            ctx->SetU32(31, 0x00100123);

            RuntimeDispatcher.Call(0x0018A280, ctx, r);

            Assert.Equal(0u, BitConverter.ToUInt32(ram, 0x00300000 + 192));
            Assert.Equal(0x00100123u, ctx->PC);
        }
    }

    [Fact]
    public void Call_LooksUpTheKeyThatSelectorTwoNamesAtOffsetFour()
    {
        RecompiledFunctions.RegisterAll();
        byte[] ram = GC.AllocateArray<byte>(CpuContext.RamSize, pinned: true);
        CpuContext context = default;
        context.Initialize();
        CpuContext* ctx = &context;
        void Word(int at, uint value) => BitConverter.TryWriteBytes(ram.AsSpan(at), value);
        uint key = 0;
        // The hook takes the place of the lookup sub_0021FD00, notes its key (a1) and ends the run.
        RuntimeDispatcher.RegisterHook(0x0021FD00, (c, r) => { key = c->GetU32(5); throw new OperationCanceledException(); });
        try
        {
            fixed (byte* r = ram)
            {
                // sub_00226948: a2's halfword +2 is selector 2, and a1's +16 -> +4 leads to the keys
                // at +4 (0x1234) and +8 (0x5678).
                Word(0x00210010, 0x00220000);
                Word(0x00220004, 0x00230000);
                Word(0x00230004, 0x1234);
                Word(0x00230008, 0x5678);
                Word(0x00240000, 2u << 16);
                ctx->SetU32(4, 0x00200000);
                ctx->SetU32(5, 0x00210000);
                ctx->SetU32(6, 0x00240000);
                ctx->SetU32(29, 0x01F00000);
                ctx->SetU32(31, 0x00100123);

                byte* guestRam = r;
                Assert.Throws<OperationCanceledException>(() => RuntimeDispatcher.Call(0x00226948, ctx, guestRam));
            }
        }
        finally
        {
            RuntimeDispatcher.ClearHooks();
        }
        Assert.Equal(0x1234u, key);
    }
}
