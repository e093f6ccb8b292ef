/*
 * Runs one guest routine against an emulated register file and RAM. It saves the callee registers
 * in a 288-byte stack frame and keeps the object pointer from register 4 in register 19. It drives
 * that object through calls made via a table at object offset 12, where each slot holds a signed
 * 16-bit adjustment and a target address. Depending on those results it either ends early after a
 * second sub_001DF9F8 call, or takes a long path. The long path may build a 64-byte stack record
 * for helpers that work on the block at object offset 16, then walks and releases the 24-byte and
 * 88-byte record arrays under the word at offset 312, clears that word and reports a status to
 * sub_001DFA00. Past the entry check, a single exit restores the saved registers and returns
 * through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    // Function: sub_001F5DF0
    public static unsafe void sub_001F5DF0(CpuContext* ctx, byte* ram)
    {
        // CheckEntry is given this routine's own address, 2055664, which is 0x1F5DF0 as in the
        // method name; when it returns true the body is skipped before any register or stack
        // change, so nothing needs restoring on that path.
        if (RuntimeDispatcher.CheckEntry(2055664u, ctx, ram)) return;
        // Register 29 serves as the stack pointer: the frame is 288 bytes, and exactly that amount
        // is added back just before returning, so every path in between must leave register 29
        // unchanged.
        ctx->SetS32(29, (int)(ctx->GetS32(29) - 288));
        // Registers 16 through 22 are saved as full 128-bit values at frame offsets 176 to 272,
        // and register 31 as 64 bits at offset 160, because the body uses them as long-lived
        // locals across its calls.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 272), ctx->GetVec(16));
        // Register 19 keeps the incoming first argument, an object pointer, for the whole routine;
        // ORing with register 0, which reads as zero, is a plain copy, and this idiom serves as
        // every register move below.
        ctx->SetU64(19, ctx->GetU64(4) | ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 256), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetU64(31));
        // Each indirect call follows the same pattern: the word at object+12 points to a table,
        // and a slot there gives a signed 16-bit value followed 4 bytes later by a target address;
        // here the slot is at 96/100.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12)));
        // The halfword is sign-extended before it is added to the object pointer to form the
        // callee's first argument, so a stored 0xFFF0 yields the object address minus 16.
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 96)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 100)));
        var t1 = ctx->GetU32(2);
        // Register 31 is loaded with a return address before every call in this routine, which is
        // why the caller's value was saved in the frame first.
        ctx->SetU64(31, 2055724u);
        ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
        // The callee comes from the object's table contents rather than from a named method, so
        // different objects can reach different code here.
        RuntimeDispatcher.CallIndirect(t1, ctx, ram);
        // The result in register 2 chooses the second argument for sub_001DFA00: a zero result
        // passes -49, a nonzero one passes 0; in both cases the first argument is the object
        // pointer again.
        var t0 = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1u : 0u;
        ctx->SetU64(4, ctx->GetU64(19) | ctx->GetU64(0));
        if (t0 == 0)
        {
            ctx->SetU64(31, 2055740u);
            ctx->SetS32(5, -49);
            sub_001DFA00(ctx, ram);
        }
        else
        {
            ctx->SetU64(31, 2055756u);
            ctx->SetU64(5, ctx->GetU64(0) | ctx->GetU64(0));
            sub_001DFA00(ctx, ram);
        }
        ctx->SetU64(31, 2055764u);
        ctx->SetU64(4, ctx->GetU64(19) | ctx->GetU64(0));
        // A nonzero result from sub_001DF9F8 takes the short path, which calls it a second time
        // and leaves that second result in register 2 as this routine's return value.
        sub_001DF9F8(ctx, ram);
        var t2 = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1u : 0u;
        if (t2 != 0)
        {
            ctx->SetU64(31, 2055780u);
            ctx->SetU64(4, ctx->GetU64(19) | ctx->GetU64(0));
            sub_001DF9F8(ctx, ram);
            // Register 16 is restored inside each branch because the shared epilogue restores only
            // registers 17 to 22 and 31.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272)));
        }
        else
        {
            // Long path: register 16 starts at zero and acts as a guard; it can become the word at
            // object+4 or the result of sub_001F7E60, and any nonzero value suppresses the
            // record-building block further down.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12)));
            ctx->SetU64(16, ctx->GetU64(0) | ctx->GetU64(0));
            // The slot at 80/84 is queried here and twice more below, each time with the adjusted
            // object pointer; its answer is fetched anew each time and never kept.
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 80)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 84)));
            var t4 = ctx->GetU32(2);
            ctx->SetU64(31, 2055808u);
            ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t4, ctx, ram);
            var t5 = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1u : 0u;
            if (t5 != 0)
            {
                // Only when that call returns nonzero and the word at object+324 is nonzero does
                // the slot at 72/76 run, after which register 16 takes the word at object+4.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 324)));
                var t6 = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1u : 0u;
                if (t6 != 0)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 72)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 76)));
                    var t7 = ctx->GetU32(3);
                    ctx->SetU64(31, 2055848u);
                    ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
                    RuntimeDispatcher.CallIndirect(t7, ctx, ram);
                    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                }
            }
            // The guard is tested before register 3 is reloaded with the table pointer, and the
            // reload happens on both paths because the slot lookup after this block indexes
            // through register 3.
            var t8 = (ctx->GetU64(16) != ctx->GetU64(0)) ? 1u : 0u;
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12)));
            if (t8 == 0)
            {
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 80)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 84)));
                var t9 = ctx->GetU32(2);
                ctx->SetU64(31, 2055876u);
                ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(t9, ctx, ram);
                // The size check runs only if this slot 80 call returns nonzero, the word at +320
                // is zero, +324 is nonzero and +328 is zero.
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 320)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 324)));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 328)));
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                // The word at offset 16 of the structure at object+312 is compared
                                // as a signed value against 10240. For example, 10239 skips
                                // sub_001F7E60, while 10240 calls it with the object and keeps its
                                // result in register 16; a word with the top bit set counts as
                                // negative and also skips the call.
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 312)));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                                ctx->SetU64(2, (ctx->GetS64(2) < 10240) ? 1ul : 0ul);
                                if (ctx->GetU64(2) == ctx->GetU64(0))
                                {
                                    ctx->SetU64(31, 2055948u);
                                    ctx->SetU64(4, ctx->GetU64(19) | ctx->GetU64(0));
                                    sub_001F7E60(ctx, ram);
                                    ctx->SetU64(16, ctx->GetU64(2) | ctx->GetU64(0));
                                }
                            }
                        }
                    }
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12)));
            }
            // Register 22 holds object+16, the first argument later handed to sub_002629D8,
            // sub_002624D0, sub_002607D8 and sub_002628A0.
            ctx->SetS32(22, (int)(ctx->GetS32(19) + 16));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 80)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 84)));
            var t15 = ctx->GetU32(2);
            ctx->SetU64(31, 2055976u);
            ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
            RuntimeDispatcher.CallIndirect(t15, ctx, ram);
            // The build block runs only when this third slot 80 call returns nonzero, register 16
            // is still zero, and the word at object+324 is nonzero.
            if (ctx->GetU64(2) != ctx->GetU64(0) && ctx->GetU64(16) == ctx->GetU64(0))
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 324)));
                var t18 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1u : 0u;
                // 1920139264 has zero low 16 bits, so ORing 28016 into it always yields
                // 1920167280; the same value is rebuilt before sub_001F5880, each sub_001F53F8
                // call, sub_00256470 and the slot 248 call.
                ctx->SetS32(5, 1920139264);
                if (t18 == 0)
                {
                    // The do/while(false) body runs once, and every break leaves it early and
                    // falls through to the release code, skipping the final writes to object+320
                    // and +324.
                    do
                    {
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 312)));
                        ctx->SetU64(31, 2056016u);
                        ctx->SetU64(5, ctx->GetU64(5) | 28016);
                        // sub_001F5880 gets the structure from object+312 and the constant, and
                        // the structure pointer is then read again from memory rather than kept in
                        // a register.
                        sub_001F5880(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 312)));
                        ctx->SetS32(5, 1920139264);
                        ctx->SetU64(5, ctx->GetU64(5) | 28016);
                        ctx->SetU64(6, ctx->GetU64(0) | ctx->GetU64(0));
                        ctx->SetU64(31, 2056040u);
                        ctx->SetU64(4, ctx->GetU64(16) | ctx->GetU64(0));
                        // sub_001F53F8 gets the structure, the constant and 0; its result is
                        // compared with the structure's word at offset 4, and equality means
                        // nothing was found, so register 2 becomes zero.
                        sub_001F53F8(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) | ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            ctx->SetU64(2, ctx->GetU64(0) | ctx->GetU64(0));
                        }
                        else
                        {
                            // The found record holds a begin pointer at offset 0 and an end
                            // pointer at offset 4 for an array of 88-byte entries; an empty range
                            // gives zero.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                            if (ctx->GetU64(3) == ctx->GetU64(2))
                            {
                                ctx->SetU64(2, ctx->GetU64(0) | ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetU64(4, ctx->GetU64(2) | ctx->GetU64(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                                var found = false;
                                // The scan looks for the first entry whose word at offset 4 is
                                // zero and whose signed halfword at offset 8, shifted right by 8,
                                // is zero, meaning it lies in 0..255. For example, 0x00FF gives 0
                                // and matches, 0x0100 gives 1, and 0xFF00 gives -1; a match leaves
                                // its address in register 2.
                                while (true)
                                {
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 88));
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                                        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 8));
                                        var t24 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1u : 0u;
                                        ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(0));
                                        if (t24 != 0)
                                        {
                                            found = true;
                                            break;
                                        }
                                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 88));
                                    }
                                    // The walk stops only on exact equality with the end pointer,
                                    // after stepping 88 bytes past an entry that does not match.
                                    if (ctx->GetU64(3) == ctx->GetU64(4))
                                    {
                                        break;
                                    }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                                }
                                // Reaching the end without a match clears register 2, so the
                                // caller of the scan sees zero for no entry.
                                if (!found)
                                {
                                    ctx->SetU64(2, ctx->GetU64(0) | ctx->GetU64(0));
                                }
                            }
                        }
                        // An existing matching entry ends the build with nothing more done; only
                        // when none is found does the code go on.
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 312)));
                        ctx->SetS32(5, 1920139264);
                        ctx->SetU64(5, ctx->GetU64(5) | 28016);
                        ctx->SetU64(31, 2056156u);
                        ctx->SetU64(6, ctx->GetU64(0) | ctx->GetU64(0));
                        // sub_00256470 takes the same structure, the constant and 0, and its
                        // result is kept in register 17; a zero result ends the build.
                        sub_00256470(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) | ctx->GetU64(0));
                        var t28 = (ctx->GetU64(17) == ctx->GetU64(0)) ? 1u : 0u;
                        // Register 5 gets the stack pointer ORed with 8, the second argument of
                        // the following sub_00262B80 call.
                        ctx->SetU64(5, ctx->GetU64(29) | 8);
                        if (t28 != 0)
                        {
                            break;
                        }
                        // 4980736 plus -29976 forms a 32-bit guest address from an upper part and
                        // a signed lower part; it becomes the second argument of sub_00262BE0,
                        // after sub_00262B80 has run on the frame base with 64.
                        ctx->SetS32(16, 4980736);
                        ctx->SetU64(4, ctx->GetU64(29) | ctx->GetU64(0));
                        ctx->SetS32(16, (int)(ctx->GetS32(16) + -29976));
                        ctx->SetU64(31, 2056188u);
                        ctx->SetS32(6, 64);
                        sub_00262B80(ctx, ram);
                        ctx->SetU64(4, ctx->GetU64(29) | ctx->GetU64(0));
                        ctx->SetU64(5, ctx->GetU64(16) | ctx->GetU64(0));
                        ctx->SetU64(31, 2056204u);
                        ctx->SetS32(6, -1);
                        sub_00262BE0(ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12)));
                        ctx->SetS32(6, 1920139264);
                        ctx->SetU64(5, ctx->GetU64(17) | ctx->GetU64(0));
                        ctx->SetU64(6, ctx->GetU64(6) | 28016);
                        // The slot at 248/252 receives six arguments: the adjusted object pointer,
                        // the sub_00256470 result, the constant, 0, the frame base and 1 in
                        // register 9.
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 248)));
                        ctx->SetU64(7, ctx->GetU64(0) | ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 252)));
                        ctx->SetU64(8, ctx->GetU64(29) | ctx->GetU64(0));
                        ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
                        var t29 = ctx->GetU32(3);
                        ctx->SetU64(31, 2056248u);
                        ctx->SetS32(9, 1);
                        RuntimeDispatcher.CallIndirect(t29, ctx, ram);
                        // After this call and after the slot at 264/268, a nonzero word at
                        // object+4 ends the build.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 12)));
                        ctx->SetU64(5, ctx->GetU64(17) | ctx->GetU64(0));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 264)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 268)));
                        var t31 = ctx->GetU32(3);
                        ctx->SetU64(31, 2056284u);
                        ctx->SetS32(4, (int)(ctx->GetS32(19) + ctx->GetS32(4)));
                        RuntimeDispatcher.CallIndirect(t31, ctx, ram);
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 4)));
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            break;
                        }
                        // The lookup and scan run again, but here the test is inverted: the build
                        // continues only if a matching entry now exists.
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 312)));
                        ctx->SetS32(5, 1920139264);
                        ctx->SetU64(5, ctx->GetU64(5) | 28016);
                        ctx->SetU64(6, ctx->GetU64(0) | ctx->GetU64(0));
                        ctx->SetU64(31, 2056320u);
                        ctx->SetU64(4, ctx->GetU64(16) | ctx->GetU64(0));
                        sub_001F53F8(ctx, ram);
                        ctx->SetU64(3, ctx->GetU64(2) | ctx->GetU64(0));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                        if (ctx->GetU64(3) == ctx->GetU64(2))
                        {
                            ctx->SetU64(2, ctx->GetU64(0) | ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3))));
                            if (ctx->GetU64(3) == ctx->GetU64(2))
                            {
                                ctx->SetU64(2, ctx->GetU64(0) | ctx->GetU64(0));
                            }
                            else
                            {
                                ctx->SetU64(4, ctx->GetU64(2) | ctx->GetU64(0));
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                                var foundSecond = false;
                                while (true)
                                {
                                    if (ctx->GetU64(2) != ctx->GetU64(0))
                                    {
                                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 88));
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                                        ctx->SetS32(2, (int)(ctx->GetS32(2) >> 8));
                                        var t36 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1u : 0u;
                                        ctx->SetU64(2, ctx->GetU64(3) | ctx->GetU64(0));
                                        if (t36 != 0)
                                        {
                                            foundSecond = true;
                                            break;
                                        }
                                        ctx->SetS32(3, (int)(ctx->GetS32(3) + 88));
                                    }
                                    if (ctx->GetU64(3) == ctx->GetU64(4))
                                    {
                                        break;
                                    }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                                }
                                if (!foundSecond)
                                {
                                    ctx->SetU64(2, ctx->GetU64(0) | ctx->GetU64(0));
                                }
                            }
                        }
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        // The first word of the matched entry goes to register 18, and the value
                        // -1 there ends the build.
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2))));
                        ctx->SetS32(2, -1);
                        var t38 = (ctx->GetU64(18) == ctx->GetU64(2)) ? 1u : 0u;
                        if (t38 != 0)
                        {
                            break;
                        }
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 320)));
                        var t39 = (ctx->GetU64(16) == ctx->GetU64(0)) ? 1u : 0u;
                        // Register 17 is set to the 64-byte buffer at stack+80 on both paths,
                        // since the byte copy below writes through it.
                        ctx->SetS32(17, (int)(ctx->GetS32(29) + 80));
                        if (t39 == 0)
                        {
                            // A nonzero value in object+320 is zeroed for the duration of
                            // sub_0024D168(object, old value) and written back afterwards whatever
                            // the result; a nonzero result then ends the build.
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 320), ctx->GetU32(0));
                            ctx->SetU64(4, ctx->GetU64(19) | ctx->GetU64(0));
                            ctx->SetU64(31, 2056460u);
                            ctx->SetU64(5, ctx->GetU64(16) | ctx->GetU64(0));
                            sub_0024D168(ctx, ram);
                            var t40 = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1u : 0u;
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 320), ctx->GetU32(16));
                            if (t40 != 0)
                            {
                                break;
                            }
                        }
                        ctx->SetS32(2, 4784128);
                        ctx->SetU64(5, ctx->GetU64(0) | ctx->GetU64(0));
                        // The copy source is the guest address 4784128 plus 9528, and registers 7,
                        // 9 and 8 take register 18 shifted right by 24, 16 and 8; only the low
                        // byte of each is stored later, so sign bits from the shift do not matter.
                        ctx->SetS32(6, (int)(ctx->GetS32(2) + 9528));
                        ctx->SetS32(7, (int)(ctx->GetS32(18) >> 24));
                        ctx->SetS32(9, (int)(ctx->GetS32(18) >> 16));
                        ctx->SetS32(8, (int)(ctx->GetS32(18) >> 8));
                        uint t41;
                        do
                        {
                            // Each pass copies one byte at index register 5 from the source to
                            // stack+80 and then increments the index; the signed test against 64
                            // ends the loop after index 63, so exactly 64 bytes are copied.
                            ctx->SetS32(2, (int)(ctx->GetS32(5) + ctx->GetS32(6)));
                            ctx->SetS32(4, (int)(ctx->GetS32(17) + ctx->GetS32(5)));
                            ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(2))));
                            ctx->SetS32(5, (int)(ctx->GetS32(5) + 1));
                            ctx->SetU64(2, (ctx->GetS64(5) < 64) ? 1ul : 0ul);
                            t41 = (ctx->GetU64(2) != ctx->GetU64(0)) ? 1u : 0u;
                            Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(4)), (byte)ctx->GetU32(3));
                        } while (t41 != 0);
                        // Bytes 9 and 11 of the copied buffer are then overwritten with 50 and 53.
                        ctx->SetS32(2, 50);
                        ctx->SetS32(3, 53);
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17) + 11), (byte)ctx->GetU32(3));
                        ctx->SetS32(6, 64);
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(17) + 9), (byte)ctx->GetU32(2));
                        ctx->SetU64(4, ctx->GetU64(22) | ctx->GetU64(0));
                        // Stack+140 to +143 are the last four bytes of the 64-byte buffer (80 plus
                        // 60), and they receive register 18 most significant byte first, so
                        // 0x0A0B0C0D is stored as 0A 0B 0C 0D.
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 140), (byte)ctx->GetU32(7));
                        ctx->SetU64(5, ctx->GetU64(0) | ctx->GetU64(0));
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 141), (byte)ctx->GetU32(9));
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 142), (byte)ctx->GetU32(8));
                        // The word 64 at stack+144 equals the buffer size, and its address is
                        // passed to sub_002624D0.
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetU32(6));
                        ctx->SetU64(31, 2056576u);
                        Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 143), (byte)ctx->GetU32(18));
                        // sub_002629D8 gets object+16, 0 and 64, and sub_002624D0 gets object+16,
                        // the buffer and the address of the stored 64; a nonzero result from
                        // either ends the build.
                        sub_002629D8(ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetU64(4, ctx->GetU64(22) | ctx->GetU64(0));
                        ctx->SetS32(5, (int)(ctx->GetS32(29) + 80));
                        ctx->SetU64(31, 2056600u);
                        ctx->SetS32(6, (int)(ctx->GetS32(29) + 144));
                        sub_002624D0(ctx, ram);
                        if (ctx->GetU64(2) != ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetU64(31, 2056616u);
                        ctx->SetU64(4, ctx->GetU64(22) | ctx->GetU64(0));
                        // After sub_002607D8 on object+16, the entry's first word goes to
                        // object+320 and 1 to object+324; the checks near the top of this routine
                        // read these fields on later runs.
                        sub_002607D8(ctx, ram);
                        ctx->SetS32(3, 1);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 320), ctx->GetU32(18));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 324), ctx->GetU32(3));
                    } while (false);
                }
            }
            // The release walk treats object+312 as begin and end pointers over 24-byte records,
            // each record holding begin and end pointers for 88-byte entries at offsets 0 and 4.
            ctx->SetS32(21, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 312)));
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21))));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
            // An empty outer array skips the walk entirely.
            var t44 = (ctx->GetU64(18) == ctx->GetU64(2)) ? 1u : 0u;
            if (t44 == 0)
            {
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                while (true)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
                    var t45 = (ctx->GetU64(17) == ctx->GetU64(2)) ? 1u : 0u;
                    // The next record's address is computed now because register 18 keeps the
                    // current record through the inner loop.
                    ctx->SetS32(20, (int)(ctx->GetS32(18) + 24));
                    if (t45 == 0)
                    {
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12)));
                        while (true)
                        {
                            // For an entry whose word at offset 12 is zero, only the record's end
                            // pointer is reloaded, and the end test below uses that value.
                            if (ctx->GetU64(16) == ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
                            }
                            else
                            {
                                // For a nonzero pointer P at offset 12, when P's word at offset 8
                                // is nonzero, sub_003BD250's result is first passed with P's word
                                // at offset 4 to sub_003BFF60; after that, sub_003BD250's result
                                // is always passed with P itself.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                                if (ctx->GetU64(2) != ctx->GetU64(0))
                                {
                                    ctx->SetU64(31, 2056700u);
                                    sub_003BD250(ctx, ram);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 4)));
                                    ctx->SetU64(31, 2056712u);
                                    ctx->SetU64(4, ctx->GetU64(2) | ctx->GetU64(0));
                                    sub_003BFF60(ctx, ram);
                                }
                                ctx->SetU64(31, 2056720u);
                                sub_003BD250(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(2) | ctx->GetU64(0));
                                ctx->SetU64(31, 2056732u);
                                ctx->SetU64(5, ctx->GetU64(16) | ctx->GetU64(0));
                                sub_003BFF60(ctx, ram);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 4)));
                            }
                            // The entry pointer advances 88 bytes, and the inner loop ends only on
                            // exact equality with the record's end pointer, which is re-read from
                            // memory after each step.
                            ctx->SetS32(17, (int)(ctx->GetS32(17) + 88));
                            if (ctx->GetU64(17) == ctx->GetU64(2))
                            {
                                break;
                            }
                            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 12)));
                        }
                    }
                    // The outer end pointer is re-read on every pass, and the walk ends when the
                    // next record address equals it.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
                    ctx->SetU64(18, ctx->GetU64(20) | ctx->GetU64(0));
                    if (ctx->GetU64(18) == ctx->GetU64(2))
                    {
                        break;
                    }
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18))));
                }
            }
            ctx->SetU64(31, 2056772u);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 312)));
            // sub_001F57D0 receives the structure at object+312, and the field is read again
            // afterward, so a zero there skips the teardown and just stores zero.
            sub_001F57D0(ctx, ram);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 312)));
            var t50 = (ctx->GetU64(17) == ctx->GetU64(0)) ? 1u : 0u;
            if (t50 != 0)
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 312), ctx->GetU32(0));
            }
            else
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                // Records are visited while their address is below the outer end pointer, compared
                // unsigned; each record's begin pointer is saved in register 4 before the record
                // is processed.
                ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(18)) ? 1ul : 0ul);
                if (ctx->GetU64(2) != ctx->GetU64(0))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                    while (true)
                    {
                        ctx->SetS32(16, (int)(ctx->GetS32(4) + 24));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                        ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1ul : 0ul);
                        var t52 = (ctx->GetU64(2) == ctx->GetU64(0)) ? 1u : 0u;
                        ctx->SetU64(4, ctx->GetU64(3) | ctx->GetU64(0));
                        if (t52 == 0)
                        {
                            do
                            {
                                ctx->SetS32(3, (int)(ctx->GetS32(3) + 88));
                                ctx->SetU64(2, (ctx->GetU64(3) < ctx->GetU64(5)) ? 1ul : 0ul);
                            } while (ctx->GetU64(2) != ctx->GetU64(0));
                        }
                        // A record whose begin pointer is zero skips sub_003C0540, and register 4
                        // moves to the next 24-byte record in both cases.
                        if (ctx->GetU64(4) == ctx->GetU64(0))
                        {
                            ctx->SetU64(4, ctx->GetU64(16) | ctx->GetU64(0));
                        }
                        else
                        {
                            ctx->SetU64(31, 2056872u);
                            sub_003C0540(ctx, ram);
                            ctx->SetU64(4, ctx->GetU64(16) | ctx->GetU64(0));
                        }
                        ctx->SetU64(2, (ctx->GetU64(4) < ctx->GetU64(18)) ? 1ul : 0ul);
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            break;
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4))));
                    }
                    // Register 4 holds the outer array's begin pointer on both paths here, and a
                    // nonzero value is passed to sub_003C0540.
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17))));
                }
                if (ctx->GetU64(4) != ctx->GetU64(0))
                {
                    ctx->SetU64(31, 2056908u);
                    sub_003C0540(ctx, ram);
                }
                ctx->SetU64(31, 2056916u);
                ctx->SetU64(4, ctx->GetU64(17) | ctx->GetU64(0));
                // The structure itself goes to sub_003C0480, and object+312 is then cleared.
                sub_003C0480(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 312), ctx->GetU32(0));
            }
            ctx->SetU64(31, 2056928u);
            ctx->SetU64(4, ctx->GetU64(22) | ctx->GetU64(0));
            // sub_002628A0's result on object+16 becomes both the second argument to sub_001DFA00
            // and this routine's return value in register 2.
            sub_002628A0(ctx, ram);
            ctx->SetU64(16, ctx->GetU64(2) | ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(19) | ctx->GetU64(0));
            ctx->SetU64(31, 2056944u);
            ctx->SetU64(5, ctx->GetU64(16) | ctx->GetU64(0));
            sub_001DFA00(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) | ctx->GetU64(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272)));
        }
        // The epilogue restores registers 17 to 22 and 31 from the offsets used on entry and
        // releases the 288-byte frame.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 288));
        // OnReturn receives the return address that was restored from the frame, not any value
        // loaded into register 31 before an inner call.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
