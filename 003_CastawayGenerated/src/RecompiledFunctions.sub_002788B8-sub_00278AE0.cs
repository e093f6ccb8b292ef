/*
 * Two routines that work on guest CPU registers in a CpuContext and on guest memory through
 * Ps2Memory, both on one object whose address is kept in the word at 4784128 + 12088 = 4796216.
 * Each first builds that object through a fixed call chain when the word is zero. Each then reads
 * its field at offset 424 to decide whether to act: sub_002788B8 acts when it is 2, sub_00278AE0
 * when it is 0. When acting, each does three things in order: it passes the old field words to
 * sub_0040DE70 while field 420 is nonzero, picks new constant words from the value at 5826288 and
 * writes them into the object, then passes the new words to sub_004128A0 under the same test. Both
 * keep the slot base in register 17 across calls and save and restore the registers they use on a
 * guest stack frame addressed by register 29. The unreachable-code warning is turned off for the
 * whole file.
 */
#pragma warning disable CS0162

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002788B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher's entry check returns true the body is skipped before it changes any
        // register, so there is no frame to unwind.
        if (RuntimeDispatcher.CheckEntry(2590904U, ctx, ram))
        {
            return;
        }
        // Opens a 64-byte frame below register 29; slots 0, 16, 32 and 48 hold register 31 and
        // registers 18, 17 and 16, and the same offsets restore them at the end.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(3, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(17));
        // Register 3 holds 4784128, so this loads the word at 4796216, the object slot.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12088U));
        // Adding register 0, the zero register, is a plain copy; register 17 is saved on entry, so
        // the slot base survives the calls below.
        ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48U, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(18));
        bool cond_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
        // Taken only when the slot is zero, which creates the object lazily.
        if (!cond_0)
        {
            // 432 goes to sub_003C03B0 in register 4, and its register 2 result goes to
            // sub_0027FC58. Whatever register 2 holds after that call is stored in the slot and
            // passed to sub_00278530; the slot value is then reloaded for sub_0027FCE8. Register
            // 31 is set to the return address before each call.
            ctx->SetU64(31, 2590948U);
            ctx->SetS32(4, 432);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2590956U);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027FC58(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 2590968U);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12088U, ctx->GetU32(2));
            sub_00278530(ctx, ram);
            ctx->SetU64(31, 2590976U);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12088U));
            sub_0027FCE8(ctx, ram);
        }
        // The slot is reloaded because the calls may have changed register 3. Field 424 goes into
        // register 18, which outlives calls, and the block below runs only when it equals 2.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12088U));
        ctx->SetS32(2, 2);
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 424U));
        bool cond_1 = !(ctx->GetU64(18) == ctx->GetU64(2));
        // Restoring register 16 here lets the skip path leave with it already back; inside the
        // block it is overwritten and restored again before the exit.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        if (!cond_1)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 420U));
            bool cond_2 = ctx->GetU64(2) == ctx->GetU64(0);
            // When field 420 is nonzero, register 16 becomes 5832704 - 6384 = 5826320, the first
            // argument of every sub_0040DE70 call.
            ctx->SetS32(16, 5832704);
            if (!cond_2)
            {
                // Each call gets the current word at offset 8, 16, 44 or 48 of the object, with 1
                // in register 6. The slot is reread before each load because a call may change
                // registers 2 and 3.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8U));
                ctx->SetS32(16, ctx->GetS32(16) + -6384);
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 2591028U);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0040DE70(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12088U));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 2591048U);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16U));
                sub_0040DE70(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12088U));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 2591068U);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44U));
                sub_0040DE70(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12088U));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 2591088U);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48U));
                sub_0040DE70(ctx, ram);
            }
            ctx->SetS32(2, 5832704);
            ctx->SetS32(3, 4);
            // 4294960880U wraps in the uint addition, so the word read is at 5832704 - 6416 =
            // 5826288; register 6 takes the object address before any branch.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294960880U));
            bool cond_3 = ctx->GetU64(4) == ctx->GetU64(3);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12088U));
            // For the value v at 5826288: v = 4 gives case 4. A signed v below 5 gives case 0 when
            // it equals register 18, which is 2 here, and the default otherwise. v = 5 gives case
            // 1, v = 8 gives case 2, and anything else the default. For example, v = 2 selects
            // case 0 and v = 7 the default.
            int variant = 4;
            if (!cond_3)
            {
                ctx->SetU64(2, (ulong)(ctx->GetS64(4) < 5L ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, 5);
                    bool cond_5 = ctx->GetU64(4) == ctx->GetU64(2);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12088U));
                    if (cond_5)
                    {
                        variant = 1;
                    }
                    else
                    {
                        ctx->SetS32(2, 8);
                        bool cond_6 = ctx->GetU64(4) == ctx->GetU64(2);
                        // Case 2 only ORs a low half into register 4, so its upper half must be
                        // set here; the default case sets register 4 fully itself.
                        ctx->SetS32(4, 503382016);
                        variant = cond_6 ? 2 : 3;
                    }
                }
                else
                {
                    bool cond_4 = ctx->GetU64(4) == ctx->GetU64(18);
                    // Case 0 likewise depends on this upper half of register 4 being loaded before
                    // the switch.
                    ctx->SetS32(4, 397869056);
                    variant = cond_4 ? 0 : 3;
                }
            }
            // Each case builds four 32-bit words in registers 3, 4, 5 and 2, from an upper half
            // set by SetS32 and a 16-bit low half ORed in.
            switch (variant)
            {
                case 0:
                    ctx->SetS32(3, -1218314240);
                    ctx->SetS32(5, 42467328);
                    ctx->SetS32(2, -1686044672);
                    ctx->SetU64(3, ctx->GetU64(3) | 59896U);
                    ctx->SetU64(4, ctx->GetU64(4) | 56233U);
                    ctx->SetU64(5, ctx->GetU64(5) | 4795U);
                    ctx->SetU64(2, ctx->GetU64(2) | 17153U);
                    break;
                case 4:
                    ctx->SetS32(3, -1380450304);
                    ctx->SetS32(4, 397869056);
                    ctx->SetS32(5, 408027136);
                    ctx->SetS32(2, -1686044672);
                    ctx->SetU64(3, ctx->GetU64(3) | 15749U);
                    ctx->SetU64(4, ctx->GetU64(4) | 56233U);
                    ctx->SetU64(5, ctx->GetU64(5) | 50886U);
                    ctx->SetU64(2, ctx->GetU64(2) | 17153U);
                    break;
                case 1:
                    ctx->SetS32(3, 1356464128);
                    ctx->SetS32(4, 397869056);
                    ctx->SetS32(5, -449839104);
                    ctx->SetS32(2, -1686044672);
                    ctx->SetU64(3, ctx->GetU64(3) | 50431U);
                    ctx->SetU64(4, ctx->GetU64(4) | 56233U);
                    ctx->SetU64(5, ctx->GetU64(5) | 16316U);
                    ctx->SetU64(2, ctx->GetU64(2) | 17153U);
                    break;
                case 2:
                    ctx->SetS32(3, -573440000);
                    ctx->SetS32(5, 1748500480);
                    ctx->SetS32(2, -1841889280);
                    ctx->SetU64(3, ctx->GetU64(3) | 51466U);
                    ctx->SetU64(4, ctx->GetU64(4) | 38786U);
                    ctx->SetU64(5, ctx->GetU64(5) | 12873U);
                    ctx->SetU64(2, ctx->GetU64(2) | 3882U);
                    break;
                default:
                    ctx->SetS32(3, -1328611328);
                    ctx->SetS32(4, 589824);
                    ctx->SetS32(5, 837550080);
                    ctx->SetS32(2, -874315776);
                    ctx->SetU64(3, ctx->GetU64(3) | 39068U);
                    ctx->SetU64(4, ctx->GetU64(4) | 47152U);
                    ctx->SetU64(5, ctx->GetU64(5) | 60413U);
                    ctx->SetU64(2, ctx->GetU64(2) | 54942U);
                    break;
            }
            // No call runs between loading register 6 and these writes, so the words land at
            // offsets 8, 48, 16 and 44 of the current object.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8U, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 48U, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 16U, ctx->GetU32(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 44U, ctx->GetU32(5));
            // Field 420 is reread after the writes. When it is nonzero, sub_004128A0 gets 5826320
            // and each new word, in the same offset order as the earlier calls.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12088U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 420U));
            bool cond_11 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, 5832704);
            if (!cond_11)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8U));
                ctx->SetS32(16, ctx->GetS32(16) + -6384);
                ctx->SetU64(31, 2591380U);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_004128A0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12088U));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2591396U);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16U));
                sub_004128A0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12088U));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2591412U);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44U));
                sub_004128A0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12088U));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2591428U);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48U));
                sub_004128A0(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48U));
        }
        // Restores registers 17, 18 and 31 from the frame and releases its 64 bytes, then hands
        // the return address to the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_00278AE0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(2591456U, ctx, ram))
        {
            return;
        }
        // A 48-byte frame holds register 31 at 0, register 17 at 16 and register 16 at 32;
        // register 18 is not used here, so it is not saved.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(3, 4784128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16U, ctx->GetVec(17));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12088U));
        ctx->SetU64(17, ctx->GetU64(3) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32U, ctx->GetVec(16));
        bool cond_0 = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0U, ctx->GetU64(31));
        // Same lazy creation as in sub_002788B8, with its own return addresses.
        if (!cond_0)
        {
            ctx->SetU64(31, 2591496U);
            ctx->SetS32(4, 432);
            sub_003C03B0(ctx, ram);
            ctx->SetU64(31, 2591504U);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            sub_0027FC58(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 2591516U);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12088U, ctx->GetU32(2));
            sub_00278530(ctx, ram);
            ctx->SetU64(31, 2591524U);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12088U));
            sub_0027FCE8(ctx, ram);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12088U));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 424U));
        // Unlike sub_002788B8, this block runs only when field 424 is zero.
        bool cond_1 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        if (!cond_1)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 420U));
            bool cond_2 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, 5832704);
            // Only the words at offsets 8 and 16 go to sub_0040DE70 here, again with 5826320 and
            // 1.
            if (!cond_2)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8U));
                ctx->SetS32(16, ctx->GetS32(16) + -6384);
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 2591572U);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_0040DE70(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12088U));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 2591592U);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16U));
                sub_0040DE70(ctx, ram);
            }
            ctx->SetS32(2, 5832704);
            ctx->SetS32(4, 2);
            // The same wrapping addition reads the word at 5826288. A value of 2 picks the first
            // pair of constants, and any other value picks the second.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294960880U));
            bool cond_3 = !(ctx->GetU64(3) == ctx->GetU64(4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12088U));
            if (!cond_3)
            {
                // Both branches build registers 3 and 4 from an upper half and a 16-bit low half;
                // register 2 already holds the object address for the two writes.
                ctx->SetS32(3, 1579483136);
                ctx->SetS32(4, -17825792);
                ctx->SetU64(3, ctx->GetU64(3) | 17229U);
                ctx->SetU64(4, ctx->GetU64(4) | 28956U);
            }
            else
            {
                ctx->SetS32(3, 200015872);
                ctx->SetS32(4, -1154875392);
                ctx->SetU64(3, ctx->GetU64(3) | 14447U);
                ctx->SetU64(4, ctx->GetU64(4) | 6339U);
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8U, ctx->GetU32(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16U, ctx->GetU32(4));
            // Field 420 is reread after the writes, and when it is nonzero the new words at
            // offsets 8 and 16 go to sub_004128A0.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12088U));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 420U));
            bool cond_5 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, 5832704);
            if (!cond_5)
            {
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8U));
                ctx->SetS32(16, ctx->GetS32(16) + -6384);
                ctx->SetU64(31, 2591688U);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_004128A0(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12088U));
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2591704U);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16U));
                sub_004128A0(ctx, ram);
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32U));
        }
        // Restores register 17 and the return address, drops the 48-byte frame and returns through
        // the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16U));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0U));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
