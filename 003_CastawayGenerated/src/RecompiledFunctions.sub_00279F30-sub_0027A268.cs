/*
 * Carries out a group of routines over a CpuContext register set and a flat RAM buffer. Each
 * routine saves the registers it reuses in a stack frame based on register 29, works through
 * Ps2Memory reads and writes and calls to other routines, then restores and passes register 31 to
 * RuntimeDispatcher.OnReturn. Inputs come from register 4 onward and results leave in register 2;
 * adding register 0, which reads as zero, copies a value. One routine builds an object holding a
 * doubly linked chain of 400 48-byte nodes, and another walks that chain, calling each node's
 * handler through a table. Two near-identical routines run sub_0027A310 and sub_002726D0 only when
 * an object's offset 8 is non-zero.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Address: 0x00279F30
    /// </summary>
    public static unsafe void sub_00279F30(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the routine returns at once, without touching the stack or
        // any register.
        if (RuntimeDispatcher.CheckEntry(0x0027_9F30u, ctx, ram)) return;
        // Opens a 624-byte frame: offsets 0 and 256 are handed out as two buffers, saved register
        // 31 sits at 512 and saved registers 16 to 21 fill 528 to 623.
        ctx->SetS32(29, ctx->GetS32(29) + -624);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 592u, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 576u, ctx->GetVec(18));
        // Incoming arguments are parked before the calls overwrite registers 4 to 8: register 5
        // into 17, 4 into 18, 6 into 21, 7 into 19 and 8 into 20.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 528u, ctx->GetVec(21));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 560u, ctx->GetVec(19));
        ctx->SetU64(21, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 544u, ctx->GetVec(20));
        // Register 5 is built in two steps, giving 4980736 - 1592 = 4979144 for the first call and
        // 4980736 - 1576 = 4979160 for the second.
        ctx->SetS32(5, (int)4980736u);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 608u, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 512u, ctx->GetU64(31));
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetS32(5, ctx->GetS32(5) + -1592);
        // Register 31 is loaded with the address following each call before the callee runs, so
        // that address is what the callee's OnReturn receives.
        ctx->SetU64(31, 0x00279F78u);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        sub_003D6990(ctx, ram);
        // The second buffer starts 256 bytes into the frame; register 16 keeps that pointer across
        // the call so it can be passed again afterwards.
        ctx->SetS32(16, ctx->GetS32(29) + 256);
        ctx->SetS32(5, (int)4980736u);
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00279F90u);
        ctx->SetS32(5, ctx->GetS32(5) + -1576);
        sub_003D6990(ctx, ram);
        // sub_00272378 receives the first argument, both buffers (frame base in 5, frame + 256 in
        // 6) and the original third to fifth arguments in 7 to 9.
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(21) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x00279FACu);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00272378(ctx, ram);
        // The frame is released only after every saved value has been read back, since all those
        // reads are relative to register 29.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 608u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 592u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 576u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 560u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 544u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 528u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 512u));
        ctx->SetS32(29, ctx->GetS32(29) + 624);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Address: 0x00279FD0
    /// </summary>
    public static unsafe void sub_00279FD0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027_9FD0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -16);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Clears the word at offset 152 of the object in register 4, then loads the pointer at
        // offset 156; when that pointer is zero nothing else happens.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 152u, ctx->GetU32(0));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 156u));
        { bool __b = ctx->GetU64(6) == ctx->GetU64(0);
        // Register 31 is reloaded before the branch so both paths return to the caller; the call
        // path reloads it again after CallIndirect, which ran with 31 set to the following
        // address.
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        if (!__b) {
        // The first word of the pointed-to object addresses a table: the signed 16-bit value at
        // table + 8 is added to the object pointer to form register 4, and the word at table + 12
        // is the target. Example: object 0x1000 with -8 at table + 8 passes 0x0FF8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        uint targetAddr = ctx->GetU32(3);
        ctx->SetU64(31, 0x00279FFCu);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(targetAddr, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        } }
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Address: 0x0027A018
    /// </summary>
    public static unsafe void sub_0027A018(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027_A018u, ctx, ram)) return;
        // Stores zero at offset 148 of the object in register 4; opens no frame and leaves
        // register 31 unchanged for OnReturn.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 148u, ctx->GetU32(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Address: 0x0027A020
    /// </summary>
    public static unsafe void sub_0027A020(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027_A020u, ctx, ram)) return;
        // 80-byte frame: register 31 at 0 and saved registers 19, 18, 17, 16 at 16, 32, 48, 64.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        // Register 2 becomes 4980736 + 22024 and is stored at offset 16 of the object; register 19
        // becomes 4980736 + 22192, written into every node at offset 44.
        ctx->SetS32(2, (int)4980736u);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 22024);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(18));
        ctx->SetS32(3, (int)4980736u);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(19));
        // Register 18 holds the previously built node and starts at zero.
        ctx->SetU64(18, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetS32(19, ctx->GetS32(3) + 22192);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
        // Register 17 counts down from 399 and the loop repeats while the decremented value stays
        // non-negative: 399 down to 0 gives 400 passes, stopping at -1.
        ctx->SetS32(17, (int)399u);
        // Offsets 0, 4 and 8 start at zero; offset 8 later receives the first node of the chain.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(0));
        {
            bool __bc;
            do
            {
        ctx->SetU64(31, 0x0027A070u);
        ctx->SetS32(4, 48);
        // sub_003C03B0 is called with 48, and its result in register 2 is treated as a 48-byte
        // node whose words at 0 through 40 are zeroed.
        sub_003C03B0(ctx, ram);
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        // Offset 8 is read after the call, so the first pass sees zero and every later pass sees
        // the first node.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 44u, ctx->GetU32(19));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 4u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 12u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 20u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 24u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 28u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 32u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 36u, ctx->GetU32(0));
        { bool __b = !(ctx->GetU64(2) == ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 40u, ctx->GetU32(0));
        if (!__b)
        {
        // First pass: the node becomes the head at offset 8 and keeps zero at its offset 0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8u, ctx->GetU32(3));
        }
        else
        {
        // Later passes link both ways: the previous node's offset 4 points to the new node and the
        // new node's offset 0 points back; the last node's offset 4 stays zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(18));
        } }
        ctx->SetS32(17, ctx->GetS32(17) + -1);
        __bc = ctx->GetS64(17) >= 0;
        // The node just built becomes the previous node for the next pass.
        ctx->SetU64(18, ctx->GetU64(3) + ctx->GetU64(0));
            } while (__bc);
        }
        // Register 5 is assembled from a high part with a low 16-bit part ORed in; registers 6 and
        // 7 are zero.
        ctx->SetS32(5, unchecked((int)2677211136u));
        ctx->SetS32(4, (int)5832704u);
        ctx->SetS32(4, ctx->GetS32(4) + -6384);
        ctx->SetU64(5, ctx->GetU64(5) | 65396u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0027A0E4u);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // The result of sub_004127D8 is kept at offset 12, where sub_0027A108 reads it; the
        // routine returns the object pointer itself in register 2.
        sub_004127D8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12u, ctx->GetU32(2));
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Address: 0x0027A108
    /// </summary>
    public static unsafe void sub_0027A108(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027_A108u, ctx, ram)) return;
        // 64-byte frame for register 31 and saved registers 16 to 18; register 17 receives the
        // second argument, whose bit 0 decides the final call.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        ctx->SetS32(2, (int)4980736u);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 22024);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(18));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // Writes the same value at offset 16 that sub_0027A020 stores there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16u, ctx->GetU32(2));
        // A non-zero word at offset 12 goes to sub_0040DFA0 in register 5, with the register 4
        // value 5832704 - 6384 that sub_0027A020 used to obtain it, and 1 in register 6.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12u));
        { bool __b = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!__b)
        {
        ctx->SetS32(4, (int)5832704u);
        ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
        ctx->SetS32(4, ctx->GetS32(4) + -6384);
        ctx->SetU64(31, 0x0027A14Cu);
        ctx->SetS32(6, (int)1u);
        sub_0040DFA0(ctx, ram);
        } }
        // When offset 0 is non-zero, the chain at offset 8 is appended after the node at offset 4:
        // that node's offset 4 gets the head from 8 and the head's offset 0 points back. The walk
        // then starts at offset 0; otherwise it starts at offset 8.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        { bool __b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        if (!__b)
        {
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 4u, ctx->GetU32(6));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0u, ctx->GetU32(2));
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0u));
        } }
        // Only bit 0 of the second argument is kept: 1 or 3 leads to sub_003C0480 at the end, 0 or
        // 2 does not.
        ctx->SetU64(18, ctx->GetU64(17) & 1u);
        {
            bool __bf;
            do
            {
        // The next pointer at offset 4 is fetched before the handler runs, so the walk continues
        // from that value whatever the handler does to the node.
        __bf = ctx->GetU64(6) == ctx->GetU64(0);
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4u));
        if (!__bf)
        {
        // Each node's offset 44 addresses a table read as in sub_00279FD0: signed 16-bit
        // adjustment at + 8, target at + 12; the handler gets the adjusted node pointer in 4 and 3
        // in 5.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 44u));
        ctx->SetS32(5, (int)3u);
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8u));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12u));
        uint targetAddr = ctx->GetU32(3);
        ctx->SetU64(31, 0x0027A198u);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(targetAddr, ctx, ram);
        }
        // The loop ends when the next pointer is zero, so the last node must hold zero at offset
        // 4, as sub_0027A020 leaves it.
        ctx->SetU64(6, ctx->GetU64(17) + ctx->GetU64(0));
            } while (!(ctx->GetU64(6) == ctx->GetU64(0)));
        }
        { bool __b = ctx->GetU64(18) == ctx->GetU64(0);
        if (__b)
        {
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        }
        else
        {
        // With bit 0 set, the object itself goes to sub_003C0480 in register 4; both branches then
        // restore register 16 from the same slot.
        ctx->SetU64(31, 0x0027A1B4u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C0480(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        } }
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Address: 0x0027A1D0
    /// </summary>
    public static unsafe void sub_0027A1D0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027_A1D0u, ctx, ram)) return;
        // Saves registers 16 to 20 and 31 in a 96-byte frame and parks arguments 4 to 8 in 16 to
        // 20 so they survive the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // An object whose word at offset 8 is zero makes the routine return 0 with no calls.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        { bool __b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        if (!__b)
        {
        ctx->SetU64(31, 0x0027A210u);
        // sub_0027A310 runs with registers 4 and 5 still holding the first two arguments; a
        // non-zero result is passed in register 5 to sub_00272818 with the object.
        sub_0027A310(ctx, ram);
        bool edge_0 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        if (!edge_0)
        {
        ctx->SetU64(31, 0x0027A220u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00272818(ctx, ram);
        }
        // sub_002726D0 then gets arguments one and two unchanged, the third in 6, zero in 7, and
        // the fourth and fifth in 8 and 9; the routine returns 1 once it finishes.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0027A23Cu);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002726D0(ctx, ram);
        ctx->SetS32(2, (int)1u);
        }
        else
        {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        } }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Address: 0x0027A268
    /// </summary>
    public static unsafe void sub_0027A268(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0027_A268u, ctx, ram)) return;
        // Same frame layout and argument parking as sub_0027A1D0.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80u, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64u, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48u, ctx->GetVec(18));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32u, ctx->GetVec(19));
        ctx->SetU64(18, ctx->GetU64(6) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16u, ctx->GetVec(20));
        ctx->SetU64(19, ctx->GetU64(7) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(20, ctx->GetU64(8) + ctx->GetU64(0));
        { bool __b = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        if (!__b)
        {
        // Otherwise a zero word at offset 8 of the object also returns 0.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8u));
        { bool __c = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        if (!__c)
        {
        ctx->SetU64(31, 0x0027A2B4u);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        // sub_0027A310 and sub_00272818 are used exactly as in sub_0027A1D0.
        sub_0027A310(ctx, ram);
        bool edge_1 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        if (!edge_1)
        {
        ctx->SetU64(31, 0x0027A2C4u);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00272818(ctx, ram);
        }
        // Unlike sub_0027A1D0, the third argument goes in register 7 and zero in 6: a third
        // argument of 5 arrives as 6 = 0, 7 = 5 here, but 6 = 5, 7 = 0 there.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(7, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(8, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(9, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0027A2E0u);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        sub_002726D0(ctx, ram);
        ctx->SetS32(2, (int)1u);
        }
        else
        {
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        } }
        } }
        // Every path restores registers 16 to 20 and 31 from the frame; register 2 is 1 only when
        // sub_002726D0 ran.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
