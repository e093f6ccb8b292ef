/*
 * Eight methods each run a piece of PS2 machine code against a CpuContext register file and the
 * emulated ram buffer. They follow the MIPS convention the code keeps: register 29 is the stack
 * pointer, register 31 the return address, arguments arrive in registers 4 to 7, and results come
 * back in register 2. Each method first lets RuntimeDispatcher.CheckEntry decide whether to run at
 * all. It then reserves a stack frame, saves the registers it clobbers, and calls other methods
 * directly or through CallIndirect. Finally it restores the frame and passes control on via
 * OnReturn. The last three methods share one body that looks up a function pointer and calls it
 * indirectly.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Makes up to three sub_0047C808 checks on its arguments; a zero result from a check chooses
    /// that check's branch. The first and third zero branches fetch a value through sub_003D6C98.
    /// The third branch also moves a per-object index within 0..2 before calling sub_002EE000.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002F9B88(CpuContext* ctx, byte* ram)
    {
        // 3120008 is 0x2F9B88, the address in this method's name; a true result returns before any
        // register or stack change, so nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(3120008, ctx, ram)) return;
        // The 80-byte frame holds sub_003D6C98 out-values at sp+0 and sp+4, register 31 at 16, and
        // full 128-bit registers 18, 17 and 16 at 32, 48 and 64, restored in that layout at L2.
        ctx->SetS32(29, (ctx->GetS32(29) + -80));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 48u), ctx->GetVec(17));
        // Adding register 0, which always reads as zero, is a copy: registers 17, 16 and 18 keep
        // the caller's registers 4, 5 and 6, since every call below overwrites the argument
        // registers.
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64u), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(18));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        ctx->SetS32(4, 5046272);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
        ctx->SetU64(31, 3120052u);
        // The first check gets 5046272 + 19704 = 5065976 in register 4, with the caller's second
        // argument still in register 5.
        ctx->SetS32(4, (ctx->GetS32(4) + 19704));
        sub_0047C808(ctx, ram);
        if (!((ctx->GetU64(2) == ctx->GetU64(0))))
        {
          // Only the base is loaded here; adding 19720 below gives 5065992 for the second check.
          ctx->SetS32(4, 5046272);
        }
        else {
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(5) + 18784));
            // The slot is zeroed before register 6 points sub_003D6C98 at it, so it reads 0 if the
            // callee writes nothing there.
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU32(0));
            ctx->SetU64(31, 3120084u);
            ctx->SetU64(6, (ctx->GetU64(29) + ctx->GetU64(0)));
            sub_003D6C98(ctx, ram);
            // The value left in the slot becomes sub_002EDEA8's second argument, with the saved
            // first argument as its first; the method then goes straight to the epilogue.
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 0u)))));
            ctx->SetU64(31, 3120096u);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_002EDEA8(ctx, ram);
            goto L2;
        }
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3120116u);
        ctx->SetS32(4, (ctx->GetS32(4) + 19720));
        sub_0047C808(ctx, ram);
        ctx->SetS32(5, 5046272);
        // A zero second check stores 26 at 4784128 + 10504 = 4794632 and exits without calling
        // sub_002EE000.
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
          ctx->SetS32(3, 26);
          ctx->SetS32(2, 4784128);
          Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 10504u), ctx->GetU32(3));
          goto L2;
        }
        // The third check swaps argument order: the saved second argument goes in register 4, and
        // 5046272 + 19736 = 5066008 goes in register 5.
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 3120152u);
        ctx->SetS32(5, (ctx->GetS32(5) + 19736));
        sub_0047C808(ctx, ram);
        if (!((ctx->GetU64(2) == ctx->GetU64(0))))
        {
          goto L2;
        }
        else {
            ctx->SetS32(5, 5046272);
            ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(5, (ctx->GetS32(5) + 18784));
            // OR with 4 equals sp+4 while sp is a multiple of 8, so register 6 points at the
            // second slot, which is zeroed next.
            ctx->SetU64(6, (ctx->GetU64(29) | 4u));
            ctx->SetU64(31, 3120184u);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(29) + 4u), ctx->GetU32(0));
            sub_003D6C98(ctx, ram);
            // The word at first argument +160, n, selects the object pointer at first argument
            // +164+4n. That object's word at +72 is an index, and the value sub_003D6C98 left at
            // sp+4 is a step added to it.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 160u)))));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 4u)))));
            ctx->SetS32(3, (unchecked((int)(ctx->GetU32(3) << 2))));
            ctx->SetS32(3, (ctx->GetS32(17) + ctx->GetS32(3)));
            ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 164u)))));
            ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6) + 72u)))));
            ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(4)));
            // Only sums 0, 1 and 2 pass this unsigned compare, and any negative sum fails. Index 1
            // plus step 1 gives 2, which passes; 2 plus 1 gives 3, which goes to sub_002EE000 and
            // leaves +72 unchanged.
            ctx->SetU64(2, ((ctx->GetU64(5) < 3u ? 1ul : 0ul)));
            bool inRange = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(2, 20);
            if (inRange)
            {
            ctx->SetS32(3, (ctx->GetS32(6) + 28));
            {
                // LO and HI get the sign-extended low and high halves of index*20, and the low
                // half also goes to the destination register. This picks a 20-byte entry in the
                // array at object +28.
                long _wide_result6 = (long)(ctx->GetS32(5)) * (long)(ctx->GetS32(2));
                ctx->LO = unchecked((ulong)(int)_wide_result6);
                ctx->HI = unchecked((ulong)(int)(_wide_result6 >> 32));
                ctx->SetS32(2, ((int)_wide_result6));
            }
            ctx->SetU64(7, (ctx->GetU64(3) + ctx->GetU64(0)));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(3) + 0u)))));
            // A nonzero first word accepts the entry: the new index is stored at +72, then
            // sub_002EE000 runs.
            if (!((ctx->GetU64(4) == ctx->GetU64(0))))
            {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 72u), ctx->GetU32(5));
            goto L0;
            }
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 4u)))));
            // This loop keeps adding the step until an entry's first word is nonzero or the index
            // leaves 0..2, and only the first case stores the index. The step is reloaded from
            // sp+4 on each pass because register 2 held the entry address.
            do
            {
                ctx->SetS32(5, (ctx->GetS32(5) + ctx->GetS32(2)));
                ctx->SetU64(3, ((ctx->GetU64(5) < 3u ? 1ul : 0ul)));
                ctx->SetS32(2, 20);
                if ((ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    goto L1;
                }
                {
                    long _wide_result10 = (long)(ctx->GetS32(5)) * (long)(ctx->GetS32(2));
                    ctx->LO = unchecked((ulong)(int)_wide_result10);
                    ctx->HI = unchecked((ulong)(int)(_wide_result10 >> 32));
                    ctx->SetS32(3, ((int)_wide_result10));
                }
                ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(7)));
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 0u)))));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 4u)))));
            } while ((ctx->GetU64(3) == ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(6) + 72u), ctx->GetU32(5));
            L0:;
            }
        }
        L1:;
        // Every path through the index update ends here, calling sub_002EE000 with the saved first
        // argument.
        ctx->SetU64(31, 3120304u);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_002EE000(ctx, ram);
// This epilogue, shared by all exits, restores registers 16, 17, 18 and 31, frees 80 bytes and
// returns to the address in register 31.
L2:;
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 64u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 48u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 16u))));
        ctx->SetS32(29, (ctx->GetS32(29) + 80));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    /// <summary>
    /// Stores 5046272 + 25256 = 5071528 at first argument +12 and calls sub_00248BE0 with that
    /// pointer and 2. It then calls sub_003C0480 on the pointer only when bit 0 of the second
    /// argument is set, so 3 triggers the call and 2 does not.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002F9CC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3120328, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        ctx->SetS32(2, (ctx->GetS32(2) + 25256));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 12u), ctx->GetU32(2));
        ctx->SetU64(31, 3120372u);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        // The bit comes from the copy in register 16, because register 5 was replaced by 2.
        ctx->SetU64(16, (ctx->GetU64(16) & 1u));
        bool flagClear = (ctx->GetU64(16) == ctx->GetU64(0));
        // Register 16 is restored once the flag is captured; the branch reloads it after
        // sub_003C0480, so the caller gets the saved value on both paths.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32u))));
        if (!flagClear)
        {
            ctx->SetU64(31, 3120392u);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32u))));
        }
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16u))));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 0u))));
    ctx->SetS32(29, (ctx->GetS32(29) + 48));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    /// <summary>
    /// Works like sub_002F9CC8, except it stores 5046272 + 25232 = 5071504 at first argument +4
    /// instead of +12.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002F9D20(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3120416, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        ctx->SetS32(2, (ctx->GetS32(2) + 25232));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        ctx->SetU64(16, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 4u), ctx->GetU32(2));
        ctx->SetU64(31, 3120460u);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(16) & 1u));
        bool flagClear = (ctx->GetU64(16) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32u))));
        if (!flagClear)
        {
            ctx->SetU64(31, 3120480u);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_003C0480(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32u))));
        }
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16u))));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 0u))));
    ctx->SetS32(29, (ctx->GetS32(29) + 48));
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    /// <summary>
    /// Raises register 29 by 112, then continues straight into sub_002F9D80 with the other
    /// registers as they were. sub_002F9D80's OnReturn therefore ends this entry too.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002F9D78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3120504, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + 112));
        sub_002F9D80(ctx, ram); return;
    }
    
    /// <summary>
    /// Acts only when the word at the first argument is nonzero. It sets the word at 5327840 to 1
    /// and calls sub_00221E70 with the word at 5285508 and the signed halfword at +192 of the
    /// object that first word points to. It then zeroes both words; a zero first word skips all of
    /// this.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002F9D80(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3120512, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -48));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 32u), ctx->GetVec(16));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 0u), ctx->GetU64(31));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 0u)))));
        ctx->SetS32(16, 5308416);
        if (!((ctx->GetU64(2) == ctx->GetU64(0))))
        {
            ctx->SetS32(2, 5308416);
            ctx->SetS32(16, (ctx->GetS32(16) + 19376));
            // 4294944388u is -22908 as a 32-bit offset, so this reads 5308416 - 22908 = 5285508.
            // Register 16 ends at 5308416 + 19376 + 4 = 5327796, so +44 is 5327840.
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 4294944388u)))));
            ctx->SetS32(16, (ctx->GetS32(16) + 4));
            ctx->SetS32(3, 1);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 44u), ctx->GetU32(3));
            // The word is read again because register 2 was reused as a base address.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(17) + 0u)))));
            ctx->SetU64(31, 3120580u);
            ctx->SetS32(5, unchecked((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(2) + 192u)))));
            sub_00221E70(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 0u), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 44u), ctx->GetU32(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 32u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ((ctx->GetU32(29) + 16u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 0u))));
        ctx->SetS32(29, (ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    /// <summary>
    /// Calls a function chosen by the record in register 4, whose fields are an adjustment halfword
    /// at +0, a signed index at +2, a table offset at +4 and a base at +8. Register 4 goes to the
    /// callee adjusted, and register 5 passes through.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002F9DE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3120608, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetS32(7, unchecked((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(6) + 2u)))));
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6) + 8u)))));
        if (!(((ctx->GetS64(7) < 0L))))
        {
            ctx->SetS32(2, unchecked((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(6) + 4u)))));
            // With index k, the table pointer is the word at base plus the +4 halfword. Offsets
            // 4294967295u and 4294967288u are -1 and -8, so the 8-byte entry spans table+8k-8 to
            // table+8k-1; for k = 3 that is table+16 to table+23.
            ctx->SetS32(3, (unchecked((int)(ctx->GetU32(7) << 3))));
            ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 0u)))));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
            // The left/right load pair reads the 8 bytes at any alignment and copies them to
            // sp+0..7. The word at sp+4 becomes the target and the halfword at sp+0 an extra
            // adjustment.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((ctx->GetU32(3) + 4294967295u)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((ctx->GetU32(3) + 4294967288u)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((ctx->GetU32(29) + 7u)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((ctx->GetU32(29) + 0u)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 4u)))));
            goto L1;
        }
        // A negative index skips the table, and the word at +4 is itself the target.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6) + 4u)))));
        L1:;
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(6) + 0u)))));
        // The same sign test picks the adjustment: entry halfword plus record halfword, or the
        // record halfword alone. Register 4 becomes base plus that sum.
        if (!(((ctx->GetS64(7) < 0L))))
        {
            ctx->SetS32(2, unchecked((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(29) + 0u)))));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
            goto L0;
        }
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        L0:;
        ctx->SetU64(31, 3120712u);
        ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(2)));
        // Register 31 is set so the target returns here; only register 31 was saved, and the
        // 32-byte frame is freed afterward.
        uint _indTarget = ctx->GetU32(3); RuntimeDispatcher.CallIndirect(_indTarget, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 16u))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    /// <summary>
    /// Same dispatch as sub_002F9DE0, but the record, index and base sit in registers 7, 8 and 9.
    /// The callee thus receives the caller's registers 5 and 6 unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002F9E58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3120728, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetS32(8, unchecked((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(7) + 2u)))));
        ctx->SetS32(9, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(7) + 8u)))));
        if (!(((ctx->GetS64(8) < 0L))))
        {
            ctx->SetS32(2, unchecked((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(7) + 4u)))));
            ctx->SetS32(3, (unchecked((int)(ctx->GetU32(8) << 3))));
            ctx->SetS32(2, (ctx->GetS32(9) + ctx->GetS32(2)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 0u)))));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((ctx->GetU32(3) + 4294967295u)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((ctx->GetU32(3) + 4294967288u)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((ctx->GetU32(29) + 7u)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((ctx->GetU32(29) + 0u)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 4u)))));
            goto L1;
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(7) + 4u)))));
        L1:;
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(7) + 0u)))));
        if (!(((ctx->GetS64(8) < 0L))))
        {
            ctx->SetS32(2, unchecked((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(29) + 0u)))));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
            goto L0;
        }
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        L0:;
        ctx->SetU64(31, 3120832u);
        ctx->SetS32(4, (ctx->GetS32(9) + ctx->GetS32(2)));
        uint _indTarget = ctx->GetU32(3); RuntimeDispatcher.CallIndirect(_indTarget, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 16u))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    
    /// <summary>
    /// Same registers and steps as sub_002F9DE0, so the callee sees the record pointer in register
    /// 6 and the index in register 7.
    /// </summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_002F9ED0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(3120848, ctx, ram)) return;
        ctx->SetS32(29, (ctx->GetS32(29) + -32));
        ctx->SetU64(6, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16u), ctx->GetU64(31));
        ctx->SetS32(7, unchecked((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(6) + 2u)))));
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6) + 8u)))));
        if (!(((ctx->GetS64(7) < 0L))))
        {
            ctx->SetS32(2, unchecked((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(6) + 4u)))));
            ctx->SetS32(3, (unchecked((int)(ctx->GetU32(7) << 3))));
            ctx->SetS32(2, (ctx->GetS32(8) + ctx->GetS32(2)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(2) + 0u)))));
            ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(4)));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ((ctx->GetU32(3) + 4294967295u)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ((ctx->GetU32(3) + 4294967288u)));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ((ctx->GetU32(29) + 7u)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ((ctx->GetU32(29) + 0u)));
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(29) + 4u)))));
            goto L1;
        }
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ((ctx->GetU32(6) + 4u)))));
        L1:;
        ctx->SetS32(4, unchecked((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(6) + 0u)))));
        if (!(((ctx->GetS64(7) < 0L))))
        {
            ctx->SetS32(2, unchecked((short)Ps2Memory.Read16(ctx, ram, ((ctx->GetU32(29) + 0u)))));
            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(4)));
            goto L0;
        }
        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
        L0:;
        ctx->SetU64(31, 3120952u);
        ctx->SetS32(4, (ctx->GetS32(8) + ctx->GetS32(2)));
        uint _indTarget = ctx->GetU32(3); RuntimeDispatcher.CallIndirect(_indTarget, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ((ctx->GetU32(29) + 16u))));
        ctx->SetS32(29, (ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
