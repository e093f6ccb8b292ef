/*
 * Routines that run on a CpuContext register file and a byte array of emulated memory, returning
 * results in V0. Each one starts with RuntimeDispatcher.CheckEntry and ends with
 * RuntimeDispatcher.OnReturn to the address held in RA. Methods that call others reserve stack
 * space, save RA there (plus S0/S1 as 128-bit values when they use them), set RA to a fixed
 * continuation address before every call, and restore everything before returning. sub_001451D8
 * and sub_00145248 fill a record whose +8 and +0xc words receive the results of sub_003C03B0
 * followed by sub_0012A6B8 or sub_0012A998. sub_001452C8, sub_00145368, sub_001453D8 and
 * sub_00145410 later read those two words and call through a table found at each one's +0x330.
 * sub_00145420 and sub_001454B0 map small integers to codes, and sub_00145510 continues straight
 * into sub_00145518.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Calls sub_00145188 only when A1 equals 2; otherwise it returns with V0 set to 2 and memory
    /// untouched apart from its own stack slot.
    /// </summary>
    public static void sub_00145160(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the method returns at once without touching registers,
        // stack or memory; every method below opens the same way.
        if (RuntimeDispatcher.CheckEntry(0x00145160, ctx, ram))
        {
            return;
        }

        // Reserves a 16-byte frame so RA can be kept while the nested call overwrites it.
        ctx->SetS32(Registers.SP, ctx->GetS32(Registers.SP) + -0x10);
        ctx->SetS32(Registers.V0, 0x2);
        // Compares all 64 bits, so A1 must be exactly 2, for example A1 = 2 calls and A1 = 3
        // skips.
        var cond = ctx->GetU64(Registers.A1) != ctx->GetU64(Registers.V0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Registers.SP), (ctx->GetU64(Registers.RA)));
        if (!cond)
        {
            // The callee's OnReturn resumes at 0x145178, so RA must be set before the call and
            // reloaded from the stack afterwards.
            ctx->SetU64(Registers.RA, 0x145178);
            sub_00145188(ctx, ram);
        }

        // Restores the caller's RA and frees the frame in the reverse order of setup, so OnReturn
        // goes back to the original caller.
        ctx->SetU64(Registers.RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Registers.SP)));
        ctx->SetS32(Registers.SP, ctx->GetS32(Registers.SP) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Registers.RA));
    }

    /// <summary>
    /// Dispatches through a table reached from the record at A0+0xC4, passing zero in A1 and A2; V0
    /// is whatever the callee leaves.
    /// </summary>
    public static void sub_00145188(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00145188, ctx, ram))
        {
            return;
        }

        ctx->SetS32(Registers.SP, ctx->GetS32(Registers.SP) + -0x10);
        ctx->SetU64(Registers.A1, ctx->GetU64(Registers.ZERO) + ctx->GetU64(Registers.ZERO));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Registers.SP), (ctx->GetU64(Registers.RA)));
        ctx->SetU64(Registers.A2, ctx->GetU64(Registers.ZERO) + ctx->GetU64(Registers.ZERO));
        // A3 must be read from the incoming A0 before A0 is reused for the adjusted pointer two
        // steps later.
        ctx->SetS32(Registers.A3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.A0) + 0xc4));
        // The table pointer sits at +0x1FC of the A3 record; its entry at +0x28 holds a signed
        // 16-bit adjustment and +0x2C the function address.
        ctx->SetS32(Registers.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.A3) + 0x1fc));
        // The halfword is sign-extended, so a stored 0xFFF8 yields -8, and A0 becomes A3 - 8 after
        // the addition below.
        ctx->SetS32(Registers.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Registers.V0) + 0x28));
        ctx->SetS32(Registers.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.V0) + 0x2c));
        uint target_0x145188 = ctx->GetU32(Registers.V1);
        ctx->SetU64(Registers.RA, 0x1451b0);
        ctx->SetS32(Registers.A0, ctx->GetS32(Registers.A0) + ctx->GetS32(Registers.A3));
        // The target comes from memory, so it goes through CallIndirect rather than a direct call;
        // the callee returns to 0x1451B0.
        RuntimeDispatcher.CallIndirect(target_0x145188, ctx, ram);
        ctx->SetU64(Registers.RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Registers.SP)));
        ctx->SetS32(Registers.SP, ctx->GetS32(Registers.SP) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Registers.RA));
    }

    /// <summary>
    /// Sets the word at A0+0x124 to 1 and also returns 1 in V0, since the same register carries the
    /// stored value.
    /// </summary>
    public static void sub_001451C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001451C0, ctx, ram))
        {
            return;
        }

        ctx->SetS32(Registers.V0, 0x1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.A0) + 0x124, (ctx->GetU32(Registers.V0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Registers.RA));
    }

    /// <summary>
    /// Returns the constant 0x27 (39) in V0 and touches nothing else.
    /// </summary>
    public static void sub_001451D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001451D0, ctx, ram))
        {
            return;
        }

        ctx->SetS32(Registers.V0, 0x27);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Registers.RA));
    }

    /// <summary>
    /// Fills the record at A0 and returns its address in V0. +0 and +0x10 become zero, +4 becomes
    /// 0x4ACB70 (0x4B0000 plus -0x3490), and +8 and +0xC receive two results.
    /// </summary>
    public static void sub_001451D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001451D8, ctx, ram))
        {
            return;
        }

        ctx->SetS32(Registers.SP, ctx->GetS32(Registers.SP) + -0x20);
        ctx->SetS32(Registers.V0, 0x4b0000);
        // S0 is saved as a full 128-bit value because the routine reuses S0 and must hand the
        // caller's value back unchanged.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Registers.SP) + 0x10, (ctx->GetVec(Registers.S0)));
        ctx->SetS32(Registers.V0, ctx->GetS32(Registers.V0) + -0x3490);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Registers.SP), (ctx->GetU64(Registers.RA)));
        // The record pointer is kept in S0 because A0 and V0 are overwritten by each call below.
        ctx->SetU64(Registers.S0, ctx->GetU64(Registers.A0) + ctx->GetU64(Registers.ZERO));
        // +8 and +0xC are zeroed first and filled only after their calls return, so during those
        // calls they read as zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.S0), (ctx->GetU32(Registers.ZERO)));
        ctx->SetS32(Registers.A0, 0x334);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.S0) + 0x8, (ctx->GetU32(Registers.ZERO)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.S0) + 0xc, (ctx->GetU32(Registers.ZERO)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.S0) + 0x10, (ctx->GetU32(Registers.ZERO)));
        ctx->SetU64(Registers.RA, 0x14520c);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.S0) + 0x4, (ctx->GetU32(Registers.V0)));
        // sub_003C03B0 receives 0x334 in A0; its V0 result becomes A0 for sub_0012A6B8, with A1
        // set to zero.
        sub_003C03B0(ctx, ram);
        ctx->SetU64(Registers.A1, ctx->GetU64(Registers.ZERO) + ctx->GetU64(Registers.ZERO));
        ctx->SetU64(Registers.RA, 0x145218);
        ctx->SetU64(Registers.A0, ctx->GetU64(Registers.V0) + ctx->GetU64(Registers.ZERO));
        sub_0012A6B8(ctx, ram);
        // The first result pair lands at +8, and the second identical sequence lands at +0xC.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.S0) + 0x8, (ctx->GetU32(Registers.V0)));
        ctx->SetU64(Registers.RA, 0x145224);
        ctx->SetS32(Registers.A0, 0x334);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(Registers.A0, ctx->GetU64(Registers.V0) + ctx->GetU64(Registers.ZERO));
        ctx->SetU64(Registers.RA, 0x145230);
        ctx->SetU64(Registers.A1, ctx->GetU64(Registers.ZERO) + ctx->GetU64(Registers.ZERO));
        sub_0012A6B8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.S0) + 0xc, (ctx->GetU32(Registers.V0)));
        // V0 returns the record address, so a caller can chain on it.
        ctx->SetU64(Registers.V0, ctx->GetU64(Registers.S0) + ctx->GetU64(Registers.ZERO));
        ctx->SetU64(Registers.RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Registers.SP)));
        ctx->SetVec(Registers.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Registers.SP) + 0x10));
        ctx->SetS32(Registers.SP, ctx->GetS32(Registers.SP) + 0x20);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Registers.RA));
    }

    /// <summary>
    /// Same fill as sub_001451D8, except that +0x10 takes A2 and both results come from
    /// sub_0012A998, which receives the incoming A1 instead of zero.
    /// </summary>
    public static void sub_00145248(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00145248, ctx, ram))
        {
            return;
        }

        ctx->SetS32(Registers.SP, ctx->GetS32(Registers.SP) + -0x30);
        ctx->SetS32(Registers.V0, 0x4b0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Registers.SP) + 0x20, (ctx->GetVec(Registers.S0)));
        ctx->SetS32(Registers.V0, ctx->GetS32(Registers.V0) + -0x3490);
        // S1 is saved too, because it holds the incoming A1 across both call pairs.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Registers.SP) + 0x10, (ctx->GetVec(Registers.S1)));
        ctx->SetU64(Registers.S0, ctx->GetU64(Registers.A0) + ctx->GetU64(Registers.ZERO));
        ctx->SetU64(Registers.S1, ctx->GetU64(Registers.A1) + ctx->GetU64(Registers.ZERO));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Registers.SP), (ctx->GetU64(Registers.RA)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.S0), (ctx->GetU32(Registers.ZERO)));
        ctx->SetS32(Registers.A0, 0x334);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.S0) + 0x8, (ctx->GetU32(Registers.ZERO)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.S0) + 0xc, (ctx->GetU32(Registers.ZERO)));
        // Stores A2 directly, before any call can overwrite it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.S0) + 0x10, (ctx->GetU32(Registers.A2)));
        ctx->SetU64(Registers.RA, 0x145284);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.S0) + 0x4, (ctx->GetU32(Registers.V0)));
        sub_003C03B0(ctx, ram);
        // A1 is reloaded from S1 before each sub_0012A998 call, since the previous call may have
        // changed A1.
        ctx->SetU64(Registers.A1, ctx->GetU64(Registers.S1) + ctx->GetU64(Registers.ZERO));
        ctx->SetU64(Registers.RA, 0x145290);
        ctx->SetU64(Registers.A0, ctx->GetU64(Registers.V0) + ctx->GetU64(Registers.ZERO));
        sub_0012A998(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.S0) + 0x8, (ctx->GetU32(Registers.V0)));
        ctx->SetU64(Registers.RA, 0x14529c);
        ctx->SetS32(Registers.A0, 0x334);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(Registers.A1, ctx->GetU64(Registers.S1) + ctx->GetU64(Registers.ZERO));
        ctx->SetU64(Registers.RA, 0x1452a8);
        ctx->SetU64(Registers.A0, ctx->GetU64(Registers.V0) + ctx->GetU64(Registers.ZERO));
        sub_0012A998(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.S0) + 0xc, (ctx->GetU32(Registers.V0)));
        // Returns the record address in V0 and restores S1 and S0 from their slots before freeing
        // the 48-byte frame.
        ctx->SetU64(Registers.V0, ctx->GetU64(Registers.S0) + ctx->GetU64(Registers.ZERO));
        ctx->SetU64(Registers.RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Registers.SP)));
        ctx->SetVec(Registers.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Registers.SP) + 0x10));
        ctx->SetVec(Registers.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Registers.SP) + 0x20));
        ctx->SetS32(Registers.SP, ctx->GetS32(Registers.SP) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Registers.RA));
    }

    /// <summary>
    /// Releases the two objects at +8 and +0xC and then, when bit 0 of A1 is set, passes the record
    /// to sub_003C0480.
    /// </summary>
    public static void sub_001452C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001452C8, ctx, ram))
        {
            return;
        }

        ctx->SetS32(Registers.SP, ctx->GetS32(Registers.SP) + -0x30);
        ctx->SetS32(Registers.V0, 0x4b0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Registers.SP) + 0x20, (ctx->GetVec(Registers.S0)));
        ctx->SetS32(Registers.V0, ctx->GetS32(Registers.V0) + -0x3490);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Registers.SP) + 0x10, (ctx->GetVec(Registers.S1)));
        ctx->SetU64(Registers.S0, ctx->GetU64(Registers.A0) + ctx->GetU64(Registers.ZERO));
        ctx->SetU64(Registers.S1, ctx->GetU64(Registers.A1) + ctx->GetU64(Registers.ZERO));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Registers.SP), (ctx->GetU64(Registers.RA)));
        // Writes 0x4ACB70 to +4 before the objects are released; it is replaced with 0x4AF338 once
        // both are gone.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.S0) + 0x4, (ctx->GetU32(Registers.V0)));
        ctx->SetS32(Registers.A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.S0) + 0x8));
        // A zero word at +8 skips the call, so a record whose fields are already cleared goes
        // straight to the next step.
        var cond = ctx->GetU64(Registers.A2) == ctx->GetU64(Registers.ZERO);
        if (!cond)
        {
            // The object's word at +0x330 points to a table; the entry at +8/+0xC supplies the A0
            // adjustment and the target, called with A1 = 3.
            ctx->SetS32(Registers.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.A2) + 0x330));
            ctx->SetS32(Registers.A1, 0x3);
            ctx->SetS32(Registers.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Registers.V0) + 0x8));
            ctx->SetS32(Registers.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.V0) + 0xc));
            uint target_0x145328 = ctx->GetU32(Registers.V1);
            ctx->SetU64(Registers.RA, 0x14530c);
            ctx->SetS32(Registers.A0, ctx->GetS32(Registers.A0) + ctx->GetS32(Registers.A2));
            RuntimeDispatcher.CallIndirect(target_0x145328, ctx, ram);
            // Clearing +8 after the call means a second run finds zero and makes no second call;
            // S0 must survive the callee for this store.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.S0) + 0x8, (ctx->GetU32(Registers.ZERO)));
        }

        ctx->SetS32(Registers.A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.S0) + 0xc));
        cond = ctx->GetU64(Registers.A2) == ctx->GetU64(Registers.ZERO);
        // A1 = 3 is set outside the branch, and the second call relies on this value.
        ctx->SetS32(Registers.A1, 0x3);
        if (!cond)
        {
            ctx->SetS32(Registers.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.A2) + 0x330));
            ctx->SetS32(Registers.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Registers.V0) + 0x8));
            ctx->SetS32(Registers.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.V0) + 0xc));
            uint target_0x145334 = ctx->GetU32(Registers.V1);
            ctx->SetU64(Registers.RA, 0x145330);
            ctx->SetS32(Registers.A0, ctx->GetS32(Registers.A0) + ctx->GetS32(Registers.A2));
            RuntimeDispatcher.CallIndirect(target_0x145334, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.S0) + 0xc, (ctx->GetU32(Registers.ZERO)));
        }

        // Computes 0x4AF338 (0x4B0000 plus -0xCC8) for +4 and tests only bit 0 of the saved A1, so
        // A1 = 2 skips sub_003C0480 and A1 = 3 calls it.
        ctx->SetS32(Registers.V0, 0x4b0000);
        ctx->SetU64(Registers.V1, ctx->GetU64(Registers.S1) & 1);
        ctx->SetS32(Registers.V0, ctx->GetS32(Registers.V0) + -0xcc8);
        cond = ctx->GetU64(Registers.V1) == ctx->GetU64(Registers.ZERO);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.S0) + 0x4, (ctx->GetU32(Registers.V0)));
        if (!cond)
        {
            ctx->SetU64(Registers.RA, 0x145350);
            // sub_003C0480 receives the record itself in A0.
            ctx->SetU64(Registers.A0, ctx->GetU64(Registers.S0) + ctx->GetU64(Registers.ZERO));
            sub_003C0480(ctx, ram);
        }

        // Without the call, V0 still holds 0x4AF338 on return.
        ctx->SetU64(Registers.RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Registers.SP)));
        ctx->SetVec(Registers.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Registers.SP) + 0x10));
        ctx->SetVec(Registers.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Registers.SP) + 0x20));
        ctx->SetS32(Registers.SP, ctx->GetS32(Registers.SP) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Registers.RA));
    }

    /// <summary>
    /// When the +0x10 words of the records at A0 and A1 match, it calls entry +0x48/+0x4C of the
    /// +0xC object's table and then the same entry of the +8 object's table.
    /// </summary>
    public static void sub_00145368(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00145368, ctx, ram))
        {
            return;
        }

        ctx->SetS32(Registers.SP, ctx->GetS32(Registers.SP) + -0x30);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Registers.SP) + 0x20, (ctx->GetVec(Registers.S0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(Registers.SP) + 0x10, (ctx->GetVec(Registers.S1)));
        ctx->SetU64(Registers.S0, ctx->GetU64(Registers.A0) + ctx->GetU64(Registers.ZERO));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Registers.SP), (ctx->GetU64(Registers.RA)));
        // The comparison is on 32-bit words loaded from each record's +0x10.
        ctx->SetS32(Registers.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.A1) + 0x10));
        ctx->SetS32(Registers.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.S0) + 0x10));
        var cond = ctx->GetU64(Registers.V0) != ctx->GetU64(Registers.V1);
        // S1 is loaded before the branch and kept in a saved register, so both calls can receive
        // the A1 record's +8 word as their A1.
        ctx->SetS32(Registers.S1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.A1) + 0x8));
        if (!cond)
        {
            // The +0xC object is handled first; its adjusted pointer becomes A0 and S1 becomes A1.
            ctx->SetS32(Registers.A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.S0) + 0xc));
            ctx->SetS32(Registers.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.A2) + 0x330));
            ctx->SetU64(Registers.A1, ctx->GetU64(Registers.S1) + ctx->GetU64(Registers.ZERO));
            ctx->SetS32(Registers.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Registers.V0) + 0x48));
            ctx->SetS32(Registers.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.V0) + 0x4c));
            uint target_0x14538c = ctx->GetU32(Registers.V1);
            ctx->SetU64(Registers.RA, 0x1453a8);
            ctx->SetS32(Registers.A0, ctx->GetS32(Registers.A0) + ctx->GetS32(Registers.A2));
            RuntimeDispatcher.CallIndirect(target_0x14538c, ctx, ram);
            // A2 is reloaded from S0's +8 after the first call, because the callee may have
            // changed A2.
            ctx->SetS32(Registers.A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.S0) + 0x8));
            ctx->SetS32(Registers.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.A2) + 0x330));
            ctx->SetU64(Registers.A1, ctx->GetU64(Registers.S1) + ctx->GetU64(Registers.ZERO));
            ctx->SetS32(Registers.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Registers.V0) + 0x48));
            ctx->SetS32(Registers.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.V0) + 0x4c));
            uint target_0x1453bc = ctx->GetU32(Registers.V1);
            ctx->SetU64(Registers.RA, 0x1453c4);
            ctx->SetS32(Registers.A0, ctx->GetS32(Registers.A0) + ctx->GetS32(Registers.A2));
            RuntimeDispatcher.CallIndirect(target_0x1453bc, ctx, ram);
        }

        ctx->SetU64(Registers.RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Registers.SP)));
        ctx->SetVec(Registers.S1, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Registers.SP) + 0x10));
        ctx->SetVec(Registers.S0, Ps2Memory.Read128(ctx, ram, ctx->GetU32(Registers.SP) + 0x20));
        ctx->SetS32(Registers.SP, ctx->GetS32(Registers.SP) + 0x30);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Registers.RA));
    }

    /// <summary>
    /// Calls entry +0x48/+0x4C of the +0xC object's table on the record at A0, passing that
    /// record's +8 word as A1.
    /// </summary>
    public static void sub_001453D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001453D8, ctx, ram))
        {
            return;
        }

        ctx->SetS32(Registers.SP, ctx->GetS32(Registers.SP) + -0x10);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Registers.SP), (ctx->GetU64(Registers.RA)));
        ctx->SetS32(Registers.A2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.A0) + 0xc));
        // A1 must be read while A0 still holds the record, since A0 is replaced by the adjusted
        // pointer just before the call.
        ctx->SetS32(Registers.A1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.A0) + 0x8));
        ctx->SetS32(Registers.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.A2) + 0x330));
        ctx->SetS32(Registers.A0, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(Registers.V0) + 0x48));
        ctx->SetS32(Registers.V1, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.V0) + 0x4c));
        uint target_0x1453d8 = ctx->GetU32(Registers.V1);
        ctx->SetU64(Registers.RA, 0x1453fc);
        ctx->SetS32(Registers.A0, ctx->GetS32(Registers.A0) + ctx->GetS32(Registers.A2));
        // V0 is whatever the callee leaves; the method adds no result of its own.
        RuntimeDispatcher.CallIndirect(target_0x1453d8, ctx, ram);
        ctx->SetU64(Registers.RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Registers.SP)));
        ctx->SetS32(Registers.SP, ctx->GetS32(Registers.SP) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Registers.RA));
    }

    /// <summary>
    /// Returns the +8 word of the record at A0, the field filled by sub_001451D8 and sub_00145248
    /// and cleared by sub_001452C8.
    /// </summary>
    public static void sub_00145410(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00145410, ctx, ram))
        {
            return;
        }

        ctx->SetS32(Registers.V0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.A0) + 0x8));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Registers.RA));
    }

    /// <summary>
    /// Returns at once, leaving every register, including V0, as the caller left it.
    /// </summary>
    public static void sub_00145418(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00145418, ctx, ram))
        {
            return;
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Registers.RA));
    }

    /// <summary>
    /// Maps A0 to a code: values 0 to 38 select a word from a table at 0x4AF3E0, and each
    /// recognized address gives one result.
    /// </summary>
    public static void sub_00145420(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00145420, ctx, ram))
        {
            return;
        }

        // The test is unsigned, so negative A0 values count as large and, like any value of 39 or
        // more, return 0x28.
        ctx->SetU64(Registers.V0, (ulong)(ctx->GetU64(Registers.A0) < 0x27 ? 1 : 0));
        var cond = ctx->GetU64(Registers.V0) == ctx->GetU64(Registers.ZERO);
        ctx->SetS32(Registers.V0, 0x4b0000);
        int result = 0x28;
        if (!cond)
        {
            // The index is multiplied by 4 to address 32-bit entries; for example A0 = 5 reads the
            // word at 0x4AF3E0 + 0x14 = 0x4AF3F4.
            ctx->SetS32(Registers.V1, (int)ctx->GetU32(Registers.A0) << 2);
            ctx->SetS32(Registers.V0, ctx->GetS32(Registers.V0) + -0xc20);
            ctx->SetS32(Registers.V1, ctx->GetS32(Registers.V1) + ctx->GetS32(Registers.V0));
            ctx->SetS32(Registers.A0, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(Registers.V1)));
            uint jumpTarget = ctx->GetU32(Registers.A0);
            // The loaded word is compared against thirteen known addresses; results range from
            // 0x1A to 0x28, and neither 0x25 nor 0x26 occurs.
            switch (jumpTarget)
            {
                case 0x145444:
                    result = 0x1e;
                    break;
                case 0x14544c:
                    result = 0x27;
                    break;
                case 0x145454:
                    result = 0x1f;
                    break;
                case 0x14545c:
                    result = 0x20;
                    break;
                case 0x145464:
                    result = 0x1c;
                    break;
                case 0x14546c:
                    result = 0x1a;
                    break;
                case 0x145474:
                    result = 0x1b;
                    break;
                case 0x14547c:
                    result = 0x21;
                    break;
                case 0x145484:
                    result = 0x1d;
                    break;
                case 0x14548c:
                    result = 0x23;
                    break;
                case 0x145494:
                    result = 0x22;
                    break;
                case 0x14549c:
                    result = 0x24;
                    break;
                case 0x1454a4:
                    result = 0x28;
                    break;
                default:
                    // An unrecognized table word is handed to JumpIndirect, and the method returns
                    // without its own OnReturn, so that target must finish the return.
                    RuntimeDispatcher.JumpIndirect(jumpTarget, ctx, ram);
                    return;
            }
        }

        ctx->SetS32(Registers.V0, result);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Registers.RA));
    }

    /// <summary>
    /// Maps A0 to a code in V0: 24 gives 1, 25 gives 2 and 26 gives 3. Other values below 24,
    /// including negatives, give 0, as do values above 26.
    /// </summary>
    public static void sub_001454B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001454B0, ctx, ram))
        {
            return;
        }

        ctx->SetS32(Registers.V0, 0x18);
        var cond = ctx->GetU64(Registers.A0) == ctx->GetU64(Registers.V0);
        // This signed test runs before the equality result is used, so for A0 = -1 it yields 1 and
        // the next branch returns 0.
        ctx->SetU64(Registers.V0, (ulong)(ctx->GetS64(Registers.A0) < 0x19 ? 1 : 0));
        if (cond)
        {
            ctx->SetS32(Registers.V0, 0x1);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Registers.RA));
            return;
        }

        cond = ctx->GetU64(Registers.V0) == ctx->GetU64(Registers.ZERO);
        ctx->SetS32(Registers.V0, 0x17);
        if (!cond)
        {
            ctx->SetU64(Registers.V0, ctx->GetU64(Registers.ZERO) + ctx->GetU64(Registers.ZERO));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Registers.RA));
            return;
        }

        ctx->SetS32(Registers.V0, 0x19);
        // Reached only when A0 is at least 25 (signed) and not 24.
        cond = ctx->GetU64(Registers.A0) == ctx->GetU64(Registers.V0);
        ctx->SetS32(Registers.V0, 0x1a);
        if (cond)
        {
            ctx->SetS32(Registers.V0, 0x2);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Registers.RA));
            return;
        }

        // V0 holds 0x1A for this compare and is then cleared, so any A0 other than 26, for example
        // 100, returns 0.
        cond = ctx->GetU64(Registers.A0) == ctx->GetU64(Registers.V0);
        ctx->SetU64(Registers.V0, ctx->GetU64(Registers.ZERO) + ctx->GetU64(Registers.ZERO));
        if (cond)
        {
            ctx->SetS32(Registers.V0, 0x3);
        }

        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Registers.RA));
    }

    /// <summary>
    /// Stores register 0's 32-bit value at register 4's value plus 44 (0x2C), then continues into
    /// sub_00145518 with the same registers.
    /// </summary>
    public static unsafe void sub_00145510(Castaway.Core.CpuContext* ctx, byte* ram) {
        // 1332496u is 0x145510 written in decimal, the same value as in the method name.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(1332496u, ctx, ram)) {
            return;
        }
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 44u, (*ctx).GetU32(0));
        // RA is not changed before this call, so sub_00145518's OnReturn goes straight to this
        // method's caller; nothing may follow it here.
        sub_00145518(ctx, ram);
    }

    /// <summary>
    /// Writes 0x4AB5A0 (0x4B0000 plus -0x4A60) to A0+0x38, then calls sub_003C0480 with A0
    /// unchanged only when bit 0 of A1 is set.
    /// </summary>
    public static void sub_00145518(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00145518, ctx, ram))
        {
            return;
        }

        ctx->SetS32(Registers.SP, ctx->GetS32(Registers.SP) + -0x10);
        ctx->SetS32(Registers.V0, 0x4b0000);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(Registers.SP), (ctx->GetU64(Registers.RA)));
        ctx->SetS32(Registers.V0, ctx->GetS32(Registers.V0) + -0x4a60);
        // Only bit 0 counts, so A1 = 2 skips the call and A1 = 1 or 3 makes it; A1 itself is left
        // masked.
        ctx->SetU64(Registers.A1, ctx->GetU64(Registers.A1) & 1);
        var cond = ctx->GetU64(Registers.A1) == ctx->GetU64(Registers.ZERO);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(Registers.A0) + 0x38, (ctx->GetU32(Registers.V0)));
        if (!cond)
        {
            ctx->SetU64(Registers.RA, 0x14553c);
            // A0 was never overwritten, so sub_003C0480 receives the same record whose +0x38 word
            // was just written.
            sub_003C0480(ctx, ram);
        }

        ctx->SetU64(Registers.RA, Ps2Memory.Read64(ctx, ram, ctx->GetU32(Registers.SP)));
        ctx->SetS32(Registers.SP, ctx->GetS32(Registers.SP) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(Registers.RA));
    }
}
