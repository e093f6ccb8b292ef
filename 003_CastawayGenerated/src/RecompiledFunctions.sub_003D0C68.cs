/*
 * Numbers every object reached from a start value, records the bytes each object adds to a paged
 * buffer, groups the objects by a key each one reports, and then writes headers, rewritten buffer
 * bytes and a closing word through repeated calls on the object passed in register 4. A work queue
 * at sp drives a breadth-first walk; each popped object gets the next index from the counter at
 * sp+200, and a tree at sp+16 maps object to index. A second tree at sp+32 maps each key to a list
 * of indices, and the list at sp+48 collects buffer positions. The grouped order in the array at
 * sp+212 and its inverse at sp+208 drive the later rewrite of 4-byte references and the byte
 * output. Every lookup in the two trees uses the same pair of steps: search with sub_003DD658, and
 * insert with sub_003CBDC0 when no node carries the key. The method returns the difference between
 * two calls to the same table entry of the register 4 object, one made before the work and one
 * after it.
 */
using Castaway.Core;
using System.Runtime.Intrinsics;
using System.Runtime.CompilerServices;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 holds the object whose table, reached through its word at +24, receives every
    /// call. Register 5 holds the start value. Registers follow the MIPS convention: 29 is the
    /// stack pointer, 31 the return address, 0 always reads as zero and 2 carries call results.
    /// Adding register 0 to a value, as in many lines below, is a plain register copy.
    /// </summary>
    public static unsafe void sub_003D0C68(CpuContext* ctx, byte* ram)
    {
        // 4000872 is 0x3D0C68, this method's own address. When CheckEntry returns true the method
        // leaves before it touches the stack pointer or any register.
        if (RuntimeDispatcher.CheckEntry(4000872, ctx, ram)) return;
        // Reserves a 384-byte frame. The locals sit at sp+0 through sp+220, and the saved
        // registers occupy sp+224 through sp+383.
        ctx->SetS32(29, ctx->GetS32(29) + -384);
        // Registers 16–23 and 30 are saved as full 128-bit values, and register 31 as 64 bits. The
        // epilogue reloads them from the same offsets, so any new register the body keeps across
        // calls must be added to both places.
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 368), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 352), ctx->GetVec(17));
        ctx->SetS32(16, 4849664);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 336), ctx->GetVec(18));
        ctx->SetS32(17, 1);
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 320), ctx->GetVec(19));
        // Register 18 keeps the start value, register 20 keeps the unadjusted marker base, and
        // register 21 keeps the register 4 object for the whole method.
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 304), ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 288), ctx->GetVec(21));
        ctx->SetU64(20, ctx->GetU64(16) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 272), ctx->GetVec(22));
        ctx->SetU64(21, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 256), ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetVec(30));
        Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(17));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 24)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 40)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44)));
        uint addr_0 = ctx->GetU32(2);
        ctx->SetU64(31, 4000960);
        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(addr_0, ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 196), ctx->GetU32(2));
        // Sets up three locals. sp+0 is a list header of head, tail, and a third word of 1. sp+16
        // is a tree whose word at sp+24 is the end marker. Register 19 keeps sp as the queue
        // header. The object's +16 and +8 words receive the addresses sp+16 and sp, so code
        // reached through its table can see this frame's map and queue.
        ctx->SetS32(16, ctx->GetS32(16) + -728);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 8), ctx->GetU32(17));
        ctx->SetS32(2, ctx->GetS32(29) + 16);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 24), ctx->GetU32(16));
        ctx->SetU64(19, ctx->GetU64(29) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21) + 16), ctx->GetU32(2));
        ctx->SetS32(4, 12);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21) + 8), ctx->GetU32(29));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 20), ctx->GetU32(0));
        ctx->SetU64(31, 4001016);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 16), ctx->GetU32(0));
        // Called with register 4 = 12. The returned block is filled as a queue node: value at +0,
        // previous at +4, next at +8. A zero result skips the append.
        sub_003C03B0(ctx, ram);
        bool cond_1 = ctx->GetU64(2) == ctx->GetU64(0);
        // The queue tail is read before the null test because the append below needs it as the new
        // node's previous link.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
        // Appends the start value to the queue. If the tail is zero, the list is empty and the
        // node also becomes the head at sp+0. Otherwise the old tail's next pointer at +8 is
        // linked to the new node. In both cases the tail at sp+4 becomes the new node.
        if (!cond_1)
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(18));
            bool cond_2 = ctx->GetU64(3) == ctx->GetU64(0);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(3));
            if (!cond_2)
            {
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(2));
            }
            else
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
            }
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(19) + 4), ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetU32(0));
        }
        // sub_003DD658 takes the tree in register 4 and a key in register 5, and returns a node or
        // zero. Only a node whose key at +24 equals the searched key counts as a match; its value
        // slot is at +28.
        ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
        ctx->SetU64(31, 4001068);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        sub_003DD658(ctx, ram);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        bool cond_4 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
        bool found_4 = false;
        if (!cond_4)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 24)));
            if (ctx->GetU64(2) == ctx->GetU64(18))
            {
                ctx->SetS32(5, ctx->GetS32(5) + 28);
                found_4 = true;
            }
        }
        if (!found_4)
        {
            ctx->SetS32(4, ctx->GetS32(29) + 16);
            ctx->SetU64(31, 4001112);
            ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
            sub_003CBDC0(ctx, ram);
            ctx->SetS32(5, ctx->GetS32(2) + 28);
        }
        ctx->SetS32(2, -1);
        ctx->SetS32(17, ctx->GetS32(20) + -728);
        // Stores -1 as the start value's index so it is already present in the sp+16 map before
        // the walk. The loop overwrites it with 0 when the start value is popped.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
        // Sets up more locals. sp+32 is a second tree with its end marker at sp+40. sp+48 is a
        // list header whose third word at sp+56 is 1. The counter at sp+200 starts at 0. The
        // object's +4 word receives sp+48.
        ctx->SetS32(3, ctx->GetS32(29) + 48);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 36), ctx->GetU32(0));
        ctx->SetS32(16, 1);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 32), ctx->GetU32(0));
        ctx->SetS32(2, 5242880);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 40), ctx->GetU32(17));
        ctx->SetS32(2, ctx->GetS32(2) + -6800);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 52), ctx->GetU32(0));
        ctx->SetS32(4, ctx->GetS32(29) + 96);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 48), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 200), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 88), ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(21) + 4), ctx->GetU32(3));
        ctx->SetU64(31, 4001192);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU32(0));
        // sub_003E0290 prepares sp+96. Later code reads the word at sp+96 as a table of page
        // addresses for a buffer split into 4096-byte pages.
        sub_003E0290(ctx, ram);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 8)));
        ctx->SetS32(4, ctx->GetS32(29) + 112);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 4)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 16)));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 72), ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU32(16));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 68), ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 80), ctx->GetU32(2));
        ctx->SetU64(31, 4001232);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 92), ctx->GetU32(0));
        // sub_003E04A0 prepares sp+112 and then sp+128. Their first words are later read as arrays
        // indexed by object index × 4: start positions at sp+112 and byte lengths at sp+128.
        sub_003E04A0(ctx, ram);
        ctx->SetU64(31, 4001240);
        ctx->SetS32(4, ctx->GetS32(29) + 128);
        sub_003E04A0(ctx, ram);
        // sp+216 and sp+220 keep the addresses sp+172 and sp+192. These are used later as one-word
        // staging buffers for the count and the closing word written through the object's table.
        ctx->SetS32(2, ctx->GetS32(29) + 172);
        ctx->SetS32(3, ctx->GetS32(29) + 192);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 216), ctx->GetU32(2));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
        bool cond_6 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 220), ctx->GetU32(3));
        // The walk runs only when the queue is not empty. Each pass pops one object, numbers it,
        // files it under its key, and lets it add to the buffer.
        if (!cond_6)
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 204), ctx->GetU32(29));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            while (true)
            {
                // Pops the head. The next pointer becomes the new head at sp+0, and the node's
                // value goes into register 19. If the node is not the tail, the successor's
                // previous link takes the node's previous link. If it is the tail, the tail word
                // takes the node's previous link instead.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 204)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
                ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(6) + 4)));
                if (!(ctx->GetU64(3) == ctx->GetU64(4)))
                {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(2));
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(4) + 4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(6) + 4), ctx->GetU32(2));
                }
                // Register 16 keeps index+1 across the calls below. The popped node goes to
                // sub_003C0480 only after every field has been read from it, and it is not used
                // again.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 200)));
                ctx->SetU64(31, 4001332);
                ctx->SetS32(16, ctx->GetS32(2) + 1);
                sub_003C0480(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 76), ctx->GetU32(2));
                // Calls the popped object's own table entry +16/+20. The result in register 2 is
                // kept in register 18 as the key this object is grouped under.
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 16)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 20)));
                uint addr_9 = ctx->GetU32(2);
                ctx->SetU64(31, 4001360);
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(addr_9, ctx, ram);
                // Searches the sp+32 tree inline, using unsigned comparison. A key below the node
                // key at +24 goes to the left child at +0; otherwise the search goes to the right
                // child at +4. Meeting the end marker means the key is absent. On a match, the
                // node's +28 word (the key's list) is stored at sp+160 and register 2 holds the
                // node.
                ctx->SetS32(6, 4849664);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
                ctx->SetS32(4, ctx->GetS32(29) + 160);
                ctx->SetS32(22, ctx->GetS32(29) + 64);
                ctx->SetS32(23, ctx->GetS32(29) + 164);
                ctx->SetS32(30, ctx->GetS32(29) + 168);
                ctx->SetS32(6, ctx->GetS32(6) + -728);
                bool cond_10 = ctx->GetU64(3) == ctx->GetU64(6);
                ctx->SetU64(18, ctx->GetU64(2) + ctx->GetU64(0));
                bool found_10 = false;
                if (!cond_10)
                {
                    ctx->SetS32(2, 4849664);
                    ctx->SetS32(5, ctx->GetS32(2) + -728);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
                    while (true)
                    {
                        if (ctx->GetU64(18) == ctx->GetU64(2))
                        {
                            if (ctx->GetU64(4) != ctx->GetU64(0))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 28)));
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                            }
                            ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                            found_10 = true;
                            break;
                        }
                        ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(2) ? 1 : 0));
                        if (ctx->GetU64(2) == ctx->GetU64(0))
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                        }
                        else
                        {
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                        }
                        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                        if (ctx->GetU64(3) == ctx->GetU64(5))
                        {
                            break;
                        }
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
                    }
                }
                // An absent key leaves register 2 at zero, and the test below relies on that.
                if (!found_10)
                {
                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                }
                bool cond_11 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
                if (!cond_11)
                {
                    ctx->SetS32(4, 12);
                    ctx->SetU64(31, 4001488);
                    ctx->SetS32(20, 1);
                    sub_003C03B0(ctx, ram);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetU32(2));
                    ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                    ctx->SetS32(4, ctx->GetS32(29) + 32);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                    ctx->SetU64(31, 4001516);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetU32(20));
                    sub_003DD658(ctx, ram);
                    ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                    bool cond_12 = ctx->GetU64(5) == ctx->GetU64(0);
                    ctx->SetS32(4, ctx->GetS32(29) + 32);
                    bool found_12 = false;
                    if (!cond_12)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 24)));
                        bool cond_13 = ctx->GetU64(2) != ctx->GetU64(18);
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                        if (!cond_13)
                        {
                            ctx->SetS32(5, ctx->GetS32(5) + 28);
                            found_12 = true;
                        }
                    }
                    else
                    {
                        ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                    }
                    if (!found_12)
                    {
                        ctx->SetU64(31, 4001560);
                        ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                        sub_003CBDC0(ctx, ram);
                        ctx->SetS32(5, ctx->GetS32(2) + 28);
                    }
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                }
                // Appends the current index (the word at sp+200) to the key's list, using the same
                // head/tail linking as the queue append. When the block request returns zero, the
                // index is not recorded under the key.
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
                ctx->SetU64(31, 4001584);
                ctx->SetS32(4, 12);
                sub_003C03B0(ctx, ram);
                ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                bool cond_14 = ctx->GetU64(3) == ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 200)));
                if (!cond_14)
                {
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 4), ctx->GetU32(2));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 4)));
                    if (ctx->GetU64(2) == ctx->GetU64(0))
                    {
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17), ctx->GetU32(3));
                    }
                    else
                    {
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetU32(3));
                    }
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 8), ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(17) + 4), ctx->GetU32(3));
                }
                // Records object → index in the sp+16 map, then stores index+1 back at sp+200.
                // Popped objects are numbered 0, 1, 2, … in pop order.
                ctx->SetU64(5, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetU64(31, 4001644);
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                sub_003DD658(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                bool found_15 = false;
                if (ctx->GetU64(5) == ctx->GetU64(0))
                {
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                }
                else
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 24)));
                    if (!(ctx->GetU64(2) == ctx->GetU64(19)))
                    {
                        ctx->SetS32(4, ctx->GetS32(29) + 16);
                    }
                    else
                    {
                        ctx->SetS32(2, ctx->GetS32(5) + 28);
                        found_15 = true;
                    }
                }
                if (!found_15)
                {
                    ctx->SetU64(6, ctx->GetU64(19) + ctx->GetU64(0));
                    ctx->SetU64(31, 4001688);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003CBDC0(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(2) + 28);
                }
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 200)));
                ctx->SetU64(5, ctx->GetU64(22) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(6));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 200), ctx->GetU32(16));
                // Before the call, the running value at sp+92 is copied to sp+164. The popped
                // object's entry +64/+68 then receives the context sp+64 in register 5 and that
                // value in register 6.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 92)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 64)));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 68)));
                ctx->SetS32(4, ctx->GetS32(19) + ctx->GetS32(4));
                uint addr_16 = ctx->GetU32(3);
                ctx->SetU64(31, 4001736);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 164), ctx->GetU32(6));
                RuntimeDispatcher.CallIndirect(addr_16, ctx, ram);
                // Pushes the snapshot onto sp+112 as the object's start position. The new sp+92
                // minus the snapshot is pushed onto sp+128 as its length. For example, 100 before
                // and 160 after record start 100 and length 60.
                ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                ctx->SetU64(31, 4001748);
                ctx->SetS32(4, ctx->GetS32(29) + 112);
                sub_003E04B8(ctx, ram);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 92)));
                ctx->SetU64(5, ctx->GetU64(30) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 164)));
                ctx->SetS32(4, ctx->GetS32(29) + 128);
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
                ctx->SetU64(31, 4001776);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 168), ctx->GetU32(2));
                sub_003E04B8(ctx, ram);
                // Runs only for a key that was new. It follows the key's +24 chain and registers
                // each key not yet in sp+32 with an empty list. The walk stops at a zero link or
                // at the first key that is already present.
                bool cond_17 = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                if (!cond_17)
                {
                    ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24)));
                    bool cond_18 = ctx->GetU64(18) == ctx->GetU64(0);
                    ctx->SetS32(2, 4849664);
                    bool skipReload_18 = false;
                    if (!cond_18)
                    {
                        ctx->SetS32(19, 1);
                        ctx->SetS32(20, ctx->GetS32(2) + -728);
                        ctx->SetU64(17, ctx->GetU64(2) + ctx->GetU64(0));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
                        bool cond_19;
                        do
                        {
                            bool cond_20 = ctx->GetU64(3) == ctx->GetU64(20);
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!cond_20)
                            {
                                ctx->SetS32(4, ctx->GetS32(17) + -728);
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
                                bool found_21 = false;
                                while (true)
                                {
                                    bool cond_21 = ctx->GetU64(18) == ctx->GetU64(2);
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(18) < ctx->GetU64(2) ? 1 : 0));
                                    if (cond_21)
                                    {
                                        ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
                                        found_21 = true;
                                        break;
                                    }
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4)));
                                    }
                                    else
                                    {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                    }
                                    ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
                                    if (ctx->GetU64(3) == ctx->GetU64(4))
                                    {
                                        break;
                                    }
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 24)));
                                }
                                if (!found_21)
                                {
                                    ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                                }
                            }
                            bool cond_22 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                            if (cond_22)
                            {
                                skipReload_18 = true;
                                break;
                            }
                            ctx->SetU64(31, 4001884);
                            ctx->SetS32(4, 12);
                            sub_003C03B0(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetU32(2));
                            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
                            ctx->SetS32(4, ctx->GetS32(29) + 32);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 4), ctx->GetU32(0));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(0));
                            ctx->SetU64(31, 4001912);
                            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(2) + 8), ctx->GetU32(19));
                            sub_003DD658(ctx, ram);
                            ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                            bool cond_23 = ctx->GetU64(5) == ctx->GetU64(0);
                            ctx->SetS32(4, ctx->GetS32(29) + 32);
                            bool found_23 = false;
                            if (!cond_23)
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 24)));
                                bool cond_24 = ctx->GetU64(2) != ctx->GetU64(18);
                                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                                if (!cond_24)
                                {
                                    ctx->SetS32(5, ctx->GetS32(5) + 28);
                                    found_23 = true;
                                }
                            }
                            else
                            {
                                ctx->SetU64(6, ctx->GetU64(18) + ctx->GetU64(0));
                            }
                            if (!found_23)
                            {
                                ctx->SetU64(31, 4001964);
                                ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                                sub_003CBDC0(ctx, ram);
                                ctx->SetS32(5, ctx->GetS32(2) + 28);
                            }
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5), ctx->GetU32(2));
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24)));
                            cond_19 = ctx->GetU64(18) != ctx->GetU64(0);
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 40)));
                        } while (cond_19);
                    }
                    if (!skipReload_18)
                    {
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                    }
                }
                // The head is read again after all the calls. The loop ends only when the queue is
                // empty, so entries appended to sp during the calls are processed in order.
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
            }
        }
        // Register 16 becomes N × 4, where N is the final count. Entry +56/+60 is then called with
        // the buffer address in register 5 and a byte count in register 6; here it gets the 4-byte
        // N staged at sp+172. The same convention is used for every later output call.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 200)));
        ctx->SetS32(6, 4);
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 24)));
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 200)));
        ctx->SetU64(22, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 172), ctx->GetU32(4));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));
        ctx->SetS32(16, (int)ctx->GetU32(2) << 2);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 216)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));
        uint addr_28 = ctx->GetU32(2);
        ctx->SetU64(31, 4002052);
        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(addr_28, ctx, ram);
        ctx->SetU64(31, 4002060);
        // Requests two blocks of N × 4 bytes from sub_003C0418; N = 5 gives 20 bytes each. The
        // block kept at sp+212 will hold indices in grouped order, and the block at sp+208 its
        // inverse.
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C0418(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetU32(2));
        ctx->SetU64(31, 4002072);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_003C0418(ctx, ram);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 212), ctx->GetU32(2));
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        // Makes two passes, with register 22 as 0 and then 1, over the sp+32 entries. The entries
        // are chained from the word at sp+32 through each node's +16. Register 20 is the fill
        // position in the sp+212 array and is not reset between entries or passes.
        while (true)
        {
            bool cond_30 = ctx->GetU64(18) == ctx->GetU64(0);
            ctx->SetS32(30, ctx->GetS32(22) + 1);
            if (!cond_30)
            {
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 28)));
                while (true)
                {
                    // In pass 0, only keys whose list head is zero are written. In pass 1, only
                    // keys with a non-empty list are written. A non-empty list in pass 0 just
                    // advances to the next entry, leaving its list for pass 1.
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    bool cond_32 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 1);
                    bool emit_32 = true;
                    bool release_32 = true;
                    if (!cond_32)
                    {
                        if (!(ctx->GetU64(22) == ctx->GetU64(2)))
                        {
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                        }
                        else
                        {
                            emit_32 = false;
                        }
                    }
                    else if (ctx->GetU64(22) == ctx->GetU64(0))
                    {
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 16)));
                        emit_32 = false;
                        release_32 = false;
                    }
                    else
                    {
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
                    }
                    if (emit_32)
                    {
                        ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                        ctx->SetS32(5, ctx->GetS32(29) + 176);
                        bool cond_33 = ctx->GetU64(3) == ctx->GetU64(0);
                        ctx->SetS32(23, ctx->GetS32(29) + 180);
                        if (!cond_33)
                        {
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 212)));
                            ctx->SetS32(2, (int)ctx->GetU32(20) << 2);
                            ctx->SetS32(4, ctx->GetS32(2) + ctx->GetS32(6));
                            bool cond_35;
                            do
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                                ctx->SetS32(20, ctx->GetS32(20) + 1);
                                ctx->SetS32(19, ctx->GetS32(19) + 1);
                                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4), ctx->GetU32(2));
                                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                                cond_35 = ctx->GetU64(3) != ctx->GetU64(0);
                                ctx->SetS32(4, ctx->GetS32(4) + 4);
                            } while (cond_35);
                        }
                        // Writes three header items for the key object found at the entry's +24.
                        // These are its +16 word (4 bytes from sp+176), its +20 halfword
                        // zero-extended (2 bytes from sp+144), and the count in register 19 (4
                        // bytes from sp+180).
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 24)));
                        ctx->SetS32(6, 4);
                        ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 24)));
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));
                        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 16)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));
                        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
                        uint addr_16 = ctx->GetU32(2);
                        ctx->SetU64(31, 4002232);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetU32(7));
                        RuntimeDispatcher.CallIndirect(addr_16, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 24)));
                        ctx->SetS32(5, ctx->GetS32(29) + 144);
                        ctx->SetZ32(7, (uint)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(16) + 20)));
                        ctx->SetS32(6, 2);
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));
                        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
                        uint addr_18 = ctx->GetU32(2);
                        ctx->SetU64(31, 4002268);
                        Ps2Memory.Write16(ctx, ram, (uint)(ctx->GetU32(29) + 144), (ushort)ctx->GetU32(7));
                        RuntimeDispatcher.CallIndirect(addr_18, ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 24)));
                        ctx->SetU64(5, ctx->GetU64(23) + ctx->GetU64(0));
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 180), ctx->GetU32(19));
                        ctx->SetS32(6, 4);
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));
                        uint addr_21 = ctx->GetU32(2);
                        ctx->SetU64(31, 4002300);
                        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
                        RuntimeDispatcher.CallIndirect(addr_21, ctx, ram);
                    }
                    // In pass 1, each entry's list, when non-zero, goes through sub_003DD0C0 and
                    // then sub_003C0480 before the walk moves on through +16. Every list is handed
                    // over this way exactly once, in the second pass.
                    if (release_32)
                    {
                        if (ctx->GetU64(22) == ctx->GetU64(0))
                        {
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 16)));
                        }
                        else if (ctx->GetU64(17) == ctx->GetU64(0))
                        {
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 16)));
                        }
                        else
                        {
                            ctx->SetU64(31, 4002324);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_003DD0C0(ctx, ram);
                            ctx->SetU64(31, 4002332);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_003C0480(ctx, ram);
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 16)));
                        }
                    }
                    if (ctx->GetU64(18) == ctx->GetU64(0))
                    {
                        break;
                    }
                    ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 28)));
                }
            }
            ctx->SetU64(22, ctx->GetU64(30) + ctx->GetU64(0));
            // Register 30 was set to pass+1 at the top, so the loop stops after passes 0 and 1.
            ctx->SetU64(2, (ulong)(ctx->GetS64(22) < 2L ? 1 : 0));
            if (ctx->GetU64(2) == ctx->GetU64(0))
            {
                break;
            }
            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 32)));
        }
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 200)));
        bool cond_37 = ctx->GetS64(2) <= 0L;
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond_37)
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 212)));
            bool cond_38;
            do
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(2), ctx->GetU32(20));
                ctx->SetS32(20, ctx->GetS32(20) + 1);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 200)));
                ctx->SetU64(2, (ulong)(ctx->GetS64(20) < ctx->GetS64(6) ? 1 : 0));
                cond_38 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (cond_38);
        }
        // Walks the positions stored in the sp+48 list, following next links at +8. Each position
        // marks a 4-byte reference in the paged buffer; that reference is read, mapped to the
        // referenced object's place in the grouped order, and written back.
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 48)));
        bool cond_39 = ctx->GetU64(18) == ctx->GetU64(0);
        ctx->SetS32(20, -1);
        if (!cond_39)
        {
            ctx->SetS32(19, ctx->GetS32(29) + 184);
            ctx->SetS32(22, ctx->GetS32(29) + 188);
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            while (true)
            {
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 184), ctx->GetU32(0));
                // Each byte address is computed on its own because a 4-byte value can cross a
                // page. The page is position >> 12, with 4095 added first for negative positions
                // so the shift truncates toward zero, and the offset is position & 4095. For
                // example, position 8195 maps to page 2, offset 3. At position 4094, the last two
                // bytes fall on page 1 at offsets 0 and 1.
                ctx->SetS32(8, ctx->GetS32(17) + 4095);
                bool cond_40;
                do
                {
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(9));
                    ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
                    ctx->SetU64(3, (ulong)(ctx->GetS64(20) < ctx->GetS64(4) ? 1 : 0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
                    if (ctx->GetU64(3) != 0) { ctx->SetU64(2, ctx->GetU64(4)); }
                    ctx->SetS32(7, ctx->GetS32(9) + ctx->GetS32(19));
                    ctx->SetS32(2, ctx->GetS32(2) >> 12);
                    ctx->SetU64(4, ctx->GetU64(4) & 4095UL);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetS32(9, ctx->GetS32(9) + 1);
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
                    ctx->SetS32(8, ctx->GetS32(8) + 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetU64(6, (ulong)(ctx->GetS64(9) < 4L ? 1 : 0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(2)));
                    cond_40 = ctx->GetU64(6) != ctx->GetU64(0);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(7), (byte)ctx->GetU32(3));
                } while (cond_40);
                // The assembled word at sp+184 is looked up in the sp+16 map through the
                // find-or-insert pattern. Its slot gives the referenced object's index.
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 184)));
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetU64(31, 4002544);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003DD658(ctx, ram);
                ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
                bool cond_41 = ctx->GetU64(5) == ctx->GetU64(0);
                ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                bool found_41 = false;
                if (!cond_41)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(5) + 24)));
                    bool cond_42 = ctx->GetU64(2) != ctx->GetU64(16);
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                    if (!cond_42)
                    {
                        ctx->SetS32(2, ctx->GetS32(5) + 28);
                        found_41 = true;
                    }
                }
                else
                {
                    ctx->SetS32(4, ctx->GetS32(29) + 16);
                }
                if (!found_41)
                {
                    ctx->SetU64(31, 4002588);
                    ctx->SetU64(7, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_003CBDC0(ctx, ram);
                    ctx->SetS32(2, ctx->GetS32(2) + 28);
                }
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                ctx->SetU64(9, ctx->GetU64(0) + ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
                ctx->SetS32(11, -1);
                ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                ctx->SetU64(10, ctx->GetU64(22) + ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
                ctx->SetS32(8, ctx->GetS32(17) + 4095);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(2, ctx->GetS32(2) + 1);
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 188), ctx->GetU32(2));
                bool cond_43;
                // Writes the four bytes of sp+188 back to the same positions, using the same page
                // arithmetic as the read loop.
                do
                {
                    ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(9));
                    ctx->SetU64(2, ctx->GetU64(8) + ctx->GetU64(0));
                    ctx->SetU64(3, (ulong)(ctx->GetS64(11) < ctx->GetS64(4) ? 1 : 0));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
                    if (ctx->GetU64(3) != 0) { ctx->SetU64(2, ctx->GetU64(4)); }
                    ctx->SetS32(6, ctx->GetS32(9) + ctx->GetS32(10));
                    ctx->SetS32(2, ctx->GetS32(2) >> 12);
                    ctx->SetU64(4, ctx->GetU64(4) & 4095UL);
                    ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                    ctx->SetZ32(7, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(6)));
                    ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
                    ctx->SetS32(9, ctx->GetS32(9) + 1);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(8, ctx->GetS32(8) + 1);
                    ctx->SetU64(3, (ulong)(ctx->GetS64(9) < 4L ? 1 : 0));
                    ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
                    cond_43 = ctx->GetU64(3) != ctx->GetU64(0);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(2), (byte)ctx->GetU32(7));
                } while (cond_43);
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 8)));
                if (ctx->GetU64(18) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
            }
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 200)));
        bool cond_44 = ctx->GetS64(3) <= 0L;
        ctx->SetU64(20, ctx->GetU64(0) + ctx->GetU64(0));
        if (!cond_44)
        {
            ctx->SetS32(23, 183);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 212)));
            bool cond_45;
            do
            {
                ctx->SetS32(3, (int)ctx->GetU32(20) << 2);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
                ctx->SetS32(19, ctx->GetS32(20) + 1);
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
                ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                ctx->SetS32(5, ctx->GetS32(5) + ctx->GetS32(2));
                ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                bool cond_46 = ctx->GetU64(18) == ctx->GetU64(0);
                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                if (!cond_46)
                {
                    ctx->SetS32(22, -1);
                    ctx->SetS32(20, 4096);
                    bool cond_47;
                    do
                    {
                        // Each chunk is the smaller of the remaining length and 4096 minus the
                        // page offset. For example, start 4090 with length 10 writes 6 bytes from
                        // page 0, then 4 bytes from page 1 at offset 0. A zero length skips this
                        // loop.
                        ctx->SetU64(3, (ulong)(ctx->GetS64(22) < ctx->GetS64(17) ? 1 : 0));
                        ctx->SetS32(2, ctx->GetS32(17) + 4095);
                        if (ctx->GetU64(3) != 0) { ctx->SetU64(2, ctx->GetU64(17)); }
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
                        ctx->SetS32(2, ctx->GetS32(2) >> 12);
                        ctx->SetU64(5, ctx->GetU64(17) & 4095UL);
                        ctx->SetS32(2, (int)ctx->GetU32(2) << 2);
                        ctx->SetS32(16, ctx->GetS32(20) - ctx->GetS32(5));
                        ctx->SetS32(4, ctx->GetS32(4) + ctx->GetS32(2));
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 24)));
                        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
                        ctx->SetU64(2, (ulong)(ctx->GetS64(18) < ctx->GetS64(16) ? 1 : 0));
                        if (ctx->GetU64(2) != 0) { ctx->SetU64(16, ctx->GetU64(18)); }
                        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));
                        ctx->SetS32(5, ctx->GetS32(6) + ctx->GetS32(5));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));
                        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
                        uint addr_47 = ctx->GetU32(2);
                        ctx->SetU64(31, 4002876);
                        ctx->SetU64(6, ctx->GetU64(16) + ctx->GetU64(0));
                        RuntimeDispatcher.CallIndirect(addr_47, ctx, ram);
                        ctx->SetS32(18, ctx->GetS32(18) - ctx->GetS32(16));
                        cond_47 = ctx->GetU64(18) != ctx->GetU64(0);
                        ctx->SetS32(17, ctx->GetS32(17) + ctx->GetS32(16));
                    } while (cond_47);
                }
                // The byte 183 is staged at sp+144 and written with a count of 1 after every
                // object, whether or not that object had any bytes.
                Ps2Memory.Write8(ctx, ram, (uint)(ctx->GetU32(29) + 144), (byte)ctx->GetU32(23));
                ctx->SetS32(6, 1);
                ctx->SetS32(5, ctx->GetS32(29) + 144);
                ctx->SetU64(20, ctx->GetU64(19) + ctx->GetU64(0));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 24)));
                ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));
                uint addr_48 = ctx->GetU32(2);
                ctx->SetU64(31, 4002924);
                ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(addr_48, ctx, ram);
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 200)));
                ctx->SetU64(3, (ulong)(ctx->GetS64(20) < ctx->GetS64(6) ? 1 : 0));
                cond_45 = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 212)));
            } while (cond_45);
        }
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 24)));
        ctx->SetS32(6, 4);
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 56)));
        ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 60)));
        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 220)));
        uint addr_36 = ctx->GetU32(2);
        ctx->SetU64(31, 4002980);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetU32(7));
        RuntimeDispatcher.CallIndirect(addr_36, ctx, ram);
        // Each order array goes to sub_003C0540 only when its address is non-zero. The context's
        // first word at sp+64 is then set to 0 on both paths.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
        bool cond_49 = ctx->GetU64(3) == ctx->GetU64(0);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 212)));
        if (!cond_49)
        {
            ctx->SetU64(31, 4003000);
            ctx->SetU64(4, ctx->GetU64(3) + ctx->GetU64(0));
            sub_003C0540(ctx, ram);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 212)));
        }
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU32(0));
        }
        else
        {
            ctx->SetU64(31, 4003020);
            sub_003C0540(ctx, ram);
            Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 64), ctx->GetU32(0));
        }
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21), ctx->GetU32(0));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 24)));
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 40)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 44)));
        uint addr_39 = ctx->GetU32(2);
        ctx->SetU64(31, 4003048);
        ctx->SetS32(4, ctx->GetS32(21) + ctx->GetS32(4));
        RuntimeDispatcher.CallIndirect(addr_39, ctx, ram);
        ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 196)));
        ctx->SetS32(4, ctx->GetS32(29) + 128);
        ctx->SetS32(5, 2);
        ctx->SetU64(31, 4003068);
        // Register 16 keeps the second result minus the first, and carries it across the remaining
        // calls.
        ctx->SetS32(16, ctx->GetS32(2) - ctx->GetS32(6));
        // Hands the locals, in reverse order of setup, to their paired routines. sp+128 and sp+112
        // go to sub_003E0418 with 2, and sp+96 to sub_003E0330 and then sub_003E02A8 with 2. The
        // word at sp+88 is rewritten before the calls on sp+96 and sp+48.
        sub_003E0418(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 112);
        ctx->SetU64(31, 4003080);
        ctx->SetS32(5, 2);
        sub_003E0418(ctx, ram);
        ctx->SetS32(3, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 96);
        ctx->SetS32(2, ctx->GetS32(3) + -6800);
        ctx->SetU64(31, 4003100);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 88), ctx->GetU32(2));
        sub_003E0330(ctx, ram);
        ctx->SetS32(4, ctx->GetS32(29) + 96);
        ctx->SetU64(31, 4003112);
        ctx->SetS32(5, 2);
        sub_003E02A8(ctx, ram);
        ctx->SetS32(2, 5242880);
        ctx->SetS32(4, ctx->GetS32(29) + 48);
        ctx->SetS32(2, ctx->GetS32(2) + -6160);
        ctx->SetU64(31, 4003132);
        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 88), ctx->GetU32(2));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(31, 4003140);
        ctx->SetS32(4, ctx->GetS32(29) + 32);
        sub_003DD8C0(ctx, ram);
        ctx->SetU64(31, 4003148);
        ctx->SetS32(4, ctx->GetS32(29) + 16);
        sub_003DD8C0(ctx, ram);
        ctx->SetU64(31, 4003156);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DD0C0(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        // Reloads the saved registers from the slots written in the prologue and releases the
        // 384-byte frame. Control then passes to OnReturn with the restored return address.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 352)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 368)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 336)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 320)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 304)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 288)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 272)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 256)));
        ctx->SetVec(30, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
        ctx->SetS32(29, ctx->GetS32(29) + 384);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
