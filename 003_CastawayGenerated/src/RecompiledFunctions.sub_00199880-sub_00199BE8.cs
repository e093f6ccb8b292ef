/*
 * Manages a ten-entry table of 32-byte records in emulated memory and copies one chosen record
 * into a structure passed by pointer in register 4. sub_00199880 fills the table the first time
 * its flag word reads zero. It then copies the first 16 bytes of the entry picked by register 5 to
 * a pointer stored in the structure, and sets or clears bit 0x80 of the structure's flag word from
 * that entry's word at +16. sub_00199AA8, sub_00199B48 and sub_00199BE8 run one shared sequence:
 * stamp fields, call sub_0019BF00, call sub_00199880 with an index read from a global, store a
 * global float, call sub_0019BF00 again and set bit 0x2 at structure offset 4. They differ only in
 * which global words supply the index and the float. Each function lowers register 29 by its frame
 * size, restores it by the same amount, and leaves through RuntimeDispatcher.OnReturn with
 * register 31.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // 0x00199880 (sub_00199880)
    // frame=80, saved=[16, 17, 18, 19, 20]
    public static unsafe void sub_00199880(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the whole body is skipped, including the
        // frame setup, so no stack or register state is touched.
        if (RuntimeDispatcher.CheckEntry(0x00199880, ctx, ram)) return;
        // Opens an 80-byte frame, because the body uses registers 16–20 as scratch; their full
        // 128-bit values are saved at offsets 0, 16, 32, 48 and 64 and reloaded from the same
        // slots before returning.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // Register 25 keeps the entry index from register 5 and register 19 keeps the structure
        // pointer from register 4, because registers 4 and 5 are reused as scratch during the
        // table fill.
        ctx->SetU64(25, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0, ctx->GetVec(20));
        // Registers 24 and 20 both hold 5308416, the base for the table address and for its fill
        // flag.
        ctx->SetS32(24, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        ctx->SetS32(20, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        // Flag word at 5308416 + 0xFFFFFE64, which wraps to 5308416 - 412 = 5308004; zero means
        // the table has not been filled yet.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0xFFFFFE64u));
        bool b = !(ctx->GetU64(2) == ctx->GetU64(0));
        // The index is recorded at structure offset 108 on every call, before the fill check is
        // acted on.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 108, ctx->GetU32(25));
        // Fills ten 32-byte entries starting at 5308416 - 752, writing only the words at offsets
        // 0, 4, 8 and 12 of each. The sources for entries 0 through 9 are the blocks at 5308416
        // plus 21040, 21024, 21088, 21200, 21184, 21040, 21072, 21088, 21040 and 21216. Entries 0,
        // 5 and 8 therefore match, as do entries 2 and 7.
        if (!b)
        {
            ctx->SetS32(9, 5308416);
            ctx->SetS32(3, 5308416);
            ctx->SetS32(7, ctx->GetS32(9) + 21024);
            ctx->SetS32(6, 5308416);
            ctx->SetS32(10, 5308416);
            // Register 2 is the table base; registers 3, 11, 6, 4, 15, 5, 13, 7 and 14 end up
            // pointing at entries 1 through 9 (base + 32 up to base + 288).
            ctx->SetS32(2, ctx->GetS32(24) + -752);
            ctx->SetFpuBits(13, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 21040));
            ctx->SetS32(4, ctx->GetS32(3) + 21040);
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 12));
            ctx->SetS32(5, ctx->GetS32(6) + 21088);
            ctx->SetS32(8, ctx->GetS32(10) + 21200);
            ctx->SetS32(16, 5308416);
            ctx->SetFpuBits(9, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 12));
            ctx->SetS32(3, ctx->GetS32(2) + 32);
            ctx->SetFpuBits(8, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4));
            ctx->SetS32(11, ctx->GetS32(2) + 64);
            ctx->SetFpuBits(7, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
            ctx->SetS32(17, 5308416);
            ctx->SetFpuBits(17, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
            ctx->SetS32(18, 5308416);
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 12));
            ctx->SetS32(12, ctx->GetS32(18) + 21216);
            ctx->SetFpuBits(16, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
            // Register 4 is switched from the +21040 source to entry 4 only after all four source
            // words sit in FPU registers 13, 8, 7 and 9. The same load-before-reuse order holds
            // for the other address registers, so reordering these lines can read from a
            // retargeted pointer.
            ctx->SetS32(4, ctx->GetS32(2) + 128);
            ctx->SetFpuBits(15, Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
            ctx->SetS32(13, ctx->GetS32(2) + 224);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4));
            ctx->SetS32(5, ctx->GetS32(2) + 192);
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 8));
            ctx->SetS32(15, ctx->GetS32(2) + 160);
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 4));
            ctx->SetS32(7, ctx->GetS32(2) + 256);
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
            ctx->SetS32(14, ctx->GetS32(2) + 288);
            ctx->SetFpuBits(18, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 21088));
            ctx->SetS32(8, 1);
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 21024));
            ctx->SetS32(6, ctx->GetS32(2) + 96);
            ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 21200));
            ctx->SetS32(9, ctx->GetS32(16) + 21184);
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 21184));
            ctx->SetS32(10, ctx->GetS32(17) + 21072);
            // Each source word is loaded into an FPU register once, and words shared by several
            // entries are stored repeatedly from that register. For example, FPU 13 supplies
            // offset 0 of entries 0, 5 and 8.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 12, ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 32, ctx->GetFpuBits(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 12, ctx->GetFpuBits(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 96, ctx->GetFpuBits(11));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 8, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(24) + 0xFFFFFD10u, ctx->GetFpuBits(13));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetFpuBits(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 8, ctx->GetFpuBits(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 64, ctx->GetFpuBits(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 4, ctx->GetFpuBits(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(11) + 8, ctx->GetFpuBits(15));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 128, ctx->GetFpuBits(4));
            // A second wave reloads the freed FPU registers from the blocks at +21184, +21072 and
            // +21216 to finish entries 4, 6 and 9, while FPU 18, 16, 15 and 17 still hold the
            // +21088 block for entry 7.
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 12));
            ctx->SetFpuBits(10, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 21072));
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 12));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 21216));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 4));
            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 8));
            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4));
            ctx->SetFpuBits(6, Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 8));
            ctx->SetFpuBits(11, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 4));
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 8));
            ctx->SetFpuBits(14, Ps2Memory.Read32(ctx, ram, ctx->GetU32(12) + 12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(13) + 12, ctx->GetFpuBits(17));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 12, ctx->GetFpuBits(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 288, ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(4));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(15) + 12, ctx->GetFpuBits(9));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 192, ctx->GetFpuBits(10));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetFpuBits(5));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 224, ctx->GetFpuBits(18));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(13) + 4, ctx->GetFpuBits(16));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(13) + 8, ctx->GetFpuBits(15));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 256, ctx->GetFpuBits(13));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 4, ctx->GetFpuBits(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 8, ctx->GetFpuBits(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(14) + 4, ctx->GetFpuBits(11));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(14) + 8, ctx->GetFpuBits(12));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 160, ctx->GetFpuBits(13));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(15) + 4, ctx->GetFpuBits(8));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(15) + 8, ctx->GetFpuBits(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(14) + 12, ctx->GetFpuBits(14));
            // Register 8 holds 1, so storing it in the flag makes later calls skip the fill.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 0xFFFFFE64u, ctx->GetU32(8));
        }
        // Entry address = base + index × 32, via a left shift of 5. An index of 3 gives base + 96,
        // the entry filled from the +21200 block.
        ctx->SetS32(2, ctx->GetS32(24) + -752);
        ctx->SetS32(3, (int)ctx->GetU32(25) << 5);
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        // Register 5 is the structure plus 32; its offset 36 (structure offset 68) holds the
        // destination pointer, and its offset 56 (structure offset 88) holds the flag word.
        ctx->SetS32(5, ctx->GetS32(19) + 32);
        // Copies the entry's four words one at a time through FPU registers 0 and 1 to the
        // destination pointer.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 36));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetFpuBits(0));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetFpuBits(1));
        // The entry's word at +16 is not written by the fill; zero clears bit 0x80 of the flag
        // word and any other value sets it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 16));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 56));
            // -65536 | 0xff7f gives 0xFFFFFF7F, so the AND clears only bit 0x80 and keeps every
            // other bit as read.
            ctx->SetS32(2, -65536);
            ctx->SetU64(2, ctx->GetU64(2) | 0xff7f);
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 56, ctx->GetU32(3));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 56));
            ctx->SetU64(2, ctx->GetU64(2) | 0x80);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 56, ctx->GetU32(2));
        }
        // Reloads registers 16–20 from their frame slots and releases the 80 bytes before control
        // goes to the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x00199AA8 (sub_00199AA8)
    // frame=48, saved=[16, 17]
    public static unsafe void sub_00199AA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00199AA8, ctx, ram)) return;
        // The 48-byte frame keeps register 31 at offset 0, because each nested call overwrites it.
        // It also keeps registers 17 and 16 as 128-bit values at offsets 16 and 32.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        // Register 17 keeps the structure pointer; register 16 is the structure plus 32, which is
        // passed to sub_0019BF00 and is the base for the field offsets below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // The word at 5308416 + 0xFFFFA6BC (5308416 - 22852) is stored at structure offset 80
        // before the first sub_0019BF00 call.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6BCu));
        ctx->SetS32(16, ctx->GetS32(17) + 32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Register 31 gets the resume address that the callee hands to RuntimeDispatcher.OnReturn;
        // each call here is preceded by its own such value.
        ctx->SetU64(31, 0x00199AD4UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(3));
        sub_0019BF00(ctx, ram);
        // Updates the flag word at structure offset 88 in three steps: OR 0x30, AND 0xFFFFFFFE
        // (-65536 | 0xfffe), then OR 0x8. For example, 0x81 becomes 0xB1, then 0xB0, then 0xB8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
        ctx->SetS32(3, -65536);
        ctx->SetU64(3, ctx->GetU64(3) | 0xfffe);
        // Register 1 is built as 0x3b120000 | 0x2531, and its raw bits move to FPU register 0 for
        // the store at structure offset 104.
        ctx->SetS32(1, 0x3b120000);
        ctx->SetU64(1, ctx->GetU64(1) | 0x2531);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(2, ctx->GetU64(2) | 0x30);
        ctx->SetS32(4, 5308416);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        // The word at 5308416 - 22848 lands in register 5 and becomes the table index for
        // sub_00199880.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xFFFFA6C0u));
        ctx->SetU64(2, ctx->GetU64(2) | 0x8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(2));
        ctx->SetU64(31, 0x00199B10UL);
        // Register 4 is reset to the structure pointer, because sub_00199880 expects the structure
        // itself, not the +32 base used for sub_0019BF00.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_00199880 sets or clears bit 0x80 in the same flag word written just above, so its
        // result is the final state of that bit.
        sub_00199880(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // Float bits from 5308416 - 22844 go to structure offset 84 before sub_0019BF00 runs a
        // second time on the +32 base.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6C4u));
        ctx->SetU64(31, 0x00199B24UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetFpuBits(0));
        sub_0019BF00(ctx, ram);
        // Bit 0x2 at structure offset 4 is set only after both sub_0019BF00 calls and the table
        // copy have run.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(2, ctx->GetU64(2) | 0x2);
        // Reloads register 31 from the frame so OnReturn resumes the calling code; registers 16
        // and 17 are then restored and the frame is released.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x00199B48 (sub_00199B48)
    // frame=48, saved=[16, 17]
    public static unsafe void sub_00199B48(CpuContext* ctx, byte* ram)
    {
        // Same sequence as sub_00199AA8; only the global words for the index and the offset-84
        // float differ.
        if (RuntimeDispatcher.CheckEntry(0x00199B48, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        // Structure offset 80 gets the same global word (5308416 - 22852) used by the other two
        // callers.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6BCu));
        ctx->SetS32(16, ctx->GetS32(17) + 32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The resume addresses written to register 31 belong to this function and must match its
        // own call sites.
        ctx->SetU64(31, 0x00199B74UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(3));
        sub_0019BF00(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
        ctx->SetS32(3, -65536);
        ctx->SetU64(3, ctx->GetU64(3) | 0xfffe);
        ctx->SetS32(1, 0x3b120000);
        ctx->SetU64(1, ctx->GetU64(1) | 0x2531);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(2, ctx->GetU64(2) | 0x30);
        ctx->SetS32(4, 5308416);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        // Here the table index comes from 5308416 - 22840.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xFFFFA6C8u));
        ctx->SetU64(2, ctx->GetU64(2) | 0x8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(2));
        ctx->SetU64(31, 0x00199BB0UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00199880(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The offset-84 float comes from 5308416 - 22836.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6CCu));
        ctx->SetU64(31, 0x00199BC4UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetFpuBits(0));
        sub_0019BF00(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        // As in sub_00199AA8, bit 0x2 at structure offset 4 is the last field written.
        ctx->SetU64(2, ctx->GetU64(2) | 0x2);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // 0x00199BE8 (sub_00199BE8)
    // frame=48, saved=[16, 17]
    public static unsafe void sub_00199BE8(CpuContext* ctx, byte* ram)
    {
        // Same sequence again, with its own globals and resume addresses.
        if (RuntimeDispatcher.CheckEntry(0x00199BE8, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6BCu));
        ctx->SetS32(16, ctx->GetS32(17) + 32);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00199C14UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 48, ctx->GetU32(3));
        sub_0019BF00(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 56));
        ctx->SetS32(3, -65536);
        ctx->SetU64(3, ctx->GetU64(3) | 0xfffe);
        ctx->SetS32(1, 0x3b120000);
        ctx->SetU64(1, ctx->GetU64(1) | 0x2531);
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetU64(2, ctx->GetU64(2) | 0x30);
        ctx->SetS32(4, 5308416);
        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
        // The table index comes from 5308416 - 22832.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0xFFFFA6D0u));
        ctx->SetU64(2, ctx->GetU64(2) | 0x8);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 72, ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 56, ctx->GetU32(2));
        ctx->SetU64(31, 0x00199C50UL);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        // The flag bits 0x30 and 0x8 are already in place when sub_00199880 runs and decides bit
        // 0x80.
        sub_00199880(ctx, ram);
        ctx->SetS32(2, 5308416);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The offset-84 float comes from 5308416 - 22828.
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA6D4u));
        ctx->SetU64(31, 0x00199C64UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 52, ctx->GetFpuBits(0));
        sub_0019BF00(ctx, ram);
        // Bit 0x2 at structure offset 4 is set after both sub_0019BF00 calls.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(2, ctx->GetU64(2) | 0x2);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(2));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        // Register 29 is back at its entry value here, so the caller's frame is intact.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
