/*
 * Runs a group of guest routines for the platform's MIPS CPU, working on the register file in ctx
 * and guest memory in ram under the usual MIPS convention: r29 is the stack pointer, r31 the
 * return address, r4 to r7 the arguments and r2 the result. Each routine first lets
 * RuntimeDispatcher.CheckEntry decide whether it runs at all, and ends by passing r31 to
 * RuntimeDispatcher.OnReturn. Several routines look up a handler through a table pointer held at
 * object offset 0x330 and call it through CallIndirect, then use its result to index a word array
 * at object offset 0x94. Others read or write an indexed array at 0xE0, or check an index against
 * a count stored before an entry table. The last three routines fill a buffer on the guest stack,
 * hand a value from it to the caller's r4 object or return a call's result, and pass the buffer's
 * first word to sub_003DE4A8.
 */
using Castaway.Core;
using MemD = Castaway.Core.Ps2Memory;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00144138(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the routine returns at once and none of the register or
        // memory updates below take place.
        if (RuntimeDispatcher.CheckEntry(0x00144138, ctx, ram)) return;
        // Opens a 48-byte frame: r16 is saved at +0x20, r17 at +0x10 and r31 at +0, and the same
        // slots restore them before the return.
        ctx->SetS32(29, ctx->GetS32(29) + -48); // daddiu
        MemD.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16)); // sq
        MemD.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(17)); // sq
        // An ori or addu with r0, which always reads zero, is a plain copy, so the object pointer
        // in r4 is kept in r16 across the handler call.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // ori
        MemD.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        // Only the low byte of the third argument is kept, in a callee-saved register, so it
        // survives the indirect call and can be stored afterwards.
        ctx->SetU64(17, ctx->GetU64(6) & 0x000000FF); // andi
        // The word at object+0x330 points to a table; the signed halfword at +0x200 is an offset
        // to add to the object pointer, and the word at +0x204 is the handler address.
        ctx->SetS32(3, (int)MemD.Read32(ctx, ram, ctx->GetU32(16) + 0x330u)); // lw
        ctx->SetS32(4, (int)(short)MemD.Read16(ctx, ram, ctx->GetU32(3) + 0x200u)); // lh
        ctx->SetS32(2, (int)MemD.Read32(ctx, ram, ctx->GetU32(3) + 0x204u)); // lw
        // The target is captured before r2 and r4 change, and the addu placed after the jal line
        // still runs before the call, so the handler receives r4 = object + offset; for example
        // object 0x00100000 and offset -8 give 0x000FFFF8.
        var __jalrTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x00144164u); // jal
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
        RuntimeDispatcher.CallIndirect(__jalrTarget, ctx, ram); // jalr
        // The handler's result is scaled by 4 and added to the object, so the load reads the word
        // at object + 0x94 + 4 × result; for example a result of 3 reads object+0xA0.
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2); // sll
        ctx->SetU64(31, MemD.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2)); // addu
        ctx->SetS32(2, (int)MemD.Read32(ctx, ram, ctx->GetU32(16) + 0x94u)); // lw
        ctx->SetVec(16, MemD.Read128(ctx, ram, ctx->GetU32(29) + 0x20u)); // lq
        // The saved byte goes into offset 0x1C of the record found above; r17 is restored only
        // after this store, since restoring it first would lose the byte.
        MemD.Write8(ctx, ram, ctx->GetU32(2) + 0x1Cu, (byte)ctx->GetU32(17)); // sb
        ctx->SetVec(17, MemD.Read128(ctx, ram, ctx->GetU32(29) + 0x10u)); // lq
        ctx->SetS32(29, ctx->GetS32(29) + 48); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00144188(CpuContext* ctx, byte* ram)
    {
        // Performs the same handler lookup as sub_00144138 but writes nothing, and returns in r2
        // the address of the byte field at record+28, which is the 0x1C field that sub_00144138
        // stores into.
        if (RuntimeDispatcher.CheckEntry(0x00144188, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // daddiu
        MemD.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16)); // sq
        MemD.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // ori
        ctx->SetS32(3, (int)MemD.Read32(ctx, ram, ctx->GetU32(16) + 0x330u)); // lw
        ctx->SetS32(4, (int)(short)MemD.Read16(ctx, ram, ctx->GetU32(3) + 0x200u)); // lh
        ctx->SetS32(2, (int)MemD.Read32(ctx, ram, ctx->GetU32(3) + 0x204u)); // lw
        var __jalrTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x001441ACu); // jal
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
        RuntimeDispatcher.CallIndirect(__jalrTarget, ctx, ram); // jalr
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2); // sll
        ctx->SetU64(31, MemD.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2)); // addu
        ctx->SetS32(2, (int)MemD.Read32(ctx, ram, ctx->GetU32(16) + 0x94u)); // lw
        ctx->SetVec(16, MemD.Read128(ctx, ram, ctx->GetU32(29) + 0x10u)); // lq
        ctx->SetS32(2, ctx->GetS32(2) + 28); // addiu
        ctx->SetS32(29, ctx->GetS32(29) + 32); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001441E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001441E0, ctx, ram)) return;
        // Returns in FPU register 0 the float at r4 + 0xE0 + 4 × r5, so index 2 reads offset 0xE8;
        // both r4 and r5 are overwritten on the way.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2); // sll
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5)); // addu
        ctx->SetFpuBits(0, MemD.Read32(ctx, ram, ctx->GetU32(4) + 0xE0u)); // lwc1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001441F0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001441F0, ctx, ram)) return;
        // Returns in r2 the address of the same 0xE0-based element that sub_001441E0 reads,
        // computed in r2 alone so r4 and r5 stay unchanged.
        ctx->SetS32(2, (int)ctx->GetU32(5) << 2); // sll
        ctx->SetS32(2, ctx->GetS32(2) + 0xE0); // addiu
        ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(2)); // addu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00144200(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144200, ctx, ram)) return;
        // Stores the raw bits of FPU register 12 into the 0xE0-based slot that sub_001441E0 reads
        // back; r4 and r5 are overwritten.
        ctx->SetS32(5, (int)ctx->GetU32(5) << 2); // sll
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(5)); // addu
        MemD.Write32(ctx, ram, ctx->GetU32(4) + 0xE0u, ctx->GetFpuBits(12)); // swc1
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00144210(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144210, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // daddiu
        // Calls sub_001249A0 with r4 = object+0x88 and r5 = 0, keeping the object pointer in r16
        // for the loads after the call.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
        MemD.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16)); // sq
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // ori
        MemD.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetU64(31, 0x0014422Cu); // jal
        ctx->SetS32(4, ctx->GetS32(16) + 0x88); // addiu
        sub_001249A0(ctx, ram); // jal

        // The branch test is taken from the call's result before r2 is reused for the pointer at
        // object+0x90, which is loaded on both paths.
        bool __cond_2 = !((ctx->GetU64(2) == ctx->GetU64(0))); // beq
        ctx->SetS32(2, (int)MemD.Read32(ctx, ram, ctx->GetU32(16) + 0x90u)); // lw
        // Both paths follow the pointer at +4 of the 0x90 record; a zero result from sub_001249A0
        // returns the word at +4 of that second record, and a nonzero result returns the word at
        // +0.
        if (!__cond_2)
        {
            ctx->SetS32(3, (int)MemD.Read32(ctx, ram, ctx->GetU32(2) + 0x4u)); // lw
            ctx->SetS32(2, (int)MemD.Read32(ctx, ram, ctx->GetU32(3) + 0x4u)); // lw
        }
        else
        {
            ctx->SetS32(3, (int)MemD.Read32(ctx, ram, ctx->GetU32(2) + 0x4u)); // lw
            ctx->SetS32(2, (int)MemD.Read32(ctx, ram, ctx->GetU32(3))); // lw
        }
        ctx->SetVec(16, MemD.Read128(ctx, ram, ctx->GetU32(29) + 0x10u)); // lq
        ctx->SetU64(31, MemD.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 32); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00144270(CpuContext* ctx, byte* ram)
    {
        // Same handler lookup as sub_00144138, but it returns the word at object + 0x94 + 4 ×
        // result itself and writes nothing.
        if (RuntimeDispatcher.CheckEntry(0x00144270, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32); // daddiu
        MemD.Write128(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetVec(16)); // sq
        MemD.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0)); // ori
        ctx->SetS32(3, (int)MemD.Read32(ctx, ram, ctx->GetU32(16) + 0x330u)); // lw
        ctx->SetS32(4, (int)(short)MemD.Read16(ctx, ram, ctx->GetU32(3) + 0x200u)); // lh
        ctx->SetS32(2, (int)MemD.Read32(ctx, ram, ctx->GetU32(3) + 0x204u)); // lw
        var __jalrTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x00144294u); // jal
        ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4)); // addu
        RuntimeDispatcher.CallIndirect(__jalrTarget, ctx, ram); // jalr
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2); // sll
        ctx->SetU64(31, MemD.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(2)); // addu
        ctx->SetS32(2, (int)MemD.Read32(ctx, ram, ctx->GetU32(16) + 0x94u)); // lw
        ctx->SetVec(16, MemD.Read128(ctx, ram, ctx->GetU32(29) + 0x10u)); // lq
        ctx->SetS32(29, ctx->GetS32(29) + 32); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001442B0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001442B0, ctx, ram)) return;
        // The index is the low byte of r5 and must be below 15: index 14 returns the word at r4 +
        // 0x94 + 56 = r4 + 0xCC, while 15 or more returns 0 without reading memory.
        ctx->SetU64(3, ctx->GetU64(5) & 0x000000FF); // andi
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < 0xFul) ? 1 : 0)); // sltiu
        bool __cond_3 = !((ctx->GetU64(2) == ctx->GetU64(0))); // beq
        // This shift runs on both paths but only matters when the index is in range.
        ctx->SetS32(3, (int)ctx->GetU32(3) << 2); // sll
        if (!__cond_3)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        ctx->SetS32(3, ctx->GetS32(4) + ctx->GetS32(3)); // addu
        ctx->SetS32(2, (int)MemD.Read32(ctx, ram, ctx->GetU32(3) + 0x94u)); // lw
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001442D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001442D8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16); // daddiu
        // r7 keeps the object; r2 becomes the address of the slot for the low byte of r5 in the
        // array that the word at object+0x8C points to, and r4 the address object+0xF0+r5.
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0)); // ori
        MemD.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31)); // sd
        ctx->SetU64(2, ctx->GetU64(5) & 0x000000FF); // andi
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2); // sll
        ctx->SetS32(3, ctx->GetS32(7) + 0xF0); // addiu
        ctx->SetS32(4, (int)MemD.Read32(ctx, ram, ctx->GetU32(7) + 0x8Cu)); // lw
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu
        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(5)); // addu
        // The word at slot+0x34 points to an entry table whose count byte is the low byte of the
        // word just before it; a null pointer counts as zero entries.
        ctx->SetS32(3, (int)MemD.Read32(ctx, ram, ctx->GetU32(2) + 0x34u)); // lw

        // beq
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
        }
        else
        {
            // The offset 0xFFFFFFFC wraps around in 32-bit addition, so this reads the word 4
            // bytes before the table pointer.
            ctx->SetS32(3, (int)MemD.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCu)); // lw
        }
        ctx->SetZ32(2, (uint)MemD.Read8(ctx, ram, ctx->GetU32(4))); // lbu
        ctx->SetU64(3, ctx->GetU64(3) & 0x000000FF); // andi
        // The byte at object+0xF0+r5 is an entry index, and the work below happens only when it is
        // below the count; otherwise the routine returns 0.
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0)); // sltu

        bool __cond_4 = !((ctx->GetU64(2) == ctx->GetU64(0))); // bne
        if (__cond_4)
        {
            ctx->SetS32(4, (int)MemD.Read32(ctx, ram, ctx->GetU32(7) + 0x8Cu)); // lw
            ctx->SetU64(2, ctx->GetU64(5) & 0x000000FF); // andi
            ctx->SetS32(5, ctx->GetS32(7) + ctx->GetS32(5)); // addu
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2); // sll
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu
            ctx->SetZ32(3, (uint)MemD.Read8(ctx, ram, ctx->GetU32(5) + 0xF0u)); // lbu
            ctx->SetS32(4, (int)MemD.Read32(ctx, ram, ctx->GetU32(2) + 0x34u)); // lw
            ctx->SetS32(5, 0x510000); // lui
            // Entries are 16 bytes wide, so index 2 selects table+32, and the word at entry+4 is
            // loaded into r5.
            ctx->SetS32(3, (int)ctx->GetU32(3) << 4); // sll
            ctx->SetS32(2, (int)MemD.Read32(ctx, ram, ctx->GetU32(5) + 0x5178u)); // lw
            ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3)); // addu

            // The global word loaded at 0x510000+0x5178 and r6 decide the call: it happens only
            // when the entry word is nonzero and either the global or r6 is nonzero.
            bool __cond_5 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq
            ctx->SetS32(5, (int)MemD.Read32(ctx, ram, ctx->GetU32(4) + 4u)); // lw
            bool __doCall;
            if (!__cond_5)
            {
                bool __cond_6 = (ctx->GetU64(5) == ctx->GetU64(0)); // beq
                ctx->SetS32(4, 0x4B0000); // lui
                if (__cond_6)
                {
                    // When no call is made the entry word itself is returned in r2, which is 0
                    // when the entry word is zero.
                    ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0)); // daddu
                }
                __doCall = !__cond_6;
            }
            else
            {
                bool __cond_7 = (ctx->GetU64(5) == ctx->GetU64(0)); // beq
                ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0)); // daddu
                __doCall = false;
                if (!__cond_7)
                {
                    bool __cond_8 = (ctx->GetU64(6) == ctx->GetU64(0)); // beq
                    ctx->SetS32(4, 0x4B0000); // lui
                    __doCall = !__cond_8;
                }
            }

            if (__doCall)
            {
                // sub_003D9930 gets a fixed address in r4, the entry word in r5 and the caller's
                // r6 unchanged, and its r2 becomes this routine's result.
                ctx->SetU64(31, 0x00144380u); // jal
                ctx->SetS32(4, ctx->GetS32(4) + -26336); // addiu
                sub_003D9930(ctx, ram); // jal
            }
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
        }
        ctx->SetU64(31, MemD.Read64(ctx, ram, ctx->GetU32(29))); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 16); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00144398(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144398, ctx, ram)) return;
        // Opens an 80-byte frame and keeps the destination r4 in r18, the object r5 in r17 and the
        // index r6 in r16, since the calls below may change argument registers.
        ctx->SetS32(29, ctx->GetS32(29) + -80); // daddiu
        MemD.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(18)); // sq
        MemD.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(16)); // sq
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0)); // ori
        MemD.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(17)); // sq
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0)); // ori
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0)); // ori
        MemD.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31)); // sd
        ctx->SetU64(31, 0x001443C0u); // jal
        // sub_003DE498 receives the stack buffer at r29 as its r4, which the later calls then work
        // on.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // ori
        sub_003DE498(ctx, ram); // jal
        // Repeats the entry-count check of sub_001442D8, here using the index in r16 against the
        // slot chosen by its low byte.
        ctx->SetS32(4, (int)MemD.Read32(ctx, ram, ctx->GetU32(17) + 0x8Cu)); // lw
        ctx->SetU64(2, ctx->GetU64(16) & 0x000000FF); // andi
        ctx->SetS32(2, (int)ctx->GetU32(2) << 2); // sll
        ctx->SetS32(3, ctx->GetS32(17) + 0xF0); // addiu
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4)); // addu
        ctx->SetS32(4, ctx->GetS32(3) + ctx->GetS32(16)); // addu
        ctx->SetS32(3, (int)MemD.Read32(ctx, ram, ctx->GetU32(2) + 0x34u)); // lw

        // beq
        if (ctx->GetU64(3) == ctx->GetU64(0))
        {
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0)); // daddu
        }
        else
        {
            ctx->SetS32(3, (int)MemD.Read32(ctx, ram, ctx->GetU32(3) + 0xFFFFFFFCu)); // lw
        }
        ctx->SetZ32(2, (uint)MemD.Read8(ctx, ram, ctx->GetU32(4))); // lbu
        ctx->SetU64(3, ctx->GetU64(3) & 0x000000FF); // andi
        ctx->SetU64(2, (ulong)((ctx->GetU64(2) < ctx->GetU64(3)) ? 1 : 0)); // sltu
        bool __cond_6 = (ctx->GetU64(2) == ctx->GetU64(0)); // beq
        // The masked index is computed before the branch so the in-range path can reuse it.
        ctx->SetU64(2, ctx->GetU64(16) & 0x000000FF); // andi
        
        if (!__cond_6)
        {
            ctx->SetS32(5, (int)MemD.Read32(ctx, ram, ctx->GetU32(17) + 0x8Cu)); // lw
            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(16)); // addu
            ctx->SetS32(2, (int)ctx->GetU32(2) << 2); // sll
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5)); // addu
            ctx->SetZ32(3, (uint)MemD.Read8(ctx, ram, ctx->GetU32(4) + 0xF0u)); // lbu
            // For an in-range entry, sub_003D1FB8 gets the buffer in r4, a fixed address in r5,
            // the entry's first word in r6 and the entry address in r7; the r6 load runs before
            // the call as the line after the jal.
            ctx->SetS32(7, (int)MemD.Read32(ctx, ram, ctx->GetU32(2) + 0x34u)); // lw
            ctx->SetS32(5, 0x4B0000); // lui
            ctx->SetS32(3, (int)ctx->GetU32(3) << 4); // sll
            ctx->SetS32(5, ctx->GetS32(5) + -27712); // addiu
            ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(3)); // addu
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // ori
            ctx->SetU64(31, 0x00144430u); // jal
            ctx->SetS32(6, (int)MemD.Read32(ctx, ram, ctx->GetU32(7) + 0x0u)); // lw
            sub_003D1FB8(ctx, ram); // jal
        }
        ctx->SetU64(31, 0x00144438u); // jal
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // ori
        // Runs whether or not the entry was used: the value sub_00141AF0 returns from the buffer
        // is passed with the destination in r4 to sub_003DE540, then the buffer's first word goes
        // to sub_003DE4A8, and the destination comes back in r2.
        sub_00141AF0(ctx, ram); // jal
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // ori
        ctx->SetU64(31, 0x00144444u); // jal
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0)); // ori
        sub_003DE540(ctx, ram); // jal
        ctx->SetS32(5, (int)MemD.Read32(ctx, ram, ctx->GetU32(29) + 0x0u)); // lw
        ctx->SetU64(31, 0x00144450u); // jal
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // ori
        sub_003DE4A8(ctx, ram); // jal
        ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0)); // ori
        ctx->SetVec(16, MemD.Read128(ctx, ram, ctx->GetU32(29) + 0x40u)); // lq
        ctx->SetVec(17, MemD.Read128(ctx, ram, ctx->GetU32(29) + 0x30u)); // lq
        ctx->SetVec(18, MemD.Read128(ctx, ram, ctx->GetU32(29) + 0x20u)); // lq
        ctx->SetU64(31, MemD.Read64(ctx, ram, ctx->GetU32(29) + 0x10u)); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 80); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00144470(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00144470, ctx, ram)) return;
        // Opens a 64-byte frame and keeps the destination r4 in r17 and the second argument r5 in
        // r16, which the calls leave intact.
        ctx->SetS32(29, ctx->GetS32(29) + -64); // daddiu
        MemD.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(17)); // sq
        MemD.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(16)); // sq
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0)); // ori
        MemD.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31)); // sd
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // ori
        ctx->SetU64(31, 0x00144490u); // jal
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0)); // ori
        sub_003DE498(ctx, ram); // jal
        // sub_003D1FB8 gets the buffer, a fixed address, the second argument in r6 and that
        // argument plus 64 in r7; r16 supplies the value because the earlier call may change r5.
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0)); // ori
        ctx->SetS32(5, 0x4B0000); // lui
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // ori
        ctx->SetS32(7, ctx->GetS32(6) + 64); // addiu
        ctx->SetU64(31, 0x001444A8u); // jal
        ctx->SetS32(5, ctx->GetS32(5) + -25744); // addiu
        sub_003D1FB8(ctx, ram); // jal
        ctx->SetU64(31, 0x001444B0u); // jal
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // ori
        // sub_003DED30 also works on the buffer before its value is read by sub_00141AF0 and
        // passed into the destination, as in sub_00144398.
        sub_003DED30(ctx, ram); // jal
        ctx->SetU64(31, 0x001444B8u); // jal
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // ori
        sub_00141AF0(ctx, ram); // jal
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0)); // ori
        ctx->SetU64(31, 0x001444C4u); // jal
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0)); // ori
        sub_003DE540(ctx, ram); // jal
        ctx->SetS32(5, (int)MemD.Read32(ctx, ram, ctx->GetU32(29) + 0x0u)); // lw
        ctx->SetU64(31, 0x001444D0u); // jal
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // ori
        sub_003DE4A8(ctx, ram); // jal
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0)); // ori
        ctx->SetVec(16, MemD.Read128(ctx, ram, ctx->GetU32(29) + 0x30u)); // lq
        ctx->SetVec(17, MemD.Read128(ctx, ram, ctx->GetU32(29) + 0x20u)); // lq
        ctx->SetU64(31, MemD.Read64(ctx, ram, ctx->GetU32(29) + 0x10u)); // ld
        ctx->SetS32(29, ctx->GetS32(29) + 64); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_001444E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x001444E8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48); // daddiu
        // The object stays in r8, while the second and third arguments move to r6 and r7 so that
        // r4 can carry the stack buffer and r5 the adjusted object.
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0)); // ori
        MemD.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(16)); // sq
        ctx->SetU64(7, ctx->GetU64(6) + ctx->GetU64(0)); // ori
        MemD.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31)); // sd
        ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0)); // ori
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // ori
        ctx->SetS32(3, (int)MemD.Read32(ctx, ram, ctx->GetU32(8) + 0x330u)); // lw
        // Uses the table's pair at 0x180 and 0x184 instead of 0x200 and 0x204: a signed offset
        // added to the object and a handler address called through CallIndirect.
        ctx->SetS32(5, (int)(short)MemD.Read16(ctx, ram, ctx->GetU32(3) + 0x180u)); // lh
        ctx->SetS32(2, (int)MemD.Read32(ctx, ram, ctx->GetU32(3) + 0x184u)); // lw
        var __jalrTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x00144518u); // jal
        ctx->SetS32(5, ctx->GetS32(8) + ctx->GetS32(5)); // addu
        RuntimeDispatcher.CallIndirect(__jalrTarget, ctx, ram); // jalr
        // The buffer's first word, filled by the handler, is passed with r5 = 1 to sub_00412B08,
        // whose result is kept in r16 across the next call.
        ctx->SetS32(4, (int)MemD.Read32(ctx, ram, ctx->GetU32(29))); // lw
        ctx->SetU64(31, 0x00144524u); // jal
        ctx->SetS32(5, 1);
        sub_00412B08(ctx, ram); // jal
        ctx->SetS32(5, (int)MemD.Read32(ctx, ram, ctx->GetU32(29))); // lw
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0)); // ori
        ctx->SetU64(31, 0x00144534u); // jal
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0)); // ori
        // The buffer's first word goes to sub_003DE4A8, and the saved sub_00412B08 result is
        // returned in r2.
        sub_003DE4A8(ctx, ram); // jal
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0)); // ori
        ctx->SetU64(31, MemD.Read64(ctx, ram, ctx->GetU32(29) + 0x10u)); // ld
        ctx->SetVec(16, MemD.Read128(ctx, ram, ctx->GetU32(29) + 0x20u)); // lq
        ctx->SetS32(29, ctx->GetS32(29) + 48); // daddiu
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
