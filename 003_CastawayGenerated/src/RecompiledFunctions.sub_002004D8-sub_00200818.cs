/*
 * Maintains groups of objects linked through two words in each object: a link word at offset 316
 * and a root word at offset 320. It also refreshes per-object values at offsets 324–344. Each
 * routine runs against a CpuContext register file and the ram byte array by MIPS conventions:
 * register 29 is the stack pointer, 31 the return address, 4–6 the arguments, 2 the result and
 * 16–23 callee-saved. sub_002004D8 updates an object and, under conditions, appends it to a group
 * whose root comes from a call through a function table. sub_00200620 merges the second argument's
 * group into the first's and recomputes offsets for every moved member, and sub_00200818 detaches
 * an object from its group. Each method saves the registers it uses in a stack frame, restores
 * them, then passes the return address to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{

    /// <summary>MIPS: 0x002004D8 - 0x00200618</summary>
    public static unsafe void sub_002004D8(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true the method exits before building its
        // frame, so nothing below runs and no register is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x002004D8u, ctx, ram)) return;
        // Opens an 80-byte frame: sp+0 holds a 16-bit scratch value passed by address to
        // sub_001B71B8, sp+16 holds the return address, and sp+32, 48 and 64 hold the full 128-bit
        // contents of registers 18, 17 and 16.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        // Adding register 0, which MIPS keeps at zero, is a plain move: register 16 keeps the
        // second argument, 17 the first (the object whose fields at 316–344 are used), and 18 the
        // third, which is later compared against 58 and 40.
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Register 31 is loaded with the return address the callee sees before every call; the
        // arguments in registers 4–6 reach sub_00213158 unchanged.
        ctx->SetU64(31, (ulong)2098428);
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        sub_00213158(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_001DF0D0 is called with register 16, the address of one field of the object and 1.
        // Fields 336 and 340 are always passed, 344 only when the third argument is at least 58,
        // and 324, 328 and 332 only when it is at least 40.
        ctx->SetS32(5, ctx->GetS32(17) + 336);
        ctx->SetU64(31, (ulong)2098444);
        ctx->SetS32(6, 1);
        sub_001DF0D0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(17) + 340);
        ctx->SetU64(31, (ulong)2098460);
        ctx->SetS32(6, 1);
        sub_001DF0D0(ctx, ram);
        // Both comparisons are signed. The "below 40" flag in register 2 is recomputed inside the
        // branch because register 2 is not preserved across a call. For example, a third argument
        // of 45 skips the 344 call and runs the 324–332 calls.
        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < (long)58 ? 1 : 0));
        bool below58 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < (long)40 ? 1 : 0));
        if (!below58)
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(17) + 344);
            ctx->SetU64(31, (ulong)2098488);
            ctx->SetS32(6, 1);
            sub_001DF0D0(ctx, ram);
            ctx->SetU64(2, (ulong)(ctx->GetS64(18) < (long)40 ? 1 : 0));
        }
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(17) + 324);
            ctx->SetU64(31, (ulong)2098516);
            ctx->SetS32(6, 1);
            sub_001DF0D0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(17) + 328);
            ctx->SetU64(31, (ulong)2098532);
            ctx->SetS32(6, 1);
            sub_001DF0D0(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(17) + 332);
            ctx->SetU64(31, (ulong)2098548);
            ctx->SetS32(6, 1);
            sub_001DF0D0(ctx, ram);
        }
        // The word at 320 is taken as a pointer. When it is zero the value is 0; otherwise it is
        // the sign-extended halfword at that pointer plus 192. Its low 16 bits are stored at sp+0,
        // and that address goes to sub_001B71B8 with register 16 and 1.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(17) + 320));
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(2) + 192));
        }
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(29), (ushort)ctx->GetU32(2));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)2098584);
        ctx->SetS32(6, 1);
        sub_001B71B8(ctx, ram);
        // The attach step runs only when the word at offset 12 of register 16's object is zero and
        // the halfword at sp+0, read back after sub_001B71B8, is non-zero; otherwise the method
        // just restores its frame.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(16) + 12));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        }
        else
        {
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(29)));
            if (ctx->GetU64(5) == ctx->GetU64(0))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            }
            else
            {
                ctx->SetU64(31, (ulong)2098616);
                // sub_00255750 gets the object's word at offset 180. From its result the code
                // reads a table pointer at offset 80, adds the signed halfword at table+24 to the
                // result to form the first argument, and calls the address stored at table+28
                // through RuntimeDispatcher.CallIndirect.
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(17) + 180));
                sub_00255750(ctx, ram);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 80));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(3) + 24));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(3) + 28));
                ctx->SetU64(31, (ulong)2098636);
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(ctx->GetU32(5), ctx, ram);
                // The indirect call's result becomes the object's root: the object's 316 link is
                // cleared and its 320 word is set to that result. A zero result leaves the object
                // alone with no root.
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 316, (uint)ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 320, (uint)ctx->GetU64(3));
                if (ctx->GetU64(3) != ctx->GetU64(0))
                {
                    // Walks the chain of 316 links from the root to the node whose link is zero,
                    // keeping in register 4 the address of that last link field. For example, root
                    // R -> A -> 0 ends with register 4 = A+316, so the object is appended after A;
                    // if R's own link is zero, the object is stored at R+316.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(3) + 316));
                    ctx->SetS32(4, ctx->GetS32(3) + 316);
                    if (ctx->GetU64(2) != ctx->GetU64(0))
                    {
                        do
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(4)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 316));
                            ctx->SetS32(4, ctx->GetS32(2) + 316);
                        } while (ctx->GetU64(3) != ctx->GetU64(0));
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(17));
                }
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
            }
        }
        // Register 16 was restored in each branch above; registers 17, 18 and the return address
        // are reloaded here before the frame is released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>MIPS: 0x00200620</summary>
    public static unsafe void sub_00200620(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00200620u, ctx, ram)) return;
        // Opens a 192-byte frame: sp+0 holds 8 bytes copied from the root's offset 196, sp+16 is
        // the output area of sub_00175800, sp+32 is an 8-byte scratch per node, sp+48 holds the
        // return address and sp+64..176 hold registers 16–23.
        ctx->SetS32(29, ctx->GetS32(29) + -192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(22));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(23));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 48, ctx->GetU64(31));
        ctx->SetU64(31, (ulong)2098772);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        // Register 16 holds the first argument and 17 the second. sub_00250660 is called on the
        // first object, and on the second only when the first call returns non-zero.
        sub_00250660(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, (ulong)2098788);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00250660(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        }
        ctx->SetU64(31, (ulong)2098800);
        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002535B0(ctx, ram);
        ctx->SetU64(19, ctx->GetU64(17) + ctx->GetU64(0));
        // Register 18 becomes the first object's root (its 320 word, or the object itself when
        // that word is zero), and register 19 the second object's root in the same way. Equal
        // roots mean both objects already share a group, and nothing is changed.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(16) + 320));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(17) + 320));
        if (ctx->GetU64(3) != 0ul)
        {
            ctx->SetU64(18, ctx->GetU64(3));
        }
        if (ctx->GetU64(2) != 0ul)
        {
            ctx->SetU64(19, ctx->GetU64(2));
        }
        if (ctx->GetU64(18) == ctx->GetU64(19))
        {
            ctx->SetS32(4, ctx->GetS32(16) + 316);
        }
        else
        {
            // Follows 316 links from the first object to the end of its chain and stores the
            // second root there, so the whole second chain follows the first. Register 17 now
            // holds the address of the root's field at 132 for sub_00215868.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(16) + 316));
            ctx->SetS32(4, ctx->GetS32(16) + 316);
            ctx->SetS32(17, ctx->GetS32(18) + 132);
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                do
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(4)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 316));
                    ctx->SetS32(4, ctx->GetS32(2) + 316);
                } while (ctx->GetU64(3) != ctx->GetU64(0));
            }
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(19));
            ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
            // The left/right doubleword pair copies 8 possibly unaligned bytes from root+196 to
            // sp+0. sub_00175800 then gets sp+16 and the root's words at 336 and 340, and its
            // output at sp+16 and sp+20 feeds each member's new values below.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(18) + 203);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(18) + 196);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(18) + 340));
            ctx->SetU64(31, (ulong)2098904);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(18) + 336));
            sub_00175800(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(31, (ulong)2098916);
            ctx->SetS32(5, 1);
            sub_00215868(ctx, ram);
            // The sign-extended halfword read through sub_00215868's result sets the rotation.
            // Register 17 gets its negation masked to 0–7, and register 21 keeps the value shifted
            // into the upper half so that >>16 returns it sign-extended. For example, -2 gives
            // index 2, 6 also gives (-6)&7 = 2, and 2 gives 6.
            ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(2)));
            if (ctx->GetU64(19) != ctx->GetU64(0))
            {
                ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(6));
                ctx->SetS32(21, (int)ctx->GetU32(6) << 16);
                ctx->SetU64(17, ctx->GetU64(2) & 7ul);
                ctx->SetS32(23, 2);
                // Registers 23 and 22 hold 2 and 4, and register 20 holds the flag "index below
                // 3", for the tests in the loop. The second root's 320 word is set to the first
                // root before the first pass.
                ctx->SetU64(20, (ulong)(ctx->GetS64(17) < (long)3 ? 1 : 0));
                ctx->SetS32(22, 4);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 320, (uint)ctx->GetU64(18));
                while (true)
                {
                    // Each pass handles one node, starting at the second root: sub_00215D90 gets
                    // the node's field at 132, 1 and the halfword value.
                    ctx->SetS32(4, ctx->GetS32(16) + 132);
                    ctx->SetS32(5, 1);
                    ctx->SetU64(31, (ulong)2098968);
                    ctx->SetS32(6, ctx->GetS32(21) >> 16);
                    sub_00215D90(ctx, ram);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(16) + 203);
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(16) + 196);
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 39);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29) + 32);
                    // For each axis, the node's pair at 196 minus the root's pair, plus
                    // sub_00175800's output, forms a new pair. The pair is written to sp+32 and
                    // 36, then shifted right by 4 arithmetically into 336 and 340. For example,
                    // node x 100, root x 20 and output 0 give 80, and 80>>4 = 5.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 32));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 36));
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(29)));
                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 4));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 16));
                    ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 20));
                    ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(5));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU32(3));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(2));
                    ctx->SetS32(4, ctx->GetS32(3) >> 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 336, ctx->GetU32(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(29) + 36));
                    // Offsets 324 and 328 are zeroed first, then refilled with the new pair (x, y)
                    // turned by quarter steps: index 0 gives (x, y), 2 gives (-y, x), 4 gives (-x,
                    // -y) and 6 gives (y, -x). Odd indexes leave both zero.
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 328, (uint)ctx->GetU64(0));
                    ctx->SetS32(3, ctx->GetS32(2) >> 4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 324, (uint)ctx->GetU64(0));
                    bool isTwo = ctx->GetU64(17) == ctx->GetU64(23);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 340, ctx->GetU32(3));
                    if (isTwo)
                    {
                        ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(3));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 328, ctx->GetU32(4));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 324, ctx->GetU32(2));
                    }
                    else if (ctx->GetU64(20) != ctx->GetU64(0))
                    {
                        if (ctx->GetU64(17) == ctx->GetU64(0))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 324, ctx->GetU32(4));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 328, ctx->GetU32(3));
                        }
                    }
                    else
                    {
                        bool isFour = ctx->GetU64(17) == ctx->GetU64(22);
                        // Register 2 is loaded with 6 so that the later test compares the index
                        // against it; register 2 is then reused to hold -x.
                        ctx->SetS32(2, 6);
                        if (isFour)
                        {
                            ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(4));
                            ctx->SetS32(3, ctx->GetS32(0) - ctx->GetS32(3));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 324, ctx->GetU32(2));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 328, ctx->GetU32(3));
                        }
                        else
                        {
                            bool isSix = ctx->GetU64(17) == ctx->GetU64(2);
                            ctx->SetS32(2, ctx->GetS32(0) - ctx->GetS32(4));
                            if (isSix)
                            {
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 324, ctx->GetU32(3));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 328, ctx->GetU32(2));
                            }
                        }
                    }
                    // Moves to the next node by its 316 link. The loop ends at a zero link, and
                    // every node it visits gets the first root in its 320 word.
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(16) + 316));
                    if (ctx->GetU64(16) == ctx->GetU64(0))
                    {
                        break;
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 320, (uint)ctx->GetU64(18));
                }
            }
            // After the walk, the second root's 320 word is set to the first root once more.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 320, (uint)ctx->GetU64(18));
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetS32(29, ctx->GetS32(29) + 192);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>MIPS: 0x00200818</summary>
    public static unsafe void sub_00200818(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00200818u, ctx, ram)) return;
        // Opens a 32-byte frame holding the return address at sp+0 and the 128-bit register 16 at
        // sp+16; register 16 keeps the argument object throughout.
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(31, (ulong)2099248);
        // sub_0019ECD0 gets the object's word at 236. On its result the code reads a table pointer
        // at offset 0, adds the signed halfword at table+112 to form the first argument, and calls
        // the address at table+116 with 8 as the second argument.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(16) + 236));
        sub_0019ECD0(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(2)));
        ctx->SetS32(5, 8);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram,ctx->GetU32(3) + 112));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(3) + 116));
        ctx->SetU64(31, (ulong)2099272);
        ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(ctx->GetU32(6), ctx, ram);
        // Register 4 picks the member later passed to sub_002506A0. It is the root in the 320
        // word, or the object's 316 successor when that word is zero or equals the object itself.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(16) + 320));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (ctx->GetU64(2) != 0ul)
        {
            ctx->SetU64(4, ctx->GetU64(2));
        }
        if (ctx->GetU64(4) == ctx->GetU64(16))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(16) + 316));
        }
        // Register 3 starts as the address of the object's 320 field; which branch runs depends on
        // whether the object had a root.
        ctx->SetS32(3, ctx->GetS32(16) + 320);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            // With no root the object heads its chain, so its successor becomes the new root. The
            // walk writes the successor into the 320 word of the object and of every following
            // node, then clears the successor's own 320 word. For example, O -> A -> B leaves A
            // with root 0 and B with root A.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(16) + 316));
            ctx->SetU64(2, (ulong)ctx->GetU64(16) + ctx->GetU64(0));
            if (ctx->GetU64(16) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 320, ctx->GetU32(3));
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(2) + 316));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        break;
                    }
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 320, ctx->GetU32(3));
                }
            }
            if (ctx->GetU64(3) != ctx->GetU64(0))
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 320, (uint)ctx->GetU64(0));
            }
        }
        else
        {
            // With a root, the walk starts from the root and follows 316 links. Where a link holds
            // the object, it is replaced by the object's successor and re-read, so the chain skips
            // the object. For example, R -> O -> B becomes R -> B.
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(3)));
                if (ctx->GetU64(2) != ctx->GetU64(16))
                {
                    ctx->SetS32(3, ctx->GetS32(2) + 316);
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(16) + 316));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(2));
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram,ctx->GetU32(3)));
            } while (ctx->GetU64(2) != ctx->GetU64(0));
        }
        // Both link words of the object are cleared whichever branch ran, leaving it in a group of
        // its own.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 316, (uint)ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 320, (uint)ctx->GetU64(0));
        // sub_002506A0 is called on the member chosen in register 4 when that is non-zero. It is
        // then called on the object itself only when sub_002535B0 returns non-zero for it.
        if (ctx->GetU64(4) != ctx->GetU64(0))
        {
            ctx->SetU64(31, (ulong)2099412);
            sub_002506A0(ctx, ram);
        }
        ctx->SetU64(31, (ulong)2099420);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002535B0(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            ctx->SetU64(31, (ulong)2099436);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_002506A0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
