using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Does work only when the object in r4 has a pointer at +8 whose target holds a nonzero word
    /// at +0x17C. It then calls the function stored at +0x8C of the object at +0x10. That call gets
    /// r4 adjusted by the signed halfword at +0x88 and fills stack buffers. The same buffers then
    /// go to sub_00454AA0 with r10 = 1. r16 to r19 and r31 are restored on every path.
    /// </summary>
    public static void sub_00149098(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher claims this entry address, the method returns at once, before any
        // stack frame or register change.
        if (RuntimeDispatcher.CheckEntry(0x0014_9098u, ctx, ram)) return;
        // addiu r29, r29, -0xa0
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -160));
        // sq r19, 0x60(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        // sq r16, 0x90(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        // or r19, r4, r0
        ctx->SetU64(19, ctx->GetU64(4) | 0ul);
        // sq r17, 0x80(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        // sq r18, 0x70(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        // sd r31, 0x50(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(31));
        // lw r2, 8(r19)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
        // The test is taken before r16 is reloaded. That reload sits in the branch delay slot, so
        // it runs on both paths.
        bool skipOuter = ctx->GetU64(2) == 0ul;
        // lq r16, 0x90(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        if (!skipOuter)
        {
            // lw r2, 0x17c(r2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u));
            // r16 is set to sp + 0x10 whether or not the inner block runs, which is why it is
            // reloaded from the stack after the block.
            bool skipInner = ctx->GetU64(2) == 0ul;
            // addiu r16, r29, 0x10
            ctx->SetS32(16, ctx->GetS32(29) + 16);
            if (!skipInner)
            {
                // lw r2, 0x10(r19)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 16u));
                // addiu r17, r29, 0x20
                ctx->SetS32(17, ctx->GetS32(29) + 32);
                // addiu r18, r29, 0x30
                ctx->SetS32(18, ctx->GetS32(29) + 48);
                // lh r4, 0x88(r2)
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 136u));
                // or r5, r29, r0
                ctx->SetU64(5, ctx->GetU64(29) | 0ul);
                // lw r3, 0x8c(r2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 140u));
                // or r6, r16, r0
                ctx->SetU64(6, ctx->GetU64(16) | 0ul);
                // addu r4, r19, r4
                ctx->SetS32(4, unchecked(ctx->GetS32(19) + ctx->GetS32(4)));
                // addiu r7, r29, 0x40
                ctx->SetS32(7, ctx->GetS32(29) + 64);
                // or r8, r17, r0
                ctx->SetU64(8, ctx->GetU64(17) | 0ul);
                // or r9, r18, r0
                ctx->SetU64(9, ctx->GetU64(18) | 0ul);
                // jalr r3
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 0x0014_9100UL);
                // sw r0, 0x40(r29)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU32(0));
                // The word at sp + 0x40 is zeroed before the call and its address is passed in r7.
                // The callee sees 0 there unless it writes the word. Afterwards the word is read
                // back and forwarded in r7.
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // lw r2, 8(r19)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                // or r6, r16, r0
                ctx->SetU64(6, ctx->GetU64(16) | 0ul);
                // lw r7, 0x40(r29)
                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                // or r8, r17, r0
                ctx->SetU64(8, ctx->GetU64(17) | 0ul);
                // lw r4, 0x17c(r2)
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u));
                // or r9, r18, r0
                ctx->SetU64(9, ctx->GetU64(18) | 0ul);
                // or r5, r29, r0
                ctx->SetU64(5, ctx->GetU64(29) | 0ul);
                // jal 0x00454aa0
                ctx->SetU64(31, 0x0014_9124UL);
                // addiu r10, r0, 1
                ctx->SetS32(10, unchecked(0 + 1));
                // The +0x17C pointer is re-read through +8 after the indirect call instead of
                // being reused. The same stack buffers are passed in r5, r6, r8 and r9.
                sub_00454AA0(ctx, ram);
            }
            // lq r16, 0x90(r29)
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        }
        // lq r17, 0x80(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        // lq r18, 0x70(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        // lq r19, 0x60(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // ld r31, 0x50(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        // addiu r29, r29, 0xa0
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 160));
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Does nothing unless the pointer at +8 and its +0x17C pointer are both nonzero. It goes on
    /// when sub_00454948 returns nonzero. It also goes on when that call returns zero but the word
    /// at +0x20 of the +0x17C object is nonzero. It then sets bit 0x4 in the word at +4 and calls
    /// three routines on the +0x17C pointer.
    /// </summary>
    public static void sub_00149140(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_9140u, ctx, ram)) return;
        // addiu r29, r29, -0x20
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        // sq r16, 0x10(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // sd r31, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // or r16, r4, r0
        ctx->SetU64(16, ctx->GetU64(4) | 0ul);
        // lw r4, 8(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        if (ctx->GetU64(4) != 0ul)
        {
            // lw r4, 0x17c(r4)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 380u));
            if (ctx->GetU64(4) != 0ul)
            {
                // jal 0x00454948
                ctx->SetU64(31, 0x0014_9170UL);
                sub_00454948(ctx, ram);
                bool proceed = true;
                if (ctx->GetU64(2) == 0ul)
                {
                    // lw r2, 8(r16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    // lw r3, 0x17c(r2)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u));
                    // lw r4, 0x20(r3)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 32u));
                    // r2, r3 and r4 are overwritten here. Every later use reloads what it needs
                    // through r16.
                    proceed = ctx->GetU64(4) != 0ul;
                }
                if (proceed)
                {
                    // lw r2, 4(r16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    // addiu r5, r0, 1
                    ctx->SetS32(5, unchecked(0 + 1));
                    // lw r3, 8(r16)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    // ori r2, r2, 0x4
                    ctx->SetU64(2, ctx->GetU64(2) | 4ul);
                    // sw r2, 4(r16)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
                    // jal 0x004546d0
                    ctx->SetU64(31, 0x0014_91a8UL);
                    // lw r4, 0x17c(r3)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 380u));
                    // r5 = 1 is set only for this first call. The flag bit is stored before any of
                    // the three calls run.
                    sub_004546D0(ctx, ram);
                    // lw r2, 8(r16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    // jal 0x004547e0
                    ctx->SetU64(31, 0x0014_91b4UL);
                    // lw r4, 0x17c(r2)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u));
                    // The +0x17C pointer is loaded again through +8 before each call, because r4
                    // is not kept across calls.
                    sub_004547E0(ctx, ram);
                    // lw r2, 8(r16)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    // jal 0x00454848
                    ctx->SetU64(31, 0x0014_91c0UL);
                    // lw r4, 0x17c(r2)
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 380u));
                    sub_00454848(ctx, ram);
                }
            }
        }
        // lq r16, 0x10(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // ld r31, 0x0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu r29, r29, 0x20
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Reads entry r5 from 32-byte records that belong to the object whose pointer is held at the
    /// address in r4. It returns 0 when that pointer is null. When sub_001249A0 on r4 + 4 with 11
    /// returns nonzero, it reads the table at +0x1F4, or returns 0 if that table is null. Otherwise
    /// it reads inline records at +0x48. Index 3 reads table + 100, or object + 168. The index is
    /// not range-checked.
    /// </summary>
    public static void sub_001491D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_91d0u, ctx, ram)) return;
        // addiu r29, r29, -0x30
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -48));
        // sq r16, 0x20(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(16));
        // sq r17, 0x10(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(17));
        // or r16, r4, r0
        ctx->SetU64(16, ctx->GetU64(4) | 0ul);
        // sd r31, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // lw r2, 0(r16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool isEmpty = ctx->GetU64(2) == 0ul;
        // or r17, r5, r0
        ctx->SetU64(17, ctx->GetU64(5) | 0ul);
        if (isEmpty)
        {
            // daddu r2, r0, r0
            ctx->SetU64(2, unchecked(0ul + 0ul));
        }
        else
        {
            // addiu r4, r16, 4
            ctx->SetS32(4, unchecked(ctx->GetS32(16) + 4));
            // jal 0x001249a0
            ctx->SetU64(31, 0x0014_9204UL);
            // addiu r5, r0, 0xb
            ctx->SetS32(5, unchecked(0 + 11));
            sub_001249A0(ctx, ram);
            // The result is captured first because r2 is overwritten by the reload of the object
            // pointer on both paths.
            bool callFailed = ctx->GetU64(2) == 0ul;
            // lw r2, 0(r16)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            if (!callFailed)
            {
                // lw r3, 0x1f4(r2)
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 500u));
                bool noTable = ctx->GetU64(3) == 0ul;
                // daddu r2, r0, r0
                ctx->SetU64(2, unchecked(0ul + 0ul));
                if (!noTable)
                {
                    // sll r2, r17, 5
                    ctx->SetS32(2, ctx->GetS32(17) << 5);
                    // addu r2, r2, r3
                    ctx->SetS32(2, unchecked(ctx->GetS32(2) + ctx->GetS32(3)));
                    // lw r2, 0x4(r2)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                }
            }
            else
            {
                // sll r3, r17, 5
                ctx->SetS32(3, ctx->GetS32(17) << 5);
                // addu r3, r3, r2
                ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
                // lw r2, 0x48(r3)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72u));
            }
        }
        // lq r16, 0x20(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // lq r17, 0x10(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // ld r31, 0x0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // addiu r29, r29, 0x30
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Stores r5 at +8 of r4 and copies the word at the address in r6 to +4. It uses no stack and
    /// leaves r2 holding the copied word.
    /// </summary>
    public static void sub_00149248(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_9248u, ctx, ram)) return;
        // sw r5, 8(r4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8u, ctx->GetU32(5));
        // lw r2, 0(r6)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        // sw r2, 4(r4)
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4u, ctx->GetU32(2));
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Returns 1 when the word at +8 is nonzero and 0 otherwise.
    /// </summary>
    public static void sub_00149258(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_9258u, ctx, ram)) return;
        // lw r2, 8(r4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
        // sltu r2, r0, r2
        ctx->SetU64(2, (ctx->GetU64(0) < ctx->GetU64(2)) ? 1UL : 0UL);
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Fills r7 words at the buffer in r5 with 127 and writes the number of preset entries to the
    /// word at r6. With a count of 3 or more, the first three words become 28, 30 and 33 and the
    /// count word ends at 3. With a count of 5 the buffer reads 28, 30, 33, 127, 127. A zero count
    /// or a null buffer writes nothing, not even the count word.
    /// </summary>
    public static void sub_00149268(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_9268u, ctx, ram)) return;
        bool noCount = ctx->GetU64(7) == 0ul;
        // or r8, r5, r0
        ctx->SetU64(8, ctx->GetU64(5) | 0ul);
        if (!noCount)
        {
            bool noBuffer = ctx->GetU64(8) == 0ul;
            // daddu r4, r0, r0
            ctx->SetU64(4, unchecked(0ul + 0ul));
            if (!noBuffer)
            {
                bool emptyCount = ctx->GetU64(7) == 0ul;
                // sltiu r9, r7, 3
                ctx->SetU64(9, (ctx->GetU64(7) < 3ul) ? 1UL : 0UL);
                if (!emptyCount)
                {
                    // addiu r5, r0, 0x7f
                    ctx->SetS32(5, 127);
                    // or r3, r8, r0
                    ctx->SetU64(3, ctx->GetU64(8) | 0ul);
                    bool again;
                    // The loop is reached only with a nonzero count, so at least one word is
                    // written. The counter is compared as an unsigned 64-bit value.
                    do
                    {
                        // sw r5, 0x0(r3)
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
                        // addiu r4, r4, 1
                        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 1));
                        // sltu r2, r4, r7
                        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(7)) ? 1UL : 0UL);
                        again = ctx->GetU64(2) != 0ul;
                        // addiu r3, r3, 4
                        ctx->SetS32(3, unchecked(ctx->GetS32(3) + 4));
                    } while (again);
                }
                // Taken from the count before the loop, which leaves r7 unchanged. Counts of 1 or
                // 2 keep the 127 fill and leave the count word at 0.
                bool tooFew = ctx->GetU64(9) != 0ul;
                // sw r0, 0x0(r6)
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
                if (!tooFew)
                {
                    // addiu r2, r0, 0x1c
                    ctx->SetS32(2, 28);
                    // addiu r3, r0, 1
                    ctx->SetS32(3, 1);
                    // sw r2, 0x0(r8)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
                    // addiu r4, r0, 0x1e
                    ctx->SetS32(4, 30);
                    // sw r3, 0x0(r6)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(3));
                    // addiu r5, r0, 2
                    ctx->SetS32(5, 2);
                    // sw r4, 0x4(r8)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 4u, ctx->GetU32(4));
                    // addiu r3, r0, 0x21
                    ctx->SetS32(3, 33);
                    // sw r5, 0x0(r6)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(5));
                    // addiu r2, r0, 3
                    ctx->SetS32(2, 3);
                    // sw r3, 0x8(r8)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 8u, ctx->GetU32(3));
                    // sw r2, 0x0(r6)
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(2));
                }
            }
        }
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Returns 1 only when the chain ends in a nonzero word. The chain follows +0xC, then +0x10,
    /// then +4, then the word just before that last pointer. A null at +0x10 or at +4 gives 0.
    /// </summary>
    public static void sub_001492E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_92e0u, ctx, ram)) return;
        // lw r2, 0xc(r4)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12u));
        // lw r2, 0x10(r2)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
        bool found = false;
        if (ctx->GetU64(2) != 0ul)
        {
            // lw r2, 0x4(r2)
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
            if (ctx->GetU64(2) == 0ul)
            {
                // daddu r2, r0, r0
                ctx->SetU64(2, unchecked(0ul + 0ul));
            }
            else
            {
                // lw r2, -0x4(r2)
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967292u));
            }
            found = ctx->GetU64(2) != 0ul;
        }
        if (!found)
        {
            // daddu r2, r0, r0
            ctx->SetU64(2, unchecked(0ul + 0ul));
            // jr r31
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // addiu r2, r0, 1
        ctx->SetS32(2, 1);
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Returns the fixed value 3 in r2 and touches no stack or other register.
    /// </summary>
    public static void sub_00149318(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_9318u, ctx, ram)) return;
        // addiu r2, r0, 3
        ctx->SetS32(2, 3);
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Also returns the fixed value 3 in r2 with no other effect.
    /// </summary>
    public static void sub_00149320(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_9320u, ctx, ram)) return;
        // addiu r2, r0, 3
        ctx->SetS32(2, 3);
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Returns the fixed value 4 in r2 with no other effect.
    /// </summary>
    public static void sub_00149328(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_9328u, ctx, ram)) return;
        // addiu r2, r0, 4
        ctx->SetS32(2, 4);
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Skips everything when the pointer at +8 is null, when its +0x17C pointer (kept in r20) is
    /// null, or when r5 is 9. Otherwise it calls the function at +0xB4 of the object at +0x10 to
    /// get an entry count. It then calls the one at +0xBC to fill a word list at sp, passing r5 and
    /// that count. Each nonzero entry goes to sub_00453F78 together with its slot index.
    /// </summary>
    public static void sub_00149330(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_9330u, ctx, ram)) return;
        // addiu r29, r29, -0x70
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -112));
        // sq r16, 0x60(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        // sq r18, 0x40(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        // or r16, r4, r0
        ctx->SetU64(16, ctx->GetU64(4) | 0ul);
        // sq r17, 0x50(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        // sq r19, 0x30(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        // sq r20, 0x20(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        // sd r31, 0x10(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
        // lw r4, 8(r16)
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        bool noOwner = ctx->GetU64(4) == 0ul;
        // or r18, r5, r0
        ctx->SetU64(18, ctx->GetU64(5) | 0ul);
        if (!noOwner)
        {
            // lw r20, 0x17c(r4)
            ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 380u));
            bool noModel = ctx->GetU64(20) == 0ul;
            // addiu r2, r0, 9
            ctx->SetS32(2, 9);
            if (!noModel)
            {
                // Compares the full 64-bit registers. r2 already holds 9, loaded above on both
                // paths.
                bool isNine = ctx->GetU64(18) == ctx->GetU64(2);
                // daddu r17, r0, r0
                ctx->SetU64(17, unchecked(0ul + 0ul));
                if (!isNine)
                {
                    // lw r3, 0x10(r16)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                    // lh r4, 0xb0(r3)
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u));
                    // lw r2, 0xb4(r3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u));
                    // jalr r2
                    uint countTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0014_9384UL);
                    // addu r4, r16, r4
                    ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                    // The call receives r16 plus the signed halfword at +0xB0, so a negative
                    // offset points below the object.
                    RuntimeDispatcher.CallIndirect(countTarget, ctx, ram);
                    // lw r3, 0x10(r16)
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16u));
                    // daddu r19, r2, r0
                    ctx->SetU64(19, ctx->GetU64(2) | 0ul);
                    // or r5, r18, r0
                    ctx->SetU64(5, ctx->GetU64(18) | 0ul);
                    // or r6, r29, r0
                    ctx->SetU64(6, ctx->GetU64(29) | 0ul);
                    // lh r4, 0xb8(r3)
                    ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 184u));
                    // daddu r7, r19, r0
                    ctx->SetU64(7, ctx->GetU64(19) | 0ul);
                    // lw r2, 0xbc(r3)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 188u));
                    // jalr r2
                    uint fillTarget = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0014_93a8UL);
                    // addu r4, r16, r4
                    ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(fillTarget, ctx, ram);
                    // A zero count skips the loop. r16 is reused as the list cursor because the
                    // object pointer is not needed after this.
                    bool noEntries = ctx->GetU64(19) == 0ul;
                    // daddu r16, r29, r0
                    ctx->SetU64(16, unchecked(ctx->GetU64(29) + 0ul));
                    if (!noEntries)
                    {
                        bool again;
                        do
                        {
                            // lw r5, 0x0(r16)
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                            bool emptyEntry = ctx->GetU64(5) == 0ul;
                            // daddu r4, r20, r0
                            ctx->SetU64(4, ctx->GetU64(20) | 0ul);
                            if (!emptyEntry)
                            {
                                // jal 0x00453f78
                                ctx->SetU64(31, 0x0014_93c4UL);
                                // daddu r6, r17, r0
                                ctx->SetU64(6, ctx->GetU64(17) | 0ul);
                                // The slot index in r6 also counts the skipped empty slots, so
                                // indices stay aligned with list positions. r17, r19 and r20
                                // survive the call because the prologue saved them.
                                sub_00453F78(ctx, ram);
                            }
                            // addiu r17, r17, 1
                            ctx->SetS32(17, unchecked(ctx->GetS32(17) + 1));
                            // sltu r2, r17, r19
                            ctx->SetU64(2, (ctx->GetU64(17) < ctx->GetU64(19)) ? 1UL : 0UL);
                            again = ctx->GetU64(2) != 0ul;
                            // addiu r16, r16, 4
                            ctx->SetS32(16, unchecked(ctx->GetS32(16) + 4));
                        } while (again);
                    }
                }
            }
        }
        // lq r16, 0x60(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        // lq r17, 0x50(r29)
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        // lq r18, 0x40(r29)
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        // lq r19, 0x30(r29)
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        // lq r20, 0x20(r29)
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        // ld r31, 0x10(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
        // addiu r29, r29, 0x70
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 112));
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Fills the word at +4 of the object at *r4 when it is zero. It calls sub_003C03B0 with 820,
    /// passes that result to sub_0012A6B8 with 0, and stores the outcome there. A zero outcome is
    /// stored as is, so the next call tries again.
    /// </summary>
    public static void sub_001493F8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0014_93f8u, ctx, ram)) return;
        // addiu r29, r29, -0x20
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + -32));
        // sd r31, 0x0(r29)
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // sq r16, 0x10(r29)
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(16));
        // lw r16, 0x0(r4)
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        // lw r2, 0x4(r16)
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        if (ctx->GetU64(2) != 0ul)
        {
            // lw r4, 0x4(r16)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        }
        else
        {
            // jal 0x003c03b0
            ctx->SetU64(31, 0x0014_941cUL);
            // addiu r4, r0, 0x334
            ctx->SetS32(4, 820);
            sub_003C03B0(ctx, ram);
            // daddu r4, r2, r0
            ctx->SetU64(4, unchecked(ctx->GetU64(2) + 0ul));
            // jal 0x0012a6b8
            ctx->SetU64(31, 0x0014_9428UL);
            // daddu r5, r0, r0
            ctx->SetU64(5, unchecked(0ul + 0ul));
            sub_0012A6B8(ctx, ram);
            // sw r2, 0x4(r16)
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(2));
            // lw r4, 0x4(r16)
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        }
        // daddu r5, r0, r0
        ctx->SetU64(5, unchecked(0ul + 0ul));
        // jal 0x001249a0
        ctx->SetU64(31, 0x0014_943cUL);
        // addiu r4, r4, 0x88
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 136));
        // r4 is the value at +4 plus 0x88 (136), and r5 is 0.
        sub_001249A0(ctx, ram);
        // lui r4, 0xb428
        ctx->SetS32(4, unchecked((int)((uint)(0xB428 & 0xFFFF) << 16)));
        // lui r3, 0x4cc8
        ctx->SetS32(3, unchecked((int)((uint)(0x4CC8 & 0xFFFF) << 16)));
        // ori r4, r4, 0xea82
        ctx->SetU64(4, ctx->GetU64(4) | 60034ul);
        // ori r3, r3, 0x1175
        ctx->SetU64(3, ctx->GetU64(3) | 4469ul);
        // movn r3, r4, r2
        if (ctx->GetU64(2) != 0ul)
        {
            // Runs when sub_001249A0 returned nonzero and returns 0xB428EA82 in the low 32 bits.
            // Otherwise the method returns 0x4CC81175.
            ctx->SetU64(3, ctx->GetU64(4));
        }
        // lq r16, 0x10(r29)
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        // ld r31, 0x0(r29)
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        // daddu r2, r3, r0
        ctx->SetU64(2, unchecked(ctx->GetU64(3) + 0ul));
        // addiu r29, r29, 0x20
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        // jr r31
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
