/*
 * Two routines that work on an emulated register file (ctx) and a flat RAM buffer. Registers 4 to
 * 6 carry arguments in, register 2 carries results back, and adding register 0 serves as a plain
 * register copy. Each routine builds a stack frame from register 29, saves the registers it
 * overwrites and register 31, does its work through other generated routines and through indirect
 * calls to function addresses read from RAM, then restores everything and hands control to
 * RuntimeDispatcher.OnReturn. sub_00222A48 looks up an object from a 16-bit key, walks linked
 * records, and searches a 16-bit array at offset 8256 of its first argument, appending the key on
 * a miss. sub_00222D18 switches on a 16-bit code, returning 1 for codes 148, 141, 151 and 154 and
 * 0 for any other.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00222A48(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this entry address, the body is skipped entirely: no
        // frame is built and no register changes.
        if (RuntimeDispatcher.CheckEntry(0x00222A48u, ctx, ram)) return;
        // 144-byte frame: the halfword key at sp+0, register 31 at sp+16, and registers 22, 21,
        // 20, 19, 18, 17 and 16 as 128-bit values at sp+32 up to sp+128.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -144));
        ctx->SetS32(2, (int)((int)(ctx->GetU32(5) << (int)(16))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(20));
        // Shifting left 16 and then arithmetically right 16 sign-extends the low half of register
        // 5, e.g. 0x1234FFFF becomes -1.
        ctx->SetS32(2, (int)((int)(ctx->GetS32(2) >> (int)(16))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(22));
        // Register 20 keeps the first argument across every call; the array header at offset 8256
        // and its end word at 8260 are read through it.
        ctx->SetU64(20, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(19));
        // Register 22 keeps the third argument, which later decides whether bit 12 of the flag
        // word at +228 ends up set.
        ctx->SetU64(22, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128u), ctx->GetVec(16));
        ctx->SetU64(5, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112u), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(21));
        // The caller's return address is saved before register 31 is reused for this routine's own
        // calls.
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), (ulong)(ctx->GetU64(31)));
        ctx->SetU64(31, (ulong)(2239112ul));
        // The 16-bit key is parked at sp+0 so it survives the calls; the redirect step may replace
        // it, and the final search and append both read it back from here.
        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 0u), (ushort)(ctx->GetU32(2)));
        // Lookup with the caller's register 4 and the sign-extended key in register 5; the object
        // it returns goes to register 19.
        sub_00255750(ctx, ram);
        ctx->SetU64(19, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        // A zero result skips all work and goes straight to the restore sequence.
        bool b_26 = ctx->GetU64(19) == ctx->GetU64(0);
        // Register 16 is restored right after the call so the zero path already has it back; the
        // nonzero path reloads it again before the common restore.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
        if (!b_26)
        {
            // The halfword at +20 of the record pointed to by the word at +232 selects the path:
            // zero goes straight to the search with register 18 set to the object, nonzero runs
            // the redirect step first.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 232u))));
            ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 20u))));
            bool b_40 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(18, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
            bool b_skip = false;
            if (!b_40)
            {
                // Indirect call through the table pointed to by the word at +80: the signed
                // halfword at +24 is added to the object address to form register 4, and the word
                // at +28 is the target.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 80u))));
                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 24u))));
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28u))));
                uint t_55 = ctx->GetU32(2);
                ctx->SetU64(31, (ulong)(2239160ul));
                ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t_55, ctx, ram);
                ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                // A zero result sets b_skip, so neither the search nor the append runs and the
                // routine only restores and returns.
                if (ctx->GetU64(16) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, (ulong)(2239180ul));
                    // sub_0019ECD0 receives the word at +236 of the returned object; its result
                    // supplies both the table for the next indirect call and the base of its
                    // register 4.
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 236u))));
                    sub_0019ECD0(ctx, ram);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 0u))));
                    // Second indirect call with register 5 set to 8, using the signed offset at
                    // +112 and the target word at +116 of the table.
                    ctx->SetS32(5, 8);
                    ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 112u))));
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 116u))));
                    uint t_114 = ctx->GetU32(6);
                    ctx->SetU64(31, (ulong)(2239204ul));
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(t_114, ctx, ram);
                    // Only the low 16 bits of the result are tested, so 0x00010000 counts as zero
                    // and takes the replacement path.
                    ctx->SetS32(2, (int)((int)(ctx->GetU32(2) << (int)(16))));
                    bool b_131 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(18, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    if (!b_131)
                    {
                        // The word at +320 of the returned object is used when nonzero, otherwise
                        // the object itself is used; either way it becomes register 19 and
                        // register 18.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 320u))));
                        ctx->SetU64(19, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        if (ctx->GetU64(2) != 0ul)
                        {
                            ctx->SetU64(19, (ulong)(ctx->GetU64(2)));
                        }
                        // The key at sp+0 is overwritten with the zero-extended halfword at +192
                        // of the chosen object, so the final search and the append use this new
                        // value.
                        ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(19) + 192u))));
                        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 0u), (ushort)(ctx->GetU32(3)));
                        ctx->SetU64(18, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
                    }
                }
                else
                {
                    b_skip = true;
                }
            }
            if (!b_skip)
            {
                // Register 21 points at the array header: word +0 is the first element, word +4
                // one past the last, and word +8 the limit used before appending.
                ctx->SetS32(21, (int)(ctx->GetS32(20) + 8256));
                bool b_found = false;
                // Each pass starts from the record in register 18 and either finds the candidate's
                // key in the array, gives up when a lookup returns zero, or moves register 18 to
                // the next candidate.
                while (true)
                {
                    ctx->SetU64(16, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    while (true)
                    {
                        // Register 17 keeps record+132, the argument to sub_00215868 for the last
                        // record reached, which the 26 query after the walk uses.
                        ctx->SetS32(4, (int)(ctx->GetS32(16) + 132));
                        ctx->SetS32(5, 14);
                        ctx->SetU64(31, (ulong)(2239304ul));
                        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0u))));
                        bool b_320 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        // Register 2 is cleared so that a nonzero halfword from the query 14
                        // result ends the walk; only when it reads zero does sub_00253640 decide
                        // whether to continue.
                        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!b_320)
                        {
                            ctx->SetU64(31, (ulong)(2239324ul));
                            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_00253640(ctx, ram);
                        }
                        // The walk stops at the first record whose query 14 halfword is nonzero or
                        // for which sub_00253640 returns 0.
                        if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                        ctx->SetS32(4, (int)(ctx->GetS32(16) + 132));
                        ctx->SetU64(31, (ulong)(2239264ul));
                        ctx->SetS32(5, 14);
                        // The same query is repeated on the current record; a nonzero halfword
                        // sets register 16 to zero, otherwise register 16 advances to the value
                        // sub_00253640 returns.
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0u))));
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        }
                        else
                        {
                            ctx->SetU64(31, (ulong)(2239284ul));
                            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_00253640(ctx, ram);
                            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        }
                    }
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(2239344ul));
                    // Query 26 on the last record reached gives a signed halfword that, with the
                    // word at +180 of register 18, is passed to sub_00255750.
                    ctx->SetS32(5, 26);
                    sub_00215868(ctx, ram);
                    ctx->SetS32(5, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0u))));
                    ctx->SetU64(31, (ulong)(2239356ul));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 180u))));
                    sub_00255750(ctx, ram);
                    bool b_379 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(16, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                    // A zero lookup leaves b_found false and drops to the final search with the
                    // key at sp+0.
                    if (b_379) break;
                    // A second walk, identical in effect to the first, starts again from register
                    // 18 to rebuild register 17 for the next lookup.
                    ctx->SetS32(4, (int)(ctx->GetS32(16) + 132));
                    while (true)
                    {
                        ctx->SetS32(5, 14);
                        ctx->SetU64(31, (ulong)(2239424ul));
                        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0u))));
                        bool b_448 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        if (!b_448)
                        {
                            ctx->SetU64(31, (ulong)(2239444ul));
                            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_00253640(ctx, ram);
                        }
                        bool b_464 = !(ctx->GetU64(2) == ctx->GetU64(0));
                        ctx->SetS32(4, (int)(ctx->GetS32(16) + 132));
                        if (!b_464) break;
                        ctx->SetU64(31, (ulong)(2239384ul));
                        ctx->SetS32(5, 14);
                        sub_00215868(ctx, ram);
                        ctx->SetS32(3, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0u))));
                        if (ctx->GetU64(3) != ctx->GetU64(0))
                        {
                            ctx->SetU64(16, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        }
                        else
                        {
                            ctx->SetU64(31, (ulong)(2239404ul));
                            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_00253640(ctx, ram);
                            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                        }
                        ctx->SetS32(4, (int)(ctx->GetS32(16) + 132));
                    }
                    ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetU64(31, (ulong)(2239464ul));
                    ctx->SetS32(5, 26);
                    sub_00215868(ctx, ram);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 180u))));
                    ctx->SetU64(31, (ulong)(2239476ul));
                    ctx->SetS32(5, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0u))));
                    // This second lookup's result becomes both register 3 and the next register
                    // 18.
                    sub_00255750(ctx, ram);
                    ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8256u))));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4u))));
                    // Element count is the byte span halved: start 0x100 and end 0x106 give 3, so
                    // register 4 starts at 2.
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(6)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 1));
                    ctx->SetS32(4, (int)(ctx->GetS32(2) + -1));
                    bool b_556 = ctx->GetS64(4) < 0L;
                    ctx->SetU64(18, (ulong)(ctx->GetU64(3) + ctx->GetU64(0)));
                    // An empty array skips the search and starts the next pass from the object
                    // just found.
                    if (b_556) continue;
                    // The candidate key is the signed halfword at +192 of the found object;
                    // register 3 starts at the last element, start plus 2 times the last index.
                    ctx->SetS32(5, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 192u))));
                    ctx->SetS32(2, (int)((int)(ctx->GetU32(4) << 1)));
                    ctx->SetS32(3, (int)(ctx->GetS32(2) + ctx->GetS32(6)));
                    // Scans from the last element down to the first: with 3 elements it reads
                    // start+4, start+2 and start+0, stopping early on a match.
                    while (true)
                    {
                        ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 0u))));
                        bool b_588 = ctx->GetU64(2) == ctx->GetU64(5);
                        ctx->SetS32(4, (int)(ctx->GetS32(4) + -1));
                        if (b_588)
                        {
                            b_found = true;
                            break;
                        }
                        var b_598 = ctx->GetS64(4) >= 0L;
                        ctx->SetS32(3, (int)(ctx->GetS32(3) + -2));
                        if (!b_598) break;
                    }
                    // A match ends all work; a miss makes another outer pass with the new register
                    // 18.
                    if (b_found) break;
                }
                if (!b_found)
                {
                    // The count is recomputed from the header because the calls in the outer loop
                    // ran since it was last read.
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4u))));
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8256u))));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) - ctx->GetS32(4)));
                    ctx->SetS32(2, (int)(ctx->GetS32(2) >> 1));
                    ctx->SetS32(3, (int)(ctx->GetS32(2) + -1));
                    bool b_617 = ctx->GetS64(3) < 0L;
                    ctx->SetS32(2, (int)((int)(ctx->GetU32(3) << 1)));
                    if (!b_617)
                    {
                        // The stored key is read sign-extended so it compares equal to the
                        // sign-extended array elements.
                        ctx->SetS32(5, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 0u))));
                        ctx->SetS32(4, (int)(ctx->GetS32(2) + ctx->GetS32(4)));
                        while (true)
                        {
                            ctx->SetS32(2, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(4) + 0u))));
                            bool b_645 = ctx->GetU64(2) == ctx->GetU64(5);
                            ctx->SetS32(3, (int)(ctx->GetS32(3) + -1));
                            if (b_645)
                            {
                                b_found = true;
                                break;
                            }
                            var b_655 = ctx->GetS64(3) >= 0L;
                            ctx->SetS32(4, (int)(ctx->GetS32(4) + -2));
                            if (!b_655) break;
                        }
                    }
                    // Still no match: the key gets registered after the object is notified and its
                    // flag word updated.
                    if (!b_found)
                    {
                        // Indirect call on register 19 using the signed offset at +296 and the
                        // target word at +300 of its table.
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 80u))));
                        ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 296u))));
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 300u))));
                        uint t_682 = ctx->GetU32(3);
                        ctx->SetU64(31, (ulong)(2239636ul));
                        ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(t_682, ctx, ram);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 228u))));
                        // Mask -4097 clears bit 12; it is set again unless the third argument was
                        // 1, e.g. 0x1005 becomes 0x0005 when it is 1 and stays 0x1005 otherwise.
                        ctx->SetS32(2, -4097);
                        ctx->SetU64(3, (ulong)(ctx->GetU64(22) ^ 1ul));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(4) & ctx->GetU64(2)));
                        bool b_710 = ctx->GetU64(3) == ctx->GetU64(0);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 228u), (uint)(ctx->GetU64(2)));
                        if (!b_710)
                        {
                            ctx->SetU64(2, (ulong)(ctx->GetU64(2) | 4096ul));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 228u), (uint)(ctx->GetU64(2)));
                        }
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4u))));
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 8u))));
                        // Unsigned compare of the end word with the limit word decides between
                        // writing in place and calling sub_00173340.
                        ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1u : 0u));
                        bool b_747 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetZ32(4, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(29) + 0u))));
                        if (!b_747)
                        {
                            // In-place append: the end word grows by 2 and the key goes into the
                            // old end slot, e.g. end 0x106 becomes 0x108 and the key lands at
                            // 0x106.
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 8260u))));
                            ctx->SetU64(3, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(2, (int)(ctx->GetS32(2) + 2));
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(20) + 8260u), (uint)(ctx->GetU64(2)));
                            Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(3) + 0u), (ushort)(ctx->GetU32(4)));
                        }
                        else
                        {
                            // Otherwise sub_00173340 receives the header address, the end value
                            // just read, and the address of the key on the stack.
                            ctx->SetU64(4, (ulong)(ctx->GetU64(21) + ctx->GetU64(0)));
                            ctx->SetU64(31, (ulong)(2239724ul));
                            ctx->SetU64(6, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                            sub_00173340(ctx, ram);
                        }
                    }
                }
            }
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128u)));
        }
        // Restores the saved registers and register 31 from the frame, releases the 144 bytes and
        // returns through the dispatcher.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 144));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00222D18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00222D18u, ctx, ram)) return;
        // 112-byte frame: sp+0 to sp+15 is a scratch area passed to three calls on the code 154
        // path, register 31 sits at sp+16, and registers 20 down to 16 at sp+32 up to sp+96.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -112));
        ctx->SetS32(5, (int)((int)(ctx->GetU32(5) << (int)(16))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 96u), ctx->GetVec(16));
        // Register 5 keeps only its sign-extended low 16 bits, so the comparisons below see values
        // such as 148 or 151 whatever the upper half held.
        ctx->SetS32(5, (int)((int)(ctx->GetS32(5) >> (int)(16))));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80u), ctx->GetVec(17));
        ctx->SetS32(2, 148);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64u), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48u), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32u), ctx->GetVec(20));
        // Code 148 takes its own branch that calls sub_002553A8 and returns 1.
        bool b_12 = ctx->GetU64(5) == ctx->GetU64(2);
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 16u), ctx->GetU64(31));
        if (!b_12)
        {
            // Signed split at 149: lower codes are checked only against 141, higher ones against
            // 151 and 154.
            ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 149L) ? 1u : 0u));
            bool b_24 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 141);
            if (!b_24)
            {
                bool b_28 = ctx->GetU64(5) == ctx->GetU64(2);
                // Register 2 is zeroed first so any code below 149 other than 141 returns 0.
                ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                if (b_28)
                {
                    ctx->SetU64(31, (ulong)(2240032ul));
                    // Code 141: sub_00255750 gets the caller's register 4 and the third argument
                    // as its key.
                    ctx->SetU64(5, (ulong)(ctx->GetU64(6) + ctx->GetU64(0)));
                    sub_00255750(ctx, ram);
                    bool b_44 = ctx->GetU64(2) == ctx->GetU64(0);
                    // Register 16 is the returned object plus 132; a zero result skips the rest
                    // but still returns 1.
                    ctx->SetS32(16, (int)(ctx->GetS32(2) + 132));
                    if (!b_44)
                    {
                        ctx->SetS32(5, 29);
                        ctx->SetU64(31, (ulong)(2240052ul));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        sub_00215868(ctx, ram);
                        // Query 29 yields a zero-extended halfword; when it equals 65531 nothing
                        // further happens.
                        ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0u))));
                        ctx->SetU64(2, (ulong)(ctx->GetU64(0) | 65531ul));
                        bool b_79 = ctx->GetU64(3) == ctx->GetU64(2);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                        if (!b_79)
                        {
                            ctx->SetS32(2, 5308416);
                            // The uint sum wraps, so the word is read from 5308416 minus 22888,
                            // i.e. 5285528.
                            ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944408u))));
                            ctx->SetU64(31, (ulong)(2240084ul));
                            ctx->SetS32(5, 29);
                            // The query 29 is repeated because register 2 was reused; its halfword
                            // becomes register 5 for sub_001DFD10, with the word just loaded as
                            // register 4.
                            sub_00215868(ctx, ram);
                            ctx->SetZ32(5, (uint)(Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 0u))));
                            ctx->SetU64(31, (ulong)(2240096ul));
                            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
                            sub_001DFD10(ctx, ram);
                        }
                    }
                    // Code 141 returns 1 on every sub-path, including a zero lookup.
                    ctx->SetS32(2, 1);
                }
            }
            else
            {
                ctx->SetS32(2, 151);
                bool b_134 = ctx->GetU64(5) == ctx->GetU64(2);
                // Above 149, code 151 calls sub_00222898 and anything besides 154 returns 0.
                ctx->SetS32(2, 154);
                if (!b_134)
                {
                    bool b_138 = !(ctx->GetU64(5) == ctx->GetU64(2));
                    ctx->SetU64(2, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                    if (!b_138)
                    {
                        // Code 154: the header at arg+8304 holds a start word and an end word;
                        // register 19 is their byte difference and register 20 keeps the header
                        // address for a later call.
                        ctx->SetS32(18, (int)(ctx->GetS32(4) + 8304));
                        ctx->SetU64(20, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
                        ctx->SetS32(16, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8304u))));
                        ctx->SetS32(17, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4u))));
                        ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1u : 0u));
                        bool b_179 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(19, (int)(ctx->GetS32(17) - ctx->GetS32(16)));
                        // The unsigned start-below-end test skips the loop when the span is empty
                        // or inverted.
                        if (!b_179)
                        {
                            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0u))));
                            while (true)
                            {
                                ctx->SetS32(5, 2);
                                // Each 60-byte entry's first word points at a table: the signed
                                // halfword at +8 is added to the entry address and the word at +12
                                // is called with register 5 set to 2.
                                ctx->SetS32(4, (int)((short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8u))));
                                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12u))));
                                uint t_195 = ctx->GetU32(3);
                                ctx->SetU64(31, (ulong)(2239916ul));
                                ctx->SetS32(4, (int)(ctx->GetS32(16) + ctx->GetS32(4)));
                                RuntimeDispatcher.CallIndirect(t_195, ctx, ram);
                                ctx->SetS32(16, (int)(ctx->GetS32(16) + 60));
                                // The end bound stays as read before the loop, so the calls cannot
                                // lengthen this walk.
                                ctx->SetU64(2, (ulong)((ctx->GetU64(16) < ctx->GetU64(17)) ? 1u : 0u));
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 0u))));
                                    continue;
                                }
                                break;
                            }
                        }
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4u))));
                        ctx->SetS32(2, 4784128);
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 10392u))));
                        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                        // The current end word is lowered by the length measured before the loop:
                        // start 0x1000 and end 0x10B4 give length 180, and an unchanged end
                        // becomes 0x1000.
                        ctx->SetS32(3, (int)(ctx->GetS32(3) - ctx->GetS32(19)));
                        ctx->SetU64(31, (ulong)(2239960ul));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(18) + 4u), (uint)(ctx->GetU64(3)));
                        // sub_001E1C38 gets the scratch area at sp+0 and the word at
                        // 4784128+10392.
                        sub_001E1C38(ctx, ram);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetS32(5, 100);
                        ctx->SetU64(7, (ulong)(ctx->GetU64(20) + ctx->GetU64(0)));
                        ctx->SetU64(6, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(8, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)(2239988ul));
                        ctx->SetU64(9, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                        // sub_001C1148 gets the scratch area, 100, the header address in register
                        // 7, and zero in registers 6, 8 and 9.
                        sub_001C1148(ctx, ram);
                        ctx->SetU64(4, (ulong)(ctx->GetU64(29) + ctx->GetU64(0)));
                        ctx->SetU64(31, (ulong)(2240000ul));
                        ctx->SetS32(5, 2);
                        // sub_001E1C48 receives the scratch area again with register 5 set to 2
                        // before the code returns 1.
                        sub_001E1C48(ctx, ram);
                        ctx->SetS32(2, 1);
                    }
                }
                else
                {
                    ctx->SetU64(31, (ulong)(2240016ul));
                    // Code 151 reaches sub_00222898 with the caller's register 4 and register 6
                    // and the sign-extended code in register 5.
                    sub_00222898(ctx, ram);
                    ctx->SetS32(2, 1);
                }
            }
        }
        else
        {
            ctx->SetU64(31, (ulong)(2240112ul));
            // sub_002553A8 sees register 5 and register 2 both holding 148, with the other
            // argument registers as received.
            sub_002553A8(ctx, ram);
            ctx->SetS32(2, 1);
        }
        // Restores the saved registers and register 31, releases the 112 bytes and returns
        // register 2 to the caller through the dispatcher.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 96u)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80u)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64u)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48u)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32u)));
        ctx->SetU64(31, (ulong)(Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 16u))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 112));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
