/*
 * Runs a set of guest routines against a CpuContext register file and a RAM buffer, using r29 as
 * the stack pointer, r31 as the return address, r4 upward for arguments and r2 for the result.
 * Each routine first asks RuntimeDispatcher.CheckEntry whether to run its body, and most end by
 * handing r31 to RuntimeDispatcher.OnReturn. A routine that calls others opens a stack frame,
 * saves r31 and any of r16–r19 it reuses there, sets r31 to a fixed guest address before each
 * call, and restores everything before returning. Calls go either straight to other sub_ methods
 * or through word-sized pointers read from guest memory, via CallIndirect and JumpIndirect.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Turns the word at offset 48 of the object in r4 into a result code in r2. The word is
    /// sign-extended and then compared unsigned against 31, so negative values fail the test just
    /// as 31 and above do, and both give 13. Otherwise the value times 4 indexes a word table at
    /// 0x500000 - 4288, and the address read from that table picks a case. For example, an entry
    /// equal to 0x003E1990 gives 5, and 0x003E1970 gives 0.
    /// </summary>
    public static unsafe void sub_003E1948(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the whole body is skipped, and OnReturn is not called.
        if (RuntimeDispatcher.CheckEntry(0x003E1948, ctx, ram))
            return;

        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 48))));
        ctx->SetU64(2, ((ctx->GetU64(3) < 31) ? 1UL : 0UL));
        bool outOfRange = ctx->GetU64(2) == ctx->GetU64(0);
        // r2 gets the table's high part before the branch; on the fall-through path it is
        // overwritten with 13.
        ctx->SetS32(2, 5242880);
        if (!outOfRange)
        {
            // Index times 4 plus the table base gives the entry address. For example, index 3
            // reads base + 12.
            ctx->SetS32(3, unchecked((int)(ctx->GetU32(3) << 2)));
            ctx->SetS32(2, unchecked(ctx->GetS32(2) + (-4288)));
            ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
            switch (ctx->GetU32(4))
            {
                case 0x003E1970:
                    // Register 0 reads as zero, so this case returns 0.
                    ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
                    break;
                case 0x003E1978:
                    ctx->SetS32(2, 2);
                    break;
                case 0x003E1980:
                    ctx->SetS32(2, 3);
                    break;
                case 0x003E1988:
                    ctx->SetS32(2, 4);
                    break;
                case 0x003E1990:
                    ctx->SetS32(2, 5);
                    break;
                case 0x003E1998:
                    ctx->SetS32(2, 6);
                    break;
                case 0x003E19A0:
                    ctx->SetS32(2, 7);
                    break;
                case 0x003E19A8:
                    ctx->SetS32(2, 8);
                    break;
                case 0x003E19B0:
                    ctx->SetS32(2, 9);
                    break;
                case 0x003E19B8:
                    ctx->SetS32(2, 10);
                    break;
                case 0x003E19C0:
                    ctx->SetS32(2, 11);
                    break;
                case 0x003E19C8:
                    ctx->SetS32(2, 12);
                    break;
                case 0x003E19D0:
                    ctx->SetS32(2, 13);
                    break;
                // On this path the method returns right after JumpIndirect, so the OnReturn below
                // is not reached.
                default: RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram); return;
            }
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        // Reached for any value not below 31 as an unsigned number, negatives included.
        ctx->SetS32(2, 13);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_003D9F90 with r4 unchanged. It then stores the address 0x500000 - 4416 in the
    /// first word of the object at the original r4 and returns that object pointer in r2. The store
    /// comes after the call, so it replaces whatever the callee left in that word.
    /// </summary>
    public static unsafe void sub_003E19D8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E19D8, ctx, ram))
            return;

        // Opens a 32-byte frame, with r16 at sp+16 and r31 at sp.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (-32)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x003E19ECUL);
        // r16 keeps the object pointer across the call, because r4 is not preserved by it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_003D9F90(ctx, ram);
        ctx->SetS32(3, 5242880);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + (-4416)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Like sub_003E19D8, this stores 0x500000 - 4416 in the first word of the object at r4, but
    /// here it does so before any call. It then passes the object and r5 on to sub_003D9FF0, and
    /// that callee's r2 becomes the result. When the word at 0x4A0000 - 764 is zero, sub_003DA858
    /// runs first, with that zero in r4.
    /// </summary>
    public static unsafe void sub_003E1A10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1A10, ctx, ram))
            return;

        // Opens a 48-byte frame, with r16 at sp+32, r17 at sp+16 and r31 at sp.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (-48)));
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(16));
        ctx->SetS32(3, 4849664);
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + (-4416)));
        // Adding 4294966532 wraps in 32-bit arithmetic, so the address read is 0x4A0000 - 764.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 4294966532))));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // The zero test is taken on the loaded word before the store; the store itself happens on
        // both paths.
        bool isEmpty = ctx->GetU64(4) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
        if (isEmpty)
        {
            ctx->SetU64(31, 0x003E1A48UL);
            sub_003DA858(ctx, ram);
        }
        // r4 and r5 are reloaded from r16 and r17 because the optional call above may have
        // replaced them.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003E1A54UL);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003D9FF0(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 48));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 0 in r2 and does nothing else.
    /// </summary>
    public static unsafe void sub_003E1A68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1A68, ctx, ram))
            return;

        ctx->SetU64(2, unchecked(ctx->GetU64(0) + ctx->GetU64(0)));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Works on the bottom 272 bytes of a 352-byte frame as a local object, which it passes in turn
    /// to sub_003DA328, sub_003DA360, sub_003DA3F0 and sub_003DA338. Its inputs are a pointer to a
    /// word in r4, a byte string in r5 and an index in r6. The string's first byte chooses an
    /// address in r19, and the index picks a word from a table at 0x4A0000 - 632; both are given to
    /// sub_003D6990. The result in r2 is whatever sub_003DA338 leaves there.
    /// </summary>
    public static unsafe void sub_003E1A70(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1A70, ctx, ram))
            return;

        // r16–r19 are saved at sp+336 down to sp+288, and r31 at sp+272, above the local area.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (-352)));
        ctx->SetS32(3, 5242880);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 336), ctx->GetVec(16));
        ctx->SetS32(2, 92);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 320), ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 304), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 288), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 272), ctx->GetU64(31));
        // The first byte is read sign-extended. 92 and 47 are the ASCII codes of backslash and
        // slash.
        ctx->SetS32(5, unchecked((sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16))));
        bool isBackslash = ctx->GetU64(5) == ctx->GetU64(2);
        // r19 defaults to 0x500000 - 5024 and keeps that value when the first byte is 92 or 47;
        // any other byte switches it to 0x500000 - 4832.
        ctx->SetS32(19, unchecked(ctx->GetS32(3) + (-5024)));
        if (!isBackslash)
        {
            ctx->SetS32(2, 47);
            bool isSlash = ctx->GetU64(5) == ctx->GetU64(2);
            ctx->SetS32(2, 5242880);
            if (!isSlash)
                ctx->SetS32(19, unchecked(ctx->GetS32(2) + (-4832)));
        }
        // sub_003DA328 gets the frame base in r4, sp|8 in r5, 260 in r6 and 1 in r7.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) | 8UL);
        ctx->SetS32(6, 260);
        ctx->SetU64(31, 0x003E1ACCUL);
        ctx->SetS32(7, 1);
        sub_003DA328(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003E1AD8UL);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DA360(ctx, ram);
        ctx->SetS32(5, 5242880);
        // sub_0047E0A8 gets the string and the address 0x500000 - 4824. A zero r2 from it triggers
        // sub_003DA3F0 on the frame base.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x003E1AE8UL);
        ctx->SetS32(5, unchecked(ctx->GetS32(5) + (-4824)));
        sub_0047E0A8(ctx, ram);
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, 4849664);
        if (isZero)
        {
            ctx->SetU64(31, 0x003E1AF8UL);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DA3F0(ctx, ram);
            // r2 is set again after the call, so both paths reach the table lookup with the same
            // base.
            ctx->SetS32(2, 4849664);
        }
        // Index r18 times 4 plus 0x4A0000 - 632 addresses a table word. For example, r18 = 2 reads
        // base + 8.
        ctx->SetS32(3, unchecked((int)(ctx->GetU32(18) << 2)));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + (-632)));
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        ctx->SetS32(3, unchecked(ctx->GetS32(3) + ctx->GetS32(2)));
        // r7 receives the first word of the local area, as the earlier calls left it.
        ctx->SetS32(7, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        ctx->SetU64(31, 0x003E1B1CUL);
        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
        sub_003D6990(ctx, ram);
        // This is an unsigned compare, so indices 0 and 1 call sub_003DEE40 and every other value,
        // negatives included, calls sub_003DEE00. Both callees receive the word at r17 in r4.
        ctx->SetU64(3, ((ctx->GetU64(18) < 2) ? 1UL : 0UL));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x003E1B30UL);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            sub_003DEE40(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 0x003E1B40UL);
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
            sub_003DEE00(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        }
        // Last, sub_003DA338 runs on the local area with 2 in r5, before the saved registers are
        // restored.
        ctx->SetU64(31, 0x003E1B4CUL);
        ctx->SetS32(5, 2);
        sub_003DA338(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 336)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 320)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 304)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 288)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 272)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 352));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls sub_0042E940 with 0x590000 + 28304, 30 and 50, and returns 0 if that call gives zero.
    /// Otherwise it calls sub_003DA0E8 with the r4 object and r5, and returns that call's result.
    /// When the result is non-zero, it also calls sub_003DA198 three times on the object, with r6
    /// set to int.MinValue, then 2, then 3.
    /// </summary>
    public static unsafe void sub_003E1B68(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1B68, ctx, ram))
            return;

        // Opens a 64-byte frame, with r16 at sp+48, r17 at sp+32, r18 at sp+16 and r31 at sp.
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (-64)));
        ctx->SetS32(6, 50);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(4, 5832704);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(18));
        ctx->SetS32(5, 30);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x003E1B98UL);
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 28304));
        sub_0042E940(ctx, ram);
        bool isZero = ctx->GetU64(2) == ctx->GetU64(0);
        // 3 is loaded into r5 before the branch, so it stays as the default argument below.
        ctx->SetS32(5, 3);
        if (isZero)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            // int.MinValue sign-extended to 64 bits is 0xFFFFFFFF80000000, and the XOR is zero
            // only when r16 equals exactly that value.
            ctx->SetS32(2, int.MinValue);
            ctx->SetU64(2, ctx->GetU64(16) ^ ctx->GetU64(2));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003E1BBCUL);
            // So r5 keeps 3 when the caller passed int.MinValue in r5, and otherwise carries the
            // caller's value.
            if (ctx->GetU64(2) != 0UL) ctx->SetU64(5, ctx->GetU64(16));
            sub_003DA0E8(ctx, ram);
            // r18 holds the sub_003DA0E8 result across the calls below and is also the return
            // value.
            ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
            bool isNull = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(9, 4063232);
            if (!isNull)
            {
                // Each call gets the object in r4, int.MinValue in r5 and r7, 0 in r8 and an
                // address in r9. The first call uses 0x3E0000 + 4544 in r9.
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(9, unchecked(ctx->GetS32(9) + 4544));
                ctx->SetS32(5, int.MinValue);
                ctx->SetS32(6, int.MinValue);
                ctx->SetS32(7, int.MinValue);
                ctx->SetU64(31, 0x003E1BE4UL);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003DA198(ctx, ram);
                // r16 is no longer needed, so it is reused to hold 0x3E0000 + 5552 for the second
                // and third calls.
                ctx->SetS32(16, 4063232);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetS32(16, unchecked(ctx->GetS32(16) + 5552));
                ctx->SetS32(5, int.MinValue);
                ctx->SetS32(6, 2);
                ctx->SetS32(7, int.MinValue);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003E1C08UL);
                ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DA198(ctx, ram);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(9, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(5, int.MinValue);
                ctx->SetS32(6, 3);
                ctx->SetS32(7, int.MinValue);
                ctx->SetU64(31, 0x003E1C24UL);
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                sub_003DA198(ctx, ram);
            }
            ctx->SetU64(2, ctx->GetU64(18) + ctx->GetU64(0));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 48)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 64));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Returns 1 in r2 when the word at offset 24 of the object in r4 equals 3, and 0 otherwise.
    /// The XOR is zero only for exactly 3, and the unsigned compare against 1 turns zero into 1.
    /// For example, 3 gives 1, while 7 gives 0 because 7 ^ 3 = 4.
    /// </summary>
    public static unsafe void sub_003E1C40(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1C40, ctx, ram))
            return;

        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 24))));
        ctx->SetU64(2, unchecked(ctx->GetU64(2) ^ 3));
        ctx->SetU64(2, ((ctx->GetU64(2) < 1) ? 1UL : 0UL));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Moves its two arguments to r6 and r7, then calls sub_003C6858 with 0x530000 + 4528 in r4, a
    /// pointer to a zeroed stack word in r5, int.MinValue in r8 and r9, and 0 in r10. The stack
    /// word's value after the call is returned, so the result is 0 if the callee never writes it.
    /// </summary>
    public static unsafe void sub_003E1C50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1C50, ctx, ram))
            return;

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (-32)));
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(5) + ctx->GetU64(0));
        ctx->SetS32(2, 5439488);
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetS32(4, unchecked(ctx->GetS32(2) + 4528));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(8, int.MinValue);
        ctx->SetS32(9, int.MinValue);
        ctx->SetU64(31, 0x003E1C80UL);
        ctx->SetU64(10, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003C6858(ctx, ram);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Stores r4 in a stack word and calls sub_003DA0A8 with the same address, 0x530000 + 4528,
    /// that sub_003E1C50 uses, plus a pointer to that word in r5. The result is 0 whatever the
    /// callee returns.
    /// </summary>
    public static unsafe void sub_003E1C90(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1C90, ctx, ram))
            return;

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (-32)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(4, 5439488);
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetU64(31));
        ctx->SetU64(31, 0x003E1CACUL);
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + 4528));
        sub_003DA0A8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls a routine found through the object in r7. The word at r7 + 40 points to a record: its
    /// signed halfword at offset 24 is added to r7 to form r4, and its word at offset 28 is the
    /// call target. Before the call, r5 takes the old r4 and r6 becomes the low 32 bits of r5 × r6,
    /// sign-extended. The callee's r2 is returned unchanged.
    /// </summary>
    public static unsafe void sub_003E1CC0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1CC0, ctx, ram))
            return;

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (-16)));
        // LO and HI get the low and high halves of the signed 64-bit product, each sign-extended.
        // For example, -2 × 3 = -6 gives LO = -6 and HI = -1.
        long _mult_c0 = unchecked((long)ctx->GetS32(5) * (long)ctx->GetS32(6));
        ctx->LO = (ulong)(int)_mult_c0; ctx->HI = (ulong)(int)(_mult_c0 >> 32);
        ctx->SetS32(6, unchecked((int)_mult_c0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(7) + 40))));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 24))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 28))));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x003E1CE4UL);
        // r4 already holds the halfword, so this sum is r7 plus that offset.
        ctx->SetS32(4, unchecked(ctx->GetS32(7) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Makes two indirect calls through the record pointed to by the word at offset 40 of the
    /// object in r4. The first call goes to the target at record offset 44, with r4 moved by the
    /// halfword at offset 40. The second goes to the target at offset 68, with r4 moved by the
    /// halfword at offset 64. Before the first call, r6 is replaced by a word from a table at
    /// 0x4A0000 - 608 indexed by r6, and r5 is sign-extended from its low 32 bits.
    /// </summary>
    public static unsafe void sub_003E1CF0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1CF0, ctx, ram))
            return;

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (-32)));
        ctx->SetS32(2, 4849664);
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetS32(2, unchecked(ctx->GetS32(2) + (-608)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(6, unchecked((int)(ctx->GetU32(6) << 2)));
        // Shifting left 32 and then arithmetically right 32 sign-extends the low word. For
        // example, 0x00000000_80000000 becomes 0xFFFFFFFF_80000000.
        ctx->SetU64(5, ctx->GetU64(5) << 32);
        ctx->SetS64(5, ctx->GetS64(5) >> 32);
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 40))));
        // r6 already holds the index times 4. For example, an input of 2 selects the word at table
        // base + 8.
        ctx->SetS32(6, unchecked(ctx->GetS32(6) + ctx->GetS32(2)));
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 40))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 44))));
        uint firstTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x003E1D30UL);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(firstTarget, ctx, ram);
        // The record pointer is read again from r16 after the first call. r5 and r6 are not reset,
        // so the second callee sees whatever the first one left in them.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16) + 40))));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 64))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 68))));
        uint secondTarget = ctx->GetU32(2);
        ctx->SetU64(31, 0x003E1D44UL);
        ctx->SetS32(4, unchecked(ctx->GetS32(16) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(secondTarget, ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 32));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Calls the target at offset 52 of the record pointed to by the word at offset 40 of r4. r4 is
    /// moved by the signed halfword at offset 48, which is also left in r5. The callee's r2 is
    /// returned zero-extended from its low 32 bits.
    /// </summary>
    public static unsafe void sub_003E1D58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1D58, ctx, ram))
            return;

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + (-16)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(4) + 40))));
        ctx->SetS32(5, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, unchecked(ctx->GetU32(3) + 48))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + 52))));
        uint target = ctx->GetU32(2);
        ctx->SetU64(31, 0x003E1D74UL);
        ctx->SetS32(4, unchecked(ctx->GetS32(4) + ctx->GetS32(5)));
        RuntimeDispatcher.CallIndirect(target, ctx, ram);
        // Shifting left 32 and then logically right 32 clears the upper half. For example,
        // 0xFFFFFFFF_FFFFFFFF becomes 0x00000000_FFFFFFFF.
        ctx->SetU64(2, ctx->GetU64(2) << 32);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetU64(2, ctx->GetU64(2) >> 32);
        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 16));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>
    /// Releases 128 bytes of stack and passes control straight to sub_003E1D90 without touching
    /// r31, so that routine runs with this method's return address still in r31.
    /// </summary>
    public static unsafe void sub_003E1D88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003E1D88, ctx, ram))
            return;

        ctx->SetS32(29, unchecked(ctx->GetS32(29) + 128));
        sub_003E1D90(ctx, ram);
    }
}
