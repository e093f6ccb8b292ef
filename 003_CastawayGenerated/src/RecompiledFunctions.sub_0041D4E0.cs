/*
 * Splits a run of elements, whose count arrives in register 5, into chunks and writes each chunk
 * as 16-byte records into a buffer owned by the object in register 4. The write cursor for that
 * buffer is the word at offset 1572 and its base is the word at offset 1568. Each chunk gets a
 * header, a mandatory block of 16 bytes per element, one block for each nonzero optional pointer
 * argument (registers 9, 7, 8, 10) and four blocks taken from a pointer table in register 11, then
 * a closing record. Before writing, the helpers at 0x004389B0, 0x00420158, 0x0041FEE8 and
 * 0x004347B8 are called, and the total size is estimated so that sub_0041D198 can be called and
 * the buffer fields reset when the data would not fit. Counts below 3 skip all of this and only
 * pass through the prologue and epilogue.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    // MIPS Address: sub_0041D4E0
    public static void sub_0041D4E0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true for this function's own address, nothing runs: the stack
        // pointer and registers are left untouched.
        if (RuntimeDispatcher.CheckEntry(4314336, ctx, ram)) return;

        // A 208-byte frame is reserved, and every frame offset below is relative to the new
        // register 29.
        int sp = ctx->GetS32(29);
        sp = (sp + -208);
        ctx->SetS32(29, sp);
        // Registers 16–23 and 30 are saved as full 128-bit values in slots sp+64 to sp+192, and
        // the epilogue reloads them from the same slots, so the slot layout must stay in step with
        // the restores.
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16));
        // The incoming arguments are moved into saved registers so they survive the calls below:
        // count 5→17, object 4→16, table 11→19, and optional pointers 10→20, 7→21, 9→22 and 8→23.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(11) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(10) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(9) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(18));
        ctx->SetU64(23, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(30));
        // With the count in register 17 below 3 the branch is taken and control goes straight to
        // the register restores; a count of 3 or more runs the body.
        ctx->SetU64(2, (ctx->GetS64(17) < 3L) ? 1UL : 0UL);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        bool branch_4314448 = !(ctx->GetU64(2) == ctx->GetU64(0));
        // Register 6 is parked at sp+32 and read back on every chunk as the base address of the
        // mandatory 16-byte-per-element data.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(6));
        if (!(branch_4314448))
        {

        // The first argument becomes 5832704 + 28296 = 5861000, built in two steps.
        ctx->SetS32(4, 5832704);
        // sp+208 is the first word above this frame, which is the caller's stack at entry; it
        // becomes the fourth argument in register 7.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetS32(4, ctx->GetS32(4) + 28296);
        ctx->SetU64(5, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(10, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 4314460UL);
        // Register 11 passes this frame's address; the words at sp+0, sp+4, sp+12 and sp+16 that
        // are read later are never written by this function itself.
        ctx->SetU64(11, ctx->GetU64(29) + ctx->GetU64(0));
        sub_004389B0(ctx, ram);
        // Only when bit 32 of the word at offset 512 is set is sub_00420158 called, with the
        // object and 0; register 4 is loaded before the branch so either path has it.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512));
        ctx->SetU64(2, ctx->GetU64(2) & 32UL);
        bool branch_4314484 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!(branch_4314484))
        {
        ctx->SetU64(31, 4314484UL);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_00420158(ctx, ram);
        }
        // The word at offset 512 is read again because the call above may have changed it, and any
        // nonzero value leads to sub_0041FEE8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 512));
        bool branch_4314500 = ctx->GetU64(2) == ctx->GetU64(0);
        if (!(branch_4314500))
        {
        ctx->SetU64(31, 4314504UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0041FEE8(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520));
        }
        else
        {
        // Both paths leave the word at offset 1520 in register 2 for the test that follows.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1520));
        }
        // The XOR yields zero only when that word equals 6; any other value calls sub_004347B8
        // with the object and 6.
        ctx->SetU64(2, ctx->GetU64(2) ^ 6UL);
        bool branch_4314528 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!(branch_4314528))
        {
        ctx->SetU64(31, 4314528UL);
        ctx->SetS32(5, 6);
        sub_004347B8(ctx, ram);
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(3, 270);
        ctx->SetS32(7, 4);
        // Register 4 counts the data blocks per chunk, starting with the mandatory one, and
        // register 7 is always register 4 plus 3; each optional source below raises both by the
        // same amount.
        ctx->SetS32(4, 1);
        { uint _d = ctx->GetU32(3), _r = ctx->GetU32(2); if (_r == 0) { ctx->LO = 0xFFFFFFFFFFFFFFFFUL; ctx->HI = (ulong)(int)_d; } else { ctx->LO = (ulong)(int)(_d / _r); ctx->HI = (ulong)(int)(_d % _r); } }
        // This is an unsigned 270 divided by the word at sp+16. A zero divisor first stores an
        // all-ones quotient in the emulated LO register and then triggers Break with code 7.
        bool branch_4314552 = ctx->GetU64(2) == ctx->GetU64(0);
        if (branch_4314552) RuntimeDispatcher.Break(ctx, ram, 0x0007);
        ctx->SetU64(3, ctx->LO);
        // The mask 510 clears bit 0 and keeps the quotient below 512. For example, a divisor of 10
        // gives 27, which becomes 26, so register 18 (maximum chunk size) is 22 and register 30
        // (advance per full chunk) is 20.
        ctx->SetU64(3, ctx->GetU64(3) & 510UL);
        ctx->SetS32(30, ctx->GetS32(3) + -6);
        bool branch_4314568 = ctx->GetU64(22) == ctx->GetU64(0);
        ctx->SetS32(18, ctx->GetS32(3) + -4);
        // A nonzero register 22 pointer sets the counts directly to 2 and 5. The checks that
        // follow add 1 each, and the table in register 19 adds 4.
        if (!(branch_4314568))
        {
        ctx->SetS32(7, 5);
        ctx->SetS32(4, 2);
        }
        bool branch_4314576 = ctx->GetU64(21) == ctx->GetU64(0);
        if (!(branch_4314576))
        {
        ctx->SetS32(7, ctx->GetS32(7) + 1);
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        }
        bool branch_4314592 = ctx->GetU64(23) == ctx->GetU64(0);
        if (!(branch_4314592))
        {
        ctx->SetS32(7, ctx->GetS32(7) + 1);
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        }
        bool branch_4314608 = ctx->GetU64(20) == ctx->GetU64(0);
        if (!(branch_4314608))
        {
        ctx->SetS32(7, ctx->GetS32(7) + 1);
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        }
        bool branch_4314624 = ctx->GetU64(19) == ctx->GetU64(0);
        { int _dividend = ctx->GetS32(17), _divisor = ctx->GetS32(18); if (_divisor == 0) { ctx->LO = _dividend < 0 ? 1UL : unchecked((ulong)-1L); ctx->HI = (ulong)_dividend; } else if (_dividend == int.MinValue && _divisor == -1) { ctx->LO = 0xFFFFFFFF80000000UL; ctx->HI = 0UL; } else { ctx->LO = (ulong)(_dividend / _divisor); ctx->HI = (ulong)(_dividend % _divisor); } }
        if (!(branch_4314624))
        {
        ctx->SetS32(7, ctx->GetS32(7) + 4);
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        }
        bool branch_4314644 = ctx->GetU64(18) == ctx->GetU64(0);
        // Register 18 divides the count in the signed division just above, so a zero chunk size
        // triggers Break code 7 after the LO/HI results are already set.
        if (branch_4314644) RuntimeDispatcher.Break(ctx, ram, 0x0007);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetU64(5, ctx->HI);
        ctx->SetU64(2, ctx->LO);
        ctx->SetU64(5, (ctx->GetS64(0) < ctx->GetS64(5)) ? 1UL : 0UL);
        // Adding 1 when the remainder is positive gives the rounded-up chunk count. For example,
        // 100 elements with a chunk size of 22 give 4 remainder 12, so 5 chunks.
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
        { long _prod = (long)ctx->GetS32(17) * (long)ctx->GetS32(4); ctx->LO = (ulong)(int)_prod; ctx->HI = (ulong)(int)(_prod >> 32); ctx->SetS32(6, (int)_prod); }
        { long _prod = (long)ctx->GetS32(2) * (long)ctx->GetS32(7); ctx->LO = (ulong)(int)_prod; ctx->HI = (ulong)(int)(_prod >> 32); ctx->SetS32(2, (int)_prod); }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1568));
        ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
        // The estimate in 16-byte units is count × blocks + chunks × (blocks + 3). With 100
        // elements, one block and 5 chunks this is 100 + 20 = 120 units, which the shift by 4
        // turns into 1920 bytes.
        ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(6));
        ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(4 & 0x1f)));
        // The bytes already used (cursor at 1572 minus base at 1568) are added to the estimate,
        // and the result is compared with 16337.
        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
        ctx->SetU64(3, (ctx->GetS64(3) < 16337L) ? 1UL : 0UL);
        bool branch_4314720 = !(ctx->GetU64(3) == ctx->GetU64(0));
        // Register 24 is set before the branch and set again after sub_0041D198, because the call
        // may change that register.
        ctx->SetS32(24, 1845493760);
        if (!(branch_4314720))
        {
        ctx->SetU64(31, 4314724UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // When the projected end reaches 16337 or more, sub_0041D198 is called with the object.
        // The fields at 1580, 1568, 1576 and 1572 are then set to 1, 1879048192, 16368 and
        // 1879048192, so cursor and base are equal and the used size starts from zero.
        sub_0041D198(ctx, ram);
        ctx->SetS32(2, 1879048192);
        ctx->SetS32(3, 1);
        ctx->SetS32(4, 16368);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1580, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1568, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1576, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572, ctx->GetU32(2));
        ctx->SetS32(24, 1845493760);
        }
        // Register 14 is the first element index of the current chunk, and register 15 holds
        // 268435456, which is ORed into the first word of every block header; register 24 gains
        // bit 16384.
        ctx->SetU64(14, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(15, 268435456);
        ctx->SetU64(24, ctx->GetU64(24) | 16384UL);
        bool branch_5031728;
        do
        {
            // When more elements remain than the maximum chunk size, a full chunk is taken but the
            // count only drops by the size minus 2, so consecutive chunks overlap by two elements.
            // Otherwise all remaining elements form the last chunk. For example, 100 elements with
            // chunks of 22 use steps of 20 and cover 100, 80, 60, 40, 20.
            ctx->SetU64(2, (ctx->GetS64(18) < ctx->GetS64(17)) ? 1UL : 0UL);
            bool branch_4314748 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(13, ctx->GetU64(18) + ctx->GetU64(0));
            if (!(branch_4314748))
            {
                ctx->SetU64(12, ctx->GetU64(30) + ctx->GetU64(0));
            }
            else
            {
            ctx->SetU64(13, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(12, ctx->GetU64(17) + ctx->GetU64(0));
            }
        // The chunk starts with a 16-byte header at the cursor: 268435457, 0, 0, and the value
        // 1812037632 built in register 6.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetS32(2, 268435456);
        ctx->SetU64(2, ctx->GetU64(2) | 1UL);
        ctx->SetS32(7, (int)(ctx->GetU32(13) << (int)(16 & 0x1f)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
        ctx->SetS32(6, 1812004864);
        ctx->SetS32(2, 1811939328);
        ctx->SetU64(6, ctx->GetU64(6) | 32768UL);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetU64(2, ctx->GetU64(2) | 32769UL);
        ctx->SetU64(7, ctx->GetU64(7) | ctx->GetU64(2));
        ctx->SetS32(4, (int)(ctx->GetU32(13) << (int)(4 & 0x1f)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
        // Shifting left by 4 and then arithmetically right by 4 keeps the chunk size within 28
        // signed bits. Register 5 becomes the copy count and register 8 the byte length, which is
        // the size times 16.
        ctx->SetS32(4, ctx->GetS32(4) >> 4);
        ctx->SetS32(3, (int)(ctx->GetU32(14) << (int)(4 & 0x1f)));
        ctx->SetU64(10, ctx->GetU64(4) | ctx->GetU64(15));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetS32(8, (int)(ctx->GetU32(4) << (int)(4 & 0x1f)));
        ctx->SetS32(9, 16777216);
        // The remaining count in register 17 drops by the step here, and the loop exit at the end
        // tests it.
        ctx->SetS32(17, ctx->GetS32(17) - ctx->GetS32(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 8, ctx->GetU32(0));
        ctx->SetU64(9, ctx->GetU64(9) | 256UL);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        // The next start index, start plus step, is kept in register 25 and moved into register 14
        // at the end of the chunk.
        ctx->SetS32(25, ctx->GetS32(14) + ctx->GetS32(12));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
        // The mandatory source address is the saved register 6 base plus start × 16, so this data
        // holds 16 bytes per element.
        ctx->SetS32(11, ctx->GetS32(2) + ctx->GetS32(3));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetU32(6));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetS32(2, ctx->GetS32(3) + 32);
        // The cursor moves past the 32 bytes, and the word at offset 16 of that area receives the
        // chunk size.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(13));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        // The mandatory block tag at the new cursor is: size ORed with 268435456, then 0, then the
        // sp+16 word ORed with 16777472, then size << 16 ORed with 1811972097.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(10));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(3, ctx->GetS32(4) + 16);
        ctx->SetS32(8, ctx->GetS32(3) + ctx->GetS32(8));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(9));
        // The cursor is moved past the tag and the data before the copy, so the copy loop writes
        // into space that is already reserved.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572, ctx->GetU32(8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(7));
        bool branch_4314908 = ctx->GetS64(5) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(2));
        // The copy runs only for a positive count, moving 16 bytes per pass. The loop test is
        // taken before the destination step, but both pointers always advance.
        if (!(branch_4314908))
        {
            bool branch_4314920;
            do
            {
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(11)));
        ctx->SetS32(5, ctx->GetS32(5) + -1);
        ctx->SetS32(11, ctx->GetS32(11) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(3), ctx->GetVec(2));
                branch_4314920 = ctx->GetS64(5) > 0L;
        ctx->SetS32(3, ctx->GetS32(3) + 16);
            } while (branch_4314920);
        }
        bool branch_4314936 = ctx->GetU64(22) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(13) + ctx->GetU64(0));
        // The register 22 source has 4 bytes per element. The loop rounds the byte size up to a
        // multiple of 16 and counts each added element. For example, a chunk of 22 is 88 bytes,
        // padded to 96, which is 24 elements or 6 units.
        if (!(branch_4314936))
        {
        ctx->SetS32(3, (int)(ctx->GetU32(13) << (int)(2 & 0x1f)));
        ctx->SetU64(2, ctx->GetU64(3) & 15UL);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        bool branch_4314952 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(7, (int)(ctx->GetU32(14) << (int)(2 & 0x1f)));
        if (!(branch_4314952))
        {
            bool branch_4314964;
            do
            {
        ctx->SetS32(3, ctx->GetS32(3) + 4);
        ctx->SetU64(2, ctx->GetU64(3) & 15UL);
                branch_4314964 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + 1);
            } while (branch_4314964);
        }
        ctx->SetS32(3, ctx->GetS32(3) >> 4);
        ctx->SetS32(4, (int)(ctx->GetU32(4) << (int)(16 & 0x1f)));
        ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(15));
        ctx->SetS32(5, (int)(ctx->GetU32(3) << (int)(4 & 0x1f)));
        // Each optional block starts with a tag whose first word is the unit count ORed with
        // register 15. Its fourth word holds the padded element count << 16, 32768, a block number
        // and a high constant; this block's number is 2.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(4) | 32768UL);
        // The source is the register 22 pointer plus start × 4, so each chunk reads from its own
        // first element.
        ctx->SetS32(8, ctx->GetS32(22) + ctx->GetS32(7));
        ctx->SetS32(2, 1845493760);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetU64(7, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(4) | 2UL);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetS32(2, ctx->GetS32(3) + 16);
        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(4));
        bool branch_5030496 = ctx->GetS64(7) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0));
        if (!(branch_5030496))
        {
            bool branch_5030508;
            do
            {
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(8)));
        ctx->SetS32(7, ctx->GetS32(7) + -1);
        ctx->SetS32(8, ctx->GetS32(8) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(6), ctx->GetVec(2));
                branch_5030508 = ctx->GetS64(7) > 0L;
        ctx->SetS32(6, ctx->GetS32(6) + 16);
            } while (branch_5030508);
        }
        }
        bool branch_5030528 = ctx->GetU64(21) == ctx->GetU64(0);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        // For the register 21 source, the element width in words comes from the frame word at
        // sp+0, and padding adds whole elements. For example, a width of 3 with a chunk of 22
        // gives 264 bytes, then 276, then 288: 24 elements and 18 units.
        if (!(branch_5030528))
        {
        ctx->SetU64(3, ctx->GetU64(13) + ctx->GetU64(0));
        ctx->SetS32(6, (int)(ctx->GetU32(2) << (int)(2 & 0x1f)));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        { long _prod = (long)ctx->GetS32(13) * (long)ctx->GetS32(6); ctx->LO = (ulong)(int)_prod; ctx->HI = (ulong)(int)(_prod >> 32); ctx->SetS32(4, (int)_prod); }
        ctx->SetU64(2, ctx->GetU64(4) & 15UL);
        bool branch_5030556 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        if (!(branch_5030556))
        {
            bool branch_5030568;
            do
            {
        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(6));
        ctx->SetU64(2, ctx->GetU64(4) & 15UL);
                branch_5030568 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
            } while (branch_5030568);
        }
        ctx->SetS32(4, ctx->GetS32(4) >> 4);
        { long _prod = (long)ctx->GetS32(5) * (long)ctx->GetS32(14); ctx->LO = (ulong)(int)_prod; ctx->HI = (ulong)(int)(_prod >> 32); ctx->SetS32(5, (int)_prod); }
        ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(15));
        ctx->SetS32(6, (int)(ctx->GetU32(4) << (int)(4 & 0x1f)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
        ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(16 & 0x1f)));
        ctx->SetU64(8, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(3) | 32768UL);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetU64(3, ctx->GetU64(3) | 3UL);
        ctx->SetS32(5, (int)(ctx->GetU32(5) << (int)(2 & 0x1f)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
        ctx->SetS32(5, ctx->GetS32(21) + ctx->GetS32(5));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetS32(2, ctx->GetS32(4) + 16);
        ctx->SetS32(6, ctx->GetS32(2) + ctx->GetS32(6));
        ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        ctx->SetU64(2, ctx->GetU64(2) | 96UL);
        // The frame word at sp+4 is ORed with 96 and shifted into the top byte of the tag's fourth
        // word, together with block number 3.
        ctx->SetS32(2, (int)(ctx->GetU32(2) << (int)(24 & 0x1f)));
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(2));
        bool branch_5030732 = ctx->GetS64(8) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(3));
        if (!(branch_5030732))
        {
            bool branch_5030744;
            do
            {
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(5)));
        ctx->SetS32(8, ctx->GetS32(8) + -1);
        ctx->SetS32(5, ctx->GetS32(5) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(7), ctx->GetVec(2));
                branch_5030744 = ctx->GetS64(8) > 0L;
        ctx->SetS32(7, ctx->GetS32(7) + 16);
            } while (branch_5030744);
        }
        }
        bool branch_5030760 = ctx->GetU64(23) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(13) + ctx->GetU64(0));
        // The register 23 block follows the same 4-byte pattern as the register 22 block, with
        // block number 4, and ORs in register 24 (with its 16384 bit) instead of 1845493760.
        if (!(branch_5030760))
        {
        ctx->SetS32(4, (int)(ctx->GetU32(13) << (int)(2 & 0x1f)));
        ctx->SetU64(2, ctx->GetU64(4) & 15UL);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        bool branch_5030776 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(7, (int)(ctx->GetU32(14) << (int)(2 & 0x1f)));
        if (!(branch_5030776))
        {
            bool branch_5030788;
            do
            {
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        ctx->SetU64(2, ctx->GetU64(4) & 15UL);
                branch_5030788 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
            } while (branch_5030788);
        }
        ctx->SetS32(4, ctx->GetS32(4) >> 4);
        ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(16 & 0x1f)));
        ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(15));
        ctx->SetS32(5, (int)(ctx->GetU32(4) << (int)(4 & 0x1f)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
        ctx->SetU64(3, ctx->GetU64(3) | 32768UL);
        ctx->SetS32(8, ctx->GetS32(23) + ctx->GetS32(7));
        ctx->SetU64(3, ctx->GetU64(3) | 4UL);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetS32(2, ctx->GetS32(4) + 16);
        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(3));
        bool branch_5031020 = ctx->GetS64(7) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
        if (!(branch_5031020))
        {
            bool branch_5031032;
            do
            {
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(8)));
        ctx->SetS32(7, ctx->GetS32(7) + -1);
        ctx->SetS32(8, ctx->GetS32(8) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(6), ctx->GetVec(2));
                branch_5031032 = ctx->GetS64(7) > 0L;
        ctx->SetS32(6, ctx->GetS32(6) + 16);
            } while (branch_5031032);
        }
        }
        bool branch_5031052 = ctx->GetU64(20) == ctx->GetU64(0);
        ctx->SetU64(3, ctx->GetU64(13) + ctx->GetU64(0));
        // The register 20 block uses the same pattern again, with block number 5.
        if (!(branch_5031052))
        {
        ctx->SetS32(4, (int)(ctx->GetU32(13) << (int)(2 & 0x1f)));
        ctx->SetU64(2, ctx->GetU64(4) & 15UL);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        bool branch_5031068 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(7, (int)(ctx->GetU32(14) << (int)(2 & 0x1f)));
        if (!(branch_5031068))
        {
            bool branch_5031080;
            do
            {
        ctx->SetS32(4, ctx->GetS32(4) + 4);
        ctx->SetU64(2, ctx->GetU64(4) & 15UL);
                branch_5031080 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + 1);
            } while (branch_5031080);
        }
        ctx->SetS32(4, ctx->GetS32(4) >> 4);
        ctx->SetS32(3, (int)(ctx->GetU32(3) << (int)(16 & 0x1f)));
        ctx->SetU64(2, ctx->GetU64(4) | ctx->GetU64(15));
        ctx->SetS32(5, (int)(ctx->GetU32(4) << (int)(4 & 0x1f)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(2));
        ctx->SetU64(3, ctx->GetU64(3) | 32768UL);
        ctx->SetS32(8, ctx->GetS32(20) + ctx->GetS32(7));
        ctx->SetU64(3, ctx->GetU64(3) | 5UL);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetU64(7, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(24));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetS32(2, ctx->GetS32(4) + 16);
        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 12, ctx->GetU32(3));
        bool branch_5031308 = ctx->GetS64(7) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
        if (!(branch_5031308))
        {
            bool branch_5031320;
            do
            {
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(8)));
        ctx->SetS32(7, ctx->GetS32(7) + -1);
        ctx->SetS32(8, ctx->GetS32(8) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(6), ctx->GetVec(2));
                branch_5031320 = ctx->GetS64(7) > 0L;
        ctx->SetS32(6, ctx->GetS32(6) + 16);
            } while (branch_5031320);
        }
        }
        bool branch_5031340 = ctx->GetU64(19) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        // Register 19 points to a table of four source pointers. Each entry produces one more
        // 4-byte-per-element block, numbered 6 to 9.
        if (!(branch_5031340))
        {
        ctx->SetS32(9, 1845493760);
        // Each entry's source offset is first index*4.
        ctx->SetS32(11, (int)(ctx->GetU32(14) << (int)(2 & 0x1f)));
        ctx->SetS32(12, 268435456);
        ctx->SetU64(9, ctx->GetU64(9) | 16384UL);
        ctx->SetU64(5, ctx->GetU64(13) + ctx->GetU64(0));
        do
        {
            // Register 10 keeps the next table index because register 4 is reused for the tag:
            // index + 5 here and + 1 below give block number index + 6.
            ctx->SetS32(10, ctx->GetS32(4) + 1);
        ctx->SetS32(6, (int)(ctx->GetU32(5) << (int)(2 & 0x1f)));
        ctx->SetS32(3, (int)(ctx->GetU32(4) << (int)(2 & 0x1f)));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetU64(2, ctx->GetU64(6) & 15UL);
        bool branch_5031408 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(4, ctx->GetS32(4) + 5);
        if (!(branch_5031408))
        {
            bool branch_5031420;
            do
            {
        ctx->SetS32(6, ctx->GetS32(6) + 4);
        ctx->SetU64(2, ctx->GetU64(6) & 15UL);
                branch_5031420 = !(ctx->GetU64(2) == ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + 1);
            } while (branch_5031420);
        }
        ctx->SetS32(2, ctx->GetS32(3) + ctx->GetS32(19));
        ctx->SetS32(6, ctx->GetS32(6) >> 4);
        // The table entry at index × 4 is loaded as that block's source pointer.
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetU64(3, ctx->GetU64(6) | ctx->GetU64(12));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetU32(3));
        ctx->SetS32(2, (int)(ctx->GetU32(5) << (int)(16 & 0x1f)));
        ctx->SetU64(2, ctx->GetU64(2) | 32768UL);
        ctx->SetS32(4, ctx->GetS32(4) + 1);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(2));
        ctx->SetS32(5, (int)(ctx->GetU32(6) << (int)(4 & 0x1f)));
        ctx->SetU64(4, ctx->GetU64(4) | ctx->GetU64(9));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4, ctx->GetU32(0));
        ctx->SetS32(7, ctx->GetS32(7) + ctx->GetS32(11));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetS32(2, ctx->GetS32(3) + 16);
        ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
        ctx->SetU64(8, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(4));
        bool branch_5031632 = ctx->GetS64(6) <= 0L;
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(0));
        if (!(branch_5031632))
        {
            bool branch_5031644;
            do
            {
        ctx->SetVec(2, Ps2Memory.Read128(ctx, ram, ctx->GetU32(7)));
        ctx->SetS32(6, ctx->GetS32(6) + -1);
        ctx->SetS32(7, ctx->GetS32(7) + 16);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(8), ctx->GetVec(2));
                branch_5031644 = ctx->GetS64(6) > 0L;
        ctx->SetS32(8, ctx->GetS32(8) + 16);
            } while (branch_5031644);
        }
        ctx->SetU64(4, ctx->GetU64(10) + ctx->GetU64(0));
        // The table loop runs for indices 0 to 3 and resets the element count in register 5 to the
        // chunk size before each entry is padded.
        ctx->SetU64(2, (ctx->GetS64(4) < 4L) ? 1UL : 0UL);
        ctx->SetU64(5, ctx->GetU64(13) + ctx->GetU64(0));
        } while (!(ctx->GetU64(2) == ctx->GetU64(0)));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetS32(4, 16777216);
        ctx->SetU64(4, ctx->GetU64(4) | 257UL);
        ctx->SetS32(5, 335544320);
        // Each chunk ends with a 16-byte closing record: 268435456, 0, 16777473, and the frame
        // word at sp+12 ORed with 335544320.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(15));
        // The start index moves to the value saved in register 25, ready for the next chunk.
        ctx->SetU64(14, ctx->GetU64(25) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4, ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1572));
        ctx->SetS32(2, ctx->GetS32(3) + 16);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 1572, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8, ctx->GetU32(4));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12));
        ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(5));
        // The chunk loop stops once the remaining count reaches zero, which happens on the chunk
        // that took all the remaining elements.
        branch_5031728 = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12, ctx->GetU32(2));
        } while (!(branch_5031728));
        }
        // Registers 16–23 and 30 and the return address are restored from the slots written at
        // entry before the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        // Control leaves through OnReturn with the return address that was restored from sp+48.
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU64(31));
    }
}
