/*
 * Three routines work on the emulated registers in ctx and on guest memory in ram. Registers 4, 5
 * and 6 carry arguments, register 2 carries the result, register 29 is the stack pointer and
 * register 31 the return address. Each routine starts with a dispatcher entry check and ends by
 * passing register 31 to RuntimeDispatcher.OnReturn. sub_0019EA60 fills a 32-byte record on its
 * stack, hands it to sub_00463750, and if the record then matches two constants gets an object
 * through an indirect call. It then either passes that object to sub_0019E910 or makes a second
 * indirect call with it. sub_0019E910 makes sure the structure in its first argument holds an
 * object at +0xC4 bound to its second argument, creating one when needed, and copies fields into
 * it. sub_0019EBA8 is a leaf that maps an index below 18 through a table to one field read.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Register 4 is a structure pointer, kept in r17; register 5 is the value to bind, kept in
    /// r18. r16, r17, r18 and ra are saved in a 64-byte frame so the calls below may clobber them,
    /// and every path restores them in the shared epilogue.
    /// </summary>
    public static void sub_0019E910(CpuContext* ctx, byte* ram)
    {
        // A true result from the entry check ends the call here, before any register or stack slot
        // is touched.
        if (RuntimeDispatcher.CheckEntry(0x0019E910, ctx, ram)) return;
        // Frame layout: ra at +0, r18 at +16, r17 at +32, r16 at +48.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        // Adding register 0 is how the code copies a register, since it is used as zero
        // throughout; r17 survives the calls where r4 would not.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        // A zero word at +0xC4 means no object yet, which skips the child search and goes straight
        // to creation.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xC4));
        bool hasObject = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(18, ctx->GetU64(5) + ctx->GetU64(0));
        bool alreadyBound = false;
        bool needsCreate = true;
        if (hasObject)
        {
            // Child lookup: the word at +0x14 if non-zero, else the word at +0x14 of the node
            // stored at +0x18, else zero. Example: +0x14 = 0, +0x18 = P and P+0x14 = Q gives Q.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14));
            if (ctx->GetU64(3) == ctx->GetU64(0))
            {
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x18));
                bool hasNext = ctx->GetU64(3) != ctx->GetU64(0);
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                if (hasNext)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x14));
            }
            else
            {
                ctx->SetU64(2, ctx->GetU64(3) + ctx->GetU64(0));
            }
            // The search overwrote r2, so +0xC4 is reloaded and the same lookup is repeated into
            // r4, which becomes the first argument of the call below.
            bool hasChild = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xC4));
            if (hasChild)
            {
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14));
                if (ctx->GetU64(4) == ctx->GetU64(0))
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x18));
                    bool hasNextChild = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
                    if (hasNextChild)
                        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x14));
                }
                // sub_00409AA8 is called with the child and 0; a result equal to r18 means the
                // object is already bound to the requested value, and the whole update is skipped.
                ctx->SetU64(31, 0x0019E980);  // ra = return address
                ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                sub_00409AA8(ctx, ram);
                alreadyBound = ctx->GetU64(2) == ctx->GetU64(18);
                // r16 has not changed since it was saved, so this reload leaves its value the
                // same.
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
                if (!alreadyBound)
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xC4));
            }
            if (!alreadyBound)
            {
                // needsCreate comes from a fresh read of +0xC4, so creation runs only if that
                // field reads zero at this point. r16 is set here too because the update block
                // below forms 0x58E710 from it.
                needsCreate = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(16, 0x590000);
            }
        }
        if (!alreadyBound)
        {
            if (needsCreate)
            {
                // Creation: sub_00412C50 gets (0x58E710, 0x74, 8), since 0x590000 - 0x18F0 =
                // 0x58E710. Its result is passed to sub_00455318, and that second result becomes
                // the new object at +0xC4.
                ctx->SetS32(16, 0x590000);
                ctx->SetS32(5, 0x74);
                ctx->SetS32(4, ctx->GetS32(16) + -0x18F0);
                ctx->SetU64(31, 0x0019E9A8);  // ra = return address
                ctx->SetS32(6, 0x8);
                sub_00412C50(ctx, ram);
                ctx->SetU64(31, 0x0019E9B0);  // ra = return address
                ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                sub_00455318(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0xC4, ctx->GetU32(2));
            }
            // Binding: sub_004465D8 gets (object, r18), on both the create path and the
            // existing-object path.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xC4));
            ctx->SetU64(31, 0x0019E9C0);  // ra = return address
            ctx->SetU64(5, ctx->GetU64(18) + ctx->GetU64(0));
            sub_004465D8(ctx, ram);
            // r10 = 0xFF000000 and r8 = 0xFFFFFF (0xFF0000 | 0xFFFF) split a word into its top
            // byte and low 24 bits. r9 = arg+0x1C, so r9+0x1C reaches arg+0x38.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xC4));
            ctx->SetS32(10, -0x1000000);
            ctx->SetS32(9, ctx->GetS32(17) + 0x1C);
            ctx->SetS32(8, 0xFF0000);
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x10));
            ctx->SetU64(8, ctx->GetU64(8) | 0xFFFF);
            ctx->SetS32(4, ctx->GetS32(16) + -0x18F0);
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(10));
            // The word at object+0x10 keeps its top byte and takes 0x74 as its low 24 bits.
            // Example: 0xAB123456 becomes 0xAB000074.
            ctx->SetU64(2, ctx->GetU64(2) | 0x74);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x10, ctx->GetU32(2));
            // V is the word at +0x1C of the node held at arg+0x38, and it goes into object+0x8.
            // Each step rereads memory instead of reusing registers, so every store in between is
            // seen.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x1C));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xC4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1C));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x8, ctx->GetU32(2));
            // The first word at object+0x20 points to a second object, and V is stored at its +0x8
            // as well.
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xC4));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x1C));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x20));
            ctx->SetS32(7, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x1C));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x8, ctx->GetU32(7));
            // The second object's word at +0x10 keeps its top byte and takes V's low 24 bits.
            // Example: 0x11000000 with V = 0x22ABCDEF gives 0x11ABCDEF.
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xC4));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x1C));
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x20));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x1C));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x0));
            ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(8));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x10));
            ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(10));
            ctx->SetU64(2, ctx->GetU64(2) | ctx->GetU64(3));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x10, ctx->GetU32(2));
            // r4 still holds 0x58E710 from above, so the call is sub_004126A0(0x58E710, object,
            // V).
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(9) + 0x1C));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0xC4));
            ctx->SetU64(31, 0x0019EA48);  // ra = return address
            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x1C));
            sub_004126A0(ctx, ram);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        }
        // The shared epilogue restores r17, r18 and ra from the frame and pops the 64 bytes.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// Register 4 is kept in r19 so it can later become the first argument of sub_0019E910.
    /// Register 5 is the target pointer. The frame is 112 bytes: ra at +32, r19 at +48, r18 at +64,
    /// r17 at +80 and r16 at +96. The lowest 32 bytes hold a scratch record.
    /// </summary>
    public static void sub_0019EA60(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019EA60, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -112);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(16));
        ctx->SetU64(19, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(18));
        // A null target, a null owner (first word of target+0x20) or a zero handle at owner+0x14
        // each fall through to the epilogue with nothing done.
        bool hasTarget = ctx->GetU64(5) != ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        if (hasTarget)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x20));
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x0));
            bool hasOwner = ctx->GetU64(17) != ctx->GetU64(0);
            // r16 is restored before any branch. Every later exit restores it again, because r16
            // may hold an indirect call result by then.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
            if (hasOwner)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x14));
                bool hasHandle = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(5, 0x40);
                if (hasHandle)
                {
                    // Record at sp: words at 0, 4, 8 and 0x1C are zero; halfwords at 0x10 and 0x12
                    // are 0x40, at 0x14 and 0x16 zero; bytes at 0x18 to 0x1B are 1, 0, 0x20, 0.
                    ctx->SetS32(3, 0x20);
                    ctx->SetS32(2, 0x1);
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x1A, (byte)(ctx->GetU32(3)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0x10, (ushort)(ctx->GetU32(5)));
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x18, (byte)(ctx->GetU32(2)));
                    ctx->SetS32(6, 0x20);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(0));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 8, ctx->GetU32(0));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0x12, (ushort)(ctx->GetU32(5)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x19, (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write8(ctx, ram, ctx->GetU32(29) + 0x1B, (byte)(ctx->GetU32(0)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0x14, (ushort)(ctx->GetU32(0)));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(29) + 0x16, (ushort)(ctx->GetU32(0)));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x1C, (ctx->GetU32(0)));
                    // sub_00463750 is called with (record, owner handle, 0x20). The record is read
                    // back afterwards, so whatever the call leaves in it decides the branches
                    // below.
                    ctx->SetU64(31, 0x0019EAE4);  // ra = return address
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x14));
                    sub_00463750(ctx, ram);
                    // After the call, record+0x1C gets 0x4B4CB8 (0x4B0000 + 0x4CB8), and the word
                    // at +0x10 must equal 0x200020 (0x200000 | 0x20) to continue.
                    ctx->SetS32(3, 0x4B0000);
                    ctx->SetS32(2, 0x200000);
                    ctx->SetS32(3, ctx->GetS32(3) + 0x4CB8);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x10));
                    ctx->SetU64(2, ctx->GetU64(2) | 0x20);
                    bool isMatch = ctx->GetU64(4) == ctx->GetU64(2);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x1C, (ctx->GetU32(3)));
                    if (isMatch)
                    {
                        // Second check: the word at +0x18, masked with 0xFFFF0000, must equal
                        // 0x20080000. Any other value ends the routine.
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 0x18));
                        ctx->SetS32(3, -0x10000);
                        ctx->SetS32(4, 0x20080000);
                        ctx->SetU64(2, ctx->GetU64(2) & ctx->GetU64(3));
                        bool typeMatches = ctx->GetU64(2) == ctx->GetU64(4);
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
                        if (typeMatches)
                        {
                            // Indirect call. r6 is the word at 0x4A0728, and its first word points
                            // to a table. The sign-extended halfword at +0xC8 is added to r6 to
                            // form the first argument, the word at +0xCC is the target, and the
                            // record is the second argument.
                            ctx->SetS32(18, 0x004A0000);
                            ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                            ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x728));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x0));
                            ctx->SetS32(4, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xC8));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0xCC));
                            uint icallTarget1 = ctx->GetU32(2);
                            ctx->SetU64(31, 0x0019EB38);  // ra = return address
                            ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(icallTarget1, ctx, ram);
                            // A zero result ends the routine; otherwise r16 holds it across the
                            // calls that follow.
                            ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
                            if (ctx->GetU64(16) == ctx->GetU64(0))
                            {
                                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
                            }
                            else
                            {
                                // sub_0045F040 gets (owner handle, result). A non-zero answer
                                // sends r19 and the result to sub_0019E910.
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x14));
                                ctx->SetU64(31, 0x0019EB50);  // ra = return address
                                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                sub_0045F040(ctx, ram);
                                bool found = ctx->GetU64(2) != ctx->GetU64(0);
                                // The pointer at 0x4A0728 is read again because the call may have
                                // changed r6, and the else branch needs it.
                                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x728));
                                if (found)
                                {
                                    ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
                                    ctx->SetU64(31, 0x0019EB64);  // ra = return address
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    sub_0019E910(ctx, ram);
                                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
                                }
                                else
                                {
                                    // Second indirect call through the same table: the halfword at
                                    // +0xD0 adjusts r6 to form the first argument, the word at
                                    // +0xD4 is the target, and the result from above is the second
                                    // argument.
                                    ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x0));
                                    ctx->SetS32(4, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0xD0));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xD4));
                                    uint icallTarget2 = ctx->GetU32(3);
                                    ctx->SetU64(31, 0x0019EB84);  // ra = return address
                                    ctx->SetS32(4, ctx->GetS32(6) + ctx->GetS32(4));
                                    RuntimeDispatcher.CallIndirect(icallTarget2, ctx, ram);
                                    ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
                                }
                            }
                        }
                    }
                    else
                    {
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
                    }
                }
            }
        }
        else
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60));
        }
        // The shared epilogue restores r17, r18, r19 and ra and pops the 112 bytes.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 112);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }

    /// <summary>
    /// A leaf with no stack frame: register 4 is the object, register 5 an index, and register 2
    /// the result. Register 3 is left holding the word read from object+0x38.
    /// </summary>
    public static void sub_0019EBA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019EBA8, ctx, ram)) return;
        // The compare is unsigned, so any index of 18 or more, including values negative as
        // signed, skips the table and returns 0.
        ctx->SetU64(2, (ulong)((ctx->GetU64(5) < 18) ? 1 : 0));
        bool inRange = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        if (inRange)
        {
            // Entry address is 0x4B4CD0 + index*4; index 3 reads 0x4B4CDC.
            ctx->SetS32(2, 0x4B0000);
            ctx->SetS32(3, (int)(ctx->GetS32(5) << 2));
            ctx->SetS32(2, ctx->GetS32(2) + 0x4CD0);
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(2));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x0));
            // The table entry is used as a code address. Each address listed here runs inline, and
            // any other goes to JumpIndirect. Several indices may share one entry.
            switch (ctx->GetU32(4))
            {
                case 0x0019EBD0:
                    // Halfword cases read the node at object+0x38 and return the sign-extended
                    // halfword at a fixed offset. The offsets are 0xA4 to 0xB0 in steps of 2, then
                    // 0x40 and 0x42. A stored 0xFFFE returns -2.
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x38));
                    ctx->SetS32(2, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xA4));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x0019EBDC:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x38));
                    ctx->SetS32(2, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xA6));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x0019EBE8:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x38));
                    ctx->SetS32(2, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xA8));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x0019EBF4:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x38));
                    ctx->SetS32(2, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xAA));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x0019EC00:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x38));
                    ctx->SetS32(2, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xAC));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x0019EC0C:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x38));
                    ctx->SetS32(2, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xAE));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x0019EC18:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x38));
                    ctx->SetS32(2, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xB0));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x0019EC24:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x38));
                    ctx->SetS32(2, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x40));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x0019EC30:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x38));
                    ctx->SetS32(2, (short)(ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x42));
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x0019EC3C:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x38));
                    // Bit cases read the halfword at +0xB2 zero-extended and return one bit, 0
                    // through 6, as 0 or 1.
                    ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xB2));
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x0019EC4C:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x38));
                    ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xB2));
                    // Shift then mask picks the bit. Example: halfword 0x0005 gives 0 here (5 >> 1
                    // = 2, 2 & 1 = 0) and 1 in the shift-2 case.
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 1));
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x0019EC60:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x38));
                    ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xB2));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 2));
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x0019EC74:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x38));
                    ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xB2));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 3));
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x0019EC88:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x38));
                    ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xB2));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 4));
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x0019EC9C:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x38));
                    ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xB2));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 5));
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                case 0x0019ECB0:
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x38));
                    ctx->SetZ32(2, (ushort)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0xB2));
                    ctx->SetS32(2, (int)(ctx->GetU32(2) >> 6));
                    ctx->SetU64(2, ctx->GetU64(2) & 1);
                    RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                    return;
                default:
                    // An entry not listed above is passed on as an indirect jump, and control does
                    // not come back to this switch.
                    RuntimeDispatcher.JumpIndirect(ctx->GetU32(4), ctx, ram);
                    return;
            }
        }
        // Out-of-range indices return zero.
        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
