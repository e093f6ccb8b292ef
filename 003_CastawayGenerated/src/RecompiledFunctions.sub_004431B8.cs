/*
 * Runs one guest MIPS routine against a CpuContext register file and guest RAM. It builds a
 * 208-byte stack frame and saves registers 16–23 and 31, then does nothing more unless the second
 * argument (register 5) is non-zero; when it is, it writes many fields of the object passed in
 * register 4. Most of those fields are filled through one indirect call found through the table
 * pointer at offset 40 of the register-5 object, each time with a destination in register 5 and a
 * small constant in register 6. Single bytes fetched into sp+32 become 0/1 flags, and a count
 * fetched into sp+48 drives a loop over 32-byte records. Direct calls to other sub_ methods pass
 * arguments in registers 4–8 and return results in register 2, and every path after the entry
 * check restores the saved registers, pops the frame and hands register 31 to
 * RuntimeDispatcher.OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using System.Runtime.Intrinsics.X86;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        /// <summary>
        /// Register roles used throughout follow MIPS convention: 29 is the stack pointer and 31
        /// the return address. Register 0 reads as zero, so "x + register 0" is a plain copy.
        /// Registers 4–8 carry arguments and 2 carries results. Registers 16–23 hold values across
        /// calls because this method saves and restores them itself.
        /// </summary>
        public static unsafe void sub_004431B8(CpuContext* ctx, byte* ram)
        {
            // A true result for this method's own guest address (4469176, which is 0x4431B8 as in
            // the name) ends the call at once, before the stack pointer or any register is
            // touched, so no epilogue is needed on that path.
            if (RuntimeDispatcher.CheckEntry(4469176u, ctx, ram))
            {
                return;
            }
            {
                // Reserves a 208-byte frame. The same amount is added back just before OnReturn,
                // and the saved registers occupy sp+64 through sp+207.
                var r = ctx->GetS32(29) + -208;
                ctx->SetS32(29, r);
            }
            // The full 128-bit contents of registers 17 and 18 are saved before the copies that
            // follow overwrite them; doing the copies first would lose the caller's values.
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 176), ctx->GetVec(17));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 160), ctx->GetVec(18));
            {
                // Register 17 keeps the second argument (register 5) for the whole method, so it
                // survives every call below.
                var r = ctx->GetU64(5) + ctx->GetU64(0);
                ctx->SetU64(17, r);
            }
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 192), ctx->GetVec(16));
            {
                // Register 18 keeps the first argument (register 4), the object whose fields are
                // written throughout.
                var r = ctx->GetU64(4) + ctx->GetU64(0);
                ctx->SetU64(18, r);
            }
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 144), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 128), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 112), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 96), ctx->GetVec(22));
            Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(23));
            // The zero test is taken here but acted on only after register 31 is saved, so both
            // outcomes share the same epilogue.
            bool noSource = ctx->GetU64(17) == ctx->GetU64(0);
            // Only the low 64 bits of register 31 are kept, at sp+64, and they come back through
            // Read64.
            Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetU64(31));
            // With a zero register-5 argument nothing is called and nothing is written beyond the
            // saved registers; the method just unwinds.
            if (!noSource)
            {
                // Before each direct or indirect call, register 31 gets a distinct guest address
                // inside this routine (entry 4469176 plus 60 here), as a MIPS jal would.
                ctx->SetU64(31, 4469236ul);
                {
                    // The frame start, sp+0, is handed to sub_003D9A80, sub_003C5DA8, sub_003D9B48
                    // and finally sub_003D9AB0. The words at sp+4 and sp+16 are later read from
                    // this area.
                    var r = ctx->GetU64(29) + ctx->GetU64(0);
                    ctx->SetU64(4, r);
                }
                sub_003D9A80(ctx, ram);
                // Register 6 is built in two steps, a 32-bit constant and then OR 17484 into its
                // low bits. Registers 7 and 8 get 57 and 69, and 69 appears again later as the
                // bound for the word at sp+4.
                ctx->SetS32(6, 1297022976);
                {
                    var r = ctx->GetU64(29) + ctx->GetU64(0);
                    ctx->SetU64(4, r);
                }
                {
                    var r = ctx->GetU64(17) + ctx->GetU64(0);
                    ctx->SetU64(5, r);
                }
                {
                    var r = ctx->GetU64(6) | 17484ul;
                    ctx->SetU64(6, r);
                }
                ctx->SetS32(7, 57);
                ctx->SetU64(31, 4469264ul);
                ctx->SetS32(8, 69);
                sub_003C5DA8(ctx, ram);
                // A zero result in register 2 from sub_003C5DA8 skips all field work: only
                // sub_003D9AB0(sp, 2) runs before the epilogue.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    {
                        var r = ctx->GetU64(29) + ctx->GetU64(0);
                        ctx->SetU64(4, r);
                    }
                    ctx->SetU64(31, 4469284ul);
                    ctx->SetS32(5, 2);
                    sub_003D9AB0(ctx, ram);
                }
                else
                {
                    ctx->SetU64(31, 4469300ul);
                    {
                        var r = ctx->GetU64(29) + ctx->GetU64(0);
                        ctx->SetU64(4, r);
                    }
                    // sub_003D9B48 gets the frame start as well. Afterwards the word at sp+16
                    // supplies the low 24 bits of field 16.
                    sub_003D9B48(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16)));
                    // Register 2 becomes 16711680 | 65535 = 0x00FFFFFF and register 4 is -16777216
                    // = 0xFF000000. Field 16 therefore keeps its top byte and takes its low 24
                    // bits from sp+16; for example, old 0xAB000001 with sp+16 = 0x12345678 gives
                    // 0xAB345678.
                    ctx->SetS32(2, 16711680);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 16)));
                    {
                        var r = ctx->GetU64(2) | 65535ul;
                        ctx->SetU64(2, r);
                    }
                    ctx->SetS32(4, -16777216);
                    {
                        var r = ctx->GetU64(5) & ctx->GetU64(2);
                        ctx->SetU64(5, r);
                    }
                    {
                        var r = ctx->GetU64(3) & ctx->GetU64(4);
                        ctx->SetU64(3, r);
                    }
                    {
                        var r = ctx->GetU64(3) | ctx->GetU64(5);
                        ctx->SetU64(3, r);
                    }
                    {
                        var r = ctx->GetU64(18) + ctx->GetU64(0);
                        ctx->SetU64(4, r);
                    }
                    ctx->SetU64(31, 4469344ul);
                    // The merged word is stored at offset 16 of the register-18 object, and
                    // register 4 already holds that object for sub_00453C10.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 16), ctx->GetU32(3));
                    sub_00453C10(ctx, ram);
                    // Clears the byte at offset 316. It later serves as a destination of one
                    // indirect call and is finally read back, sign-extended, for sub_00443620.
                    Ps2Memory.Write8(ctx, ram, (ctx->GetU32(18) + 316), (byte)ctx->GetU32(0));
                    {
                        // The indirect-call pattern used from here on works in four steps. Load
                        // the table pointer at register-17 object + 40, take the signed halfword
                        // at table+24 and add it to register 17 to form register 4, then call the
                        // word at table+28 through CallIndirect. Registers 5 and 6 are set just
                        // before; here they are object+260 and 4.
                        var r = ctx->GetS32(18) + 260;
                        ctx->SetS32(5, r);
                    }
                    ctx->SetS32(6, 4);
                    // The table pointer is read again from offset 40 before every call, because
                    // registers 2–7 are reloaded rather than assumed to survive a call.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                    // The halfword is sign-extended, so 0xFFF8 subtracts 8 from register 17
                    // instead of adding 65528.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28)));
                    uint target = ctx->GetU32(2);
                    ctx->SetU64(31, 4469376ul);
                    {
                        var r = ctx->GetS32(17) + ctx->GetS32(4);
                        ctx->SetS32(4, r);
                    }
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                    {
                        // Same indirect call, now with register 5 = object+264 and register 6 =
                        // 48.
                        var r = ctx->GetS32(18) + 264;
                        ctx->SetS32(5, r);
                    }
                    ctx->SetS32(6, 48);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28)));
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, 4469404ul);
                    {
                        var r = ctx->GetS32(17) + ctx->GetS32(4);
                        ctx->SetS32(4, r);
                    }
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                    {
                        // The next two calls use object+248 with 1 and object+252 with 4. The word
                        // at offset 252 is read back below as a count.
                        var r = ctx->GetS32(18) + 248;
                        ctx->SetS32(5, r);
                    }
                    ctx->SetS32(6, 1);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28)));
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, 4469432ul);
                    {
                        var r = ctx->GetS32(17) + ctx->GetS32(4);
                        ctx->SetS32(4, r);
                    }
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                    {
                        var r = ctx->GetS32(18) + 252;
                        ctx->SetS32(5, r);
                    }
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28)));
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, 4469460ul);
                    {
                        var r = ctx->GetS32(17) + ctx->GetS32(4);
                        ctx->SetS32(4, r);
                    }
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // If the word at offset 256 is non-zero, it is passed to sub_00412CE0 with
                    // register 4 = 5832704 - 16576 = 5816128, and then the field is set to zero.
                    // On both branches register 5 ends up holding the word at offset 252.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 256)));
                    if (ctx->GetU64(5) == ctx->GetU64(0))
                    {
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 252)));
                    }
                    else
                    {
                        ctx->SetS32(4, 5832704);
                        ctx->SetU64(31, 4469484ul);
                        {
                            var r = ctx->GetS32(4) + -16576;
                            ctx->SetS32(4, r);
                        }
                        sub_00412CE0(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 256), ctx->GetU32(0));
                        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 252)));
                    }
                    // The zero test uses the count before the shift. The shift then multiplies it
                    // by 64 as a sign-extended 32-bit result, so 3 becomes 192.
                    bool countIsZero = (ctx->GetU64(5) == ctx->GetU64(0));
                    {
                        var r = (int)ctx->GetU32(5) << 6;
                        ctx->SetS32(5, r);
                    }
                    if (!countIsZero)
                    {
                        ctx->SetS32(4, 5832704);
                        {
                            // Shifting left and then right by 32 keeps only the low 32 bits with
                            // zeros above. For example, a count of 0x02000000 becomes
                            // 0xFFFFFFFF80000000 after the 32-bit shift and reaches sub_00412C50
                            // as 0x80000000.
                            var r = ctx->GetU64(5) << 32;
                            ctx->SetU64(5, r);
                        }
                        {
                            var r = ctx->GetS32(4) + -16576;
                            ctx->SetS32(4, r);
                        }
                        // sub_00412C50 receives 5816128, count*64 and 16. Its register-2 result is
                        // stored at offset 256 and becomes the destination of the following
                        // indirect call, whose register 6 is the offset-252 count times 64 again.
                        ctx->SetS32(6, 16);
                        ctx->SetU64(31, 4469524ul);
                        {
                            var r = ctx->GetU64(5) >> 32;
                            ctx->SetU64(5, r);
                        }
                        sub_00412C50(ctx, ram);
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 256), ctx->GetU32(2));
                        {
                            var r = ctx->GetU64(2) + ctx->GetU64(0);
                            ctx->SetU64(5, r);
                        }
                        // The count is read again from memory rather than reused from register 5,
                        // which the call may have changed.
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 252)));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                        {
                            var r = (int)ctx->GetU32(6) << 6;
                            ctx->SetS32(6, r);
                        }
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28)));
                        target = ctx->GetU32(2);
                        ctx->SetU64(31, 4469560ul);
                        {
                            var r = ctx->GetS32(17) + ctx->GetS32(4);
                            ctx->SetS32(4, r);
                        }
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    }
                    {
                        // Four direct calls follow. Each gets an address inside the register-18
                        // object in register 4 (offsets 200, 224, 236, then 160) and the
                        // register-17 object in register 5. Pointers needed later are parked in
                        // saved registers between them.
                        var r = ctx->GetS32(18) + 200;
                        ctx->SetS32(4, r);
                    }
                    ctx->SetU64(31, 4469572ul);
                    {
                        var r = ctx->GetU64(17) + ctx->GetU64(0);
                        ctx->SetU64(5, r);
                    }
                    sub_00457BB0(ctx, ram);
                    {
                        // Register 16 = object+76 is the first argument of both sub_0044D7E0
                        // calls. The word stored at that same offset is reloaded as the record
                        // base inside the loop.
                        var r = ctx->GetS32(18) + 76;
                        ctx->SetS32(16, r);
                    }
                    {
                        var r = ctx->GetS32(18) + 224;
                        ctx->SetS32(4, r);
                    }
                    ctx->SetU64(31, 4469588ul);
                    {
                        var r = ctx->GetU64(17) + ctx->GetU64(0);
                        ctx->SetU64(5, r);
                    }
                    sub_00457C70(ctx, ram);
                    {
                        // Register 19 starts at zero and is the loop index; as a saved register it
                        // keeps its value across sub_003F8C70.
                        var r = ctx->GetU64(0) + ctx->GetU64(0);
                        ctx->SetU64(19, r);
                    }
                    {
                        var r = ctx->GetS32(18) + 236;
                        ctx->SetS32(4, r);
                    }
                    ctx->SetU64(31, 4469604ul);
                    {
                        var r = ctx->GetU64(17) + ctx->GetU64(0);
                        ctx->SetU64(5, r);
                    }
                    sub_00457D30(ctx, ram);
                    {
                        // Registers 20, 21, 22 and 23 keep object+88, +104, +128 and +316 as
                        // destinations for the indirect calls after the loop.
                        var r = ctx->GetS32(18) + 88;
                        ctx->SetS32(20, r);
                    }
                    {
                        var r = ctx->GetS32(18) + 160;
                        ctx->SetS32(4, r);
                    }
                    ctx->SetU64(31, 4469620ul);
                    {
                        var r = ctx->GetU64(17) + ctx->GetU64(0);
                        ctx->SetU64(5, r);
                    }
                    sub_00457DF0(ctx, ram);
                    {
                        var r = ctx->GetS32(18) + 104;
                        ctx->SetS32(21, r);
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                    {
                        // Destination sp+32 with register 6 = 1; the byte at sp+32 is read right
                        // after the call and turned into a flag.
                        var r = ctx->GetS32(29) + 32;
                        ctx->SetS32(5, r);
                    }
                    ctx->SetS32(6, 1);
                    {
                        var r = ctx->GetS32(18) + 128;
                        ctx->SetS32(22, r);
                    }
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)));
                    {
                        var r = ctx->GetS32(18) + 316;
                        ctx->SetS32(23, r);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28)));
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, 4469660ul);
                    {
                        var r = ctx->GetS32(17) + ctx->GetS32(4);
                        ctx->SetS32(4, r);
                    }
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 32)));
                    {
                        var r = ctx->GetS32(18) + 152;
                        ctx->SetS32(5, r);
                    }
                    ctx->SetS32(6, 4);
                    {
                        // sltu against register 0 yields 1 for any non-zero byte and 0 for zero,
                        // so a byte of 0x80 stores 1 at offset 28.
                        var r = (ulong)(ctx->GetU64(0) < ctx->GetU64(3) ? 1u : (ulong)0);
                        ctx->SetU64(3, r);
                    }
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 28), ctx->GetU32(3));
                    // The table pointer goes into register 7 here because register 3 still holds
                    // the flag just stored. The call then targets object+152 with register 6 = 4.
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 24)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 28)));
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, 4469700ul);
                    {
                        var r = ctx->GetS32(17) + ctx->GetS32(4);
                        ctx->SetS32(4, r);
                    }
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                    {
                        // The word placed at sp+48 is the count given to the second sub_0044D7E0
                        // call and the bound of the loop.
                        var r = ctx->GetS32(29) + 48;
                        ctx->SetS32(5, r);
                    }
                    ctx->SetS32(6, 4);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28)));
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, 4469728ul);
                    {
                        var r = ctx->GetS32(17) + ctx->GetS32(4);
                        ctx->SetS32(4, r);
                    }
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    {
                        // sub_0044D7E0 runs first with registers 5 and 6 both zero, then with the
                        // count from sp+48 and zero, both times on object+76.
                        var r = ctx->GetU64(16) + ctx->GetU64(0);
                        ctx->SetU64(4, r);
                    }
                    {
                        var r = ctx->GetU64(0) + ctx->GetU64(0);
                        ctx->SetU64(5, r);
                    }
                    ctx->SetU64(31, 4469744ul);
                    {
                        var r = ctx->GetU64(0) + ctx->GetU64(0);
                        ctx->SetU64(6, r);
                    }
                    sub_0044D7E0(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)));
                    {
                        var r = ctx->GetU64(16) + ctx->GetU64(0);
                        ctx->SetU64(4, r);
                    }
                    ctx->SetU64(31, 4469760ul);
                    {
                        var r = ctx->GetU64(0) + ctx->GetU64(0);
                        ctx->SetU64(6, r);
                    }
                    sub_0044D7E0(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)));
                    // The signed test means a count of 0, or any count with bit 31 set, skips the
                    // loop. Register 3 receives the table pointer for the next call on both
                    // branches.
                    if (!(ctx->GetS64(2) > 0L))
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                    }
                    else
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 76)));
                        while (true)
                        {
                            {
                                // Record i lies at base + i*32. The index is incremented before
                                // the call, but the offset uses the old value. With a count of 2,
                                // records at base+0 and base+32 each get the register-18 object's
                                // address written at +16.
                                var r = (int)ctx->GetU32(19) << 5;
                                ctx->SetS32(3, r);
                            }
                            {
                                var r = ctx->GetU64(17) + ctx->GetU64(0);
                                ctx->SetU64(5, r);
                            }
                            {
                                var r = ctx->GetS32(19) + 1;
                                ctx->SetS32(19, r);
                            }
                            {
                                var r = ctx->GetS32(2) + ctx->GetS32(3);
                                ctx->SetS32(2, r);
                            }
                            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(2) + 16), ctx->GetU32(18));
                            // sub_003F8C70 receives three arguments: the record address rebuilt
                            // from a fresh read of offset 76, the register-17 object, and the word
                            // at sp+4.
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 76)));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
                            ctx->SetU64(31, 4469812ul);
                            {
                                var r = ctx->GetS32(4) + ctx->GetS32(3);
                                ctx->SetS32(4, r);
                            }
                            sub_003F8C70(ctx, ram);
                            // The bound is reloaded from sp+48 on each pass and compared signed,
                            // so the loop stops once the index reaches the count.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 48)));
                            {
                                var r = (ulong)((ctx->GetS64(19) < ctx->GetS64(2)) ? 1u : (ulong)0);
                                ctx->SetU64(2, r);
                            }
                            if (ctx->GetU64(2) == ctx->GetU64(0))
                            {
                                break;
                            }
                            // The base at offset 76 is fetched again for the next pass, since
                            // register 2 was reused for the comparison.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18) + 76)));
                        }
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                    }
                    {
                        // Indirect calls on the parked destinations: object+88 with 16, object+104
                        // with 24, object+128 with 24, and object+316 with 1.
                        var r = ctx->GetU64(20) + ctx->GetU64(0);
                        ctx->SetU64(5, r);
                    }
                    ctx->SetS32(6, 16);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28)));
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, 4469856ul);
                    {
                        var r = ctx->GetS32(17) + ctx->GetS32(4);
                        ctx->SetS32(4, r);
                    }
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                    {
                        var r = ctx->GetU64(21) + ctx->GetU64(0);
                        ctx->SetU64(5, r);
                    }
                    ctx->SetS32(6, 24);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28)));
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, 4469884ul);
                    {
                        var r = ctx->GetS32(17) + ctx->GetS32(4);
                        ctx->SetS32(4, r);
                    }
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                    {
                        var r = ctx->GetU64(22) + ctx->GetU64(0);
                        ctx->SetU64(5, r);
                    }
                    ctx->SetS32(6, 24);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28)));
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, 4469912ul);
                    {
                        var r = ctx->GetS32(17) + ctx->GetS32(4);
                        ctx->SetS32(4, r);
                    }
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                    {
                        var r = ctx->GetU64(23) + ctx->GetU64(0);
                        ctx->SetU64(5, r);
                    }
                    ctx->SetS32(6, 1);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28)));
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, 4469940ul);
                    {
                        var r = ctx->GetS32(17) + ctx->GetS32(4);
                        ctx->SetS32(4, r);
                    }
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                    {
                        var r = ctx->GetS32(29) + 32;
                        ctx->SetS32(5, r);
                    }
                    ctx->SetS32(6, 1);
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28)));
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, 4469968ul);
                    {
                        var r = ctx->GetS32(17) + ctx->GetS32(4);
                        ctx->SetS32(4, r);
                    }
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    // Three more one-byte fetches into sp+32 become 0/1 flags at offsets 156, 24
                    // and 28. The last one replaces the flag stored at offset 28 earlier.
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 32)));
                    {
                        var r = ctx->GetS32(29) + 32;
                        ctx->SetS32(5, r);
                    }
                    ctx->SetS32(6, 1);
                    {
                        var r = (ulong)(ctx->GetU64(0) < ctx->GetU64(3) ? 1u : (ulong)0);
                        ctx->SetU64(3, r);
                    }
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 156), ctx->GetU32(3));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 24)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 28)));
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, 4470008ul);
                    {
                        var r = ctx->GetS32(17) + ctx->GetS32(4);
                        ctx->SetS32(4, r);
                    }
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 32)));
                    {
                        var r = ctx->GetS32(29) + 32;
                        ctx->SetS32(5, r);
                    }
                    ctx->SetS32(6, 1);
                    {
                        var r = (ulong)(ctx->GetU64(0) < ctx->GetU64(3) ? 1u : (ulong)0);
                        ctx->SetU64(3, r);
                    }
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 24), ctx->GetU32(3));
                    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 24)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 28)));
                    target = ctx->GetU32(2);
                    ctx->SetU64(31, 4470048ul);
                    {
                        var r = ctx->GetS32(17) + ctx->GetS32(4);
                        ctx->SetS32(4, r);
                    }
                    RuntimeDispatcher.CallIndirect(target, ctx, ram);
                    ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 32)));
                    // The word at sp+4 is compared unsigned with 69, the value passed earlier in
                    // register 8. Values below 69 skip the three extra flags, so 68 skips them and
                    // 69 fetches them.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 4)));
                    {
                        var r = (ulong)(ctx->GetU64(0) < ctx->GetU64(3) ? 1u : (ulong)0);
                        ctx->SetU64(3, r);
                    }
                    {
                        var r = (ulong)((ctx->GetU64(2) < 69ul) ? 1u : (ulong)0);
                        ctx->SetU64(2, r);
                    }
                    bool belowLimit = !(ctx->GetU64(2) == ctx->GetU64(0));
                    // The offset-28 store comes before the branch, so it happens whether or not
                    // the extra flags are fetched.
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 28), ctx->GetU32(3));
                    if (!belowLimit)
                    {
                        // Only for a word of 69 or more: three further one-byte fetches become
                        // flags at offsets 64, 68 and 72, each in the same sltu style.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                        {
                            var r = ctx->GetS32(29) + 32;
                            ctx->SetS32(5, r);
                        }
                        ctx->SetS32(6, 1);
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28)));
                        target = ctx->GetU32(2);
                        ctx->SetU64(31, 4470100ul);
                        {
                            var r = ctx->GetS32(17) + ctx->GetS32(4);
                            ctx->SetS32(4, r);
                        }
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 32)));
                        {
                            var r = ctx->GetS32(29) + 32;
                            ctx->SetS32(5, r);
                        }
                        ctx->SetS32(6, 1);
                        {
                            var r = (ulong)(ctx->GetU64(0) < ctx->GetU64(3) ? 1u : (ulong)0);
                            ctx->SetU64(3, r);
                        }
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 64), ctx->GetU32(3));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 24)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 28)));
                        target = ctx->GetU32(2);
                        ctx->SetU64(31, 4470140ul);
                        {
                            var r = ctx->GetS32(17) + ctx->GetS32(4);
                            ctx->SetS32(4, r);
                        }
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 32)));
                        {
                            var r = ctx->GetS32(29) + 32;
                            ctx->SetS32(5, r);
                        }
                        ctx->SetS32(6, 1);
                        {
                            var r = (ulong)(ctx->GetU64(0) < ctx->GetU64(3) ? 1u : (ulong)0);
                            ctx->SetU64(3, r);
                        }
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 68), ctx->GetU32(3));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(7) + 24)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 28)));
                        target = ctx->GetU32(2);
                        ctx->SetU64(31, 4470180ul);
                        {
                            var r = ctx->GetS32(17) + ctx->GetS32(4);
                            ctx->SetS32(4, r);
                        }
                        RuntimeDispatcher.CallIndirect(target, ctx, ram);
                        ctx->SetZ32(3, Ps2Memory.Read8(ctx, ram, (ctx->GetU32(29) + 32)));
                        {
                            var r = (ulong)(ctx->GetU64(0) < ctx->GetU64(3) ? 1u : (ulong)0);
                            ctx->SetU64(3, r);
                        }
                        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(18) + 72), ctx->GetU32(3));
                    }
                    {
                        // sub_00443620 gets the register-18 object and the byte at its offset 316,
                        // sign-extended, so a byte of 0xFF arrives as -1.
                        var r = ctx->GetU64(18) + ctx->GetU64(0);
                        ctx->SetU64(4, r);
                    }
                    ctx->SetU64(31, 4470204ul);
                    ctx->SetS32(5, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(4) + 316)));
                    sub_00443620(ctx, ram);
                    {
                        // This is the same closing call as on the zero-result path: sub_003D9AB0
                        // with the frame start and 2.
                        var r = ctx->GetU64(29) + ctx->GetU64(0);
                        ctx->SetU64(4, r);
                    }
                    ctx->SetU64(31, 4470216ul);
                    ctx->SetS32(5, 2);
                    sub_003D9AB0(ctx, ram);
                }
            }
            // This epilogue is shared by every path after CheckEntry. Registers are restored from
            // the offsets they were saved at, with register 31 taken from sp+64, and then the
            // frame is popped.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 192)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 176)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 160)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 144)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 128)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 112)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 96)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 64)));
            {
                var r = ctx->GetS32(29) + 208;
                ctx->SetS32(29, r);
            }
            // Control leaves through the restored register 31, so the caller's return address from
            // entry is what OnReturn receives.
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
