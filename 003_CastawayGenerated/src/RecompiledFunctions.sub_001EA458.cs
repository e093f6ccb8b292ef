/*
 * Runs one guest routine against the CPU context and guest RAM. It opens a 272-byte stack frame,
 * copies incoming registers 4, 5, 6, 7 and 9 and float register 12 into saved registers, and
 * starts with an indirect call through the object whose address is 5308416+1896. The second
 * incoming value (register 5, kept in 20) decides the path. A zero value, or a zero word at the
 * first argument with a value other than 34, goes straight to a closing indirect call. Otherwise
 * the value minus one indexes a 52-entry table of guest addresses, and the matched labels call
 * helper routines on the first and third arguments. Register 2 holds 0 or 1 at exit, and every
 * exit except an unmatched table address restores the frame and reports register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Frame layout relative to register 29: sp+0 holds the object address reused by the closing
    /// call, sp+16..sp+92 are scratch for the vector helpers, sp+96 keeps incoming register 8,
    /// sp+100..sp+120 receive out-values, sp+128 keeps register 31, sp+144..sp+240 keep registers
    /// 22..16, and sp+256 keeps float register 20.
    /// </summary>
    public static  void sub_001EA458(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this routine's guest address (2008152), nothing below
        // runs and no frame is built.
        if (RuntimeDispatcher.CheckEntry(2008152u, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        // Register 29 acts as the stack pointer; this 272-byte reservation is released by the
        // matching +272 just before OnReturn, and every offset below stays inside it.
        ctx->SetS32(29, ctx->GetS32(29) + -272);
        ctx->SetS32(10, ctx->GetS32(2) + 1896);
        // Each saved register is written to the frame before its first overwrite (17 here, then
        // 18, 20, 21, 22, 16 and 19), so the restore at L38 returns the caller's values; moving an
        // assignment above its save would lose them.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208u, ctx->GetVec(18));
        // Register 0 is read as the constant zero throughout, so adding it is a plain copy: the
        // first argument moves into 17, where it survives the helper calls below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(20));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(22));
        // Together with the OR further down this builds -65536 | 65535 = -1 in register 5, the
        // second argument of the first indirect call.
        ctx->SetS32(5, -65536);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, ctx->GetFpuBits(20));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 240u, ctx->GetVec(16));
        // The float argument in register 12 is parked in float register 20 so the comparison and
        // the later helper calls still see it after calls that may change register 12.
        ctx->SetFpuBits(20, ctx->GetFpuBits(12));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetVec(19));
        ctx->SetU64(22, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(5) | 65535ul);
        // The object's first word points at an entry table; the entry at +16/+20 gives a signed
        // 16-bit adjustment that is added to the object address to form register 4, and the
        // address of the function to call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1896u));
        // The object address is stored at sp+0 so every closing call at L36/L37 can reload it
        // after helpers have changed register 5.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(10));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(10));
        uint n = ctx->GetU32(2);
        ctx->SetU64(31, 2008260ul);
        // Incoming register 8 is kept at sp+96; L2, L3 and L7 test it for zero and pass it on, and
        // the vector block passes its stack address.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetU32(8));
        RuntimeDispatcher.CallIndirect(n, ctx, ram);
        // Float register 0 gets the raw bit pattern from register 1, and Cop1Condition is set from
        // Ps2Float.CompareLt(f20, f0).
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[0]);
        bool o = !ctx->Cop1Condition;
        ctx->SetS32(2, 4849664);
        // When Cop1Condition is set, a second indirect call runs on the object read from
        // 4849664+1656 (entry +40/+44, second argument 5767168-19736), and its float result in f0
        // replaces the saved float argument.
        if (!o)
        {
            ctx->SetS32(5, 5767168);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1656u));
            ctx->SetS32(5, ctx->GetS32(5) + -19736);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 40u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
            uint p = ctx->GetU32(3);
            ctx->SetU64(31, 2008320ul);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(p, ctx, ram);
            ctx->SetFpuBits(20, ctx->GetFpuBits(0));
        }
        // A zero second argument skips all the work below and goes directly to the closing call at
        // L36, so register 2 ends as 1.
        bool q = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
        if (!q)
        {
            // If the first argument points at a nonzero word, execution continues at the global
            // checks. If that word is zero, only a second argument of 34 continues; any other
            // value goes to the closing call.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0u));
            bool r = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, 4849664);
            if (!r)
            {
                ctx->SetS32(2, 34);
                if (!(ctx->GetU64(20) == ctx->GetU64(2)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                    // Register 3 already holds the table pointer here, so the jump enters at L37
                    // and skips the reload done at L36.
                    goto L37;
                }

                ctx->SetS32(2, 4849664);
            }

            // The constant 4294966704 wraps modulo 2^32 in C#'s default unchecked uint arithmetic,
            // so it acts as -592: 4849664 + 4294966704 gives 4849072. The same holds for
            // 4294944384 (-22912) and 4294944404 (-22892) below.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966704u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 308u));
            // A nonzero word at offset 308 of that object sends control to L36, so the routine
            // returns 1 after the closing call and nothing else runs.
            bool s = !(ctx->GetU64(4) == ctx->GetU64(0));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
            if (!s)
            {
                ctx->SetS32(2, 4784128);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 9324u));
                bool t = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(16, 5308416);
                if (!t)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1424u));
                    // Register 19 keeps the base 5308416 for the [reg19+1424] loads in L3, L13,
                    // L22 and L24–L30. Every path into the jump table passes through here, so
                    // those loads always see this base.
                    ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 2008408ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 88u));
                    sub_001A5A00(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1424u));
                    ctx->SetU64(31, 2008420ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 88u));
                    sub_001A5E10(ctx, ram);
                    ctx->SetS32(2, 23);
                    if (!(ctx->GetU64(20) == ctx->GetU64(2)))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                        goto L1;
                    }

                    if (!(ctx->GetU64(21) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                        goto L0;
                    }

                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                }
                // Closing call through entry +24/+28 of the object at sp+0. Unlike L37, this path
                // then leaves register 2 at 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                uint u = ctx->GetU32(2);
                ctx->SetU64(31, 2008464ul);
                ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(u, ctx, ram);
                int v = 1;
                // The zero is written to register 2 before the unconditional jump, so this path
                // returns 0.
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (v != 0)
                {
                    goto L38;
                }

// L0 passes the first and fourth arguments to sub_001EB280, then goes through L36, skipping the
// jump table, and returns 1.
L0:
                ctx->SetU64(31, 2008480ul);
                ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                sub_001EB280(ctx, ram);
                int w = 1;
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                if (w != 0)
                {
                    goto L36;
                }

// L1 runs only when the word at offset 36 of the first argument is not 3. It copies the 16-bit
// value at offset 88 of the object at 5308416-22912 into the word at 4784128+9328, and writes only
// when the two differ.
L1:
                ctx->SetS32(2, 3);
                bool x = ctx->GetU64(3) == ctx->GetU64(2);
                ctx->SetS32(2, 5308416);
                if (!x)
                {
                    ctx->SetS32(5, 4784128);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 9328u));
                    ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(4)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 9328u, ctx->GetU32(2));
                    }

                }

                // Selects a jump-table entry from the second argument. Values 1..52 give indices
                // 0..51, and the unsigned test rejects 0 (which wraps) and anything above 52,
                // sending those to L34. Worked: second argument 1 reads the word at 4980736-28976
                // = 4951760, and 52 reads 4951760+204.
                ctx->SetS32(3, ctx->GetS32(20) + -1);
                ctx->SetU64(2, ctx->GetU64(3) < 52ul ? 1u : 0);
                bool y = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4980736);
                if (!y)
                {
                    // The index is multiplied by 4 because each entry is a 4-byte guest address.
                    ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                    ctx->SetS32(2, ctx->GetS32(2) + -28976);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0u));
                    uint b = ctx->GetU32(4);
                    // The table holds guest addresses, and each known address resumes at its
                    // matching label. Any other address leaves through
                    // RuntimeDispatcher.JumpIndirect and the method returns at once, skipping the
                    // register restore at L38.
                    if (b <= 2009680u)
                    {
                        switch (b)
                        {
                            case 2008564u:
                                goto L2;
                            case 2008588u:
                                goto L3;
                            case 2009396u:
                                goto L12;
                            case 2009432u:
                                goto L13;
                            case 2009568u:
                                goto L14;
                            case 2009584u:
                                goto L15;
                            case 2009600u:
                                goto L16;
                            case 2009616u:
                                goto L17;
                            case 2009632u:
                                goto L18;
                            case 2009648u:
                                goto L19;
                            case 2009664u:
                                goto L20;
                            case 2009680u:
                                goto L21;
                            default:
                                RuntimeDispatcher.JumpIndirect(b, ctx, ram);
                                return;
                        }
                    }
                    else if (b <= 2009996u)
                    {
                        switch (b)
                        {
                            case 2009696u:
                                goto L22;
                            case 2009728u:
                                goto L23;
                            case 2009764u:
                                goto L24;
                            case 2009832u:
                                goto L25;
                            case 2009944u:
                                goto L26;
                            case 2009996u:
                                goto L27;
                            default:
                                RuntimeDispatcher.JumpIndirect(b, ctx, ram);
                                return;
                        }
                    }
                    else if (b <= 2010056u)
                    {
                        switch (b)
                        {
                            case 2010016u:
                                goto L28;
                            case 2010036u:
                                goto L29;
                            case 2010056u:
                                goto L30;
                            default:
                                RuntimeDispatcher.JumpIndirect(b, ctx, ram);
                                return;
                        }
                    }
                    else
                    {
                        switch (b)
                        {
                            case 2010112u:
                                goto L31;
                            case 2010156u:
                                goto L32;
                            case 2010204u:
                                goto L34;
                            default:
                                RuntimeDispatcher.JumpIndirect(b, ctx, ram);
                                return;
                        }
                    }
// L2: if the saved register 8 value is zero, the routine ends through L36 and returns 1. Otherwise
// sub_001EB280(first argument, fourth argument) runs and control falls into L3.
L2:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                    bool z = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                    if (z)
                    {
                        goto L36;
                    }

                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 2008588ul);
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_001EB280(ctx, ram);
L3:
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                    bool aa = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1424u));
                    if (aa)
                    {
                        goto L35;
                    }

                    // sub_001A60F0 gets the word at offset 88 of the object at reg19+1424, the
                    // saved register 8 value and 1. Its result replaces the third argument in
                    // register 18, and every use of 18 below refers to it. A zero result goes to
                    // L34.
                    ctx->SetS32(6, 1);
                    ctx->SetU64(31, 2008612ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 88u));
                    sub_001A60F0(ctx, ram);
                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                    if (ctx->GetU64(18) == ctx->GetU64(0))
                    {
                        goto L34;
                    }

                    ctx->SetU64(31, 2008632ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // When sub_001DBDE0(reg18) returns 2, the word at offset 104 of the first
                    // argument is the value tested at L4.
                    sub_001DBDE0(ctx, ram);
                    ctx->SetS32(3, 2);
                    bool ab = !(ctx->GetU64(2) == ctx->GetU64(3));
                    ctx->SetS32(2, 5308416);
                    if (!ab)
                    {
                        int ac = 1;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 104u));
                        if (ac != 0)
                        {
                            goto L4;
                        }

                    }

                    // Register 5 becomes 1 only if the pointer at 5308416+20132 is nonzero and the
                    // 16-bit value at its offset 1394 is nonzero. The unsigned 0 < x test counts a
                    // negative value as nonzero.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20132u));
                    bool ad = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!ad)
                    {
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 1394u));
                        ctx->SetU64(5, ctx->GetU64(0) < ctx->GetU64(2) ? 1u : 0);
                    }

                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88u));
                    // If the 16-bit value at offset 88 of the object at 5308416-22912 and the flag
                    // above are both nonzero, the routine ends through L36 and returns 1.
                    if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        bool ae = !(ctx->GetU64(5) == ctx->GetU64(0));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
                        if (ae)
                        {
                            goto L36;
                        }

                    }

                    // sub_001DBDE0 runs again and a third time when the second result is not 1.
                    // Both branches then load the word at offset 100 of the first argument for the
                    // L4 test.
                    ctx->SetU64(31, 2008708ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_001DBDE0(ctx, ram);
                    ctx->SetS32(3, 1);
                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 100u));
                    }
                    else
                    {
                        ctx->SetU64(31, 2008728ul);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_001DBDE0(ctx, ram);
                        ctx->SetS32(3, 3);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 100u));
                    }
L4:
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        goto L34;
                    }

                    // When the word at offset 48 of the reg18 object is zero, a block of vector
                    // helpers runs on stack scratch. Register 16 is set to sp+96 either way.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 48u));
                    bool af = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(16, ctx->GetS32(29) + 96);
                    if (!af)
                    {
                        // Register 19 is overwritten with first argument + 8 here. After this
                        // point the path reaches only L7–L11 and L34, none of which read
                        // reg19+1424.
                        ctx->SetS32(19, ctx->GetS32(17) + 8);
                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetU64(31, 2008776ul);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        // sub_001E5508 and sub_001E5548 each take a destination in the frame
                        // (sp+32, then sp+48), first argument + 8, and the address sp+96. The
                        // sub_001E54F8 calls that follow pair a destination (register 4) with a
                        // source (register 5) among sp+16 to sp+80.
                        sub_001E5508(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        ctx->SetU64(31, 2008792ul);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_001E5548(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                        ctx->SetU64(31, 2008804ul);
                        ctx->SetS32(5, ctx->GetS32(29) + 32);
                        sub_001E54F8(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 20);
                        ctx->SetU64(31, 2008816ul);
                        ctx->SetS32(5, ctx->GetS32(29) + 48);
                        sub_001E54F8(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                        ctx->SetU64(31, 2008828ul);
                        ctx->SetS32(5, ctx->GetS32(29) + 16);
                        sub_001E54F8(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        ctx->SetU64(31, 2008840ul);
                        ctx->SetS32(5, ctx->GetS32(29) + 20);
                        sub_001E54F8(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        ctx->SetU64(31, 2008852ul);
                        ctx->SetS32(5, ctx->GetS32(29) + 32);
                        sub_001E54F8(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 80);
                        ctx->SetU64(31, 2008864ul);
                        ctx->SetS32(5, ctx->GetS32(29) + 48);
                        sub_001E54F8(ctx, ram);
                        // The loop is entered at its test. While the words at sp+64 and sp+80
                        // differ, sub_001E5588(sp+64) runs and sp+64 is reloaded. If they are
                        // equal at first, the call never runs.
                        int ag = 1;
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
                        if (ag != 0)
                        {
                            goto L6;
                        }

L5:
                        ctx->SetU64(31, 2008880ul);
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        sub_001E5588(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 64u));
L6:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 80u));
                        bool ah = !(ctx->GetU64(3) == ctx->GetU64(2));
                        // Register 4 is set to sp+48 at every test, so after the loop it is the
                        // destination for the next sub_001E54F8.
                        ctx->SetS32(4, ctx->GetS32(29) + 48);
                        if (ah)
                        {
                            goto L5;
                        }

                        ctx->SetU64(31, 2008904ul);
                        ctx->SetS32(5, ctx->GetS32(29) + 16);
                        sub_001E54F8(ctx, ram);
                        ctx->SetS32(4, ctx->GetS32(29) + 64);
                        ctx->SetU64(31, 2008916ul);
                        ctx->SetS32(5, ctx->GetS32(29) + 20);
                        sub_001E54F8(ctx, ram);
                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(29) + 32);
                        ctx->SetS32(6, ctx->GetS32(29) + 48);
                        ctx->SetU64(31, 2008936ul);
                        ctx->SetS32(7, ctx->GetS32(29) + 64);
                        // sub_001D0268 receives sp+32, first argument + 8, sp+48 and sp+64.
                        sub_001D0268(ctx, ram);
                    }

                    // If sub_001DBDF8(reg18) returns zero, or the fourth argument is zero,
                    // sub_001A3C40(reg18, fourth argument, 1024, 512) runs with the saved float
                    // argument in f12 and control goes to L11. Otherwise control goes to L7.
                    ctx->SetU64(31, 2008944ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_001DBDF8(ctx, ram);
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    }
                    else
                    {
                        bool ai = !(ctx->GetU64(21) == ctx->GetU64(0));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                        if (ai)
                        {
                            goto L7;
                        }

                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    }
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetS32(6, 1024);
                    ctx->SetU64(31, 2008984ul);
                    ctx->SetS32(7, 512);
                    sub_001A3C40(ctx, ram);
                    goto L11;
// L7: sub_001EAF08(first argument, saved register 8 value, fourth argument), then sub_001EB618
// with the same first two and the addresses sp+100, sp+104, sp+108 and sp+112, which it fills.
L7:
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetU64(31, 2009004ul);
                    ctx->SetU64(6, ctx->GetU64(21) + ctx->GetU64(0));
                    sub_001EAF08(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 96u));
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    ctx->SetS32(6, ctx->GetS32(29) + 100);
                    ctx->SetS32(7, ctx->GetS32(29) + 104);
                    ctx->SetS32(8, ctx->GetS32(29) + 108);
                    ctx->SetU64(31, 2009032ul);
                    ctx->SetS32(9, ctx->GetS32(29) + 112);
                    sub_001EB618(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 100u));
                    ctx->SetS32(6, ctx->GetS32(29) + 116);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 104u));
                    ctx->SetS32(8, ctx->GetS32(29) + 120);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 108u));
                    // If the words at sp+100 and sp+104 sum to zero, sp+116 is set to 0 and sp+120
                    // to 512, and the scaling below is skipped.
                    ctx->SetS32(2, ctx->GetS32(5) + ctx->GetS32(4));
                    bool aj = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 112u));
                    if (!aj)
                    {
                        ctx->SetS32(2, 512);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(0));
                        int ak = 1;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(2));
                        if (ak != 0)
                        {
                            goto L10;
                        }

                    }
                    ctx->SetU64(2, ctx->GetS64(5) < ctx->GetS64(4) ? 1u : 0);
                    bool al = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetS64(7) < ctx->GetS64(3) ? 1u : 0);
                    if (!al)
                    {
                        // Branch for [sp+100] >= [sp+104]. The larger value goes to sp+116, the
                        // ratio smaller/larger is subtracted from the constant in f0, and the
                        // difference is scaled by the constant in f3 and converted to an integer
                        // K. sp+120 gets -K.
                        ctx->SetFpuBits(1, ctx->GetU32(4));
                        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                        ctx->SetS32(1, 1065353216);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        ctx->SetFpuBits(2, ctx->GetU32(5));
                        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                        ctx->SetS32(1, 1140850688);
                        ctx->SetFpuBits(3, ctx->GetU32(1));
                        ctx->SetU64(3, ctx->GetS64(7) < ctx->GetS64(3) ? 1u : 0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(5));
                        ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[2]);
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                        ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                        ctx->SetS32(4, ctx->GetS32(0) - ctx->GetS32(2));
                        bool am = ctx->GetU64(3) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(4));
                        if (am)
                        {
                            goto L9;
                        }

                        int an = 1;
                        // With [sp+108] < [sp+112], L8 computes -1024 - (-K) = K - 1024 into
                        // sp+120.
                        ctx->SetS32(2, -1024);
                        if (an != 0)
                        {
                            goto L8;
                        }
                    }
                    // Branch for [sp+100] < [sp+104]. It uses the same formula with the operands
                    // swapped, so sp+116 gets the word from sp+104 and sp+120 gets +K. When
                    // [sp+108] < [sp+112], L8 turns this into 1024 - K. Worked: K = 100 gives 100,
                    // or 924 when flipped.
                    ctx->SetFpuBits(2, ctx->GetU32(4));
                    ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                    ctx->SetS32(1, 1065353216);
                    ctx->SetFpuBits(0, ctx->GetU32(1));
                    ctx->SetFpuBits(1, ctx->GetU32(5));
                    ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                    ctx->SetS32(1, 1140850688);
                    ctx->SetFpuBits(3, ctx->GetU32(1));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 116u, ctx->GetU32(4));
                    ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[2]);
                    ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
                    ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                    ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                    ctx->SetS32(4, (int)ctx->GetFpuBits(1));
                    bool ao = ctx->GetU64(2) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(4));
                    if (ao)
                    {
                        goto L9;
                    }

                    ctx->SetS32(2, 1024);
L8:
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(4));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 120u, ctx->GetU32(2));
L9:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 0u));
                    ctx->SetS32(2, ctx->GetS32(2) + 512);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) + 0u, ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
                    ctx->SetU64(3, ctx->GetS64(3) < 1025L ? 1u : 0);
                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
                    }
                    else
                    {
                        ctx->SetS32(2, 1024);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0u, ctx->GetU32(2));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0u));
                    }
                    if (ctx->GetS64(2) < 0L)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0u, ctx->GetU32(0));
                    }

L10:
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 68u, ctx->GetU32(22));
                    ctx->SetFpuBits(12, ctx->GetFpuBits(20));
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
                    ctx->SetU64(31, 2009356ul);
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
                    sub_001A3C40(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 116u));
                    ctx->SetU64(31, 2009368ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_001DBD30(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 120u));
                    ctx->SetU64(31, 2009380ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_001DBD50(ctx, ram);
L11:
                    ctx->SetU64(31, 2009388ul);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    sub_001DB8F0(ctx, ram);
                    goto L34;
L12:
                    ctx->SetS32(2, 4849664);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1648u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 72u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 76u));
                    uint ap = ctx->GetU32(2);
                    ctx->SetU64(31, 2009424ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(ap, ctx, ram);
                    goto L34;
L13:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1424u));
                    ctx->SetS32(16, ctx->GetS32(17) + 8);
                    ctx->SetU64(31, 2009448ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 88u));
                    sub_001A5EE8(ctx, ram);
                    ctx->SetS32(2, 5308416);
                    ctx->SetU64(31, 2009460ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944404u));
                    sub_001EF030(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
                    ctx->SetU64(31, 2009472ul);
                    ctx->SetS32(4, ctx->GetS32(29) + 32);
                    sub_002561C0(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 48);
                    ctx->SetU64(31, 2009484ul);
                    ctx->SetS32(5, ctx->GetS32(17) + 12);
                    sub_002561C0(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 64);
                    ctx->SetU64(31, 2009496ul);
                    ctx->SetS32(5, ctx->GetS32(29) + 32);
                    sub_001E54F8(ctx, ram);
                    ctx->SetS32(4, ctx->GetS32(29) + 80);
                    ctx->SetU64(31, 2009508ul);
                    ctx->SetS32(5, ctx->GetS32(29) + 48);
                    sub_001E54F8(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    ctx->SetS32(6, ctx->GetS32(29) + 64);
                    ctx->SetU64(31, 2009528ul);
                    ctx->SetS32(7, ctx->GetS32(29) + 80);
                    sub_001D0268(ctx, ram);
                    // If the first argument's word at offset 92 is nonzero, the first word of that
                    // object is cleared before it is passed to sub_00245180.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetU64(31, 2009552ul);
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0u, ctx->GetU32(0));
                        sub_00245180(ctx, ram);
                    }

                    ctx->SetU64(31, 2009560ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // sub_001EB028 is called here and again at L34 on this path.
                    sub_001EB028(ctx, ram);
                    goto L34;
L14:
                    ctx->SetU64(31, 2009576ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00246BD0(ctx, ram);
                    goto L34;
L15:
                    ctx->SetU64(31, 2009592ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00246C08(ctx, ram);
                    goto L34;
L16:
                    ctx->SetU64(31, 2009608ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00246DB0(ctx, ram);
                    goto L34;
L17:
                    ctx->SetU64(31, 2009624ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00246DF8(ctx, ram);
                    goto L34;
L18:
                    ctx->SetU64(31, 2009640ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00246C40(ctx, ram);
                    goto L34;
L19:
                    ctx->SetU64(31, 2009656ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00246CA8(ctx, ram);
                    goto L34;
L20:
                    ctx->SetU64(31, 2009672ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_00246D10(ctx, ram);
                    goto L34;
L21:
                    ctx->SetU64(31, 2009688ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001EB850(ctx, ram);
                    goto L34;
L22:
                    ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(18) ? 1u : 0);
                    bool aq = !(ctx->GetU64(2) == ctx->GetU64(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0u, ctx->GetU32(2));
                    if (aq)
                    {
                        goto L34;
                    }

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1424u));
                    ctx->SetU64(31, 2009720ul);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 88u));
                    sub_001A5EE8(ctx, ram);
                    goto L34;
L23:
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 36u));
                    ctx->SetU64(31, 2009744ul);
                    ctx->SetS32(4, ctx->GetS32(17) + 36);
                    sub_001EBAB0(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 2009756ul);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    sub_001EACB0(ctx, ram);
                    goto L34;
L24:
                    ctx->SetS32(3, 10);
                    ctx->SetS32(2, (int)ctx->GetU32(18) << 10);
                    int c = ctx->GetS32(2);
                    int d = ctx->GetS32(3);
                    // C# integer division throws on a zero divisor and on int.MinValue / -1, so
                    // both cases are filled in explicitly and the real division runs only
                    // otherwise.
                    if (d == 0) { ctx->LO = (ulong)(c < 0 ? 1L : -1L); ctx->HI = (ulong)c; }
                    else if (c == int.MinValue && d == -1) { ctx->LO = unchecked((ulong)(long)(int.MinValue)); ctx->HI = 0UL; }
                    else { ctx->LO = (ulong)(c / d); ctx->HI = (ulong)(c % d); }
                    // The break with code 7 fires only when the divisor register reads zero. LO
                    // and HI are already set before it.
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }

                    // sub_001A3218(word at reg19+1424, 1) returns an object in register 2.
                    // sub_001A3350 then gets that object and the quotient, and the quotient is
                    // also stored at offset 20 of the first argument's offset-92 object when that
                    // pointer is nonzero.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1424u));
                    ctx->SetU64(16, ctx->LO);
                    ctx->SetU64(31, 2009800ul);
                    ctx->SetS32(5, 1);
                    sub_001A3218(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 2009812ul);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001A3350(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92u));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 20u, ctx->GetU32(16));
                        goto L34;
                    }

                    goto L34;
L25:
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1424u));
                    ctx->SetU64(31, 2009844ul);
                    ctx->SetS32(5, 2);
                    sub_001A3218(ctx, ram);
                    ctx->SetS32(3, 10);
                    ctx->SetS32(5, (int)ctx->GetU32(18) << 10);
                    int e = ctx->GetS32(5);
                    int f = ctx->GetS32(3);
                    if (f == 0) { ctx->LO = (ulong)(e < 0 ? 1L : -1L); ctx->HI = (ulong)e; }
                    else if (e == int.MinValue && f == -1) { ctx->LO = unchecked((ulong)(long)(int.MinValue)); ctx->HI = 0UL; }
                    else { ctx->LO = (ulong)(e / f); ctx->HI = (ulong)(e % f); }
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }

                    ctx->SetU64(5, ctx->LO);
                    ctx->SetU64(31, 2009880ul);
                    sub_001A3350(ctx, ram);
                    ctx->SetS32(3, 4849664);
                    ctx->SetFpuBits(0, ctx->GetU32(18));
                    ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1648u));
                    ctx->SetS32(1, 1036779520);
                    ctx->SetU64(1, ctx->GetU64(1) | 52429ul);
                    ctx->SetFpuBits(12, ctx->GetU32(1));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
                    ctx->F[12] = Ps2Float.Mul(ctx->F[0], ctx->F[12]);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 112u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 116u));
                    uint av = ctx->GetU32(3);
                    ctx->SetU64(31, 2009936ul);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(av, ctx, ram);
                    goto L34;
L26:
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1424u));
                    ctx->SetU64(31, 2009956ul);
                    ctx->SetS32(5, 3);
                    sub_001A3218(ctx, ram);
                    ctx->SetS32(5, (int)ctx->GetU32(18) << 10);
                    ctx->SetS32(3, 10);
                    int g = ctx->GetS32(5);
                    int h = ctx->GetS32(3);
                    if (h == 0) { ctx->LO = (ulong)(g < 0 ? 1L : -1L); ctx->HI = (ulong)g; }
                    else if (g == int.MinValue && h == -1) { ctx->LO = unchecked((ulong)(long)(int.MinValue)); ctx->HI = 0UL; }
                    else { ctx->LO = (ulong)(g / h); ctx->HI = (ulong)(g % h); }
                    if (ctx->GetU64(3) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }

                    ctx->SetU64(5, ctx->LO);
                    ctx->SetU64(31, 2009988ul);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_001A3350(ctx, ram);
                    goto L34;
L27:
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1424u));
                    ctx->SetU64(31, 2010008ul);
                    ctx->SetS32(5, 1);
                    sub_001A3218(ctx, ram);
                    int ay = 1;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    if (ay != 0)
                    {
                        goto L33;
                    }

L28:
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1424u));
                    ctx->SetU64(31, 2010028ul);
                    ctx->SetS32(5, 2);
                    sub_001A3218(ctx, ram);
                    int az = 1;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    if (az != 0)
                    {
                        goto L33;
                    }

L29:
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1424u));
                    ctx->SetU64(31, 2010048ul);
                    ctx->SetS32(5, 3);
                    sub_001A3218(ctx, ram);
                    int ba = 1;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    if (ba != 0)
                    {
                        goto L33;
                    }

L30:
                    ctx->SetS32(2, 10);
                    ctx->SetS32(16, (int)ctx->GetU32(18) << 10);
                    int i = ctx->GetS32(16);
                    int j = ctx->GetS32(2);
                    if (j == 0) { ctx->LO = (ulong)(i < 0 ? 1L : -1L); ctx->HI = (ulong)i; }
                    else if (i == int.MinValue && j == -1) { ctx->LO = unchecked((ulong)(long)(int.MinValue)); ctx->HI = 0UL; }
                    else { ctx->LO = (ulong)(i / j); ctx->HI = (ulong)(i % j); }
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }

                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 1424u));
                    ctx->SetU64(16, ctx->LO);
                    ctx->SetU64(31, 2010092ul);
                    ctx->SetS32(5, 1);
                    sub_001A3218(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 2010104ul);
                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_001A3350(ctx, ram);
                    goto L34;
L31:
                    ctx->SetS32(2, 10);
                    ctx->SetS32(3, (int)ctx->GetU32(18) << 10);
                    int k = ctx->GetS32(3);
                    int l = ctx->GetS32(2);
                    if (l == 0) { ctx->LO = (ulong)(k < 0 ? 1L : -1L); ctx->HI = (ulong)k; }
                    else if (k == int.MinValue && l == -1) { ctx->LO = unchecked((ulong)(long)(int.MinValue)); ctx->HI = 0UL; }
                    else { ctx->LO = (ulong)(k / l); ctx->HI = (ulong)(k % l); }
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        RuntimeDispatcher.Break(ctx, ram, 7u);
                    }

                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92u));
                    ctx->SetU64(2, ctx->LO);
                    if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 20u, ctx->GetU32(2));
                        goto L34;
                    }

                    goto L34;
L32:
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 92u));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        goto L34;
                    }

                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
L33:
                    ctx->SetS32(4, -1);
                    ctx->SetS32(2, 10);
                    // The 64-bit product is split into LO and HI, and only its low 32 bits
                    // continue as the value being converted.
                    long m = (long)ctx->GetS32(3) * (long)ctx->GetS32(2);
                    ctx->LO = (ulong)unchecked((int)m);
                    ctx->HI = (ulong)unchecked((int)(m >> 32));
                    ctx->SetS32(3, unchecked((int)m));
                    ctx->SetU64(4, ctx->GetS64(4) < ctx->GetS64(3) ? 1u : 0);
                    ctx->SetS32(2, ctx->GetS32(3) + 1023);
                    if (ctx->GetU64(4) != 0)
                    {
                        ctx->SetU64(2, ctx->GetU64(3));
                    }

                    ctx->SetS32(2, ctx->GetS32(2) >> 10);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0u, ctx->GetU32(2));
                }
// L34 is the common tail: sub_001EB028(first argument), then the closing call.
L34:
                ctx->SetU64(31, 2010212ul);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_001EB028(ctx, ram);
L35:
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0u));
            }
        }
L36:
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0u));
L37:
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
            uint bf = ctx->GetU32(2);
            ctx->SetU64(31, 2010236ul);
            ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(bf, ctx, ram);
            // Every path through L37 returns 1 in register 2.
            ctx->SetS32(2, 1);
L38:
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 240u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 256u));
            ctx->SetS32(29, ctx->GetS32(29) + 272);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
