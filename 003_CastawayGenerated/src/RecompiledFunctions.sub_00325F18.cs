// Castaway CPU Core - Generated from MIPS at 0x00325F18

using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Zeroes the four words at offsets 8 to 23 of the record passed in r4, then chooses an outcome
    /// from the other arguments and returns it in r2. With r5 zero it stores 1 at record+4, calls
    /// sub_00325B60 on the record and returns 1. With r6 zero, or a zero pointer read from a global
    /// slot, it returns 0. Otherwise it gets two values from r6 through sub_0024D720 and
    /// sub_0024D728 and scans a linked list for both. When both are present, a lookup chain ending
    /// in an indirect call gives the return value. The method then configures a lazily created
    /// object cached at 4784128+10540, may clear record+0, and repeats the record+4/sub_00325B60
    /// step when r7 is non-zero.
    /// </summary>
    public static unsafe void sub_00325F18(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped, including the frame setup, so
        // nothing is saved, restored or returned here.
        if (RuntimeDispatcher.CheckEntry(0x00325F18u, ctx, ram)) return;
        // Opens a 112-byte frame: r16 to r21 are saved as 128-bit values at offsets 96, 80, 64,
        // 48, 32 and 16, and r31 as 64 bits at offset 0. The exit reads the same offsets, so
        // changing the size means moving all of them together.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(19));
        // The arguments go into saved registers (r4 to r18, r5 to r20, r6 to r19, r7 to r21)
        // because later calls overwrite r4 to r7. Adding r0, which always reads zero, makes each
        // of these a plain move.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(20));
        // r2 is record+8, so the stores at r2+12, r2+4 and r2+8 reach record+20, +12 and +16. With
        // the store at record+8, all four words are cleared before any branch is taken.
        ctx->SetS32(2, ctx->GetS32(18) + 8);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(17));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0u, ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(0));
        bool cond_0x00325FD0;
        cond_0x00325FD0 = !(ctx->GetU64(20) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8u, ctx->GetU32(0));
        // r5 is zero: record+4 is set to 1 and the record, still in r4, is handed to sub_00325B60.
        if (!(cond_0x00325FD0))
        {
            ctx->SetS32(2, 1);
            // r31 is loaded with a return address before each call, which is why this method saved
            // its own r31 at frame offset 0.
            ctx->SetU64(31, 0x00325F6Cul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
            sub_00325B60(ctx, ram);
            int cmp_0x00325FE0;
            cmp_0x00325FE0 = 1;
            // r2 is set to 1 after the call, discarding what sub_00325B60 left there. Because the
            // flag is the constant 1, the jump to the exit always happens.
            ctx->SetS32(2, 1);
            if ((cmp_0x00325FE0 != 0))
            {
                goto L0x00326128;
            }
        }
        bool cond_0x00325FEC_2;
        cond_0x00325FEC_2 = ctx->GetU64(19) == ctx->GetU64(0);
        // r2 is cleared first, so the exits for a zero r6 and for a zero global pointer both
        // return 0.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!(cond_0x00325FEC_2))
        {
            ctx->SetS32(2, 5308416);
            // 5308416 plus 4294944388 wraps in 32-bit arithmetic, so this reads just below
            // 5308416. The pointer it loads stays in r17 until its word at +40 gives the head of
            // the list.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
            bool cond_0x00326008_2;
            cond_0x00326008_2 = ctx->GetU64(17) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!(cond_0x00326008_2))
            {
                ctx->SetU64(31, 0x00325F94ul);
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                sub_0024D720(ctx, ram);
                // The first result is parked in r16 because sub_0024D728 overwrites r2. r4 is
                // reloaded from r19 because the first call may have changed it.
                ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 0x00325FA0ul);
                ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                sub_0024D728(ctx, ram);
                // Sets up the scan. r4 walks from the list head, and r6 holds the second result.
                // r5 flags that r6 was found and r7 flags that r16 was found. r17 is repointed at
                // 4784128 for the cached-object slot used after the loop.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 40u));
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(17, 4784128);
                // Walks nodes linked through the word at +184 until the list ends or both flags
                // are set. Example: with r16 = A, r6 = B and the list A, C, B, node A sets r7,
                // node C sets nothing, and node B sets r5. Since r7 is already set, the loop stops
                // at B without reading B's link.
                while (true)
                     {
                         if (ctx->GetU64(4) == ctx->GetU64(0))
                         {
                             break;
                         }
                         // When both results are the same pointer, one matching node sets both
                         // flags at once, and the test at the bottom ends the loop.
                         if (ctx->GetU64(6) == ctx->GetU64(16))
                         {
                             bool cond_0x003260B8;
                             cond_0x003260B8 = !(ctx->GetU64(4) == ctx->GetU64(6));
                             ctx->SetS32(3, 1);
                             if ((cond_0x003260B8))
                             {
                                 goto L0x003260C8;
                             }
                             ctx->SetS32(7, 1);
                             int cmp_0x003260C0;
                             cmp_0x003260C0 = 1;
                             ctx->SetS32(5, 1);
                             if ((cmp_0x003260C0 != 0))
                             {
                                 goto L0x003260D8;
                             }
                         }
                         bool cond_0x003260C8_5;
                         // When the results differ, a node equal to r16 sets r7 and skips the r6
                         // test, since that node cannot also equal r6.
                         cond_0x003260C8_5 = !(ctx->GetU64(4) == ctx->GetU64(16));
                         ctx->SetS32(3, 1);
                         if (!(cond_0x003260C8_5))
                         {
                             int cmp_0x003260D0;
                             cmp_0x003260D0 = 1;
                             ctx->SetS32(7, 1);
                             if ((cmp_0x003260D0 != 0))
                             {
                                 goto L0x003260D8;
                             }
                         }
                         L0x003260C8:
                         ctx->SetU64(2, ctx->GetU64(4) ^ ctx->GetU64(6));
                         if (ctx->GetU64(2) == 0ul)
                         {
                             ctx->SetU64(5, ctx->GetU64(3));
                         }
                         L0x003260D8:
                         if (ctx->GetU64(5) == ctx->GetU64(0))
                         {
                             ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 184u));
                         }
                         else if (!(ctx->GetU64(7) == ctx->GetU64(0)))
                         {
                             break;
                         }
                         else
                         {
                             ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 184u));
                         }
                     }
                bool cond_0x00326100;
                cond_0x00326100 = ctx->GetU64(5) == ctx->GetU64(0);
                // r16 is cleared as the default return value. It stays 0 unless both results were
                // found and the indirect call below returns something.
                ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                if (!(cond_0x00326100))
                {
                    bool cond_0x00326118;
                    cond_0x00326118 = ctx->GetU64(7) == ctx->GetU64(0);
                    // The cached slot is loaded here so that the case with r7 zero can jump
                    // straight to the creation check with r2 already holding it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
                    if ((cond_0x00326118))
                    {
                        goto L0x00326158;
                    }
                    ctx->SetU64(31, 0x0032601Cul);
                    // The result of sub_00177FC8 goes to sub_00177F18 as r4, with r5 = 0 and r6 =
                    // -1. If that lookup returns zero, r16 stays 0.
                    sub_00177FC8(ctx, ram);
                    ctx->SetS32(6, -1);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x0032602Cul);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00177F18(ctx, ram);
                    ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                    bool cond_0x00326158_3;
                    cond_0x00326158_3 = ctx->GetU64(6) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    if (!(cond_0x00326158_3))
                    {
                        // Calls through a table. The word at object+104 points to an entry whose
                        // signed halfword at +176 is added to the object pointer to form r4, and
                        // whose word at +180 is the call target. r5 carries the original r6
                        // argument, and the returned r2 becomes r16.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 104u));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 176u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 180u));
                        uint ft = ctx->GetU32(2);
                        ctx->SetU64(31, 0x0032604Cul);
                        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(ft, ctx, ram);
                        int cmp_0x00326190;
                        cmp_0x00326190 = 1;
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        if ((cmp_0x00326190 != 0))
                        {
                            goto L0x00326198;
                        }
                    }
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                }
                L0x00326198:
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
                L0x00326158:
                bool cond_0x00326190_8;
                cond_0x00326190_8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 1848049664);
                if (!(cond_0x00326190_8))
                {
                    // Runs only while the slot at 4784128+10540 is zero. sub_003C03B0 is called
                    // with 140, its result is passed to sub_00273678, and that result is stored in
                    // the slot, so later calls reuse it.
                    ctx->SetU64(31, 0x0032606Cul);
                    ctx->SetS32(4, 140);
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 0x00326074ul);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_00273678(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 10540u, ctx->GetU32(2));
                    ctx->SetS32(2, 1848049664);
                }
                // Each constant is an upper half ORed with a low 16 bits. r5 keeps the second
                // constant unless r16 is 0, in which case the conditional move puts the first one
                // in r5. sub_002737C8 then receives the cached object in r4 and the chosen
                // constant in r5.
                ctx->SetS32(5, 927662080);
                ctx->SetU64(2, ctx->GetU64(2) | 30903ul);
                ctx->SetU64(5, ctx->GetU64(5) | 56554ul);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 10540u));
                ctx->SetU64(31, 0x00326094ul);
                if (ctx->GetU64(16) == 0ul) { ctx->SetU64(5, ctx->GetU64(2)); }
                sub_002737C8(ctx, ram);
                bool cond_0x0032620C;
                cond_0x0032620C = !(ctx->GetU64(16) == ctx->GetU64(0));
                if ((cond_0x0032620C))
                {
                    // With a non-zero result, record+0 is cleared only while it still holds the r5
                    // argument; any other value is left in place.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    if(ctx->GetU64(2) == ctx->GetU64(20)) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0u, ctx->GetU32(0));
                    }
                }
                bool cond_0x00326224;
                cond_0x00326224 = ctx->GetU64(21) == ctx->GetU64(0);
                // A non-zero r7 argument repeats the step from the r5-zero exit: record+4 is set
                // to 1 and sub_00325B60 receives the record. The return value is still r16.
                ctx->SetS32(2, 1);
                if (!(cond_0x00326224))
                {
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x003260BCul);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(2));
                    sub_00325B60(ctx, ram);
                }
                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            }
        }
        L0x00326128:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0u));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
