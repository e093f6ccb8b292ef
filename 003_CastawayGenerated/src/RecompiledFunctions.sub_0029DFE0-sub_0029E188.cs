/*
 * Two routines that work on an emulated PS2 CPU context and RAM. They pass values in numbered
 * registers: 4 to 8 carry arguments, 2 carries results, 29 is the stack pointer and 31 the return
 * address. sub_0029DFE0 takes an object address in register 4. Only when that object's word at
 * offset 332 equals 6 does it clear several fields, release or reset handles through a chain of
 * calls, and finish with sub_002A0268. sub_0029E188 takes a destination in register 4 and a source
 * in register 5, and for three pairs of source words calls either sub_0027A268 with a resolved
 * link or sub_0027A1D0 with a fallback value. Both save register 31 and the 128-bit registers they
 * use in a stack frame, restore them on every path, and return through RuntimeDispatcher.OnReturn.
 */
namespace Castaway.Generated;

using System.Numerics;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;
using CpuContext = Castaway.Core.CpuContext;

public static partial class RecompiledFunctions
{
    // Function at 0x0029DFE0
    public static unsafe void sub_0029DFE0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports the entry as handled, the routine returns before touching
        // the stack pointer or any register, so there is no frame to undo.
        if (RuntimeDispatcher.CheckEntry(0x0029DFE0, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(3, 6);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        // Adding register 0, which is the zero register in the MIPS convention these register
        // numbers follow, copies the object address from register 4 into register 16, where it
        // survives every call below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 332)));
        // Only an object whose word at offset 332 equals 6 is processed; any other value goes
        // straight to restoring register 16 and returning.
        if (!(ctx->GetU64(2) == ctx->GetU64(3)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        else
        {
            // Word 200 is read before word 332 is cleared. When word 200 is zero, word 312 is also
            // cleared below; otherwise word 312 is left unchanged.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 200)));
            bool then_cond = !((ctx->GetU64(2) == ctx->GetU64(0)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 332, (uint)ctx->GetU32(0));
            if (!then_cond)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 312, (uint)ctx->GetU32(0));
            }
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 360)));
            ctx->SetS32(4, 5046272);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 136, (uint)ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(4) + -22432);
            ctx->SetU64(31, 2744360u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 140, (uint)ctx->GetU32(0));
            sub_0027BD98(ctx, ram);
            ctx->SetS32(2, -65536);
            ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 316)));
            ctx->SetU64(2, ctx->GetU64(2) | 65535u);
            if (!(ctx->GetU64(5) == ctx->GetU64(2)))
            {
                bool handleIsNull = (ctx->GetU64(5) == ctx->GetU64(0));
                ctx->SetS32(2, 5308416);
                if (!handleIsNull)
                {
                    ctx->SetU64(31, 2744396u);
                    ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20124)));
                    sub_003078A8(ctx, ram);
                }
            }
            ctx->SetS32(2, -65536);
            ctx->SetS32(6, -65536);
            ctx->SetU64(2, ctx->GetU64(2) | 65535u);
            // Six calls to sub_0025EC88 follow. Each gets register 4 = the address of a field at
            // offset 284, 404, 288, 292, 296 or 300, register 5 = 0, and register 6 with its low
            // 32 bits all set. Registers 5 and 6 are rebuilt before every call because the callee
            // may change argument registers.
            ctx->SetS32(4, ctx->GetS32(16) + 284);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(6) | 65535u);
            ctx->SetU64(31, 2744428u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 316, (uint)(ctx->GetU32(2)));
            sub_0025EC88(ctx, ram);
            ctx->SetS32(6, -65536);
            ctx->SetS32(4, ctx->GetS32(16) + 404);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2744448u);
            ctx->SetU64(6, ctx->GetU64(6) | 65535u);
            sub_0025EC88(ctx, ram);
            ctx->SetS32(6, -65536);
            ctx->SetS32(4, ctx->GetS32(16) + 288);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2744468u);
            ctx->SetU64(6, ctx->GetU64(6) | 65535u);
            sub_0025EC88(ctx, ram);
            ctx->SetS32(6, -65536);
            ctx->SetS32(4, ctx->GetS32(16) + 292);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2744488u);
            ctx->SetU64(6, ctx->GetU64(6) | 65535u);
            sub_0025EC88(ctx, ram);
            ctx->SetS32(6, -65536);
            ctx->SetS32(4, ctx->GetS32(16) + 296);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetU64(31, 2744508u);
            ctx->SetU64(6, ctx->GetU64(6) | 65535u);
            sub_0025EC88(ctx, ram);
            ctx->SetS32(6, -65536);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(4, ctx->GetS32(16) + 300);
            ctx->SetU64(31, 2744528u);
            ctx->SetU64(6, ctx->GetU64(6) | 65535u);
            sub_0025EC88(ctx, ram);
            // Register 5 becomes 5046272 + -22664 = 5023608, the same address sub_0029E188 passes
            // for its second slot.
            ctx->SetS32(3, 5046272);
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            bool firstIsNull = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(3) + -22664);
            // sub_0027A1D0 is called only when word 0 and word 28 are both non-zero. It gets
            // register 4 = word 28, register 6 = a fixed value built from two halves, register 7 =
            // word 124 and register 8 = 0.
            if (!firstIsNull)
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                bool firstHandleIsNull = (ctx->GetU64(4) == ctx->GetU64(0));
                ctx->SetS32(2, 5046272);
                if (!firstHandleIsNull)
                {
                    ctx->SetS32(6, -1617756160);
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
                    ctx->SetU64(6, ctx->GetU64(6) | 65396u);
                    ctx->SetU64(31, 2744576u);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                }
            }
            ctx->SetS32(2, 5046272);
            ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
            bool secondIsNull = (ctx->GetU64(3) == ctx->GetU64(0));
            ctx->SetS32(5, ctx->GetS32(2) + -22648);
            if (!secondIsNull)
            {
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                }
                else
                {
                    ctx->SetS32(6, -1617756160);
                    ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
                    ctx->SetU64(6, ctx->GetU64(6) | 65396u);
                    ctx->SetU64(31, 2744624u);
                    ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_0027A1D0(ctx, ram);
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                }
                // When word 0 is non-zero, sub_002807D8 runs if the word at offset 96 (register 3
                // + 8) is non-zero or, failing that, the word at offset 88. Example: word 96 = 0
                // and word 88 = 5 gives register 4 = 1 and the call runs; if both are zero,
                // register 4 stays 0 and there is no call.
                bool ownerIsNull = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(16) + 88);
                if (!ownerIsNull)
                {
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8)));
                    bool hasEntry = !((ctx->GetU64(2) == ctx->GetU64(0)));
                    ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
                    if (!hasEntry)
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88)));
                    }
                    if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                    {
                        ctx->SetS32(4, 1);
                    }
                    if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                    {
                        ctx->SetU64(31, 2744684u);
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16)));
                        sub_002807D8(ctx, ram);
                    }
                }
            }
            // On this path sub_002A0268 is always called, with register 4 = 0, after all the
            // resets above.
            ctx->SetU64(31, 2744692u);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            sub_002A0268(ctx, ram);
            // Register 16 is restored only after the last call, because every call above relies on
            // it still holding the object address.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        }
        // The saved return address is reloaded because each call overwrote register 31; OnReturn
        // then continues at that address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    // Function at 0x0029E188
    public static unsafe void sub_0029E188(CpuContext* ctx, byte* ram)
    {
        // Uses the same entry check as the first routine, so a handled entry returns before the
        // frame is opened.
        if (RuntimeDispatcher.CheckEntry(0x0029E188, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        // Register 16 keeps the destination from register 4 and register 17 keeps the source from
        // register 5. A zero source skips all three slots.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        bool sourceIsNull = (ctx->GetU64(17) == ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        if (!sourceIsNull)
        {
            // First resource slot
            bool firstDone = false;
            // Slot one reads a link at source+80 and two signed 16-bit values at source+88 and
            // source+90. The two values are copied only if the link resolves to data.
            ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80)));
            ctx->SetS32(4, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 88))));
            bool linkIsNull = (ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(5, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 90))));
            if (!linkIsNull)
            {
                // Data comes from the link's word at +20. If that is zero, it comes from the word
                // at +20 of the child found at link+24, and if the child is also zero, data is 0.
                ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20)));
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 24)));
                    bool childIsNull = (ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!childIsNull)
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                    }
                }
                else
                {
                    ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                }
                bool dataIsNull = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 5046272);
                if (!dataIsNull)
                {
                    // Stores the two halfwords to destination+222 and destination+220 before the
                    // call, truncating the sign-extended values back to 16 bits.
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 222, (ushort)(ctx->GetU32(5)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 220, (ushort)(ctx->GetU32(4)));
                    // Register 5 = 5046272 + -22136 = 5024136 and register 6 = the link.
                    // sub_0027A268 runs only when destination words 0 and 28 are both non-zero,
                    // but firstDone is set either way, so no fallback runs once data was found.
                    ctx->SetS32(5, ctx->GetS32(2) + -22136);
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    bool ownerIsNull = (ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80)));
                    if (!ownerIsNull)
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
                            ctx->SetU64(31, 2744844u);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0027A268(ctx, ram);
                        }
                    }
                    firstDone = true;
                }
            }
            // Fallback for a zero link or a link with no data, keeping register 5 = 5024136. A
            // non-zero word at source+84 goes to sub_0027A1D0 in register 6; otherwise register 6
            // gets the same two-half fixed value the first routine uses.
            if (!firstDone)
            {
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 84)));
                bool altIsNull = (ctx->GetU64(6) == ctx->GetU64(0));
                ctx->SetS32(2, 5046272);
                if (!altIsNull)
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    bool ownerIsNull = (ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(2) + -22136);
                    if (!ownerIsNull)
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
                            ctx->SetU64(31, 2744900u);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0027A1D0(ctx, ram);
                        }
                    }
                }
                else
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    bool ownerIsNull = (ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(2) + -22136);
                    if (!ownerIsNull)
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(6, -1617756160);
                            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
                            ctx->SetU64(6, ctx->GetU64(6) | 65396u);
                            ctx->SetU64(31, 2744952u);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0027A1D0(ctx, ram);
                        }
                    }
                }
            }
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 64)));

            // Second resource slot
            bool secondDone = false;
            if (ctx->GetU64(6) == ctx->GetU64(0))
            {
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68)));
            }
            else
            {
                // When link+20 is non-zero, register 2 already holds it as the data, so no else
                // branch is needed.
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24)));
                    bool childIsNull = (ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!childIsNull)
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                    }
                }
                bool dataIsNull = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 5046272);
                if (!dataIsNull)
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    bool ownerIsNull = (ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(2) + -22664);
                    if (!ownerIsNull)
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
                            ctx->SetU64(31, 2745036u);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0027A268(ctx, ram);
                        }
                    }
                    secondDone = true;
                }
                else
                {
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 68)));
                }
            }
            if (!secondDone)
            {
                bool altIsNull = (ctx->GetU64(6) == ctx->GetU64(0));
                ctx->SetS32(2, 5046272);
                if (!altIsNull)
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    bool ownerIsNull = (ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(2) + -22664);
                    if (!ownerIsNull)
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
                            ctx->SetU64(31, 2745148u);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0027A1D0(ctx, ram);
                        }
                    }
                }
                else
                {
                    // With no link data and a zero word at source+68, sub_00261F98 is called with
                    // destination+288, and its result in register 2 decides which fixed value
                    // register 6 gets.
                    ctx->SetU64(31, 2745096u);
                    ctx->SetS32(4, ctx->GetS32(16) + 288);
                    sub_00261F98(ctx, ram);
                    bool resultIsNull = (ctx->GetU64(2) == ctx->GetU64(0));
                    ctx->SetS32(2, 5046272);
                    if (!resultIsNull)
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        bool ownerIsNull = (ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(2) + -22664);
                        if (!ownerIsNull)
                        {
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(6, -769654784);
                                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
                                ctx->SetU64(6, ctx->GetU64(6) | 20885u);
                                ctx->SetU64(31, 2745148u);
                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_0027A1D0(ctx, ram);
                            }
                        }
                    }
                    else
                    {
                        ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        bool ownerIsNull = (ctx->GetU64(3) == ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(2) + -22664);
                        if (!ownerIsNull)
                        {
                            ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(6, -1617756160);
                                ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
                                ctx->SetU64(6, ctx->GetU64(6) | 65396u);
                                ctx->SetU64(31, 2745200u);
                                ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_0027A1D0(ctx, ram);
                            }
                        }
                    }
                }
            }
            // Slot three mirrors slot two, with source+72 as its link, source+76 as its fallback
            // and register 5 = 5023624. It has no sub_00261F98 step, so its last fallback is the
            // default fixed value.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 72)));

            // Third resource slot
            bool thirdDone = false;
            if (ctx->GetU64(6) == ctx->GetU64(0))
            {
                ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76)));
            }
            else
            {
                ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 20)));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 24)));
                    bool childIsNull = (ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                    if (!childIsNull)
                    {
                        ctx->SetS32(2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
                    }
                }
                bool dataIsNull = (ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(2, 5046272);
                if (!dataIsNull)
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    bool ownerIsNull = (ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(2) + -22648);
                    if (!ownerIsNull)
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
                            ctx->SetU64(31, 2745284u);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0027A268(ctx, ram);
                        }
                    }
                    thirdDone = true;
                }
                else
                {
                    ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 76)));
                }
            }
            if (!thirdDone)
            {
                bool altIsNull = (ctx->GetU64(6) == ctx->GetU64(0));
                ctx->SetS32(2, 5046272);
                if (!altIsNull)
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    bool ownerIsNull = (ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(2) + -22648);
                    if (!ownerIsNull)
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
                            ctx->SetU64(31, 2745340u);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0027A1D0(ctx, ram);
                        }
                    }
                }
                else
                {
                    ctx->SetS32(3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                    bool ownerIsNull = (ctx->GetU64(3) == ctx->GetU64(0));
                    ctx->SetS32(5, ctx->GetS32(2) + -22648);
                    if (!ownerIsNull)
                    {
                        ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28)));
                        if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                        {
                            ctx->SetS32(6, -1617756160);
                            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124)));
                            ctx->SetU64(6, ctx->GetU64(6) | 65396u);
                            ctx->SetU64(31, 2745392u);
                            ctx->SetU64(8, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0027A1D0(ctx, ram);
                        }
                    }
                }
            }
        }
        // Registers 16 and 17 and the return address are restored on both the null-source path and
        // the processed path before the frame is released.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
