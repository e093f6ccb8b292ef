/*
 * Updates an object whose pointer arrives in register 4 and stays in register 18 throughout. It
 * first settles a code at offset 436, and remembers the previous code at 440 when it changes. It
 * then fetches a resource keyed by that code through sub_001210E8 and sub_001C0238, and computes a
 * scalar through indirect calls made via a table reached from the object's first word. It adds a
 * displacement derived from field 200 to the position pair at offsets 168/172. The move is kept
 * only if a table call on the object at offset 144 returns non-zero; otherwise a 12-byte snapshot
 * taken earlier is written back. Callees receive arguments in registers 4 to 8 and FPU 12 to 14,
 * return results in register 2 or FPU 0, and read scratch words at sp+80, sp+84 and sp+88 that
 * this routine clears before use.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_00108DE0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true, the body is skipped before any frame is
        // built, so nothing needs undoing.
        if (RuntimeDispatcher.CheckEntry(1084896u, ctx, ram)) { return; }
        // Register 29 is the MIPS stack pointer. A 224-byte frame is reserved: offsets 96 to 208
        // hold saved registers, and 0 to 88 are scratch and out-parameter slots.
        ctx->SetS32(29, ctx->GetS32(29) + -224);
        // Register 5 is the second argument to sub_003F1458 below.
        ctx->SetS32(5, 131072);
        // Registers 16 to 20, FPU 20 to 22 and the return address are saved because this routine
        // overwrites them; the matching restores follow L12.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        // Register 4 plus the zero register copies the object pointer into register 18, freeing
        // register 4 for call arguments.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        // Register 19 carries the code chosen for this call; it starts at 9 and the checks below
        // can lower it to 8.
        ctx->SetS32(19, 9);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetFpuBits(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(20));
        // The first argument is the word at offset 148 plus 924. The same form is used for the
        // calls to sub_003F3C28, sub_003F19B0 and sub_003F3E30.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148u));
        // Register 31 receives the address where execution resumes after the callee; each call in
        // this routine is preceded by such a store.
        ctx->SetU64(31, 1084960ul);
        ctx->SetS32(4, ctx->GetS32(4) + 924);
        sub_003F1458(ctx, ram);
        // The result of sub_003F1458 is kept in register 20 and compared after L7 with the first
        // word of the resource.
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 424u));
        ctx->SetS32(2, 4849664);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 432u));
        // 4294966724u wraps in 32-bit addition to 572 below the base, so the address is 4849664 -
        // 572 = 4849092.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966724u));
        ctx->SetS32(3, 13);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196u));
        // F22 = table value × field 424 × field 432. F22 is a saved FPU register, so the value
        // survives every call until the displacement step multiplies by it.
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[2]);
        // The word at offset 196 decides the code: 13 gives 8 at once, 14 consults the byte at
        // offset 1637, and any other value keeps 9.
        bool cond1 = !(ctx->GetU64(4) == ctx->GetU64(3));
        ctx->F[22] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
        if (!cond1)
        {
            ctx->SetS32(19, 8);
            // Registers 16 and 17 hold the addresses sp+80 and sp+84. Both branches set them
            // because each later sub_001C0238 call passes them in registers 6 and 7.
            ctx->SetS32(16, ctx->GetS32(29) + 80);
            int taken1 = 1;
            ctx->SetS32(17, ctx->GetS32(29) + 84);
            if (taken1 != 0)
            {
                goto L1;
            }
        }
        ctx->SetS32(2, 14);
        ctx->SetS32(16, ctx->GetS32(29) + 80);
        bool cond2 = !(ctx->GetU64(4) == ctx->GetU64(2));
        ctx->SetS32(17, ctx->GetS32(29) + 84);
        if (!cond2)
        {
            // A zero byte at 1637 leaves the code at 9. The value 5 requests id 18 and the value 9
            // requests id 59; other non-zero values reach L0 with sp+80 just cleared.
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 1637u));
            bool cond3 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetS32(2, 5);
            if (!cond3)
            {
                bool cond4 = !(ctx->GetU64(3) == ctx->GetU64(2));
                // sp+80 is cleared before sub_001C0238 may fill it, so an unfilled slot reads as
                // zero at L0.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetU32(0));
                if (!cond4)
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1085064ul);
                    ctx->SetS32(5, 18);
                    // sub_001210E8 takes the object and an id in register 5. Its result goes to
                    // sub_001C0238 along with the word at offset 144 and the two scratch
                    // addresses, after which sp+80 is reread.
                    sub_001210E8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1085084ul);
                    ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001C0238(ctx, ram);
                    int taken2 = 1;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                    if (taken2 != 0)
                    {
                        goto L0;
                    }
                }
                bool cond5 = !(ctx->GetU64(3) == ctx->GetU64(19));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                if (!cond5)
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 1085112ul);
                    ctx->SetS32(5, 59);
                    sub_001210E8(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 1085132ul);
                    ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001C0238(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                }
                L0: ;
                // If sp+80 holds a pointer, its first word and the fixed address 5767168+21856 go
                // to sub_0040D9C0; a non-zero return lowers the code to 8.
                bool cond6 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetS32(4, 5767168);
                if (!cond6)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetU64(31, 1085156ul);
                    ctx->SetS32(4, ctx->GetS32(4) + 21856);
                    sub_0040D9C0(ctx, ram);
                    ctx->SetS32(3, 8);
                    if (ctx->GetU64(2) != 0ul)
                    {
                        ctx->SetU64(19, ctx->GetU64(3));
                    }
                }
            }
        }
        L1: ;
        // Offset 436 holds the current code and 440 the previous one. Both are written only when
        // the code changes, so 440 keeps the last distinct value, which the blend step reads
        // later.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 436u));
        if (!(ctx->GetU64(19) == ctx->GetU64(2)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 440u, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 436u, ctx->GetU32(19));
        }
        // The left/right pair loads 8 bytes from r18+168 regardless of alignment. Together with
        // the word at 176, this 12-byte snapshot is stored at sp+0..11 and restored if the move is
        // rejected.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 175u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 168u);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 176u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(3));
        ctx->SetU64(31, 1085216ul);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        // The code is reloaded from offset 436 after sub_0011F290 returns, so a change made by
        // that call is honoured.
        sub_0011F290(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 436u));
        ctx->SetS32(2, 3);
        bool cond7 = !(ctx->GetU64(3) == ctx->GetU64(2));
        // sp+84 is cleared before sub_001C0238 may fill it; its value is passed to sub_00120F60
        // later.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84u, ctx->GetU32(0));
        // The current code picks the id for sub_001210E8. Code 3 gives 74 when the flag below is
        // set and 18 otherwise; code 4 gives 74 or 59; codes 1, 2 and 9 give 73 or 21; other codes
        // go to L2.
        if (!cond7)
        {
            // The flag is zero when the signed halfword at 1376 of the object at 144 is zero.
            // Otherwise it is bit 2 of the halfword at 192 of the object at 1424; for example,
            // 0x000C shifted right by 2 is 3, and 3 AND 1 is 1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                ctx->SetS32(2, (int)ctx->GetU32(2) >> 2);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            }
            bool cond8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (!cond8)
            {
                int taken3 = 1;
                ctx->SetS32(5, 74);
                if (taken3 != 0)
                {
                    goto L5;
                }
            }
            int taken4 = 1;
            ctx->SetS32(5, 18);
            if (taken4 != 0)
            {
                goto L4;
            }
        }
        ctx->SetS32(2, 4);
        bool cond9 = !(ctx->GetU64(3) == ctx->GetU64(2));
        // Register 2 is set to 1 ahead of the branch, so cond11 compares the code with 1. Then
        // cond12 compares with 9, and the test after it compares with 2.
        ctx->SetS32(2, 1);
        if (!cond9)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424u));
                ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
                ctx->SetS32(2, (int)ctx->GetU32(2) >> 2);
                ctx->SetU64(2, ctx->GetU64(2) & 1ul);
            }
            bool cond10 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (cond10)
            {
                goto L3;
            }
            int taken5 = 1;
            ctx->SetS32(5, 74);
            if (taken5 != 0)
            {
                goto L5;
            }
        }
        bool cond11 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 9);
        if (!cond11)
        {
            bool cond12 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetS32(2, 2);
            // Only codes other than 1, 9 and 2 jump to L2; those three fall into the block that
            // picks 73 or 21.
            if (!cond12 && !(ctx->GetU64(3) == ctx->GetU64(2)))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
                goto L2;
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424u));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
            ctx->SetS32(2, (int)ctx->GetU32(2) >> 2);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        }
        bool cond13 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        if (!cond13)
        {
            int taken6 = 1;
            ctx->SetS32(5, 73);
            if (taken6 != 0)
            {
                goto L5;
            }
        }
        int taken7 = 1;
        ctx->SetS32(5, 21);
        if (taken7 != 0)
        {
            goto L5;
        }
        L2: ;
        // At L2, register 3 already holds the word at offset 144, loaded just before the jump.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 1376u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1424u));
            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 192u));
            ctx->SetS32(2, (int)ctx->GetU32(2) >> 2);
            ctx->SetU64(2, ctx->GetU64(2) & 1ul);
        }
        bool cond14 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        if (!cond14)
        {
            int taken8 = 1;
            ctx->SetS32(5, 74);
            if (taken8 != 0)
            {
                goto L5;
            }
        }
        // With the flag clear, byte 1637 decides again: 5 gives id 18 through L4, 9 gives id 59
        // through L3, and any other value goes to L6 with id 20.
        ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(18) + 1637u));
        ctx->SetS32(2, 5);
        bool cond15 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(2, 9);
        if (!cond15)
        {
            bool cond16 = ctx->GetU64(3) == ctx->GetU64(2);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            if (cond16)
            {
                goto L3;
            }
            goto L6;
        }
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        int taken9 = 1;
        ctx->SetS32(5, 18);
        if (taken9 != 0)
        {
            goto L4;
        }
        // L3 and L4 request a resource and pass its first word to sub_0040D9C0. A zero return
        // falls into L5, which requests again with id 20.
        L3: ;
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, 59);
        L4: ;
        ctx->SetU64(31, 1085532ul);
        sub_001210E8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1085552ul);
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001C0238(ctx, ram);
        // Reads the pointer left in sp+80 and passes its first word, with the same fixed address
        // as at L0, to sub_0040D9C0.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        ctx->SetS32(4, 5767168);
        ctx->SetS32(4, ctx->GetS32(4) + 21856);
        ctx->SetU64(31, 1085572ul);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
        sub_0040D9C0(ctx, ram);
        bool cond17 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 2 is reloaded from sp+80 on each route into L7, so L7 always starts with the
        // resource pointer.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        if (cond17)
        {
            goto L7;
        }
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetS32(5, 20);
        L5: ;
        ctx->SetU64(31, 1085596ul);
        sub_001210E8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1085616ul);
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001C0238(ctx, ram);
        int taken10 = 1;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        if (taken10 != 0)
        {
            goto L7;
        }
        L6: ;
        ctx->SetU64(31, 1085632ul);
        ctx->SetS32(5, 20);
        sub_001210E8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 1085652ul);
        ctx->SetU64(7, ctx->GetU64(17) + ctx->GetU64(0));
        sub_001C0238(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
        L7: ;
        // If the resource's first word equals the value returned by sub_003F1458 at entry, the
        // setup block is skipped and only the object's first word is fetched for L9.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        if (ctx->GetU64(3) == ctx->GetU64(20))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        }
        else
        {
            // The word at offset 1720 is optional. When it is zero, execution goes straight to L8.
            // When bit 67108864 of its word 56 is set, the reset is skipped. Otherwise
            // sub_003F3C28 runs and offset 1720 is cleared.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1720u));
            bool cond18 = ctx->GetU64(5) == ctx->GetU64(0);
            ctx->SetS32(3, 67108864);
            if (!cond18)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 56u));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    goto L8;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148u));
                ctx->SetS32(2, 4849664);
                ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 30928u));
                ctx->SetFpuBits(12, ctx->GetU32(0));
                // The upper half is loaded and then OR'd with 55050 to form a 32-bit pattern,
                // which is passed as raw bits in FPU register 14.
                ctx->SetS32(1, 1008926720);
                ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
                ctx->SetFpuBits(14, ctx->GetU32(1));
                ctx->SetU64(31, 1085732ul);
                ctx->SetS32(4, ctx->GetS32(4) + 924);
                sub_00403C28(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1720u, ctx->GetU32(0));
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            L8: ;
            // The object's first word points to a table. Each entry used pairs a signed 16-bit
            // offset, added to the object pointer to form register 4, with a call target. Entries
            // at 472/476, 432/436 and 424/428 are used.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 472u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 476u));
            uint target1 = ctx->GetU32(3);
            ctx->SetU64(31, 1085756ul);
            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(target1, ctx, ram);
            // sub_003F19B0 receives the resource's first word, two constants of 2, an FPU value
            // and the cleared slot sp+88. Its result, kept in register 16, goes to sub_00120F60
            // with the object and sp+84.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetS32(3, 4849664);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148u));
            ctx->SetS32(5, 2);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(7, 2);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 30892u));
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88u, ctx->GetU32(0));
            ctx->SetU64(31, 1085800ul);
            ctx->SetS32(8, ctx->GetS32(29) + 88);
            sub_003F19B0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 84u));
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
            ctx->SetU64(31, 1085820ul);
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            sub_00120F60(ctx, ram);
            // ORs 65536 into the flags at offset 1708, stores the resource pointer at 384, and
            // clears 372 and 380.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 1708u));
            ctx->SetS32(3, 65536);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88u));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 372u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 384u, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 1708u, ctx->GetU32(2));
            // If sp+88 was filled with a pointer whose word 56 has bit 536870912 set, that bit is
            // also set in word 56 of the object returned by sub_003F19B0.
            bool cond19 = ctx->GetU64(5) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 380u, ctx->GetU32(0));
            if (!cond19)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 56u));
                ctx->SetS32(3, 536870912);
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    goto L9;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56u));
                ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56u, ctx->GetU32(2));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        }
        L9: ;
        ctx->SetS32(16, 4849664);
        // The table call at 432/436 receives the current code in register 5 and returns v. Then
        // F21 = (v + v × field356 × c) × w, where c is the value at base+30960 and w is the result
        // of the call at 424/428. For example, v=2, field356=0.5, c=1, w=3 gives (2+1)×3 = 9.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 436u));
        // Register 17 keeps the base 4849664 so the blend step can reach the same constant at
        // +30960.
        ctx->SetU64(17, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 432u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 436u));
        uint target2 = ctx->GetU32(2);
        ctx->SetU64(31, 1085924ul);
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(target2, ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 356u));
        ctx->SetFpuBits(21, ctx->GetFpuBits(0));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 30960u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[21], ctx->F[1]);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 424u));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 428u));
        ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
        uint target3 = ctx->GetU32(3);
        ctx->SetU64(31, 1085968ul);
        ctx->F[21] = Ps2Float.Add(ctx->F[21], ctx->F[1]);
        RuntimeDispatcher.CallIndirect(target3, ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 436u));
        ctx->SetS32(2, 8);
        // Code 8 passes field424 × F21 ÷ field 320 to sub_003F3E30, and code 9 uses field 324
        // instead; other codes skip the call. Each route leaves register 2 holding the word at
        // offset 148.
        bool cond20 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->F[21] = Ps2Float.Mul(ctx->F[21], ctx->F[0]);
        if (!cond20)
        {
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 424u));
            ctx->SetS32(5, 131072);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 320u));
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[21]);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148u));
            ctx->F[12] = Ps2Float.Div(ctx->F[12], ctx->F[0]);
            ctx->SetU64(31, 1086016ul);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            sub_003F3E30(ctx, ram);
            int taken11 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148u));
            if (taken11 != 0)
            {
                goto L10;
            }
        }
        ctx->SetS32(2, 9);
        if (!(ctx->GetU64(3) == ctx->GetU64(2)))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148u));
        }
        else
        {
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 424u));
            ctx->SetS32(5, 131072);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 324u));
            ctx->F[12] = Ps2Float.Mul(ctx->F[12], ctx->F[21]);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148u));
            ctx->F[12] = Ps2Float.Div(ctx->F[12], ctx->F[0]);
            ctx->SetU64(31, 1086068ul);
            ctx->SetS32(4, ctx->GetS32(4) + 924);
            sub_003F3E30(ctx, ram);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 148u));
        }
        L10: ;
        // The weight at 444 is cleared first. A signed index is read through the word at 120 of
        // the sub-area. The index -1 yields no record; otherwise the record is base (word at 76) +
        // index × 208, for example index 3 gives base + 624.
        ctx->SetS32(4, -1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 444u, ctx->GetU32(0));
        ctx->SetS32(6, ctx->GetS32(2) + 924);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 120u));
        ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
        bool cond21 = ctx->GetU64(5) == ctx->GetU64(4);
        ctx->SetS32(2, 208);
        if (!cond21)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 76u));
            long product = (long)ctx->GetS32(5) * (long)ctx->GetS32(2);
            // LO and HI receive the low and high 32 bits of the signed product, as the multiply
            // instruction defines; only the low half is used.
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(2, (int)product);
            int taken12 = 1;
            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
            if (taken12 != 0)
            {
                goto L11;
            }
        }
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        L11: ;
        // Without a record, F21 stays as computed. With one, the weight is the constant minus
        // record field 96, stored at 444, and F21 = F20 + (F21 − F20) × weight. F20 is 0 unless
        // bit value 2 of record word 56 is set. Example: F20=4, F21=10, weight 0.25 gives 5.5.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u));
        }
        else
        {
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 96u));
            ctx->SetS32(1, 1065353216);
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(20, ctx->GetU32(0));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 444u, ctx->GetFpuBits(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
            ctx->SetU64(2, ctx->GetU64(2) & 2ul);
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->F[0] = Ps2Float.Sub(ctx->F[21], ctx->F[20]);
            }
            else
            {
                // In this branch, F20 is the scalar recomputed in the same way for the previous
                // code at offset 440.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 440u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 432u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 436u));
                uint target4 = ctx->GetU32(3);
                ctx->SetU64(31, 1086192ul);
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target4, ctx, ram);
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 356u));
                ctx->SetFpuBits(20, ctx->GetFpuBits(0));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 30960u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[20], ctx->F[1]);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 424u));
                ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[0]);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 428u));
                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                uint target5 = ctx->GetU32(3);
                ctx->SetU64(31, 1086236ul);
                ctx->F[20] = Ps2Float.Add(ctx->F[20], ctx->F[1]);
                RuntimeDispatcher.CallIndirect(target5, ctx, ram);
                ctx->F[20] = Ps2Float.Mul(ctx->F[20], ctx->F[0]);
                ctx->F[0] = Ps2Float.Sub(ctx->F[21], ctx->F[20]);
            }
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 444u));
            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
            ctx->F[21] = Ps2Float.Add(ctx->F[20], ctx->F[0]);
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u));
        }
        ctx->SetU64(31, 1086268ul);
        // Both helpers receive the negated field 200 in F12; the first result is parked at sp+16
        // across the second call.
        ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
        sub_0035D600(ctx, ram);
        ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(0));
        ctx->SetU64(31, 1086284ul);
        ctx->F[12] = Ps2Float.Neg(ctx->F[12]);
        sub_0035D7F0(ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        // Each helper result is scaled by F22 and stored at sp+64/68, then scaled by F21 to form
        // the displacement at sp+48/52.
        ctx->F[2] = Ps2Float.Mul(ctx->F[0], ctx->F[22]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU32(0));
        ctx->SetS32(3, 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetU32(0));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[22]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(0));
        // Register 19 holds sp+48, which the two table calls near the end receive in register 5.
        ctx->SetS32(19, ctx->GetS32(29) + 48);
        ctx->F[0] = Ps2Float.Mul(ctx->F[2], ctx->F[21]);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 168u));
        ctx->F[4] = Ps2Float.Mul(ctx->F[1], ctx->F[21]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetFpuBits(1));
        ctx->SetS32(6, ctx->GetS32(18) + 168);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68u, ctx->GetFpuBits(2));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 172u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(4));
        // Copies the 8-byte displacement from sp+48 to sp+32. Its two words are then added to the
        // position at offsets 168 and 172.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 55u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 48u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 39u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(29) + 32u);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36u));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 168u, ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 172u, ctx->GetFpuBits(2));
        ctx->SetU64(31, 1086412ul);
        // The word at 288 of the object at 144 is set to 1 here and cleared at exit, so it
        // brackets sub_00108BC8 and the checks. sub_00108BC8 gets the object, sp, and the
        // position's address.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 288u, ctx->GetU32(3));
        sub_00108BC8(ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 168u));
        // Adds the constant held in register 1 to each coordinate and converts both to integers at
        // sp+48/52.
        ctx->SetS32(1, 1056964608);
        ctx->SetFpuBits(2, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 172u));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetFpuBits(2, (uint)Ps2Float.CvtWS(ctx->F[1]));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetFpuBits(2));
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52u, ctx->GetFpuBits(1));
        // The object at 144 holds a table at its word 80. The entry at 304 supplies the register 4
        // offset, and its following word is the target. sub_00253EC0's result goes in register 6,
        // and registers 7 and 8 are zero.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 304u));
        ctx->SetS32(16, ctx->GetS32(16) + 304);
        ctx->SetU64(31, 1086480ul);
        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
        sub_00253EC0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        uint target6 = ctx->GetU32(3);
        ctx->SetU64(31, 1086508ul);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(target6, ctx, ram);
        // A zero result rejects the move: the snapshot at sp+0 is written back to offsets 168 to
        // 179 and the second check is skipped. Otherwise the entry at 312 is called the same way
        // and its result is not examined.
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
        }
        else
        {
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 175u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 168u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 176u, ctx->GetU32(3));
            int taken13 = 1;
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
            if (taken13 != 0)
            {
                goto L12;
            }
        }
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 312u));
        ctx->SetS32(16, ctx->GetS32(16) + 312);
        ctx->SetU64(31, 1086572ul);
        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(2));
        sub_00253EC0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        uint target7 = ctx->GetU32(3);
        ctx->SetU64(31, 1086600ul);
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.CallIndirect(target7, ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 144u));
        L12: ;
        // Registers are restored. On both routes into L12, register 2 holds the word at offset
        // 144, which is used to clear the flag at 288.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 288u, ctx->GetU32(0));
        ctx->SetS32(29, ctx->GetS32(29) + 224);
        // Pops the frame and resumes at the address in register 31.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
