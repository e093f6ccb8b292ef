/*
 * Processes the array of 80-byte records owned by the object passed in register 4, working on the
 * emulated register state in ctx and on ram. It first hands the owner's first word to a global
 * object's method slot and clears it. It then gets a working object from the same global object
 * and keeps it in register 20 across all later calls; every method slot used is a table entry
 * pairing a signed 16-bit this-adjustment with a function address. For each record it replays a
 * short byte list, may rebuild a four-bytes-per-element buffer from 16-bit samples scaled between
 * two floats taken from the second argument, and makes one of four handling calls chosen by owner
 * flags, a frame switch and record fields. Afterwards it closes the working object, stores a new
 * first word into the owner, may run sub_003F95B8 on every record, and sets the second argument's
 * word at offset 16 to 0 or 1.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{

    // Function at 0x003fc7b0, 1845 bytes
    public static unsafe void sub_003FC7B0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true the whole body is skipped, including the frame setup, so
        // nothing below runs for that entry.
        if (RuntimeDispatcher.CheckEntry(0x003FC7B0, ctx, ram)) return;
        // Reserves a 208-byte frame on register 29 (the MIPS stack pointer). Offsets 0 and 8 carry
        // extra call arguments, 16-24 hold spilled values, 32 holds the return address, 48-176
        // hold the saved 128-bit registers and 192-200 the FPU registers; the matching add before
        // return releases it.
        ctx->SetS32(29, ctx->GetS32(29) - 208);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
        // Register 18 keeps the first argument, the owning object, for the whole call. Its old
        // value was saved two lines above, and adding register 0, which always reads zero, makes
        // this a plain move.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(30));
        // Register 31 must be saved because every call below overwrites it with a return address;
        // it is reloaded just before OnReturn.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
        // FPU registers 21 and 20 are saved before being reused for the upper and lower bounds
        // read from the second argument at offsets 12 and 8.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 200u, ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 192u, ctx->GetFpuBits(20));
        // The second argument pointer is spilled to offset 16 because register 5 is reused as an
        // argument register for nearly every call. It is read back before sub_003DE5E0 and again
        // at the end to update its word at offset 16.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(5));
        // Follows the second argument's word at offset 4 to another record, whose words at 28 and
        // 12 go to frame offsets 24 and 20. They act as two separate switches: offset 24 non-zero
        // enables the per-record buffer rebuild and the sub_0042A130 path; offset 20 being zero
        // enables the closing per-record pass.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 28u));
        // Register 5 receives the owner's first word here so that, when it is non-zero, it becomes
        // the second argument of the slot 184/188 call below.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        // A non-zero owner first word goes to slot 184/188 of the global object and is then
        // cleared; a zero one skips the call.
        var _cond_00a33104 = ctx->GetU64(5) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
        if (!_cond_00a33104)
        {
            // The global object is reached through a pointer stored at 0x4a0000 + 1832. Its first
            // word is a method table: the signed halfword at a slot is added to the object pointer
            // to form register 4, and the word after it is the address given to CallIndirect.
            ctx->SetS32(2, 4849664); /* lui $2, 0x4a */
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832u));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 184u));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188u));
            var ra_00a33130 = ctx->GetU32(3);
            // Register 31 is loaded with the address following the call site before each call, as
            // a MIPS jal would do, so the callee returns to the right place.
            ctx->SetU64(31, 4180012u); /* addiu $31, $0, 0x3fc82c */
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(ra_00a33130, ctx, ram);
            // Storing register 0 clears the owner's first word once the slot has received it.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
        }
        // Slot 144/148 of the same global object is called with register 5 set to 1; its return
        // value becomes the working object kept in register 20 for the rest of the function.
        ctx->SetS32(3, 4849664); /* lui $3, 0x4a */
        ctx->SetS32(5, 1); /* addiu $5, $0, 0x1 */
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1832u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148u));
        var ra_00a33190 = ctx->GetU32(2);
        ctx->SetU64(31, 4180048u); /* addiu $31, $0, 0x3fc850 */
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ra_00a33190, ctx, ram);
        ctx->SetU64(20, ctx->GetU64(2) + ctx->GetU64(0));
        // sub_003DE5E0 gets the working object plus 92 in register 4 and, in register 5, the first
        // word pointed to by the saved second argument.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(4, ctx->GetS32(20) + 92);
        ctx->SetU64(31, 4180068u); /* addiu $31, $0, 0x3fc864 */
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        sub_003DE5E0(ctx, ram);
        // Looks up a record from the owner's word at offset 8: take its word at 20 if non-zero,
        // otherwise follow its word at 24 and take that object's word at 20, giving zero when the
        // word at 24 is zero. The same lookup recurs in the branches below and near the end.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        var _cond_00a331f8 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 5 defaults to 0 and becomes the flag passed to slot 544/548; it stays 0 when
        // the lookup finds nothing.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_cond_00a331f8)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
            var _cond_00a33208 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_cond_00a33208)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            }
        }
        // With no record found, the flag stays 0 and only the working object's method table at
        // offset 96 is fetched.
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
        }
        else
        {
            // Register 6 keeps the owner's offset-8 object so each nested branch can repeat the
            // lookup from it.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
            var _cond_00a3324c = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_cond_00a3324c)
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
                var _cond_00a3325c = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_cond_00a3325c)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                }
            }
            // The byte at offset 26 of the found record's object at offset 48 sets the flag. The
            // values 0, 2 and 3 leave register 5 at 0, and any other value sets it to 1; a byte of
            // 5, for instance, reaches the XOR below, gives 6, and so yields 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 26u));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
            }
            else
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
                var _cond_00a332dc = !(ctx->GetU64(2) == ctx->GetU64(0));
                // A non-zero word at 20 skips the fallback through offset 24, and control joins at
                // the type-byte check.
                if (_cond_00a332dc)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
                    goto _block_00a332e8;
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
                var _cond_00a332c4 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (!_cond_00a332c4)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
            _block_00a332e8:;
                ctx->SetS32(4, 2); /* addiu $4, $0, 0x2 */
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 26u));
                // A type byte of 2 also keeps the flag at 0.
                if (ctx->GetU64(3) == ctx->GetU64(4))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20u));
                    var _cond_00a33340 = !(ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                    if (!_cond_00a33340)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24u));
                        var _cond_00a33350 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!_cond_00a33350)
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20u));
                        }
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 48u));
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 26u));
                    // XOR with 3 gives zero only for a byte of 3, so the unsigned compare against
                    // zero yields 1 for every other value reaching this point.
                    ctx->SetU64(2, ctx->GetU64(2) ^ 3u);
                    ctx->SetU64(5, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
                }
            }
        }
        // Register 19 is the record index, starting at 0. It is set before the call and read after
        // it, so it relies on the callee keeping callee-saved registers intact.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        // Slot 544/548 of the working object's table is called with the flag chosen above in
        // register 5; after the loop the same slot is called again with 0.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 544u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 548u));
        var ra_00a333bc = ctx->GetU32(2);
        ctx->SetU64(31, 4180276u); /* addiu $31, $0, 0x3fc934 */
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ra_00a333bc, ctx, ram);
        // Register 23 points at the owner's array descriptor at offset 20: its word 0 is the base
        // of the 80-byte records, and its word 4 (owner offset 24) is the record count. The count
        // is re-read on each iteration, so a count changed by a callee takes effect.
        ctx->SetS32(3, ctx->GetS32(18) + 20);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
        // A signed count of zero or less skips the whole per-record loop.
        var _cond_00a333d0 = ctx->GetS64(2) <= 0L;
        ctx->SetU64(23, ctx->GetU64(3) + ctx->GetU64(0));
        if (!_cond_00a333d0)
        {
            ctx->SetS32(22, 80); /* addiu $22, $0, 0x50 */
            // Each index*80 product is written to LO and HI as a MIPS mult does, and its low 32
            // bits give the record's byte offset; record 3, for example, starts 240 bytes into the
            // array. The product is recomputed wherever it is needed because calls clobber
            // caller-saved registers.
            var _result_0 = (long)(int)ctx->GetS32(19) * (long)(int)ctx->GetS32(22);
            ctx->LO = (ulong)(int)_result_0;
            ctx->HI = (ulong)(int)(_result_0 >> 32);
            ctx->SetS32(4, (int)_result_0);
            while (true)
            {
                // A record is processed only when its word at 72 is non-zero. Register 30 holds
                // the next index so that it survives the calls in the body.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72u));
                var _cond_00a33418 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(30, ctx->GetS32(19) + 1);
                if (!_cond_00a33418)
                {
                    // The byte at 71 counts the bytes stored from offset 64 of the record; each
                    // byte goes, with its position, to slot 232/236 of the working object's table.
                    ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 71u));
                    var _cond_00a33428 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!_cond_00a33428)
                    {
                        ctx->SetS32(3, 80); /* addiu $3, $0, 0x50 */
                        var _result_1 = (long)(int)ctx->GetS32(19) * (long)(int)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)_result_1;
                        ctx->HI = (ulong)(int)(_result_1 >> 32);
                        ctx->SetS32(17, (int)_result_1);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                        // Runs as a do-while because the count was already checked non-zero.
                        // Register 16 is incremented before the call, but register 5 already holds
                        // the old position, so a count of 3 gives positions 0, 1 and 2, and then 3
                        // < 3 ends the loop. The count is re-read after each call and compared
                        // unsigned.
                        while (true)
                        {
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                            // The method table is fetched again from offset 96 on every pass
                            // because register 3 does not survive the call.
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232u));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236u));
                            ctx->SetS32(16, ctx->GetS32(16) + 1);
                            ctx->SetZ32(6, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 64u));
                            var ra_00a33508 = ctx->GetU32(7);
                            ctx->SetU64(31, 4180392u); /* addiu $31, $0, 0x3fc9a8 */
                            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(ra_00a33508, ctx, ram);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 71u));
                            ctx->SetU64(3, (ulong)((ctx->GetU64(16) < ctx->GetU64(3)) ? 1 : 0));
                            if (ctx->GetU64(3) == ctx->GetU64(0))
                            {
                                break;
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                        }
                    }
                }
                // The switch saved at frame offset 24 decides whether this record's element buffer
                // is rebuilt.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                var _cond_00a33568 = ctx->GetU64(2) == ctx->GetU64(0);
                var _result_2 = (long)(int)ctx->GetS32(19) * (long)(int)ctx->GetS32(22);
                ctx->LO = (ulong)(int)_result_2;
                ctx->HI = (ulong)(int)(_result_2 >> 32);
                ctx->SetS32(17, (int)_result_2);
                if (!_cond_00a33568)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                    // Register 16 is set to 0x590000 and relied on across sub_00412C50, so the
                    // same base minus 16576 can be passed again to sub_00412CE0 below.
                    ctx->SetS32(16, 5832704); /* lui $16, 0x59 */
                    ctx->SetS32(6, 16); /* addiu $6, $0, 0x10 */
                    ctx->SetS32(4, ctx->GetS32(16) - 16576);
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
                    // The record's word at 44 is the element count. Shifting it left by 2 passes
                    // four bytes per element, with 16 in register 6. The result of sub_00412C50 is
                    // kept in register 21 as the new buffer, which the loop fills four bytes per
                    // element.
                    ctx->SetS32(5, (int)((uint)ctx->GetU32(5)) << 2);
                    ctx->SetU64(31, 4180464u); /* addiu $31, $0, 0x3fc9f0 */
                    ctx->SetU64(5, ctx->GetU64(5) + ctx->GetU64(0));
                    sub_00412C50(ctx, ram);
                    ctx->SetU64(21, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
                    // With an element count of 0 the fill loop is skipped, but the new buffer
                    // still replaces the word at offset 16.
                    var _cond_00a335d0 = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!_cond_00a335d0)
                    {
                        // Precomputes 1/(upper - lower) into FPU register 1, using FPU registers
                        // 21 and 20. FPU register 2 gets 1.0 (bits 0x3f800000), FPU register 4
                        // gets 0.0 and FPU register 3 gets 255.0 (bits 0x437f0000). Equal bounds
                        // give a zero divisor, whose result is whatever Ps2Float.Div returns.
                        ctx->F[0] = Ps2Float.Sub(ctx->F[21], ctx->F[20]);
                        ctx->SetS32(1, 1065353216); /* lui $1, 0x3f80 */
                        ctx->SetFpuBits(2, ctx->GetU32(1));
                        ctx->SetS32(3, 80); /* addiu $3, $0, 0x50 */
                        ctx->SetFpuBits(4, ctx->GetU32(0));
                        var _result_3 = (long)(int)ctx->GetS32(19) * (long)(int)ctx->GetS32(3);
                        ctx->LO = (ulong)(int)_result_3;
                        ctx->HI = (ulong)(int)(_result_3 >> 32);
                        ctx->SetS32(7, (int)_result_3);
                        ctx->SetS32(1, 1132396544); /* lui $1, 0x437f */
                        ctx->SetFpuBits(3, ctx->GetU32(1));
                        ctx->F[1] = Ps2Float.Div(ctx->F[2], ctx->F[0]);
                        ctx->SetS32(8, 255); /* addiu $8, $0, 0xff */
                        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
                    // For each element i, the record's word 0 points at 8-byte entries, and the
                    // signed halfword at i*8 is that element's sample.
                    _block_00a335f0:
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                        ctx->SetS32(4, (int)((uint)ctx->GetU32(6)) << 3);
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(3));
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4)));
                        ctx->SetFpuBits(0, ctx->GetU32(2));
                        // The sample is converted to float and normalised to t = (sample - lower)
                        // * (1/(upper - lower)), then clamped: t <= 0 gives 0, t >= 1 gives 255,
                        // otherwise t*255. With lower 0 and upper 4, a sample of 1 gives t = 0.25
                        // and 63.75 before integer conversion, and a sample of 6 gives t = 1.5,
                        // clamped to 255.
                        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[20]);
                        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[1]);
                        ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[0], ctx->F[4]);
                        if (ctx->Cop1Condition)
                        {
                            // Register 0's bits are zero, so this loads 0.0 and the product is 0.
                            ctx->SetFpuBits(0, ctx->GetU32(0));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                        }
                        else
                        {
                            ctx->Cop1Condition = Ps2Float.CompareLe(ctx->F[2], ctx->F[0]);
                            if (ctx->Cop1Condition)
                            {
                                ctx->SetS32(1, 1065353216); /* lui $1, 0x3f80 */
                                ctx->SetFpuBits(0, ctx->GetU32(1));
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                            }
                            else
                            {
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[3]);
                            }
                        }
                        ctx->SetS32(6, ctx->GetS32(6) + 1);
                        // The low byte v of the converted value goes to bytes 0 and 1 of the
                        // element, and 255 - v, masked to a byte, goes to bytes 2 and 3. For v =
                        // 255 those are 255 and 0.
                        ctx->SetFpuBits(5, (uint)Ps2Float.CvtWS(ctx->F[0]));
                        ctx->SetS32(2, (int)ctx->GetFpuBits(5));
                        ctx->SetU64(2, ctx->GetU64(2) & 255u);
                        ctx->SetS32(3, ctx->GetS32(8) - ctx->GetS32(2));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 1u, (byte)(ctx->GetU32(2)));
                        ctx->SetU64(3, ctx->GetU64(3) & 255u);
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 0u, (byte)(ctx->GetU32(2)));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 3u, (byte)(ctx->GetU32(3)));
                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(5) + 2u, (byte)(ctx->GetU32(3)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 44u));
                        // The element count at record offset 44 is re-read and compared unsigned
                        // with the incremented index, while register 5 advances 4 bytes to the
                        // next element.
                        ctx->SetU64(3, (ulong)((ctx->GetU64(6) < ctx->GetU64(3)) ? 1 : 0));
                        ctx->SetS32(5, ctx->GetS32(5) + 4);
                        var _cond_00a338c8 = !(ctx->GetU64(3) == ctx->GetU64(0));
                        if (_cond_00a338c8) goto _block_00a335f0;
                    }
                    var _result_4 = (long)(int)ctx->GetS32(19) * (long)(int)ctx->GetS32(22);
                    ctx->LO = (ulong)(int)_result_4;
                    ctx->HI = (ulong)(int)(_result_4 >> 32);
                    ctx->SetS32(17, (int)_result_4);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    // A non-zero previous word at record offset 16 is passed to sub_00412CE0 along
                    // with the same base used for sub_00412C50. In either case the new buffer from
                    // register 21 is then stored at offset 16.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 16u));
                    if (ctx->GetU64(5) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                    }
                    else
                    {
                        ctx->SetU64(31, 4180736u); /* addiu $31, $0, 0x3fcb00 */
                        ctx->SetS32(4, ctx->GetS32(16) - 16576);
                        sub_00412CE0(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                    }
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 16u, (uint)ctx->GetU32(21));
                }
                var _result_5 = (long)(int)ctx->GetS32(19) * (long)(int)ctx->GetS32(22);
                ctx->LO = (ulong)(int)_result_5;
                ctx->HI = (ulong)(int)(_result_5 >> 32);
                ctx->SetS32(3, (int)_result_5);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                // Reads the owner's flag word at offset 16. Bit 6 becomes register 5 (arithmetic
                // shift, then mask by 1), bit 4 is tested below, and register 10 is the current
                // record.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 16u));
                ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                ctx->SetS32(5, ctx->GetS32(4) >> 6);
                ctx->SetS32(10, ctx->GetS32(2) + ctx->GetS32(3));
                ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 68u));
                // Records whose halfword at 68 is below 3 (unsigned) skip every handling call and
                // go straight to the join label, with register 6 already holding the array base.
                ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 3u) ? 1 : 0));
                var _cond_00a33968 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(5) & 1u);
                if (!_cond_00a33968)
                {
                    // With owner bit 4 set and frame switch 24 non-zero, sub_0042A130 is called.
                    // With bit 4 set and the switch zero, slot 752/756 is used only when the
                    // record's word at 60 is non-zero and the word at 0x4a0000 - 460 is zero;
                    // otherwise slot 48/52 is used. With bit 4 clear, slot 32/36 is used.
                    ctx->SetU64(2, ctx->GetU64(4) & 16u);
                    var _cond_00a33974 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    if (!_cond_00a33974)
                    {
                        var _cond_00a3397c = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 1); /* addiu $2, $0, 0x1 */
                        if (!_cond_00a3397c)
                        {
                            // Registers 4 to 11 get the working object, the record's words at 44,
                            // 0, 4, 12, 8 and 16, and the record address plus 28. Two more
                            // arguments go on the stack at frame offsets 0 and 8, here 1 and 0.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, (uint)ctx->GetU32(2));
                            ctx->SetS32(11, ctx->GetS32(10) + 28);
                            ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 44u));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 0u));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4u));
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 12u));
                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 8u));
                            ctx->SetU64(31, 4180852u); /* addiu $31, $0, 0x3fcb74 */
                            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 16u));
                            sub_0042A130(ctx, ram);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                            goto _block_00a33f34;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 60u));
                        var _cond_00a339d4 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 4849664); /* lui $2, 0x4a */
                        if (!_cond_00a339d4)
                        {
                            // The offset 4294966836 wraps the 32-bit add, so the word read sits
                            // 460 bytes below 0x4a0000.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294966836u));
                            var _cond_00a339ec = ctx->GetU64(3) == ctx->GetU64(0);
                            if (!_cond_00a339ec)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
                                goto _block_00a33a10;
                            }
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
                            ctx->SetS32(2, ctx->GetS32(10) + 28);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 752u));
                            // The stack arguments are stored before registers 2 and 5 are
                            // reloaded: offset 0 gets the record address plus 28, and offset 8
                            // gets the owner's bit-6 flag. The register arguments start with the
                            // record's word at 60, which moves the other record words one register
                            // later than in the other calls.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, (uint)ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8u, (uint)ctx->GetU32(5));
                            ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                            ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 16u));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 60u));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 44u));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 0u));
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4u));
                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 12u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 756u));
                            var ra_00a33a88 = ctx->GetU32(2);
                            ctx->SetU64(31, 4180944u); /* addiu $31, $0, 0x3fcbd0 */
                            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 8u));
                            RuntimeDispatcher.CallIndirect(ra_00a33a88, ctx, ram);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                            goto _block_00a33f34;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
                    // Slot 48/52 and slot 32/36 below share one argument layout: the bit-6 flag on
                    // the stack at offset 0, then the record's words 44, 0, 4, 12, 8 and 16 and
                    // the record address plus 28 in registers 5 to 11.
                    _block_00a33a10:
                        ctx->SetS32(11, ctx->GetS32(10) + 28);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, (uint)ctx->GetU32(5));
                        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 44u));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 0u));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4u));
                        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 12u));
                        ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 8u));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52u));
                        var ra_00a33a7c = ctx->GetU32(3);
                        ctx->SetU64(31, 4181004u); /* addiu $31, $0, 0x3fcc0c */
                        ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 16u));
                        RuntimeDispatcher.CallIndirect(ra_00a33a7c, ctx, ram);
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                        goto _block_00a33f34;
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
                    ctx->SetS32(11, ctx->GetS32(10) + 28);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32u));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0u, (uint)ctx->GetU32(5));
                    ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 44u));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 0u));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4u));
                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 12u));
                    ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36u));
                    var ra_00a33b38 = ctx->GetU32(3);
                    ctx->SetU64(31, 4181064u); /* addiu $31, $0, 0x3fcc48 */
                    ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 16u));
                    RuntimeDispatcher.CallIndirect(ra_00a33b38, ctx, ram);
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                }
            // Every path arrives with register 6 holding the record array base re-read from the
            // owner, since each handling call may clobber registers.
            _block_00a33f34:;
                var _result_6 = (long)(int)ctx->GetS32(19) * (long)(int)ctx->GetS32(22);
                ctx->LO = (ulong)(int)_result_6;
                ctx->HI = (ulong)(int)(_result_6 >> 32);
                ctx->SetS32(17, (int)_result_6);
                ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(17));
                // A non-zero word at record offset 60 is passed to sub_003BFF60 together with the
                // result of sub_003BD250. It is then set to zero.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60u));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                }
                else
                {
                    ctx->SetU64(31, 4181096u); /* addiu $31, $0, 0x3fcc68 */
                    sub_003BD250(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(17));
                    ctx->SetU64(31, 4181116u); /* addiu $31, $0, 0x3fcc7c */
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 60u));
                    sub_003BFF60(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 60u, (uint)ctx->GetU32(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                }
                // Moves to the next index and loops while it is below the count re-read from the
                // descriptor (signed compare); the next record offset is computed ready for the
                // loop head.
                ctx->SetU64(19, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetU64(2, (ulong)((ctx->GetS64(19) < ctx->GetS64(2)) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                var _result_7 = (long)(int)ctx->GetS32(19) * (long)(int)ctx->GetS32(22);
                ctx->LO = (ulong)(int)_result_7;
                ctx->HI = (ulong)(int)(_result_7 >> 32);
                ctx->SetS32(4, (int)_result_7);
            }
        }
        // Once the loop ends, slot 544/548 is called again, this time with register 5 set to 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 96u));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 544u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 548u));
        var ra_00a33d84 = ctx->GetU32(3);
        ctx->SetU64(31, 4181172u); /* addiu $31, $0, 0x3fccb4 */
        ctx->SetS32(4, ctx->GetS32(20) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ra_00a33d84, ctx, ram);
        // Slot 152/156 of the global object receives the working object in register 5, and its
        // result replaces the owner's first word cleared at the start.
        ctx->SetS32(3, 4849664); /* lui $3, 0x4a */
        ctx->SetU64(5, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 1832u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156u));
        var ra_00a33dd4 = ctx->GetU32(2);
        ctx->SetU64(31, 4181204u); /* addiu $31, $0, 0x3fccd4 */
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ra_00a33dd4, ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), (uint)ctx->GetU32(2));
        // When the saved word at frame offset 20 is zero, sub_003F95B8 is called once per record
        // with the owner, the record address and 1. With a non-positive count it is not called at
        // all.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        if (!(ctx->GetU64(2) == ctx->GetU64(0)))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
            var _cond_00a33e10 = ctx->GetS64(2) <= 0L;
            ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_cond_00a33e10)
            {
                ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            _block_00a33e18:
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 20u));
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetS32(6, 1); /* addiu $6, $0, 0x1 */
                ctx->SetS32(16, ctx->GetS32(16) + 1);
                ctx->SetU64(31, 4181264u); /* addiu $31, $0, 0x3fcd10 */
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(17));
                sub_003F95B8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(23) + 4u));
                ctx->SetU64(2, (ulong)((ctx->GetS64(16) < ctx->GetS64(2)) ? 1 : 0));
                // Register 17 steps by the 80-byte record size, in step with the index in register
                // 16.
                ctx->SetS32(17, ctx->GetS32(17) + 80);
                var _cond_00a33df8 = !(ctx->GetU64(2) == ctx->GetU64(0));
                if (_cond_00a33df8) goto _block_00a33e18;
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8u));
        }
        // Repeats the lookup from the owner's offset-8 object. When nothing is found, only
        // register 16 is restored and the second argument's word at 16 is left unchanged.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 24u));
            var _cond_00a33e60 = ctx->GetU64(3) == ctx->GetU64(0);
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_cond_00a33e60)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20u));
            }
        }
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        }
        else
        {
            // Register 5 becomes 1 only when bit 6 of the halfword at offset 12 of the found
            // record's object is set and one of the 2-bit fields at bits 0-1, 2-3 or 6-7 of its
            // byte at 15 equals 1; bits 4-5 are not examined. For example, a byte of 0x40 has bits
            // 6-7 equal to 1, so the flag is 1.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 48u));
            ctx->SetZ32(2, Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 12u));
            ctx->SetU64(2, ctx->GetU64(2) & 64u);
            var _cond_00a33eec = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            if (!_cond_00a33eec)
            {
                ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 15u));
                ctx->SetS32(4, 1); /* addiu $4, $0, 0x1 */
                ctx->SetU64(2, ctx->GetU64(3) & 3u);
                var _cond_00a33f0c = ctx->GetU64(2) == ctx->GetU64(4);
                ctx->SetU64(3, ctx->GetU64(3) & 255u);
                if (!_cond_00a33f0c)
                {
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(3)) >> 2);
                    ctx->SetU64(2, ctx->GetU64(2) & 3u);
                    var _cond_00a33f18 = ctx->GetU64(2) == ctx->GetU64(4);
                    ctx->SetS32(2, (int)((uint)ctx->GetU32(3)) >> 6);
                    if (!_cond_00a33f18)
                    {
                        var _cond_00a33f1c = !(ctx->GetU64(2) == ctx->GetU64(4));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        // On this path register 3 already holds the second argument, so the jump
                        // skips the reload and register 5 stays 0.
                        if (_cond_00a33f1c) goto _block_00a33f30;
                    }
                }
                ctx->SetS32(5, 1); /* addiu $5, $0, 0x1 */
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        _block_00a33f30:;
            // The second argument's word at 16 becomes 1 if it was non-zero or the flag is set,
            // and 0 otherwise; a previous value of 7 with flag 0 is stored back as 1.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16u));
            ctx->SetU64(2, (ulong)((ctx->GetU64(0) < ctx->GetU64(2)) ? 1 : 0));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, (uint)ctx->GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
        }
        // Restores every register saved at entry from the same frame offsets, with register 16
        // already reloaded in the branch above. It then releases the 208-byte frame and passes the
        // saved return address to OnReturn.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 200u));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 192u));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
