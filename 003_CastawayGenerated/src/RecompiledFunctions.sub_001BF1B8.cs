/*
 * Runs one update pass over an object whose address arrives in register 4 and stays in register
 * 16, working on a 128-byte stack frame. It first sets a flag in register 21 from several of the
 * object's fields. Next it brings the object's word at +224 in line with a global word, calling
 * sub_001E12A8 with 1 or 0 when they differ. Then it asks sub_00255890 for a bound and walks an
 * index kept at +196 up to that bound, testing each entry from sub_00255750 and calling helpers on
 * it. A walk can stop early and return 0, leaving +196 at the current index so the next call
 * resumes there. A finished walk clears +196, calls sub_001E0C50 and returns the inverse of the
 * flag in register 2.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;


public static partial class RecompiledFunctions
{
    // Function: sub_001BF1B8 at 0x001BF1B8
    public static unsafe void sub_001BF1B8(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports it handled this address, the function returns before
        // touching the stack or any register.
        if (RuntimeDispatcher.CheckEntry(0x001BF1B8, ctx, ram)) return;

        // Register 29 serves as the stack pointer. The frame holds registers 16 to 22 at offsets
        // 112 down to 16 and register 31 at offset 0, and L_1006 restores them all before
        // releasing the frame.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(21));
        // Register 0 reads as zero under the MIPS convention, so adding it copies a value.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Register 21 is cleared here. It becomes 1 when the word at +208 or +216 or the halfword
        // at +90 is nonzero; when all three are zero, the checks at +94 and +76 decide.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 208u));
        bool c_1001 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetU64(21, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!c_1001)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 216u));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 90u));
                goto L_1009;
            }
        }
        ctx->SetS32(2, 1);
        if (true) goto L_1010;
    // The unsigned compare against zero gives 1 for any nonzero halfword, negatives included, and
    // 0 otherwise.
    L_1009:
        ctx->SetU64(2, (ulong)(ctx->GetU64(0) < ctx->GetU64(2) ? 1 : 0));
    L_1010:
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(21, 1);
        }
        else
        {
            // The flag is still set here unless the halfword at +94 equals 1 or the halfword at
            // +76 is zero; either of those exits leaves register 21 at 0.
            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 94u));
            ctx->SetS32(2, 1);
            bool c_1017 = ctx->GetU64(3) == ctx->GetU64(2);
            // The base 5308416 is loaded before each branch so that every path reaches L_1004 with
            // the same register 2.
            ctx->SetS32(2, 5308416);
            if (c_1017) goto L_1004;
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 76u));
            bool c_1021 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (c_1021) goto L_1004;
            ctx->SetS32(21, 1);
        }
        ctx->SetS32(2, 5308416);
    // Register 4 keeps the base; adding 19376 reaches the global block whose word at +196 is
    // compared with the object's word at +224.
    L_1004:
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(2, ctx->GetS32(2) + 19376);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196u));
        bool c_1028 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 224u));
        if (c_1028) goto L_1015;
        // If the global word is nonzero and +224 is already set, only the recheck at L_1016
        // follows. Otherwise +224 becomes 1 and sub_001E12A8 is called with the object and 1.
        bool c_1030 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(2, ctx->GetS32(4) + 19376);
        if (c_1030) goto L_1016;
        ctx->SetS32(2, 1);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 224u, ctx->GetU32(2));
        // Each call site loads register 31 with a fixed return address first.
        ctx->SetU64(31, 1831520u);
        ctx->SetS32(5, 1);
        sub_001E12A8(ctx, ram);
        {
            // This jump always happens, but register 2 is reloaded with the base first because
            // L_1005 needs it.
            int c_clone_44 = 1;
            ctx->SetS32(2, 5308416);
            if (c_clone_44 != 0) goto L_1005;
        }
    // Early exit from the walk: sub_00254488 gets the current entry, and the function returns 0
    // without clearing +196 or calling sub_001E0C50.
    L_1008:
        ctx->SetU64(31, 1831536u);
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        sub_00254488(ctx, ram);
        {
            int c_clone_46 = 1;
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));

            if (c_clone_46 != 0) goto L_1006;
        }
    // If the global word is zero, nothing changes when +224 is also zero. Otherwise L_1016 rereads
    // the global word, still finds it zero, clears +224 and calls sub_001E12A8 with 0.
    L_1015:
        bool c_1039 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, ctx->GetS32(4) + 19376);
        if (c_1039) goto L_1007;
    // When this is reached with the global word nonzero and +224 set, the reread finds it nonzero
    // again and goes straight to L_1005.
    L_1016:
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 196u));
        bool c_1043 = !(ctx->GetU64(3) == ctx->GetU64(0));
        ctx->SetS32(2, 5308416);
        if (c_1043) goto L_1005;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 224u, ctx->GetU32(0));
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, 1831580u);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));

        sub_001E12A8(ctx, ram);
    L_1007:
        ctx->SetS32(2, 5308416);
    // The offsets 4294944388u and 4294944476u wrap modulo 2^32 to subtracting 22908 and 22820.
    // Register 4 therefore reads the word at 5308416 - 22908, and two global words are cleared
    // before sub_00255890 returns the bound.
    L_1005:
        ctx->SetS32(5, 4784128);
        ctx->SetS32(3, 5308416);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388u));
        ctx->SetU64(19, (ctx->GetU64(2) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8960u, ctx->GetU32(0));
        ctx->SetU64(31, 1831612u);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4294944476u, ctx->GetU32(0));
        
sub_00255890(ctx, ram);
        ctx->SetU64(20, (ctx->GetU64(2) + ctx->GetU64(0)));
        // A zero at +196 starts a fresh walk: +152 is cleared and the index begins at 1. A nonzero
        // value resumes from an earlier early exit.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
        }
        else
        {
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 152u, ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196u, ctx->GetU32(2));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
        }
        // This is a signed compare. If the bound is below the starting index, for example bound 0
        // with start 1, the loop is skipped and +196 is reset.
        ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(5) ? 1 : 0));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196u, ctx->GetU32(0));
        }
        else
        {
            ctx->SetS32(22, 5308416);
            bool c_1067;
            do
            {
                ctx->SetU64(31, 1831672u);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944388u));
                
// Register 17 gets the entry for the current index; a zero entry skips straight to advancing the
// index.
sub_00255750(ctx, ram);
                ctx->SetU64(17, (ctx->GetU64(2) + ctx->GetU64(0)));
                if (ctx->GetU64(17) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
                    goto L_1017;
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 236u));
                // The constant built here is compared with the word at +28 of the record reached
                // through the entry's +236 and +56; a mismatch skips the distance test.
                ctx->SetS32(4, -1600258048);
                ctx->SetU64(4, (ctx->GetU64(4) | 681u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 56u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
                bool c_1060 = !(ctx->GetU64(3) == ctx->GetU64(4));
                // Register 4 is reloaded from the global word before each helper call rather than
                // kept across calls, as argument registers are not preserved under the MIPS
                // convention.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944388u));
                if (c_1060) goto L_1018;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84u));
                ctx->SetS32(4, ctx->GetS32(22) + 19760);
                ctx->SetU64(31, 1831728u);
                // The signed halfword at the address stored in the entry's +84 is kept in register
                // 18 as the later second argument of sub_001E0AB0.
                ctx->SetS32(18, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                

// sub_0034ABB0 is called with the base plus 19760; a zero result skips the distance test.
sub_0034ABB0(ctx, ram);
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                bool c_1066 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944388u));
                if (c_1066) goto L_1018;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 200u));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 196u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 196u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 200u));
                // The differences of the words at +196 and +200 between the entry and the returned
                // record are squared through a multiply that also fills LO and HI. Only the low 32
                // bits of each square are kept.
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(5));
                { long c_1069 = (long)ctx->GetS32(2) * (long)ctx->GetS32(2); ctx->LO = (ulong)unchecked((int)c_1069); ctx->HI = (ulong)unchecked((int)(c_1069 >> 32)); ctx->SetS32(2, (int)((int)c_1069)); }
                { long c_1075 = (long)ctx->GetS32(3) * (long)ctx->GetS32(3); ctx->LO = (ulong)unchecked((int)c_1075); ctx->HI = (ulong)unchecked((int)(c_1075 >> 32)); ctx->SetS32(3, (int)((int)c_1075)); }
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                // A sum of squares under 4096 calls sub_001E0AB0 with the object and the halfword.
                // For example, differences of 30 and 50 give 900 + 2500 = 3400, which qualifies.
                ctx->SetU64(2, (ulong)(ctx->GetS64(2) < 4096 ? 1 : 0));
                bool c_1080 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetU64(5, (ctx->GetU64(18) + ctx->GetU64(0)));
                if (!c_1080)
                {
                    ctx->SetU64(31, 1831796u);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    

sub_001E0AB0(ctx, ram);
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944388u));
            // sub_002556D0 receives the index in register 5 and a mode in register 6: 4 here, then
            // 1 and 2 below.
            L_1018:
                ctx->SetS32(6, 4);
                ctx->SetU64(31, 1831812u);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
                

sub_002556D0(ctx, ram);
                bool c_1089 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944388u));
                if (!c_1089)
                {
                    // If mode 4 answers nonzero, a nonzero halfword at +72 ends the walk through
                    // L_1008. Otherwise sub_00255688 is called with the index, 4 and 0.
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 72u));
                    bool c_1094 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(6, 4);
                    if (c_1094) goto L_1008;
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
                    ctx->SetU64(31, 1831844u);
                    ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));

                    sub_00255688(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944388u));
                }
                // A zero answer for mode 1 just advances the index.
                ctx->SetS32(6, 1);
                ctx->SetU64(31, 1831860u);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
                

sub_002556D0(ctx, ram);
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
                }
                else
                {
                    // Mode 2 is asked only when register 21 is set, and a zero answer there also
                    // advances the index.
                    bool c_1110 = ctx->GetU64(21) == ctx->GetU64(0);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944388u));
                    if (!c_1110)
                    {
                        ctx->SetS32(6, 2);
                        ctx->SetU64(31, 1831888u);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
                        

sub_002556D0(ctx, ram);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
                            goto L_1017;
                        }
                    }
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944388u));
                    ctx->SetU64(31, 1831908u);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
                    

// When sub_002556F8 returns a positive value, sub_00255710 is called with that value minus 1 in
// register 6, and then the index advances.
sub_002556F8(ctx, ram);
                    bool c_1124 = ctx->GetS64(2) <= 0;
                    ctx->SetS32(6, ctx->GetS32(2) + -1);
                    if (!c_1124)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4294944388u));
                        ctx->SetU64(31, 1831928u);
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
                        

sub_00255710(ctx, ram);
                        {
                            int c_clone_248 = 1;
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
                            if (c_clone_248 != 0) goto L_1017;
                        }
                    }
                    // Otherwise the call goes through the record at the entry's +80. The signed
                    // halfword at +96 is added to the entry address to form the first argument,
                    // the word at +100 is the target, and the object's +156 is the second
                    // argument.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80u));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 156u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 96u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 100u));
                    
uint c_1136 = ctx->GetU32(2); ctx->SetU64(31, 1831960u);
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                    { RuntimeDispatcher.CallIndirect(c_1136, ctx, ram); }
                    // A zero result returns 0 immediately and leaves +196 at the current index. A
                    // nonzero halfword at +72 ends the walk through L_1008.
                    bool c_1140 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));

                    if (c_1140) goto L_1006;
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 72u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0))) goto L_1008;
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 196u));
                }
            // The incremented index is stored at +196 on every pass, and the loop runs while it is
            // not above the bound. For example, bound 3 with start 1 visits 1, 2 and 3, then stops
            // at 4.
            L_1017:
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                ctx->SetU64(5, (ctx->GetU64(2) + ctx->GetU64(0)));
                ctx->SetU64(3, (ulong)(ctx->GetS64(20) < ctx->GetS64(5) ? 1 : 0));
                c_1067 = ctx->GetU64(3) == ctx->GetU64(0);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196u, ctx->GetU32(2));
            } while (c_1067);
            // Resetting +196 makes the next call start fresh at index 1.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 196u, ctx->GetU32(0));
        }
        ctx->SetU64(31, 1832016u);
        ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
        // Only a finished walk reaches this point. The result is 1 when register 21 was 0 and 0
        // when it was 1.
        sub_001E0C50(ctx, ram);
        ctx->SetU64(2, (ctx->GetU64(21) ^ 1u));
    L_1006:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        // The dispatcher receives the return address just restored from the frame.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
