/*
 * Walks a linked list of objects reachable from the first argument and records the results in five
 * caller-supplied words: two running totals and three flags. sub_00223AA0 first clears those
 * words. For each node it reads a 16-bit status through sub_00215868, filters the node by a kind
 * field and an indirect call, and may test the node's position against a byte table. It then adds
 * a sub_0020FC98 result to one of the two totals, chosen by sub_0034B580 and sub_001D9E48.
 * sub_00223D10 fills a small record from one object with two lookups, an interior-bounds test on
 * bytes packed by sub_00253ED0, an eight-byte copy and one word. Both carve a frame from register
 * 29, keep the return address in register 31 across calls, and leave through
 * RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
using System.Runtime.CompilerServices;
namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register 4 is the object whose word at +40 heads the list, and registers 5 to 9 point to
        /// output words. All five outputs are zeroed before the walk, so an empty list leaves the
        /// caller with zeros. Registers 16 to 23, 30 and 31 are preserved through the 192-byte
        /// frame.
        /// </summary>
        public static unsafe void sub_00223AA0(CpuContext* ctx, byte* ram)
        { // entry:0x223aa0
            // When the dispatcher reports that it has handled this entry address, the whole body
            // is skipped, frame setup included.
            if (RuntimeDispatcher.CheckEntry(0x223AA0u, ctx, ram))
                return;
            // Register 29 is the stack pointer. The frame holds the saved registers at +32 to
            // +191, the register 7 pointer at +16, and a three-byte scratch buffer at +0 to +2 for
            // the table lookup.
            ctx->SetS32(29, ctx->GetS32(29) + -192);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112u, ctx->GetVec(20));
            // Output pointers are copied into preserved registers (5 to 22, 9 to 20, 6 to 21, 8 to
            // 30) so they survive the calls in the loop. Adding register 0, the MIPS zero
            // register, is a plain copy.
            ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96u, ctx->GetVec(21));
            ctx->SetU64(20, ctx->GetU64(9) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(30));
            ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176u, ctx->GetVec(16));
            ctx->SetU64(30, ctx->GetU64(8) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 160u, ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 144u, ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128u, ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(23));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetU64(31));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(0));
            // Register 7 has no preserved home, so its pointer is parked at +16 and reloaded
            // whenever that output is written.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU32(7));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(0));
            // Register 18 is the current node and starts from the +40 word; zero means an empty
            // list and the loop is skipped. Register 19 holds 1, the value written to every flag.
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 40u));
            ctx->SetS32(19, 1);
            if (!(ctx->GetU64(18)==ctx->GetU64(0)))
            {
                // The successor at +184 is read before the node is processed, so the walk
                // continues from the value saved in register 23 even if later calls change the
                // node's link.
                ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 184u));
                while (true)
                {
                    // sub_00215868 receives the node's block at +132 and selector 59 and returns
                    // an address; the signed halfword stored there picks which flag to set.
                    ctx->SetS32(4, ctx->GetS32(18) + 132);
                    ctx->SetU64(31, 0x223B14u);
                    ctx->SetS32(5, 59);
                    sub_00215868(ctx, ram);
                    ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                    // A value of 1 sets the flag behind register 7 and 9 sets the one behind
                    // register 30; other values set neither. Flags are only ever set, so after the
                    // walk each says whether any node had that value.
                    bool matched = ctx->GetU64(3)==ctx->GetU64(19);
                    ctx->SetS32(2, 9);
                    if (!matched)
                    {
                        if (ctx->GetU64(3)==ctx->GetU64(2))
                        {
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(30), ctx->GetU32(19));
                        }
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16u));
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(19));
                    }
                    // The descriptor at +232 carries a 16-bit kind at +18. Kind 7 skips every
                    // remaining test and total for this node.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 232u));
                    ctx->SetS32(3, 7);
                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 18u));
                    if (ctx->GetU64(2)==ctx->GetU64(3))
                    {
                        ctx->SetU64(18, ctx->GetU64(23) + ctx->GetU64(0));
                    }
                    else
                    {
                        bool mismatch = false;
                        // A zero halfword at +20 bypasses the indirect-call filter; otherwise the
                        // node must pass it.
                        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 20u));
                        if (ctx->GetU64(2)==ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                        }
                        else
                        {
                            // The table reached through +80 supplies a signed 16-bit adjustment at
                            // +24 and a call target at +28. The node address plus the adjustment
                            // is passed as the argument.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 80u));
                            ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 24u));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 28u));
                            ctx->SetU64(31, 0x223B6Cu);
                            ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(ctx->GetU32(2), ctx, ram);
                            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                            // A zero result lets the node through. A nonzero result passes only
                            // when its word at +320 is zero or points back to the result itself;
                            // any other value sets mismatch, and the node then only advances.
                            if (ctx->GetU64(3)==ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                            }
                            else
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 320u));
                                // A zero word is replaced by the result itself, so one equality
                                // test covers both accepted cases.
                                if (ctx->GetU64(2)==0x0ul)
                                {
                                    ctx->SetU64(2, ctx->GetU64(3));
                                }
                                if (!(ctx->GetU64(3)==ctx->GetU64(2)))
                                {
                                    mismatch = true;
                                }
                                else
                                {
                                    // On every path that continues, register 2 holds the current
                                    // value behind the register 9 pointer, which the next test
                                    // reads.
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20)));
                                }
                            }
                        }
                        if (!mismatch)
                        {
                            // Once that flag is 1, the position test is skipped for all later
                            // nodes, because the test can only set the flag to 1.
                            if (!(ctx->GetU64(2)==ctx->GetU64(19)))
                            {
                                // The words at +196 and +200 are shifted right arithmetically by
                                // 4, and the test goes on only when both results are positive:
                                // 0x10 gives 1 and passes, 0xF gives 0 and fails. Register 4 keeps
                                // the unshifted +196 word.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 196u));
                                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                ctx->SetS32(2, ctx->GetS32(2) >> 4);
                                if (!(ctx->GetS64(2) <= 0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u));
                                    ctx->SetS32(2, ctx->GetS32(2) >> 4);
                                    if (ctx->GetS64(2) > 0)
                                    {
                                        ctx->SetS32(2, 1);
                                    }
                                    else
                                    {
                                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                    }
                                }
                                else
                                {
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                                if (!(ctx->GetU64(2)==ctx->GetU64(0)))
                                {
                                    // The descriptor must also have a nonzero halfword at +78, +80
                                    // or +138. If all three are zero, the node gets no position
                                    // test.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 232u));
                                    ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 78u));
                                    if (ctx->GetU64(2)!=ctx->GetU64(0))
                                    {
                                        ctx->SetS32(2, 1);
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 80u));
                                        if (ctx->GetU64(2)!=ctx->GetU64(0))
                                        {
                                            ctx->SetS32(2, 1);
                                        }
                                        else
                                        {
                                            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 138u));
                                            if (ctx->GetU64(2)!=ctx->GetU64(0))
                                            {
                                                ctx->SetS32(2, 1);
                                            }
                                            else
                                            {
                                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                            }
                                        }
                                    }
                                    ctx->SetS32(4, ctx->GetS32(4) >> 4);
                                    if (!(ctx->GetU64(2)==ctx->GetU64(0)))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 200u));
                                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 224u));
                                        // Loading this constant and adding the large unsigned
                                        // offset wraps in 32-bit arithmetic to one fixed address.
                                        // The word there is a table object, and its word at +32
                                        // becomes register 17.
                                        ctx->SetS32(3, 5308416);
                                        ctx->SetS32(5, ctx->GetS32(2) >> 4);
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4294944416u));
                                        // The frame-base buffer gets three bytes: the two shifted
                                        // values and the low byte of the +224 word. Each of the
                                        // first two is kept only if it survives sign extension
                                        // from 8 bits. For example, 53 is stored as is, while 144
                                        // reads back as -112 and is replaced by zero.
                                        ctx->SetS32(2, (int)(ctx->GetU32(4) << 24));
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)(ctx->GetU32(4)));
                                        ctx->SetS32(2, ctx->GetS32(2) >> 24);
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u, (byte)(ctx->GetU32(5)));
                                        if (!(ctx->GetU64(2)==ctx->GetU64(4)))
                                        {
                                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29), (byte)(ctx->GetU32(0)));
                                        }
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1u));
                                        ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
                                        ctx->SetS32(2, ctx->GetS32(2) >> 24);
                                        if (!(ctx->GetU64(2)==ctx->GetU64(5)))
                                        {
                                            Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 1u, (byte)(ctx->GetU32(0)));
                                        }
                                        // The third byte is stored without any range check.
                                        Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 2u, (byte)(ctx->GetU32(6)));
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x223C48u);
                                        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 32u));
                                        // sub_00248DB8 and sub_00248DC0 each take the buffer
                                        // address. The first result selects a row and the second a
                                        // byte offset within it.
                                        sub_00248DB8(ctx, ram);
                                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                                        ctx->SetU64(31, 0x223C54u);
                                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                        sub_00248DC0(ctx, ram);
                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12u));
                                        // The row index is scaled by 4 to index the pointer table
                                        // at +12 of register 17; index 3, for example, reads the
                                        // pointer at table+12. That row pointer plus the second
                                        // result addresses one byte, and when its bit 0x20 is
                                        // clear the flag behind register 9 is set.
                                        ctx->SetS32(16, (int)(ctx->GetU32(16) << 2));
                                        ctx->SetS32(16, ctx->GetS32(16) + ctx->GetS32(4));
                                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                                        ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                        ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(3)));
                                        ctx->SetU64(2, ctx->GetU64(2) & 32ul);
                                        if (ctx->GetU64(2)==ctx->GetU64(0))
                                        {
                                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(20), ctx->GetU32(19));
                                        }
                                    }
                                }
                            }
                            // Every node not skipped reaches this step, whether or not the
                            // position test ran. sub_0034B580 receives the +236 word, and a
                            // nonzero result adds sub_0020FC98(node) to the total behind register
                            // 5.
                            ctx->SetU64(31, 0x223C80u);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 236u));
                            sub_0034B580(ctx, ram);
                            if (!(ctx->GetU64(2)==ctx->GetU64(0)))
                            {
                                ctx->SetU64(31, 0x223C90u);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                sub_0020FC98(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22)));
                                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(22), ctx->GetU32(3));
                            }
                            else
                            {
                                // Otherwise sub_001D9E48 maps the same +236 word to an object
                                // whose pointer at +56 leads to a halfword at +138. Values 0 and 4
                                // add nothing; any other value adds sub_0020FC98(node) to the
                                // total behind register 6.
                                ctx->SetU64(31, 0x223CA8u);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 236u));
                                sub_001D9E48(ctx, ram);
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 56u));
                                ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 138u));
                                ctx->SetS32(2, 4);
                                if (!(ctx->GetU64(3)==ctx->GetU64(0)) && !(ctx->GetU64(3)==ctx->GetU64(2)))
                                {
                                    ctx->SetU64(31, 0x223CC8u);
                                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                    sub_0020FC98(ctx, ram);
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(3));
                                }
                            }
                        }
                        // Processed and skipped nodes alike advance to the successor read earlier.
                        // A zero successor ends the walk.
                        ctx->SetU64(18, ctx->GetU64(23) + ctx->GetU64(0));
                    }
                    if (!(ctx->GetU64(18)==ctx->GetU64(0)))
                    {
                        ctx->SetS32(23, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 184u));
                    }
                    else break;
                }
            }
            // The preserved registers and return address come back from the offsets they were
            // saved to, and then the 192-byte frame is released.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 160u));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 144u));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128u));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112u));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96u));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
            ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32u));
            ctx->SetS32(29, ctx->GetS32(29) + 192);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
        
        /// <summary>
        /// Register 4 is the record to fill and register 5 the source object; they are kept in
        /// registers 16 and 17 across calls, and the record address is returned in register 2. The
        /// record receives a bounds flag at +0, eight bytes at +4, a sub_00255750 result at +12, a
        /// halfword at +16 and a word at +20.
        /// </summary>
        public static unsafe void sub_00223D10(CpuContext* ctx, byte* ram)
        { // entry:0x223d10
            // A handled entry skips the body entirely, as in the list walk.
            if (RuntimeDispatcher.CheckEntry(0x223D10u, ctx, ram))
                return;
            ctx->SetS32(29, ctx->GetS32(29) + -64);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // The return address is saved at +16 because three calls overwrite register 31. The
            // frame base receives the buffer filled by sub_00253ED0.
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetU64(31));
            ctx->SetS32(4, ctx->GetS32(17) + 132);
            ctx->SetU64(31, 0x223D34u);
            // The halfword found through sub_00215868 with selector 26 becomes the second argument
            // of sub_00255750; the first is the object's +180 word.
            ctx->SetS32(5, 26);
            sub_00215868(ctx, ram);
            ctx->SetS32(5, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            ctx->SetU64(31, 0x223D40u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180u));
            sub_00255750(ctx, ram);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(31, 0x223D50u);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_00253ED0(ctx, ram);
            // This is the same fixed address as in the list walk, built by the same wrapping
            // addition. Its words at +16 and +20 serve as limits.
            ctx->SetS32(2, 5308416);
            ctx->SetS32(3, (sbyte)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944416u));
            // The flag starts as 1 and is cleared only when 0 < x < limit16 - 1 and 0 < y <
            // limit20 - 1, using signed comparisons. With a limit of 10, x values 1 to 8 count as
            // inside, while 0, 9 and negative values do not.
            if(!(ctx->GetS64(3) <= 0)) {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 16u));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0u);
                bool inRange = !(ctx->GetU64(2)==ctx->GetU64(0));
                ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(29) + 1u));
                // The second buffer byte is sign-extended through the shift pair, so bytes 0x80
                // and above count as negative and fail the test.
                if(inRange) {
                    ctx->SetS32(2, (int)(ctx->GetU32(2) << 24));
                    ctx->SetS32(3, ctx->GetS32(2) >> 24);
                    if(!(ctx->GetS64(3) <= 0)) {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 20u));
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0u);
                        if(ctx->GetU64(2)==ctx->GetU64(0)) {ctx->SetS32(2, 1);} else {ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));}
                    } else {ctx->SetS32(2, 1);}
                } else {ctx->SetS32(2, 1);}
            } else {ctx->SetS32(2, 1);}
            // Inverting the flag makes the record store 1 for a position strictly inside both
            // limits.
            ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
            ctx->SetS32(4, ctx->GetS32(17) + 132);
            // A second sub_00215868 lookup, with selector 14, supplies the halfword stored at +16.
            ctx->SetS32(5, 14);
            ctx->SetU64(31, 0x223DB0u);
            sub_00215868(ctx, ram);
            ctx->SetS32(3, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
            // Register 2 is set to the record address as the return value. Register 31 can be
            // reloaded now because no call follows.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(3));
            // The left/right load pair reads bytes +196 to +203 of the object into register 3
            // whatever their alignment, and the store pair writes them to +4 to +11 of the record.
            // These are the two words the list walk shifts by 4.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, ctx->GetU32(17) + 203u);
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, ctx->GetU32(17) + 196u);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, ctx->GetU32(16) + 11u);
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, ctx->GetU32(16) + 4u);
            // The +224 word, whose low byte the list walk uses as the third lookup byte, is copied
            // to +20.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 224u));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 20u, ctx->GetU32(3));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
            // With registers 16 and 17 restored, the 64-byte frame is released and control returns
            // through the dispatcher.
            ctx->SetS32(29, ctx->GetS32(29) + 64);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }

    } // end partial class
} // end namespace
