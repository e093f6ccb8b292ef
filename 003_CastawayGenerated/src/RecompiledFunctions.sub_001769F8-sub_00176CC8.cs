/*
 * Translated guest routines that read and write fields of an object passed in register 4, using
 * register 29 as the guest stack pointer and register 31 as the return address, which is restored
 * before each RuntimeDispatcher.OnReturn. sub_001769F8 builds a seven-word record on its stack
 * from the object and the two predicate helpers sub_00176A88 and sub_00176A98. It then passes that
 * record to a function pointer read from the object. sub_00176AA8 appends an index/value pair for
 * each positive word of an array, writing at a cursor reached through the object's word at 0x1CC.
 * The remaining routines set float fields chosen by a code in register 5, forward calls with their
 * first two arguments swapped, or write integer min/max values through four output pointers.
 */
using System.Numerics;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

/// <summary>
/// Recompiled functions. Each is a direct translation of guest MIPS R5900
/// code, operating on CpuContext and rdram.
/// </summary>
public static unsafe partial class RecompiledFunctions
{
    // sub_001769F8 @ 0x001769F8
    public static void sub_001769F8(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the method returns at once, before any register or guest
        // memory is touched; every routine here opens the same way.
        if (RuntimeDispatcher.CheckEntry(0x001769F8, ctx, ram)) return;
        // Reserves a 0x60-byte frame on the guest stack. Registers 16 to 18 are saved at 0x30 to
        // 0x5F and register 31 at 0x20, and they must be reloaded before the matching +0x60 at the
        // end.
        ctx->SetS32(29, ctx->GetS32(29) + -0x60);
        ctx->SetS32(2, 0x004B0000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 0x1430);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(17));
        // Adding register 0, which always reads as zero, is a plain move. The object in register 4
        // is kept in register 16 across the calls, and register 5 is kept in register 18 the same
        // way.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(18));
        ctx->SetS32(17, 0x004B0000);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetU64(31));
        // Record slot 0x08 gets 0x004B0000 + 0x1430 = 0x004B1430, built in register 2 over two
        // steps.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x08, ctx->GetU32(2));
        ctx->SetU64(31, 0x00176A2C);
        // Register 17 becomes 0x004B0000 + 0x16F0 = 0x004B16F0 and is held in a saved register so
        // it survives all three calls.
        ctx->SetS32(17, ctx->GetS32(17) + 0x16F0);
        // The return address is set before the call so that the callee's OnReturn resumes here.
        // The result in register 2, which is 1 when the word at object+0x1D0 is zero, goes to
        // record slot 0x0C.
        sub_00176A88(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00176A38);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0C, ctx->GetU32(2));
        // Register 4 is reloaded from register 16 because the first call may change it. This
        // result, 1 when either low bit of the byte at object+0x18C is set, goes to slot 0x10.
        sub_00176A98(ctx, ram);
        // The word at object+0x1CC is read before register 16 is advanced by 0x1AC, so the later
        // offsets 0x08 and 0x0C address object+0x1B4 and object+0x1B8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x1CC));
        ctx->SetS32(5, 6);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x14, ctx->GetU32(18));
        ctx->SetS32(16, ctx->GetS32(16) + 0x1AC);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x18, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(5));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x08));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x04, ctx->GetU32(2));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x0C));
        uint call177C_002 = ctx->GetU32(3);
        ctx->SetU64(31, 0x00176A68);
        // Register 4 now points at the stack record. It holds the constant 6 at +0, the word from
        // object+0x1B4 at +4, 0x004B1430 at +8, the two helper results at +0x0C and +0x10, the
        // caller's register 5 at +0x14 and the word from object+0x1CC at +0x18.
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        // The target is the word from object+0x1B8. RuntimeDispatcher runs it with register 4
        // pointing at the record and register 5 still holding 6.
        RuntimeDispatcher.CallIndirect(call177C_002, ctx, ram);
        // After the call, slot 0x08 is overwritten with 0x004B16F0 from register 17, just before
        // the frame is released.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x08, ctx->GetU32(17));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetS32(29, ctx->GetS32(29) + 0x60);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00176A88 @ 0x00176A88
    public static void sub_00176A88(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176A88, ctx, ram)) return;
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x1D0));
        // An unsigned compare against 1 is true only for zero, so register 2 becomes 1 when the
        // word at register 4 + 0x1D0 is zero and 0 otherwise.
        ctx->SetU64(2, ctx->GetU64(2) < 1ul ? 1ul : 0ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00176A98 @ 0x00176A98
    public static void sub_00176A98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176A98, ctx, ram)) return;
        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, ctx->GetU32(4) + 0x18C));
        ctx->SetU64(2, ctx->GetU64(2) & 3ul);
        // An unsigned 0 < x tests for nonzero. For example, byte 0x06 gives 0x06 & 3 = 2 and a
        // result of 1, while byte 0x04 gives 0.
        ctx->SetU64(2, ctx->GetU64(0) < ctx->GetU64(2) ? 1ul : 0ul);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00176AA8 @ 0x00176AA8
    public static void sub_00176AA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176AA8, ctx, ram)) return;
        // The frame saves registers 16 to 19 at 0x20 to 0x5F and the return address at 0x10. The
        // low 8 bytes at the stack pointer are the staging area for each pair.
        ctx->SetS32(29, ctx->GetS32(29) + -0x60);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetVec(18));
        // Register 16 is the element index and starts at zero. Register 18 takes the count from
        // register 6, and register 19 keeps the object from register 4.
        ctx->SetU64(16, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(17));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        // A count of zero or less skips the loop entirely, so nothing is read from the array in
        // register 5 and nothing is appended.
        bool branch177C_012taken = ctx->GetS64(18) <= 0;
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10, ctx->GetU64(31));
        if (!branch177C_012taken)
        {
            // Register 17 walks the array of 32-bit words, advancing by 4 on each pass.
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            bool branch177C_040taken;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                // Elements that are zero or negative (signed) are skipped but still advance the
                // index, so the index stored with each pair is the element's position in the
                // array.
                if (!(ctx->GetS64(2) > 0))
                {
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                }
                else
                {
                    // The pair is staged on the stack before the null check, with the index as the
                    // low word and the element value as the high word. When the word at
                    // object+0x1CC is zero, the pair is dropped.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x1CC));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x04, ctx->GetU32(2));
                    bool branch177C_030taken = ctx->GetU64(4) == ctx->GetU64(0);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(16));
                    if (!branch177C_030taken)
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x04));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x08));
                        // The word at +0x04 is the write cursor and the word at +0x08 is the
                        // limit, compared unsigned. There is room while cursor < limit.
                        ctx->SetU64(2, ctx->GetU64(5) < ctx->GetU64(2) ? 1ul : 0ul);
                        bool branch177C_036taken = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(2, ctx->GetS32(5) + 0x08);
                        if (!branch177C_036taken)
                        {
                            // The cursor is advanced by 8 before the copy, then the left/right
                            // load and store pairs move the 8 staged bytes to the old cursor
                            // address whatever its alignment. For example, cursor 0x1000 with
                            // limit 0x1010 receives the pair at 0x1000 and becomes 0x1008.
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x04, ctx->GetU32(2));
                            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 0x07);
                            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(29));
                            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(5) + 0x07);
                            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(5));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x00176B28);
                            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
                            // Once the cursor has reached the limit, sub_00170550 is called with
                            // register 4 holding the object from +0x1CC, register 5 the current
                            // cursor and register 6 the staged pair on the stack.
                            sub_00170550(ctx, ram);
                        }
                    }
                    ctx->SetS32(16, ctx->GetS32(16) + 1);
                }
                // The loop runs while index < count (signed), and the same index register counts
                // both skipped and kept elements.
                ctx->SetU64(2, ctx->GetS64(16) < ctx->GetS64(18) ? 1ul : 0ul);
                branch177C_040taken = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(17, ctx->GetS32(17) + 0x04);
            } while (branch177C_040taken);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10));
        ctx->SetS32(29, ctx->GetS32(29) + 0x60);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00176B58 @ 0x00176B58
    public static void sub_00176B58(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176B58, ctx, ram)) return;
        ctx->SetS32(2, 10);
        // Register 5 selects one of four cases, each acting only when the word at 0x0049208C is
        // nonzero. Code 9 writes +20.0 to register 4 + 0x38, 10 writes -20.0 to +0x38, 11 writes
        // -20.0 to +0x34 and 12 writes +20.0 to +0x34. Any other code writes nothing.
        bool branch177C_069taken = ctx->GetU64(5) == ctx->GetU64(2);
        // A signed compare with 11 splits the remaining codes: below 11 only 9 is tested, while 11
        // and above test 11 and then 12.
        ctx->SetU64(2, ctx->GetS64(5) < 11 ? 1ul : 0ul);
        if (!branch177C_069taken)
        {
            bool branch177C_072taken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 9);
            if (!branch177C_072taken)
            {
                bool branch177C_075taken = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(2, 0x00490000);
                if (branch177C_075taken)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x208C));
                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        // 0x41A00000 is the single-precision bit pattern of 20.0. It moves through
                        // register 1 into FPU register 0 and is then stored unchanged.
                        ctx->SetS32(1, 0x41A00000);
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x38, ctx->GetFpuBits(0));
                    }
                }
            }
            else
            {
                ctx->SetS32(2, 11);
                bool branch177C_093taken = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(2, 12);
                if (branch177C_093taken)
                {
                    ctx->SetS32(2, 0x00490000);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x208C));
                    if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                    {
                        // 0xC1A00000 differs from 0x41A00000 only in the sign bit, so this stores
                        // -20.0 to the field at +0x34.
                        ctx->SetS32(1, unchecked((int)0xC1A00000));
                        ctx->SetFpuBits(0, ctx->GetU32(1));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x34, ctx->GetFpuBits(0));
                    }
                }
                else
                {
                    bool branch177C_096taken = ctx->GetU64(5) == ctx->GetU64(2);
                    ctx->SetS32(2, 0x00490000);
                    if (branch177C_096taken)
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x208C));
                        if (!(ctx->GetU64(3) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(1, 0x41A00000);
                            ctx->SetFpuBits(0, ctx->GetU32(1));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x34, ctx->GetFpuBits(0));
                        }
                    }
                }
            }
        }
        else
        {
            ctx->SetS32(2, 0x00490000);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x208C));
            if (!(ctx->GetU64(3) == ctx->GetU64(0)))
            {
                // The same negative pattern goes to +0x38 for code 10.
                ctx->SetS32(1, unchecked((int)0xC1A00000));
                ctx->SetFpuBits(0, ctx->GetU32(1));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x38, ctx->GetFpuBits(0));
            }
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00176C18 @ 0x00176C18
    public static void sub_00176C18(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176C18, ctx, ram)) return;
        ctx->SetS32(2, 8);
        // Register 5 selects which field of the object in register 4 receives the float argument
        // from FPU register 12: 7 selects +0x34, 8 selects +0x38, 15 selects +0x3C and 16 selects
        // +0x40. Any other code writes nothing, and the raw bits are copied without conversion.
        bool branch177C_117taken = ctx->GetU64(5) == ctx->GetU64(2);
        // A signed compare with 9 splits the codes: below 9 only 7 is checked, while 9 and above
        // check 15 and then 16.
        ctx->SetU64(2, ctx->GetS64(5) < 9 ? 1ul : 0ul);
        if (!branch177C_117taken)
        {
            bool branch177C_120taken = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 7);
            if (!branch177C_120taken)
            {
                bool branch177C_123taken = ctx->GetU64(5) == ctx->GetU64(2);
                if (branch177C_123taken)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x34, ctx->GetFpuBits(12));
                }
            }
            else
            {
                ctx->SetS32(2, 15);
                bool branch177C_129taken = ctx->GetU64(5) == ctx->GetU64(2);
                ctx->SetS32(2, 16);
                if (branch177C_129taken)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x3C, ctx->GetFpuBits(12));
                }
                else
                {
                    bool branch177C_132taken = ctx->GetU64(5) == ctx->GetU64(2);
                    if (branch177C_132taken)
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x40, ctx->GetFpuBits(12));
                    }
                }
            }
        }
        else
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 0x38, ctx->GetFpuBits(12));
        }
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00176C78 @ 0x00176C78
    public static void sub_00176C78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176C78, ctx, ram)) return;
        // Swaps the first two arguments through register 2, so sub_001787A8 receives the caller's
        // register 5 in register 4 and the caller's register 4 in register 5. Register 2 is left
        // as the callee returns it.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        // Only the return address needs saving, in a 16-byte frame, because the call replaces
        // register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00176C90);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001787A8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00176CA0 @ 0x00176CA0
    public static void sub_00176CA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176CA0, ctx, ram)) return;
        // Performs the same argument swap as sub_00176C78, this time forwarding to sub_001549B0.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(29, ctx->GetS32(29) + -0x10);
        ctx->SetU64(4, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x00176CB8);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_001549B0(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 0x10);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // sub_00176CC8 @ 0x00176CC8
    public static void sub_00176CC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00176CC8, ctx, ram)) return;
        // Reads two float pairs from the object in register 4: the fields at 0x24 and 0x194, and
        // the fields at 0x20 and 0x190. The smaller and larger value of each pair are converted to
        // 32-bit integers by Ps2Float.CvtWS and stored through registers 5 to 8.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x24));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x194));
        ctx->F[0] = Ps2Float.Min(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        // Register 5's target gets the smaller of +0x24 and +0x194. For example, 3.0 and 7.0 store
        // 3 here and 7 through register 7.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetFpuBits(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x20));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x190));
        ctx->F[1] = Ps2Float.Min(ctx->F[1], ctx->F[0]);
        ctx->SetFpuBits(0, (uint)Ps2Float.CvtWS(ctx->F[1]));
        // Register 6's target gets the smaller of +0x20 and +0x190, and register 8's target gets
        // their larger value further down.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetFpuBits(0));
        // The fields are reloaded because the conversions overwrote FPU registers 0 and 1.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x24));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x194));
        ctx->F[0] = Ps2Float.Max(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(7), ctx->GetFpuBits(1));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x20));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 0x190));
        ctx->F[0] = Ps2Float.Max(ctx->F[0], ctx->F[1]);
        ctx->SetFpuBits(1, (uint)Ps2Float.CvtWS(ctx->F[0]));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(8), ctx->GetFpuBits(1));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
