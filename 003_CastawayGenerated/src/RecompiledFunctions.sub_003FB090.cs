/*
 * Blends per-item vectors stored in an object's 80-byte entries, then makes a series of
 * table-dispatched calls over the same entries, working only through the register context and the
 * flat memory image. sub_003FB090 receives the object address in register 4 and keeps it in
 * register 20 for the whole body. It first walks each entry's items and adds a source vector to
 * the matching destination vector, either as scaled 16-bit values or as raw floats, chosen by bit
 * 16 of the object's flags word at offset 16. If the entry count at offset 48 is nonzero, it then
 * clears and replaces the word at offset 0 through several indirect calls and returns 1 in
 * register 2, otherwise 0. Registers 16 to 23, 30 and 31 are saved in a 240-byte stack frame and
 * restored before returning.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Arguments and results pass only through ctx registers and ram. Register 0 reads as zero, so
    /// "x + GetU64(0)" is a plain register copy throughout.
    /// </summary>
    public static void sub_003FB090(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true, the whole body is skipped and nothing is saved or changed
        // here.
        if (RuntimeDispatcher.CheckEntry(4173968, ctx, ram)) return;
        // Opens the 240-byte frame. Offsets 96 to 239 hold the saved registers, 80 holds register
        // 31, 64 to 79 is a scratch vector, 16 to 63 hold three 12-byte vectors A, B and A+B, and
        // offset 0 (with 8) takes outgoing stack arguments.
        ctx->SetS32(29, ctx->GetS32(29) + -240);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 224, ctx->GetVec(16));
        // Register 20 keeps the object pointer for the rest of the body, because register 4 is
        // reused as an argument and loop index.
        ctx->SetU64(20, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 208, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 80, ctx->GetU64(31));
        // The entry count at object offset 48 guards the first loop. It is tested as signed, so
        // zero or a negative count skips the blending pass entirely.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 48));
        var noEntries = ctx->GetS64(2) <= 0;
        // Register 4 becomes the entry index, starting at 0.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        if (!noEntries)
        {
            // Entries are 80 bytes apart. Register 5 holds index*80, for example 3*80 = 240 bytes
            // past the array base read from object offset 44.
            ctx->SetS32(14, 80);
            // LO and HI are set as the multiply unit would set them, keeping the context's
            // multiply state consistent for any later code that reads it.
            long product = (long)ctx->GetS32(4) * ctx->GetS32(14);
            ctx->LO = (ulong)(int)product;
            ctx->HI = (ulong)(int)(product >> 32);
            ctx->SetS32(5, (int)product);
            bool moreEntries;
            do
            {
                // The entry array base at object offset 44 is re-read on each pass. Register 6
                // keeps that base and register 3 becomes the entry address.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 44));
                ctx->SetS32(13, ctx->GetS32(4) + 1);
                ctx->SetU64(6, ctx->GetU64(3) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                // The item count is the word at entry offset 44. A count of zero or less leaves
                // this entry's items untouched.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 44));
                var noItems = ctx->GetS64(2) <= 0;
                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                if (!noItems)
                {
                    // Loads a fixed float bit pattern into F6, the scale applied to every 16-bit
                    // component read in the packed path.
                    ctx->SetS32(1, 964689920);
                    ctx->SetFpuBits(6, ctx->GetU32(1));
                    // Register 9 keeps the entry's byte offset for the whole item loop. It is
                    // added both to the entry array base and to the base of a parallel array found
                    // at object offset 20.
                    ctx->SetU64(9, ctx->GetU64(5) + ctx->GetU64(0));
                    // Register 11 points at vector A in the frame, at offset 16. Its second and
                    // third floats are later read through register 11.
                    ctx->SetS32(11, ctx->GetS32(29) + 16);
                    bool moreItems;
                    do
                    {
                        // The flags word is re-read for every item, so the packed or float choice
                        // can differ between items if that word changes.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
                        ctx->SetU64(2, ctx->GetU64(2) & 16);
                        var copyFloats = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 7 holds the item index j. Packed items are 8 bytes each, so the
                        // offset is j<<3, for example item 2 sits at byte 16.
                        ctx->SetS32(5, (int)ctx->GetU32(7) << 3);
                        if (!copyFloats)
                        {
                            // In the packed path, the destination is the pointer stored as the
                            // entry's first word plus j*8. The source is the pointer stored at the
                            // same 80-byte offset in the parallel array, plus j*8.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20));
                            ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(9));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(9));
                            // Register 12 carries j+1 out of the path, because register 7 is
                            // reused as the destination pointer below.
                            ctx->SetS32(12, ctx->GetS32(7) + 1);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(7, ctx->GetS32(4) + ctx->GetS32(5));
                            // F7 gets another fixed float bit pattern, which scales the summed
                            // vector back before it is converted to integers.
                            ctx->SetS32(1, 1166016512);
                            ctx->SetFpuBits(7, ctx->GetU32(1));
                            ctx->SetS32(8, ctx->GetS32(29) + 48);
                            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(5));
                            ctx->SetS32(10, 2);
                            // Reads three signed 16-bit components from the source item. Each is
                            // converted to float and multiplied by F6.
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
                            ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
                            ctx->SetFpuBits(0, ctx->GetU32(4));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, ctx->GetU32(2));
                            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                            ctx->SetFpuBits(2, ctx->GetU32(3));
                            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
                            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
                            // Stages the scaled vector at frame offset 64. The left/right 8-byte
                            // pair plus one 32-bit word then copies these 12 bytes into vector A
                            // at offset 16.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 23);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 16);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(3));
                            // The destination item's three components go through the same
                            // conversion and scaling and become vector B at offset 32.
                            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7)));
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 2));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4));
                            ctx->SetFpuBits(0, ctx->GetU32(2));
                            ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
                            ctx->SetFpuBits(1, ctx->GetU32(3));
                            ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
                            ctx->SetFpuBits(2, ctx->GetU32(4));
                            ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
                            ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[6]);
                            ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[6]);
                            ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[6]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(3));
                            // F4 and F5 take A's second and third floats through register 11, and
                            // F0 takes A's first float, so the three additions below form A+B
                            // component by component.
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4));
                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 8));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
                            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[3]);
                            // The sum is staged at offset 64 and copied to offset 48, the source
                            // that the write-back loop steps through.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(5));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 71);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 64);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 55);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 48);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(3));
                            bool morePacked;
                            // Register 10 counts down from 2 and the loop runs while it stays at 0
                            // or above, so it runs exactly three times. Each pass multiplies one
                            // sum component by F7, converts it to an integer and writes the low 16
                            // bits over the destination component.
                            do
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(8)));
                                ctx->SetS32(10, ctx->GetS32(10) + -1);
                                ctx->SetS32(8, ctx->GetS32(8) + 4);
                                ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[7]);
                                ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
                                ctx->SetS32(2, (int)ctx->GetFpuBits(1));
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(5), (ushort)ctx->GetU32(2));
                                morePacked = ctx->GetS64(10) >= 0;
                                ctx->SetS32(5, ctx->GetS32(5) + 2);
                            } while (morePacked);
                            // The fourth halfword, at offset 6, is copied unchanged from source to
                            // destination and takes no part in the arithmetic.
                            ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 6));
                            Ps2Memory.Write16(ctx, ram, ctx->GetU32(7) + 6, (ushort)ctx->GetU32(2));
                        }
                        else
                        {
                            // The float path uses the same two pointers as the packed path but
                            // with 16-byte items, so the offset is j<<4. For example, item 2 sits
                            // at byte 32 in both arrays.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 20));
                            ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(9));
                            ctx->SetS32(5, (int)ctx->GetU32(7) << 4);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(9));
                            ctx->SetS32(12, ctx->GetS32(7) + 1);
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetS32(7, ctx->GetS32(29) + 48);
                            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(5));
                            ctx->SetS32(6, ctx->GetS32(6) + ctx->GetS32(5));
                            ctx->SetS32(4, 2);
                            // The source's three floats become vector A at offset 16, and the
                            // destination's three floats become vector B at offset 32. No scaling
                            // or conversion is applied in this path.
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 71);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 64);
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 23);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 16);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 24, ctx->GetU32(8));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 8));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 71);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 64);
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 39);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 32);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 40, ctx->GetU32(8));
                            ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 4));
                            ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, ctx->GetU32(11) + 8));
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 32));
                            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 36));
                            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 40));
                            // The additions match the packed path. Their result at offset 48 is
                            // copied word by word below.
                            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
                            ctx->F[4] = Ps2Float.Add(ctx->F[4], ctx->F[2]);
                            ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[3]);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 64, ctx->GetFpuBits(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetFpuBits(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 72, ctx->GetFpuBits(5));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 71);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 64);
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 72));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 5, ctx->GetU32(29) + 55);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 5, ctx->GetU32(29) + 48);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 56, ctx->GetU32(8));
                            bool moreWords;
                            // Register 4 counts 2, 1, 0, so three 32-bit words move from the frame
                            // sum into the destination item.
                            do
                            {
                                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(7)));
                                ctx->SetS32(4, ctx->GetS32(4) + -1);
                                ctx->SetS32(7, ctx->GetS32(7) + 4);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetFpuBits(0));
                                moreWords = ctx->GetS64(4) >= 0;
                                ctx->SetS32(3, ctx->GetS32(3) + 4);
                            } while (moreWords);
                            // The fourth word, at offset 12, is copied from source to destination
                            // unchanged.
                            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 12));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 12, ctx->GetFpuBits(0));
                        }
                        // The entry address is rebuilt from the current array base, and the loop
                        // continues while j+1 is below the entry's item count, compared as signed.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 44));
                        ctx->SetU64(7, ctx->GetU64(12) + ctx->GetU64(0));
                        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(9));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 44));
                        ctx->SetU64(3, (ulong)((ctx->GetS64(7) < ctx->GetS64(3)) ? 1 : 0));
                        moreItems = ctx->GetU64(3) != ctx->GetU64(0);
                        // Register 6 gets the fresh array base for the next item's entry-address
                        // computation.
                        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                    } while (moreItems);
                }
                // The entry count is re-read, and the loop continues while the next index is below
                // it, compared as signed. The new index*80 offset is computed for the next pass.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 48));
                ctx->SetU64(4, ctx->GetU64(13) + ctx->GetU64(0));
                ctx->SetU64(2, (ulong)((ctx->GetS64(4) < ctx->GetS64(2)) ? 1 : 0));
                moreEntries = ctx->GetU64(2) != ctx->GetU64(0);
                product = (long)ctx->GetS32(4) * ctx->GetS32(14);
                ctx->LO = (ulong)(int)product;
                ctx->HI = (ulong)(int)(product >> 32);
                ctx->SetS32(5, (int)product);
            } while (moreEntries);
        }
        // Register 22 keeps the address of object offset 44, so reading offset 4 from it gives the
        // entry count at object offset 48.
        ctx->SetS32(3, ctx->GetS32(20) + 44);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4));
        // Unlike the signed guard above, this test is for exact zero. A negative count still takes
        // the call path, skips the per-entry calls and returns 1.
        var noChildren = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(22, ctx->GetU64(3) + ctx->GetU64(0));
        if (!noChildren)
        {
            // A nonzero word at object offset 0 is first passed in register 5 to one table call,
            // and the word is then cleared to 0.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
            var noHandle = ctx->GetU64(5) == ctx->GetU64(0);
            // Register 30 holds a fixed base address. The word at base+1832 is re-read before each
            // of the three calls through it.
            ctx->SetS32(30, 4849664);
            if (!noHandle)
            {
                // The object at that word starts with a table pointer. Each slot used here pairs a
                // signed 16-bit adjustment added to the object address in register 4 with a
                // function address read from the next word.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 1832));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 184));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 188));
                uint releaseTarget = ctx->GetU32(3);
                // Register 31 gets a fixed value before each call, as this function's own end
                // passes register 31 to OnReturn.
                ctx->SetU64(31, 4174820);
                ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(releaseTarget, ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
            }
            // The next call is made through slots 144 and 148, with register 5 set to 1. Its
            // result in register 2 is kept in register 19 for the rest of the body.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 1832));
            ctx->SetS32(5, 1);
            ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 144));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 148));
            uint beginTarget = ctx->GetU32(2);
            ctx->SetU64(31, 4174856);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(beginTarget, ctx, ram);
            ctx->SetU64(19, ctx->GetU64(2) + ctx->GetU64(0));
            // The constant base plus 536 is passed as the second argument, and register 19 plus 92
            // as the first, to sub_003DE5E0.
            ctx->SetS32(5, 5242880);
            ctx->SetS32(5, ctx->GetS32(5) + 536);
            ctx->SetU64(31, 4174876);
            ctx->SetS32(4, ctx->GetS32(19) + 92);
            sub_003DE5E0(ctx, ram);
            // The same entry count drives the per-entry loop. Register 18 is the entry index,
            // starting at 0, and register 23 keeps the 80-byte stride.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
            var noChildItems = ctx->GetS64(3) <= 0;
            ctx->SetS32(23, 80);
            if (!noChildItems)
            {
                long offset = (long)ctx->GetS32(18) * ctx->GetS32(23);
                ctx->LO = (ulong)(int)offset;
                ctx->HI = (ulong)(int)(offset >> 32);
                ctx->SetS32(4, (int)offset);
                bool moreChildren;
                do
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 44));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                    // Per-part calls happen only when the word at entry offset 72 is nonzero and
                    // the byte at entry offset 71 is nonzero.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 72));
                    var noParts = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(21, ctx->GetS32(18) + 1);
                    if (!noParts)
                    {
                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 71));
                        var noPartCount = ctx->GetU64(2) == ctx->GetU64(0);
                        // Register 16 is the part index k. Register 17 keeps the entry's byte
                        // offset so the entry address can be rebuilt after each call.
                        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!noPartCount)
                        {
                            ctx->SetS32(2, 80);
                            long partOffset = (long)ctx->GetS32(18) * ctx->GetS32(2);
                            ctx->LO = (ulong)(int)partOffset;
                            ctx->HI = (ulong)(int)(partOffset >> 32);
                            ctx->SetS32(17, (int)partOffset);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 44));
                            // Each call goes through slots 232 and 236 of the table at [register
                            // 19 + 96]. Register 5 carries k and register 6 carries the byte at
                            // entry offset 64+k, with k taken before it is incremented.
                            while (true)
                            {
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(16));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 232));
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 236));
                                ctx->SetS32(16, ctx->GetS32(16) + 1);
                                ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 64));
                                uint partTarget = ctx->GetU32(7);
                                ctx->SetU64(31, 4174984);
                                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(partTarget, ctx, ram);
                                // The array base and the part count at entry offset 71 are re-read
                                // after every call. The loop stops once k+1 is no longer below
                                // that count, compared as an unsigned byte.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 44));
                                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(17));
                                ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) + 71));
                                ctx->SetU64(3, (ulong)((ctx->GetU64(16) < ctx->GetU64(3)) ? 1 : 0));
                                if (ctx->GetU64(3) == ctx->GetU64(0)) break;
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 44));
                            }
                        }
                    }
                    // The entry address goes into register 10. Register 5 gets bit 6 of the flags
                    // word, which is passed on the stack as the last argument.
                    long childOffset = (long)ctx->GetS32(18) * ctx->GetS32(23);
                    ctx->LO = (ulong)(int)childOffset;
                    ctx->HI = (ulong)(int)(childOffset >> 32);
                    ctx->SetS32(3, (int)childOffset);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 44));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 16));
                    ctx->SetS32(5, ctx->GetS32(4) >> 6);
                    ctx->SetS32(10, ctx->GetS32(2) + ctx->GetS32(3));
                    // An entry whose halfword at offset 68 is below 3 makes no call of its own,
                    // but its parts above were still processed.
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(10) + 68));
                    ctx->SetU64(2, (ulong)((ctx->GetU64(2) < 3) ? 1 : 0));
                    var skipChild = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(5) & 1);
                    if (!skipChild)
                    {
                        // Bit 16 of the flags selects the call form here as it did in the blending
                        // loop. When the bit is clear, the call goes through slots 32 and 36.
                        ctx->SetU64(2, ctx->GetU64(4) & 16);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));
                            ctx->SetS32(11, ctx->GetS32(10) + 28);
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 32));
                            // The stack word at offset 0 takes bit 6. Registers 5 to 9 and 11
                            // receive entry fields at offsets 44, 0, 4, 12, 8 and the address of
                            // offset 28.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
                            ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 44));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4));
                            ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 12));
                            ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 8));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 36));
                            uint plainTarget = ctx->GetU32(3);
                            ctx->SetU64(31, 4175256);
                            // Register 10 is overwritten last with the word at entry offset 16,
                            // because every earlier field read uses it as the entry address.
                            ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 16));
                            RuntimeDispatcher.CallIndirect(plainTarget, ctx, ram);
                        }
                        else
                        {
                            // The alternative call through slots 752 and 756 is chosen only when
                            // entry offset 60 is nonzero and the word 460 bytes below the fixed
                            // base is zero. Any other case falls through to slots 48 and 52.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 60));
                            var noExtra = ctx->GetU64(2) == ctx->GetU64(0);
                            ctx->SetS32(2, 4849664);
                            var useExtra = false;
                            if (!noExtra)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 460));
                                useExtra = ctx->GetU64(3) == ctx->GetU64(0);
                            }
                            if (useExtra)
                            {
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));
                                ctx->SetS32(2, ctx->GetS32(10) + 28);
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 752));
                                // This form passes the address of entry offset 28 at stack offset
                                // 0 and bit 6 at stack offset 8. It also shifts the register
                                // arguments to start from entry offset 60.
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(5));
                                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                ctx->SetS32(11, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 16));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 60));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 44));
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4));
                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 12));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 756));
                                uint extraTarget = ctx->GetU32(2);
                                ctx->SetU64(31, 4175140);
                                // The word at entry offset 8 goes into register 10 last, for the
                                // same reason as in the plain call.
                                ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 8));
                                RuntimeDispatcher.CallIndirect(extraTarget, ctx, ram);
                            }
                            else
                            {
                                // This call's argument layout matches the plain call exactly, and
                                // only the table slot differs.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 96));
                                ctx->SetS32(11, ctx->GetS32(10) + 28);
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 48));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
                                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 44));
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10)));
                                ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 4));
                                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 12));
                                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 8));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 52));
                                uint flaggedTarget = ctx->GetU32(3);
                                ctx->SetU64(31, 4175200);
                                ctx->SetS32(10, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(10) + 16));
                                RuntimeDispatcher.CallIndirect(flaggedTarget, ctx, ram);
                            }
                        }
                    }
                    // The index advances and the entry count is re-read after each entry's calls.
                    // The loop continues while the index is below the count, compared as signed.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 4));
                    ctx->SetU64(18, ctx->GetU64(21) + ctx->GetU64(0));
                    ctx->SetU64(2, (ulong)((ctx->GetS64(18) < ctx->GetS64(2)) ? 1 : 0));
                    moreChildren = ctx->GetU64(2) != ctx->GetU64(0);
                    offset = (long)ctx->GetS32(18) * ctx->GetS32(23);
                    ctx->LO = (ulong)(int)offset;
                    ctx->HI = (ulong)(int)(offset >> 32);
                    ctx->SetS32(4, (int)offset);
                } while (moreChildren);
            }
            // The final call goes through slots 152 and 156 of the fixed-base object, with
            // register 19 in register 5. Its result replaces the word at object offset 0.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 1832));
            ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 152));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 156));
            uint endTarget = ctx->GetU32(2);
            ctx->SetU64(31, 4175304);
            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
            RuntimeDispatcher.CallIndirect(endTarget, ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(2));
            // Reports that the call sequence ran.
            ctx->SetS32(2, 1);
        }
        else
        {
            // A zero entry count returns 0 without any call.
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        // Restores the saved registers from the same frame offsets they were stored at, then
        // closes the 240-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 224));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 208));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetS32(29, ctx->GetS32(29) + 240);
        // Control returns through the register 31 value restored from offset 80.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
