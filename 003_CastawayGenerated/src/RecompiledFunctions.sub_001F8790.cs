/*
 * Gathers words from a list reached through the object passed in register 4 and fills a buffer
 * from them, working on the PS2 CPU state ctx and the RAM image ram. It copies four words from a
 * global table into the frame and collects into a growable word array on the stack every list
 * value that matches none of them. Each collected value goes to sub_001F5880, and the array is
 * then cut back. For each of the four table words it looks up elements with sub_001F53F8 and
 * writes a 64-byte header, then 76-byte records and variable data, into a buffer from
 * sub_003BFC60. The buffer and three frame areas are then handed to further calls, including two
 * indirect ones through the table at object+12, and the array's start pointer goes to
 * sub_003C0540.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// The argument arrives in register 4 and all results are left in memory. Register 29 is the
    /// MIPS stack pointer and register 0 always reads as zero, so adding register 0 is a plain
    /// register copy.
    /// </summary>
    public static unsafe void sub_001F8790(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this function's entry address, the function returns at
        // once, before any frame is reserved.
        if (RuntimeDispatcher.CheckEntry(2066320u, ctx, ram)) return;
        // Reserves a 960-byte frame. Every positive offset from register 29 below lies inside it,
        // and the matching +960 at the end must stay paired with this.
        ctx->SetS32(29, (ctx->GetS32(29) + -960));
        ctx->SetS32(2, 4980736);
        // Registers 16–23 and 30 are saved as 128-bit values and register 31 as 64 bits, in slots
        // sp+800..959. The exit sequence reloads exactly these slots.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 912u, ctx->GetVec(18));
        // The OR two steps later fills in the low 16 bits of this multiplier constant.
        ctx->SetS32(3, -1431699456);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 880u, ctx->GetVec(20));
        ctx->SetU64(3, (ctx->GetU64(3) | 43691UL));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 816u, ctx->GetVec(30));
        // Register 20 keeps the incoming object pointer for the whole function, and offsets 12, 16
        // and 312 from it are used below.
        ctx->SetU64(20, (ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 944u, ctx->GetVec(16));
        // Register 30 points at a 64-byte scratch block at sp+48, which later receives the header
        // copied from a global table.
        ctx->SetS32(30, (ctx->GetS32(29) + 48));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 928u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 896u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 864u, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 848u, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 832u, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 800u, ctx->GetU64(31));
        // The list header stored at object+312 is read here, and its words at +0 and +4 serve as
        // start and end pointers.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 312u));
        // Copies 16 bytes from a fixed global address into sp+0..15 using left/right load and
        // store pairs, which need no 8-byte alignment. These four words are the table that the
        // loops below compare against and iterate over.
        ctx->SetS32(8, (ctx->GetS32(2) + -28120));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(8) + 7u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(8));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 6, ctx->GetU32(8) + 15u);
        Ps2Memory.LoadDoubleRight(ctx, ram, 6, ctx->GetU32(8) + 8u);
        Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 7u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 6, ctx->GetU32(29) + 15u);
        Ps2Memory.StoreDoubleRight(ctx, ram, 6, ctx->GetU32(29) + 8u);
        // Addresses of frame areas are parked at sp+784, 788, 792 and 796, because the registers
        // holding them are overwritten by the many calls below. The tail reloads them from there.
        ctx->SetS32(2, (ctx->GetS32(29) + 776));
        ctx->SetS32(7, (ctx->GetS32(29) + 464));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
        ctx->SetS32(8, (ctx->GetS32(29) + 736));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 796u, ctx->GetU32(2));
        // Register 6 is the 1-based index for the gathering loop.
        ctx->SetS32(6, 1);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
        ctx->SetS32(4, (ctx->GetS32(29) + 192));
        // The words at sp+16, sp+20 and sp+24 start at zero and hold the start, end and limit
        // pointers of the stack word array.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(0));
        // Item count: end minus start is multiplied by the constant in register 3, then shifted
        // right arithmetically by 3. The 64-bit product is also copied to LO/HI, but only its low
        // 32 bits are kept. A result of zero or less skips the gathering loop.
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(5)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 792u, ctx->GetU32(4));
        { long _prod = (long)ctx->GetS32(2) * ctx->GetS32(3); ctx->LO = (ulong)(int)_prod; ctx->HI = (ulong)(int)(_prod >> 32); ctx->SetS32(2, (int)_prod); }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 784u, ctx->GetU32(7));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24u, ctx->GetU32(0));
        ctx->SetS32(18, (ctx->GetS32(2) >> 3));
        bool _cond0 = ctx->GetS64(18) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 788u, ctx->GetU32(8));
        // The loop runs for index values 1 through the count inclusive, and exits only once the
        // count is below the index.
        if (!_cond0)
        {
            // The same multiplier is rebuilt in a saved register so it survives the calls inside
            // the loop. The value 24 is the stride applied to the index.
            ctx->SetS32(17, -1431699456);
            ctx->SetS32(19, 24);
            ctx->SetU64(17, (ctx->GetU64(17) | 43691UL));
            do
            {
                // The list header is re-read from object+312 on every pass. An index of zero or
                // less yields the value 0.
                bool _cond1 = ctx->GetS64(6) <= 0L;
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 312u));
                if (!_cond1)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                    ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
                    { long _prod = (long)ctx->GetS32(2) * ctx->GetS32(17); ctx->LO = (ulong)(int)_prod; ctx->HI = (ulong)(int)(_prod >> 32); ctx->SetS32(2, (int)_prod); }
                    ctx->SetS32(2, (ctx->GetS32(2) >> 3));
                    // If the current count is below the index, the value is 0. Otherwise it is the
                    // word 8 bytes before start + index*24; for example, index 1 reads start+16
                    // and index 2 reads start+40. The chosen value is stored at sp+768.
                    ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(6)) ? 1 : 0));
                    if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 768u, ctx->GetU32(0));
                        goto L0;
                    }
                    { long _prod = (long)ctx->GetS32(6) * ctx->GetS32(19); ctx->LO = (ulong)(int)_prod; ctx->HI = (ulong)(int)(_prod >> 32); ctx->SetS32(4, (int)_prod); }
                    ctx->SetS32(2, (ctx->GetS32(4) + ctx->GetS32(3)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294967288u));
                    // _swcond is always true, so this is an unconditional jump past the zeroing
                    // store, and the value just read stays in sp+768.
                    const bool _swcond = true;
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 768u, ctx->GetU32(3));
                    if (_swcond) goto L0;
                }
                // Reached only when the index is zero or negative.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 768u, ctx->GetU32(0));
                L0:;
                // The next index is kept in register 16, because registers 2 and 5–7 are reused
                // for the table scan.
                ctx->SetS32(16, (ctx->GetS32(6) + 1));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 768u));
                // Register 7 ends as 1 when the value equals one of the four words at sp+0..15,
                // and as 0 otherwise. Word 0 is tested directly; words 1–3 are tested in the scan
                // below.
                ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
                bool _cond2 = ctx->GetU64(6) == ctx->GetU64(2);
                ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (!_cond2)
                {
                    ctx->SetS32(5, (ctx->GetS32(5) + 1));
                    while (true)
                    {
                        // The scan stops at slot 4 with register 7 still 0, meaning no match. An
                        // equal word breaks out to the step that sets register 7 to 1.
                        ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 4L) ? 1 : 0));
                        bool _dcond0 = ctx->GetU64(2) == ctx->GetU64(0);
                        // Slot index times 4 gives the byte offset of the table word in the frame.
                        ctx->SetS32(2, (int)(ctx->GetU32(5) << 2));
                        if (_dcond0) goto L1;
                        ctx->SetS32(3, (ctx->GetS32(29) + ctx->GetS32(2)));
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        if (ctx->GetU64(6) == ctx->GetU64(4))
                        {
                            break;
                        }
                        ctx->SetS32(5, (ctx->GetS32(5) + 1));
                    }
                }
                ctx->SetS32(7, 1);
                L1:;
                bool _cond3 = !((ctx->GetU64(7) == ctx->GetU64(0)));
                // Register 6 is set back to the next index here, and again after the append, since
                // sub_00172628 may change it.
                ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                // Values matching none of the four table words are appended to the stack array,
                // and 0 is handled like any other value.
                if (!_cond3)
                {
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 24u));
                    // End and limit are compared as unsigned addresses. With room left, the value
                    // is stored at end and end advances by 4. Otherwise sub_00172628 is called
                    // with the header at sp+16, the end pointer and the address of sp+768.
                    ctx->SetU64(2, (ulong)((ctx->GetU64(5) < ctx->GetU64(2)) ? 1 : 0));
                    bool _cond4 = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(6, (ctx->GetS32(29) + 768));
                    if (!_cond4)
                    {
                        ctx->SetS32(2, (ctx->GetS32(5) + 4));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 768u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
                        const bool _swcond = true;
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(3));
                        if (_swcond) goto L2;
                    }
                    // Each call first sets register 31 to the return address a MIPS jal would
                    // leave, then runs the callee directly. Results come back in register 2.
                    ctx->SetU64(31, 2066696u);
                    ctx->SetS32(4, (ctx->GetS32(29) + 16));
                    sub_00172628(ctx, ram);
                    L2:;
                    ctx->SetU64(6, (ctx->GetU64(16) + ctx->GetU64(0)));
                }
                // The loop continues while the index does not exceed the count, which was fixed
                // before the loop.
                ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(6)) ? 1 : 0));
            }
            while (ctx->GetU64(2) == ctx->GetU64(0));
        }
        // Passes each gathered word in order to sub_001F5880, together with the list header from
        // object+312. End is reloaded from sp+20 after every call, and an empty array skips the
        // loop.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        bool _cond5 = ctx->GetU64(16) == ctx->GetU64(2);
        // Register 23 holds object+16, the first argument for most of the later calls.
        ctx->SetS32(23, (ctx->GetS32(20) + 16));
        if (!_cond5)
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            while (true)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 312u));
                ctx->SetU64(31, 2066748u);
                ctx->SetS32(16, (ctx->GetS32(16) + 4));
                sub_001F5880(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
                if (ctx->GetU64(16) == ctx->GetU64(2))
                {
                    break;
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
            }
        }
        // Calls sub_00463750 with the array start, its end and 0, keeping the start and end read
        // before the call in registers 17 and 16.
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, 2066784u);
        ctx->SetU64(5, (ctx->GetU64(16) + ctx->GetU64(0)));
        sub_00463750(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
        bool _cond6 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        if (!_cond6)
        {
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
            while (true)
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                bool _cond7 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                ctx->SetS32(3, (ctx->GetS32(3) + 4));
                if (!_cond7)
                {
                    break;
                }
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        }
        // The new end is the current end at sp+20 minus the original byte length. If sp+20 is
        // unchanged, this equals start and empties the array while keeping its storage. Example:
        // start 4096 and end 4108 give a length of 12 and a new end of 4096.
        ctx->SetS32(3, (ctx->GetS32(16) - ctx->GetS32(17)));
        // A second multiplier built from two halves, applied like the first to spans returned by
        // sub_001F53F8.
        ctx->SetS32(19, -1171390464);
        ctx->SetU64(22, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
        ctx->SetU64(19, (ctx->GetU64(19) | 35747UL));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 20u, ctx->GetU32(2));
        // Runs four times, with register 21 counting from 3 down to 0 while register 18 walks the
        // table words at sp+0, +4, +8 and +12.
        ctx->SetU64(18, (ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetS32(21, 3);
        bool _cond8;
        do
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 312u));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2066896u);
            ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
            // sub_001F53F8 is called with the list header and one table word. A return equal to
            // the word at header+4 gives a count of 0. Otherwise the count comes from the returned
            // pair of words, computed as above.
            sub_001F53F8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            if (!((ctx->GetU64(4) == ctx->GetU64(2))))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            }
            else
            {
                const bool _swcond = true;
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (_swcond) goto L3;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
            { long _prod = (long)ctx->GetS32(2) * ctx->GetS32(19); ctx->LO = (ulong)(int)_prod; ctx->HI = (ulong)(int)(_prod >> 32); ctx->SetS32(2, (int)_prod); }
            ctx->SetS32(2, (ctx->GetS32(2) >> 3));
            L3:;
            // sub_001F8638 receives the object, the count truncated to 16 bits, and the table
            // word. Register 22, starting from 0, then adds whatever register 2 holds after that
            // call.
            ctx->SetU64(5, (ctx->GetU64(2) & 65535UL));
            ctx->SetU64(6, (ctx->GetU64(17) + ctx->GetU64(0)));
            ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
            ctx->SetU64(31, 2066956u);
            ctx->SetS32(18, (ctx->GetS32(18) + 4));
            sub_001F8638(ctx, ram);
            ctx->SetS32(21, (ctx->GetS32(21) + -1));
            _cond8 = ctx->GetS64(21) >= 0L;
            ctx->SetS32(22, (ctx->GetS32(22) + ctx->GetS32(2)));
        }
        while (_cond8);
        // sub_002629D8 is called on object+16 with 64. Then sub_003BD250's result, the sum plus
        // 64, the value 64 and two zeros go to sub_003BFC60. Its return, kept in register 21, is
        // the buffer written below.
        ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
        ctx->SetU64(31, 2066980u);
        ctx->SetS32(5, 64);
        sub_002629D8(ctx, ram);
        ctx->SetU64(31, 2066988u);
        sub_003BD250(ctx, ram);
        ctx->SetS32(5, (ctx->GetS32(22) + 64));
        ctx->SetS32(6, 64);
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 2067012u);
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_003BFC60(ctx, ram);
        ctx->SetU64(21, (ctx->GetU64(2) + ctx->GetU64(0)));
        // Copies 64 bytes one at a time from a fixed global table into the scratch block at sp+48,
        // with register 5 as the byte index from 0 to 63.
        ctx->SetU64(6, (ctx->GetU64(30) + ctx->GetU64(0)));
        ctx->SetS32(2, 4784128);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetS32(7, (ctx->GetS32(2) + 9528));
        bool _cond9;
        do
        {
            ctx->SetS32(2, (ctx->GetS32(5) + ctx->GetS32(7)));
            ctx->SetS32(4, (ctx->GetS32(6) + ctx->GetS32(5)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(5, (ctx->GetS32(5) + 1));
            ctx->SetU64(2, (ulong)((ctx->GetS64(5) < 64L) ? 1 : 0));
            _cond9 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(4), (byte)ctx->GetU32(3));
        }
        while (_cond9);
        // Patches the copy: bytes 9 and 11 get fixed values and bytes 60–63 are cleared. The 64
        // bytes are then passed with the buffer to sub_00463750.
        ctx->SetS32(3, 53);
        ctx->SetS32(2, 50);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 59u, (byte)ctx->GetU32(3));
        ctx->SetU64(5, (ctx->GetU64(30) + ctx->GetU64(0)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 57u, (byte)ctx->GetU32(2));
        ctx->SetU64(4, (ctx->GetU64(21) + ctx->GetU64(0)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 108u, (byte)ctx->GetU32(0));
        ctx->SetS32(6, 64);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 109u, (byte)ctx->GetU32(0));
        ctx->SetS32(22, -1171390464);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 110u, (byte)ctx->GetU32(0));
        ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 111u, (byte)ctx->GetU32(0));
        ctx->SetU64(31, 2067120u);
        ctx->SetU64(22, (ctx->GetU64(22) | 35747UL));
        sub_00463750(ctx, ram);
        ctx->SetS32(3, 64);
        // sp+776 is the running write offset into the buffer, starting at 64 just past the header.
        // Its address is the one saved at sp+796.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 776u, ctx->GetU32(3));
        // The outer loop goes over the four table words, with the index in register 17 running
        // 0..3. The index is saved at sp+780 across calls.
        ctx->SetS32(2, (int)(ctx->GetU32(17) << 2));
        bool _cond10;
        do
        {
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 312u));
            ctx->SetS32(3, (ctx->GetS32(29) + ctx->GetS32(2)));
            ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
            ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
            ctx->SetU64(31, 2067164u);
            ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
            // Finds the element count for this word the same way as the summing loop, but keeps it
            // in register 30. A count of zero skips the inner loop.
            sub_001F53F8(ctx, ram);
            ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
            if (!((ctx->GetU64(4) == ctx->GetU64(2))))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            }
            else
            {
                const bool _swcond = true;
                ctx->SetU64(30, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (_swcond) goto L4;
            }
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4u));
            ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(3)));
            { long _prod = (long)ctx->GetS32(2) * ctx->GetS32(22); ctx->LO = (ulong)(int)_prod; ctx->HI = (ulong)(int)(_prod >> 32); ctx->SetS32(2, (int)_prod); }
            ctx->SetS32(30, (ctx->GetS32(2) >> 3));
            L4:;
            ctx->SetS32(17, (ctx->GetS32(17) + 1));
            // The inner loop runs register 18 from 1 through the count, masking it to 16 bits at
            // each step, and repeats the sub_001F53F8 lookup on every pass.
            ctx->SetS32(18, 1);
            bool _cond11 = ctx->GetS64(30) <= 0L;
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 780u, ctx->GetU32(17));
            if (!_cond11)
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 312u));
                while (true)
                {
                    ctx->SetU64(5, (ctx->GetU64(19) + ctx->GetU64(0)));
                    ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(31, 2067240u);
                    ctx->SetU64(4, (ctx->GetU64(16) + ctx->GetU64(0)));
                    sub_001F53F8(ctx, ram);
                    ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
                    bool _cond12 = ctx->GetU64(3) == ctx->GetU64(2);
                    ctx->SetU64(17, (ctx->GetU64(0) + ctx->GetU64(0)));
                    // Register 17 becomes the address of element (index − 1) at an 88-byte stride
                    // from the group's start. It stays 0 when the lookup fails or the index
                    // exceeds the current count. Example: index 3 gives start + 176.
                    if (!_cond12 && ctx->GetS64(18) > 0L)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4u));
                        ctx->SetS32(2, (ctx->GetS32(2) - ctx->GetS32(4)));
                        { long _prod = (long)ctx->GetS32(2) * ctx->GetS32(22); ctx->LO = (ulong)(int)_prod; ctx->HI = (ulong)(int)(_prod >> 32); ctx->SetS32(2, (int)_prod); }
                        ctx->SetS32(2, (ctx->GetS32(2) >> 3));
                        ctx->SetU64(2, (ulong)((ctx->GetS64(2) < ctx->GetS64(18)) ? 1 : 0));
                        bool _cond13 = !((ctx->GetU64(2) == ctx->GetU64(0)));
                        ctx->SetS32(2, 88);
                        if (!_cond13)
                        {
                            { long _prod = (long)ctx->GetS32(18) * ctx->GetS32(2); ctx->LO = (ulong)(int)_prod; ctx->HI = (ulong)(int)(_prod >> 32); ctx->SetS32(3, (int)_prod); }
                            ctx->SetS32(2, (ctx->GetS32(3) + ctx->GetS32(4)));
                            ctx->SetS32(17, (ctx->GetS32(2) + -88));
                        }
                    }
                    // A zero element is skipped. Otherwise sub_001F77D8 is called with the object,
                    // the element, 0 and the table word, and a non-zero return also skips the
                    // element.
                    bool _cond14 = ctx->GetU64(17) == ctx->GetU64(0);
                    ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0)));
                    if (!_cond14)
                    {
                        ctx->SetU64(5, (ctx->GetU64(17) + ctx->GetU64(0)));
                        ctx->SetU64(6, (ctx->GetU64(0) + ctx->GetU64(0)));
                        ctx->SetU64(31, 2067332u);
                        ctx->SetU64(7, (ctx->GetU64(19) + ctx->GetU64(0)));
                        sub_001F77D8(ctx, ram);
                        ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                        bool _cond15 = !((ctx->GetU64(16) == ctx->GetU64(0)));
                        ctx->SetS32(2, (ctx->GetS32(18) + 1));
                        if (_cond15) goto L6;
                        // Nothing is written unless the word at element+12 is non-zero. That word
                        // points to a pair whose +4 and +0 words later go to sub_00463750 in the
                        // positions that the header copy used for its source and for 64.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                        bool _cond16 = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, 76);
                        if (!_cond16)
                        {
                            // sp+772 is set to 76. sub_002629D8 is tried with object+16 and the
                            // element's first word; on 0, sub_00262920 gets object+16, the 76-byte
                            // record at sp+112 and the address of sp+772. A non-zero return from
                            // either leaves register 16 non-zero and skips the element.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 772u, ctx->GetU32(2));
                            ctx->SetU64(31, 2067372u);
                            ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                            sub_002629D8(ctx, ram);
                            if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                            {
                                ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                            }
                            else
                            {
                                ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
                                ctx->SetS32(5, (ctx->GetS32(29) + 112));
                                ctx->SetU64(31, 2067396u);
                                ctx->SetS32(6, (ctx->GetS32(29) + 772));
                                sub_00262920(ctx, ram);
                                if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                                {
                                    const bool _swcond = true;
                                    ctx->SetU64(16, (ctx->GetU64(2) + ctx->GetU64(0)));
                                    if (_swcond) goto L5;
                                }
                                // Reached only when both calls return 0. sub_00263FE0 is applied
                                // to the fields at sp+112 and sp+116, and sub_00264030 to those at
                                // sp+120 and sp+122.
                                ctx->SetU64(31, 2067420u);
                                ctx->SetS32(4, (ctx->GetS32(29) + 112));
                                sub_00263FE0(ctx, ram);
                                ctx->SetU64(31, 2067428u);
                                ctx->SetS32(4, (ctx->GetS32(29) + 116));
                                sub_00263FE0(ctx, ram);
                                ctx->SetU64(31, 2067436u);
                                ctx->SetS32(4, (ctx->GetS32(29) + 120));
                                sub_00264030(ctx, ram);
                                ctx->SetU64(31, 2067444u);
                                ctx->SetS32(4, (ctx->GetS32(29) + 122));
                                sub_00264030(ctx, ram);
                            }
                            // Reached with register 16 still 0, in which case the same four calls
                            // run on the record fields again before the record is copied.
                            L5:;
                            bool _cond17 = !((ctx->GetU64(16) == ctx->GetU64(0)));
                            ctx->SetS32(2, (ctx->GetS32(18) + 1));
                            if (_cond17) goto L6;
                            ctx->SetU64(31, 2067460u);
                            ctx->SetS32(4, (ctx->GetS32(29) + 112));
                            sub_00263FE0(ctx, ram);
                            ctx->SetU64(31, 2067468u);
                            ctx->SetS32(4, (ctx->GetS32(29) + 116));
                            sub_00263FE0(ctx, ram);
                            ctx->SetU64(31, 2067476u);
                            ctx->SetS32(4, (ctx->GetS32(29) + 120));
                            sub_00264030(ctx, ram);
                            ctx->SetU64(31, 2067484u);
                            ctx->SetS32(4, (ctx->GetS32(29) + 122));
                            sub_00264030(ctx, ram);
                            // Copies the 76-byte record to buffer+offset, replaces the element's
                            // first word with that offset and advances the offset by 76. It then
                            // copies the variable data and advances the offset by the pair's first
                            // word. Example: offset 64 with a length of 20 places the record at 64
                            // and the data at 140, giving a new offset of 160.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 776u));
                            ctx->SetS32(5, (ctx->GetS32(29) + 112));
                            ctx->SetS32(6, 76);
                            ctx->SetU64(31, 2067504u);
                            ctx->SetS32(4, (ctx->GetS32(21) + ctx->GetS32(4)));
                            sub_00463750(ctx, ram);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 776u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                            ctx->SetS32(3, (ctx->GetS32(3) + 76));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 776u, ctx->GetU32(3));
                            ctx->SetS32(4, (ctx->GetS32(21) + ctx->GetS32(3)));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetU64(31, 2067540u);
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4u));
                            sub_00463750(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 776u));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 776u, ctx->GetU32(2));
                        }
                    }
                    // Paths that skip the element jump to the step below with register 2 already
                    // set to index + 1.
                    ctx->SetS32(2, (ctx->GetS32(18) + 1));
                    L6:;
                    // The index is masked to 16 bits. The inner loop ends once the index exceeds
                    // the count in register 30; otherwise the list header is reloaded for the next
                    // pass.
                    ctx->SetU64(18, (ctx->GetU64(2) & 65535UL));
                    ctx->SetU64(3, (ulong)((ctx->GetS64(30) < ctx->GetS64(18)) ? 1 : 0));
                    if (!((ctx->GetU64(3) == ctx->GetU64(0))))
                    {
                        break;
                    }
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 312u));
                }
            }
            // The outer index is reloaded from sp+780 because the calls overwrite register 17, and
            // the loop stops after index 3.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 780u));
            ctx->SetU64(2, (ulong)((ctx->GetS64(17) < 4L) ? 1 : 0));
            _cond10 = !((ctx->GetU64(2) == ctx->GetU64(0)));
            ctx->SetS32(2, (int)(ctx->GetU32(17) << 2));
        }
        while (_cond10);
        // sub_00262680 is called with object+16 and 0. Then sub_002624D0 gets object+16, the
        // buffer and the address of the final offset at sp+776. Then sub_003BFF60 gets a new
        // sub_003BD250 result and the buffer.
        ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
        ctx->SetU64(31, 2067608u);
        ctx->SetU64(5, (ctx->GetU64(0) + ctx->GetU64(0)));
        sub_00262680(ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 796u));
        ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
        ctx->SetU64(31, 2067624u);
        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
        sub_002624D0(ctx, ram);
        ctx->SetU64(31, 2067632u);
        sub_003BD250(ctx, ram);
        ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetU64(31, 2067644u);
        ctx->SetU64(5, (ctx->GetU64(21) + ctx->GetU64(0)));
        sub_003BFF60(ctx, ram);
        // Calls sub_00262B80 on the three frame areas whose addresses were saved earlier: sp+192
        // and sp+464 with 260, and sp+736 with 12. Each call is also given the address 8 bytes
        // further on.
        ctx->SetS32(4, (ctx->GetS32(29) + 192));
        ctx->SetS32(5, (ctx->GetS32(29) + 200));
        ctx->SetU64(31, 2067660u);
        ctx->SetS32(6, 260);
        sub_00262B80(ctx, ram);
        ctx->SetS32(4, (ctx->GetS32(29) + 464));
        ctx->SetS32(5, (ctx->GetS32(29) + 472));
        ctx->SetU64(31, 2067676u);
        ctx->SetS32(6, 260);
        sub_00262B80(ctx, ram);
        ctx->SetS32(4, (ctx->GetS32(29) + 736));
        ctx->SetS32(5, (ctx->GetS32(29) + 744));
        ctx->SetU64(31, 2067692u);
        ctx->SetS32(6, 12);
        sub_00262B80(ctx, ram);
        // Indirect call through the table pointed to by object+12. The signed 16-bit value at +88
        // is added to the object pointer to form the first argument, the word at +92 is the
        // target, and sp+192 is the second argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 792u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 88u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 92u));
        var _ptr0 = ctx->GetU32(2);
        ctx->SetU64(31, 2067716u);
        ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_ptr0, ctx, ram);
        // sub_00260350 receives the three frame areas at sp+192, sp+464 and sp+736.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 784u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 792u));
        ctx->SetU64(31, 2067732u);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 788u));
        sub_00260350(ctx, ram);
        // sub_00262BE0 receives sp+464, a fixed global address and -1.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 784u));
        ctx->SetS32(5, 4980736);
        ctx->SetS32(6, -1);
        ctx->SetU64(31, 2067752u);
        ctx->SetS32(5, (ctx->GetS32(5) + -28128));
        sub_00262BE0(ctx, ram);
        // The following calls run in this order: object+16 with sp+464, object+16 alone, the list
        // header at object+312, and object+16 again.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 784u));
        ctx->SetU64(31, 2067764u);
        ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
        sub_00262A90(ctx, ram);
        ctx->SetU64(31, 2067772u);
        ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
        sub_002607D8(ctx, ram);
        ctx->SetU64(31, 2067780u);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 312u));
        sub_001F57D0(ctx, ram);
        ctx->SetU64(31, 2067788u);
        ctx->SetU64(4, (ctx->GetU64(23) + ctx->GetU64(0)));
        sub_002628A0(ctx, ram);
        // A second indirect call through the same table, using the offset at +40 and the target at
        // +44, with sp+464 as the second argument.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 12u));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 784u));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 40u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44u));
        var _ptr1 = ctx->GetU32(2);
        ctx->SetU64(31, 2067812u);
        ctx->SetS32(4, (ctx->GetS32(20) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_ptr1, ctx, ram);
        // Steps from start toward end in 4-byte units, then loads the array start. A start still
        // equal to 0 skips sub_003C0540; otherwise the start pointer is passed to it.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
        if (!((ctx->GetU64(2) == ctx->GetU64(0))))
        {
            ctx->SetS32(3, (ctx->GetS32(3) + 4));
            while (true)
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, (ctx->GetS32(3) + 4));
            }
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        }
        else
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
        }
        bool _cond18 = ctx->GetU64(4) == ctx->GetU64(0);
        // Register 16 is reloaded from its slot both before and after the call, so it holds the
        // saved value on either path.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 944u));
        if (!_cond18)
        {
            ctx->SetU64(31, 2067884u);
            sub_003C0540(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 944u));
        }
        // Restores the saved registers from their slots, releases the 960-byte frame and returns
        // through the dispatcher to the address in register 31.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 928u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 912u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 896u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 880u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 864u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 848u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 832u));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 816u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 800u));
        ctx->SetS32(29, (ctx->GetS32(29) + 960));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
