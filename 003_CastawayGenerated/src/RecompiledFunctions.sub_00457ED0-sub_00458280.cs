/*
 * Empties and resets small three-word records in emulated PS2 memory: each record holds a base
 * pointer at offset 0, an element count at offset 4 and a third word at offset 8. Every method
 * works on the CpuContext register file and the ram buffer, with the record pointer in register 4
 * and, where used, a flag in register 5; register 29 serves as the stack pointer and register 31
 * as the return address. The larger routines walk the element array, either passing each element's
 * storage to sub_00412CE0 or making a call per element. They then pass the base array to
 * sub_00412CE0 (or to sub_003BD250 and sub_003BFF60) and zero all three header words. Most of them
 * then call sub_003C0480 on the record when bit 0 of the flag is set. A zero count skips the
 * element walk, but the base pointer is still passed on and the header is still cleared.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Writes the address 0x505CF8 (5 shifted left 20 gives 0x500000, plus 23800) into the first
    /// word of the object in register 4. If bit 0 of register 5 is set, it then passes that same
    /// object to sub_003C0480.
    /// </summary>
    public static void sub_00457ED0(CpuContext* ctx, byte* ram)
    {
        // When RuntimeDispatcher.CheckEntry returns true, the body is skipped entirely; each
        // method below begins with this same check.
        if (RuntimeDispatcher.CheckEntry(0x457ED0, ctx, ram)) return;
        ctx->SetU64(2, (ulong)(sbyte)5 << 20);
        ctx->SetS32(29, (int)(ctx->GetU32(29) - 16u));
        ctx->SetU64(2, ctx->GetU64(2) + 23800);
        // The return address is saved in the 16-byte frame because the nested call overwrites
        // register 31.
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(5, ctx->GetU64(5) & 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
        // Register 4 is untouched since entry, so the object whose first word was just written
        // becomes sub_003C0480's argument.
        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x457EF4);
            sub_003C0480(ctx, ram);
        }
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 16u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Returns at once; no register or memory is changed by the body.
    /// </summary>
    public static void sub_00457F00(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x457F00, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Like sub_00457F00, this returns immediately without touching registers or memory.
    /// </summary>
    public static void sub_00457F08(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x457F08, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00457F10(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x457F10, ctx, ram)) return;
        // Adding register 0, which always reads zero, is a plain copy, so the record pointer is
        // also returned in register 2.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        // All three header words are zeroed, leaving a record with no base, a count of 0 and a
        // cleared third word.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Empties a record whose elements are 192 (0xC0) bytes each. For every element it calls
    /// sub_003DE4A8, passes the element's embedded three-word header at element+4 to sub_00412CE0
    /// and zeroes it. It then does the same for the outer base array and header.
    /// </summary>
    public static void sub_00457F28(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x457F28, ctx, ram)) return;
        // The 128-byte frame stores registers 16 to 22 as full 128-bit values plus the return
        // address, because the loop keeps its state in them across calls and they must be restored
        // for the caller.
        ctx->SetS32(29, (int)(ctx->GetU32(29) - 128u));
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
        ctx->SetS32(21, 0x580000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        // Register 17 becomes count minus one and serves as the loop counter. With count 0 it is
        // -1, equal to register 2, so the loop is skipped; with count 3 the body runs for 17 = 2,
        // 1, 0 and stops at -1.
        ctx->SetU64(17, Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 4));
        ctx->SetS32(17, ctx->GetS32(17) + -1);
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        if (ctx->GetU64(17) != ctx->GetU64(2))
        {
            ctx->SetS32(20, -1);
            // Starting 188 bytes below the base makes the first +0xC0 step land on base+4, the
            // embedded header of element 0; the n-th step lands on base+192n+4.
            ctx->SetS32(16, ctx->GetS32(18) + -188);
            do
            {
                ctx->SetU64(16, ctx->GetU64(16) + 0xC0);
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                // Offset 0xB0 from the embedded header is element+180, so sub_003DE4A8 gets the
                // address element+180 in register 4 and the word stored there in register 5.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xB0));
                ctx->SetU64(4, ctx->GetU64(4) + 180);
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                ctx->SetU64(31, 0x457F94);
                // Register 18 moves to the next element before the call, because it only feeds the
                // next iteration's address.
                ctx->SetU64(18, ctx->GetU64(18) + 0xC0);
                sub_003DE4A8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                ctx->SetS32(3, -1);
                if (ctx->GetU64(2) != ctx->GetU64(20))
                {
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    bool more;
                    do
                    {
                        more = ctx->GetU64(2) != ctx->GetU64(3);
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                    } while (more);
                }
                // The embedded header's base word goes to sub_00412CE0 along with 0x587D08
                // (0x580000 + 0x7D08). Register 21 keeps the 0x580000 part across the calls.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetU64(31, 0x457FCC);
                ctx->SetU64(4, ctx->GetU64(21) + 0x7D08);
                sub_00412CE0(ctx, ram);
                // Zeroing all three words of the embedded header leaves it in the same state that
                // sub_00457F10 produces.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
            } while (ctx->GetU64(17) != ctx->GetU64(20));
        }
        // After the elements are handled, the outer base pointer goes to sub_00412CE0 with the
        // same fixed address.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
        ctx->SetU64(31, 0x457FE8);
        ctx->SetU64(4, ctx->GetU64(21) + 0x7D08);
        sub_00412CE0(ctx, ram);
        // The flag was copied into register 22 on entry because the calls have since overwritten
        // register 5; only bit 0 is tested.
        ctx->SetU64(2, ctx->GetU64(22) & 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 4, ctx->GetU32(0));
        // sub_003C0480 receives the record itself, after its header has been zeroed.
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x458004);
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 128u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Walks an array of 224-byte (0xE0) elements and makes one indirect call per element. It then
    /// passes the base array to sub_00412CE0 with 0x58BF40 and clears the header. Unlike its
    /// neighbours, it reads no flag and never calls sub_003C0480.
    /// </summary>
    public static void sub_00458030(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x458030, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetU32(29) - 80u));
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        ctx->SetU64(17, Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
        ctx->SetS32(17, ctx->GetS32(17) + -1);
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        if (ctx->GetU64(17) != ctx->GetU64(2))
        {
            ctx->SetS32(19, -1);
            // Each element holds a table pointer at offset 0xDC. The entry used supplies a signed
            // 16-bit adjustment at +8 and a target address at +12.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xDC));
            while (true)
            {
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetU64(5, 2);
                ctx->SetU64(16, ctx->GetU64(16) + 0xE0);
                // Register 4 ends up as the element address plus the sign-extended adjustment; an
                // element at 0x100000 with adjustment -16 yields 0x0FFFF0. Register 5 is the
                // constant 2 on each call.
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 8));
                ctx->SetS32(17, ctx->GetS32(17) + -1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12));
                // The target is captured before register 2 can change, and CallIndirect routes it
                // through the dispatcher.
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x458088);
                ctx->SetU64(4, ctx->GetU64(6) + ctx->GetU64(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
                // The exit test comes before the next table load, so nothing is read past the last
                // element. Register 16 has already advanced to the next element by this point.
                if (ctx->GetU64(17) == ctx->GetU64(19)) break;
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0xDC));
            }
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
        // 0x590000 minus 0x40C0 gives 0x58BF40 as the first argument.
        ctx->SetS32(4, 0x590000);
        ctx->SetU64(31, 0x4580A0);
        ctx->SetU64(4, ctx->GetU64(4) - 0x40C0);
        sub_00412CE0(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 80u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_004580C8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4580C8, ctx, ram)) return;
        // Same as sub_00457F10: this returns the record in register 2 and zeroes its three header
        // words.
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Passes the record and flag unchanged to sub_003BD250. It then calls sub_003BFF60 with that
    /// call's result and the saved base pointer, zeroes the header, and calls sub_003C0480 on the
    /// record when bit 0 of the flag is set.
    /// </summary>
    public static void sub_004580E0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x4580E0, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetU32(29) - 64u));
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        bool more;
        do
        {
            more = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(3, ctx->GetS32(3) + -1);
        } while (more);
        ctx->SetU64(31, 0x458128);
        // The base pointer is read into register 16 before any call, so it survives sub_003BD250
        // and can serve as sub_003BFF60's second argument.
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        sub_003BD250(ctx, ram);
        // sub_003BD250's result in register 2 becomes the first argument of sub_003BFF60.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(31, 0x458134);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003BFF60(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(18) & 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x458150);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 64u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00458168(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x458168, ctx, ram)) return;
        // Setting the count to zero before falling into sub_00458170 skips its per-element loop.
        // Only the base array is then passed to sub_00412CE0, the header is zeroed and the
        // register 5 flag is honoured.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        sub_00458170(ctx, ram);
    }

    /// <summary>
    /// Handles records whose elements are themselves 12-byte three-word headers. Each element's
    /// base word goes to sub_00412CE0 with 0x590180 (0x590000 + 384) and the element is zeroed. The
    /// outer base then goes the same way, the outer header is cleared, and sub_003C0480 is called
    /// when bit 0 of register 5 is set.
    /// </summary>
    public static void sub_00458170(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x458170, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetU32(29) - 128u));
        ctx->SetS32(2, -1);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(22));
        ctx->SetS32(21, 0x590000);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        ctx->SetU64(22, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(3, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 4));
        ctx->SetS32(3, ctx->GetS32(3) + -1);
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        // A count of 0 makes register 3 equal -1, so the element loop is skipped.
        if (ctx->GetU64(3) != ctx->GetU64(2))
        {
            ctx->SetS32(20, -1);
            do
            {
                ctx->SetU64(16, ctx->GetU64(19) + ctx->GetU64(0));
                // The next counter value is held in register 18 because the inner loop reuses
                // register 3 as its -1 bound; it is copied back into register 3 before the loop
                // test.
                ctx->SetS32(18, ctx->GetS32(3) + -1);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
                ctx->SetS32(2, ctx->GetS32(2) + -1);
                bool counted = ctx->GetU64(2) != ctx->GetU64(20);
                // Register 19 advances 12 bytes to the next element, while register 16 keeps the
                // current element for the call and the clears.
                ctx->SetS32(19, ctx->GetS32(16) + 12);
                if (counted)
                {
                    ctx->SetS32(3, -1);
                    ctx->SetS32(2, ctx->GetS32(2) + -1);
                    bool more;
                    do
                    {
                        more = ctx->GetU64(2) != ctx->GetU64(3);
                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                    } while (more);
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
                ctx->SetU64(31, 0x4581FC);
                ctx->SetS32(4, ctx->GetS32(21) + 384);
                sub_00412CE0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(0));
                ctx->SetU64(3, ctx->GetU64(18) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(0));
            } while (ctx->GetU64(3) != ctx->GetU64(20));
        }
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
        ctx->SetU64(31, 0x45821C);
        ctx->SetS32(4, ctx->GetS32(21) + 384);
        sub_00412CE0(ctx, ram);
        // Bit 0 of the flag saved in register 22 decides whether sub_003C0480 runs on the
        // now-cleared record.
        ctx->SetU64(2, ctx->GetU64(22) & 1);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 8, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 4, ctx->GetU32(0));
        if (ctx->GetU64(2) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 0x458238);
            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 128u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0044F3C8 with 1 in register 4 and 0xFFFF in register 5. The 16-byte frame holds
    /// only the return address.
    /// </summary>
    public static void sub_00458260(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x458260, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetU32(29) - 16u));
        ctx->SetS32(4, 1);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x458274);
        // ORing with register 0 loads 0xFFFF zero-extended rather than sign-extended, so register
        // 5 holds 65535, not -1.
        ctx->SetU64(5, ctx->GetU64(0) | 0xFFFF);
        sub_0044F3C8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 16u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static void sub_00458280(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x458280, ctx, ram)) return;
        ctx->SetS32(29, (int)(ctx->GetU32(29) - 16u));
        // Same as sub_00458260 except that register 4 is 0, since register 0 added to itself is
        // zero.
        ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 0x458294);
        ctx->SetU64(5, ctx->GetU64(0) | 0xFFFF);
        sub_0044F3C8(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, (int)(ctx->GetU32(29) + 16u));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
