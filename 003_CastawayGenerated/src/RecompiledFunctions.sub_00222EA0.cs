/*
 * Registers the record whose address arrives in register 5 under a 16-bit id, in tables reached
 * from the base address in register 4. It returns the id in register 2, or 0 when the id is not
 * positive or its main-table slot is already filled. An id of 0 is replaced by the first free
 * main-table slot, 16383 by a free slot of a 16-word side table, and other ids first grow the main
 * table to fit. The record is then stored and linked into a list at the front or back, depending
 * on register 7, and two indirect calls on it feed values into further arrays.
 */
#pragma warning disable CS0219, CS0414, CS8981
using Castaway.Core;
using System.Runtime.Intrinsics;
namespace Castaway.Generated;

public static partial class RecompiledFunctions {
    public static unsafe void sub_00222EA0(CpuContext* ctx, byte* ram) {
        // When CheckEntry returns true, the method returns before pushing a frame or touching any
        // register, so nothing below runs.
        if (RuntimeDispatcher.CheckEntry(0x222EA0, ctx, ram)) return;
        // Opens a 432-byte frame. The bottom area is passed to sub_003D6990, offsets 256–271 hold
        // scratch words whose addresses are passed to callees, 272 holds register 31, and 288–431
        // hold the saved 128-bit registers. All of these are restored before the matching +432 at
        // the end.
        ctx->SetS32(29, (ctx->GetS32(29) + unchecked((int)-432)));
        // Shifting left and then arithmetically right by 16 keeps only the low half of register 6,
        // sign-extended, in register 17. For example, 0x0001FFFF becomes -1 and 5 stays 5, and a
        // negative result makes the method return 0.
        ctx->SetS32(6, (ctx->GetS32(6) << 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 416u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 400u, ctx->GetVec(17));
        // Adding register 0 copies a register, since register 0 is the zero value that every test
        // below compares against. Register 16 keeps the base, 18 the record and 30 the register 7
        // flag; these saved registers are the ones read after each call below.
        ctx->SetU64(16, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 384u, ctx->GetVec(18));
        ctx->SetS32(17, (ctx->GetS32(6) >> 16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288u, ctx->GetVec(30));
        ctx->SetU64(18, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 368u, ctx->GetVec(19));
        ctx->SetU64(30, (ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 352u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 336u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 320u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304u, ctx->GetVec(23));
        // Id 0 asks for a free main-table slot to be found; any non-zero id skips this search.
        bool cmp_r_a = !((ctx->GetU64(17) == ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 272u, ctx->GetU64(31));
        if (!cmp_r_a) {
            ctx->SetS32(2, 4849664);
            // The main table is a begin/end/limit word triple at base+8328. Its entry count is
            // (end - begin) >> 2, and id k maps to the word at begin + (k - 1) * 4.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8328u));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + unchecked((uint)-592))));
            ctx->SetS32(6, 1);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8332u));
            ctx->SetS32(17, 1025);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 332u));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(5)));
            ctx->SetU64(3, (ctx->GetU64(3) ^ 2UL));
            ctx->SetS32(8, (ctx->GetS32(2) >> 2));
            // The search starts at id 1025 when the word at offset 332 of the object read from the
            // fixed address equals 2, because the XOR then gives 0. Otherwise it starts at id 1.
            if ((ctx->GetU64(3) != ctx->GetU64(0))) {
                ctx->SetU64(17, ctx->GetU64(6));
            }
            // If the table holds fewer entries than the start id, the start id is used as is, even
            // though its slot lies past the end.
            ctx->SetU64(2, ((ctx->GetU64(8) < ctx->GetU64(17)) ? 1UL : 0UL));
            bool cmp_r_b = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetU64(7, (ctx->GetU64(5) + ctx->GetU64(0)));
            if (!cmp_r_b) {
                ctx->SetS32(2, (ctx->GetS32(17) + unchecked((int)-1)));
                ctx->SetS32(2, (ctx->GetS32(2) << 2));
                ctx->SetS32(2, (ctx->GetS32(7) + ctx->GetS32(2)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                // A zero word in the start id's slot means the slot is free and that id is kept;
                // otherwise the loop scans forward.
                bool cmp_r_c = ((ctx->GetU64(3) == ctx->GetU64(0)));
                ctx->SetS32(2, (ctx->GetS32(17) << 2));
                if (!cmp_r_c) {
                    // Registers 2 and 3 carry candidate ids in their upper 16 bits and step by
                    // 65536 per pass. Register 5 walks the slot addresses from begin + (start - 1)
                    // * 4.
                    ctx->SetS32(4, (ctx->GetS32(17) << 16));
                    ctx->SetS32(3, 65536);
                    ctx->SetS32(2, (ctx->GetS32(2) + unchecked((int)-4)));
                    ctx->SetS32(3, (ctx->GetS32(4) + ctx->GetS32(3)));
                    ctx->SetS32(5, (ctx->GetS32(2) + ctx->GetS32(7)));
                    ctx->SetU64(4, (ctx->GetU64(8) + ctx->GetU64(0)));
                    ctx->SetS32(6, 65536);
                    ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
                    bool cmp_r_e;
                    // Each pass tries the next id and stops at the first id whose slot is zero, or
                    // at count + 1 once ids pass the end. Example with start 1 and count 3: slots
                    // [A, 0, B] give id 2, and slots [A, B, C] give id 4.
                    do {
                        ctx->SetS32(5, (ctx->GetS32(5) + 4));
                        ctx->SetS32(17, (ctx->GetS32(2) >> 16));
                        ctx->SetU64(2, (ctx->GetU64(17) & 65535UL));
                        ctx->SetU64(2, ((ctx->GetU64(4) < ctx->GetU64(2)) ? 1UL : 0UL));
                        bool cmp_r_d = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetS32(3, (ctx->GetS32(3) + ctx->GetS32(6)));
                        if (cmp_r_d) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                        cmp_r_e = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetU64(2, (ctx->GetU64(3) + ctx->GetU64(0)));
                    } while (cmp_r_e);
                }
            }
        }
        // From here on, register 17 holds the id to register. A zero or negative id skips all
        // work, so the method returns the 0 set just below.
        bool pair_false = (ctx->GetS64(17) <= 0L);
        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
        if (!pair_false) {
            // Id 16383 is not stored as given. It is replaced by an id from 16384 upward, chosen
            // from the 16-word side table at base+8344, where id 16384 + i uses word i.
            ctx->SetS32(2, 16383);
            bool cmp_r_f = !((ctx->GetU64(17) == ctx->GetU64(2)));
            ctx->SetS32(3, (ctx->GetS32(16) + 8328));
            bool runTail = true;
            if (!cmp_r_f) {
                // If side-table word 0 is zero, id 16384 is used directly.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8344u));
                bool cmp_r_g = ((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(17, 16384);
                if (!cmp_r_g) {
                    ctx->SetS32(3, (ctx->GetS32(16) + 8344));
                    // Register 4 starts with 16385 in its upper half, so the loop tests ids 16385,
                    // 16386 and so on against side-table words 1, 2 and so on. It stops at the
                    // first zero word, or at id 16399 once all 15 further words are taken.
                    ctx->SetS32(4, 1073807360);
                    ctx->SetS32(5, 65536);
                    ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
                    bool cmp_r_i;
                    do {
                        ctx->SetS32(3, (ctx->GetS32(3) + 4));
                        ctx->SetS32(17, (ctx->GetS32(2) >> 16));
                        ctx->SetU64(2, ((ctx->GetS64(17) < 16399L) ? 1UL : 0UL));
                        bool cmp_r_h = ((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(5)));
                        if (cmp_r_h) break;
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        cmp_r_i = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetU64(2, (ctx->GetU64(4) + ctx->GetU64(0)));
                    } while (cmp_r_i);
                }
            } else {
                // Every other positive id goes through the main table. Register 22 keeps the id as
                // the entry count the table must reach, and register 23 keeps id - 1 as the slot
                // index.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8328u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 4u)));
                ctx->SetU64(5, (ctx->GetU64(17) & 65535UL));
                ctx->SetU64(20, (ctx->GetU64(3) + ctx->GetU64(0)));
                ctx->SetU64(7, (ctx->GetU64(4) + ctx->GetU64(0)));
                ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(4)));
                ctx->SetU64(22, (ctx->GetU64(5) + ctx->GetU64(0)));
                ctx->SetS32(2, (ctx->GetS32(2) >> 2));
                // While the table has fewer entries than the id, each pass appends one zero word
                // to the main table and one to the parallel triple at base+24. Both therefore grow
                // in step until slot id - 1 exists.
                ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(5)) ? 1UL : 0UL));
                bool cmp_r_j = ((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(23, (ctx->GetS32(17) + unchecked((int)-1)));
                if (!cmp_r_j) {
                    ctx->SetU64(19, (ctx->GetU64(20) + ctx->GetU64(0)));
                    ctx->SetS32(21, (ctx->GetS32(29) + 256));
                    bool cmp_r_m;
                    do {
                        // Zero is stored at end and end advances by 4 when end is below limit.
                        // Otherwise sub_00243F40 receives the triple in register 4 and, in
                        // register 6, the address of the zero just written at frame offset 256.
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8u));
                        ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL));
                        bool cmp_r_k = ((ctx->GetU64(2) == ctx->GetU64(0)));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 256u, unchecked((uint)(int)((int)ctx->GetU32(0))));
                        if (!cmp_r_k) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8332u));
                            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(2, (ctx->GetS32(2) + 4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8332u, unchecked((uint)(int)((int)ctx->GetU32(2))));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), unchecked((uint)(int)((int)ctx->GetU32(0))));
                        } else {
                            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                            // Register 31 is set before each call. Its value on entry was saved at
                            // frame offset 272 and is restored at the end.
                            ctx->SetU64(31, 2240584UL);
                            ctx->SetU64(6, (ctx->GetU64(21) + ctx->GetU64(0)));
                            sub_00243F40(ctx, ram);
                        }
                        // The same append runs on the triple at base+24, with the zero at frame
                        // offset 260 as the operand for sub_0011CBC0 when that array is full.
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 260u, unchecked((uint)(int)((int)ctx->GetU32(0))));
                        ctx->SetS32(4, (ctx->GetS32(16) + 24));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                        ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL));
                        bool cmp_r_l = ((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetS32(6, (ctx->GetS32(29) + 260));
                        if (!cmp_r_l) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28u));
                            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(2, (ctx->GetS32(2) + 4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 28u, unchecked((uint)(int)((int)ctx->GetU32(2))));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), unchecked((uint)(int)((int)ctx->GetU32(0))));
                        } else {
                            ctx->SetU64(31, 2240644UL);
                            sub_0011CBC0(ctx, ram);
                        }
                        // Begin is reloaded on every pass, since the growth call may move the
                        // array. Register 7 carries the current begin to the slot lookup after the
                        // loop.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8328u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4u));
                        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                        ctx->SetS32(2, (ctx->GetS32(2) >> 2));
                        ctx->SetU64(2, ((ctx->GetU64(2) < ctx->GetU64(22)) ? 1UL : 0UL));
                        cmp_r_m = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetU64(7, (ctx->GetU64(3) + ctx->GetU64(0)));
                    } while (cmp_r_m);
                }
                // Reads slot id - 1; a non-zero word means the id is already in use.
                ctx->SetS32(2, (ctx->GetS32(23) << 2));
                ctx->SetS32(2, (ctx->GetS32(7) + ctx->GetS32(2)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                bool cmp_r_n = ((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(5, 4980736);
                // For a taken id, the word at offset 236 of the existing entry and of the new
                // record is followed. Each one's word at offset 20 is passed, with the id and the
                // frame-bottom address, to sub_003D6990, and the method then returns 0 without
                // storing anything.
                if (!cmp_r_n) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 236u));
                    ctx->SetS32(5, (ctx->GetS32(5) + unchecked((int)-23960)));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                    ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                    ctx->SetU64(31, 2240724UL);
                    ctx->SetU64(4, (ctx->GetU64(29) + ctx->GetU64(0)));
                    sub_003D6990(ctx, ram);
                    // A zero byte goes at frame offset 255, the last byte below the scratch word
                    // at offset 256.
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 255u, unchecked((byte)((byte)ctx->GetU32(0))));
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    runTail = false;
                }
            }
            // This store phase is reached by ids from the side-table search and by main-table ids
            // whose slot was free.
            if (runTail) {
                ctx->SetS32(3, (ctx->GetS32(17) + unchecked((int)-16384)));
                ctx->SetU64(2, (ctx->GetU64(3) & 65535UL));
                // For ids 16384–16399, (id - 16384) & 0xFFFF is below 16, so they go to the side
                // table. Smaller ids wrap to large values (id 5 gives 49157) and use the main
                // table.
                ctx->SetU64(2, ((ctx->GetU64(2) < 16UL) ? 1UL : 0UL));
                bool cmp_r_o = ((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(2, (ctx->GetS32(3) << 2));
                if (!cmp_r_o) {
                    ctx->SetS32(2, (ctx->GetS32(16) + ctx->GetS32(2)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8344u, ctx->GetU32(18));
                } else {
                    // On the main-table path, the record goes into slot id - 1, and the matching
                    // word of the parallel array at base+24 is set to 0xFFFF.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8328u));
                    ctx->SetS32(3, (ctx->GetS32(17) + unchecked((int)-1)));
                    ctx->SetS32(3, (ctx->GetS32(3) << 2));
                    ctx->SetU64(5, (ctx->GetU64(0) | 65535UL));
                    ctx->SetS32(4, (ctx->GetS32(4) + ctx->GetS32(3)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(18));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24u));
                    ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(5));
                }
                // Register 30, the incoming register 7, decides how the record joins the list
                // whose head is at base+40, tail at base+44 and link at record offset 184.
                // Non-zero appends at the tail, and zero pushes at the head.
                bool cmp_r_p = ((ctx->GetU64(30) == ctx->GetU64(0)));
                // The id is kept in the record at offset 192 as a 16-bit value.
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(18) + 192u, unchecked((ushort)((ushort)ctx->GetU32(17))));
                if (!cmp_r_p) {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                    bool cmp_r_q = ((ctx->GetU64(2) == ctx->GetU64(0)));
                    // To append, the old tail's link is set to the record; on an empty list the
                    // record becomes both head and tail.
                    if (!cmp_r_q) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 184u, ctx->GetU32(18));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(18));
                    } else {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(18));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(18));
                    }
                } else {
                    // To push, the record's link takes the old head, and the tail is set only when
                    // the list was empty.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 40u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 184u, ctx->GetU32(2));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 40u, ctx->GetU32(18));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 44u));
                    bool cmp_r_r = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    if (!cmp_r_r) {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 44u, ctx->GetU32(18));
                    }
                }
                // The record's word at offset 80 points to a table. Each entry in it pairs a
                // signed 16-bit offset, added to the record address to form the register 4
                // argument, with the word called through CallIndirect; this call uses the entry at
                // 16/20.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                uint indirect_target_0 = ctx->GetU32(2);
                ctx->SetU64(31, 2240884UL);
                ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(indirect_target_0, ctx, ram);
                ctx->SetU64(7, (ctx->GetU64(2) + ctx->GetU64(0)));
                bool cmp_r_s = ((ctx->GetU64(7) == ctx->GetU64(0)));
                // A non-zero result is kept at frame offset 264 and appended to the triple at
                // base+8272. When that array is full, sub_001D1DD8 gets the value through the
                // pointer in register 6.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 264u, ctx->GetU32(2));
                if (!cmp_r_s) {
                    ctx->SetS32(4, (ctx->GetS32(16) + 8272));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                    ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL));
                    bool cmp_r_t = ((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetS32(6, (ctx->GetS32(29) + 264));
                    if (!cmp_r_t) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8276u));
                        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                        ctx->SetS32(2, (ctx->GetS32(2) + 4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8276u, unchecked((uint)(int)((int)ctx->GetU32(2))));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), unchecked((uint)(int)((int)ctx->GetU32(7))));
                    } else {
                        ctx->SetU64(31, 2240952UL);
                        sub_001D1DD8(ctx, ram);
                    }
                }
                // A second call goes through the same table, using the entry at 8/12, and its
                // result is kept at frame offset 268.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8u));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12u));
                uint indirect_target_1 = ctx->GetU32(2);
                ctx->SetU64(31, 2240972UL);
                ctx->SetS32(4, (ctx->GetS32(18) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(indirect_target_1, ctx, ram);
                ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                bool cmp_r_u = ((ctx->GetU64(3) == ctx->GetU64(0)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 268u, ctx->GetU32(2));
                // For a non-zero result, sub_0019ECD0 is given the word at its offset 236. The
                // object it returns is then called through its own table entry at 112/116, with 15
                // in register 5.
                if (!cmp_r_u) {
                    ctx->SetU64(31, 2240992UL);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236u));
                    sub_0019ECD0(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(5, 15);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 112u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 116u));
                    uint indirect_target_2 = ctx->GetU32(6);
                    ctx->SetU64(31, 2241016UL);
                    ctx->SetS32(4, (ctx->GetS32(2) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(indirect_target_2, ctx, ram);
                    // Only the low 16 bits of that result count, since the left shift discards the
                    // rest; for example, 0x10000 is treated as zero.
                    ctx->SetS32(2, (ctx->GetS32(2) << 16));
                    bool cmp_r_v = ((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetS32(4, (ctx->GetS32(16) + 8288));
                    // When they are non-zero, the value at frame offset 268 is appended to the
                    // triple at base+8288, with sub_001D3E30 as the full-array path.
                    if (!cmp_r_v) {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8u));
                        ctx->SetU64(2, ((ctx->GetU64(5) < ctx->GetU64(2)) ? 1UL : 0UL));
                        bool cmp_r_w = ((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetS32(6, (ctx->GetS32(29) + 268));
                        if (!cmp_r_w) {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8292u));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 268u));
                            ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                            ctx->SetS32(2, (ctx->GetS32(2) + 4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8292u, unchecked((uint)(int)((int)ctx->GetU32(2))));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), unchecked((uint)(int)((int)ctx->GetU32(4))));
                        } else {
                            ctx->SetU64(31, 2241084UL);
                            sub_001D3E30(ctx, ram);
                        }
                    }
                }
                // Reads the word at offset 156 of a block at a fixed address. sub_00339300 runs
                // only when that word is non-null and the word at its offset 32 is zero.
                ctx->SetS32(2, unchecked((int)5308416));
                ctx->SetS32(4, (ctx->GetS32(2) + 19376));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 156u));
                bool cmp_r_x = ((ctx->GetU64(2) == ctx->GetU64(0)));
                // Both branches leave the id in register 2 as the success return value. It is set
                // again after the call because the call may change register 2.
                if (cmp_r_x) {
                    ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
                } else {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 32u));
                    bool cmp_r_y = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
                    if (!cmp_r_y) {
                        ctx->SetU64(31, 2241124UL);
                        ctx->SetS32(4, (ctx->GetS32(4) + 4));
                        sub_00339300(ctx, ram);
                        ctx->SetU64(2, (ctx->GetU64(17) + ctx->GetU64(0)));
                    }
                }
            }
        }
        // Restores the saved registers and register 31 from the frame, then pops the 432 bytes so
        // register 29 equals its value on entry.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 416u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 400u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 384u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 368u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 352u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 336u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 320u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 272u));
        ctx->SetS32(29, (ctx->GetS32(29) + 432));
        // OnReturn receives register 31 as restored, which is its value on entry, since every
        // value written to it before a call is overwritten by the restore.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
