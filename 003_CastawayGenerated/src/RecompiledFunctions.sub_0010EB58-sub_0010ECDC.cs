/*
 * Runs three PS2 routines in C# over a shared CpuContext and a raw RAM pointer, with MIPS
 * registers addressed by number (29 stack pointer, 31 link, 0 zero) and all memory access going
 * through Ps2Memory. sub_0010EB58 works on an object whose address arrives in register 4. When a
 * global word is zero and the floats at object offsets 168, 172 or 200 differ from its cached
 * copies at 1960 to 1968, it runs four passes through sub_0010E808 and sub_0018C4E8, scales some
 * results, and then refreshes the cache. sub_0010ECD0 builds a float in f0 and continues into
 * sub_0010ECDC, which fills six 12-byte entries with (0, 0, f0) and sets six consecutive words of
 * another table to 22 through 27. Each routine opens with a dispatcher entry check and ends by
 * passing register 31 to RuntimeDispatcher.OnReturn.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// PS2 0x0010EB58
    /// </summary>
    public static void sub_0010EB58(CpuContext* ctx, byte* ram)
    {
// When the entry check reports true, the routine returns before the frame is set up, so nothing
// below runs.
if (RuntimeDispatcher.CheckEntry(1108824u, ctx, ram)) return;
        // Opens a 176-byte frame: locals sit at offsets 0 to 63 and saved registers at 64 to 171,
        // so the closing add of 176 must stay in step with this.
        ctx->SetS32(29, ctx->GetS32(29) + -176);
        ctx->SetS32(3, 5308416);
        // Registers 16 to 20 are saved as full 128-bit values, with the link at 64 and f20/f21 at
        // 160/168, because the loop overwrites all of them across its calls.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
        // The body runs only when this global word is zero; any nonzero value goes straight to the
        // restore.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20784u));
        // Register 16 keeps the object address from register 4 for the whole routine, because
        // register 4 is reused as a call argument.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 168u, ctx->GetFpuBits(21));
        bool b = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetFpuBits(20));
        if (!b)
        {
            // Register 3 starts at 0 and becomes 1 only if the cached floats at 1960 and 1964 both
            // equal the current ones at 168 and 172. The current pair is also stored at stack 0
            // and 4 so it can later be written into the cache as one doubleword.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 168u));
            ctx->SetS32(2, ctx->GetS32(16) + 1960);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1960u));
            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 172u));
            ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[1]);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetFpuBits(1));
            bool c = !ctx->Cop1Condition;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetFpuBits(2));
            if (!c)
            {
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[0], ctx->F[2]);
                if (ctx->Cop1Condition)
                {
                    ctx->SetS32(3, 1);
                }
            }
            // If the pair matched, the cached float at 1968 is also compared with the one at 200,
            // and the work is skipped only when all three match. For example, if 168 and 172 are
            // unchanged but 200 differs from its copy, the loop still runs.
            bool d = ctx->GetU64(3) == ctx->GetU64(0);
            // Register 2 gets the same base on every path because the loop derives its table
            // pointer from it.
            ctx->SetS32(2, 5308416);
            bool unchanged = false;
            if (!d)
            {
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1968u));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
                ctx->Cop1Condition = Ps2Float.CompareEq(ctx->F[1], ctx->F[0]);
                if (ctx->Cop1Condition)
                {
                    unchanged = true;
                }
                else
                {
                    ctx->SetS32(2, 5308416);
                }
            }
            if (!unchanged)
            {
                // Loads two float bit patterns into f20, the scale for the pass inputs, and f21,
                // the factor applied after a nonzero second call. Both survive the calls because
                // they were saved in the prologue.
                ctx->SetS32(1, 1031798784);
                ctx->SetFpuBits(20, ctx->GetU32(1));
                ctx->SetS32(1, 1098907648);
                ctx->SetFpuBits(21, ctx->GetU32(1));
                // Sets up the loop: register 20 points into a global table, register 19 counts
                // passes 0 to 3, register 17 walks 4-byte floats from offset 1752, and register 18
                // walks 48-byte records from 1768.
                ctx->SetS32(20, ctx->GetS32(2) + 19760);
                ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(17, ctx->GetS32(16) + 1752);
                ctx->SetS32(18, ctx->GetS32(16) + 1768);
                bool f;
                do
                {
                    // The word at register 20 plus 1016 is read again on each pass, since the
                    // calls may change it. When it is zero, the pass only advances the counters.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 1016u));
                    bool e = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                    if (!e)
                    {
                        // sub_0010E808 receives stack 48 as its output area, the object, and the
                        // pass index. Register 31 is loaded before each call as the MIPS link.
                        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 1109024ul);
                        ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_0010E808(ctx, ram);
                        // Builds a record at stack 16. Words 16, 20 and 24 hold the values from
                        // stack 52, stack 48 and object 220, each multiplied by f20. Words 32 and
                        // 36 hold the unscaled stack values, and word 40 is zero. f12 also
                        // receives a constant before the call.
                        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 220u));
                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 48u));
                        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 52u));
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
                        ctx->F[1] = Ps2Float.Mul(ctx->F[2], ctx->F[20]);
                        ctx->SetS32(1, 1148846080);
                        ctx->SetFpuBits(12, ctx->GetU32(1));
                        ctx->F[3] = Ps2Float.Mul(ctx->F[4], ctx->F[20]);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetFpuBits(2));
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetFpuBits(0));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetFpuBits(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetFpuBits(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36u, ctx->GetFpuBits(4));
                        ctx->SetU64(31, 1109096ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40u, ctx->GetU32(0));
                        // sub_0018C4E8 receives the stack record, the current float slot and the
                        // current 48-byte record. A nonzero result in register 2 multiplies that
                        // pass's float slot by f21 in place.
                        sub_0018C4E8(ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[21]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetFpuBits(0));
                        }
                    }
                    // After pass 3 the index becomes 4 and the unsigned test fails, so exactly
                    // four passes run: floats 1752 to 1767 and records 1768 to 1959.
                    ctx->SetS32(19, ctx->GetS32(19) + 1);
                    ctx->SetS32(17, ctx->GetS32(17) + 4);
                    ctx->SetU64(2, ctx->GetU64(19) < 4ul ? 1ul : 0ul);
                    f = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(18, ctx->GetS32(18) + 48);
                }
                while (f);
                // Copies the pair saved at stack 0 into 1960 to 1967 as one unaligned doubleword
                // using left/right halves, then copies 200 to 1968. The next call with unchanged
                // inputs therefore skips the loop.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 1967u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 1960u);
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1968u, ctx->GetFpuBits(0));
            }
        }
        // Restores every saved register from the prologue layout and pops the 176 bytes. The
        // restored link is what OnReturn receives.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 168u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// PS2 0x0010ECD0, 3 instructions
    /// </summary>
    public static void sub_0010ECD0(CpuContext* ctx, byte* ram)
    {
if (RuntimeDispatcher.CheckEntry(1109200u, ctx, ram)) return;
        // Combines an upper and a lower 16-bit half in register 1 into f0's bits. There is no
        // OnReturn here; sub_0010ECDC returns through the unchanged register 31.
        ctx->SetS32(1, 1000538112);
        ctx->SetU64(1, ctx->GetU64(1) | 55050ul);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        sub_0010ECDC(ctx, ram);
    }

    /// <summary>
    /// PS2 0x0010ECDC
    /// </summary>
    public static void sub_0010ECDC(CpuContext* ctx, byte* ram)
    {
if (RuntimeDispatcher.CheckEntry(1109212u, ctx, ram)) return;
        // Opens a 16-byte scratch frame for the triple 0, 0, f0 at stack 0, 4 and 8. No call is
        // made, so register 31 still holds the caller's link at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        // Register 5 plus 30600 addresses a table of six words, and register 2 keeps that address.
        // The first word gets 22 here.
        ctx->SetS32(5, 5963776);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        ctx->SetS32(6, 22);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 30600u, ctx->GetU32(6));
        ctx->SetS32(2, ctx->GetS32(5) + 30600);
        // Registers 11 and 4 both point at base minus 22240, where six 12-byte entries start. The
        // first entry is copied from the stack triple as an unaligned doubleword plus a word.
        ctx->SetS32(11, ctx->GetS32(3) + -22240);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(11) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(11));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 8u, ctx->GetU32(9));
        ctx->SetS32(4, ctx->GetS32(3) + -22240);
        // Each later entry repeats this: the triple is written to the stack again, its 8 bytes
        // pass through a different temporary register, and the copy lands 12 bytes further on (12,
        // 24, 36, 48, 60), so the entries end at offset 71.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetS32(3, 27);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        ctx->SetS32(7, 23);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        ctx->SetS32(9, 24);
        ctx->SetS32(10, 25);
        ctx->SetS32(8, 26);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 12, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 12, ctx->GetU32(29));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 12, ctx->GetU32(4) + 19u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 12, ctx->GetU32(4) + 12u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        // The other table words are filled between the copies: offset 20 gets 27, 4 gets 23, 8
        // gets 24, 12 gets 25 and 16 gets 26. Offsets 0 to 20 therefore hold 22 through 27 in
        // order.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 12, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 12, ctx->GetU32(29));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 12, ctx->GetU32(4) + 31u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 12, ctx->GetU32(4) + 24u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 32u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(7));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 43u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4) + 36u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 44u, ctx->GetU32(11));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(9));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(4) + 55u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(4) + 48u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 56u, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(10));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetFpuBits(0));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(29) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(29));
        ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8u));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 67u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(4) + 60u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 68u, ctx->GetU32(11));
        // Pops the scratch frame and returns through the dispatcher with the caller's link.
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
