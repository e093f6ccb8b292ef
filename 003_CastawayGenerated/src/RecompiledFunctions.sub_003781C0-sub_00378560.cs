/*
 * Five routines that each obtain an object, append its pointer to a list passed in register 4, and
 * then make an indirect call through a table the object points to. They work on a CpuContext
 * register file and a flat ram byte array. The first three take the object from a linked chain
 * whose head word sits at a fixed address. Only when that head matches register 0 do they build a
 * new object, by calling sub_003AD6B8 and then sub_003ACB48. The last two read an existing object
 * pointer from a fixed word instead. Register 29 serves as the stack pointer and register 31 as
 * the return address given to RuntimeDispatcher.OnReturn, so each routine saves and restores
 * register 31 around its nested calls.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Uses the chain at 4849664 - 2524. A newly built object gets 7 passed to sub_003ACB48 and
    /// 5242880 - 27280 stored at offset 8, and both paths set offset 12 to 1, the value held in
    /// register 18.
    /// </summary>
    public static unsafe void sub_003781C0(CpuContext* ctx, byte* ram)
    {
    // When CheckEntry reports true the whole body is skipped and nothing is pushed, so the frame
    // setup below has to stay after this test.
    if (RuntimeDispatcher.CheckEntry(0x003781C0, ctx, ram)) return;
    
    // Opens a 64-byte frame with register 31 at offset 0 and the 128-bit values of registers 16,
    // 17 and 18 at 48, 32 and 16; they are restored from the same offsets before the frame is
    // released.
    ctx->SetS32(29, ctx->GetS32(29) + -64);
    ctx->SetS32(7, 4849664);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
    // Register 17 keeps the incoming list pointer, because register 4 is overwritten by the pool
    // logic and the calls before the append at the end.
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    
    // Loads the head of the chain; the comparison just after chooses between reusing that node and
    // building a new one.
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) - 2524));
    ctx->SetS32(18, 1);
    bool b = ctx->GetU64(16) == ctx->GetU64(0);
    // The return address is saved after the head test and before either branch, since the build
    // path overwrites register 31 for its calls.
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    if (!b) {
    
    // Pops the head node: offset 0 holds its flag word and offset 12 its successor, which becomes
    // the new head. Register 5 gets the table pointer stored at 4849664 - 8332.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    ctx->SetS32(3, 4849664);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 8332));
    // Flag bit 4 (value 4) is set before the table is checked, so it has to be undone below if the
    // table is full.
    ctx->SetU64(6, ctx->GetU64(2) | 4UL);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) - 2524, ctx->GetU32(4));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
    
    // The table keeps its capacity at offset 0, its current count at offset 4 and a pointer to
    // 4-byte slots at offset 8; the comparison is signed.
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
    ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL);
    if (ctx->GetU64(2) != ctx->GetU64(0)) {
    
    // Stores the node in slot number count and raises the count; with count 3 the slot address is
    // the slot pointer plus 12 and the count becomes 4.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
    ctx->SetS32(3, (int)(ctx->GetU32(4) << (int)2));
    ctx->SetS32(4, ctx->GetS32(4) + 1);
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
    
    } else {
    
    // With the table full, the mask -5 clears bit 4 again, so a node keeps bit 4 only when it was
    // recorded in the table; other flag bits stay as read.
    ctx->SetS32(2, -5);
    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
    
    }
    
    // Both pool outcomes overwrite the link word at offset 12 with 1 and return the node in
    // register 8. Offset 8 keeps whatever the node already held, unlike the build path.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(18));
    ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
    }
    else
    {
    
    // Builds a new node: sub_003AD6B8 receives the word at 5439488 - 26344 and 16, and its
    // register 2 result becomes the node, which is then passed with 7 to sub_003ACB48.
    ctx->SetS32(2, 5439488);
    ctx->SetS32(5, 16);
    ctx->SetU64(31, 0x00378258UL);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26344));
    sub_003AD6B8(ctx, ram);
    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(5, 7);
    ctx->SetU64(31, 0x00378268UL);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    sub_003ACB48(ctx, ram);
    // Offset 12 gets 1 as in the pool path, and offset 8 gets 5242880 - 27280, which is the table
    // the dispatch below reads.
    ctx->SetS32(3, 5242880);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(18));
    ctx->SetS32(3, ctx->GetS32(3) + -27280);
    ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
    
    }
    
    // Appends the object in register 8 to the list in register 17, whose offset 0 is a count and
    // offset 8 a slot pointer; with count 0 the object lands in the first slot and the count
    // becomes 1.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
    ctx->SetS32(5, 5111808);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
    ctx->SetS32(6, 5111808);
    ctx->SetS32(2, (int)(ctx->GetU32(3) << (int)2));
    ctx->SetS32(5, ctx->GetS32(5) + -6480);
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    ctx->SetS32(3, ctx->GetS32(3) + 1);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
    ctx->SetS32(6, ctx->GetS32(6) + -6424);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
    // Registers 5, 6 and 7 are set to 5111808 - 6480, 5111808 - 6424 and 138 and are left for the
    // called routine.
    ctx->SetS32(7, 138);
    // Dispatch reads the object's table at offset 8: the signed 16-bit value at table offset 8 is
    // added to the object pointer to form register 4, and the word at table offset 12 is the call
    // target. With a stored -16, an object at 0x1000 is passed as 0xFF0.
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
    uint callTarget = ctx->GetU32(3);
    ctx->SetU64(31, 0x003782C0UL);
    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
    // Restores the saved registers and return address from the frame, releases the 64 bytes and
    // hands control back through register 31.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same sequence as sub_003781C0 but on the chain at 4849664 - 2532, with 5 passed to
    /// sub_003ACB48 and 5242880 - 32320 stored at offset 8 of a newly built node; offset 12 is
    /// again set to 1.
    /// </summary>
    public static unsafe void sub_003782D8(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x003782D8, ctx, ram)) return;
    
    ctx->SetS32(29, ctx->GetS32(29) + -64);
    ctx->SetS32(7, 4849664);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    
    // This head word is also used by sub_003783F0, so both routines take nodes from, and advance,
    // one chain.
    ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) - 2532));
    ctx->SetS32(18, 1);
    bool b = ctx->GetU64(16) == ctx->GetU64(0);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    if (!b) {
    
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
    ctx->SetS32(3, 4849664);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 8332));
    ctx->SetU64(6, ctx->GetU64(2) | 4UL);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) - 2532, ctx->GetU32(4));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(6));
    
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
    // Same signed capacity test as above; bit 4 survives only if the node is stored in the table.
    ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL);
    if (ctx->GetU64(2) != ctx->GetU64(0)) {
    
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
    ctx->SetS32(3, (int)(ctx->GetU32(4) << (int)2));
    ctx->SetS32(4, ctx->GetS32(4) + 1);
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(16));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 4, ctx->GetU32(4));
    
    } else {
    
    ctx->SetS32(2, -5);
    ctx->SetU64(2, ctx->GetU64(6) & ctx->GetU64(2));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16), ctx->GetU32(2));
    
    }
    
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(18));
    ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
    }
    else
    {
    
    // The build path differs from sub_003781C0 only in passing 5 to sub_003ACB48 and in the
    // offset-8 value stored afterwards.
    ctx->SetS32(2, 5439488);
    ctx->SetS32(5, 16);
    ctx->SetU64(31, 0x00378370UL);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26344));
    sub_003AD6B8(ctx, ram);
    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(5, 5);
    ctx->SetU64(31, 0x00378380UL);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    sub_003ACB48(ctx, ram);
    ctx->SetS32(3, 5242880);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(18));
    ctx->SetS32(3, ctx->GetS32(3) + -32320);
    ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
    
    }
    
    // Appends and dispatches exactly as in sub_003781C0; the called routine gets the adjusted
    // object pointer in register 4.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
    ctx->SetS32(5, 5111808);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
    ctx->SetS32(6, 5111808);
    ctx->SetS32(2, (int)(ctx->GetU32(3) << (int)2));
    ctx->SetS32(5, ctx->GetS32(5) + -6480);
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    ctx->SetS32(3, ctx->GetS32(3) + 1);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
    ctx->SetS32(6, ctx->GetS32(6) + -6424);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
    ctx->SetS32(7, 138);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
    uint callTarget = ctx->GetU32(3);
    ctx->SetU64(31, 0x003783D8UL);
    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 64);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Draws from the same chain as sub_003782D8 and stores the same offset-8 value on a new node.
    /// It differs by writing register 0's value to offset 12 where the other two store 1, and by
    /// using a 48-byte frame that saves only registers 16 and 17.
    /// </summary>
    public static unsafe void sub_003783F0(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x003783F0, ctx, ram)) return;
    
    ctx->SetS32(29, ctx->GetS32(29) + -48);
    ctx->SetS32(8, 4849664);
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
    // The head is held in register 5 here, so the table pointer goes to register 6 and the flagged
    // word to register 7, shifting the registers used by the steps that follow.
    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) - 2532));
    ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
    Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
    bool b = ctx->GetU64(5) == ctx->GetU64(0);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    if (!b) {
    
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
    ctx->SetS32(3, 4849664);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 12));
    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) - 8332));
    ctx->SetU64(7, ctx->GetU64(2) | 4UL);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(8) - 2532, ctx->GetU32(4));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(7));
    
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6)));
    ctx->SetU64(2, (ctx->GetS64(4) < ctx->GetS64(2)) ? 1UL : 0UL);
    if (ctx->GetU64(2) != ctx->GetU64(0)) {
    
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
    ctx->SetS32(3, (int)(ctx->GetU32(4) << (int)2));
    ctx->SetS32(4, ctx->GetS32(4) + 1);
    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(5));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 4, ctx->GetU32(4));
    
    } else {
    
    ctx->SetS32(2, -5);
    ctx->SetU64(2, ctx->GetU64(7) & ctx->GetU64(2));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
    
    }
    
    // The popped node is copied to register 8 before offset 12 is written, since register 5 is
    // overwritten by the append below.
    ctx->SetU64(8, ctx->GetU64(5) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 12, ctx->GetU32(0));
    }
    else
    {
    
    ctx->SetS32(2, 5439488);
    ctx->SetS32(5, 16);
    ctx->SetU64(31, 0x00378480UL);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26344));
    sub_003AD6B8(ctx, ram);
    ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
    ctx->SetS32(5, 5);
    ctx->SetU64(31, 0x00378490UL);
    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
    sub_003ACB48(ctx, ram);
    ctx->SetS32(3, 5242880);
    // Register 16 is used only on this build path, yet it is saved in the frame for both paths.
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(0));
    ctx->SetS32(3, ctx->GetS32(3) + -32320);
    ctx->SetU64(8, ctx->GetU64(16) + ctx->GetU64(0));
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
    
    }
    
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
    ctx->SetS32(5, 5111808);
    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
    ctx->SetS32(6, 5111808);
    ctx->SetS32(2, (int)(ctx->GetU32(3) << (int)2));
    ctx->SetS32(5, ctx->GetS32(5) + -6480);
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
    ctx->SetS32(3, ctx->GetS32(3) + 1);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
    ctx->SetS32(6, ctx->GetS32(6) + -6424);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
    ctx->SetS32(7, 138);
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
    uint callTarget = ctx->GetU32(3);
    ctx->SetU64(31, 0x003784E8UL);
    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
    // Restores from offsets 32 and 16, matching where registers 16 and 17 were saved, then
    // releases the 48 bytes.
    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
    ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 48);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Skips the pool entirely: the object is the word at 5439488 - 21524, appended to the list at
    /// register 4 and dispatched as in the routines above. The 16-byte frame holds only the return
    /// address.
    /// </summary>
    public static unsafe void sub_00378500(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x00378500, ctx, ram)) return;
    
    ctx->SetS32(29, ctx->GetS32(29) + -16);
    ctx->SetS32(9, 5439488);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(5, 5111808);
    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) - 21524));
    ctx->SetS32(6, 5111808);
    // The list count and slot pointer are read through register 4 before it is reused as the
    // call's object argument, so these loads and the count store have to come first.
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
    ctx->SetS32(5, ctx->GetS32(5) + -6480);
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
    ctx->SetS32(6, ctx->GetS32(6) + -6424);
    ctx->SetS32(2, (int)(ctx->GetU32(3) << (int)2));
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
    ctx->SetS32(3, ctx->GetS32(3) + 1);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
    ctx->SetS32(7, 138);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
    uint callTarget = ctx->GetU32(3);
    ctx->SetU64(31, 0x00378554UL);
    // The adjusted object pointer replaces the list pointer in register 4 only after the new count
    // has been written back.
    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 16);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Matches sub_00378500 step for step, including the source word for the object; only its entry
    /// address and the return point loaded into register 31 differ.
    /// </summary>
    public static unsafe void sub_00378560(CpuContext* ctx, byte* ram)
    {
    if (RuntimeDispatcher.CheckEntry(0x00378560, ctx, ram)) return;
    
    ctx->SetS32(29, ctx->GetS32(29) + -16);
    ctx->SetS32(9, 5439488);
    Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
    ctx->SetS32(5, 5111808);
    ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) - 21524));
    ctx->SetS32(6, 5111808);
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
    ctx->SetS32(5, ctx->GetS32(5) + -6480);
    ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 8));
    ctx->SetS32(6, ctx->GetS32(6) + -6424);
    ctx->SetS32(2, (int)(ctx->GetU32(3) << (int)2));
    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(7));
    ctx->SetS32(3, ctx->GetS32(3) + 1);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(8));
    ctx->SetS32(7, 138);
    Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(3));
    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(8) + 8));
    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 8));
    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 12));
    uint callTarget = ctx->GetU32(3);
    ctx->SetU64(31, 0x003785B4UL);
    ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(4));
    // No callee-saved registers are touched, so only register 31 is reloaded after the call.
    RuntimeDispatcher.CallIndirect(callTarget, ctx, ram);
    ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
    ctx->SetS32(29, ctx->GetS32(29) + 16);
    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
