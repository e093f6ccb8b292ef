/*
 * Each routine works on a CpuContext register file and the emulated memory through Ps2Memory; it
 * starts with RuntimeDispatcher.CheckEntry and gives control back through OnReturn with the
 * address in register 31. Arguments arrive in registers 4 to 7 and results leave in register 2.
 * Routines that call others use register 29 as a stack pointer and save the registers they reuse
 * in a frame. Several routines share one lookup pattern: sub_003DD860 is called on a sub-object at
 * offset 148 or 160. The pointer at offset 28 of the entry it returns then either indexes a word
 * table or leads to a linked list of nodes, each holding an item at +0 and the next node at +8.
 * Other routines walk such a list with calls made through a table, make eight fixed-stride calls,
 * or clamp float fields and store a difference and its reciprocal.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object in register 4 and a flag word in register 5 and stores a fixed word at
    /// offset 60 of the object. It then makes an indirect call for every item in the list headed at
    /// offset 20, passes object+20 to sub_003DD0C0 twice, and passes the object to sub_00248BE0
    /// twice. When bit 0 of the flag is set, it finishes with sub_003BD250 and sub_003BFF60.
    /// </summary>
    public static void sub_00348388(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine ends here, before any frame is built, so no
        // register is saved or restored.
        if (RuntimeDispatcher.CheckEntry(0x00348388, ctx, ram))
        {
            return;
        }
        // Reserves 64 bytes: registers 16, 17 and 18 go to offsets 48, 32 and 16 as 128-bit values
        // and register 31 to offset 0. Each is reloaded from the same slot before the frame is
        // released.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        // These two steps build 5111808 - 17920 = 5093888 in register 2, the word later stored at
        // offset 60 of the object.
        ctx->SetS32(2, 5111808);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(17));
        ctx->SetS32(2, (int)(ctx->GetS32(2) + -17920));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(18));
        // Register 17 keeps the object and register 18 the flag across every call below; adding
        // register 0 is how these moves copy one register to another.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(16));
        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 20)));
        // The empty-list test is taken here but acted on after the store at offset 60, so the
        // store happens even when the list has no nodes.
        bool _bc_27 = ctx->GetU64(16) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 60), (uint)ctx->GetU32(2));
        if (!_bc_27)
        {
            // The first node's item is loaded here; later items are loaded at the bottom of the
            // loop once the next node is known to be non-zero.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
            while (true)
            {
                // The next pointer is read into register 16 before the call, so the walk continues
                // from that saved link whatever the callee does.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                // The item's first word points to a table: the signed 16-bit value at +8 is added
                // to the item pointer to form the argument, and the word at +12 is the function
                // reached through CallIndirect.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(5)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 8)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 12)));
                uint _target_141 = (uint)ctx->GetU32(3);
                ulong _link_141 = 3441624UL;
                ctx->SetU64(31, _link_141);
                ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(5)));
                RuntimeDispatcher.CallIndirect(_target_141, ctx, ram);
                // Stops after the node whose next pointer is zero, so a list of n nodes produces
                // exactly n indirect calls.
                if (ctx->GetU64(16) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
            }
        }
        // Register 16 holds object+20 so the second sub_003DD0C0 call receives the same argument
        // as the first.
        ctx->SetS32(16, (int)(ctx->GetS32(17) + 20));
        ctx->SetU64(31, 3441644UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(31, 3441652UL);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        // sub_00248BE0 is called first with object+3 and 2, then with the object itself and 2.
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 3));
        ctx->SetU64(31, 3441664UL);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 3441676UL);
        ctx->SetS32(5, 2);
        sub_00248BE0(ctx, ram);
        // Only bit 0 of the flag word matters: a flag of 6 skips the two extra calls and a flag of
        // 7 runs them.
        ctx->SetU64(2, ctx->GetU64(18) & 1);
        bool _bc_62 = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 16 is reloaded from its slot on both paths, and the branch reloads it again
        // after its two calls.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        if (!_bc_62)
        {
            ctx->SetU64(31, 3441696UL);
            // sub_003BD250 gets whatever argument registers the last sub_00248BE0 call left; its
            // result in register 2 becomes the first argument of sub_003BFF60, with the object as
            // the second.
            sub_003BD250(ctx, ram);
            ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetU64(31, 3441708UL);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_003BFF60(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Looks up an entry with sub_003DD860, passing object+148, the low 16 bits of register 5 and
    /// zero. It then sums what sub_003486E8 returns for each item in the list whose first node is
    /// the word that entry+28 points to. The result is 0 when the lookup gives zero, the pointer at
    /// +28 is zero, or the list is empty.
    /// </summary>
    public static void sub_00348458(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00348458, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 148));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        // Only the low 16 bits of the key reach the lookup; a key of 0x12345 is passed as 0x2345.
        ctx->SetU64(5, ctx->GetU64(5) & 0xFFFF);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3441788UL);
        // Register 17 is the running total; it is zeroed before the lookup and survives the calls
        // in the loop.
        ctx->SetU64(17, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003DD860(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
            }
            else
            {
                // The word at the address stored at +28 is the first node; zero there means an
                // empty list, which returns 0.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                bool _bc_28 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                if (!_bc_28)
                {
                    do
                    {
                        ctx->SetU64(31, 3441832UL);
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                        sub_003486E8(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                        // Adds the count each call returns in register 2; counts of 2, 0 and 3
                        // give a total of 5.
                        ctx->SetS32(17, (int)(ctx->GetS32(17) + ctx->GetS32(2)));
                    } while (ctx->GetU64(16) != ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(17) + ctx->GetU64(0));
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object in register 4, a second object in register 5, a key in register 6 and an
    /// extra value in register 7. It first calls a function reached from the second object's word
    /// at +96: the function pointer is at +252 and the signed 16-bit offset at +248 is added to the
    /// second object to form the argument. It then performs the same lookup and list sum as
    /// sub_00348458, summing what sub_0031C930 returns for each item.
    /// </summary>
    public static void sub_003484D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003484D0, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetVec(17));
        // The key is cut to 16 bits and held in register 16 until the lookup; after that, register
        // 16 is reused as the list cursor.
        ctx->SetU64(16, ctx->GetU64(6) & 0xFFFF);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(20));
        // Register 19 is the running total returned at the end, and register 20 keeps the fourth
        // argument for every loop call.
        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(20, ctx->GetU64(7) + ctx->GetU64(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 96)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 248)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 252)));
        uint _target_59 = (uint)ctx->GetU32(2);
        ulong _link_59 = 3441940UL;
        ctx->SetU64(31, _link_59);
        ctx->SetS32(4, (int)(ctx->GetS32(18) + ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(_target_59, ctx, ram);
        ctx->SetS32(4, (int)(ctx->GetS32(17) + 148));
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3441956UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003DD860(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28)));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(2)));
                bool _bc_29 = ctx->GetU64(16) == ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                if (!_bc_29)
                {
                    do
                    {
                        // Each call gets the item, the second object and the saved fourth
                        // argument, in that order.
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(16)));
                        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                        ctx->SetU64(31, 3442008UL);
                        ctx->SetU64(6, ctx->GetU64(20) + ctx->GetU64(0));
                        sub_0031C930(ctx, ram);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 8)));
                        // Sums the per-item results; the total stays 0 on each path where the
                        // lookup, the +28 pointer or the list is empty.
                        ctx->SetS32(19, (int)(ctx->GetS32(19) + ctx->GetS32(2)));
                    } while (ctx->GetU64(16) != ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(19) + ctx->GetU64(0));
                }
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 64)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Returns the word at offset 112 + 4*index of the object in register 4, with the index taken
    /// from register 5, or 0 when the index is 9 or more. For example, index 3 reads offset 124.
    /// </summary>
    public static void sub_00348588(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00348588, ctx, ram))
        {
            return;
        }
        // The comparison is unsigned because the constant converts to ulong, so a negative index
        // reads as a large value and also yields 0.
        ctx->SetU64(2, ctx->GetU64(5) < 9L ? 1UL : 0UL);
        bool _bc_7 = ctx->GetU64(2) == ctx->GetU64(0);
        // The shift is computed before the test but is used only on the in-range path.
        ctx->SetS32(3, (int)ctx->GetU32(5) << 2);
        if (!_bc_7)
        {
            ctx->SetS32(3, (int)(ctx->GetS32(4) + ctx->GetS32(3)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 112)));
            RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
            return;
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Looks up an entry with sub_003DD860 on object+160 with register 5 unmasked and zero. It then
    /// returns the word at 16 + 4*index from the block that entry+28 points to, with the index
    /// taken from register 6. A zero lookup result or a zero pointer gives 0; index 2 reads offset
    /// 24.
    /// </summary>
    public static void sub_003485A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003485A8, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 160));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        // The index is kept in register 16 because register 6 is overwritten with zero as the
        // lookup's third argument.
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3442116UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003DD860(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28)));
            bool _bc_8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
            if (_bc_8)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(3, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Same lookup and zero results as sub_003485A8, but the word table starts at offset 24 of the
    /// block, so index 2 reads offset 32.
    /// </summary>
    public static void sub_00348608(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00348608, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetS32(4, (int)(ctx->GetS32(4) + 160));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(16));
        ctx->SetU64(16, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3442212UL);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_003DD860(ctx, ram);
        if (ctx->GetU64(2) == ctx->GetU64(0))
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 28)));
            bool _bc_8 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(3, (int)ctx->GetU32(16) << 2);
            if (_bc_8)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            else
            {
                ctx->SetS32(3, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
            }
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Calls sub_0031DD38 eight times. Each call gets a flag that is 1 when register 5 is 0 or 1
    /// and 0 otherwise, plus object+4, +16, +28 and so on up to +88, a 12-byte stride.
    /// </summary>
    public static void sub_00348658(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00348658, ctx, ram))
        {
            return;
        }
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetVec(17));
        // The comparison is unsigned, so a negative register 5 gives a flag of 0.
        ctx->SetU64(16, ctx->GetU64(5) < 2L ? 1UL : 0UL);
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, (uint)ctx->GetU32(29), ctx->GetU64(31));
        // Register 16 holds the flag and register 17 the object, so registers 4 and 5 are rebuilt
        // from them before every call.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3442300UL);
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 4));
        sub_0031DD38(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3442312UL);
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 16));
        sub_0031DD38(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3442324UL);
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 28));
        sub_0031DD38(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3442336UL);
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 40));
        sub_0031DD38(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3442348UL);
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 52));
        sub_0031DD38(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3442360UL);
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 64));
        sub_0031DD38(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3442372UL);
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 76));
        sub_0031DD38(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3442384UL);
        ctx->SetS32(5, (int)(ctx->GetS32(17) + 88));
        sub_0031DD38(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Counts the nodes whose first word is non-zero in the list headed at offset 20 of the object
    /// in register 4. For example, first words of 5, 0 and 9 give 2.
    /// </summary>
    public static void sub_003486E8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x003486E8, ctx, ram))
        {
            return;
        }
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 20)));
        // A zero head skips the loop, and the count returned is 0.
        bool _bc_21 = ctx->GetU64(4) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (!_bc_21)
        {
            do
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)ctx->GetU32(4)));
                ctx->SetS32(2, (int)(ctx->GetS32(5) + 1));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
                // The `continue` jumps to the loop condition. A node whose first word is zero
                // skips the increment, but the walk still moves on because the next pointer was
                // already loaded.
                if (ctx->GetU64(3) != 0UL)
                {
                    ctx->SetU64(5, ctx->GetU64(2));
                    continue;
                }
            } while (ctx->GetU64(4) != ctx->GetU64(0));
        }
        ctx->SetU64(2, ctx->GetU64(5) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }

    /// <summary>
    /// Works on single-precision fields of the object in register 4 at offsets 4, 8, 24, 28, 32 and
    /// 36.
    /// </summary>
    public static void sub_00348730(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00348730, ctx, ram))
        {
            return;
        }
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 24)));
        // When the value at +24 is less than the one at +8, the value from +8 is written to +28.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 28), ctx->GetFpuBits(1));
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
        // When the value at +4 is less than the one at +8, +4 is raised to the value at +8 before
        // the difference is taken.
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 4), ctx->GetFpuBits(1));
        }
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
        // The bit pattern 1065353216 is 0x3F800000, which is 1.0 as an IEEE-754 single, so the
        // division below gives a reciprocal.
        ctx->SetS32(1, 1065353216);
        ctx->SetFpuBits(1, ctx->GetU32(1));
        // Stores the difference of +4 minus +8 at +32 and its reciprocal at +36; with 7.0 and 3.0
        // these are 4.0 and 0.25. When the two values are equal the divisor is zero, and the
        // result is whatever Ps2Float.Div returns.
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[2]);
        ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 32), ctx->GetFpuBits(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(4) + 36), ctx->GetFpuBits(1));
        RuntimeDispatcher.OnReturn(ctx, (uint)ctx->GetU32(31));
    }
}
