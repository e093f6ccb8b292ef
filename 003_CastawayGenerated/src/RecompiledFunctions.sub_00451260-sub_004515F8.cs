/*
 * Each method runs one routine against a CpuContext register file and a flat RAM buffer. Arguments
 * arrive in register 4 upward, results leave in register 2, register 29 is the stack pointer and
 * register 31 the return address; adding register 0 copies a value, since register 0 reads as
 * zero. Most methods take an object address in register 4 and share its field offsets: 192 is
 * cleared by sub_00451260 and sub_00451578 and read by sub_004512B8 and sub_004512F0, and 188 and
 * 148 are cleared by sub_00451408 and tested elsewhere. Each body starts with
 * RuntimeDispatcher.CheckEntry and ends by passing register 31 to OnReturn.
 */
namespace Castaway.Generated;

using System.Runtime.CompilerServices;

using Castaway.Core;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Clears the object's word at offset 192, then works on the member at offset 196. It calls
    /// sub_003E2080 and keeps its register 2 result, then calls sub_003E2090. Only when the first
    /// result is signed-less-than the second does it also call sub_003E1F98 on the same member.
    /// </summary>
    public static void sub_00451260(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, so no register, stack or field
        // changes happen; the same guard opens every method below.
        if (RuntimeDispatcher.CheckEntry(0x451260u, ctx, ram))
            return;

        // A 48-byte frame: registers 16 and 17 go in as 128-bit values at offsets 32 and 16, and
        // register 31 goes in at offset 0, so the calls below can reuse them.
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // Register 17 keeps the address of the member at offset 196 because register 4 is lost
        // across each call and has to be rebuilt from it.
        ctx->SetS32(17, (ctx->GetS32(4) + 196));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 192, ctx->GetU32(0));
        // Register 31 gets the call site plus 8 before each direct call; argument setup written
        // after this line still runs before the call.
        ctx->SetU64(31, 0x451278ul + 8);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003E2080(ctx, ram);
        // The first result is moved to register 16, because the second call returns into register
        // 2 as well.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x451284ul + 8);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003E2090(ctx, ram);
        // Signed 64-bit compare: for example, results 3 then 7 give 1 and take the extra call,
        // while 7 then 3 give 0 and skip it.
        ctx->SetU64(16, ctx->GetS64(16) < ctx->GetS64(2) ? 1UL : 0UL);
        bool bcond = (ctx->GetU64(16) == ctx->GetU64(0));
        // Register 16 is restored before the branch, so the path without the call also leaves with
        // its saved value.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        if (!bcond)
        {
            ctx->SetU64(31, 0x451298ul + 8);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003E1F98(ctx, ram);
            // Restored again after the extra call, which may have changed register 16.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at offset 192 in register 2.
    /// </summary>
    public static void sub_004512B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4512B8u, ctx, ram))
            return;

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 192));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Copies four words of the object to four caller pointers: registers 5, 6, 7 and 8 receive the
    /// words at offsets 152, 164, 160 and 148 in that order.
    /// </summary>
    public static void sub_004512C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4512C0u, ctx, ram))
            return;

        // Register 4 is moved 84 bytes forward, so each offset below adds 84, giving 68 + 84 =
        // 152, 80 + 84 = 164, 76 + 84 = 160 and 64 + 84 = 148.
        ctx->SetS32(4, (ctx->GetS32(4) + 84));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 68));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 80));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 76));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 64));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at offset 152, the same word sub_004512C0 passes through register 5.
    /// </summary>
    public static void sub_004512E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4512E8u, ctx, ram))
            return;

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 152));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 1 when the word at offset 188 is nonzero, or when the word at 192 is zero and the
    /// word at 152 is nonzero; otherwise it returns 0.
    /// </summary>
    public static void sub_004512F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4512F0u, ctx, ram))
            return;

        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 192));
        bool bcond = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 3 holds the result and starts at 0.
        ctx->SetU64(3, (ctx->GetU64(0) + ctx->GetU64(0)));
        bool done = false;
        if (!bcond)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 152));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                // The done flag skips the offset 188 test once this path has already found a 1.
                ctx->SetS32(3, (ushort)(1));
                done = true;
            }
        }
        // Reached when offset 192 is nonzero or offset 152 is zero; for example 192 = 5, 152 = 0,
        // 188 = 0 gives 0.
        if (!done)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 188));
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetS32(3, (ushort)(1));
            }
        }
        ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes the object in register 4 and a flag word in register 5. It stores constant words at
    /// offsets 36 and 0 and clears one global word. It then calls helpers on the members at 196,
    /// 128, 108, 84, 60 and 4, rewrites offset 0, and calls sub_003C0480 on the object only when
    /// bit 0 of the flags is set.
    /// </summary>
    public static void sub_00451320(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x451320u, ctx, ram))
            return;

        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // Two-step constants: 5242880 + 21376 = 5264256 goes to offset 36, and 5242880 + 21408 =
        // 5264288 goes to offset 0.
        ctx->SetS32(2, (ctx->GetS32(2) + 21376));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetS32(3, 5242880);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetS32(3, (ctx->GetS32(3) + 21408));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(16, (ctx->GetS32(17) + 196));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36, ctx->GetU32(2));
        ctx->SetU64(19, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(2, 5963776);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0, ctx->GetU32(3));
        // The uint add wraps to 5963776 - 31116 = 5932660, so a zero is stored at that fixed
        // address, not inside the object.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4294936180u, ctx->GetU32(0));
        ctx->SetU64(31, 0x451364ul + 8);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003E1EA0(ctx, ram);
        ctx->SetS32(18, (ctx->GetS32(17) + 84));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x451374ul + 8);
        ctx->SetS32(5, (ushort)(2));
        sub_003E1DD8(ctx, ram);
        // Register 18 is object + 84, so this tests the word at offset 148; sub_004511D8 on the
        // member at offset 84 runs only when it is nonzero.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 64));
        bool bcond = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, (ctx->GetS32(17) + 128));
        if (!bcond)
        {
            ctx->SetU64(31, 0x451388ul + 8);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            sub_004511D8(ctx, ram);
            // Register 4 is reset to object + 128 after the branch's call, so both paths reach the
            // next sub_003E1DD8 call with the same argument.
            ctx->SetS32(4, (ctx->GetS32(17) + 128));
        }
        ctx->SetU64(31, 0x451394ul + 8);
        ctx->SetS32(5, (ushort)(2));
        sub_003E1DD8(ctx, ram);
        ctx->SetS32(4, (ctx->GetS32(17) + 108));
        ctx->SetU64(31, 0x4513A0ul + 8);
        ctx->SetS32(5, (ushort)(2));
        sub_003E1DD8(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 0x4513ACul + 8);
        ctx->SetS32(5, (ushort)(2));
        sub_003DC908(ctx, ram);
        ctx->SetS32(4, (ctx->GetS32(17) + 60));
        ctx->SetU64(31, 0x4513B8ul + 8);
        ctx->SetS32(5, (ushort)(2));
        sub_003DC908(ctx, ram);
        ctx->SetS32(4, (ctx->GetS32(17) + 4));
        ctx->SetU64(31, 0x4513C4ul + 8);
        // The member at offset 4 gets 0 as its second argument, while the earlier helper calls get
        // 2.
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003E2148(ctx, ram);
        ctx->SetS32(2, 5242880);
        ctx->SetU64(3, (ctx->GetU64(19) & 1UL));
        // 5242880 + 22000 = 5264880 replaces the word stored at offset 0 earlier.
        ctx->SetS32(2, (ctx->GetS32(2) + 22000));
        bool ccond = (ctx->GetU64(3) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
        if (!ccond)
        {
            ctx->SetU64(31, 0x4513E0ul + 8);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Makes two indirect calls through the table whose address is at offset 0 and clears the word
    /// at offset 148. It calls sub_003E1EA0 on the members at 108 and 128 and releases up to three
    /// stored words through sub_003BD250 and sub_003BFF60, zeroing each slot. It then clears
    /// offsets 188 and 48 and finishes with sub_003E0CD0 on the member at offset 4.
    /// </summary>
    public static void sub_00451408(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x451408u, ctx, ram))
            return;

        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetS32(16, (ctx->GetS32(17) + 84));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // Each table entry gives a signed 16-bit adjustment at +56 (later +32) and a target
        // address at +60 (later +36); the adjustment is added to the object address to form
        // register 4 for that target.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
        ctx->SetU64(31, 0x451434ul + 8);
        ctx->SetS32(4, (ctx->GetS32(17) + (int)ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        // The table pointer is read again from offset 0 after the first indirect call, so a change
        // made by that call is seen.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
        ctx->SetU64(31, 0x451448ul + 8);
        ctx->SetS32(4, (ctx->GetS32(17) + (int)ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 64, ctx->GetU32(0));
        ctx->SetU64(31, 0x451454ul + 8);
        ctx->SetS32(4, (ctx->GetS32(17) + 108));
        sub_003E1EA0(ctx, ram);
        ctx->SetU64(31, 0x45145Cul + 8);
        ctx->SetS32(4, (ctx->GetS32(17) + 128));
        sub_003E1EA0(ctx, ram);
        // Register 16 is object + 84, so this tests offset 156; when it is nonzero, that word and
        // offset 180 go to sub_003BFF60 as register 5 beside sub_003BD250's result, and both are
        // then zeroed.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 72));
        bool bcond = (ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(19, (ctx->GetS32(17) + 4));
        if (!bcond)
        {
            ctx->SetU64(31, 0x451470ul + 8);
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 96));
            ctx->SetU64(31, 0x45147Cul + 8);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 96, ctx->GetU32(0));
        }
        ctx->SetS32(16, (ctx->GetS32(17) + 52));
        // Counter 1 with a decrement before the test gives two passes, with counter 0 and then -1,
        // which handle the words at offsets 52 and 56.
        ctx->SetS32(18, (ushort)(1));
        bool loop;
        do
        {
            ctx->SetU64(31, 0x451498ul + 8);
            ctx->SetS32(18, (ctx->GetS32(18) + -1));
            sub_003BD250(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            ctx->SetU64(31, 0x4514A4ul + 8);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            sub_003BFF60(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
            loop = ctx->GetS64(18) >= 0;
            // The pointer moves on after the continue test is taken, so the test uses the counter
            // from this pass only.
            ctx->SetS32(16, (ctx->GetS32(16) + 4));
        }
        while (loop);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 188, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x4514C0ul + 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetU32(0));
        sub_003E0CD0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Gets a block from sub_003C03B0 with argument 44 and fills its fields. It then passes the
    /// object in register 4 and the block in register 5 to sub_004515F8.
    /// </summary>
    public static void sub_004514E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4514E8u, ctx, ram))
            return;

        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x4514F8ul + 8);
        ctx->SetS32(4, 44);
        sub_003C03B0(ctx, ram);
        ctx->SetS32(5, (ushort)(2));
        ctx->SetS32(3, -65536);
        ctx->SetS32(6, (ushort)(1));
        // -65536 OR 65535 sets every low 32 bits, so offset 40 gets 0xFFFFFFFF; offset 0 gets 2,
        // offsets 32 and 36 get 1, and offsets 4 to 24 get 0.
        ctx->SetU64(3, (ctx->GetU64(3) | 65535UL));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 36, ctx->GetU32(6));
        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 40, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 24, ctx->GetU32(0));
        ctx->SetU64(31, 0x45153Cul + 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32, ctx->GetU32(6));
        sub_004515F8(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_003E24E0 on the member at offset 4; only register 31 needs saving, because no
    /// value is needed after the call.
    /// </summary>
    public static void sub_00451558(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x451558u, ctx, ram))
            return;

        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x451560ul + 8);
        ctx->SetS32(4, (ctx->GetS32(4) + 4));
        sub_003E24E0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Resets the object: it clears offset 188, calls sub_0043F1F0 with the object, and calls
    /// sub_0043E8B0 on the member at 84 with 1500. It sets up the member at offset 4 through
    /// sub_003E2200 and sub_003E23D0, then stores 0 at offset 192 and 1 at offset 48.
    /// </summary>
    public static void sub_00451578(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x451578u, ctx, ram))
            return;

        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 188, ctx->GetU32(0));
        ctx->SetU64(31, 0x451590ul + 8);
        ctx->SetS32(17, (ctx->GetS32(16) + 4));
        // Register 4 still holds the unchanged object address here.
        sub_0043F1F0(ctx, ram);
        ctx->SetS32(4, (ctx->GetS32(16) + 84));
        ctx->SetU64(31, 0x45159Cul + 8);
        ctx->SetS32(5, 1500);
        sub_0043E8B0(ctx, ram);
        ctx->SetS32(2, 5242880);
        ctx->SetU64(6, (ctx->GetU64(0) | 32768UL));
        // 5242880 + 19000 = 5261880 is stored at member + 28, which is object offset 32, before
        // sub_003E2200 gets registers 5, 6 and 7 set to 95, 32768 and 0.
        ctx->SetS32(2, (ctx->GetS32(2) + 19000));
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetS32(5, (ushort)(95));
        ctx->SetU64(31, 0x4515BCul + 8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 28, ctx->GetU32(2));
        sub_003E2200(ctx, ram);
        ctx->SetU64(31, 0x4515C4ul + 8);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003E23D0(ctx, ram);
        ctx->SetS32(2, (ushort)(1));
        // Offset 48 ends as 1 here, while sub_00451408 leaves it 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 192, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(2));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Does nothing but return; register 2 is left as the caller had it.
    /// </summary>
    public static void sub_004515F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4515F0u, ctx, ram))
            return;

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Moves register 4 to the member at offset 84, sets register 6 to 1, and calls sub_0043EA10;
    /// register 5 passes through unchanged, so sub_004514E8's block reaches that call.
    /// </summary>
    public static void sub_004515F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4515F8u, ctx, ram))
            return;

        ctx->SetS32(29, (ctx->GetS32(29) + -16));
        ctx->SetS32(4, (ctx->GetS32(4) + 84));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, 0x451604ul + 8);
        ctx->SetS32(6, (ushort)(1));
        sub_0043EA10(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, (ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
