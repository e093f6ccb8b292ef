/*
 * Emulates a group of routines on a CPU context and byte-addressed RAM. Arguments arrive in
 * registers 4 to 7 and results return in register 2. Register 29 acts as the stack pointer and
 * register 31 holds the return address. sub_0048A588 and sub_0048A6B8 check an ID against a
 * 64-byte record located from the ID's upper bits, then update that record's flag word at offset
 * 12; sub_0048A638 and sub_0048A7B0 wrap each of them between sub_004894F0 and a conditional
 * sub_00489540. sub_0048A8B0 builds a 64-node free list whose head word sits at 0x5B6300, and
 * sub_0048A900 runs a callback stored in a node and pushes the node back onto that list when the
 * callback returns zero. sub_0048A830 scales two values by 147456000 in 64-bit arithmetic and
 * combines them through sub_0048BAD0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
namespace Castaway.Generated
{
public static partial class RecompiledFunctions
{
public static unsafe void sub_0048A588(CpuContext* ctx, byte* ram)
{
    // When CheckEntry returns true the routine returns at once, before any frame is built, so
    // nothing needs restoring.
    if (RuntimeDispatcher.CheckEntry(0x48A588u, ctx, ram)) return;
    // 48-byte frame: registers 16, 17 and 31 are saved at offsets 0, 16 and 32 and reloaded from
    // the same slots before OnReturn.
    ctx->SetS32(29, ctx->GetS32(29) + -48);
    // The record address is (ID >> 10) << 6. For example, ID 0x0C05 gives index 3 and record
    // address 192, and its low 10 bits (5) must equal the word at 192+8.
    ctx->SetS32(2, (int)(ctx->GetU32(4) >> 10));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
    ctx->SetS32(16, (int)ctx->GetU32(2) << 6);
    // A negative ID (sign bit of the 64-bit register 4) skips the lookup and falls into the
    // 0x80008002 result.
    bool negative = ctx->GetS64(4) < 0L;
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
    bool matched = false;
    if (!negative)
    {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetU64(2, ctx->GetU64(4) & 1023ul);
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            ctx->SetS32(2, 4849664);
            matched = true;
        }
    }
    if (!matched)
    {
        // int.MinValue ORed with 32770 leaves 0x80008002 in the low 32 bits.
        ctx->SetS32(2, int.MinValue);
        ctx->SetU64(2, ctx->GetU64(2) | 32770ul);
    }
    else
    {
        // 0x4A0000 + 25624 = 0x4A6418, so the compared word is at 0x4A6434; if it equals the full
        // ID the result is 0x80000010.
        ctx->SetS32(2, ctx->GetS32(2) + 25624);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
        if (!(ctx->GetU64(3) == ctx->GetU64(4)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            bool flagSet = !(ctx->GetU64(2) == ctx->GetU64(0));
            // Register 2 is preset to 1 so that, when flag bit 0 is already set, the routine
            // returns 1 without touching the record.
            ctx->SetS32(2, 1);
            if (!flagSet)
            {
                ctx->SetU64(31, 0x48A5F0ul);
                // The result of sub_0048A3F0 is kept in register 17 because that register survives
                // the later calls; it is stored as 64 bits at record+16.
                sub_0048A3F0(ctx, ram);
                ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                // The flag word is read again after the call rather than reusing the earlier
                // value, then bit 0 is set and written back.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU64(17));
                ctx->SetU64(2, ctx->GetU64(2) | 1ul);
                // Bit 1 is tested on the new value; setting bit 0 cannot change it.
                ctx->SetU64(3, ctx->GetU64(2) & 2ul);
                bool cleared = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
                // Only when bit 1 is set are sub_0048A088 (given the record) and sub_00489EF8
                // (given the saved sub_0048A3F0 result) called.
                if (!cleared)
                {
                    ctx->SetU64(31, 0x48A614ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0048A088(ctx, ram);
                    ctx->SetU64(31, 0x48A61Cul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00489EF8(ctx, ram);
                }
                // Successful first-time marking returns 0.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
        }
        else
        {
            ctx->SetS32(2, int.MinValue);
            ctx->SetU64(2, ctx->GetU64(2) | 16ul);
        }
    }
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 48);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Calls sub_004894F0, runs sub_0048A588 on the caller's ID, calls sub_00489540 only if
/// sub_004894F0 returned nonzero, and returns sub_0048A588's result.
/// </summary>
public static unsafe void sub_0048A638(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x48A638u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -48);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
    ctx->SetU64(31, 0x48A650ul);
    // The ID is parked in register 16 and reloaded into register 4 after sub_004894F0, which
    // receives the same ID.
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    sub_004894F0(ctx, ram);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, 0x48A65Cul);
    ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
    sub_0048A588(ctx, ram);
    // The test uses sub_004894F0's saved result, while register 16 now holds sub_0048A588's result
    // so that it can outlive sub_00489540 and be returned.
    bool zero = ctx->GetU64(17) == ctx->GetU64(0);
    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
    if (!zero)
    {
        ctx->SetU64(31, 0x48A66Cul);
        sub_00489540(ctx, ram);
    }
    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 48);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Same ID check and error codes as sub_0048A588; on success it records register 5 (64-bit at +32),
/// register 6 (+40) and register 7 (+48) in the record and returns 0.
/// </summary>
public static unsafe void sub_0048A6B8(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x48A6B8u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -80);
    ctx->SetS32(2, (int)(ctx->GetU32(4) >> 10));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(19));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(18));
    // Arguments 5 to 7 are copied into registers 18, 17 and 19 because the calls that follow run
    // before they are stored.
    ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
    ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
    ctx->SetU64(17, ctx->GetU64(6) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
    bool negative = ctx->GetS64(4) < 0L;
    ctx->SetS32(16, (int)ctx->GetU32(2) << 6);
    bool matched = false;
    if (!negative)
    {
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetU64(2, ctx->GetU64(4) & 1023ul);
        if (ctx->GetU64(2) == ctx->GetU64(3))
        {
            ctx->SetS32(2, 4849664);
            matched = true;
        }
    }
    if (!matched)
    {
        ctx->SetS32(2, int.MinValue);
        ctx->SetU64(2, ctx->GetU64(2) | 32770ul);
    }
    else
    {
        ctx->SetS32(2, ctx->GetS32(2) + 25624);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
        if (!(ctx->GetU64(3) == ctx->GetU64(4)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            ctx->SetU64(2, ctx->GetU64(3) & 2ul);
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(31, 0x48A734ul);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                // If bit 1 was already set, sub_0048A110 runs on the record and the flag word is
                // reread so that later updates start from its current value.
                sub_0048A110(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
            }
            bool nonZero = !(ctx->GetU64(17) == ctx->GetU64(0));
            // Register 6 is stored at +40 in both branches; its zero or nonzero value decides
            // whether bit 1 is cleared or set.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(17));
            if (!nonZero)
            {
                // -65536 ORed with 65533 gives the mask 0xFFFFFFFFFFFFFFFD, which clears only bit
                // 1.
                ctx->SetS32(2, -65536);
                ctx->SetU64(2, ctx->GetU64(2) | 65533ul);
                ctx->SetU64(2, ctx->GetU64(3) & ctx->GetU64(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(3) | 2ul);
                Ps2Memory.Write64(ctx, ram, ctx->GetU32(16) + 32u, ctx->GetU64(18));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
                // Register 28 is saved at +44 alongside the other stored values.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(28));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
                bool cleared = ctx->GetU64(2) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48u, ctx->GetU32(19));
                // sub_0048A088 is called only when flag bit 0 is set.
                if (!cleared)
                {
                    ctx->SetU64(31, 0x48A77Cul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0048A088(ctx, ram);
                }
            }
            // Both branches then pass sub_0048A3F0's result directly to sub_00489EF8; unlike
            // sub_0048A588, this does not depend on bit 1.
            ctx->SetU64(31, 0x48A784ul);
            sub_0048A3F0(ctx, ram);
            ctx->SetU64(31, 0x48A78Cul);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_00489EF8(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, int.MinValue);
            ctx->SetU64(2, ctx->GetU64(2) | 16ul);
        }
    }
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 80);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Wrapper for sub_0048A6B8 with the same bracket as sub_0048A638. Register 20 holds sub_004894F0's
/// result, and registers 17 to 19 carry arguments 5 to 7 across that call.
/// </summary>
public static unsafe void sub_0048A7B0(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x48A7B0u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -96);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(19));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(18));
    ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(17));
    ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
    ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(20));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
    ctx->SetU64(31, 0x48A7E0ul);
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    sub_004894F0(ctx, ram);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
    ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
    ctx->SetU64(31, 0x48A7F8ul);
    ctx->SetU64(7, ctx->GetU64(19) + ctx->GetU64(0));
    sub_0048A6B8(ctx, ram);
    bool zero = ctx->GetU64(20) == ctx->GetU64(0);
    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
    if (!zero)
    {
        ctx->SetU64(31, 0x48A808ul);
        sub_00489540(ctx, ram);
    }
    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
    ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
    ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
    ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
    ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 96);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
public static unsafe void sub_0048A830(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x48A830u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    // 147456000 multiplies both arguments.
    ctx->SetS32(2, 147456000);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
    ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
    ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
    // Multu1 forms the first argument (register 16) times 147456000 into HI1/LO1, read back below.
    Ps2Mmi.Multu1(ctx, 0, 16, 2);
    // The second argument times 147456000 goes to HI/LO; each 32-bit half is sign-extended into
    // its 64-bit register.
    ulong tmp_0 = (ulong)ctx->GetU32(4) * (ulong)ctx->GetU32(2);
    ctx->LO = (ulong)(int)(uint)tmp_0;
    ctx->HI = (ulong)(int)(uint)(tmp_0 >> 32);
    // 0xF0000 ORed with 0x4240 gives 1000000, the second argument to sub_0048BAD0.
    ctx->SetS32(5, 983040);
    ctx->SetU64(5, ctx->GetU64(5) | 16960ul);
    ctx->SetU64(16, ctx->HI1);
    ctx->SetU64(6, ctx->LO);
    // Shifting LO left then right by 32 zero-extends it, and shifting HI left drops its
    // sign-extension bits; ORing them rebuilds the full product. For example, 1000 gives HI 0x22
    // and LO 0x55100000, which rebuild to 147456000000.
    ctx->SetU64(16, ctx->GetU64(16) << 32);
    ctx->SetU64(6, ctx->GetU64(6) << 32);
    ctx->SetU64(4, ctx->HI);
    ctx->SetU64(6, ctx->GetU64(6) >> 32);
    ctx->SetU64(4, ctx->GetU64(4) << 32);
    ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(6));
    ctx->SetU64(6, ctx->LO1);
    ctx->SetU64(6, ctx->GetU64(6) << 32);
    ctx->SetU64(6, ctx->GetU64(6) >> 32);
    ctx->SetU64(31, 0x48A88Cul);
    ctx->SetU64(16, ctx->GetU64(16) | ctx->GetU64(6));
    sub_0048BAD0(ctx, ram);
    // Returns the first product plus sub_0048BAD0's result on the second product and 1000000.
    ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(2));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Builds a singly linked list of 64 16-byte nodes from 0x5B5F00, each linked through its first
/// word, stores the head at 0x5B6300 and returns 0.
/// </summary>
public static unsafe void sub_0048A8B0(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x48A8B0u, ctx, ram)) return;
    ctx->SetS32(5, 5963776);
    ctx->SetS32(3, 5963776);
    // 0x5B0000 + 0x5F00 = 0x5B5F00, the first node, written to the head word at 0x5B6300.
    ctx->SetS32(2, ctx->GetS32(5) + 24320);
    ctx->SetS32(4, 63);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 25344u, ctx->GetU32(2));
    // Register 2 starts at the last node (base+1008), and register 3 starts at the address just
    // past it.
    ctx->SetS32(3, ctx->GetS32(2) + 1024);
    ctx->SetS32(2, ctx->GetS32(2) + 1008);
    do
    {
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(3));
        ctx->SetS32(4, ctx->GetS32(4) + -1);
        ctx->SetS32(2, ctx->GetS32(2) + -16);
        ctx->SetS32(3, ctx->GetS32(3) + -16);
    }
    while (!(ctx->GetS64(4) < 0L));
    ctx->SetS32(3, ctx->GetS32(5) + 24320);
    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
    // The last node received base+1024, which is the head word 0x5B6300 rather than a node, so its
    // link is overwritten with 0 to end the list.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 1008u, ctx->GetU32(0));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
/// <summary>
/// Calls the function pointer at node+8 with a derived argument, node+12 in register 7, and
/// registers 5 and 6 unchanged. A nonzero result is returned as is; a zero result returns the node
/// to the 0x5B6300 list and returns -1.
/// </summary>
public static unsafe void sub_0048A900(CpuContext* ctx, byte* ram)
{
    if (RuntimeDispatcher.CheckEntry(0x48A900u, ctx, ram)) return;
    ctx->SetS32(29, ctx->GetS32(29) + -32);
    // Only bits 1 to 7 of the first argument are kept.
    ctx->SetU64(4, ctx->GetU64(4) & 254ul);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(16));
    ctx->SetU64(16, ctx->GetU64(7) + ctx->GetU64(0));
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
    // The new first argument is (node << 4) | masked bits | 1. For example, node 0x5B5F10 with
    // argument 7 gives 0x05B5F107.
    ctx->SetS32(3, (int)ctx->GetU32(16) << 4);
    ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(4));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
    uint target = ctx->GetU32(2);
    ctx->SetU64(31, 0x48A92Cul);
    ctx->SetU64(4, ctx->GetU64(3) | 1ul);
    RuntimeDispatcher.CallIndirect(target, ctx, ram);
    // The node pointer lives in register 16 so that it is still available after the indirect call.
    bool failed = !(ctx->GetU64(2) == ctx->GetU64(0));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    if (!failed)
    {
        ctx->SetS32(3, 5963776);
        ctx->SetS32(2, -1);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 25344u));
        // Push onto the free list: the node becomes the head, its first word takes the old head,
        // and its second word is zeroed.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 25344u, ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
    }
    ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 32);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
}
}}
