/*
 * Each routine works on a register context and byte RAM: r4 carries an object pointer, r5 to r7
 * carry further arguments, r29 is the stack pointer, r31 the return address and r2 the result, and
 * r0 is the zero that values are compared with and stored from. Most routines read or write fields
 * of the object at r4, chiefly the word at +36, which decides whether a request is sent and is
 * passed to it in r5. Requests go through CallIndirect: a pointer is loaded from 4849664 + 1648,
 * its first word gives a table, and a signed 16-bit offset and a 32-bit target are read from a
 * pair of slots in that table. Several routines fill a small block on their own stack and pass its
 * address in r6. Each routine starts with CheckEntry on its own address and ends with OnReturn on
 * r31; the shortest ones only return a constant or one field.
 */
using System.Runtime.CompilerServices;
using System.Numerics;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// When [r4+36] is nonzero, sends a request through slot pair 184/188 with a stack block and
    /// returns the word read back from sp+16. Otherwise it returns 1 if [r4+20] or [r4+24] is
    /// nonzero or r4 equals the pointer stored at 5308416 - 22804, and 0 if none of these holds.
    /// </summary>
    public static void sub_0024B490(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        // The constant is this routine's own address in decimal (2405520 is 0x24B490). When the
        // dispatcher answers true, nothing below runs, including the frame setup, so neither the
        // stack nor any register is touched.
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2405520u, ctx, ram)) return;
        {
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -48);
        }
        // Opens a 48-byte frame and keeps r31 at sp+32, because the indirect call below overwrites
        // r31 with its resume address; the epilogue reloads r31 from that slot.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetU64(31));
        {
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 36));
        }
        {
            // r2 is set to 4849664 before either path runs. Only the nonzero path uses it, as the
            // base of the +1648 load; the other path overwrites it at once.
            bool branchCond = ((*ctx).GetU64(5) == (*ctx).GetU64(0));
            (*ctx).SetS32(2, 4849664);
            if (!branchCond)
            {
                // Zeroes the first word of the stack block. r6 = sp then passes the block's
                // address to the callee, together with r5 = [r4+36].
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                {
                    (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 1648));
                }
                {
                    (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                }
                {
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7)));
                }
                {
                    (*ctx).SetS32(4, (int)((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 184)));
                }
                {
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 188));
                }
                {
                    // The target comes from a two-level lookup: r7 is the pointer at 4849664+1648,
                    // r2 is r7's first word, and that table gives a signed 16-bit offset at +184
                    // and a function address at +188. r4 becomes r7 plus the offset, so r7 =
                    // 0x1000 with a halfword of -8 gives r4 = 0xFF8.
                    uint _v = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 2405572ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                    // When the call returns, r2 is read from sp+16 of the block, so the result is
                    // whatever that word holds at that point.
                    Castaway.Core.RuntimeDispatcher.CallIndirect(_v, ctx, ram);
                }
                {
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 16));
                }
            }
            else
            {
                {
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 20));
                }
                // Zero path: r5 starts at 0 and becomes 1 at the first of three checks that
                // passes. The final r2 = r5 makes it the result.
                bool firstSet = ((*ctx).GetU64(2) != (*ctx).GetU64(0));
                (*ctx).SetU64(5, (*ctx).GetU64(0) + (*ctx).GetU64(0));
                if (firstSet)
                {
                    (*ctx).SetS32(5, 1);
                }
                else
                {
                    {
                        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 24));
                    }
                    // [r4+24] is read only when [r4+20] was zero.
                    if ((*ctx).GetU64(2) != (*ctx).GetU64(0))
                    {
                        (*ctx).SetS32(5, 1);
                    }
                    else
                    {
                        {
                            (*ctx).SetS32(2, 5308416);
                        }
                        {
                            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944492));
                        }
                        // 5308416 + 4294944492 wraps in 32-bit arithmetic to 5308416 - 22804. The
                        // result is 1 only when r4 is that stored pointer itself.
                        bool differs = ((*ctx).GetU64(4) != (*ctx).GetU64(3));
                        (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                        if (!differs)
                        {
                            (*ctx).SetS32(5, 1);
                        }
                    }
                }
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(5) + (*ctx).GetU64(0));
                }
            }
        }
        {
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 48);
        }
        // r2 is 0 or 1 on the zero path and the sp+16 word on the other path; the frame is
        // released before OnReturn.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// When [r4+36] is nonzero, sends three requests through slot pairs 192/196, 176/180 and
    /// 160/164 and then zeroes +36. On every path it zeroes +24 and returns 1.
    /// </summary>
    public static void sub_0024B508(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2405640u, ctx, ram)) return;
        {
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        }
        // r17 and r16 are saved as full 128-bit values at sp+48 and sp+64 because both must hold
        // their values across the calls. Both are restored from those slots at exit.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(17));
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(16));
        {
            (*ctx).SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        }
        // r17 holds the object for the whole routine, while r4 is rebuilt before each call as the
        // callee's object pointer.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetU64(31));
        {
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 36));
        }
        {
            // r16 = 4849664 is kept across the calls, so each of the three lookups can reload the
            // pointer at r16+1648 without rebuilding the base.
            bool branchCond = ((*ctx).GetU64(5) == (*ctx).GetU64(0));
            (*ctx).SetS32(16, 4849664);
            if (!branchCond)
            {
                {
                    (*ctx).SetS32(2, 8);
                }
                // Only the first request gets the stack block, with word 0 = 8 and word +16 = 0.
                // For the second and third requests, r6 holds the pointer at r16+1648 instead.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
                {
                    (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                }
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 16, (*ctx).GetU32(0));
                {
                    (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1648));
                }
                {
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7)));
                }
                {
                    (*ctx).SetS32(4, (int)((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 192)));
                }
                {
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 196));
                }
                {
                    // First request, through slot pair 192/196, with r5 = [r17+36] and r6 = sp.
                    uint _v = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 2405712ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(_v, ctx, ram);
                }
                {
                    (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1648));
                }
                {
                    (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 36));
                }
                {
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
                }
                {
                    (*ctx).SetS32(4, (int)((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 176)));
                }
                {
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 180));
                }
                {
                    // Second request, through 176/180. The pointer at r16+1648 and [r17+36] are
                    // loaded again rather than reused, because under the MIPS convention the
                    // argument registers are not preserved across the previous call.
                    uint _v = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 2405740ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(_v, ctx, ram);
                }
                {
                    (*ctx).SetS32(6, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 1648));
                }
                {
                    (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + 36));
                }
                {
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6)));
                }
                {
                    (*ctx).SetS32(4, (int)((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 160)));
                }
                {
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 164));
                }
                {
                    // Third request, through 160/164, set up the same way as the second.
                    uint _v = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 2405768ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(_v, ctx, ram);
                }
                // +36 is cleared only after all three requests, so each of them still received the
                // old value in r5.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 36, (*ctx).GetU32(0));
            }
        }
        // Runs on both paths. When +36 was already zero, this store is the only write the routine
        // makes, and r2 = 1 is returned either way.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(17) + 24, (*ctx).GetU32(0));
        {
            (*ctx).SetS32(2, 1);
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        }
        {
            (*ctx).SetVec(17, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        }
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Leaf routine with no frame. It sets the bit of value 4 in the word at r5 and copies into
    /// r5+12 the word at +152 of the object whose pointer is stored at 5308416 - 22912 (the
    /// 4294944384 offset wraps). A flag word of 0x1 becomes 0x5; a word that already has 4 set
    /// stays the same.
    /// </summary>
    public static void sub_0024B5A8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2405800u, ctx, ram)) return;
        {
            (*ctx).SetS32(3, 5308416);
        }
        {
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5)));
            (*ctx).SetS32(4, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 4294944384));
        }
        {
            (*ctx).SetU64(2, (*ctx).GetU64(2) | 4);
            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 152));
        }
        // The flag word is written before +12, and r2 is left holding the new flag value.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5), (*ctx).GetU32(2));
        // The +152 word passes through an FPU register as raw bits, so it is copied with no float
        // conversion.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(5) + 12, (*ctx).GetFpuBits(0));
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// When [r4+36] is nonzero, sends a request through slot pair 192/196 with a stack block whose
    /// word 0 is 4 and word +12 is 0. On every path it then stores 1 at +28 and returns 1.
    /// </summary>
    public static void sub_0024B5C8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2405832u, ctx, ram)) return;
        {
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        }
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(16));
        {
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        }
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetU64(31));
        {
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36));
        }
        {
            // r2 = 4 is set before the branch and is the value written to the block's first word.
            bool branchCond = ((*ctx).GetU64(5) == (*ctx).GetU64(0));
            (*ctx).SetS32(2, 4);
            if (!branchCond)
            {
                {
                    (*ctx).SetS32(3, 4849664);
                }
                // The block's address goes out in r6. r7 gets the pointer at 4849664+1648 for the
                // slot lookup.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
                {
                    (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 1648));
                }
                // Word +12 of the block is zero here, where sub_0024B628 puts the global +152
                // word.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetU32(0));
                {
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7)));
                }
                {
                    (*ctx).SetS32(4, (int)((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 192)));
                }
                {
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 196));
                }
                {
                    uint _v = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 2405900ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(_v, ctx, ram);
                }
            }
        }
        {
            (*ctx).SetS32(3, 1);
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32));
        }
        // 1 is written to +28 after r31 has been reloaded. The store happens whether or not the
        // request was sent.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 28, (*ctx).GetU32(3));
        {
            (*ctx).SetS32(2, 1);
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        }
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Same structure as sub_0024B5C8, with the same slot pair 192/196 and word 0 = 4. The
    /// differences are that word +12 comes from +152 of the object pointed to at 5308416 - 22912,
    /// as in sub_0024B5A8, and that 0 rather than 1 is stored at +28.
    /// </summary>
    public static void sub_0024B628(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2405928u, ctx, ram)) return;
        {
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -64);
        }
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetVec(16));
        {
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        }
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 32, (*ctx).GetU64(31));
        {
            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36));
        }
        {
            bool branchCond = ((*ctx).GetU64(5) == (*ctx).GetU64(0));
            (*ctx).SetS32(2, 5308416);
            if (!branchCond)
            {
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                {
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 4294944384));
                    (*ctx).SetS32(4, 4);
                    (*ctx).SetS32(8, 4849664);
                    (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                    (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(3) + 152));
                }
                // The word at sp ends up as 4, replacing the zero stored just before.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(4));
                // The +152 word is moved as raw bits through an FPU register into the block at
                // +12.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetFpuBits(0));
                {
                    (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + 1648));
                }
                {
                    (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7)));
                }
                {
                    (*ctx).SetS32(4, (int)((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 192)));
                }
                {
                    (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 196));
                }
                {
                    uint _v = (*ctx).GetU32(3);
                    (*ctx).SetU64(31, 2406012ul);
                    (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                    Castaway.Core.RuntimeDispatcher.CallIndirect(_v, ctx, ram);
                }
            }
        }
        // +28 is cleared on both paths, and r2 = 1 is the result.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 28, (*ctx).GetU32(0));
        {
            (*ctx).SetS32(2, 1);
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 48));
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 32));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 64);
        }
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns the constant 1 in r2 and reads nothing.
    /// </summary>
    public static void sub_0024B698(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2406040u, ctx, ram)) return;
        {
            (*ctx).SetS32(2, 1);
        }
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns the constant 1 in r2, as sub_0024B698 does.
    /// </summary>
    public static void sub_0024B6A0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2406048u, ctx, ram)) return;
        {
            (*ctx).SetS32(2, 1);
        }
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns the word at r4+40, so r4 must point to readable memory.
    /// </summary>
    public static void sub_0024B6A8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2406056u, ctx, ram)) return;
        {
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 40));
        }
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Compares r5 with [r4+40]. When they differ and [r4+36] is nonzero, it stores 1 at +56. It
    /// then always calls sub_001F49E0 with r4 and r5 as received. Because r2 is not set after that
    /// call, the routine returns whatever r2 the call leaves.
    /// </summary>
    public static void sub_0024B6B0(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2406064u, ctx, ram)) return;
        {
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
        }
        // A 16-byte frame whose only use is to keep r31 across the direct call.
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        {
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 40));
        }
        if ((*ctx).GetU64(5) != (*ctx).GetU64(2))
        {
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 36));
            }
            {
                // r2 = 1 is set no matter how the test turns out, and it is the value stored at
                // +56.
                bool branchCond = ((*ctx).GetU64(2) != (*ctx).GetU64(0));
                (*ctx).SetS32(2, 1);
                if (branchCond)
                {
                    // When r5 equals [r4+40] or [r4+36] is zero, +56 is left unchanged.
                    Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(4) + 56, (*ctx).GetU32(2));
                }
            }
        }
        (*ctx).SetU64(31, 2406108ul);
        // Reached on every path, with r4 to r7 as they were on entry.
        sub_001F49E0(ctx, ram);
        {
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        }
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Derives a value from r7, multiplies it by a float constant, stores the integer result at
    /// r4+56, and then calls sub_001F49E0 with r4 = the object and r5 = the incoming r6. Returns 1.
    /// </summary>
    public static void sub_0024B6E8(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2406120u, ctx, ram)) return;
        {
            (*ctx).SetS32(2, 49);
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -16);
            (*ctx).SetS32(8, 50);
            (*ctx).SetU64(2, ((*ctx).GetU64(2) < (*ctx).GetU64(7) ? 1ul : 0ul));
        }
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU64(31));
        {
            (*ctx).SetU64(9, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        }
        {
            // r8 = r7 when 49 < r7 as an unsigned 64-bit compare, and 50 otherwise. So r7 = 30
            // gives 50, r7 = 50 gives 50 and r7 = 120 gives 120. A negative r7 reads as a huge
            // unsigned value and is kept. The copy r5 = r6 happens on both paths.
            bool branchCond = ((*ctx).GetU64(2) != (*ctx).GetU64(0));
            (*ctx).SetU64(5, (*ctx).GetU64(6) + (*ctx).GetU64(0));
            if (branchCond)
            {
                (*ctx).SetU64(8, (*ctx).GetU64(7));
            }
        }
        {
            // A non-negative r8 is converted directly as a signed int.
            bool branchCond = ((*ctx).GetS64(8) >= 0L);
            // For a negative r8, the low 32 bits are treated as unsigned: they are halved with the
            // low bit ORed back in so the value fits the signed range, converted, and then
            // doubled. Keeping the low bit preserves rounding. For example, 0xFFFFFFFF becomes
            // 0x7FFFFFFF, which converts to about 2^31 and doubles to about 2^32.
            if (branchCond)
            {
                (*ctx).SetFpuBits(1, (*ctx).GetU32(8));
                (*ctx).F[1] = Castaway.Core.Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));
            }
            else
            {
                {
                    (*ctx).SetS32(3, (int)((*ctx).GetU32(8) >> 1));
                    (*ctx).SetU64(2, (*ctx).GetU64(8) & 1);
                }
                {
                    (*ctx).SetU64(2, (*ctx).GetU64(2) | (*ctx).GetU64(3));
                }
                {
                    (*ctx).SetFpuBits(1, (*ctx).GetU32(2));
                    (*ctx).F[1] = Castaway.Core.Ps2Float.CvtSW((int)(*ctx).GetFpuBits(1));
                    (*ctx).F[1] = Castaway.Core.Ps2Float.Add((*ctx).F[1], (*ctx).F[1]);
                }
            }
        }
        {
            (*ctx).SetS32(1, 1022885888);
            (*ctx).SetU64(1, (*ctx).GetU64(1) | (uint)(15888));
        }
        {
            (*ctx).SetFpuBits(0, (*ctx).GetU32(1));
            (*ctx).F[0] = Castaway.Core.Ps2Float.Mul((*ctx).F[1], (*ctx).F[0]);
            (*ctx).SetFpuBits(1, (uint)Castaway.Core.Ps2Float.CvtWS((*ctx).F[0]));
        }
        // The multiplier is a float whose bits are assembled in r1 from 1022885888 ORed with
        // 15888. F[1] times that multiplier is turned back into an integer by CvtWS, and that
        // integer is what lands at +56.
        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(9) + 56, (*ctx).GetFpuBits(1));
        {
            (*ctx).SetU64(31, 2406240ul);
            (*ctx).SetU64(4, (*ctx).GetU64(9) + (*ctx).GetU64(0));
        }
        // r4 is restored from r9 before the call. The r2 the call returns is replaced by 1
        // afterwards.
        sub_001F49E0(ctx, ram);
        {
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29)));
            (*ctx).SetS32(2, 1);
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 16);
        }
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns the word at r4+44.
    /// </summary>
    public static void sub_0024B770(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2406256u, ctx, ram)) return;
        {
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 44));
        }
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// When r5 differs from [r4+44], it stores r5 at +44. If [r4+36] is then nonzero and [r4+56] is
    /// zero, it gets two values through sub_0024B8B0 and sends them in a stack block through slot
    /// pair 192/196. Returns 1 on every path.
    /// </summary>
    public static void sub_0024B778(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2406264u, ctx, ram)) return;
        {
            (*ctx).SetS32(29, (*ctx).GetS32(29) + -80);
        }
        // Uses an 80-byte frame: r16 at sp+64 and r31 at sp+48, with sp..sp+15 holding the block
        // and sp+32 and sp+36 holding the two outputs.
        Castaway.Core.Ps2Memory.Write128(ctx, ram, (*ctx).GetU32(29) + 64, (*ctx).GetVec(16));
        Castaway.Core.Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + 48, (*ctx).GetU64(31));
        {
            (*ctx).SetU64(16, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        }
        {
            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 44));
        }
        // When r5 equals the current +44, everything is skipped, so setting the same value again
        // sends nothing.
        if ((*ctx).GetU64(5) != (*ctx).GetU64(2))
        {
            {
                (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36));
            }
            {
                bool branchCond = ((*ctx).GetU64(2) == (*ctx).GetU64(0));
                // +44 is updated as soon as r5 differs, before the +36 test, so the new value is
                // recorded even when no request follows.
                Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(16) + 44, (*ctx).GetU32(5));
                if (!branchCond)
                {
                    {
                        (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 56));
                    }
                    // A nonzero +56 blocks the request. This is the same offset that sub_0024B6B0
                    // and sub_0024B6E8 write.
                    if ((*ctx).GetU64(2) == (*ctx).GetU64(0))
                    {
                        {
                            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 40));
                            (*ctx).SetS32(6, (*ctx).GetS32(29) + 32);
                            (*ctx).SetS32(7, (*ctx).GetS32(29) + 36);
                            (*ctx).SetU64(31, 2406336ul);
                        }
                        // Word 0 of the block is zeroed before the call and read back afterwards
                        // as the base of the flag word.
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(0));
                        // Called with r4 = object, r5 = [r4+40], r6 = sp+32 and r7 = sp+36. The
                        // words at sp+32 and sp+36 are read after it returns and copied to +4 and
                        // +8 of the block.
                        sub_0024B8B0(ctx, ram);
                        {
                            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29)));
                            (*ctx).SetS32(5, 5308416);
                        }
                        {
                            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 32));
                            (*ctx).SetS32(4, 4849664);
                        }
                        {
                            (*ctx).SetU64(2, (*ctx).GetU64(3) | 3);
                        }
                        {
                            (*ctx).SetFpuBits(1, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + 36));
                        }
                        // The flag word is first stored ORed with 3 and later overwritten with the
                        // same base ORed with 7. The value sent is therefore the read-back word
                        // with its low three bits set, so 0x10 becomes 0x17.
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(2));
                        {
                            (*ctx).SetU64(3, (*ctx).GetU64(3) | 7);
                        }
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 4, (*ctx).GetFpuBits(0));
                        {
                            (*ctx).SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
                        }
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 8, (*ctx).GetFpuBits(1));
                        {
                            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(5) + 4294944384));
                            (*ctx).SetS32(7, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(4) + 1648));
                        }
                        {
                            (*ctx).SetFpuBits(0, Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 152));
                        }
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29), (*ctx).GetU32(3));
                        // +12 gets the raw +152 word of the object pointed to at 5308416 - 22912,
                        // the same source sub_0024B5A8 uses.
                        Castaway.Core.Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + 12, (*ctx).GetFpuBits(0));
                        {
                            (*ctx).SetS32(2, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(7)));
                        }
                        {
                            (*ctx).SetS32(5, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + 36));
                        }
                        {
                            (*ctx).SetS32(4, (int)((short)Castaway.Core.Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + 192)));
                        }
                        {
                            (*ctx).SetS32(3, (int)Castaway.Core.Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + 196));
                        }
                        {
                            // Request through slot pair 192/196 with r5 = [r16+36] reloaded after
                            // the call and r6 = sp.
                            uint _v = (*ctx).GetU32(3);
                            (*ctx).SetU64(31, 2406424ul);
                            (*ctx).SetS32(4, (*ctx).GetS32(7) + (*ctx).GetS32(4));
                            Castaway.Core.RuntimeDispatcher.CallIndirect(_v, ctx, ram);
                        }
                    }
                }
            }
        }
        {
            (*ctx).SetVec(16, Castaway.Core.Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + 64));
        }
        {
            (*ctx).SetS32(2, 1);
            (*ctx).SetU64(31, Castaway.Core.Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + 48));
            (*ctx).SetS32(29, (*ctx).GetS32(29) + 80);
        }
        // r2 = 1 on every path, and r16 and r31 come back from their frame slots.
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns the constant 22050 in r2 and reads nothing.
    /// </summary>
    public static void sub_0024B830(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2406448u, ctx, ram)) return;
        {
            (*ctx).SetS32(2, 22050);
        }
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns the constant 1 in r2.
    /// </summary>
    public static void sub_0024B838(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2406456u, ctx, ram)) return;
        {
            (*ctx).SetS32(2, 1);
        }
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }

    /// <summary>
    /// Returns the constant 1 in r2.
    /// </summary>
    public static void sub_0024B840(Castaway.Core.CpuContext* ctx, byte* ram)
    {
        if (Castaway.Core.RuntimeDispatcher.CheckEntry(2406464u, ctx, ram)) return;
        {
            (*ctx).SetS32(2, 1);
        }
        Castaway.Core.RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
    }
}
