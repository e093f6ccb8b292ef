/*
 * Initialises a structure whose address arrives in register 4, but only once: the word at offset
 * 152 acts as a done flag, and when it is already nonzero the function returns 0 in register 2 and
 * changes nothing. On the first call it sets that flag and stores register 7 at offset 156. It
 * then fills fields from offset 36 to 60 by calling sub_0034A810 or sub_0034A8F8 and passing each
 * result to sub_00261738. Next it builds three 16-byte records in stack scratch space with
 * sub_00463750 and copies them into offsets 92 to 139. Finally it hands the structure to
 * sub_002BB5B8, clears offset 148 and returns 1. Registers 16 to 21 and 31 are saved in a 160-byte
 * frame and restored on both paths before leaving through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated
{
    public static unsafe partial class RecompiledFunctions
    {
        // Function: sub_00272378
        public static void sub_00272378(CpuContext* ctx, byte* ram)
        {
            // 2564984 is 0x00272378, the address in the method name. When CheckEntry returns true
            // the whole body is skipped, so no frame is pushed and OnReturn is not called from
            // here.
            if (RuntimeDispatcher.CheckEntry(2564984u, ctx, ram))
            {
                return;
            }
            // Reserves a 160-byte frame below register 29: offsets 64 to 159 hold six 128-bit
            // saved registers, 48 holds register 31, and 0 to 47 are scratch for the records built
            // later. The epilogue adds the same 160 back, so the two must change together.
            ctx->SetS32(29, ctx->GetS32(29) + -160);
            // Registers 16 to 21 are saved as full 128-bit values because the function keeps its
            // own state in them across calls: 17 the structure, 18 the caller's register 8, 20 the
            // caller's register 6, 21 the caller's register 9.
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(18));
            // Adding register 0, which always reads zero in MIPS, makes this a plain copy;
            // register 0 plus register 0 likewise sets a register to zero throughout.
            ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(20));
            ctx->SetU64(18, ctx->GetU64(8) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(19));
            // Register 31 is overwritten before every call below, so the caller's value must be
            // kept here for the final OnReturn.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 152u));
            ctx->SetU64(21, ctx->GetU64(9) + ctx->GetU64(0));
            // A nonzero flag means setup already ran: register 2 becomes 0 and control goes
            // straight to the restore code.
            if (!(ctx->GetU64(2) == ctx->GetU64(0)))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                // The flag at 152 is set to 1 before any other field is filled, so a call made
                // during setup already sees it as done.
                ctx->SetS32(2, 1);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 148u));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 156u, ctx->GetU32(7));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 152u, ctx->GetU32(2));
                // Offset 148 decides the halfwords at 88 and 90: nonzero stores 64 in both plus a
                // word at 68; zero clears both and leaves 68 untouched.
                if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                {
                    ctx->SetS32(2, -1909129216);
                    ctx->SetS32(3, 64);
                    // The word for offset 68 is built in two steps: -1909129216 is 0x8E350000, and
                    // OR-ing 60560 (0xEC90) gives low 32 bits 0x8E35EC90, which is all Write32
                    // stores.
                    ctx->SetU64(2, ctx->GetU64(2) | 60560ul);
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 88u, (ushort)ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 68u, ctx->GetU32(2));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 90u, (ushort)ctx->GetU32(3));
                }
                else
                {
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 90u, (ushort)ctx->GetU32(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 88u, (ushort)ctx->GetU32(0));
                }
                // Register 19 receives this 5308416 in either branch below and keeps it, so every
                // lookup in the next three blocks passes the same first argument, 5308416 + 19760
                // = 5328176.
                ctx->SetS32(16, 5308416);
                // Register 18 picks the callee for the first two lookups: nonzero calls
                // sub_0034A810 with register 6 cleared, zero calls sub_0034A8F8. Register 5 still
                // carries the caller's second argument into this first lookup.
                if (!(ctx->GetU64(18) == ctx->GetU64(0)))
                {
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(16) + 19760);
                    ctx->SetU64(31, 2565128ul);
                    ctx->SetU64(19, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_0034A810(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(17) + 48);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // The lookup result in register 2 may be zero: when nonzero, the word it
                    // points to becomes the value argument, otherwise 0 is passed.
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 2565152ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    // sub_00261738 receives the field address, structure + 48, in register 4 and
                    // the looked-up value in register 5.
                    sub_00261738(ctx, ram);
                }
                else
                {
                    ctx->SetS32(2, 5308416);
                    ctx->SetS32(16, ctx->GetS32(17) + 48);
                    ctx->SetS32(4, ctx->GetS32(2) + 19760);
                    ctx->SetU64(31, 2565180ul);
                    ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_0034A8F8(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 2565200ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00261738(ctx, ram);
                }
                // The second lookup passes the caller's register 6, kept in register 20, as
                // register 5 and targets offset 44; its two branches otherwise follow the first
                // block.
                ctx->SetS32(4, ctx->GetS32(19) + 19760);
                if (!(ctx->GetU64(18) == ctx->GetU64(0)))
                {
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2565224ul);
                    ctx->SetS32(16, ctx->GetS32(17) + 44);
                    sub_0034A810(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 2565244ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00261738(ctx, ram);
                }
                else
                {
                    ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
                    ctx->SetU64(31, 2565264ul);
                    ctx->SetS32(4, ctx->GetS32(19) + 19760);
                    sub_0034A8F8(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(17) + 44);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 2565288ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00261738(ctx, ram);
                }
                // Register 21 decides the third lookup, which uses sub_0034A810 either way:
                // nonzero passes it as register 5 and writes 0 to offset 36; zero substitutes
                // 4980736 - 1648 = 4979088 and writes 1, so offset 36 records which source filled
                // offset 52.
                if (!(ctx->GetU64(21) == ctx->GetU64(0)))
                {
                    ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(19) + 19760);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetU64(31, 2565368ul);
                    ctx->SetS32(16, ctx->GetS32(17) + 52);
                    sub_0034A810(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 2565388ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00261738(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36u, ctx->GetU32(0));
                }
                else
                {
                    ctx->SetS32(5, 4980736);
                    ctx->SetS32(4, ctx->GetS32(19) + 19760);
                    ctx->SetS32(5, ctx->GetS32(5) + -1648);
                    ctx->SetU64(31, 2565316ul);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0034A810(ctx, ram);
                    ctx->SetS32(16, ctx->GetS32(17) + 52);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    }
                    ctx->SetU64(31, 2565340ul);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    sub_00261738(ctx, ram);
                    ctx->SetS32(3, 1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 36u, ctx->GetU32(3));
                }
                // Register 16 becomes 4980736 - 1656 = 4979080 and goes directly, not
                // dereferenced, as register 5 to both following sub_00261738 calls for offsets 56
                // and 60. The second call relies on register 16 being preserved across the first,
                // as MIPS callee-saved registers are.
                ctx->SetS32(16, 4980736);
                ctx->SetS32(4, ctx->GetS32(17) + 56);
                ctx->SetS32(16, ctx->GetS32(16) + -1656);
                ctx->SetU64(31, 2565412ul);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_00261738(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(31, 2565424ul);
                ctx->SetS32(4, ctx->GetS32(17) + 60);
                sub_00261738(ctx, ram);
                ctx->SetS32(4, 4980736);
                ctx->SetS32(3, 1);
                ctx->SetS32(9, ctx->GetS32(4) + -1632);
                // A LoadDoubleLeft/Right pair at +7 and +0 is the MIPS idiom for an 8-byte load
                // from a possibly unaligned address. With the matching store pair, it copies 8
                // bytes from 4980736 - 1632 = 4979104 to stack offset 16.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(9) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(9));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 16u);
                ctx->SetS32(5, 3);
                ctx->SetS32(2, 2621440);
                // Fixed starting words: offset 0 = 1, 4 = 0, 8 = 3, 12 = 0, 16 = 1, 20 = 1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8u, ctx->GetU32(5));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 20u, ctx->GetU32(3));
                ctx->SetS32(19, ctx->GetS32(29) + 16);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                // 2621440 - 25024 = 2596416 becomes the last word, at stack offset 12, of the
                // first record.
                ctx->SetS32(16, ctx->GetS32(2) + -25024);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4u, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 16u, ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12u, ctx->GetU32(0));
                // The scratch record at stack 0 to 15 is 8 bytes at 0, the structure address at 8
                // and register 16 at 12.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(17));
                // With a nonzero structure address, sub_00463750 gets stack offset 0 in register
                // 4, the 8-byte source at stack 16 in register 5 and 8 in register 6. Otherwise
                // only a zero word goes to offset 0. Both paths store register 16 at offset 12
                // afterwards.
                if (!(ctx->GetU64(17) == ctx->GetU64(0)))
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 2565516ul);
                    ctx->SetS32(6, 8);
                    sub_00463750(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));
                }
                ctx->SetS32(2, 2621440);
                ctx->SetS32(3, 4980736);
                // Register 18 is no longer needed as a selector and now keeps 2621440, so the
                // third record can derive the same 2621440 - 24904 = 2596536 that the second
                // record uses.
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(29));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8u);
                // The finished record at stack 0 to 15 is copied into the structure at 92 to 107.
                // The next two records reuse the same scratch slots and land at 108 to 123 and 124
                // to 139.
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(17) + 99u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(17) + 92u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(17) + 107u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(17) + 100u);
                ctx->SetS32(16, ctx->GetS32(2) + -24904);
                // The second record's 8-byte source is 4980736 - 1624 = 4979112, copied to stack
                // 32 and passed as register 5 from there, not from stack 16.
                ctx->SetS32(6, ctx->GetS32(3) + -1624);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(6) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(6));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 39u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 32u);
                ctx->SetS32(5, ctx->GetS32(29) + 32);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(17));
                if (!(ctx->GetU64(17) == ctx->GetU64(0)))
                {
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2565624ul);
                    ctx->SetS32(6, 8);
                    sub_00463750(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));
                }
                ctx->SetS32(2, 4980736);
                ctx->SetS32(16, ctx->GetS32(18) + -24904);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(29));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 15u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29) + 8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(17) + 115u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(17) + 108u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 123u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17) + 116u);
                // The third source, 4980736 - 1616 = 4979120, is copied back into stack 16 and
                // reached through register 19, which still holds stack + 16.
                ctx->SetS32(7, ctx->GetS32(2) + -1616);
                Ps2Memory.LoadDoubleLeft(ctx, ram, 4, ctx->GetU32(7) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 4, ctx->GetU32(7));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 4, ctx->GetU32(29) + 23u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 4, ctx->GetU32(29) + 16u);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, ctx->GetU32(17));
                if (!(ctx->GetU64(17) == ctx->GetU64(0)))
                {
                    ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    ctx->SetU64(31, 2565724ul);
                    ctx->SetS32(6, 8);
                    sub_00463750(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));
                }
                else
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12u, ctx->GetU32(16));
                }
                ctx->SetS32(2, 4980736);
                // Offset 140 receives 4980736 - 1608 = 4979128 just before the final call.
                ctx->SetS32(2, ctx->GetS32(2) + -1608);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(29) + 7u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(29));
                Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(29) + 15u);
                Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(29) + 8u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(17) + 131u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(17) + 124u);
                Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(17) + 139u);
                Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(17) + 132u);
                ctx->SetU64(31, 2565792ul);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 140u, ctx->GetU32(2));
                // sub_002BB5B8 gets the structure in register 4 only after every field above is
                // written; offset 148 is cleared and 1 returned only after it comes back.
                sub_002BB5B8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 148u, ctx->GetU32(0));
                ctx->SetS32(2, 1);
            }
            // Restores the saved registers from the same offsets they were stored at, on both the
            // already-done and the setup path.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetS32(29, ctx->GetS32(29) + 160);
            // OnReturn is given the caller's return address reloaded from the stack, not the
            // constants written to register 31 before each call.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
