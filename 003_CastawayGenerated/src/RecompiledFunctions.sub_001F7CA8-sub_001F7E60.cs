/*
 * Both methods operate on an object passed in register 4, using the file-level helper calls
 * sub_002629D8, sub_00262920, sub_002624D0 and sub_00262680 on that object's field at offset 16,
 * with register 29 as the stack pointer and the result left in register 2. sub_001F7CA8 first runs
 * an optional step guarded by the word at offset 320, which builds a 64-byte block on the stack.
 * It then passes the record in register 5 to sub_002624D0, applying the same four field calls
 * before and after. sub_001F7E60 walks 76-byte headers from offset 64 onward, adding up the sizes
 * of records it skips. It passes each later record through a 51200-byte buffer to an offset
 * lowered by that total, patches a matching offset in a two-level table at offset 312, and finally
 * hands the reduced total to sub_00262680. Each method checks CheckEntry first and ends with
 * OnReturn on the address held in register 31, which is set just before every call.
 */
namespace Castaway.Generated
{
    using Castaway.Core;
    using System.Runtime.Intrinsics;
    
    
    public static partial class RecompiledFunctions
    {
        
        // Function: 001f7ca8
        public static unsafe void sub_001F7CA8(CpuContext* ctx, byte* ram)
        {
            // The constant equals the address in the function header, 0x1F7CA8; a true result
            // means the entry was dealt with elsewhere and this body must not run.
            if (RuntimeDispatcher.CheckEntry(2063528U, ctx, ram))
            {
                return;
            }
            // Reserves 208 bytes: bytes 0 to 79 hold scratch data (the 64-byte block and two size
            // words), and 80 to 207 hold the saved registers that are restored at block115.
            ctx->SetS32(29, (ctx->GetS32(29) + -208));
            ctx->SetS32(2, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(20));
            // Adding register 0, which always reads as zero, is a plain copy; the three arguments
            // are kept in registers 17, 20 and 22 because the calls below reuse registers 4 to 6.
            ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetVec(22));
            ctx->SetU64(20, (ctx->GetU64(5) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(18));
            ctx->SetU64(22, (ctx->GetU64(6) + ctx->GetU64(0)));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(21));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetU64(31));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192U, ctx->GetVec(16));
            ctx->SetS32(16, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 320U))));
            // The test is taken before the store below, so offset 324 is set to 1 on both paths;
            // only a nonzero word at offset 320 runs the guarded step.
            bool cond1 = ((ctx->GetU64(16) == ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 324U, ctx->GetU32(2));
            if ((!(cond1)))
            {
                // Offset 320 is zeroed for the duration of sub_0024D168 and the saved value from
                // register 16 is written back afterwards, whatever that call returns.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 320U, ctx->GetU32(0));
                ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 2063608UL);
                ctx->SetS32(18, (ctx->GetS32(17) + 16));
                sub_0024D168(ctx, ram);
                ctx->SetU64(19, (ctx->GetU64(18) + ctx->GetU64(0)));
                bool cond2 = (!((ctx->GetU64(2) == ctx->GetU64(0))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 320U, ctx->GetU32(16));
                if ((!(cond2)))
                {
                    // Copies 64 bytes one at a time from a fixed address into the stack at sp+0 to
                    // sp+63; this part runs only when sub_0024D168 returned zero.
                    ctx->SetS32(2, 4784128);
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetS32(6, (ctx->GetS32(2) + 9528));
                    for (;;)
                    {
                        ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(6)));
                        ctx->SetS32(4, (ctx->GetS32(29) + ctx->GetS32(5)));
                        ctx->SetZ32(3, ((uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)))));
                        ctx->SetS32(5, (ctx->GetS32(5) + 1));
                        // The index is tested after it is incremented and the store on the next
                        // line still happens, so indices 0 to 63 are all written and the loop
                        // stops once the index reaches 64.
                        ctx->SetU64(2, ((ctx->GetS64(5) < 64L) ? 1UL : 0UL));
                        bool cond3 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), ((byte)(ctx->GetU32(3))));
                        if(!(!(cond3))) break;
                    }
                    // After the copy, bytes 9 and 11 are overwritten with 50 and 53, bytes 60 to
                    // 63 are zeroed, and the word at sp+64 is set to 64, the block's length.
                    ctx->SetS32(2, 50);
                    ctx->SetS32(3, 53);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 9U, ((byte)(ctx->GetU32(2))));
                    ctx->SetS32(6, 64);
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 11U, ((byte)(ctx->GetU32(3))));
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 63U, ((byte)(ctx->GetU32(2))));
                    ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64U, ctx->GetU32(6));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 60U, ((byte)(ctx->GetU32(0))));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 61U, ((byte)(ctx->GetU32(0))));
                    ctx->SetU64(31, 2063716UL);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 62U, ((byte)(ctx->GetU32(0))));
                    // Called with register 4 set to the field at offset 16 and offset 0 in
                    // register 5; a nonzero result skips sub_002624D0 and becomes the method's
                    // result.
                    sub_002629D8(ctx, ram);
                    if ((!((ctx->GetU64(2) == ctx->GetU64(0)))))
                    {
                        ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
                        goto conditionalBlock0;
                    }
                    ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                    ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2063740UL);
                    ctx->SetS32(6, (ctx->GetS32(29) + 64));
                    // The block at sp and the address of its length word at sp+64 are passed, so
                    // the size travels by pointer rather than by value.
                    sub_002624D0(ctx, ram);
                }
                // Reached both after sub_002624D0 and directly when sub_0024D168 returned nonzero,
                // so a nonzero code from either call ends the method with that value.
                if ((!((ctx->GetU64(2) == ctx->GetU64(0)))))
                {
                    ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
                    goto conditionalBlock0;
                }
                ctx->SetU64(31, 2063764UL);
                ctx->SetU64(4, (ctx->GetU64(19) + ctx->GetU64(0)));
                sub_002607D8(ctx, ram);
                // Offset 324 is set to 1 only while registers 18 and 19 still match. Offset 320 is
                // then cleared on both paths, so the guarded step does not repeat on the next
                // call.
                bool cond4 = (!((ctx->GetU64(18) == ctx->GetU64(19))));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 320U, ctx->GetU32(0));
                if ((!(cond4)))
                {
                    ctx->SetS32(2, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 324U, ctx->GetU32(2));
                }
                // Success leaves register 19 at zero, so the test after the label falls through to
                // the second part; any error code jumps straight to the register restore.
                ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0)));
                conditionalBlock0:;
                bool cond5 = (!((ctx->GetU64(19) == ctx->GetU64(0))));
                ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
                if (cond5)
                {
                    goto block115;
                }
            }
            // This part runs whether or not offset 320 was nonzero, with the third argument given
            // to sub_002629D8.
            ctx->SetS32(21, (ctx->GetS32(17) + 16));
            ctx->SetU64(5, (ctx->GetU64(22) + ctx->GetU64(0)));
            ctx->SetU64(31, 2063808UL);
            ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
            sub_002629D8(ctx, ram);
            ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
            bool cond6 = (!((ctx->GetU64(19) == ctx->GetU64(0))));
            ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
            if ((!(cond6)))
            {
                // A size of 76 is stored at sp+68 and its address is passed later, matching the
                // header size used by sub_001F7E60.
                ctx->SetS32(2, 76);
                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68U, ctx->GetU32(2));
                ctx->SetU64(31, 2063840UL);
                // Registers 16, 17 and 18 hold the record's fields at offsets 4, 8 and 10.
                // sub_00263FE0 is applied at offsets 0 and 4 and sub_00264030 at offsets 8 and 10,
                // which are two bytes apart.
                ctx->SetS32(16, (ctx->GetS32(20) + 4));
                sub_00263FE0(ctx, ram);
                ctx->SetS32(17, (ctx->GetS32(20) + 8));
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                ctx->SetU64(31, 2063856UL);
                ctx->SetS32(18, (ctx->GetS32(20) + 10));
                sub_00263FE0(ctx, ram);
                ctx->SetU64(31, 2063864UL);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_00264030(ctx, ram);
                ctx->SetU64(31, 2063872UL);
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                sub_00264030(ctx, ram);
                ctx->SetU64(5, (ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetS32(6, (ctx->GetS32(29) + 68));
                ctx->SetU64(31, 2063888UL);
                ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
                sub_002624D0(ctx, ram);
                // The result of sub_002624D0 is kept in register 19 because the four field calls
                // that follow use register 2; they apply the same calls to the same fields again
                // before that result is returned.
                ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(31, 2063900UL);
                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                sub_00263FE0(ctx, ram);
                ctx->SetU64(31, 2063908UL);
                ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                sub_00263FE0(ctx, ram);
                ctx->SetU64(31, 2063916UL);
                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
                sub_00264030(ctx, ram);
                ctx->SetU64(31, 2063924UL);
                ctx->SetU64(4, (ctx->GetU64(18) + ctx->GetU64(0)));
                sub_00264030(ctx, ram);
                ctx->SetU64(2, (ctx->GetU64(19) + ctx->GetU64(0)));
            }
            block115:;
            // Restores registers in the reverse layout of the saves, then releases the 208 bytes
            // before handing the return address to the dispatcher.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192U));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80U));
            ctx->SetS32(29, (ctx->GetS32(29) + 208));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
        
        // Function: 001f7e60
        public static unsafe void sub_001F7E60(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(2063968U, ctx, ram))
            {
                return;
            }
            // Reserves 256 bytes. The argument is saved at sp+88 because register 4 is reused by
            // every call, and it is reloaded from there whenever it is needed.
            ctx->SetS32(29, (ctx->GetS32(29) + -256));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 88U, ctx->GetU32(4));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112U, ctx->GetVec(30));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240U, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224U, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208U, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192U, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176U, ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160U, ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144U, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128U, ctx->GetVec(23));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 96U, ctx->GetU64(31));
            ctx->SetU64(31, 2064024UL);
            // Requests 51200 bytes; the pointer in register 30 is the chunk buffer for every move
            // below, and its size also caps each chunk.
            ctx->SetU64(4, (ctx->GetU64(0) | 51200UL));
            sub_003C0418(ctx, ram);
            ctx->SetU64(30, (ctx->GetU64(2) + ctx->GetU64(0)));
            bool cond7 = (!((ctx->GetU64(30) == ctx->GetU64(0))));
            ctx->SetS32(23, 64);
            // A zero pointer ends the method at once with -200, before any record is read.
            if ((!(cond7)))
            {
                ctx->SetS32(2, -200);
                goto block72;
            }
            // Register 22 is the running total of skipped bytes, register 23 is the current header
            // offset starting at 64, and register 20 is the field at offset 16 given to every
            // helper.
            ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88U))));
            ctx->SetS32(20, (ctx->GetS32(2) + 16));
            goto block67;
            block15:;
            // Register 2 arrives holding the halfword at sp+10 of the header just read; a record
            // is skipped when bit 4 is set in it, or when its first word equals the fixed constant
            // built below.
            ctx->SetU64(2, (ctx->GetU64(2) & 4UL));
            bool cond8 = (!((ctx->GetU64(2) == ctx->GetU64(0))));
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U))));
            if ((!(cond8)))
            {
                ctx->SetS32(2, 1920139264);
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0U))));
                ctx->SetU64(2, (ctx->GetU64(2) | 28016UL));
                bool cond9 = (!((ctx->GetU64(3) == ctx->GetU64(2))));
                ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U))));
                if (cond9)
                {
                    goto block50;
                }
            }
            // A skipped record adds its size, the word at sp+4, to the skipped total and is not
            // moved.
            ctx->SetS32(22, (ctx->GetS32(22) + ctx->GetS32(2)));
            goto conditionalBlock65;
            block50:;
            // While nothing has been skipped yet, a kept record is already in place, so it is left
            // as it is with a zero result.
            if ((ctx->GetU64(22) == ctx->GetU64(0)))
            {
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            else
            {
                // Source offset is register 19, destination register 18 is source minus the
                // skipped total, and remaining register 17 is the record size. For example, offset
                // 500, skipped 120 and size 60000 give destination 380 and chunks of 51200 then
                // 8800.
                ctx->SetU64(19, (ctx->GetU64(23) + ctx->GetU64(0)));
                ctx->SetS32(18, (ctx->GetS32(23) - ctx->GetS32(22)));
                bool cond10 = ((ctx->GetS64(2) > 0L));
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (cond10)
                {
                    ctx->SetU64(21, (ctx->GetU64(0) | 51200UL));
                    for (;;)
                    {
                        // Stores 51200 and then overwrites it with the remaining count when that
                        // is smaller, leaving min(remaining, 51200) in the size word at sp+80.
                        ctx->SetU64(2, ((ctx->GetS64(17) < ctx->GetS64(21)) ? 1UL : 0UL));
                        bool cond11 = ((ctx->GetU64(2) == ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetU32(21));
                        if ((!(cond11)))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 80U, ctx->GetU32(17));
                        }
                        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                        ctx->SetU64(31, 2064164UL);
                        ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                        // Each chunk goes through four calls: sub_002629D8 at the source offset,
                        // sub_00262920 with the buffer and size word, sub_002629D8 at the
                        // destination, and sub_002624D0 with the buffer and size word. The first
                        // three send any nonzero result to block52.
                        sub_002629D8(ctx, ram);
                        bool cond12 = ((!((ctx->GetU64(2) == ctx->GetU64(0)))));
                        ctx->SetS32(16, (ctx->GetS32(29) + 80));
                        if (cond12)
                        {
                            goto block52;
                        }
                        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                        ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                        ctx->SetU64(31, 2064188UL);
                        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00262920(ctx, ram);
                        bool cond13 = ((!((ctx->GetU64(2) == ctx->GetU64(0)))));
                        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                        if (cond13)
                        {
                            goto block52;
                        }
                        ctx->SetU64(31, 2064204UL);
                        ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                        sub_002629D8(ctx, ram);
                        bool cond14 = ((!((ctx->GetU64(2) == ctx->GetU64(0)))));
                        ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                        if (cond14)
                        {
                            goto block52;
                        }
                        ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                        ctx->SetU64(31, 2064224UL);
                        ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
                        sub_002624D0(ctx, ram);
                        bool cond15 = ((!((ctx->GetU64(2) == ctx->GetU64(0)))));
                        ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88U))));
                        if (cond15)
                        {
                            // A nonzero result from sub_002624D0 skips block52 and the buffer
                            // hand-back and returns that code straight away.
                            goto block72;
                        }
                        // The size word is re-read after the calls, so both offsets advance and
                        // the remaining count drops by whatever value the helpers left there.
                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80U))));
                        ctx->SetS32(17, (ctx->GetS32(17) - ctx->GetS32(2)));
                        ctx->SetS32(19, (ctx->GetS32(19) + ctx->GetS32(2)));
                        bool cond16 = ((ctx->GetS64(17) > 0L));
                        ctx->SetS32(18, (ctx->GetS32(18) + ctx->GetS32(2)));
                        if(!(cond16)) break;
                    }
                }
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            }
            block52:;
            // A nonzero code from the chunk loop ends the method with that code; zero continues to
            // the table update.
            bool cond17 = (!((ctx->GetU64(2) == ctx->GetU64(0))));
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88U))));
            if (cond17)
            {
                goto block72;
            }
            // The table update runs when the skipped total is zero or more; a negative total jumps
            // straight to advancing the offset.
            bool cond18 = ((ctx->GetS64(22) >= 0L));
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 312U))));
            if (cond18)
            {
                goto block59;
            }
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U))));
            goto conditionalBlock63;
            block60:;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
            goto conditionalBlock65;
            block59:;
            // The word at the argument's offset 312 points to a range of 24-byte entries given by
            // its words 0 and 4. Each entry in turn gives a range of 88-byte items, and each
            // item's first word is compared with the current offset.
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4U))));
            ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0U))));
            bool cond19 = (!((ctx->GetU64(4) == ctx->GetU64(3))));
            ctx->SetU64(6, (ctx->GetU64(3) + ctx->GetU64(0)));
            if (cond19)
            {
                ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0U))));
                for (;;)
                {
                    ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4U))));
                    bool cond20 = (!((ctx->GetU64(3) == ctx->GetU64(2))));
                    if (cond20)
                    {
                        ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0U))));
                        for (;;)
                        {
                            // Only the first item whose first word equals the record's old offset
                            // is rewritten, with old offset minus skipped total (500 - 120 = 380
                            // in the example above). The search then stops, and the record
                            // advances as if it had no match.
                            bool cond21 = ((ctx->GetU64(2) == ctx->GetU64(23)));
                            if (cond21)
                            {
                                ctx->SetS32(2, (ctx->GetS32(23) - ctx->GetS32(22)));
                                goto block60;
                            }
                            // Steps to the next 88-byte item; reaching the entry's end pointer
                            // leaves the inner loop and moves to the next 24-byte entry.
                            ctx->SetS32(3, (ctx->GetS32(3) + 88));
                            bool cond22 = ((ctx->GetU64(3) == ctx->GetU64(5)));
                            if(!(!(cond22))) break;
                            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0U))));
                        }
                        ctx->SetS32(4, (ctx->GetS32(4) + 24));
                    }
                    else
                    {
                        ctx->SetS32(4, (ctx->GetS32(4) + 24));
                    }
                    bool cond23 = ((ctx->GetU64(4) == ctx->GetU64(6)));
                    if(!(!(cond23))) break;
                    ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0U))));
                }
            }
            // Kept, skipped and patched records all join here; register 2 is reloaded with the
            // record size, because the table scan overwrote it, before the offset is advanced.
            conditionalBlock65:;
            ctx->SetS32(2, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4U))));
            conditionalBlock63:;
            ctx->SetS32(23, (ctx->GetS32(23) + ctx->GetS32(2)));
            block67:;
            // Reads the next header: sub_002629D8 at the current offset, then sub_00262920 into sp
            // with the size word at sp+84 set to 76. On success the same field calls as in
            // sub_001F7CA8 are applied at offsets 0, 4, 8 and 10.
            ctx->SetS32(2, 76);
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 84U, ctx->GetU32(2));
            ctx->SetU64(31, 2064400UL);
            ctx->SetU64(5, (ctx->GetU64(23) + ctx->GetU64(0)));
            sub_002629D8(ctx, ram);
            bool cond24 = ((!((ctx->GetU64(2) == ctx->GetU64(0)))));
            ctx->SetU64(5, (ctx->GetU64(29) + ctx->GetU64(0)));
            if ((!(cond24)))
            {
                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                ctx->SetU64(31, 2064420UL);
                ctx->SetS32(6, (ctx->GetS32(29) + 84));
                sub_00262920(ctx, ram);
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(31, 2064436UL);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_00263FE0(ctx, ram);
                    ctx->SetU64(31, 2064444UL);
                    ctx->SetU64(4, (ctx->GetU64(29) | 4UL));
                    sub_00263FE0(ctx, ram);
                    ctx->SetU64(31, 2064452UL);
                    ctx->SetU64(4, (ctx->GetU64(29) | 8UL));
                    sub_00264030(ctx, ram);
                    ctx->SetU64(31, 2064460UL);
                    ctx->SetU64(4, (ctx->GetU64(29) | 10UL));
                    sub_00264030(ctx, ram);
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                }
            }
            // A nonzero result from the header step ends the walk rather than failing the method,
            // which still returns zero below; zero continues with the halfword at sp+10 already
            // loaded.
            bool cond25 = ((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetZ32(2, ((uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(29) + 10U))));
            if (cond25)
            {
                goto block15;
            }
            // Register 30 is nonzero here because a zero pointer returned earlier; the buffer
            // pointer is handed to sub_003C0540 before the final call.
            bool cond26 = ((ctx->GetU64(30) == ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            if ((!(cond26)))
            {
                ctx->SetU64(31, 2064488UL);
                ctx->SetU64(4, (ctx->GetU64(30) + ctx->GetU64(0)));
                sub_003C0540(ctx, ram);
                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            }
            ctx->SetU64(31, 2064500UL);
            // sub_00262680 receives the field at offset 16 and the last offset reached minus the
            // skipped total.
            ctx->SetS32(5, (ctx->GetS32(23) - ctx->GetS32(22)));
            sub_00262680(ctx, ram);
            ctx->SetS32(4, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 88U))));
            // Stores -1 at the argument's offset 316, zeroes word 16 of the object at its offset
            // 312, and returns zero.
            ctx->SetS32(2, -1);
            ctx->SetS32(3, ((int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 312U))));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 316U, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16U, ctx->GetU32(0));
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            // Both the -200 path and error codes from the chunk loop land here, restoring the
            // saved registers and releasing 256 bytes.
            block72:;
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240U));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224U));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208U));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192U));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176U));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160U));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144U));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128U));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112U));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 96U));
            ctx->SetS32(29, (ctx->GetS32(29) + 256));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }
    }
}
