using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// For an object in r4: if word 128 is set, it is passed to sub_0040DE70 and words 128 and 152
    /// are cleared. If word 120 is set, words 120 and 148 are cleared without a call. If word 124
    /// is set, it is passed to sub_0040DE70 with r6 = 1.
    /// </summary>
    public static unsafe void sub_002E0ED8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the body is skipped, so no frame is built and no guest
        // register is changed here.
        if (RuntimeDispatcher.CheckEntry(0x002E0ED8, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));                       /* addiu r29, r29, -32 */
        // r16 is saved as a full 128-bit quadword, since guest registers are that wide. Offset 16
        // keeps the quadword 16-byte aligned in the 32-byte frame.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));   /* sq r16, 16(r29) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  /* sd r31, 0(r29) */
        // r0 always reads zero, so adding it is a plain copy. The object pointer moves to r16
        // because r16 is saved across calls, while r4 is overwritten for each callee.
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));             /* or r16, r4, r0 */
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 128))); /* lw r5, 128(r16) */
        // The test is taken before the delay-slot instruction below it, which runs on both paths.
        // So r6 is 0 whether or not the call happens.
        bool firstIsZero = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(6, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));             /* or r6, r0, r0 */
        if (!firstIsZero)
        {
            ctx->SetS32(4, 5832704);                                         /* lui r4, 89 */
            // 3018496 is 0x2E0F00, the address just past the jal's delay slot. The addiu after it
            // is that delay slot, so r4 is complete before the callee runs.
            ctx->SetU64(31, unchecked(3018496U));                                  /* jal $0040DE70 */
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + -30144));                      /* addiu r4, r4, -30144 */
            sub_0040DE70(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 128), ctx->GetU32(0));    /* sw r0, 128(r16) */
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 152), ctx->GetU32(0));    /* sw r0, 152(r16) */
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 120))); /* lw r2, 120(r16) */
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 120), ctx->GetU32(0));    /* sw r0, 120(r16) */
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 148), ctx->GetU32(0));    /* sw r0, 148(r16) */
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 124))); /* lw r5, 124(r16) */
        bool secondIsZero = ctx->GetU64(5) == ctx->GetU64(0);
        // r6 = 1 is set on both paths, but it reaches the callee only when the word at 124 is
        // non-zero. Unlike 128 and 120, that word is not cleared afterwards.
        ctx->SetS32(6, 1);                                             /* addiu r6, r0, 1 */
        if (!secondIsZero)
        {
            ctx->SetS32(4, 5308416);                                         /* lui r4, 81 */
            ctx->SetU64(31, unchecked(3018548U));                                  /* jal $0040DE70 */
            ctx->SetS32(4, unchecked(ctx->GetS32(4) + -21344));                      /* addiu r4, r4, -21344 */
            sub_0040DE70(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));    /* lq r16, 16(r29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));   /* ld r31, 0(r29) */
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));                        /* addiu r29, r29, 32 */
        // OnReturn receives r31 only after it is restored and r29 is back at its entry value.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));               /* jr r31 */
    }
    /// <summary>
    /// Returns 1 or 0 in r2 for the object in r4. It returns 1 when word 100 is zero, when word 12
    /// already holds a result, or after the final callbacks run. It returns 0 when sub_00411600 or
    /// sub_0040D9C0 yields zero.
    /// </summary>
    public static unsafe void sub_002E0F48(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E0F48, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));                       /* addiu r29, r29, -32 */
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetVec(16));   /* sq r16, 16(r29) */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  /* sd r31, 0(r29) */
        ctx->SetU64(16, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));             /* or r16, r4, r0 */
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 104))); /* lw r2, 104(r16) */
        bool checkState = false;
        bool runCallbacks = false;
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 100))); /* lw r2, 100(r16) */
            checkState = true;
        }
        else
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 92))); /* lw r5, 92(r16) */
            bool noHandle = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(4, 5832704);                                         /* lui r4, 89 */
            if (noHandle)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 100))); /* lw r2, 100(r16) */
                checkState = true;
            }
            else
            {
                ctx->SetU64(31, unchecked(3018616U));                                  /* jal $00411600 */
                ctx->SetS32(4, unchecked(ctx->GetS32(4) + -30144));                      /* addiu r4, r4, -30144 */
                sub_00411600(ctx, ram);
                // A zero result returns 0 at once and leaves word 104 set.
                bool notReady = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, 5308416);                                         /* lui r4, 81 */
                if (notReady)
                {
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));             /* or r2, r0, r0 */
                }
                else
                {
                    // Word 104 is cleared only after sub_00411600 returns non-zero.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 104), ctx->GetU32(0));    /* sw r0, 104(r16) */
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16))); /* lw r5, 16(r16) */
                    ctx->SetU64(31, unchecked(3018640U));                                  /* jal $004128A0 */
                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + -21344));                      /* addiu r4, r4, -21344 */
                    sub_004128A0(ctx, ram);
                    bool noResult = ctx->GetU64(2) == ctx->GetU64(0);
                    // The result is stored even when it is zero, so a later check of word 12 sees
                    // the latest attempt.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12), ctx->GetU32(2));     /* sw r2, 12(r16) */
                    if (noResult)
                    {
                        ctx->SetS32(2, 1);                                             /* addiu r2, r0, 1 */
                        // Storing 1 and reading it back makes r2 non-zero, so the state check
                        // below goes on to test word 12.
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 100), ctx->GetU32(2));    /* sw r2, 100(r16) */
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 100))); /* lw r2, 100(r16) */
                        checkState = true;
                    }
                    else
                    {
                        runCallbacks = true;
                    }
                }
            }
        }
        if (checkState)
        {
            // A zero in word 100 returns 1 with no call.
            bool pendingIsZero = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 1);                                             /* addiu r2, r0, 1 */
            if (!pendingIsZero)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 12))); /* lw r2, 12(r16) */
                bool hasResult = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(2, 1);                                             /* addiu r2, r0, 1 */
                if (!hasResult)
                {
                    ctx->SetS32(4, 5308416);                                         /* lui r4, 81 */
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16))); /* lw r5, 16(r16) */
                    ctx->SetU64(31, unchecked(3018720U));                                  /* jal $0040D9C0 */
                    ctx->SetS32(4, unchecked(ctx->GetS32(4) + -21344));                      /* addiu r4, r4, -21344 */
                    sub_0040D9C0(ctx, ram);
                    bool stillNoResult = ctx->GetU64(2) == ctx->GetU64(0);
                    // The word at 12 is overwritten with this result, including zero.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 12), ctx->GetU32(2));     /* sw r2, 12(r16) */
                    if (!stillNoResult)
                    {
                        ctx->SetS32(2, 5308416);                                         /* lui r2, 81 */
                        ctx->SetU64(31, unchecked(3018740U));                                  /* jal $003566A0 */
                        // 4294944420U is -22876 as an unsigned 32-bit value, so the sum wraps to
                        // r2 - 22876. This load is in the jal delay slot, so it runs after r31 is
                        // set but before the call.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 4294944420U))); /* lw r4, -22876(r2) */
                        sub_003566A0(ctx, ram);
                        runCallbacks = true;
                    }
                    else
                    {
                        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));             /* or r2, r0, r0 */
                    }
                }
            }
        }
        // Both calls run in order, and the second gets the object in r4 through the delay slot.
        // The routine then returns 1 regardless of their results.
        if (runCallbacks)
        {
            ctx->SetU64(31, unchecked(3018656U));                                  /* jal $002704D8 */
            sub_002704D8(ctx, ram);
            ctx->SetU64(31, unchecked(3018664U));                                  /* jal $002C4850 */
            ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));             /* or r4, r16, r0 */
            sub_002C4850(ctx, ram);
            ctx->SetS32(2, 1);                                             /* addiu r2, r0, 1 */
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 16)));    /* lq r16, 16(r29) */
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));   /* ld r31, 0(r29) */
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));                        /* addiu r29, r29, 32 */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));               /* jr r31 */
    }
    /// <summary>
    /// This is a leaf that returns at once. r2 and every other register stay as the caller left
    /// them.
    /// </summary>
    public static unsafe void sub_002E1010(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E1010, ctx, ram))
        {
            return;
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));               /* jr r31 */
    }
    /// <summary>
    /// This passes its arguments unchanged to sub_00302AF0 and returns that routine's r2. A 16-byte
    /// frame keeps the stack aligned while r31 is saved.
    /// </summary>
    public static unsafe void sub_002E1018(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E1018, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -16));                       /* addiu r29, r29, -16 */
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));  /* sd r31, 0(r29) */
        // 3018792 is 0x2E1028, the address past the jal's delay slot.
        ctx->SetU64(31, unchecked(3018792U));                                  /* jal $00302AF0 */
        sub_00302AF0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));   /* ld r31, 0(r29) */
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));                        /* addiu r29, r29, 16 */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));               /* jr r31 */
    }
    /// <summary>
    /// r2 gets a copy of r4, then control runs straight into sub_002E1040 with the same registers.
    /// </summary>
    public static unsafe void sub_002E1038(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E1038, ctx, ram))
        {
            return;
        }
        ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));              /* or r2, r4, r0 */
        sub_002E1040(ctx, ram);
    }
    public static unsafe void sub_002E1040(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E1040, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));                       /* addiu r29, r29, -32 */
        ctx->SetU64(6, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));              /* or r6, r4, r0 */
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31)); /* sd r31, 16(r29) */
        // Layout of the block at r4: signed halfword at +0 is added to the object pointer, and
        // signed halfword at +2 is an index (negative means no table). Halfword at +4 is an offset
        // from the base to a table pointer, word at +4 is a direct target when the index is
        // negative, and word at +8 is the base.
        ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 2))); /* lh r7, 2(r6) */
        // The sign is captured before r8 is loaded. The r8 load sits in the branch delay slot, so
        // it runs on both paths, and both paths use it as the base.
        bool isNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8))); /* lw r8, 8(r6) */
        if (!isNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 4))); /* lh r2, 4(r6) */
            // The shift is done on 32 bits and wraps. Only index values below 2^28 give a distinct
            // offset.
            ctx->SetS32(3, unchecked((int)ctx->GetU32(7) << 3));                     /* sll r3, r7, 3 */
            ctx->SetS32(2, unchecked(ctx->GetS32(8) + ctx->GetS32(2)));              /* addu r2, r8, r2 */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));        /* lw r4, 0(r2) */
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(4)));              /* addu r3, r3, r4 */
            // The ldl/ldr pair reads 8 bytes from r3-8 up to r3-1, whatever their alignment. That
            // is the entry for index-1. With index 3 and table pointer T, r3 = T + 24 and bytes
            // T+16..T+23 are loaded.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295U);     /* ldl r2, -1(r3) */
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288U);    /* ldr r2, -8(r3) */
            // The entry is copied to the frame so that its signed halfword at +0 and its word at
            // +4 can be read separately below. The frame's low 8 bytes are scratch for this.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);             /* sdl r2, 7(r29) */
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));                /* sdr r2, 0(r29) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4))); /* lw r3, 4(r29) */
        }
        else
        {
            // A negative index skips the table, and the word at +4 is called directly.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4))); /* lw r3, 4(r6) */
        }
        // lh sign-extends, so the adjustment can move the object pointer backwards.
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6))));  /* lh r4, 0(r6) */
        if (!isNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29)))); /* lh r2, 0(r29) */
            // The adjustment is the entry's halfword plus the block's halfword at +0. On the
            // negative path only the block's halfword applies.
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));              /* addu r2, r2, r4 */
        }
        else
        {
            ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));              /* or r2, r4, r0 */
        }
        // 3018920 is 0x2E10A8, the address past the jalr's delay slot. The addu after it is that
        // delay slot, so r4 is set before the call.
        ctx->SetU64(31, unchecked(3018920U));                                  /* jalr r3 */
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(2)));              /* addu r4, r8, r2 */
        // The routine is chosen by guest address at run time. Nothing after it writes r2, so the
        // callee's r2 becomes this routine's result.
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        // r31 must be reloaded because the call overwrote it. The reload uses r29 before the frame
        // is released.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))); /* ld r31, 16(r29) */
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));                        /* addiu r29, r29, 32 */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));               /* jr r31 */
    }
    /// <summary>
    /// This works the same way as sub_002E1040 on the block in r4. It differs only in using r7, r8
    /// and r9 as scratch and in its return address.
    /// </summary>
    public static unsafe void sub_002E10B8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E10B8, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));                       /* addiu r29, r29, -32 */
        ctx->SetU64(7, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));              /* or r7, r4, r0 */
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31)); /* sd r31, 16(r29) */
        ctx->SetS32(8, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 2))); /* lh r8, 2(r7) */
        bool isNegative = ctx->GetS64(8) < 0;
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 8))); /* lw r9, 8(r7) */
        if (!isNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 4))); /* lh r2, 4(r7) */
            ctx->SetS32(3, unchecked((int)ctx->GetU32(8) << 3));                     /* sll r3, r8, 3 */
            ctx->SetS32(2, unchecked(ctx->GetS32(9) + ctx->GetS32(2)));              /* addu r2, r9, r2 */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));        /* lw r4, 0(r2) */
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(4)));              /* addu r3, r3, r4 */
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295U);     /* ldl r2, -1(r3) */
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288U);    /* ldr r2, -8(r3) */
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);             /* sdl r2, 7(r29) */
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));                /* sdr r2, 0(r29) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4))); /* lw r3, 4(r29) */
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4))); /* lw r3, 4(r7) */
        }
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));    /* lh r4, 0(r7) */
        if (!isNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29)))); /* lh r2, 0(r29) */
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));              /* addu r2, r2, r4 */
        }
        else
        {
            ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));              /* or r2, r4, r0 */
        }
        ctx->SetU64(31, unchecked(3019040U));                                  /* jalr r3 */
        ctx->SetS32(4, unchecked(ctx->GetS32(9) + ctx->GetS32(2)));              /* addu r4, r9, r2 */
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))); /* ld r31, 16(r29) */
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));                        /* addiu r29, r29, 32 */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));               /* jr r31 */
    }
    /// <summary>
    /// This works the same way as sub_002E1040, with its own return address.
    /// </summary>
    public static unsafe void sub_002E1130(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E1130, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));                       /* addiu r29, r29, -32 */
        ctx->SetU64(6, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));              /* or r6, r4, r0 */
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31)); /* sd r31, 16(r29) */
        ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 2))); /* lh r7, 2(r6) */
        bool isNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8))); /* lw r8, 8(r6) */
        if (!isNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 4))); /* lh r2, 4(r6) */
            ctx->SetS32(3, unchecked((int)ctx->GetU32(7) << 3));                     /* sll r3, r7, 3 */
            ctx->SetS32(2, unchecked(ctx->GetS32(8) + ctx->GetS32(2)));              /* addu r2, r8, r2 */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));        /* lw r4, 0(r2) */
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(4)));              /* addu r3, r3, r4 */
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295U);     /* ldl r2, -1(r3) */
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288U);    /* ldr r2, -8(r3) */
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);             /* sdl r2, 7(r29) */
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));                /* sdr r2, 0(r29) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4))); /* lw r3, 4(r29) */
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4))); /* lw r3, 4(r6) */
        }
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));    /* lh r4, 0(r6) */
        if (!isNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29)))); /* lh r2, 0(r29) */
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));              /* addu r2, r2, r4 */
        }
        else
        {
            ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));              /* or r2, r4, r0 */
        }
        ctx->SetU64(31, unchecked(3019160U));                                  /* jalr r3 */
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(2)));              /* addu r4, r8, r2 */
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))); /* ld r31, 16(r29) */
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));                        /* addiu r29, r29, 32 */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));               /* jr r31 */
    }
    /// <summary>
    /// This works the same way as sub_002E1040, with r5, r6 and r7 as scratch, so r8 and r9 keep
    /// the caller's values.
    /// </summary>
    public static unsafe void sub_002E11A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E11A8, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));                       /* addiu r29, r29, -32 */
        ctx->SetU64(5, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));              /* or r5, r4, r0 */
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31)); /* sd r31, 16(r29) */
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 2))); /* lh r6, 2(r5) */
        bool isNegative = ctx->GetS64(6) < 0;
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 8))); /* lw r7, 8(r5) */
        if (!isNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(5) + 4))); /* lh r2, 4(r5) */
            ctx->SetS32(3, unchecked((int)ctx->GetU32(6) << 3));                     /* sll r3, r6, 3 */
            ctx->SetS32(2, unchecked(ctx->GetS32(7) + ctx->GetS32(2)));              /* addu r2, r7, r2 */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));        /* lw r4, 0(r2) */
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(4)));              /* addu r3, r3, r4 */
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295U);     /* ldl r2, -1(r3) */
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288U);    /* ldr r2, -8(r3) */
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);             /* sdl r2, 7(r29) */
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));                /* sdr r2, 0(r29) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4))); /* lw r3, 4(r29) */
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(5) + 4))); /* lw r3, 4(r5) */
        }
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));    /* lh r4, 0(r5) */
        if (!isNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29)))); /* lh r2, 0(r29) */
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));              /* addu r2, r2, r4 */
        }
        else
        {
            ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));              /* or r2, r4, r0 */
        }
        ctx->SetU64(31, unchecked(3019280U));                                  /* jalr r3 */
        ctx->SetS32(4, unchecked(ctx->GetS32(7) + ctx->GetS32(2)));              /* addu r4, r7, r2 */
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))); /* ld r31, 16(r29) */
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));                        /* addiu r29, r29, 32 */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));               /* jr r31 */
    }
    /// <summary>
    /// This works the same way as sub_002E1040, with its own return address.
    /// </summary>
    public static unsafe void sub_002E1220(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E1220, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));                       /* addiu r29, r29, -32 */
        ctx->SetU64(6, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));              /* or r6, r4, r0 */
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 16), ctx->GetU64(31)); /* sd r31, 16(r29) */
        ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 2))); /* lh r7, 2(r6) */
        bool isNegative = ctx->GetS64(7) < 0;
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 8))); /* lw r8, 8(r6) */
        if (!isNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(6) + 4))); /* lh r2, 4(r6) */
            ctx->SetS32(3, unchecked((int)ctx->GetU32(7) << 3));                     /* sll r3, r7, 3 */
            ctx->SetS32(2, unchecked(ctx->GetS32(8) + ctx->GetS32(2)));              /* addu r2, r8, r2 */
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));        /* lw r4, 0(r2) */
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(4)));              /* addu r3, r3, r4 */
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) + 4294967295U);     /* ldl r2, -1(r3) */
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288U);    /* ldr r2, -8(r3) */
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);             /* sdl r2, 7(r29) */
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));                /* sdr r2, 0(r29) */
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4))); /* lw r3, 4(r29) */
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 4))); /* lw r3, 4(r6) */
        }
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));    /* lh r4, 0(r6) */
        if (!isNegative)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(29)))); /* lh r2, 0(r29) */
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(4)));              /* addu r2, r2, r4 */
        }
        else
        {
            ctx->SetU64(2, unchecked(ctx->GetU64(4) + ctx->GetU64(0)));              /* or r2, r4, r0 */
        }
        ctx->SetU64(31, unchecked(3019400U));                                  /* jalr r3 */
        ctx->SetS32(4, unchecked(ctx->GetS32(8) + ctx->GetS32(2)));              /* addu r4, r8, r2 */
        RuntimeDispatcher.CallIndirect(ctx->GetU32(3), ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 16))); /* ld r31, 16(r29) */
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));                        /* addiu r29, r29, 32 */
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));               /* jr r31 */
    }
}
