/*
 * Guest routines run against a CpuContext register file and a flat byte RAM image, with registers
 * addressed by number: r29 is the stack pointer, r31 the return address, r4 and r5 the first
 * arguments and r2 the result, following the MIPS calling convention. Each method first offers its
 * entry address to RuntimeDispatcher.CheckEntry and, unless that returns true, ends by handing r31
 * to RuntimeDispatcher.OnReturn. sub_00122448 computes a 0 or 1 result from fields of the object
 * at r4 and from several helper calls. sub_00122548 repeatedly searches a pointer list for a key
 * and dispatches a handler through a function pointer until no match remains. The remaining
 * methods set up small objects: three float fields, or a fixed address in the first word with an
 * optional call to sub_003C0480 or a preceding call to sub_001025C0.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;
using static Castaway.Core.Ps2Float;
using static Castaway.Core.Ps2Memory;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>entry 0x00122448</summary>
    public static void sub_00122448(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this routine's own entry address in decimal (1188936 is 0x00122448);
        // when it returns true the whole body is skipped, including the frame setup.
        if (RuntimeDispatcher.CheckEntry(1188936, ctx, ram)) return;
        // Opens a 48-byte frame: r16 and r17 are saved as full 128-bit values at sp+32 and sp+16
        // and r31 at sp+0, and the epilogue restores them from the same offsets.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(5, 4);
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // r16 keeps the argument object pointer for the rest of the routine, since r4 is reused as
        // each call's argument.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // r17 holds the result and starts at 0; only the two paths that set it to 1 make the
        // routine return 1.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        // r31 is loaded with the resume address before each call because the callee passes r31 to
        // OnReturn.
        ctx->SetU64(31, 1188972);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 68));
        sub_001DCA68(ctx, ram);
        // f1 is set to 0.0 from the zero register r0, so the test is 0 < f0, with f0 as left by
        // sub_001DCA68; if it is false the routine returns 0 at once.
        ctx->SetFpuBits(1, ctx->GetU32(0));
        ctx->Cop1Condition = CompareLt(ctx->F[1], ctx->F[0]);
        // The branch decision is captured before the next line overwrites r2, so copying r17 into
        // r2 happens on both paths and supplies the default result of 0.
        var taken_bc1tl__00122490 = ctx->Cop1Condition;
        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        if (taken_bc1tl__00122490)
        {
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetS32(4, 1);
            // Signed byte at offset 1636 of the object whose pointer is the word at r16+4; a value
            // of exactly 1 skips all further checks and returns 0.
            ctx->SetS32(3, (sbyte)Read8(ctx, ram, ctx->GetU32(2) + 1636));
            var taken_beq__001224a4 = ctx->GetU64(3) == ctx->GetU64(4);
            // r2 = -1 is set whatever the comparison gave and is the sentinel for the index test
            // below.
            ctx->SetS32(2, -1);
            if (!taken_beq__001224a4)
            {
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 8));
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3) + 8));
                // An index of -1 in the word at offset 8 means no table entry, and the flags value
                // tested below becomes 0.
                var taken_beq__001224b4 = ctx->GetU64(4) == ctx->GetU64(2);
                ctx->SetS32(2, 208);
                if (!taken_beq__001224b4)
                {
                    // The flags word comes from a 208-byte record: index times 208 plus the table
                    // base read from offset 76, then offset 56; for index 3 and base B that is B +
                    // 624 + 56. LO and HI are left as the multiply produces them.
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(3) + 76));
                    { var __r = (long)ctx->GetS32(4) * (long)ctx->GetS32(2); ctx->LO = (ulong)(long)(int)__r; ctx->HI = (ulong)(long)(int)(__r >> 32); ctx->SetS32(2, (int)__r); }
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(3));
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(2) + 56));
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                // Only bit 4 (value 16) of the flags matters; when it is set the routine returns 0
                // without calling sub_00348930.
                ctx->SetU64(2, ctx->GetU64(2) & 16);
                var taken_bne__001224e4 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                if (!taken_bne__001224e4)
                {
                    ctx->SetU64(31, 1189076);
                    ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 72));
                    // sub_00348930 gets the word at r16+72 and must return exactly 1 for the
                    // checks to continue; any other value returns 0.
                    sub_00348930(ctx, ram);
                    ctx->SetS32(3, 1);
                    var taken_bne__001224ec = !(ctx->GetU64(2) == ctx->GetU64(3));
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                    if (!taken_bne__001224ec)
                    {
                        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(16) + 68));
                        // A zero halfword at offset 1376 counts as a clear bit and skips the
                        // pointer load; otherwise bit 2 of the halfword at offset 192 of the
                        // object held at offset 1424 is tested, so 0x0006 shifts to 1 and yields
                        // 1.
                        ctx->SetS32(2, (short)Read16(ctx, ram, ctx->GetU32(3) + 1376));
                        var taken_beq__001224f8 = ctx->GetU64(2) == ctx->GetU64(0);
                        if (taken_beq__001224f8)
                        {
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(3) + 1424));
                            ctx->SetZ32(2, Read16(ctx, ram, ctx->GetU32(3) + 192));
                            ctx->SetS32(2, (int)ctx->GetU32(2) >>> 2);
                            ctx->SetU64(2, ctx->GetU64(2) & 1);
                        }
                        // A set bit returns 0; only a clear bit reaches the last two calls.
                        var taken_bne__0012251c = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                        if (!taken_bne__0012251c)
                        {
                            ctx->SetU64(31, 1189136);
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 68));
                            // sub_001DCBE0 and then sub_001DCA20 both receive the word at r16+68;
                            // a zero from the first sets the result to 1 directly, otherwise the
                            // result is 1 only if the second returns non-zero.
                            sub_001DCBE0(ctx, ram);
                            var taken_beq__00122528 = ctx->GetU64(2) == ctx->GetU64(0);
                            if (taken_beq__00122528)
                            {
                                ctx->SetS32(17, 1);
                            }
                            else
                            {
                                ctx->SetU64(31, 1189152);
                                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(16) + 68));
                                sub_001DCA20(ctx, ram);
                                var taken_beq__00122b20 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                                if (!taken_beq__00122b20)
                                {
                                    ctx->SetS32(17, 1);
                                }
                            }
                        }
                    }
                }
            }
            // r2 takes the final 0 or 1 from r17 as the return value on every path inside the
            // taken branch.
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        }
        // The epilogue restores r16, r17 and r31 from the frame and pops 48 bytes before OnReturn
        // resumes at the caller.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>entry 0x00122548</summary>
    public static void sub_00122548(CpuContext* ctx, byte* ram)
    {
        // Entry check for address 0x00122548; the body is skipped when it returns true.
        if (RuntimeDispatcher.CheckEntry((uint)1189192, ctx, ram)) return;
        // Same 48-byte frame layout as sub_00122448, with r17 holding the argument object for the
        // whole routine.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The first word at r17 is a flags word; it is read before the loop and read again at the
        // end of each pass, after the handler call and the bit-clear store.
        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17)));
        while (true)
        {
            // Bit 10 (1024) chooses which key value the search looks for; both branches otherwise
            // run the same search.
            ctx->SetU64(2, ctx->GetU64(2) & 1024);
            var taken_beq__00122560 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(8, 525991936);
            if (!taken_beq__00122560)
            {
                // The list belongs to the object at r17+4: its words at 532 and 536 are the begin
                // and end of an array of 4-byte pointers, so (end - begin) >> 2 is the count, e.g.
                // 12 bytes give 3 entries.
                ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetU64(8, ctx->GetU64(8) | 65533);
                // r5 starts at -1, the not-found result, and r6 is the index under test.
                ctx->SetS32(5, -1);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 532));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 536));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                // An empty or reversed list (count <= 0) leaves r5 at -1 without reading any
                // entry.
                var taken_blez__001225a0 = ctx->GetS64(2) <= 0;
                // r9 keeps the list owner for the dispatch step after the search.
                ctx->SetU64(9, ctx->GetU64(7) + ctx->GetU64(0));
                if (!taken_blez__001225a0)
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
                    // Entry 0 is checked separately: the first word of the object it points to
                    // must equal the key in r8.
                    var taken_beq__001225bc = ctx->GetU64(3) == ctx->GetU64(8);
                    if (taken_beq__001225bc)
                    {
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 536));
                        // The loop recomputes the count from both fields on every pass, stopping
                        // with r5 = -1 when r6 reaches it, or with r5 = r6 at the first entry
                        // whose target's first word equals the key.
                        while (true)
                        {
                            ctx->SetS32(6, ctx->GetS32(6) + 1);
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 532));
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                            ctx->SetS32(2, ctx->GetS32(2) >> 2);
                            ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1UL : 0UL);
                            var taken_beq__001225e4 = ctx->GetU64(2) == ctx->GetU64(0);
                            // r2 = r6 * 4 is computed before the exit test so it is ready as the
                            // byte offset of entry r6.
                            ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
                            if (taken_beq__001225e4) break;
                            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3)));
                            var taken_bne__00122600 = !(ctx->GetU64(4) == ctx->GetU64(8));
                            if (!taken_bne__00122600)
                            {
                                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                                break;
                            }
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 536));
                        }
                    }
                }
            }
            else
            {
                // Same search as the other branch, with a different key built in r8.
                ctx->SetS32(7, (int)Read32(ctx, ram, ctx->GetU32(17) + 4));
                ctx->SetS32(8, -1994850304);
                ctx->SetU64(8, ctx->GetU64(8) | 62663);
                ctx->SetS32(5, -1);
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 532));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 536));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                var taken_blez__00122638 = ctx->GetS64(2) <= 0;
                ctx->SetU64(9, ctx->GetU64(7) + ctx->GetU64(0));
                if (!taken_blez__00122638)
                {
                    ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(3)));
                    ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
                    var taken_beq__00122654 = ctx->GetU64(3) == ctx->GetU64(8);
                    if (taken_beq__00122654)
                    {
                        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 536));
                        while (true)
                        {
                            ctx->SetS32(6, ctx->GetS32(6) + 1);
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(7) + 532));
                            ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                            ctx->SetS32(2, ctx->GetS32(2) >> 2);
                            ctx->SetU64(2, ctx->GetS64(6) < ctx->GetS64(2) ? 1UL : 0UL);
                            var taken_beq__0012269c = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
                            if (taken_beq__0012269c) break;
                            ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(2));
                            ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(3)));
                            var taken_bne__001226b8 = !(ctx->GetU64(4) == ctx->GetU64(8));
                            if (!taken_bne__001226b8)
                            {
                                ctx->SetU64(5, ctx->GetU64(6) + ctx->GetU64(0));
                                break;
                            }
                            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(7) + 536));
                        }
                    }
                }
            }
            // r16 keeps the found index across the handler call and also decides whether the outer
            // loop runs again.
            ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
            var taken_bltz__001226cc = ctx->GetS64(16) < 0;
            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
            if (!taken_bltz__001226cc)
            {
                // Dispatch through the owner r9: its first word points to a table whose halfword
                // at 336 is a signed adjustment added to r9 for the first argument and whose word
                // at 340 is the function called, with the found index still in r5 as the second
                // argument.
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(9)));
                ctx->SetS32(4, (short)Read16(ctx, ram, ctx->GetU32(2) + 336));
                ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(2) + 340));
                var target = ctx->GetU32(3);
                ctx->SetU64(31, 1189500);
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // After the handler, the word at offset 536 of the object at r17+68 is zeroed and
                // bit 9 is cleared in the flags word with mask 0xFFFFFDFF, built as -65536 |
                // 65023.
                ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 68));
                ctx->SetS32(3, -65536);
                ctx->SetU64(3, ctx->GetU64(3) | 65023);
                Write32(ctx, ram, ctx->GetU32(4) + 536, ctx->GetU32(0));
                ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17)));
                ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(2));
            }
            // The outer loop ends only when a search returns -1; any found index runs the handler
            // and searches again with freshly read flags.
            ctx->SetS32(2, -1);
            var taken_bne__00122718 = !(ctx->GetU64(16) == ctx->GetU64(2));
            if (!taken_bne__00122718) break;
            ctx->SetS32(2, (int)Read32(ctx, ram, ctx->GetU32(17)));
        }
        // After the loop, bit 10 is cleared with mask 0xFFFFFBFF, built as -65536 | 64511.
        ctx->SetS32(3, (int)Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetS32(2, -65536);
        ctx->SetU64(2, ctx->GetU64(2) | 64511);
        ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 8));
        ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
        // sub_003ED7E8 is called with the word at r17+8 and 4096; a non-zero result leads to the
        // sub_003F2828 call.
        ctx->SetS32(5, 4096);
        ctx->SetU64(31, 1189572);
        Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
        sub_003ED7E8(ctx, ram);
        var taken_beq__0012276c = ctx->GetU64(2) == ctx->GetU64(0);
        // r2 is set to 4849664 on both paths, which is why the float load below can address RAM as
        // r2 + 30924.
        ctx->SetS32(2, 4849664);
        if (!taken_beq__0012276c)
        {
            ctx->SetS32(4, (int)Read32(ctx, ram, ctx->GetU32(17) + 8));
            // Arguments for sub_003F2828: r4 the word at r17+8, r5 4096, f12 0.0, f13 a float read
            // from RAM, and f14 a float whose bits are built in r1 from an upper and a lower half.
            ctx->SetFpuBits(13, Read32(ctx, ram, ctx->GetU32(2) + 30924));
            ctx->SetFpuBits(12, ctx->GetU32(0));
            ctx->SetS32(1, 1008926720);
            ctx->SetU64(1, ctx->GetU64(1) | 55050);
            ctx->SetFpuBits(14, ctx->GetU32(1));
            ctx->SetU64(31, 1189612);
            ctx->SetS32(5, 4096);
            sub_003F2828(ctx, ram);
        }
        // Restores r16, r17 and r31 and pops the 48-byte frame.
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>entry 0x00122700</summary>
    public static void sub_00122700(CpuContext* ctx, byte* ram)
    {
        // A leaf routine with no frame: it fills three 32-bit fields of the object at r4 and
        // returns r4 in r2.
        if (RuntimeDispatcher.CheckEntry((uint)1189632, ctx, ram)) return;
        // Each float constant is built as raw bits in r1, upper half first and then OR of the
        // lower 16 bits, and moved to an FPU register so the stores write that exact bit pattern.
        ctx->SetS32(1, 1058603008);
        ctx->SetU64(1, ctx->GetU64(1) | 39322);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(1, 1067188224);
        ctx->SetU64(1, ctx->GetU64(1) | 25002);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // Offsets 0 and 8 receive the two constants and offset 4 receives zero from r0.
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(1));
        Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>entry 0x00122730</summary>
    public static void sub_00122730(CpuContext* ctx, byte* ram)
    {
        // Like sub_00122700, but offsets 0 and 4 are zeroed and one constant goes to offset 8; r4
        // is returned in r2.
        if (RuntimeDispatcher.CheckEntry((uint)1189680, ctx, ram)) return;
        ctx->SetS32(1, 1063190528);
        ctx->SetU64(1, ctx->GetU64(1) | 26355);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(0));
        Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>entry 0x00122760</summary>
    public static void sub_00122760(CpuContext* ctx, byte* ram)
    {
        // Stores a fixed RAM address into the first word of the object at r4 and, if bit 0 of r5
        // is set, then calls sub_003C0480 with r4 unchanged.
        if (RuntimeDispatcher.CheckEntry(1189728U, ctx, ram)) return;
        // The address is an upper half plus a signed offset: 4849664 + 31464 = 4881128.
        ctx->SetS32(2, 4849664);
        // The 16-byte frame exists only to keep r31 across the optional call.
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, ctx->GetS32(2) + 31464);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Only bit 0 of r5 is tested, so 2 behaves as 0 and 3 as 1.
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        var taken_beq__00122788 = ctx->GetU64(5) == ctx->GetU64(0);
        // The store happens before the call, on both paths.
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (!taken_beq__00122788)
        {
            ctx->SetU64(31, 1189764);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>entry 0x00122798</summary>
    public static void sub_00122798(CpuContext* ctx, byte* ram)
    {
        // Same pattern as sub_00122760 with a different stored address; the negative offset gives
        // 4915200 - 30352 = 4884848.
        if (RuntimeDispatcher.CheckEntry(1189784U, ctx, ram)) return;
        ctx->SetS32(2, 4915200);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, ctx->GetS32(2) + -30352);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        var taken_beq__001227c0 = ctx->GetU64(5) == ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (!taken_beq__001227c0)
        {
            ctx->SetU64(31, 1189820);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>entry 0x001227d0</summary>
    public static void sub_001227D0(CpuContext* ctx, byte* ram)
    {
        // Same pattern again; the stored address is 4915200 - 30400 = 4884800.
        if (RuntimeDispatcher.CheckEntry(1189840U, ctx, ram)) return;
        ctx->SetS32(2, 4915200);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, ctx->GetS32(2) + -30400);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        var taken_beq__00122808 = ctx->GetU64(5) == ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (!taken_beq__00122808)
        {
            ctx->SetU64(31, 1189876);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>entry 0x00122808</summary>
    public static void sub_00122808(CpuContext* ctx, byte* ram)
    {
        // Same pattern; the stored address is 4915200 - 30376 = 4884824.
        if (RuntimeDispatcher.CheckEntry(1189896U, ctx, ram)) return;
        ctx->SetS32(2, 4915200);
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        ctx->SetS32(2, ctx->GetS32(2) + -30376);
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        var taken_beq__00122838 = ctx->GetU64(5) == ctx->GetU64(0);
        Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        if (!taken_beq__00122838)
        {
            ctx->SetU64(31, 1189932);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
    /// <summary>entry 0x00122838</summary>
    public static void sub_00122838(CpuContext* ctx, byte* ram)
    {
        // Calls sub_001025C0 on the object at r4, then stores the address 4849664 + 32104 =
        // 4881768 into its first word and returns the object pointer in r2.
        if (RuntimeDispatcher.CheckEntry(1189944U, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 1189964);
        // r16, saved in the frame, keeps the object pointer across the call so it can be stored to
        // and returned afterwards.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        sub_001025C0(ctx, ram);
        ctx->SetS32(3, 4849664);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + 32104);
        ctx->SetU64(31, Read64(ctx, ram, ctx->GetU32(29)));
        // The store follows the call, so on return the first word holds this address whatever the
        // call wrote there.
        Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(3));
        ctx->SetVec(16, Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
