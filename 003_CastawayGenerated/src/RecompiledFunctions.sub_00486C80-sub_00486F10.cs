/*
 * Both methods build a small request at the fixed address 5972608 (5963776 + 8832), pass it to
 * sub_00486BB8's neighbour sub_004863B8, and turn the outcome into an integer result in register
 * 2. sub_00486C80 copies a zero-terminated byte string from the address in register 4 into that
 * block and returns an index; sub_00486F10 works on the entry returned by sub_004864A8 and returns
 * 0 or a negative code. Each follows the same order: sub_00486928 first, then work, with every
 * path past the entry check calling sub_00486958 exactly once. Both get a handle from
 * sub_00482560, call sub_00482570 with it before returning, and read the status word that
 * sub_004863B8's request points to at stack offset 48.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // 0x00486C80
    public static void sub_00486C80(CpuContext* ctx, byte* ram)
    {
        // A true result skips the whole body, including the stack adjustment and the register
        // saves.
        if (RuntimeDispatcher.CheckEntry(0x00486C80, ctx, ram))
            return;
        // Register 29 acts as the stack pointer: 336 bytes are reserved here and given back just
        // before OnReturn.
        ctx->SetS32(29, ctx->GetS32(29) + -336);
        // Registers 16 through 23, 30 and 31 are saved between offsets 64 and 208; they are
        // restored at L_00486D1C, the single exit that every return path reaches.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetU64(23));
        // Register 0 reads as zero, so adding it is a plain copy: register 16 keeps the source
        // string address and register 23 keeps the register 5 argument.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetU64(30));
        ctx->SetU64(23, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(17));
        // sub_00486928 receives 0 in register 4 here; sub_00486F10 passes 1 instead.
        ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetU64(31));
        ctx->SetS32(30, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetU64(22));
        ctx->SetS32(17, ctx->GetS32(30) + 8832);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetU64(6));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 296u, ctx->GetU64(7));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetU64(8));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 312u, ctx->GetU64(9));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetU64(10));
        // Before each call, register 31 gets the address that follows the call, the same register
        // this method passes to OnReturn at its end.
        ctx->SetU64(31, 4746460ul);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 328u, ctx->GetU64(11));
        sub_00486928(ctx, ram);
        ctx->SetS32(3, 4849664);
        // The word at 4849664 + 21604 is tested; when it is zero, sub_004869B0 runs before
        // sub_00486BB8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 21604u));
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 4746484ul);
            sub_004869B0(ctx, ram);
        }
        ctx->SetU64(31, 4746492ul);
        sub_00486BB8(ctx, ram);
        if ((ctx->GetU64(2) != ctx->GetU64(0)))
        {
            ctx->SetU64(31, 4746508ul);
            sub_00486958(ctx, ram);
            ctx->SetS32(2, -131072);
            const bool b = true;
            // -131072 sign-extended, ORed with 65532, gives 0xFFFFFFFFFFFEFFFC, so this path
            // returns -65540.
            ctx->SetU64(2, (ctx->GetU64(2) | 65532ul));
            if (b) goto L_00486D1C;
        }
        ctx->SetU64(31, 4746528ul);
        sub_00486330(ctx, ram);
        // The pointer returned by sub_00486330 is kept in register 19; a zero result ends with -19
        // and nothing is copied.
        ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
        if ((ctx->GetU64(19) != ctx->GetU64(0)))
        {
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(16)));
        }
        else
        {
            ctx->SetU64(31, 4746548ul);
            sub_00486958(ctx, ram);
            const bool c = true;
            ctx->SetS32(2, -19);
            if (c) goto L_00486D1C;
        }
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        // The original register 6 argument is read back from its spill slot and later stored at
        // block offset 16.
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetS32(2, (int)(ctx->GetU32(3) << 24));
        bool d = ((ctx->GetU64(2) == ctx->GetU64(0)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 20u, (byte)ctx->GetU32(3));
        if ((!d))
        {
            ctx->SetS32(7, 5963776);
            ctx->SetS32(5, 5308416);
            ctx->SetS32(18, ctx->GetS32(29) + 48);
            ctx->SetS32(22, 5963776);
            ctx->SetS32(20, 5963776);
            // Index 0 was already copied, so the loop starts at 1.
            ctx->SetS32(6, ctx->GetS32(6) + 1);
            for (;;)
            {
                // The copy is capped at 1024 bytes; reaching index 1024 jumps to L_00486D54 with
                // no terminator seen.
                ctx->SetU64(2, (ctx->GetS64(6) < 1024L ? 1u : 0u));
                bool e = ((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(2, ctx->GetS32(16) + ctx->GetS32(6));
                if (e)
                {
                    goto L_00486D54;
                }
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(6));
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(4) + 20u, (byte)ctx->GetU32(3));
                // The byte is stored before it is tested, so a terminating zero is copied too.
                // Example: "ab" fills offsets 20, 21 and 22 and stops with register 6 at 2.
                ctx->SetS32(3, (int)(ctx->GetU32(3) << 24));
                if ((ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    break;
                }
                ctx->SetS32(6, ctx->GetS32(6) + 1);
            }
            const bool f = true;
            ctx->SetS32(2, 1024);
            if (f) goto L_00486D64;
        }
        else
        {
            ctx->SetS32(7, 5963776);
            ctx->SetS32(5, 5308416);
            ctx->SetS32(18, ctx->GetS32(29) + 48);
            ctx->SetS32(22, 5963776);
            ctx->SetS32(20, 5963776);
        }
        L_00486D54:
        ctx->SetS32(2, 1024);
        // Register 6 equals 1024 only when the cap was reached, so the last slot, offset 1043 (20
        // + 1023), is forced to zero. A string that ended earlier, including an empty one, already
        // has its zero.
        L_00486D64:
        if ((ctx->GetU64(6) == ctx->GetU64(2)))
        {
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 1043u, (byte)ctx->GetU32(0));
        }
        // The pointer from sub_00486330 is measured from 5977984 (5963776 + 14208) in 16-byte
        // steps with an arithmetic shift. For example, 5978032 gives (48 >> 4) = 3, which is
        // stored at block offset 1044 and becomes the return value on success.
        ctx->SetS32(2, ctx->GetS32(7) + 14208);
        // 0x7FFF0000 | 0xFFFF = 0x7FFFFFFF, so the register 5 argument is stored at offset 12 with
        // bit 31 and the upper 32 bits cleared.
        ctx->SetS32(3, 2147418112);
        ctx->SetS32(2, ctx->GetS32(19) - ctx->GetS32(2));
        ctx->SetU64(3, (ctx->GetU64(3) | 65535ul));
        ctx->SetS32(21, ctx->GetS32(2) >> 4);
        ctx->SetU64(3, (ctx->GetU64(23) & ctx->GetU64(3)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, (uint)ctx->GetU32(3));
        ctx->SetS32(5, ctx->GetS32(5) + -24944);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, (uint)ctx->GetU32(8));
        ctx->SetS32(2, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, (uint)ctx->GetU32(2));
        // A record at stack offset 16 (word 20 = 1, word 24 = 0, word 36 = 5283472) is the
        // argument to sub_00482560, whose result becomes the handle in register 16.
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, (uint)ctx->GetU32(5));
        ctx->SetS32(20, ctx->GetS32(20) + 11968);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 1044u, (uint)ctx->GetU32(21));
        ctx->SetU64(31, 4746744ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, (uint)ctx->GetU32(0));
        sub_00482560(ctx, ram);
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        // The block now holds the handle at 0, the address of the stack status word at 48 at
        // offset 4, and 4 at offset 8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, (uint)ctx->GetU32(18));
        ctx->SetS32(2, 4);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, (uint)ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, (uint)ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(22) + 14720);
        ctx->SetS32(7, ctx->GetS32(30) + 8832);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, (uint)ctx->GetU32(0));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)ctx->GetU32(0));
        // 1048 bytes cover the block up to the end of the word written at offset 1044.
        ctx->SetS32(8, 1048);
        ctx->SetU64(9, (ctx->GetU64(20) + ctx->GetU64(0)));
        ctx->SetS32(10, 4);
        ctx->SetU64(31, 4746808ul);
        ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_004863B8(ctx, ram);
        // A negative result from sub_004863B8 releases the handle, calls sub_00486958 and returns
        // -11.
        bool g = ctx->GetS64(2) >= 0;
        ctx->SetS32(2, 536870912);
        if (!g)
        {
            ctx->SetU64(31, 4746824ul);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00482570(ctx, ram);
            ctx->SetU64(31, 4746832ul);
            sub_00486958(ctx, ram);
            const bool h = true;
            ctx->SetS32(2, -11);
            if (h) goto L_00486D1C;
        }
        // 5963776 + 11968 with 0x20000000 ORed in is the address read into register 17. The read
        // happens before sub_00486958 is called, and a zero value returns -11.
        ctx->SetU64(2, (ctx->GetU64(20) | ctx->GetU64(2)));
        ctx->SetU64(31, 4746852ul);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_00486958(ctx, ram);
        if ((ctx->GetU64(17) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 4746868ul);
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            sub_00482570(ctx, ram);
            const bool i = true;
            ctx->SetS32(2, -11);
            if (i) goto L_00486D1C;
        }
        // sub_004825A0 and then sub_00482570 are both given the handle; after this it is not used
        // again.
        ctx->SetU64(31, 4746884ul);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_004825A0(ctx, ram);
        ctx->SetU64(31, 4746892ul);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00482570(ctx, ram);
        // The status word at stack offset 48 is the one whose address was placed at block offset
        // 4.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        bool j = ctx->GetS64(3) >= 0;
        ctx->SetS32(16, 4849664);
        if ((!j))
        {
            ctx->SetU64(31, 4746912ul);
            // In both branches the word at 4849664 + 21616 is passed to sub_004825A0 and then to
            // sub_00482580, and the update to the entry in register 19 happens between them.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 21616u));
            sub_004825A0(ctx, ram);
            // A negative status clears word 4 of the entry and is itself returned.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, (uint)ctx->GetU32(0));
            ctx->SetU64(31, 4746924ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 21616u));
            sub_00482580(ctx, ram);
            const bool k = true;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
            if (k) goto L_00486D1C;
        }
        ctx->SetU64(17, (ctx->GetU64(21) + ctx->GetU64(0)));
        ctx->SetU64(31, 4746944ul);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 21616u));
        sub_004825A0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 21616u));
        ctx->SetU64(3, (ctx->GetU64(3) | ctx->GetU64(23)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4u, (uint)ctx->GetU32(3));
        ctx->SetU64(31, 4746972ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0u, (uint)ctx->GetU32(2));
        sub_00482580(ctx, ram);
        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
        L_00486D1C:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetU64(30, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetU64(23, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetU64(22, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetU64(21, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        // The frame is released only after the saved registers are reloaded from it.
        ctx->SetS32(29, ctx->GetS32(29) + 336);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    // 0x00486F10
    public static void sub_00486F10(CpuContext* ctx, byte* ram)
    {
        // As above, a true result leaves without touching the stack or saved registers.
        if (RuntimeDispatcher.CheckEntry(0x00486F10, ctx, ram))
            return;
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(18));
        ctx->SetS32(20, 5963776);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(16));
        ctx->SetS32(18, ctx->GetS32(20) + 8832);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetU64(31));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetU64(19));
        ctx->SetU64(31, 4747064ul);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU64(17));
        sub_004864A8(ctx, ram);
        // The entry returned by sub_004864A8 is kept in register 16 and is used by every later
        // step.
        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 4747076ul);
        ctx->SetS32(4, 1);
        sub_00486928(ctx, ram);
        ctx->SetS32(3, 4849664);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 21604u));
        // A zero flag word at 4849664 + 21604, a null entry, or a zero word 4 in the entry all
        // lead to L_00487038, which returns -9.
        if (((ctx->GetU64(2) == ctx->GetU64(0))) || ((ctx->GetU64(16) == ctx->GetU64(0))))
        {
            goto L_00487038;
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        bool b = ((ctx->GetU64(2) != ctx->GetU64(0)));
        ctx->SetS32(2, 5963776);
        if (b) goto L_00487034;
        L_00487038:
        ctx->SetU64(31, 4747120ul);
        sub_00486958(ctx, ram);
        const bool c = true;
        ctx->SetS32(2, -9);
        if (c) goto L_00486FF0;
        L_00487034:
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        ctx->SetS32(2, ctx->GetS32(2) + 14208);
        ctx->SetS32(3, 5308416);
        // The entry's position relative to 5977984 in 16-byte units goes to block offset 16. For
        // example, 5978016 gives 2.
        ctx->SetS32(2, ctx->GetS32(16) - ctx->GetS32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 12u, (uint)ctx->GetU32(4));
        ctx->SetS32(2, ctx->GetS32(2) >> 4);
        ctx->SetS32(3, ctx->GetS32(3) + -24920);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 16u, (uint)ctx->GetU32(2));
        ctx->SetS32(5, 1);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, (uint)ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, (uint)ctx->GetU32(3));
        ctx->SetU64(31, 4747184ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, (uint)ctx->GetU32(0));
        // sub_00482560 receives the same kind of stack record as in sub_00486C80, but with word 36
        // set to 5283496 (5308416 - 24920). The handle is written to 5963776 + 8832, which is the
        // block base held in register 18.
        sub_00482560(ctx, ram);
        ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, ctx->GetS32(29) + 48);
        ctx->SetS32(2, 5963776);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 8832u, (uint)ctx->GetU32(17));
        ctx->SetS32(19, ctx->GetS32(2) + 11968);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, (uint)ctx->GetU32(3));
        ctx->SetS32(2, 4);
        ctx->SetS32(4, 5963776);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, (uint)ctx->GetU32(2));
        ctx->SetS32(4, ctx->GetS32(4) + 14720);
        ctx->SetU64(7, (ctx->GetU64(18) + ctx->GetU64(0)));
        ctx->SetS32(5, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, (uint)ctx->GetU32(0));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)ctx->GetU32(0));
        // Only block offsets 0 through 19 are filled, so the size is 20. Register 5 is 1 here,
        // where sub_00486C80 passes 0.
        ctx->SetS32(8, 20);
        ctx->SetU64(9, (ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetS32(10, 4);
        ctx->SetU64(31, 4747264ul);
        ctx->SetU64(11, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_004863B8(ctx, ram);
        if ((ctx->GetS64(2) >= 0))
        {
            // Word 4 of the entry is cleared only after sub_004863B8 succeeds; on failure it stays
            // set.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, (uint)ctx->GetU32(0));
        }
        else
        {
            ctx->SetU64(31, 4747280ul);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00482570(ctx, ram);
            ctx->SetU64(31, 4747288ul);
            sub_00486958(ctx, ram);
            const bool d = true;
            ctx->SetS32(2, -11);
            if (d) goto L_00486FF0;
        }
        ctx->SetS32(2, 536870912);
        ctx->SetU64(2, (ctx->GetU64(19) | ctx->GetU64(2)));
        ctx->SetU64(31, 4747312ul);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_00486958(ctx, ram);
        if ((ctx->GetU64(16) == ctx->GetU64(0)))
        {
            ctx->SetU64(31, 4747328ul);
            ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
            sub_00482570(ctx, ram);
            const bool e = true;
            ctx->SetS32(2, -11);
            if (e) goto L_00486FF0;
        }
        ctx->SetU64(31, 4747344ul);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_004825A0(ctx, ram);
        ctx->SetU64(31, 4747352ul);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00482570(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetS32(3, -1);
        // The test -1 < status maps any non-negative status to 0 and passes a negative one
        // through; for example, 5 returns 0 and -3 returns -3.
        ctx->SetU64(3, (ctx->GetS64(3) < ctx->GetS64(2)) ? 1u : 0u);
        if ((ctx->GetU64(3) != 0ul))
        {
            ctx->SetU64(2, (ctx->GetU64(0)));
        }
        // The single exit restores registers 16 through 20 and 31, then releases the 160-byte
        // frame.
        L_00486FF0:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetU64(20, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetU64(19, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(18, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetU64(17, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(16, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

}
