/*
 * Copies a composite object from the address in register 5 to the address in register 4 and
 * returns the destination in register 2. It also provides small accessors, a constructor-style
 * initializer, and a guarded indirect call on an object's table. sub_00245B50 copies two leading
 * words, then rebuilds three circular doubly linked lists at offsets 8, 20 and 32. Each source
 * node is cloned into a new 20-byte node from sub_001249B0 and appended at the tail. It then
 * rebuilds a tree header at offset 44 through sub_00243518 and copies the word at offset 72.
 * sub_00245F08 takes the pointer returned by sub_003C03B0 (called with 8) and initializes it
 * through sub_00245F68.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>PS2 0x00245b50</summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00245B50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00245b50u, ctx, ram)) return;ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFF50));
        ctx->SetS32(6, 8);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)144), ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)128), ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)80), ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)48), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)32), ctx->GetVec(30));
        // Register 23 keeps the destination and register 30 the source for the whole function,
        // since the argument registers are reused for every call.
        ctx->SetU64(23, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)160), ctx->GetVec(16));
        ctx->SetU64(30, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)112), ctx->GetVec(19));
        ctx->SetS32(18, ctx->GetS32(23) + 8);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)96), ctx->GetVec(20));
        // Register 0 is the zero register, so this sets argument 2 to 0. Together with argument 3
        // = 8 and argument 1 = destination+8, these are the arguments for sub_0047C480.
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + unchecked((uint)64), ctx->GetVec(22));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(21, ctx->GetS32(30) + 8);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30))));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23), ctx->GetU32(2));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 4)));
        // Each direct call first loads register 31 with the address execution continues at. The
        // dispatcher's OnReturn in the callee uses that value.
        ctx->SetU64(31, 2382764ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 4, ctx->GetU32(2));
        sub_0047C480(ctx, ram);
        // Whatever the call left at destination+8, these two stores make both words of the head
        // point to the head itself, which is the empty form that the insertion code below relies
        // on.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 8, ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(18));
        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 8)));
        // The source list is empty when its head's first word points back to source+8, held in
        // register 21, and then the copy loop is skipped. For example, a source head at 0x1000
        // with word 0 equal to 0x1000 copies no nodes.
        if (ctx->GetU64(17) == ctx->GetU64(21)) goto L__1;
        // Argument 1 = 20 is set before the loop and again at the end of each pass, because
        // register 5 is overwritten inside the loop body. The new node is written at offsets 0
        // through 16, which matches the 20 passed here.
        ctx->SetS32(5, 20);
    L__0:
        ctx->SetS32(4, ctx->GetS32(18) + 8);
        ctx->SetS32(6, 4);
        ctx->SetU64(31, 2382808ul);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        // Called with the head address plus 8, 20, 4 and 0. The value it returns in register 2
        // becomes the base of the new node, held in register 16.
        sub_001249B0(ctx, ram);
        ctx->SetS32(20, ctx->GetS32(17) + 8);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // The halfword at node+8 and the word at node+12 are copied unchanged from the source node
        // to the new node.
        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 8)));
        ctx->SetS32(19, ctx->GetS32(16) + 8);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8, unchecked((ushort)ctx->GetU32(2)));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(5));
        // A zero word at node+12 skips the indirect call, so nodes without that pointer are copied
        // without it.
        if (ctx->GetU64(5) == ctx->GetU64(0)) goto L__2;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        // The pointer at node+12 leads to a table. The signed halfword at table+16 is added to the
        // pointer to form argument 0, and the word at table+20 is the address called, with
        // argument 1 still the unadjusted pointer.
        ctx->SetS32(4, unchecked((int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
        uint __t0 = ctx->GetU32(2);
        ctx->SetU64(31, 2382860ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__t0, ctx, ram);
    L__2:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(2));
        // Tail insertion: the new node's next is the head, its previous is the head's old
        // previous, that node's next becomes the new node, and the head's previous becomes the new
        // node. Because the head starts self-linked, the first node ends with both neighbours
        // equal to the head.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(16));
        // The walk advances through word 0 (next) and stops on returning to the source head, which
        // preserves the source order in the copy.
        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        ctx->SetS32(5, 20);
        if (ctx->GetU64(17) != ctx->GetU64(21)) goto L__0;

    L__1:
        ctx->SetS32(18, ctx->GetS32(23) + 20);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 2382924ul);
        ctx->SetS32(6, 8);
        sub_0047C480(ctx, ram);
        ctx->SetS32(20, ctx->GetS32(23) + 32);
        ctx->SetS32(2, ctx->GetS32(30) + 20);
        ctx->SetS32(3, ctx->GetS32(30) + 32);
        // The end markers source+20, source+32 and source+44, and destination+48, are kept in the
        // stack slots at offsets 0, 4, 8 and 12. Registers 21 and 19 are reused inside the
        // following loops, so these markers are reloaded from the stack wherever they are
        // compared.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
        ctx->SetS32(22, ctx->GetS32(23) + 44);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 20, ctx->GetU32(18));
        ctx->SetS32(2, ctx->GetS32(30) + 44);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(18));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(2));
        ctx->SetS32(3, ctx->GetS32(23) + 48);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 20)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 12, ctx->GetU32(3));
        // An empty second source list skips straight to the third list.
        if (ctx->GetU64(17) == ctx->GetU64(2)) goto L__3;
        ctx->SetS32(5, 20);
    L__4:
        ctx->SetS32(4, ctx->GetS32(18) + 8);
        ctx->SetS32(6, 4);
        ctx->SetU64(31, 2383008ul);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001249B0(ctx, ram);
        ctx->SetS32(21, ctx->GetS32(17) + 8);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 8)));
        ctx->SetS32(19, ctx->GetS32(16) + 8);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8, unchecked((ushort)ctx->GetU32(2)));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(5));
        if (ctx->GetU64(5) == ctx->GetU64(0)) goto L__5;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(4, unchecked((int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
        uint __t1 = ctx->GetU32(2);
        ctx->SetU64(31, 2383060ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__t1, ctx, ram);
    L__5:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21) + 8)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 8, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(18));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 4, ctx->GetU32(16));
        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        // The end marker for this list is reloaded from stack slot 0 on every pass, not kept in a
        // register.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29))));
        ctx->SetS32(5, 20);
        if (ctx->GetU64(17) != ctx->GetU64(3)) goto L__4;

    L__3:
        ctx->SetU64(4, ctx->GetU64(20) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 2383124ul);
        ctx->SetS32(6, 8);
        sub_0047C480(ctx, ram);
        // The third list head at destination+32 is made self-linked and then filled from source+32
        // with the same clone-and-append loop.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 32, ctx->GetU32(20));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetU32(20));
        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 32)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));
        if (ctx->GetU64(17) == ctx->GetU64(2)) goto L__6;
        ctx->SetS32(5, 20);
    L__7:
        ctx->SetS32(4, ctx->GetS32(20) + 8);
        ctx->SetS32(6, 4);
        ctx->SetU64(31, 2383168ul);
        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
        sub_001249B0(ctx, ram);
        ctx->SetS32(19, ctx->GetS32(17) + 8);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 8)));
        ctx->SetS32(18, ctx->GetS32(16) + 8);
        Ps2Memory.Write16(ctx, ram, ctx->GetU32(16) + 8, unchecked((ushort)ctx->GetU32(2)));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 12)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(5));
        if (ctx->GetU64(5) == ctx->GetU64(0)) goto L__8;
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5))));
        ctx->SetS32(4, unchecked((int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 16))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
        uint __t2 = ctx->GetU32(2);
        ctx->SetU64(31, 2383220ul);
        ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(__t2, ctx, ram);
    L__8:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 8)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(20));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4, ctx->GetU32(2));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 4)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(20) + 4, ctx->GetU32(16));
        ctx->SetS32(17, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4)));
        ctx->SetS32(5, 20);
        if (ctx->GetU64(17) != ctx->GetU64(3)) goto L__7;
        // Both exits from the third list, the loop end and the empty case, load the byte at
        // source+44 before the shared tail at L__9.
        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(30) + 44)));
        goto L__9;

    L__6:
        ctx->SetZ32(2, unchecked((uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(30) + 44)));
    L__9:
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        // The byte from source+44 is stored to destination+44 before sub_0047C480 is called with
        // destination+48, 0 and 16.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12)));
        ctx->SetS32(6, 16);
        ctx->SetU64(31, 2383292ul);
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(23) + 44, unchecked((byte)ctx->GetU32(2)));
        sub_0047C480(ctx, ram);
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12)));
        // Register 22 is destination+44. The stores set the word at destination+56 to 0, the words
        // at destination+52 and +48 to destination+48 itself, the byte at destination+60 to 0, and
        // the word at destination+64 to 0. This is the empty state, left unchanged when the source
        // word at source+56 is zero.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 12, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8, ctx->GetU32(2));
        Ps2Memory.Write8(ctx, ram, ctx->GetU32(22) + 16, unchecked((byte)ctx->GetU32(0)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 20, ctx->GetU32(0));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8)));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 12)));
        ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 12)));
        // A zero word at source+56 means there is nothing to copy, so the empty state above stays
        // and only the word at offset 72 remains.
        if (ctx->GetU64(5) == ctx->GetU64(0)) goto L__10;
        ctx->SetU64(31, 2383340ul);
        ctx->SetU64(4, ctx->GetU64(22) + ctx->GetU64(0));
        // Called with destination+44, the source root and destination+48. The value it returns is
        // stored as the new root at destination+56.
        sub_00243518(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 12, ctx->GetU32(2));
        // Follows word 0 from the new root until it reaches a node whose word 0 is zero, then
        // stores that node at destination+48. If the root's word 0 is already zero, the root
        // itself is stored.
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L__11;
    L__12:
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3))));
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L__12;
    L__11:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 4, ctx->GetU32(3));
        // Follows word 4 from the root the same way and stores the last node at destination+52.
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(22) + 12)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L__13;
    L__14:
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 4)));
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L__14;
    L__13:
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 8, ctx->GetU32(3));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 8)));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 20)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(22) + 20, ctx->GetU32(2));
    L__10:
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(30) + 72)));
        // The destination address is returned in register 2. The saved registers are reloaded from
        // the same frame slots they were written to.
        ctx->SetU64(2, ctx->GetU64(23) + ctx->GetU64(0));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)160)));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(23) + 72, ctx->GetU32(3));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)144)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)128)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)112)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)96)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)80)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)64)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)48)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + unchecked((uint)32)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 176);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00245ec8</summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00245EC8(CpuContext* ctx, byte* ram)
    {
        // Reads the pointer at argument+4 and returns the signed halfword at offset 4 of the
        // object it points to. Neither pointer is checked for zero.
        if (RuntimeDispatcher.CheckEntry(0x00245ec8u, ctx, ram)) return;ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
        ctx->SetS32(2, unchecked((int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 4))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00245ed8</summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00245ED8(CpuContext* ctx, byte* ram)
    {
        // Returns 0 when the pointer at argument+4 is zero or when the word it points to is zero.
        // Otherwise it returns the word 4 bytes before that second pointer. For example, a word of
        // 0x2010 returns the word at 0x200C.
        if (RuntimeDispatcher.CheckEntry(0x00245ed8u, ctx, ram)) return;ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4)));
        if (ctx->GetU64(2) == ctx->GetU64(0)) goto L__1;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2))));
        if (ctx->GetU64(2) != ctx->GetU64(0)) goto L__0;

    L__1:
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    L__0:
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + unchecked((uint)-4))));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00245f00</summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00245F00(CpuContext* ctx, byte* ram)
    {
        // Always returns 0 in register 2.
        if (RuntimeDispatcher.CheckEntry(0x00245f00u, ctx, ram)) return;ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00245f08</summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00245F08(CpuContext* ctx, byte* ram)
    {
        // Opens a 16-byte frame to save the return address across two calls. sub_003C03B0 is
        // called with 8, and its result is passed on as argument 0 to sub_00245F68. That result is
        // returned unchanged, because sub_00245F68 copies argument 0 into register 2.
        if (RuntimeDispatcher.CheckEntry(0x00245f08u, ctx, ram)) return;ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFF0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 2383640ul);
        ctx->SetS32(4, 8);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(31, 2383648ul);
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00245F68(ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00245f30</summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00245F30(CpuContext* ctx, byte* ram)
    {
        // A zero argument skips the call, and the function only restores the return address.
        // Otherwise the object's first word gives a table: the signed halfword at table+8 adjusts
        // the object pointer into argument 0, argument 1 is 3, and the word at table+12 is called.
        if (RuntimeDispatcher.CheckEntry(0x00245f30u, ctx, ram)) return;ctx->SetS32(29, ctx->GetS32(29) + unchecked((int)0xFFFFFFF0));
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        if (ctx->GetU64(6) == ctx->GetU64(0)) goto L__0;
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6))));
        ctx->SetS32(5, 3);
        ctx->SetS32(4, unchecked((int)unchecked((short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8))));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12)));
        uint __t0 = ctx->GetU32(3);
        ctx->SetU64(31, 2383704ul);
        ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
        // No code follows the call before the return, so on this path whatever the callee leaves
        // in register 2 is what the caller receives.
        RuntimeDispatcher.CallIndirect(__t0, ctx, ram);

    L__0:
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 16);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>PS2 0x00245f68</summary>
    [MethodImpl(MethodImplOptions.AggressiveOptimization)]
    public static void sub_00245F68(CpuContext* ctx, byte* ram)
    {
        // Register 3 is built from two parts: 4980736 plus 0xFFFFC2D8, which is -15656, gives
        // 4965080. That value is stored in the first word of the object, the word at offset 4 is
        // cleared, and the object address is returned in register 2.
        if (RuntimeDispatcher.CheckEntry(0x00245f68u, ctx, ram)) return;ctx->SetS32(3, 4980736);
        ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(3) + unchecked((int)0xFFFFC2D8));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
