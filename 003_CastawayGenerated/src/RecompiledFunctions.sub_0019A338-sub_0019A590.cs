/*
 * Two routines operate on an emulated MIPS register file (ctx) and guest RAM (ram): register 29 is
 * the stack pointer, register 31 the return address, registers 4 to 7 carry arguments and register
 * 2 carries results. sub_0019A338 takes an object in register 4, shortens the pointer array whose
 * start, end and limit words sit at offsets 8, 0xC and 0x10, and clears seven words at 0x40 to
 * 0x58. It then builds two child objects with the same call sequence, stores them at 0x60 and
 * 0x64, and appends each child to that array. sub_0019A590 calls two function-table entries on
 * each pointer in the array at 0x90, detaches that array, and passes the word at 0x8C on when it
 * is nonzero. Both save the registers they use in a stack frame, restore them on exit and report
 * the return through RuntimeDispatcher.OnReturn.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Sets up one object passed in register 4 and returns nothing in registers; every effect lands
    /// in guest memory through the object's fields and the calls it makes.
    /// </summary>
    public static void sub_0019A338(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true, the whole body is skipped before the stack pointer or any
        // register changes, so nothing has to be undone.
        if (RuntimeDispatcher.CheckEntry(0x0019a338u, ctx, ram)) return;
        // Reserves a 160-byte frame: saved registers 16 to 23 go in 16-byte slots at 0x20 to 0x90,
        // the return address at 0x10, and words 0 and 4 hold the two child pointers passed by
        // address later.
        ctx->SetS32(29, ctx->GetS32(29) + -160);
        // Register 0 is the MIPS zero register, so adding it copies a value, and writing it stores
        // zero.
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x90u, ctx->GetVec(16));
        // Register 18 keeps the object pointer for the whole routine, and register 16 first holds
        // the address of its array header at offset 8.
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(21));
        ctx->SetS32(16, ctx->GetS32(18) + 8);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetVec(22));
        // The same base is loaded into registers 21 and 23; adding 0x4640 or 0x4550 to it gives
        // the two values written to each child's word at 0x1C.
        ctx->SetS32(21, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x20u, ctx->GetVec(23));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x80u, ctx->GetVec(17));
        ctx->SetS32(23, 4915200);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(20));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x10u, ctx->GetU64(31));
        // Start (offset 8) and end (offset 0xC) of the array are passed to sub_00463750 as its two
        // arguments.
        ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8u));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
        ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0019a388ul);
        ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00463750(ctx, ram);
        // The end word is read again after the call instead of reusing register 17, and the call's
        // result in register 2 is moved to register 3.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
        ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        bool __b = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetS32(22, ctx->GetS32(29) + 4);
        if (!__b)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            bool __b2;
            do
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                __b2 = !(ctx->GetU64(2) == ctx->GetU64(0));
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            } while (__b2);
        }
        // The current end is pulled back by the span measured before the call; for example, with
        // start 0x1000 and end 0x1010 before the call and end still 0x1010 now, the stored end
        // becomes 0x1000.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x4u));
        ctx->SetS32(3, ctx->GetS32(17) - ctx->GetS32(19));
        // Register 19 keeps the array header address (object + 8) because register 16 is about to
        // be reused for the child pointers.
        ctx->SetS32(19, ctx->GetS32(18) + 8);
        ctx->SetS32(7, 6);
        ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(3));
        ctx->SetS32(6, ctx->GetS32(18) + 88);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4u, ctx->GetU32(2));
        // Clears one word per pass, moving downward from offset 88; the counter runs 6, 5, …, 0,
        // so there are seven stores covering offsets 0x40 to 0x58.
        do
        {
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(6), ctx->GetU32(0));
            ctx->SetS32(7, ctx->GetS32(7) + -1);
            ctx->SetS32(6, ctx->GetS32(6) + -4);
        } while (ctx->GetS64(7) >= 0L);
        // sub_003C03B0 is called with 112 in register 4, and its result in register 2 becomes the
        // first child pointer, held in register 16.
        ctx->SetS32(4, 112);
        ctx->SetU64(31, 0x0019a3fcul);
        // Register 17 holds the value 1 that goes into the child's word at offset 4, both here and
        // again just before sub_00199880.
        ctx->SetS32(17, 1);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        // Child fields are set before any child routine runs: 0x1C to the base plus 0x4640, offset
        // 4 to 1, and offsets 0, 8 to 0x18 and 0x44 to zero.
        ctx->SetS32(3, ctx->GetS32(21) + 0x4640);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x1Cu, ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(16) + 0x20);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0u, ctx->GetU32(0));
        // sub_00198D98 receives the address of the child's block at offset 0x20, not the child
        // itself.
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4u, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xCu, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x14u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x18u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x24u, ctx->GetU32(0));
        ctx->SetU64(31, 0x0019a434ul);
        sub_00198D98(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0019a440ul);
        // The zero store at 0x6C is placed between loading register 31 and the call, so it
        // completes before sub_0019C7D8 runs.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x6Cu, ctx->GetU32(0));
        sub_0019C7D8(ctx, ram);
        ctx->SetU64(31, 0x0019a448ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0019C120(ctx, ram);
        // Replaces the 0x1C value written earlier with the base plus 0x4550 before sub_00199AA8
        // runs.
        ctx->SetS32(2, ctx->GetS32(23) + 0x4550);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0019a458ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x1Cu, ctx->GetU32(2));
        sub_00199AA8(ctx, ram);
        // The child is stored at object offset 0x60; the append check below reads it back from
        // there.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x60u, ctx->GetU32(16));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // sub_00199880 receives the child in register 4 and the value 5 in register 5.
        ctx->SetS32(5, 5);
        ctx->SetU64(31, 0x0019a46cul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4u, ctx->GetU32(17));
        sub_00199880(ctx, ram);
        // Compares the array's end (header + 4) with its limit (header + 8); the child pointer is
        // also saved at stack word 0 so the other path can pass its address.
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x8u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x60u));
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
        bool __b3 = ctx->GetU64(2) == ctx->GetU64(0);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29), ctx->GetU32(4));
        if (!__b3)
        {
            // With room left, the child is written at the old end and the end moves by 4; for
            // example, end 0x2000 with limit 0x2008 stores the child at 0x2000 and leaves end at
            // 0x2004.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xCu));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0xCu, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
        }
        else
        {
            // When end has reached the limit, sub_0019B760 gets the header address in register 4,
            // the end still in register 5 and the stack address of the child in register 6.
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0019a4a8ul);
            ctx->SetU64(6, ctx->GetU64(29) + ctx->GetU64(0));
            sub_0019B760(ctx, ram);
        }
        // Builds the second child with the same steps as the first; only the object slot (0x64)
        // and the stack word (4) differ.
        ctx->SetS32(4, 112);
        ctx->SetU64(31, 0x0019a4b4ul);
        ctx->SetS32(17, 1);
        sub_003C03B0(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetS32(3, ctx->GetS32(21) + 0x4640);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x1Cu, ctx->GetU32(3));
        ctx->SetS32(2, ctx->GetS32(16) + 0x20);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x0u, ctx->GetU32(0));
        ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4u, ctx->GetU32(17));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x8u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0xCu, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x10u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x14u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x18u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) + 0x24u, ctx->GetU32(0));
        ctx->SetU64(31, 0x0019a4ecul);
        sub_00198D98(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0019a4f8ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x6Cu, ctx->GetU32(0));
        sub_0019C7D8(ctx, ram);
        ctx->SetU64(31, 0x0019a500ul);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_0019C120(ctx, ram);
        ctx->SetS32(2, ctx->GetS32(23) + 0x4550);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 0x0019a510ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x1Cu, ctx->GetU32(2));
        sub_00199AA8(ctx, ram);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x64u, ctx->GetU32(16));
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetS32(5, 5);
        ctx->SetU64(31, 0x0019a524ul);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x4u, ctx->GetU32(17));
        sub_00199880(ctx, ram);
        ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x4u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x8u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x64u));
        ctx->SetU64(2, (ulong)(ctx->GetU64(5) < ctx->GetU64(2) ? 1 : 0));
        bool __b4 = ctx->GetU64(2) == ctx->GetU64(0);
        // The second child goes to stack word 4, whose address register 22 has held since before
        // the first call to sub_003C03B0.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4u, ctx->GetU32(4));
        if (!__b4)
        {
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0xCu));
            ctx->SetU64(3, ctx->GetU64(2) + ctx->GetU64(0));
            ctx->SetS32(2, ctx->GetS32(2) + 4);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0xCu, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3), ctx->GetU32(4));
        }
        else
        {
            ctx->SetU64(4, ctx->GetU64(19) + ctx->GetU64(0));
            ctx->SetU64(31, 0x0019a560ul);
            ctx->SetU64(6, ctx->GetU64(22) + ctx->GetU64(0));
            sub_0019B760(ctx, ram);
        }
        // Restores every saved register and the return address from the frame, then releases the
        // 160 bytes.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x90u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x80u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x20u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x10u));
        ctx->SetS32(29, ctx->GetS32(29) + 160);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
    /// <summary>
    /// Processes the pointer array at object offset 0x90 (start), 0x94 (end) and 0x98 (limit), then
    /// clears that header.
    /// </summary>
    public static void sub_0019A590(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x0019a590u, ctx, ram)) return;
        // Reserves a 128-byte frame: registers 16 to 19 go at 0x40 to 0x70, the return address at
        // 0x30, and words 0, 4 and 8 receive a copy of the array header.
        ctx->SetS32(29, ctx->GetS32(29) + -128);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x50u, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x70u, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x60u, ctx->GetVec(17));
        ctx->SetS32(3, ctx->GetS32(18) + 0x90);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 0x40u, ctx->GetVec(19));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0x30u, ctx->GetU64(31));
        ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x90u));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 0x4u));
        // An empty array (start equals end) skips the loop and only reloads the start into
        // register 3.
        if (ctx->GetU64(17) == ctx->GetU64(2))
        {
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x90u));
        }
        else
        {
            ctx->SetU64(19, ctx->GetU64(3) + ctx->GetU64(0));
            // Register 17 walks the array and register 16 holds the element it points at.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            while (true)
            {
                // Each element's word at 0x5C points to a table; the signed halfword at 0x18 is
                // added to the element to form register 4, and the word at 0x1C is the function
                // called through CallIndirect.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x5Cu));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x18u));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x1Cu));
                uint __target = ctx->GetU32(3);
                ctx->SetU64(31, 0x0019a5dcul);
                ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(__target, ctx, ram);
                bool __b2 = ctx->GetU64(16) == ctx->GetU64(0);
                // Register 5 is set to 3 either way, but only the second call uses it; that call
                // is skipped when the element pointer is zero.
                ctx->SetS32(5, 3);
                if (!__b2)
                {
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x5Cu));
                    // The second call uses the same table's offset halfword at 8 and function word
                    // at 0xC.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x8u));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0xCu));
                    uint __target2 = ctx->GetU32(3);
                    ctx->SetU64(31, 0x0019a5f8ul);
                    ctx->SetS32(4, ctx->GetS32(16) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(__target2, ctx, ram);
                }
                // The end word is reread on every pass, so the loop stops when the cursor equals
                // the end stored at that moment.
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x4u));
                ctx->SetS32(17, ctx->GetS32(17) + 4);
                if (ctx->GetU64(17) == ctx->GetU64(2))
                {
                    break;
                }
                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17)));
            }
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x90u));
        }
        // The three header words are copied to stack words 0, 4 and 8 and then set to zero,
        // leaving the object with an empty array.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x98u));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x94u));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x0u, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x8u, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x90u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0x4u, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x94u, ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 0x98u, ctx->GetU32(0));
        ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
        bool __b3 = ctx->GetU64(2) == ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        if (!__b3)
        {
            ctx->SetS32(3, ctx->GetS32(3) + 4);
            while (true)
            {
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < ctx->GetU64(4) ? 1 : 0));
                if (ctx->GetU64(2) == ctx->GetU64(0))
                {
                    break;
                }
                ctx->SetS32(3, ctx->GetS32(3) + 4);
            }
        }
        // The copied start is read back from the stack and is passed to sub_003C0540 only when it
        // is nonzero.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
        if (ctx->GetU64(4) == ctx->GetU64(0))
        {
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8Cu));
        } else
        {
            ctx->SetU64(31, 0x0019a66cul);
            sub_003C0540(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 0x8Cu));
        }
        // When the word at object offset 0x8C is nonzero, sub_00344FF8 receives it in register 5,
        // and in register 4 a word read from a fixed global address.
        bool __b4 = ctx->GetU64(5) == ctx->GetU64(0);
        ctx->SetS32(2, 5308416);
        if (!__b4)
        {
            ctx->SetU64(31, 0x0019a680ul);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x4E9Cu));
            sub_00344FF8(ctx, ram);
        }
        // Restores the saved registers and the return address, releases the 128-byte frame and
        // reports the return.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x70u));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x60u));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x50u));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 0x40u));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0x30u));
        ctx->SetS32(29, ctx->GetS32(29) + 128);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        return;
    }
}
