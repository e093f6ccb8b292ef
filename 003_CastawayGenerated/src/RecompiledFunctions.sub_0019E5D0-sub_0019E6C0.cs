/*
 * These routines work on one kind of object through a context of numbered registers and a flat RAM
 * buffer. sub_0019E5D0 checks fields at offsets 56, 192 and 208 of the object in register 4 and,
 * in one case, walks a sequence produced by sub_0021B880 for a matching entry. It then returns 0
 * or 1 in register 2. sub_0019E6C0 fills the word at offset 196 of the object in register 4 on
 * first use, writes that word through the pointer in register 5, and returns 1 when it is
 * non-zero. Each method first lets RuntimeDispatcher.CheckEntry take the call, saves the registers
 * it changes in a 96-byte frame below register 29, and restores them before passing register 31 to
 * RuntimeDispatcher.OnReturn. Arguments go in registers 4 to 7 and results come back in register
 * 2, so the order of register writes around each call matters.
 */
using System.Numerics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Returns in register 2 a flag for the object passed in register 4. The flag starts at 0 or 1
    /// depending on the fields at +208 and at +192 of the object found at +56. When that +192 word
    /// is zero, the flag can be cleared by a matching entry found in the walk.
    /// </summary>
    public static unsafe void sub_0019E5D0(CpuContext* ctx, byte* ram)
    {
        // 1697232 is 0x19E5D0, the address in the method name; when CheckEntry returns true the
        // whole body is skipped, including the frame setup, so nothing here runs.
        if (RuntimeDispatcher.CheckEntry(1697232u, ctx, ram)) return;
        // Opens a 96-byte frame; the saves below use offsets 0 to 80 of it, and the exit code adds
        // the same 96 back.
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
        // Register 2 holds 1 only as the value the +208 field is compared against just below.
        ctx->SetS32(2, 1);
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 64u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 32u)), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 80u)), ctx->GetVec(16));
        // Keeps the object pointer in register 19, which is saved and restored here, so it
        // survives the calls in the loop and is passed again to sub_001D9E30.
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 48u)), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 16u)), ctx->GetVec(20));
        // Register 31 is saved because every call below overwrites it with a return address.
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 0u)), ctx->GetU64(31));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(19) + 208u))));
        {
            // True when the word at object+208 is anything other than 1.
            var b0 = ctx->GetU64(3) != ctx->GetU64(2);
            // Register 17 is the result being built; it starts at 0.
            ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
            var found = false;
            if (b0)
            {
                // Register 2 becomes object+28, so the read at +28 from it fetches the word at
                // object+56, the nested object used throughout.
                ctx->SetS32(2, (int)(ctx->GetS32(19) + 28));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 28u))));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4) + 192u))));
                {
                    var b2 = ctx->GetU64(3) == ctx->GetU64(0);
                    {
                        // The flag stays 0 only when +208 is not 1 and the nested object's +192
                        // word is non-zero.
                        if (!(b2))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 28u))));
                            found = true;
                        }
                    }
                }
            }
            // Reached when +208 equals 1 or the nested object's +192 word is zero; the result
            // becomes 1 and the nested object is fetched again.
            if (!found)
            {
                ctx->SetS32(17, 1);
                ctx->SetS32(2, (int)(ctx->GetS32(19) + 28));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 28u))));
            }
            // On the found path this is the same word that was just seen to be non-zero, with no
            // call in between, so the walk is skipped and 0 is returned.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + 192u))));
            {
                var b3 = ctx->GetU64(2) != ctx->GetU64(0);
                // Register 2 is set to the flag before the branch so that skipping the walk
                // returns the flag as it stands.
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                if (!b3)
                {
                    ctx->SetS32(2, 5308416);
                    // The key for the walk is the nested object's halfword at +20, sign-extended;
                    // for example 0xFFFF becomes -1.
                    ctx->SetS32(20, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3) + 20u))));
                    // Register 2 and the negative offset form a fixed address; the word read there
                    // goes into register 18 and is passed as the first argument on every pass.
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)((int)ctx->GetU32(2) + -22884)));
                    // The first call gets 0 as its second argument, and later calls get the
                    // previous element.
                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                    // Each pass calls sub_0021B880(register 18, previous element) and treats a
                    // non-zero result as the next element. The walk ends on a zero result or once
                    // the flag has been cleared.
                    while (true)
                    {
                        // 1697404 is 0x19E67C, an address within this method's range, stored as
                        // the return address for the call.
                        ctx->SetU64(31, (uint)1697404);
                        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                        sub_0021B880(ctx, ram);
                        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                        var b9 = ctx->GetU64(16) != ctx->GetU64(0);
                        // The flag is copied to register 2 before either break, so both exits
                        // return its current value.
                        ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                        if (!b9) break;
                        // A zero flag means an earlier pass cleared it; the element just fetched
                        // on this pass is ignored.
                        var b10 = ctx->GetU64(17) != ctx->GetU64(0);
                        if (!(b10))
                        {
                            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                            break;
                        }
                        // The element's nested object at +56 supplies a halfword at +20 that must
                        // equal the key for the element to count.
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 56u))));
                        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3) + 20u))));
                        {
                            var b5 = ctx->GetU64(2) != ctx->GetU64(20);
                            // Register 5 takes the element before the key test, so a non-matching
                            // element still becomes the previous element for the next call.
                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                            if (!(b5))
                            {
                                // A matching element must also have a non-zero +192 word in its
                                // nested object before sub_001D9E30 is asked.
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + 192u))));
                                {
                                    var b6 = ctx->GetU64(2) == ctx->GetU64(0);
                                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                    if (!(b6))
                                    {
                                        ctx->SetU64(31, (uint)1697376);
                                        ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                                        // Calls sub_001D9E30 with the element in register 4 and
                                        // the original object in register 5; a zero result leaves
                                        // the flag unchanged.
                                        sub_001D9E30(ctx, ram);
                                        {
                                            var b7 = ctx->GetU64(2) == ctx->GetU64(0);
                                            ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                            if (!(b7))
                                            {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 208u))));
                                                // The XOR is zero only when the element's +208 word
                                                // is 1. For example, 1^1 gives 0 and keeps the flag,
                                                // while 3^1 gives 2 and clears it.
                                                ctx->SetU64(2, ctx->GetU64(2) ^ 1ul);
                                                {
                                                    var b8 = ctx->GetU64(2) != 0ul;
                                                    if (b8)
                                                    {
                                                        ctx->SetU64(17, ctx->GetU64(0));
                                                    }
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // Restores the saved registers in the reverse of their roles, then releases the frame;
            // register 2 is not touched, so the flag survives.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 80u))));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 64u))));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 48u))));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 32u))));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 16u))));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 0u))));
            ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }

    /// <summary>
    /// Raises the stack pointer by 64 and then runs sub_0019E6C0. Because that method opens a
    /// 96-byte frame, its frame ends up 32 bytes below the stack pointer this method was entered
    /// with.
    /// </summary>
    public static unsafe void sub_0019E6B8(CpuContext* ctx, byte* ram)
    {
        // 1697464 is 0x19E6B8, the address in the method name; a true result skips the stack
        // adjustment as well.
        if (RuntimeDispatcher.CheckEntry(1697464u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 64));
        sub_0019E6C0(ctx, ram);
    }

    /// <summary>
    /// Makes sure the object in register 4 has a non-zero word at +196 where the lookups allow it,
    /// stores that word through the pointer in register 5, and returns 1 if it is non-zero or 0 if
    /// not. An already non-zero +196 skips every lookup.
    /// </summary>
    public static unsafe void sub_0019E6C0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(1697472u, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetS32(29) + -96));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 80u)), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 32u)), ctx->GetVec(19));
        // Register 16 holds the object for the whole method; it is saved, so the calls below
        // cannot lose it.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 64u)), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, (uint)((ctx->GetU32(29) + 48u)), ctx->GetVec(18));
        // Register 31 is saved at +16, which leaves the bottom 16 bytes of the frame free for the
        // stack slot used before sub_001CF218.
        Ps2Memory.Write64(ctx, ram, (uint)((ctx->GetU32(29) + 16u)), ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 196u))));
        {
            var b11 = ctx->GetU64(2) != ctx->GetU64(0);
            // The output pointer is parked in register 19 so it is still available for the final
            // store after all the calls.
            ctx->SetU64(19, ctx->GetU64(5) + ctx->GetU64(0));
            // Lookups run only when +196 is still zero.
            if (!(b11))
            {
                // When this stays true, +196 is read again after the branches because some paths
                // store into it. Paths that set it to false have just read +196 into register 2.
                var reload = true;
                // A non-zero +192 word takes the short path further down, which looks up through
                // that object's +12 word.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 192u))));
                {
                    var b12 = ctx->GetU64(5) == ctx->GetU64(0);
                    {
                        if (b12)
                        {
                            // With +192 zero, the +188 object decides the path; when it is zero
                            // too, nothing is looked up and the +196 value of zero is kept.
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 188u))));
                            {
                                var b15 = ctx->GetU64(3) != ctx->GetU64(0);
                                // Register 2 becomes object+28 and is copied to register 18, so
                                // later reads at +28 from either register fetch the object's +56
                                // word.
                                ctx->SetS32(2, (int)(ctx->GetS32(16) + 28));
                                if (b15)
                                {
                                    // Only a word of -1 at +128 of the +188 object leads to the
                                    // sub_0034A958 lookup; any other value makes register 5 zero.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + 128u))));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 28u))));
                                    ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                                    ctx->SetS32(4, -1);
                                    {
                                        var b16 = ctx->GetU64(5) != ctx->GetU64(4);
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + 28u))));
                                        if (b16)
                                        {
                                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                        }
                                        else
                                        {
                                            // Register 4 becomes a fixed address built from two
                                            // constants, and register 5 takes the word at +28 of
                                            // the nested object; a non-null result supplies its +4
                                            // word as the key.
                                            ctx->SetS32(4, 5308416);
                                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                            ctx->SetU64(31, (uint)1697616);
                                            ctx->SetS32(4, (int)(ctx->GetS32(4) + 19760));
                                            sub_0034A958(ctx, ram);
                                            {
                                                var b18 = ctx->GetU64(2) == ctx->GetU64(0);
                                                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                                if (!(b18))
                                                {
                                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 4u))));
                                                }
                                            }
                                        }
                                    }
                                    {
                                        // A non-zero key selects the sub_004127D8 lookup against a
                                        // fixed address, with registers 6 and 7 set to zero. A
                                        // zero key selects the sub_00252D00 route instead.
                                        var b19 = ctx->GetU64(5) != ctx->GetU64(0);
                                        ctx->SetS32(4, 5832704);
                                        if (b19)
                                        {
                                            ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                            ctx->SetS32(4, (int)(ctx->GetS32(4) + -6384));
                                            ctx->SetU64(31, (uint)1697652);
                                            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                            sub_004127D8(ctx, ram);
                                            {
                                                var b20 = ctx->GetU64(2) != ctx->GetU64(0);
                                                // The lookup result is stored at +196 whether or not
                                                // it is null, so a null result ends with a zero
                                                // output.
                                                Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16) + 196u)), ctx->GetU32(2));
                                                if (b20)
                                                {
                                                    // If the found object's +20 word is zero, the +20
                                                    // word of the object at its +24 is used instead.
                                                    // When that object is also missing, the value is 0.
                                                    // The same rule is repeated before each sub_00409AA8
                                                    // call.
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 20u))));
                                                    if (ctx->GetU64(3) == ctx->GetU64(0))
                                                    {
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 24u))));
                                                        {
                                                            var b23 = ctx->GetU64(2) != ctx->GetU64(0);
                                                            ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                                            if (b23)
                                                            {
                                                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 20u))));
                                                            }
                                                        }
                                                    }
                                                    {
                                                        var b24 = ctx->GetU64(3) != ctx->GetU64(0);
                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 196u))));
                                                        // A zero value here leaves +196 as stored, and
                                                        // register 2 already holds it from the read just
                                                        // above.
                                                        if (!b24)
                                                        {
                                                            reload = false;
                                                        }
                                                        else
                                                        {
                                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 20u))));
                                                            if (ctx->GetU64(4) == ctx->GetU64(0))
                                                            {
                                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 24u))));
                                                                {
                                                                    var b25 = ctx->GetU64(2) != ctx->GetU64(0);
                                                                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                                                    if (b25)
                                                                    {
                                                                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 20u))));
                                                                    }
                                                                }
                                                            }
                                                            ctx->SetU64(31, (uint)1697732);
                                                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                                            // sub_00409AA8 gets that value and 0; a zero result
                                                            // again keeps +196 as it stands.
                                                            sub_00409AA8(ctx, ram);
                                                            {
                                                                var b26 = ctx->GetU64(2) != ctx->GetU64(0);
                                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 196u))));
                                                                if (!b26)
                                                                {
                                                                    reload = false;
                                                                }
                                                                else
                                                                {
                                                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 20u))));
                                                                    if (ctx->GetU64(4) == ctx->GetU64(0))
                                                                    {
                                                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 24u))));
                                                                        {
                                                                            var b27 = ctx->GetU64(2) != ctx->GetU64(0);
                                                                            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                                                                            if (b27)
                                                                            {
                                                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 20u))));
                                                                            }
                                                                        }
                                                                    }
                                                                    ctx->SetU64(31, (uint)1697776);
                                                                    ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                                                                    // A second call is made with the value derived again
                                                                    // the same way, after which the reload reads +196.
                                                                    sub_00409AA8(ctx, ram);
                                                                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                                                                    ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(4) + 20u))));
                                                                    ctx->SetS32(2, 256);
                                                                }
                                                            }
                                                        }
                                                    }
                                                }
                                            }
                                        }
                                        else
                                        {
                                            // Register 17 is set to a fixed base. The word at
                                            // base+9400, together with the +28 word of the nested
                                            // object, is passed to sub_00252D00.
                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 28u))));
                                            ctx->SetS32(17, 4784128);
                                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 9400u))));
                                            ctx->SetU64(31, (uint)1697812);
                                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 28u))));
                                            sub_00252D00(ctx, ram);
                                            ctx->SetU64(6, ctx->GetU64(2) + ctx->GetU64(0));
                                            {
                                                var b29 = ctx->GetU64(6) == ctx->GetU64(0);
                                                // Register 2 is cleared first, so a zero result from
                                                // sub_00252D00 skips the indirect call and goes to
                                                // the fallback below.
                                                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                                if (!(b29))
                                                {
                                                    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(17) + 9400u))));
                                                    // The shift pair sign-extends the low 16 bits of the
                                                    // result; for example 0x1FFFF becomes -1 and 0x8000
                                                    // becomes -32768.
                                                    ctx->SetS32(6, (int)((uint)(ctx->GetU32(6)) << 16));
                                                    ctx->SetS32(5, 1952972800);
                                                    ctx->SetS32(6, (int)(ctx->GetS32(6) >> 16));
                                                    // The word at +12 of the object at base+9400 is a
                                                    // table. Its halfword at +128 is added to the object
                                                    // address to form register 4, and its word at +132
                                                    // is the call target.
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(8) + 12u))));
                                                    ctx->SetU64(5, ctx->GetU64(5) | 28002ul);
                                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)((ctx->GetU32(3) + 128u))));
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(3) + 132u))));
                                                    {
                                                        var b30 = ctx->GetU32(2);
                                                        ctx->SetU64(31, (uint)1697868);
                                                        ctx->SetS32(4, (int)(ctx->GetS32(8) + ctx->GetS32(4)));
                                                        // The target is read from memory, so the call goes
                                                        // through CallIndirect with the return address set
                                                        // just above.
                                                        RuntimeDispatcher.CallIndirect(b30, ctx, ram);
                                                    }
                                                }
                                            }
                                            {
                                                // A non-zero result is passed to sub_001CF218
                                                // together with the same constant as before in
                                                // register 6.
                                                var b31 = ctx->GetU64(2) != ctx->GetU64(0);
                                                ctx->SetS32(6, 1952972800);
                                                if (b31)
                                                {
                                                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                                    // The object pointer is written to the free slot at
                                                    // the bottom of the frame, and register 4 gets that
                                                    // slot's address rather than the object itself.
                                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(29) + 0u)), ctx->GetU32(16));
                                                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                                                    ctx->SetU64(6, ctx->GetU64(6) | 28002ul);
                                                    ctx->SetU64(31, (uint)1697900);
                                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                                    sub_001CF218(ctx, ram);
                                                    // +196 is read directly after the call, so the
                                                    // reload is turned off.
                                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 196u))));
                                                    reload = false;
                                                }
                                                else
                                                {
                                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 200u))));
                                                    {
                                                        var b32 = ctx->GetU64(4) != ctx->GetU64(0);
                                                        // Register 3 stays 1 unless the object at +200 has a
                                                        // non-zero +20 object whose +1948 word is non-zero.
                                                        // In that case sub_00322268 is called on the +20
                                                        // object and register 3 becomes 0.
                                                        ctx->SetS32(3, 1);
                                                        {
                                                            if (b32)
                                                            {
                                                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4) + 20u))));
                                                                {
                                                                    var b33 = ctx->GetU64(4) != ctx->GetU64(0);
                                                                    {
                                                                        if (b33)
                                                                        {
                                                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(4) + 1948u))));
                                                                            {
                                                                                var b34 = ctx->GetU64(2) != ctx->GetU64(0);
                                                                                if (b34)
                                                                                {
                                                                                    ctx->SetU64(31, (uint)1697952);
                                                                                    sub_00322268(ctx, ram);
                                                                                    ctx->SetU64(3, ctx->GetU64(0) + ctx->GetU64(0));
                                                                                }
                                                                            }
                                                                        }
                                                                    }
                                                                }
                                                            }
                                                        }
                                                    }
                                                    {
                                                        var b35 = ctx->GetU64(3) != ctx->GetU64(0);
                                                        // With register 3 still 1, the result of
                                                        // sub_0019F350 is handed with the object to
                                                        // sub_0019E910. Either way register 2 ends up
                                                        // holding the object's +56 word.
                                                        if (b35)
                                                        {
                                                            ctx->SetU64(31, (uint)1697972);
                                                            sub_0019F350(ctx, ram);
                                                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                                                            ctx->SetU64(31, (uint)1697984);
                                                            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                                                            sub_0019E910(ctx, ram);
                                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 28u))));
                                                        }
                                                        else
                                                        {
                                                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(18) + 28u))));
                                                        }
                                                    }
                                                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 196u))));
                                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(2) + 28u))));
                                                    // Copies the +28 word of the nested object to offset
                                                    // 8 of whatever object +196 now holds.
                                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(4) + 8u)), ctx->GetU32(3));
                                                }
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            // With +192 non-zero, its +12 word is the key for the same
                            // sub_004127D8 lookup. A zero key leaves +196 at zero without a
                            // reload.
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(5) + 12u))));
                            {
                                var b13 = ctx->GetU64(5) != ctx->GetU64(0);
                                ctx->SetS32(4, 5832704);
                                if (b13)
                                {
                                    ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
                                    ctx->SetS32(4, (int)(ctx->GetS32(4) + -6384));
                                    ctx->SetU64(31, (uint)1697552);
                                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                    sub_004127D8(ctx, ram);
                                    // The result is stored at +196 even when null; the reload
                                    // below then picks it up.
                                    Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(16) + 196u)), ctx->GetU32(2));
                                }
                                else
                                {
                                    reload = false;
                                }
                            }
                        }
                    }
                }
                if (reload)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 196u))));
                }
            }
        }
        {
            var b36 = ctx->GetU64(2) != ctx->GetU64(0);
            // The output pointer receives the final +196 value in every case, including zero.
            Ps2Memory.Write32(ctx, ram, (uint)((ctx->GetU32(19) + 0u)), ctx->GetU32(2));
            if (!(b36))
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetU64(31, (uint)1698028);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)((ctx->GetU32(16) + 196u))));
                // sub_00452638 is called with a fresh read of +196, and the method then returns 1;
                // a zero value returns 0 without this call.
                sub_00452638(ctx, ram);
                ctx->SetS32(2, 1);
            }
        }
        // Restores the saved registers and releases the frame; register 2 already holds the 0 or 1
        // result.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 80u))));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 64u))));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 48u))));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)((ctx->GetU32(29) + 32u))));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)((ctx->GetU32(29) + 16u))));
        ctx->SetS32(29, (int)(ctx->GetS32(29) + 96));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
