/*
 * Implements seven guest routines as static methods that work on a CpuContext register file and a
 * guest memory buffer. They follow the MIPS convention the inline comments show: $29 is the stack
 * pointer, $31 the return address, $4–$7 carry arguments, $2 carries the result and $0 reads as
 * zero. Each method first lets RuntimeDispatcher.CheckEntry decide whether to run, and returns at
 * once when it says true. All except the leaf sub_002E50B0 then build a stack frame and save $31
 * plus any callee-saved registers they use as 128-bit values. Each one finishes by handing the
 * restored $31 to RuntimeDispatcher.OnReturn. Indirect calls go through per-object tables whose
 * entries pair a signed 16-bit pointer adjustment with a function address. sub_002E5020 and
 * sub_002E50B0 both read the word at 0x499C38, and the last three routines start from the word at
 * 0x514D30+372.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Picks one of three table entries of the object found at [$5+8], based on the global word at
    /// 0x499C38. A value of 1 selects the entry at table offset 128/132, 2 selects 112/116, and any
    /// other value selects 72/76. A null $5 returns 0.
    /// </summary>
    public static void sub_002E5020(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E5020u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -16)); // 002E5020 addi $29, $29, -16
        // The null test is taken before the frame store, but it only decides the branch, so the
        // order of these two lines does not matter.
        bool isNull = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetS32(29), ctx->GetU64(31));
        if (isNull)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, 0x004A0000);
            ctx->SetS32(3, 1);
            // 0x4A0000 + -25544 = 0x499C38, the same global word that sub_002E50B0 uses as a table
            // index.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + -25544)));
            bool isOne = ctx->GetU64(4) == ctx->GetU64(3);
            // Precomputes signed "value < 2" for the else branch; the value 1 never reaches that
            // branch.
            ctx->SetU64(2, ctx->GetS64(4) < 2 ? 1UL : 0UL);
            if (isOne)
            {
                // The object is [$5+8] and its table pointer is [object+4]; the entry's signed
                // halfword is added to the object pointer to form the callee's $4.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(5) + 8)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(5) + 4)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(3) + 128)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 132)));
                uint target = ctx->GetU32(2);
                // Both this path and the value-2 path return past the 0/1 normalization, so $2 is
                // whatever the callee left.
                ctx->SetU64(31, 0x002E5098UL);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            }
            else
            {
                // Values below 2 that are not 1 (zero or negative) skip the equality test and fall
                // to the default entry, as values of 3 or more do.
                bool isBelowTwo = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(5) + 8)));
                bool isTwo = false;
                if (!isBelowTwo)
                {
                    ctx->SetS32(2, 2);
                    isTwo = ctx->GetU64(4) == ctx->GetU64(2);
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(5) + 4)));
                if (isTwo)
                {
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(3) + 112)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 116)));
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x002E5098UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                }
                else
                {
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(3) + 72)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 76)));
                    uint target = ctx->GetU32(2);
                    // Only the default entry returns to 0x2E5068, so only its result is reduced to
                    // 1 for nonzero and 0 for zero.
                    ctx->SetU64(31, 0x002E5068UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // Unsigned 0 < $2, for example 5 gives 1 and 0 gives 0.
                    ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1UL : 0UL);
                }
            }
        }
        // Restores $31 from the frame before OnReturn, because the indirect call overwrote it.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Leaf routine with no frame: it returns in $2 the word at 0x4D4008 + 4 × index, where the
    /// index is the word at 0x499C38. For example, index 3 reads 0x4D4014.
    /// </summary>
    public static void sub_002E50B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E50B0u, ctx, ram)) return;
        ctx->SetS32(4, (int)0x004A0000); // 002E50B0 lui $4, 0x004a
        ctx->SetS32(2, (int)0x004D0000); // 002E50B4 lui $2, 0x004d
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ((uint)(-25544 + ctx->GetS32(4)))) /* 002E50B8 lw $3, -25544($4) */);
        ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x00004008)); // 002E50BC addiu $2, $2, 16392
        // The shift by 2 scales the index to a 4-byte word offset.
        ctx->SetS32(3, (int)((int)((uint)ctx->GetS32(3) << 2) | 0)); // 002E50C0 sll $3, $3, 2
        ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(2))); // 002E50C4 addu $3, $3, $2
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)(ctx->GetS32(3) + 0))))); // 002E50CC lw $2, 0($3)
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Keeps the first argument in $16 across calls and checks the second argument through [$5+236]
    /// → [+56] → halfword at +136. It calls one of two routines with [$16+356] and the unchanged
    /// $5. When that returns nonzero, it calls sub_002E9780 on $16+876 and returns 1; otherwise it
    /// returns 0.
    /// </summary>
    public static void sub_002E50D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E50D0u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32)); // 002E50D0 addiu $29, $29, -32
        Ps2Memory.Write128(ctx, ram, ((uint)((int)(0x00000010 + ctx->GetS32(29)))), ((Vector128<uint>)(ctx->GetVec(16)))); // 002E50D4 sq $16, 16($29)
        Ps2Memory.Write64(ctx, ram, ((uint)((int)(0x00000000 + ctx->GetS32(29)))), ctx->GetU64(31)); // 002E50D8 sd $31, 0($29)
        bool isNull = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        if (isNull)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(5) + 236)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 56)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(3) + 136)));
            // A nonzero halfword selects sub_001F9CB8, zero selects sub_001F9908; both get $4 =
            // [$16+356] and the caller's $5.
            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 0x002E5100UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 356)));
                sub_001F9CB8(ctx, ram);
            }
            else
            {
                ctx->SetU64(31, 0x002E5110UL);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 356)));
                sub_001F9908(ctx, ram);
            }
        }
        // The null path lands here with $2 = 0, so it also returns 0 without calling sub_002E9780.
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        // $2 is cleared before the call, which may overwrite it; the result 1 is therefore set
        // after sub_002E9780 returns.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!isZero)
        {
            ctx->SetU64(31, 0x002E512CUL);
            ctx->SetS32(4, ctx->GetS32(16) + 876);
            sub_002E9780(ctx, ram);
            ctx->SetS32(2, 1);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0027EDB8 twice on the word at 0x514F20, first with $5 = 71 and then with $5 = 46.
    /// It returns 1 only when both calls return 0, and returns 0 as soon as the first one is
    /// nonzero.
    /// </summary>
    public static void sub_002E5140(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E5140u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -32)); // 002E5140 addiu $29, $29, -32
        ctx->SetS32(2, (int)0x00510000); // 002E5144 lui $2, 0x0051
        Ps2Memory.Write128(ctx, ram, ((uint)((int)(0x00000010 + ctx->GetS32(29)))), ((Vector128<uint>)(ctx->GetVec(16)))); // 002E5148 sq $16, 16($29)
        ctx->SetS32(5, (int)(0x00000000 + 0x00000047)); // 002E514C addiu $5, $0, 71
        // 0x510000 + 0x4F20 = 0x514F20; the word is kept in callee-saved $16 so the second call
        // can pass it again.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)(ctx->GetS32(2) + 0x00004F20))))); // 002E5150 lw $16, 20256($2)
        Ps2Memory.Write64(ctx, ram, ((uint)((int)(0x00000000 + ctx->GetS32(29)))), ctx->GetU64(31)); // 002E5154 sd $31, 0($29)
        ctx->SetU64(31, 0x002E5160UL); // 002E5158 jal 0x0027edb8
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0027EDB8(ctx, ram);
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x002E5174UL);
            ctx->SetS32(5, 46);
            sub_0027EDB8(ctx, ram);
            // Unsigned $2 < 1 turns a zero result into 1 and any other value into 0.
            ctx->SetU64(2, ctx->GetU64(2) < 1UL ? 1UL : 0UL);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Runs only when the object word at 0x514D30+372 and $5 are both nonzero. It builds an 8-byte
    /// record on the stack, copies it to the frame base, and calls the object's handler at table
    /// offset 80/84 with a pointer to that copy in $8.
    /// </summary>
    public static void sub_002E5188(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E5188u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -80)); // 002E5188 addiu $29, $29, -80
        ctx->SetS32(2, (int)0x00510000); // 002E518C lui $2, 0x0051
        Ps2Memory.Write128(ctx, ram, ((uint)((int)(0x00000030 + ctx->GetS32(29)))), ((Vector128<uint>)(ctx->GetVec(17)))); // 002E5190 sq $17, 48($29)
        Ps2Memory.Write128(ctx, ram, ((uint)((int)(0x00000040 + ctx->GetS32(29)))), ((Vector128<uint>)(ctx->GetVec(16)))); // 002E5194 sq $16, 64($29)
        // 0x510000 + 0x4D30 = 0x514D30; $17 keeps this base across the indirect calls.
        ctx->SetS32(17, (int)(ctx->GetS32(2) + 0x00004D30)); // 002E5198 addiu $17, $2, 19760
        Ps2Memory.Write64(ctx, ram, ((uint)((int)(0x00000020 + ctx->GetS32(29)))), ctx->GetU64(31)); // 002E519C sd $31, 32($29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)(ctx->GetS32(17) + 0x00000174))))); // 002E51A0 lw $2, 372($17)
        if (ctx->GetU64(2) != ctx->GetU64(0) && ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 236)));
            ctx->SetS32(4, 1);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(5) + 4)));
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 12)));
            // Record at sp+16: halfword 1 at +16, the getter result at +18 and zeros at +20 and
            // +22.
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetS32(29) + 16), (ushort)ctx->GetU32(4));
            // The getter comes from the table at [[$5+4]+4], entry 8/12, with the entry's halfword
            // added to the object pointer.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(5) + 4)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(3) + 8)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 12)));
            uint getter = ctx->GetU32(2);
            ctx->SetU64(31, 0x002E51DCUL);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(getter, ctx, ram);
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetS32(29) + 18), (ushort)ctx->GetU32(2));
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetS32(29) + 20), (ushort)ctx->GetU32(0));
            ctx->SetS32(7, 0x000020A0);
            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetS32(29) + 22), (ushort)ctx->GetU32(0));
            ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(17) + 372)));
            // The left/right load pair reads the 8 record bytes at sp+16..23 into $2, and the
            // store pair writes them to sp+0..7, which $8 points to.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetS32(29) + 23));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetS32(29) + 16));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetS32(29) + 7));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(29));
            // The handler's table is [object+80]; $6 is the signed halfword at object+192 and $7
            // is the constant 0x20A0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(4) + 80)));
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(4) + 192)));
            ctx->SetS32(9, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(3) + 80)));
            // $2 is reused for the handler address, so the 64-bit copy in $2 matters only through
            // the bytes stored at sp+0.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 84)));
            uint handler = ctx->GetU32(2);
            ctx->SetU64(31, 0x002E5220UL);
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(9));
            RuntimeDispatcher.CallIndirect(handler, ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 64)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29) + 32)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same handler call as sub_002E5188, but the record at sp+16 is first passed with 0 and 8 to
    /// sub_0047C480, and only the halfword at sp+18 is written here. The other record bytes are
    /// whatever that call leaves. $17 holds the second argument for use after the calls.
    /// </summary>
    public static void sub_002E5238(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E5238u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96)); // 002E5238 addiu $29, $29, -96
        ctx->SetS32(2, (int)0x00510000); // 002E523C lui $2, 0x0051
        Ps2Memory.Write128(ctx, ram, ((uint)((int)(0x00000040 + ctx->GetS32(29)))), ((Vector128<uint>)(ctx->GetVec(17)))); // 002E5240 sq $17, 64($29)
        Ps2Memory.Write128(ctx, ram, ((uint)((int)(0x00000030 + ctx->GetS32(29)))), ((Vector128<uint>)(ctx->GetVec(18)))); // 002E5244 sq $18, 48($29)
        Ps2Memory.Write128(ctx, ram, ((uint)((int)(0x00000050 + ctx->GetS32(29)))), ((Vector128<uint>)(ctx->GetVec(16)))); // 002E5248 sq $16, 80($29)
        ctx->SetS32(18, (int)(ctx->GetS32(2) + 0x00004D30)); // 002E524C addiu $18, $2, 19760
        Ps2Memory.Write64(ctx, ram, ((uint)((int)(0x00000020 + ctx->GetS32(29)))), ctx->GetU64(31)); // 002E5250 sd $31, 32($29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)(ctx->GetS32(18) + 0x00000174))))); // 002E5254 lw $2, 372($18)
        bool hasObject = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (hasObject)
        {
            bool isNull = ctx->GetU64(17) == ctx->GetU64(0);
            // The $5 = 0 set here becomes the second argument of sub_0047C480.
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!isNull)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 236)));
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetS32(6, 8);
                ctx->SetU64(31, 0x002E527CUL);
                // $16 is loaded before the call because it is callee-saved, so [[object+236]+12]
                // survives it.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(2) + 12)));
                sub_0047C480(ctx, ram);
                // This reads [$17+4] from the saved argument, since $5 was set to 0 for the call
                // above.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(17) + 4)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(5) + 4)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(3) + 8)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 12)));
                uint getter = ctx->GetU32(2);
                ctx->SetU64(31, 0x002E5294UL);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(getter, ctx, ram);
                Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetS32(29) + 18), (ushort)ctx->GetU32(2));
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(7, 0x000020A0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(18) + 372)));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetS32(29) + 23));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetS32(29) + 16));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetS32(29) + 7));
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)ctx->GetS32(29));
                // $8 points at sp, where the record copy was stored.
                ctx->SetU64(8, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(4) + 80)));
                ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(4) + 192)));
                ctx->SetS32(9, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(3) + 80)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 84)));
                uint handler = ctx->GetU32(2);
                ctx->SetU64(31, 0x002E52D0UL);
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(9));
                RuntimeDispatcher.CallIndirect(handler, ctx, ram);
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 48)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetS32(29) + 32)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns 0 only when every step succeeds through sub_002737C8, and 1 on every earlier exit.
    /// The steps are: an object at 0x514D30+372, a nonzero $5 and [$5+8], a nonzero getter result
    /// (table entry 168/172), a nonzero sub_002E8E60 result, and a zero result from sub_001FAF88.
    /// </summary>
    public static void sub_002E52E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E52E8u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -64)); // 002E52E8 addiu $29, $29, -64
        ctx->SetS32(2, (int)0x00510000); // 002E52EC lui $2, 0x0051
        Ps2Memory.Write128(ctx, ram, ((uint)((int)(0x00000020 + ctx->GetS32(29)))), ((Vector128<uint>)(ctx->GetVec(17)))); // 002E52F0 sq $17, 32($29)
        Ps2Memory.Write128(ctx, ram, ((uint)((int)(0x00000010 + ctx->GetS32(29)))), ((Vector128<uint>)(ctx->GetVec(18)))); // 002E52F4 sq $18, 16($29)
        ctx->SetS32(17, (int)(ctx->GetS32(2) + 0x00004D30)); // 002E52F8 addiu $17, $2, 19760
        Ps2Memory.Write128(ctx, ram, ((uint)((int)(0x00000030 + ctx->GetS32(29)))), ((Vector128<uint>)(ctx->GetVec(16)))); // 002E52FC sq $16, 48($29)
        Ps2Memory.Write64(ctx, ram, ((uint)((int)(0x00000000 + ctx->GetS32(29)))), ctx->GetU64(31)); // 002E5300 sd $31, 0($29)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ((uint)((int)(ctx->GetS32(17) + 0x00000174))))); // 002E5304 lw $2, 372($17)
        bool hasObject = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetS32(18, 1);
        if (hasObject)
        {
            bool isNull = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
            if (!isNull)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(5) + 8)));
                if (ctx->GetU64(5) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(5) + 4)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(3) + 168)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(3) + 172)));
                    uint getter = ctx->GetU32(2);
                    ctx->SetU64(31, 0x002E5338UL);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(getter, ctx, ram);
                    // The getter result is kept in callee-saved $16 so it can be passed as $6 to
                    // sub_001FAF88 after sub_002E8E60 runs.
                    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                    bool noResult = ctx->GetU64(16) == ctx->GetU64(0);
                    ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                    if (!noResult)
                    {
                        ctx->SetU64(31, 0x002E534CUL);
                        sub_002E8E60(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        bool noTarget = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        if (!noTarget)
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(17) + 372)));
                            ctx->SetU64(31, 0x002E5364UL);
                            // $5 is the signed halfword at object+1376; $4 is the result of
                            // sub_002E8E60.
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetS32(2) + 1376)));
                            sub_001FAF88(ctx, ram);
                            bool handled = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
                            if (!handled)
                            {
                                // 0x490000 + 10540 = 0x49292C, a word created on first use and
                                // reused by later calls.
                                ctx->SetS32(16, 0x00490000);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 10540)));
                                bool isCreated = ctx->GetU64(2) != ctx->GetU64(0);
                                ctx->SetS32(5, 0x38040000);
                                if (!isCreated)
                                {
                                    ctx->SetU64(31, 0x002E5384UL);
                                    ctx->SetS32(4, 140);
                                    // When the word is zero, the result of sub_003C03B0(140) is
                                    // passed with 0x38040000 to sub_00273678, and that result is
                                    // stored at 0x49292C.
                                    sub_003C03B0(ctx, ram);
                                    ctx->SetU64(31, 0x002E538CUL);
                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                    sub_00273678(ctx, ram);
                                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetS32(16) + 10540), ctx->GetU32(2));
                                    // $5 is set again because the two calls may overwrite it.
                                    ctx->SetS32(5, 0x38040000);
                                }
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetS32(16) + 10540)));
                                // The final argument is 0x38040000 | 0x219F = 0x3804219F.
                                ctx->SetU64(5, ctx->GetU64(5) | 0x219FUL);
                                ctx->SetU64(31, 0x002E53A4UL);
                                ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_002737C8(ctx, ram);
                            }
                        }
                    }
                }
            }
        }
        // Copies the 0 or 1 tracked in $18 into $2 before $18's saved value is restored.
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetS32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetS32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
