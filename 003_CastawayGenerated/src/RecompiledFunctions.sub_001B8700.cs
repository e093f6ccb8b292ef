/*
 * Runs one guest routine on the shared CpuContext and emulated RAM, using MIPS register roles: 29
 * is the stack pointer, 31 the return address, 4 to 7 and F12 carry arguments, and 2 and F0 carry
 * results. It takes an object pointer in register 4 and calls it twice through its table, then
 * calls sub_00249B18 and saves that result as a second object at sp+0. The second object then
 * receives about twenty indirect calls, and only the first and last of them are skipped when its
 * pointer is zero. Nineteen of these calls use one table entry and differ only in a
 * base-plus-offset value in register 5 and a float in F12. Each float result is stored to a slot
 * above a fixed base or kept in a saved FPU register, four differences of those results are
 * stored, and every saved register is restored before OnReturn.
 */
namespace Castaway.Generated;

using System.Runtime.Intrinsics;
using Castaway.Core;

/// <summary>Recompiled PS2 functions.</summary>
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// The frame is laid out as follows after the 160-byte drop. sp+0 holds the pointer returned by
    /// sub_00249B18 and sp+16 the return address. sp+32 to sp+80 hold registers 19 down to 16 as
    /// 128-bit values, and sp+96 to sp+144 hold F20 to F26 as 32-bit words eight bytes apart.
    /// </summary>
    public static void sub_001B8700(CpuContext* ctx, byte* ram) {
        // When the dispatcher returns true, the whole body is skipped, including the stack drop,
        // so no register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x001B8700, ctx, ram)) return;
        // Reserves 160 bytes. With register 29 at X on entry, every save below lands between X-160
        // and X-16; for example, register 16 goes to X-160+80 = X-80 and F26 to X-16.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)80, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)64, ctx->GetVec(17));
        // Adding register 0, the MIPS zero register, is a plain copy. Register 16 was saved on the
        // line above, so it can now hold the incoming object pointer across the calls that
        // overwrite register 4.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)48, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + (uint)32, ctx->GetVec(19));
        // Only 64 bits of register 31 are kept, while the callee-saved general registers above are
        // saved at full 128-bit width.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + (uint)16, ctx->GetU64(31));
        // F20 to F26 are saved because the body uses them to carry constants and results across
        // the many calls.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)144, ctx->GetFpuBits(26));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)136, ctx->GetFpuBits(25));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)128, ctx->GetFpuBits(24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)120, ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)112, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)104, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + (uint)96, ctx->GetFpuBits(20));
        // This is the indirect-call pattern used throughout. The object's first word gives a
        // table, a signed 16-bit value at one table offset is added to the object pointer to form
        // register 4, and the word four bytes further on is the call target. Here the pair at
        // offsets 8 and 12 is used.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)8));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)12));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B874C); ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        // The table is read again because register 3 is not assumed to survive the call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        // The first call's result is moved out of register 2 before the second call overwrites it.
        // It is passed later as register 5 to the call through table offset 120.
        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
        // The second query on the same object uses the table pair at offsets 16 and 20.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)16));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)20));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B8764); ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetU64(31, 0x001B876C);
        // Register 16 now takes the second result, and this becomes register 6 for the offset-120
        // call. The original object pointer is not read again after this point.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // Register 31 is set just before this direct call so that the callee returns to the
        // following address.
        sub_00249B18(ctx, ram);
        // The return value of sub_00249B18 is stored at sp+0. Every later block reloads it from
        // there, because the calls may change registers 4 to 7.
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        // The zero test is taken before the store, but the store does not change register 5, so
        // the order does not affect the result.
        var firstIsNull = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
        if (!firstIsNull)
        {
            // This block runs only when the pointer is non-zero. It calls the pointer's table pair
            // at 16 and 20, with register 4 set to the pointer plus its adjustment.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)16));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)20));
            { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B878C); ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        }
        // This call runs whether or not the pointer was zero. It passes the two earlier results in
        // registers 5 and 6 to the table entry at offsets 120 and 124.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        // Register 1 carries raw float bit patterns into the FPU. F20, F25 and F24 get fixed
        // values here and F26 gets one later, and each is reused as the F12 argument of later
        // calls.
        ctx->SetS32(1, 1106247680);
        ctx->SetFpuBits(20, ctx->GetU32(1));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        // Registers 16 to 19 all get the same base. Being callee-saved in the MIPS convention,
        // they stay valid across the calls and serve as bases for slots 1432, 1440, 1488 and 1496
        // near the end.
        ctx->SetS32(16, 5308416);
        ctx->SetS32(1, -1046478848);
        ctx->SetFpuBits(25, ctx->GetU32(1));
        ctx->SetS32(17, 5308416);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)120));
        ctx->SetS32(19, 5308416);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)124));
        ctx->SetS32(18, 5308416);
        ctx->SetS32(1, 1092616192);
        ctx->SetFpuBits(24, ctx->GetU32(1));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B87D4); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        // F23 takes the bits of register 0, so it holds zero. It is passed as F12 by three of the
        // later calls.
        ctx->SetFpuBits(23, ctx->GetU32(0));
        // This starts nineteen calls through the table pair at offsets 104 and 108. Each call gets
        // register 4 as the pointer plus its adjustment, register 5 as a base plus an offset
        // rising from 25608 to 26112, register 6 as 1, and F12 set for that call.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(5, ctx->GetS32(5) + 25608);
        // This first call passes the constant placed in F20 before the offset-120 call.
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(6, 1);
        ctx->SetS32(1, -1038090240);
        ctx->SetFpuBits(26, ctx->GetU32(1));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B8808); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, 4784128);
        ctx->SetS32(1, 1114636288);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(5, ctx->GetS32(5) + 25648);
        // The first call's F0 result goes to offset 9176 above a different base. The later stores
        // use the shared base at offsets 1428 to 1496.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)9176, ctx->GetFpuBits(0));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B883C); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, 5308416);
        ctx->SetS32(1, -1041235968);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(5, ctx->GetS32(5) + 25672);
        // The second result goes to slot 1428. Register 2 is reloaded with the base in each block
        // because every call returns in it.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)1428, ctx->GetFpuBits(0));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B8870); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(5, ctx->GetS32(5) + 25704);
        ctx->SetFpuBits(12, ctx->GetFpuBits(20));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(6, 1);
        // The third result goes to slot 1432 through register 16. At the end it is read back and
        // subtracted from the fourth result.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + (uint)1432, ctx->GetFpuBits(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B889C); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(5, ctx->GetS32(5) + 25736);
        // The fourth result is kept in F22 instead of memory. It survives the remaining calls
        // because F20 to F26 are callee-saved.
        ctx->SetFpuBits(22, ctx->GetFpuBits(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetFpuBits(12, ctx->GetFpuBits(25));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B88C8); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(1, 1101004800);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(5, ctx->GetS32(5) + 25760);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(6, 1);
        // The fifth result goes to slot 1440 through register 17, and it is later subtracted from
        // the sixth.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + (uint)1440, ctx->GetFpuBits(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B88F8); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(5, ctx->GetS32(5) + 25784);
        // The sixth result is kept in F21.
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetFpuBits(12, ctx->GetFpuBits(24));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B8924); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, 5308416);
        ctx->SetS32(1, 1110704128);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(5, ctx->GetS32(5) + 25816);
        // Slots 1448 through 1480 receive the seventh through fifteenth results in order, four
        // bytes apart.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)1448, ctx->GetFpuBits(0));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B8958); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)1452, ctx->GetFpuBits(0));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(5, ctx->GetS32(5) + 25848);
        ctx->SetFpuBits(12, ctx->GetFpuBits(24));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B8988); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, 5308416);
        ctx->SetS32(1, 1073741824);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(5, ctx->GetS32(5) + 25872);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)1456, ctx->GetFpuBits(0));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B89BC); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, 5308416);
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(5, ctx->GetS32(5) + 25904);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)1460, ctx->GetFpuBits(0));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B89F0); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, 5308416);
        ctx->SetS32(1, 1077936128);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(5, ctx->GetS32(5) + 25944);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)1464, ctx->GetFpuBits(0));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B8A24); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)1468, ctx->GetFpuBits(0));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(5, ctx->GetS32(5) + 25968);
        // This call passes F23, which is zero.
        ctx->SetFpuBits(12, ctx->GetFpuBits(23));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B8A54); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)1472, ctx->GetFpuBits(0));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(5, ctx->GetS32(5) + 25992);
        ctx->SetFpuBits(12, ctx->GetFpuBits(25));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B8A84); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, 5308416);
        ctx->SetS32(1, -1035468800);
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(5, ctx->GetS32(5) + 26016);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)1476, ctx->GetFpuBits(0));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B8AB8); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)1480, ctx->GetFpuBits(0));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(5, ctx->GetS32(5) + 26040);
        ctx->SetFpuBits(12, ctx->GetFpuBits(26));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B8AE8); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(5, ctx->GetS32(5) + 26064);
        ctx->SetFpuBits(12, ctx->GetFpuBits(23));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(6, 1);
        // The sixteenth result goes to slot 1488 through register 19.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + (uint)1488, ctx->GetFpuBits(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B8B14); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(5, ctx->GetS32(5) + 26088);
        // F20's constant was last passed by the fourth call, so F20 is free to hold the
        // seventeenth result.
        ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetFpuBits(12, ctx->GetFpuBits(26));
        ctx->SetS32(6, 1);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B8B40); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(5, 4915200);
        ctx->SetS32(5, ctx->GetS32(5) + 26112);
        ctx->SetS32(6, 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
        ctx->SetFpuBits(12, ctx->GetFpuBits(23));
        // The eighteenth result goes to slot 1496 through register 18. The nineteenth result is
        // left in F0 after the following call.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + (uint)1496, ctx->GetFpuBits(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)104));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)108));
        { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B8B6C); ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        // The subtrahends are read back from memory, so any change a later call made to these
        // slots is included. Four differences are formed: F22 minus slot 1432, F21 minus slot
        // 1440, F0 minus slot 1496 and F20 minus slot 1488. For example, with 5.0 in F22 and 2.0
        // in slot 1432, slot 1436 receives 3.0.
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + (uint)1432));
        ctx->SetS32(5, 5308416);
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + (uint)1440));
        ctx->SetS32(4, 5308416);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + (uint)1496));
        ctx->F[22] = Ps2Float.Sub(ctx->F[22], ctx->F[3]);
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + (uint)1488));
        ctx->F[21] = Ps2Float.Sub(ctx->F[21], ctx->F[4]);
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        ctx->SetS32(3, 5308416);
        ctx->F[20] = Ps2Float.Sub(ctx->F[20], ctx->F[2]);
        ctx->SetS32(2, 5308416);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // The differences go to 1436, 1444, 1492 and 1484. Each sits four bytes beside the slot
        // that was subtracted: above it for 1432 and 1440, below it for 1488 and 1496.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + (uint)1436, ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + (uint)1444, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + (uint)1492, ctx->GetFpuBits(0));
        // The pointer from sp+0 is tested before the last store, which leaves register 6
        // unchanged.
        var secondIsNull = ctx->GetU64(6) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + (uint)1484, ctx->GetFpuBits(20));
        if (!secondIsNull)
        {
            // This final call uses table offsets 24 and 28 and runs only when the pointer is
            // non-zero.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + (uint)24));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + (uint)28));
            { var tgt = ctx->GetU32(2); ctx->SetU64(31, 0x001B8BC8); ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4)); RuntimeDispatcher.CallIndirect(tgt, ctx, ram); }
        }
        // Registers are restored from the same frame offsets the prologue used. Register 29 is
        // then raised by 160, so the caller gets its original stack pointer back.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)80));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)64));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)48));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + (uint)32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + (uint)16));
        ctx->SetFpuBits(26, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)144));
        ctx->SetFpuBits(25, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)136));
        ctx->SetFpuBits(24, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)128));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)120));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)112));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)104));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + (uint)96));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        // OnReturn receives the restored register 31, which is the caller's resume address.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
