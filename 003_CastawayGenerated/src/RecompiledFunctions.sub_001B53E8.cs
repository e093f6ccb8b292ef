/*
 * Walks a chain of nodes that starts at the word at offset 320 of the object in register 4, or at
 * the object itself when that word is zero, following each node's word at offset 316 until it is
 * zero. For each node it gets an object through the node's table and, when that object passes two
 * checks, passes a record at sp through sub_00248AF0. If two signed bytes of that record lie
 * inside limits read from a global structure, it runs further calls on scratch records at sp+16
 * and sp+80. After the walk it calls sub_00250260 with the object and sub_001DE718 with the
 * object's word at offset 180. Registers 16 to 21 and 31 are saved in the frame so they can hold
 * the walk's state across calls.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated
{
    public static partial class RecompiledFunctions
    {
        // sub_001B53E8 - 0x001B53E8
        public static unsafe void sub_001B53E8(CpuContext* ctx, byte* ram)
        {
            // A true result from CheckEntry returns at once, before any frame is set up.
            if (RuntimeDispatcher.CheckEntry(0x001B53E8, ctx, ram)) return;
            // Sets up a 256-byte frame: saved registers sit at sp+144 to sp+255, and scratch
            // records at sp, sp+16 and sp+80. Register 3 gets the base 5308416 for the global read
            // below.
            ctx->SetS32(29, ctx->GetS32(29) + -256);
            ctx->SetS32(3, 5308416);
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 208), ctx->GetVec(18));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 192), ctx->GetVec(19));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 160), ctx->GetVec(21));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 240), ctx->GetVec(16));
            // Register 21 keeps the incoming object for the calls after the walk. Register 18 is
            // the current node, switched to the word at offset 320 when that word is nonzero.
            ctx->SetU64(21, ctx->GetU64(4) + (ulong)ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 224), ctx->GetVec(17));
            ctx->SetU64(18, ctx->GetU64(21) + (ulong)ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, (uint)(ctx->GetU32(29) + 176), ctx->GetVec(20));
            Ps2Memory.Write64(ctx, ram, (uint)(ctx->GetU32(29) + 144), ctx->GetU64(31));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 320)));
            if (ctx->GetU64(2) != 0) {
                ctx->SetU64(18, ctx->GetU64(2));
            }
            bool b1 = ctx->GetU64(18) == ctx->GetU64(0);
            // This is the same fixed word that sub_001B5138 reads: 5308416 plus 4294944416 wraps
            // to 5285536. Its words at 16 and 20 are the limits for the byte check.
            ctx->SetS32(19, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 4294944416)));
            if (!b1) {
                ctx->SetS32(20, ctx->GetS32(29) + 80);
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 80)));
                while (true) {
                    // Each pass calls the function at offset 12 of the node's table with the node
                    // plus the signed halfword at offset 8; the returned object goes in register
                    // 16.
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(3) + 8)));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(3) + 12)));
                    uint handler = ctx->GetU32(2);
                    ctx->SetU64(31, 0x001B543C + 4);
                    ctx->SetS32(4, ctx->GetS32(18) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                    ctx->SetU64(16, ctx->GetU64(2) + (ulong)ctx->GetU64(0));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(16) + 232)));
                    // The walk moves straight to the next node when the halfword at offset 92 of
                    // the structure at the object's offset 232 is zero, or when sub_00253D00
                    // returns zero.
                    ctx->SetS32(3, (int)(short)Ps2Memory.Read16(ctx, ram, (uint)(ctx->GetU32(2) + 92)));
                    if (ctx->GetU64(3) == ctx->GetU64(0)) {
                        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 316)));
                    } else {
                        ctx->SetU64(31, 0x001B5458 + 4);
                        ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                        sub_00253D00(ctx, ram);
                        ctx->SetU64(17, ctx->GetU64(2) + (ulong)ctx->GetU64(0));
                        if (ctx->GetU64(17) == ctx->GetU64(0)) {
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 316)));
                        } else {
                            ctx->SetU64(31, 0x001B546C + 4);
                            ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                            // Unlike sub_001B5138, the record at sp goes to sub_00248AF0 with the
                            // object plus 196 and the result of sub_00253EC0, not with the
                            // caller's arguments. Register 16 is advanced by 196 in place, so the
                            // unadjusted object pointer is no longer held.
                            sub_00253EC0(ctx, ram);
                            ctx->SetS32(16, ctx->GetS32(16) + 196);
                            ctx->SetU64(5, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                            ctx->SetU64(6, ctx->GetU64(2) + (ulong)ctx->GetU64(0));
                            ctx->SetU64(31, 0x001B5480 + 4);
                            ctx->SetU64(4, ctx->GetU64(29) + (ulong)ctx->GetU64(0));
                            sub_00248AF0(ctx, ram);
                            // Register 2 ends as 0 only when 0 < byte at sp < limit16 - 1 and 0 <
                            // byte at sp+1 < limit20 - 1, with both bytes sign-extended; otherwise
                            // it is 1. With limits 10 and 8, bytes (3, 5) pass, while (3, 7) fail
                            // because 7 is not below 7.
                            ctx->SetS32(3, (int)(sbyte)Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29))));
                            bool b2 = ctx->GetS64(3) <= 0;
                            ctx->SetS32(2, 1);
                            if (!b2) {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 16)));
                                ctx->SetS32(2, ctx->GetS32(2) + -1);
                                ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0u);
                                bool b3 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetZ32(2, Ps2Memory.Read8(ctx, ram, (uint)(ctx->GetU32(29) + 1)));
                                if (b3) {
                                    ctx->SetS32(2, 1);
                                } else {
                                    ctx->SetS32(2, (int)ctx->GetU32(2) << 24);
                                    ctx->SetS32(3, ctx->GetS32(2) >> 24);
                                    bool b4 = ctx->GetS64(3) <= 0;
                                    ctx->SetS32(2, 1);
                                    if (!b4) {
                                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(19) + 20)));
                                        ctx->SetS32(2, ctx->GetS32(2) + -1);
                                        ctx->SetU64(2, ctx->GetS64(3) < ctx->GetS64(2) ? 1u : 0u);
                                        bool b5 = ctx->GetU64(2) != ctx->GetU64(0);
                                        ctx->SetU64(2, ctx->GetU64(0) + (ulong)ctx->GetU64(0));
                                        if (!b5) {
                                            ctx->SetS32(2, 1);
                                        }
                                    }
                                }
                            }
                            bool b6 = ctx->GetU64(2) != ctx->GetU64(0);
                            ctx->SetU64(4, ctx->GetU64(29) + (ulong)ctx->GetU64(0));
                            if (!b6) {
                                // In range: register 16 is reused to point at the record at sp+16,
                                // which goes to sub_001C5470 with the global structure and the
                                // record at sp. It then goes to sub_001E2B78 together with the
                                // sub_00253D00 result.
                                ctx->SetS32(16, ctx->GetS32(29) + 16);
                                ctx->SetU64(5, ctx->GetU64(19) + (ulong)ctx->GetU64(0));
                                ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                                ctx->SetU64(31, 0x001B54E4 + 4);
                                ctx->SetU64(6, ctx->GetU64(29) + (ulong)ctx->GetU64(0));
                                sub_001C5470(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                                ctx->SetU64(31, 0x001B54F0 + 4);
                                ctx->SetU64(5, ctx->GetU64(17) + (ulong)ctx->GetU64(0));
                                sub_001E2B78(ctx, ram);
                                bool b7 = ctx->GetU64(2) == ctx->GetU64(0);
                                ctx->SetU64(5, ctx->GetU64(17) + (ulong)ctx->GetU64(0));
                                // The three extra calls run only on a nonzero sub_001E2B78 result:
                                // sub_001E2F80 with the sp+16 record and the sub_00253D00 result,
                                // sub_001E2AF0 with sp+80 and sp+16, and sub_001C5910 with the
                                // global structure, sp and sp+80.
                                if (!b7) {
                                    ctx->SetU64(31, 0x001B5500 + 4);
                                    ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                                    sub_001E2F80(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(20) + (ulong)ctx->GetU64(0));
                                    ctx->SetU64(31, 0x001B550C + 4);
                                    ctx->SetU64(5, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                                    sub_001E2AF0(ctx, ram);
                                    ctx->SetU64(4, ctx->GetU64(19) + (ulong)ctx->GetU64(0));
                                    ctx->SetU64(5, ctx->GetU64(29) + (ulong)ctx->GetU64(0));
                                    ctx->SetU64(31, 0x001B551C + 4);
                                    ctx->SetU64(6, ctx->GetU64(20) + (ulong)ctx->GetU64(0));
                                    sub_001C5910(ctx, ram);
                                }
                                // sub_001E2B20 with 2 runs for every in-range record, whether or
                                // not the extra calls ran.
                                ctx->SetU64(4, ctx->GetU64(16) + (ulong)ctx->GetU64(0));
                                ctx->SetU64(31, 0x001B5528 + 4);
                                ctx->SetS32(5, 2);
                                sub_001E2B20(ctx, ram);
                                ctx->SetU64(4, ctx->GetU64(29) + (ulong)ctx->GetU64(0));
                            }
                            // Every record that reached sub_00248AF0 is passed to sub_00248BE0
                            // with 2 before the walk advances.
                            ctx->SetU64(31, 0x001B5534 + 4);
                            ctx->SetS32(5, 2);
                            sub_00248BE0(ctx, ram);
                            ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 316)));
                        }
                    }
                    // A zero link word at offset 316 ends the walk; otherwise the next node's
                    // table pointer is loaded.
                    if (ctx->GetU64(18) == ctx->GetU64(0)) break;
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(18) + 80)));
                }
            }
            // After the walk, the saved object goes to sub_00250260, and then its word at offset
            // 180 goes to sub_001DE718.
            ctx->SetU64(31, 0x001B5548 + 4);
            ctx->SetU64(4, ctx->GetU64(21) + (ulong)ctx->GetU64(0));
            sub_00250260(ctx, ram);
            ctx->SetU64(31, 0x001B5550 + 4);
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (uint)(ctx->GetU32(21) + 180)));
            sub_001DE718(ctx, ram);
            // Restores the six saved registers and the return address, frees the 256-byte frame
            // and returns through OnReturn. Register 2 is not set here, so the caller sees
            // whatever sub_001DE718 left in it.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 240)));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 224)));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 208)));
            ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 192)));
            ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 176)));
            ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, (uint)(ctx->GetU32(29) + 160)));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (uint)(ctx->GetU32(29) + 144)));
            ctx->SetS32(29, ctx->GetS32(29) + 256);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    }
}
