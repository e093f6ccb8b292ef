/*
 * Two routines run guest code against a CPU register context and guest RAM, each taking an object
 * pointer in register 4 and reading and writing words at fixed offsets from it. sub_002C1B50 makes
 * a series of calls over the object's fields and calls sub_00344060 on each nonzero entry of
 * twelve word slots, clearing it. It then calls two routines with 2 in register 5 and stores a
 * constant at offset 132, and the low bit of its second argument decides one last call.
 * sub_002C1D10 looks up an entry through a table indexed by the word at offset 336 and copies the
 * entry's first word into the object. A flag at offset 340 then picks which of two routines to
 * call as the entry's words at offsets 76 and 80 change. Both reserve a stack frame, save
 * registers and register 31, set register 31 before every call, and finally restore them and pass
 * register 31 to RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;
namespace Castaway.Generated;
public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 17 keeps the object for the whole routine; register 21 keeps the low bit of the
    /// second argument because register 16, which first holds that argument, is later reused as the
    /// loop pointer.
    /// </summary>
    public static void sub_002C1B50(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports that it handled this entry address, the routine returns at
        // once without touching the frame or registers.
        if (RuntimeDispatcher.CheckEntry(0x002C1B50, ctx, ram)) return;
        // Reserves a 112-byte frame: registers 16 to 21 are saved as 128-bit values at offsets 96
        // down to 16 and register 31 at offset 0, and the tail reloads the same slots, so both
        // sets of offsets must stay matched.
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        ctx->SetS32(2, ctx->GetS32(2) + 15832);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        // Adding register 0, which the code uses as zero, copies register 4 into register 17;
        // every register move below uses the same pattern.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        ctx->SetS32(3, 5308416);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(20));
        ctx->SetS32(5, 67);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // The constant 5046272 + 15832 = 5062104 goes to offset 132 of the object before any call;
        // the exit path overwrites the same word with another constant.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 132, ctx->GetU32(2));
        // Register 31 is set before each call because callees hand it to
        // RuntimeDispatcher.OnReturn; this routine's own value was saved at offset 0 and comes
        // back at the end.
        ctx->SetU64(31, 2890644);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 20256)));
        sub_00277398(ctx, ram);
        ctx->SetU64(31, 2890652);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_002E0478(ctx, ram);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
        // Everything up to the twelve-slot loop runs only when the object's first word is nonzero;
        // otherwise control goes straight to the loop.
        bool b = ctx->GetU64(2) == ctx->GetU64(0);
        // Takes the low bit of the second argument, so an argument of 3 gives 1 and 4 gives 0.
        ctx->SetU64(21, ctx->GetU64(16) & 1UL);
        if (!b)
        {
            // Three calls in a row, each getting a field from offsets 4, 8 and 12 and the address
            // of an area at offsets 40, 56 and 72.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 4)));
            ctx->SetU64(31, 2890676);
            ctx->SetS32(5, ctx->GetS32(17) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 8)));
            ctx->SetU64(31, 2890688);
            ctx->SetS32(5, ctx->GetS32(17) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 12)));
            ctx->SetU64(31, 2890700);
            ctx->SetS32(5, ctx->GetS32(17) + 72);
            sub_0027BB08(ctx, ram);
            // The area at offset 88 counts as active when its word at offset 8 (object offset 96)
            // or its first word is nonzero; register 4 then becomes 1, else stays 0, and
            // sub_002807D8 is called with the field at offset 16.
            ctx->SetS32(3, ctx->GetS32(17) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8)));
            bool c = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!c)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 88)));
                c = ctx->GetU64(2) != ctx->GetU64(0);
            }
            if (c)
            {
                ctx->SetS32(4, 1);
            }
            bool d = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 3 is set to offset 104 here and again after the call, so the next test
            // reads the right area on either branch.
            ctx->SetS32(3, ctx->GetS32(17) + 104);
            if (!d)
            {
                ctx->SetU64(31, 2890752);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 16)));
                sub_002807D8(ctx, ram);
                ctx->SetS32(3, ctx->GetS32(17) + 104);
            }
            // Same test for the area at offset 104 using its words at offsets 112 and 104; when
            // active, sub_0027C518 gets the field at offset 20 with register 5 pointing at the
            // area.
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 8)));
            bool e = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!e)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 104)));
                e = ctx->GetU64(2) != ctx->GetU64(0);
            }
            if (e)
            {
                ctx->SetS32(4, 1);
            }
            // Each branch from here ends by loading the next field (offsets 24, 28, 32, 36) into
            // register 4, so the following test checks that field; a nonzero field goes with the
            // word at offset 124 to its own routine.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24)));
            }
            else
            {
                ctx->SetU64(31, 2890804);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 20)));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 24)));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28)));
            }
            else
            {
                ctx->SetU64(31, 2890824);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28)));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32)));
            }
            else
            {
                ctx->SetU64(31, 2890844);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 32)));
            }
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 36)));
            }
            else
            {
                ctx->SetU64(31, 2890864);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 36)));
            }
            bool f = ctx->GetU64(4) == ctx->GetU64(0);
            // Register 21 is set to the same low bit here and after the last call, so the final
            // test sees it on every path.
            ctx->SetU64(21, ctx->GetU64(16) & 1UL);
            if (!f)
            {
                ctx->SetU64(31, 2890884);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                sub_0027B058(ctx, ram);
                ctx->SetU64(21, ctx->GetU64(16) & 1UL);
            }
        }
        // Registers 19 and 20 hold offsets 456 and 144 for the two calls after the loop; register
        // 16 walks word slots from offset 372.
        ctx->SetS32(19, ctx->GetS32(17) + 456);
        ctx->SetS32(20, ctx->GetS32(17) + 144);
        ctx->SetS32(16, ctx->GetS32(17) + 372);
        // The counter is decremented before the test, so values 10 down to 0 continue and -1
        // stops, giving twelve slots at offsets 372 to 416.
        ctx->SetS32(18, 11);
        bool h;
        do
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
            bool g = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(18, ctx->GetS32(18) + -1);
            // A nonzero slot is passed to sub_00344060 and then cleared to zero; zero slots are
            // skipped.
            if (!g)
            {
                ctx->SetU64(31, 2890924);
                sub_00344060(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16)), ctx->GetU32(0));
            }
            h = ctx->GetS64(18) >= 0L;
            ctx->SetS32(16, ctx->GetS32(16) + 4);
        } while (h);
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 2890948);
        ctx->SetS32(5, 2);
        sub_00261698(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 2890960);
        ctx->SetS32(5, 2);
        sub_002E0000(ctx, ram);
        // Overwrites offset 132 with 4980736 - 2192 = 4978544.
        ctx->SetS32(2, 4980736);
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        bool i = ctx->GetU64(21) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 132), ctx->GetU32(2));
        // sub_003C0480 gets the object only when the low bit of the original second argument was
        // set.
        if (!i)
        {
            ctx->SetU64(31, 2890984);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Register 17 keeps the object; register 16 holds its word at offset 140, which becomes the
    /// second argument of sub_002E01E0.
    /// </summary>
    public static void sub_002C1D10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002C1D10, ctx, ram)) return;
        // 48-byte frame: registers 17 and 16 at offsets 16 and 32, register 31 at offset 0, all
        // reloaded in the tail.
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 336)));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 140)));
        // The index at offset 336 is scaled by 4 to pick a word from a table at offset 240; an
        // index of 3 reads offset 252.
        ctx->SetS32(2, (int)(ctx->GetU32(2) << 2));
        ctx->SetS32(2, ctx->GetS32(17) + ctx->GetS32(2));
        ctx->SetU64(31, 2891068);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(2) + 240)));
        // The result of sub_002E0350 in register 2 becomes register 4 for sub_002E01E0, whose
        // result is kept in register 6 as the entry read below.
        sub_002E0350(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 2891080);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_002E01E0(ctx, ram);
        ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6))));
        // The entry's first word is copied to offset 420 on every path.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 420), ctx->GetU32(2));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 76)));
        // A nonzero word at offset 76 of the entry picks the first path, else a nonzero word at
        // offset 80 the second; both set the flag at offset 340 to 1.
        bool b = ctx->GetU64(8) == ctx->GetU64(0);
        ctx->SetS32(2, 5046272);
        if (!b)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            bool c = ctx->GetU64(3) == ctx->GetU64(0);
            // Register 5 gets 5046272 - 1136 = 5045136; a call is made only when the object's
            // first word and its field at offset 28 are both nonzero, with that field in register
            // 4, the word at offset 124 in register 7 and zero in register 8.
            ctx->SetS32(5, ctx->GetS32(2) + -1136);
            if (!c)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28)));
                bool d = ctx->GetU64(4) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(8) + ctx->GetU64(0));
                if (!d)
                {
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                    ctx->SetU64(31, 2891140);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
            }
            ctx->SetS32(2, 1);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 340), ctx->GetU32(2));
        }
        else
        {
            // Register 6 carries the word at offset 80 as an argument to sub_0027A268.
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(6) + 80)));
            if (ctx->GetU64(6) != ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
                bool f = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(5, ctx->GetS32(2) + -1136);
                if (!f)
                {
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28)));
                    bool g = ctx->GetU64(4) == ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    if (!g)
                    {
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                        ctx->SetU64(31, 2891196);
                        ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_0027A268(ctx, ram);
                    }
                }
                ctx->SetS32(2, 1);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 340), ctx->GetU32(2));
            }
            else
            {
                // With both entry words zero, work happens only while the flag at offset 340 is
                // set, so the call below runs once and the flag is then reset to 0.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 340)));
                bool i = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5046272);
                if (!i)
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
                    bool j = ctx->GetU64(3) == ctx->GetU64(0);
                    ctx->SetS32(5, ctx->GetS32(2) + -1136);
                    if (!j)
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 28)));
                        if (ctx->GetU64(4) != ctx->GetU64(0))
                        {
                            // Register 6 gets a fixed value, the upper half -1617756160 ORed with
                            // 65396 in the low 16 bits, in place of an entry word.
                            ctx->SetS32(6, -1617756160);
                            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 124)));
                            ctx->SetU64(6, ctx->GetU64(6) | 65396UL);
                            ctx->SetU64(31, 2891260);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0027A1D0(ctx, ram);
                        }
                    }
                    // The flag is cleared even when the call was skipped.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(17) + 340), ctx->GetU32(0));
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
