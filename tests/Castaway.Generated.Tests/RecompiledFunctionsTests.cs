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
}
