/*
 * Handles one request for the object passed in register 4, choosing between two paths by the word
 * at offset 320 of that object. When that word is nonzero, it copies an 8-byte pair from the
 * register 5 pointer and has sub_00175800 fill a second pair on the stack. It subtracts one pair
 * from the other and passes the result to a function found through a table, returning whatever
 * that function returns. When the word is zero, it forwards the caller's arguments to sub_001FFDD8
 * and, on a nonzero result, walks a chain of nodes linked through offset 316, running a series of
 * calls on a record at the stack pointer for each qualifying node. It then snaps the 8-byte pair
 * to a 16-unit grid, hands it to sub_0011D130 and returns 1 or 0 in register 2.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // sub_001B5138 - 0x001B5138
        public static unsafe void sub_001B5138(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry returns true, the whole body, including the frame set-up, is skipped
            // and the function returns at once.
            if (RuntimeDispatcher.CheckEntry(0x001B5138, ctx, ram)) return;
            // Reserves a 240-byte frame: saved registers occupy sp+96 to sp+239, while sp+0 to
            // sp+95 is scratch space handed to callees by address (sp, sp+16, sp+32).
            ctx->SetS32(29, ctx->GetS32(29) + -240);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(17));
            // Keeps the incoming arguments in registers saved across calls: 16 holds the object
            // from register 4, 17 and 18 the values of registers 7 and 8, 21 the pointer from
            // register 5, and 22 the value of register 6. Adding register 0, the MIPS zero
            // register, is a plain copy, an idiom used throughout.
            ctx->SetU64(16, ctx->GetU64(4) + (ulong)ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(18));
            ctx->SetU64(17, ctx->GetU64(7) + (ulong)ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetVec(21));
            ctx->SetU64(18, ctx->GetU64(8) + (ulong)ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 128), ctx->GetVec(22));
            ctx->SetU64(21, ctx->GetU64(5) + (ulong)ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(20));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 112), ctx->GetVec(23));
            // Register 31 is overwritten before every call below, so its entry value is kept here
            // and reloaded just before OnReturn.
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 96), ctx->GetU64(31));
            // A nonzero word at offset 320 takes the table-call path; zero takes the sub_001FFDD8
            // path.
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 320)));
            bool b1 = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetU64(22, ctx->GetU64(6) + (ulong)ctx->GetU64(0));
            if (!b1) {
                // Arguments for sub_00175800: register 4 points at the scratch pair at sp+16, and
                // registers 5 and 6 are the object's words at offsets 336 and 340. Registers 7 and
                // 8 still hold the caller's values.
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 340)));
                ctx->SetS32(4, ctx->GetS32(29) + 16);
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 336)));
                // The LoadDouble Left/Right pair reads 8 bytes from the register 21 pointer
                // whatever its alignment, and the Store pair writes them to sp. This gives a local
                // copy of two 32-bit words at sp and sp+4.
                Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(21) + 7));
                Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(21)));
                Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));
                ctx->SetU64(31, 0x001B5198 + 4);
                Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29)));
                sub_00175800(ctx, ram);
                // After the call, each word of the copy at sp has the matching word at sp+16
                // subtracted, and the differences go back to sp. For example, a copy of (100, 40)
                // and a pair of (30, 10) leave (70, 30).
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                ctx->SetU64(7, ctx->GetU64(17) + (ulong)ctx->GetU64(0));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                ctx->SetU64(8, ctx->GetU64(18) + (ulong)ctx->GetU64(0));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 16)));
                ctx->SetU64(5, ctx->GetU64(29) + (ulong)ctx->GetU64(0));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 20)));
                // Register 9 takes the object pointer from offset 320. Its word at offset 80
                // points to a table whose entry at 304 is a signed 16-bit offset and whose entry
                // at 308 is a function address.
                ctx->SetS32(9, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 320)));
                ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                ctx->SetS32(2, ctx->GetS32(2) - ctx->GetS32(6));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(3));
                Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(2));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(9) + 80)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 344)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 304)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 308)));
                // The third argument is register 22 minus the object's word at offset 344.
                // Register 5 points at the difference pair at sp, and registers 7 and 8 carry the
                // caller's original values.
                ctx->SetS32(6, ctx->GetS32(22) - ctx->GetS32(6));
                uint target = ctx->GetU32(2);
                ctx->SetU64(31, 0x001B51E4 + 4);
                // Adds the signed 16-bit table offset to the object pointer to form the first
                // argument: an object at 4096 with offset -8 passes 4088. Nothing overwrites
                // register 2 after this call, so the target's result becomes this function's
                // result.
                ctx->SetS32(4, ctx->GetS32(9) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(target, ctx, ram);
            } else {
                // Forwards the caller's five argument values unchanged, from their saved copies,
                // to sub_001FFDD8.
                ctx->SetU64(7, ctx->GetU64(17) + (ulong)ctx->GetU64(0));
                ctx->SetU64(8, ctx->GetU64(18) + (ulong)ctx->GetU64(0));
                ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(21) + (ulong)ctx->GetU64(0));
                ctx->SetU64(31, 0x001B5204 + 4);
                ctx->SetU64(6, ctx->GetU64(22) + (ulong)ctx->GetU64(0));
                sub_001FFDD8(ctx, ram);
                // A zero result ends the function with 0 in register 2; any other result goes on.
                // Register 2 is then loaded with the base 5308416 for the global read below.
                bool b2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 5308416);
                if (!b2) {
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 320)));
                    // The walk starts at the word at offset 320 when that word is nonzero, and
                    // otherwise at the object itself.
                    ctx->SetU64(17, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                    if (ctx->GetU64(3) != 0) {
                        ctx->SetU64(17, ctx->GetU64(3));
                    }
                    bool b3 = ctx->GetU64(17) == ctx->GetU64(0);
                    // Register 20 takes a word from a fixed address: 5308416 plus 4294944416 wraps
                    // in 32-bit arithmetic to 5285536. Its words at offsets 16 and 20 are the two
                    // limits in the byte check below, and it is also passed to sub_001C5470.
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(2) + 4294944416)));
                    if (!b3) {
                        // Register 19 points at a second scratch record at sp+32, and register 23
                        // holds the constant 1 compared against sub_001E2E40's result.
                        ctx->SetS32(19, ctx->GetS32(29) + 32);
                        ctx->SetS32(23, 1);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80)));
                        while (true) {
                            // Each node's word at offset 80 points to a table whose entry at 8 is
                            // a signed 16-bit offset and at 12 a function address. That function
                            // is called with the node plus the offset, and its result, kept in
                            // register 16, is the object examined for this node.
                            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
                            uint handler = ctx->GetU32(2);
                            ctx->SetU64(31, 0x001B523C + 4);
                            ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                            RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                            ctx->SetU64(16, ctx->GetU64(2) + (ulong)ctx->GetU64(0));
                            // The object's word at offset 232 points to a structure whose signed
                            // halfword at 92 gates further work; a zero there moves straight to
                            // the next node through offset 316.
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 232)));
                            ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 92)));
                            if (ctx->GetU64(3) == ctx->GetU64(0)) {
                                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 316)));
                            } else {
                                ctx->SetU64(31, 0x001B5258 + 4);
                                ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                                // A zero result from sub_00253D00 also skips to the next node; a
                                // nonzero one is kept in register 18 for sub_001E2E40.
                                sub_00253D00(ctx, ram);
                                ctx->SetU64(18, ctx->GetU64(2) + (ulong)ctx->GetU64(0));
                                bool b5 = ctx->GetU64(18) == ctx->GetU64(0);
                                ctx->SetU64(4, ctx->GetU64(29) + (ulong)ctx->GetU64(0));
                                if (!b5) {
                                    // The record at sp goes to sub_00248AF0 together with the
                                    // caller's register 5 pointer and register 6 value, and is
                                    // then passed as register 4 to each call below.
                                    ctx->SetU64(6, ctx->GetU64(22) + (ulong)ctx->GetU64(0));
                                    ctx->SetU64(31, 0x001B5270 + 4);
                                    ctx->SetU64(5, ctx->GetU64(21) + (ulong)ctx->GetU64(0));
                                    sub_00248AF0(ctx, ram);
                                    ctx->SetU64(31, 0x001B5278 + 4);
                                    ctx->SetU64(4, ctx->GetU64(29) + (ulong)ctx->GetU64(0));
                                    sub_00248DB8(ctx, ram);
                                    // The result of sub_00248DB8 plus the object's word at offset
                                    // 336 is passed to sub_00248DE8. Likewise, sub_00248DC0's
                                    // result plus the word at offset 340 goes to sub_00248DF8.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 336)));
                                    ctx->SetU64(4, ctx->GetU64(29) + (ulong)ctx->GetU64(0));
                                    ctx->SetU64(31, 0x001B5288 + 4);
                                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
                                    sub_00248DE8(ctx, ram);
                                    ctx->SetU64(31, 0x001B5290 + 4);
                                    ctx->SetU64(4, ctx->GetU64(29) + (ulong)ctx->GetU64(0));
                                    sub_00248DC0(ctx, ram);
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 340)));
                                    ctx->SetU64(4, ctx->GetU64(29) + (ulong)ctx->GetU64(0));
                                    ctx->SetU64(31, 0x001B52A0 + 4);
                                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(5));
                                    sub_00248DF8(ctx, ram);
                                    // Unlike the two sums above, this one adds the word at offset
                                    // 344 to the caller's register 6 value rather than to a call
                                    // result.
                                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 344)));
                                    ctx->SetU64(4, ctx->GetU64(29) + (ulong)ctx->GetU64(0));
                                    ctx->SetU64(31, 0x001B52B0 + 4);
                                    ctx->SetS32(5, ctx->GetS32(22) + ctx->GetS32(5));
                                    sub_00248E50(ctx, ram);
                                    // Bounds check on the signed bytes at sp and sp+1: register 2
                                    // ends as 0 only when 0 < byte0 < limit16 - 1 and 0 < byte1 <
                                    // limit20 - 1; otherwise it is 1. With limits 10 and 8, bytes
                                    // (3, 5) give 0, while (9, 5) or (0, 5) give 1.
                                    ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29))));
                                    bool b6 = ctx->GetS64(3) <= 0;
                                    ctx->SetS32(2, 1);
                                    if (!b6) {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 16)));
                                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0u);
                                        bool b7 = ctx->GetU64(2) == ctx->GetU64(0);
                                        ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 1)));
                                        if (b7) {
                                            ctx->SetS32(2, 1);
                                        } else {
                                            // Shifting left and then arithmetically right by 24
                                            // sign-extends the byte at sp+1, so values of 128 and
                                            // above count as negative and fail the check.
                                            ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                                            ctx->SetS32(3, ctx->GetS32(2) >> 24);
                                            bool b8 = ctx->GetS64(3) <= 0;
                                            ctx->SetS32(2, 1);
                                            if (!b8) {
                                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(20) + 20)));
                                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0u);
                                                bool b9 = ctx->GetU64(2) != ctx->GetU64(0);
                                                ctx->SetU64(2, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
                                                if (!b9) {
                                                    ctx->SetS32(2, 1);
                                                }
                                            }
                                        }
                                    }
                                    // Records that fail the check skip the sp+32 work but still
                                    // reach sub_00248BE0 with the record at sp.
                                    if (ctx->GetU64(2) != ctx->GetU64(0)) {
                                        ctx->SetU64(4, ctx->GetU64(29) + (ulong)ctx->GetU64(0));
                                    } else {
                                        // In range: sub_001C5470 is given the record at sp+32, the
                                        // global structure and the record at sp. Then sub_001E2E40
                                        // takes the sp+32 record together with the sub_00253D00
                                        // result.
                                        ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetU64(0));
                                        ctx->SetU64(5, ctx->GetU64(20) + (ulong)ctx->GetU64(0));
                                        ctx->SetU64(31, 0x001B5310 + 4);
                                        ctx->SetU64(6, ctx->GetU64(29) + (ulong)ctx->GetU64(0));
                                        sub_001C5470(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetU64(0));
                                        ctx->SetU64(31, 0x001B531C + 4);
                                        ctx->SetU64(5, ctx->GetU64(18) + (ulong)ctx->GetU64(0));
                                        sub_001E2E40(ctx, ram);
                                        ctx->SetU64(3, ctx->GetU64(2) + (ulong)ctx->GetU64(0));
                                        bool b10 = ctx->GetU64(3) == ctx->GetU64(23);
                                        ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetU64(0));
                                        if (!b10) {
                                            ctx->SetS32(2, 2);
                                            if (ctx->GetU64(3) != ctx->GetU64(2)) {
                                                ctx->SetS32(2, 12);
                                            }
                                        }
                                        // On this branch, sub_001E2B20 is called with the sp+32
                                        // record and 2 whatever sub_001E2E40 returned.
                                        ctx->SetU64(31, 0x001B533C + 4);
                                        ctx->SetS32(5, 2);
                                        sub_001E2B20(ctx, ram);
                                        ctx->SetU64(4, ctx->GetU64(29) + (ulong)ctx->GetU64(0));
                                    }
                                    // Both outcomes of the bounds check end with sub_00248BE0 on
                                    // the record at sp with 2 in register 5, before the walk
                                    // advances.
                                    ctx->SetU64(31, 0x001B5348 + 4);
                                    ctx->SetS32(5, 2);
                                    sub_00248BE0(ctx, ram);
                                }
                                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 316)));
                            }
                            // The walk stops when a node's word at offset 316 is zero; otherwise
                            // the next node's table pointer is loaded for the next pass.
                            if (ctx->GetU64(17) == ctx->GetU64(0)) break;
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(17) + 80)));
                        }
                    }
                    // Copies the caller's 8-byte pair to sp again and snaps each word by clearing
                    // its low 4 bits (AND with -16) and then setting bit 3. For example, 37
                    // becomes 32 and then 40, and -3 becomes -16 and then -8.
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(21) + 7));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(21)));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (uint)(ctx->GetU32(29) + 7));
                    ctx->SetS32(6, -16);
                    Ps2Memory.StoreDoubleRight(ctx, ram, 2, (uint)(ctx->GetU32(29)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29))));
                    ctx->SetU64(4, ctx->GetU64(21) + (ulong)ctx->GetU64(0));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(29) + 4)));
                    ctx->SetU64(5, ctx->GetU64(29) + (ulong)ctx->GetU64(0));
                    ctx->SetU64(2, ctx->GetU64(2) & (ulong)ctx->GetU64(6));
                    ctx->SetU64(3, ctx->GetU64(3) & (ulong)ctx->GetU64(6));
                    ctx->SetU64(2, ctx->GetU64(2) | 8UL);
                    ctx->SetU64(3, ctx->GetU64(3) | 8UL);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29)), ctx->GetU32(2));
                    ctx->SetU64(31, 0x001B5394 + 4);
                    Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(29) + 4), ctx->GetU32(3));
                    // sub_0011D130 receives the caller's register 5 pointer and the snapped pair
                    // at sp.
                    sub_0011D130(ctx, ram);
                    // XOR with 1 gives zero only for a result of exactly 1, and then the function
                    // returns 1. Any other result stores 3 at 4794404 (4784128 plus 10276) and
                    // returns 0.
                    ctx->SetU64(2, ctx->GetU64(2) ^ 1UL);
                    bool b4 = ctx->GetU64(2) != ctx->GetU64(0);
                    ctx->SetS32(2, 3);
                    if (b4) {
                        ctx->SetS32(3, 4784128);
                        Ps2Memory.Write32(ctx, ram, (uint)(ctx->GetU32(3) + 10276), ctx->GetU32(2));
                        ctx->SetU64(2, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
                    } else {
                        ctx->SetS32(2, 1);
                    }
                } else {
                    // sub_001FFDD8 returned zero, so the function returns 0 without walking any
                    // nodes.
                    ctx->SetU64(2, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
                }
            }
            // Epilogue shared by every path: reloads the eight saved 128-bit registers and
            // register 31, releases the 240-byte frame and passes the restored return address to
            // OnReturn.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
            ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 128)));
            ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 112)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 96)));
            ctx->SetS32(29, ctx->GetS32(29) + 240);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
