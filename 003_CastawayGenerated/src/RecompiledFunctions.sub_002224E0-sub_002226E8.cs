/*
 * Two routines walk a linked list of nodes owned by an object passed in register 4. The list head
 * is the word at +0x28, and each node links to the next through its word at +0xB8. sub_002224E0
 * sets the object's +0x20D8 word to 1 and makes one or two table calls for each node. It then
 * calls sub_00221E70 on the current head until the head reads zero, and clears two three-word
 * groups, passing each group's first word to sub_003C0540 when nonzero. It calls a few global
 * hooks before setting +0x20D8 back to 0. sub_002226E8 walks the same list and passes a node's
 * +0xC0 halfword to sub_00221E70 when the node's packed coordinates lie on or beyond limits given
 * in registers 5 to 8. Guest registers live in ctx and guest memory in ram, and register 29 serves
 * as the stack pointer.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Takes the object in register 4 and keeps it in register 17 throughout. Registers 16 to 18
    /// and the return address are saved in a 112-byte frame, and register 2 holds 0 on return.
    /// </summary>
    public static unsafe void sub_002224E0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry reports true for this entry address, the whole body is skipped, frame
        // setup included.
        if (RuntimeDispatcher.CheckEntry(0x002224E0, ctx, ram))
            return;

        // Frame layout: sp+0..sp+0xB is scratch for the copied words, the return address is at
        // sp+0x30, and registers 18, 17 and 16 are at sp+0x40, sp+0x50 and sp+0x60.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, 0x00000001);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50, ctx->GetVec(17));
        ctx->SetS32(16, 0x00490000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40, ctx->GetVec(18));
        // Adding register 0, which reads as zero, copies register 4 into register 17; the same
        // idiom copies or clears registers throughout.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x30, ctx->GetU64(31));
        // Register 16 plus 0x2820 addresses the global word at 0x00492820. If that word is nonzero
        // it is passed to sub_0040DE70 and then cleared, so a later entry skips the call unless a
        // new value is stored.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00002820));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x000020D8, ctx->GetU32(2));
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetS32(4, 0x00580000);
            ctx->SetS32(6, 0x00000001);
            // Before each direct or indirect call, register 31 is loaded with the address after
            // that call, so the callee has a return address, just as this function's own register
            // 31 reaches OnReturn at the end.
            ctx->SetU64(31, 0x0022251C);
            // Register 4 becomes 0x00585560 (0x00580000 + 0x5560), register 5 holds the global
            // word and register 6 holds 1.
            ctx->SetS32(4, ctx->GetS32(4) + 0x00005560);
            sub_0040DE70(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x00002820, ctx->GetU32(0));
        }
        // Register 16 walks the node list from the head at +0x28 to a zero link. Register 18 keeps
        // object+0x2098 for the later sub_0047C480 call.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000028));
        ctx->SetS32(18, ctx->GetS32(17) + 0x00002098);

        while (ctx->GetU64(16) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x00222538);
            // sub_0019ECD0 receives the node's word at +0xEC. Its result in register 2 is treated
            // as an object whose first word points to a table.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000EC));
            sub_0019ECD0(ctx, ram);
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(5, 0x00000011);
            // That table holds a signed halfword adjustment at +0x70 and a target at +0x74. The
            // target is captured before register 4 is replaced by result plus adjustment, and the
            // call receives 0x11 in register 5.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000070));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000074));
            {
                uint __target = ctx->GetU32(6);
                ctx->SetU64(31, 0x00222550);
                ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__target, ctx, ram);
            }
            // The first call's result is copied to register 7 as an argument of the second call; a
            // zero result means the node gets no second call.
            ctx->SetU64(7, ctx->GetU64(2) + ctx->GetU64(0));
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                // The node's own table is the word at +0x50; its halfword at +0x50 adjusts the
                // node pointer and its word at +0x54 is the target. The arguments are the adjusted
                // node, the word at +0xC of the node's +0xEC object, 0, the first result and 0.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000050));
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000EC));
                ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000050));
                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x00000054));
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x0000000C));
                {
                    uint __target = ctx->GetU32(2);
                    ctx->SetU64(31, 0x0022257C);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                }
            }
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000B8));
        }

        // The object's +0x2084 word is 1 while the head is repeatedly handed to sub_00221E70, and
        // it is set back to 0 right after.
        ctx->SetS32(2, 0x00000001);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000028));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00002084, ctx->GetU32(2));
        if (ctx->GetU64(3) != ctx->GetU64(0))
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000028));
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));

            // Each pass sends the object in register 4 and the head's signed halfword at +0xC0 in
            // register 5 to sub_00221E70, then rereads the head. The loop stops only once +0x28
            // reads zero, so it depends on sub_00221E70 changing that head.
            while (true)
            {
                ctx->SetU64(31, 0x002225A8);
                ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x000000C0));
                sub_00221E70(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000028));
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
            }
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00002084, ctx->GetU32(0));
        // The words at +0x2088, +0x208C and +0x2090 are copied to sp+0, sp+4 and sp+8, then zeroed
        // in the object; later steps use only the stack copy.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00002088));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00002090));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000208C));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000008, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00002088, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000004, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0000208C, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00002090, ctx->GetU32(0));
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(3, ctx->GetS32(3) + 0x00000004);

            while (true)
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                bool more = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 0x00000004);
                if (!more) break;
            }
        }

        // Register 5 holds sp, so this reloads the copy of the +0x2088 word. Only a nonzero value
        // is passed in register 4 to sub_003C0540.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(31, 0x0022261C);
            sub_003C0540(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        }
        // sub_0047C480 receives object+0x2098 in register 4, 0 in register 5 and 0x40 in register
        // 6.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0022262C);
        ctx->SetS32(6, 0x00000040);
        sub_0047C480(ctx, ram);
        // The same copy, zero and conditional sub_003C0540 sequence repeats for the words at
        // +0x18, +0x1C and +0x20, reusing sp+0..sp+8.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000018));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x00000020));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x0000001C));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000000, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000008, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000018, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x00000004, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x0000001C, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x00000020, ctx->GetU32(0));
        ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetS32(3, ctx->GetS32(3) + 0x00000004);

            while (true)
            {
                ctx->SetU64(2, (ulong)((ctx->GetU64(3) < ctx->GetU64(4)) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                ctx->SetS32(3, ctx->GetS32(3) + 0x00000004);
            }
        }


        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 0x00510000);
        }
        else
        {
            ctx->SetU64(31, 0x0022268C);
            sub_003C0540(ctx, ram);
            ctx->SetS32(2, 0x00510000);
        }
        // Register 2 becomes 0x00515D30, so the word read next is at 0x00515EF0; when nonzero it
        // is passed to sub_00349140 in register 4.
        ctx->SetS32(2, ctx->GetS32(2) + 0x00004D30);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x000001C0));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(2, 0x00510000);
        }
        else
        {
            ctx->SetU64(31, 0x002226A8);
            sub_00349140(ctx, ram);
            ctx->SetS32(2, 0x00510000);
        }

        // The offset wraps in 32 bits: 0x00510000 + 0xFFFFA680 gives 0x0050A680. The word there is
        // a pointer, and its +0xA8 word is passed to sub_001DB3A0 when nonzero.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xFFFFA680));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x000000A8));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            // Both branches clear the +0x20D8 word, undoing the 1 written at entry.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x000020D8, ctx->GetU32(0));
        }
        else
        {
            ctx->SetU64(31, 0x002226C4);
            sub_001DB3A0(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x000020D8, ctx->GetU32(0));
        }
        // Register 2 is set to 0 as the result, and the saved registers and return address come
        // back from the frame before the stack pointer rises by 112.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000030));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        {
            // OnReturn receives the restored return address before the method returns.
            uint __ra = ctx->GetU32(31);
            RuntimeDispatcher.OnReturn(ctx, __ra);
            {
                return;
            }
        }
    }


    /// <summary>
    /// Takes the object in register 4 (kept in 19) and four signed limits. Registers 5 (kept in 23)
    /// and 7 (kept in 21) bound the first coordinate, and registers 6 (kept in 22) and 8 (kept in
    /// 20) bound the second. Registers 16 to 23 and the return address are saved, and register 2
    /// holds 0 on return.
    /// </summary>
    public static unsafe void sub_002226E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002226E8, ctx, ram))
            return;

        // Frame layout: the return address is at sp+0x10, registers 23 down to 19 are at
        // sp+0x20..sp+0x6F, and 18 down to 16 are at sp+0x70..sp+0x9F. sp+0..sp+2 holds the packed
        // node bytes.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000060, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000050, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000040, ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000030, ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000020, ctx->GetVec(23));
        ctx->SetU64(22, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000090, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000080, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x00000010, ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x00000070, ctx->GetVec(18));
        // Register 18 is the current node, starting at the head word at +0x28; a zero head goes
        // straight to the restore.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x00000028));
        ctx->SetU64(23, ctx->GetU64(5) + ctx->GetU64(0));

        if (ctx->GetU64(18) != ctx->GetU64(0))
        {
            // Each node's words at +0xC4 and +0xC8 are arithmetic-shifted right by 4 and stored as
            // bytes at sp+0 and sp+1, with the low byte of the +0xE0 word at sp+2; for example,
            // +0xC4 = 0x50 gives 5.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x000000C4));

            while (true)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x000000C8));
                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x000000E0));
                ctx->SetS32(4, ctx->GetS32(4) >> 4);
                // A value fits when sign-extending its low byte gives it back. One that does not,
                // such as 0x900 >> 4 = 0x90 = 144, which reads back as -112, is stored as 0
                // instead.
                ctx->SetS32(3, (int)(ctx->GetU32(2) << 24));
                ctx->SetS32(3, ctx->GetS32(3) >> 24);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x00000000, (byte)(ctx->GetU32(2)));
                bool fitsByte = ctx->GetU64(3) == ctx->GetU64(2);
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x00000001, (byte)(ctx->GetU32(4)));

                if (!fitsByte)
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x00000000, (byte)(ctx->GetU32(0)));
                }

                // The second coordinate gets the same check by reading its stored byte back
                // sign-extended and comparing it with the shifted value.
                ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 0x00000001)));
                ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
                ctx->SetS32(2, ctx->GetS32(2) >> 24);

                if (ctx->GetU64(2) != ctx->GetU64(4))
                {
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x00000001, (byte)(ctx->GetU32(0)));
                }
                Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x00000002, (byte)(ctx->GetU32(5)));
                ctx->SetS32(2, -1);
                ctx->SetS32(3, (sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 0x00000000)));
                // The next link is read here and kept in register 16. A node whose two stored
                // bytes are both -1 is skipped without the limit checks.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x000000B8));

                bool skipped = false;
                if (ctx->GetU64(3) == ctx->GetU64(2))
                {
                    ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 0x00000001)));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
                    ctx->SetS32(2, ctx->GetS32(2) >> 24);

                    if (ctx->GetU64(2) == ctx->GetU64(3))
                    {
                        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                        skipped = true;
                    }
                }

                if (!skipped)
                {
                    // With x and y as the stored signed bytes, a node is marked when x <= reg23, x
                    // >= reg21 - 1, y <= reg22 or y >= reg20 - 1. With limits 0, 10, 0, 8, x = 9
                    // is marked because 9 < 9 fails, while x = 5, y = 3 is not marked.
                    ctx->SetS32(2, ctx->GetS32(23) + 0x00000001);
                    ctx->SetU64(2, (ulong)(((long)ctx->GetU64(3) < (long)ctx->GetU64(2)) ? 1 : 0));
                    bool setFlag = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));

                    if (!setFlag)
                    {
                        ctx->SetS32(2, ctx->GetS32(21) + -1);
                        ctx->SetU64(2, (ulong)(((long)ctx->GetU64(3) < (long)ctx->GetU64(2)) ? 1 : 0));
                        bool belowLimit = ctx->GetU64(2) != ctx->GetU64(0);
                        ctx->SetZ32(2, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 0x00000001)));
                        if (belowLimit)
                        {
                            ctx->SetS32(3, ctx->GetS32(22) + 0x00000001);
                            ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
                            ctx->SetS32(4, ctx->GetS32(2) >> 24);
                            ctx->SetU64(3, (ulong)(((long)ctx->GetU64(4) < (long)ctx->GetU64(3)) ? 1 : 0));
                            if (ctx->GetU64(3) != ctx->GetU64(0))
                            {
                                setFlag = true;
                            }
                            else
                            {
                                ctx->SetS32(2, ctx->GetS32(20) + -1);
                                ctx->SetU64(2, (ulong)(((long)ctx->GetU64(4) < (long)ctx->GetU64(2)) ? 1 : 0));
                                setFlag = ctx->GetU64(2) == ctx->GetU64(0);
                            }
                        }
                        else
                        {
                            setFlag = true;
                        }
                    }

                    if (setFlag)
                    {
                        ctx->SetS32(5, 0x00000001);
                    }


                    // An unmarked node just advances to the saved next link.
                    if (ctx->GetU64(5) == ctx->GetU64(0))
                    {
                        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                    else
                    {
                        // When the signed halfword at +0x14 of the node's +0xE8 object is zero,
                        // the node's +0xC0 halfword is used directly. Otherwise a call through the
                        // node's +0x50 table, with the adjustment at +0x18 and the target at
                        // +0x1C, returns an object whose +0x140 word is kept in register 17.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x000000E8));
                        ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x00000014));

                        if (ctx->GetU64(3) == ctx->GetU64(0))
                        {
                            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0x000000C0));
                        }
                        else
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x00000050));
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000018));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000001C));
                            {
                                uint __target = ctx->GetU32(2);
                                ctx->SetU64(31, 0x0022280C);
                                ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                                RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                            }
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000140));

                            // Following nodes are passed over while their own +0x14 halfword is
                            // nonzero and either the node pointer equals register 17 or the same
                            // call on them yields the same +0x140 word. The scan stops at the list
                            // end, a zero halfword or a different word, leaving register 16 on
                            // that node.
                            while (true)
                            {
                                if (ctx->GetU64(16) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0x000000C0));
                                    break;
                                }

                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000E8));
                                ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x00000014));

                                if (ctx->GetU64(3) == ctx->GetU64(0))
                                {
                                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0x000000C0));
                                    break;
                                }

                                if (ctx->GetU64(17) == ctx->GetU64(16))
                                {
                                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000B8));
                                    continue;
                                }

                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x00000050));
                                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000018));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0000001C));
                                {
                                    uint __target = ctx->GetU32(2);
                                    ctx->SetU64(31, 0x00222844);
                                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                                }
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x00000140));

                                if (ctx->GetU64(17) != ctx->GetU64(3))
                                {
                                    ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(18) + 0x000000C0));
                                    break;
                                }

                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x000000B8));
                            }
                        }

                        // sub_00221E70 receives the object and the marked node's +0xC0 halfword.
                        // The walk then resumes at register 16, so nodes passed over by the scan
                        // are never checked themselves.
                        ctx->SetU64(31, 0x0022285C);
                        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                        sub_00221E70(ctx, ram);
                        ctx->SetU64(18, ctx->GetU64(16) + ctx->GetU64(0));
                    }
                }

                // A zero link ends the walk; otherwise the next node's +0xC4 word is preloaded
                // because the loop body expects it in register 2.
                if (ctx->GetU64(18) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x000000C4));
            }
        }
                    

        // Restores registers 16 to 23 and the return address, sets register 2 to 0 and releases
        // the 160-byte frame.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000090));
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000080));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000070));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000060));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000050));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000040));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000030));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x00000020));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x00000010));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        {
            uint __ra = ctx->GetU32(31);
            RuntimeDispatcher.OnReturn(ctx, __ra);
            {
                return;
            }
        }
    }
}
