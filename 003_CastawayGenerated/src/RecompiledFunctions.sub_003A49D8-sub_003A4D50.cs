/*
 * Each method carries out one MIPS routine on the CpuContext register file and on guest memory
 * through Ps2Memory. By MIPS convention register 29 is the stack pointer, 31 the return address, 0
 * reads as zero, 2 holds the result and 4 to 7 the arguments. sub_003A49D8 looks up a byte string
 * of length 5 to 12 in fixed tables, using a hash of its length and its first and last bytes.
 * sub_003A4BC0 and sub_003A4CA8 fill fields 8, 12 and 16 of an object after calling sub_003ACB48,
 * and sub_003A4C18 decrements the 16-bit count that field 12 points to. sub_003A4D00 and
 * sub_003A4D50 push an object onto a list and pass its field 12 on.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
        // Function at 0x003A49D8
        public static unsafe void sub_003A49D8(CpuContext* ctx, byte* ram)
        {
            // When CheckEntry reports true the body is skipped, so no register or memory is
            // touched and no frame is built.
            if (RuntimeDispatcher.CheckEntry(0x003A49D8u, ctx, ram)) return;
            // The 320-byte frame holds a 256-byte copy buffer at offsets 0 to 255, the return
            // address at 256, and registers 18, 17 and 16 at 272, 288 and 304, matching the reads
            // at the end.
            ctx->SetS32(29, ctx->GetS32(29) + -320);
            ctx->SetU64(6, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 272, ctx->GetVec(18));
            // Register 6 keeps the length argument (register 5) and register 18 keeps the string
            // address (register 4) across the later call.
            ctx->SetS32(2, ctx->GetS32(6) + -5);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 304, ctx->GetVec(16));
            ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 288, ctx->GetVec(17));
            // One unsigned test accepts lengths 5 to 12: length 5 gives 0 and length 12 gives 7,
            // both below 8. Length 13 gives 8 and is rejected, and length 4 gives -1, which
            // compares as a huge unsigned value and is rejected too.
            ctx->SetU64(2, (ulong)(ctx->GetU64(2) < 8 ? 1 : 0));
            var pc_4 = ((ctx->GetU64(2)) == (ctx->GetU64(0))); // beq
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 256, ctx->GetU64(31));
            var resultSet = false;
            if (!(pc_4))
            {
                // The source is 5177344 - 4736 = 5172608, the start of a 256-byte table that is
                // copied into the frame buffer.
                ctx->SetS32(3, 5177344);
                ctx->SetS32(3, ctx->GetS32(3) + -4736);
                // The low three bits choose between doubleword loads that need 8-byte alignment
                // and the left/right load pairs that work at any address.
                ctx->SetU64(2, ctx->GetU64(3) & 7u);
                var pc_3 = ((ctx->GetU64(2)) == (ctx->GetU64(0))); // beq
                // The destination is the start of the frame buffer at the stack pointer.
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                if (!(pc_3))
                {
                    // The end mark is source + 256, so the loop runs 8 passes of 32 bytes and
                    // stops when register 3 reaches it exactly.
                    ctx->SetS32(5, ctx->GetS32(3) + 256);
                    // Register 2 = string start + length, one past the last byte, so the read
                    // after the loop fetches the last byte.
                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(18));
                    bool cond;
                    do
                    {
                        // Each LoadDoubleLeft/LoadDoubleRight pair builds one possibly unaligned
                        // 8-byte value from the bytes at offsets +7 and +0, and the store pairs
                        // below write it back the same way.
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, ctx->GetU32(3) + 7);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 7, ctx->GetU32(3));
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 8, ctx->GetU32(3) + 15);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 8, ctx->GetU32(3) + 8);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 9, ctx->GetU32(3) + 23);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 9, ctx->GetU32(3) + 16);
                        Ps2Memory.LoadDoubleLeft(ctx, ram, 10, ctx->GetU32(3) + 31);
                        Ps2Memory.LoadDoubleRight(ctx, ram, 10, ctx->GetU32(3) + 24);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, ctx->GetU32(4) + 7);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 7, ctx->GetU32(4));
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 8, ctx->GetU32(4) + 15);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 8, ctx->GetU32(4) + 8);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 9, ctx->GetU32(4) + 23);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 9, ctx->GetU32(4) + 16);
                        Ps2Memory.StoreDoubleLeft(ctx, ram, 10, ctx->GetU32(4) + 31);
                        Ps2Memory.StoreDoubleRight(ctx, ram, 10, ctx->GetU32(4) + 24);
                        ctx->SetS32(3, ctx->GetS32(3) + 32);
                        // The exit test is taken before the destination advances, but both
                        // pointers still move by 32 on every pass.
                        cond = !(ctx->GetU64(3) == ctx->GetU64(5));
                        ctx->SetS32(4, ctx->GetS32(4) + 32);
                    }
                    while (cond);
                    // The last byte is zero-extended, so it is always 0 to 255 and indexes inside
                    // the 256-byte buffer.
                    ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) - 1)));
                }
                else
                {
                    ctx->SetS32(5, ctx->GetS32(3) + 256);
                    ctx->SetS32(2, ctx->GetS32(6) + ctx->GetS32(18));
                    bool cond;
                    do
                    {
                        // This variant copies the same 256 bytes with plain 64-bit reads and
                        // writes, because the source is 8-byte aligned.
                        ctx->SetU64(7, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3)));
                        ctx->SetU64(8, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 8));
                        ctx->SetU64(9, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 16));
                        ctx->SetU64(10, Ps2Memory.Read64(ctx, ram, ctx->GetU32(3) + 24));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4), ctx->GetU64(7));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 8, ctx->GetU64(8));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 16, ctx->GetU64(9));
                        Ps2Memory.Write64(ctx, ram, ctx->GetU32(4) + 24, ctx->GetU64(10));
                        ctx->SetS32(3, ctx->GetS32(3) + 32);
                        cond = !(ctx->GetU64(3) == ctx->GetU64(5));
                        ctx->SetS32(4, ctx->GetS32(4) + 32);
                    }
                    while (cond);
                    ctx->SetZ32(4, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(2) - 1)));
                }
                // The first byte is also zero-extended and is kept in register 8 for the
                // comparison further down.
                ctx->SetZ32(8, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(18))));
                ctx->SetS32(2, ctx->GetS32(29) + ctx->GetS32(4));
                ctx->SetZ32(3, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(2))));
                ctx->SetS32(4, ctx->GetS32(29) + ctx->GetS32(8));
                ctx->SetZ32(5, (uint)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(4))));
                // The hash is length + buffer[last] + buffer[first]. For example, length 6 with
                // buffer values 3 and 10 gives 19.
                ctx->SetS32(3, ctx->GetS32(6) + ctx->GetS32(3));
                ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(5));
                // Only a hash below 23 continues; anything else falls through to a result of 0.
                ctx->SetU64(2, (ulong)(ctx->GetU64(3) < 23 ? 1 : 0));
                var pc_2 = ((ctx->GetU64(2)) == (ctx->GetU64(0))); // beq
                ctx->SetS32(2, 4849664);
                if (!(pc_2))
                {
                    // Register 7 = 4849664 - 3352 is the base of a signed-byte table indexed by
                    // the hash. A value of 0 or more selects one entry, and a value of -14 or less
                    // selects a range of entries.
                    ctx->SetS32(7, ctx->GetS32(2) + -3352);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(7));
                    ctx->SetS32(4, (int)(sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3))));
                    var pc_1 = (ctx->GetS64(4) < 0); // bltz
                    ctx->SetS32(2, 4849664);
                    if (!(pc_1))
                    {
                        // Each entry is 8 bytes at 4849664 - 3456 + 8 × value, and its first word
                        // is the address of the bytes to compare against.
                        ctx->SetS32(4, (int)(ctx->GetU32(4)) << 3);
                        ctx->SetS32(2, ctx->GetS32(2) + -3456);
                        // Shifting left then right by 24 sign-extends the first byte, so it can
                        // equal the signed load of the entry's first byte.
                        ctx->SetS32(3, (int)(ctx->GetU32(8)) << 24);
                        ctx->SetS32(16, ctx->GetS32(4) + ctx->GetS32(2));
                        ctx->SetS32(3, ctx->GetS32(3) >> 24);
                        ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                        ctx->SetS32(2, (int)(sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))));
                        // If the first bytes differ, the result is 0 and sub_0047C808 is not
                        // called.
                        var pc_0 = !((ctx->GetU64(3)) == (ctx->GetU64(2))); // bne
                        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                        if (!(pc_0))
                        {
                            // The rest is compared from the second byte on, with register 4 =
                            // string + 1 and register 5 = entry bytes + 1. A zero returned in
                            // register 2 counts as a match.
                            ctx->SetS32(4, ctx->GetS32(18) + 1);
                            ctx->SetU64(31, 0x003A4B14u);
                            ctx->SetS32(5, ctx->GetS32(5) + 1);
                            sub_0047C808(ctx, ram);
                            var pc_5 = !((ctx->GetU64(2)) == (ctx->GetU64(0))); // bne
                            // Register 2 is cleared after the test, so a nonzero result from the
                            // call ends as 0 and a match ends as the entry address in register 16.
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (!(pc_5))
                            {
                                ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                            }
                        }
                        resultSet = true;
                    }
                    else
                    {
                        // Values from -13 to -1 select nothing and give 0.
                        ctx->SetU64(2, (ulong)(ctx->GetS64(4) < -13 ? 1 : 0));
                        var pc_6 = ((ctx->GetU64(2)) == (ctx->GetU64(0))); // beq
                        ctx->SetS32(3, -14);
                        if (!(pc_6))
                        {
                            ctx->SetS32(5, 4849664);
                            // The range is described by two bytes of the same table at index -14 -
                            // value. For example, a value of -16 reads bytes 2 and 3.
                            ctx->SetS32(3, ctx->GetS32(3) - ctx->GetS32(4));
                            ctx->SetS32(5, ctx->GetS32(5) + -3352);
                            ctx->SetS32(6, ctx->GetS32(3) + ctx->GetS32(7));
                            ctx->SetU64(3, ctx->GetU64(6) + ctx->GetU64(0));
                            ctx->SetS32(2, (int)(sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(6))));
                            ctx->SetS32(4, (int)(sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(3) + 1)));
                            ctx->SetS32(2, (int)(ctx->GetU32(2)) << 3);
                            // Unlike the single-entry path, the start here is 8 × first byte added
                            // to 4849664 - 3352. The end is start - 8 × second byte, so a second
                            // byte of -3 spans three entries.
                            ctx->SetS32(16, ctx->GetS32(2) + ctx->GetS32(5));
                            ctx->SetS32(4, (int)(ctx->GetU32(4)) << 3);
                            ctx->SetS32(17, ctx->GetS32(16) - ctx->GetS32(4));
                            // An empty or reversed range, with the start not below the end, gives
                            // 0 at once.
                            ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0));
                            var pc_7 = ((ctx->GetU64(2)) == (ctx->GetU64(0))); // beq
                            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
                            if (pc_7)
                            {
                                resultSet = true;
                            }
                            else
                            {
                                ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                while (true)
                                {
                                    // For each entry the first bytes are compared first, and
                                    // sub_0047C808 is only called when they are equal.
                                    ctx->SetS32(3, (int)(sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(18))));
                                    ctx->SetS32(2, (int)(sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(5))));
                                    var pc_8 = !((ctx->GetU64(3)) == (ctx->GetU64(2))); // bne
                                    if (pc_8)
                                    {
                                        ctx->SetS32(16, ctx->GetS32(16) + 8);
                                    }
                                    else
                                    {
                                        ctx->SetS32(5, ctx->GetS32(5) + 1);
                                        ctx->SetU64(31, 0x003A4B8Cu);
                                        ctx->SetS32(4, ctx->GetS32(18) + 1);
                                        sub_0047C808(ctx, ram);
                                        var pc_9 = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
                                        // Register 2 takes the entry address before the match
                                        // test, but on no match it is overwritten by the end check
                                        // below.
                                        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
                                        if (pc_9)
                                        {
                                            resultSet = true;
                                            break;
                                        }
                                        ctx->SetS32(16, ctx->GetS32(16) + 8);
                                    }
                                    // The scan ends when register 16 reaches the end address, and
                                    // register 2 is then reset to 0 after the loop.
                                    ctx->SetU64(2, (ulong)(ctx->GetU64(16) < ctx->GetU64(17) ? 1 : 0));
                                    var pc_10 = ((ctx->GetU64(2)) == (ctx->GetU64(0)));
                                    if (pc_10) break;
                                    ctx->SetS32(5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16))));
                                }
                            }
                        }
                    }
                }
            }
            // Every path that left no result, meaning a rejected length, a hash too large, values
            // -13 to -1 or an exhausted range, returns 0.
            if (!resultSet)
            {
                ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            }
            // Registers 16, 17, 18 and 31 are restored from the frame before it is released and
            // control returns.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 304));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 288));
            ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 272));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 256));
            ctx->SetS32(29, ctx->GetS32(29) + 320);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    
        // Function at 0x003A4BC0
        public static unsafe void sub_003A4BC0(CpuContext* ctx, byte* ram)
        {
            // The frame is 32 bytes: the return address at offset 0 and register 16 at 16.
            if (RuntimeDispatcher.CheckEntry(0x003A4BC0u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(5, 1);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x003A4BD8u);
            // Register 16 keeps the object address across the call and is returned at the end.
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            // sub_003ACB48 is called with the object and 1 before any field is set here.
            sub_003ACB48(ctx, ram);
            ctx->SetS32(4, 4849664);
            ctx->SetS32(2, 5177344);
            ctx->SetS32(2, ctx->GetS32(2) + -3536);
            ctx->SetS32(5, ctx->GetS32(4) + -2520);
            // Field 8 gets 5177344 - 3536, and field 12 gets the address 4849664 - 2520, which
            // holds a shared 16-bit count.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 12, ctx->GetU32(5));
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            // The shared count is incremented as a halfword, so 65535 wraps to 0.
            ctx->SetZ32(3, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) - 2520)));
            ctx->SetS32(3, ctx->GetS32(3) + 1);
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) - 2520, (ushort)(ctx->GetU32(3)));
            // Field 16 is cleared after the count update; sub_003A4D00 later uses this field as a
            // list link.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    
        // Function at 0x003A4C18
        public static unsafe void sub_003A4C18(CpuContext* ctx, byte* ram)
        {
            // The frame is 48 bytes: the return address at 0, register 17 at 16 and register 16 at
            // 32.
            if (RuntimeDispatcher.CheckEntry(0x003A4C18u, ctx, ram)) return;
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            ctx->SetS32(2, 5177344);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            ctx->SetS32(2, ctx->GetS32(2) + -3536);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            // Field 8 is set back to the same value that sub_003A4BC0 and sub_003A4CA8 store.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(2));
            // The halfword that field 12 points to is decremented, and the new value is stored
            // whether or not it reached zero.
            ctx->SetS32(7, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12)));
            ctx->SetZ32(2, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(7))));
            ctx->SetS32(2, ctx->GetS32(2) + -1);
            ctx->SetU64(3, ctx->GetU64(2) & 65535u);
            var pc_17 = !((ctx->GetU64(3)) == (ctx->GetU64(0))); // bne
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(7), (ushort)(ctx->GetU32(2)));
            // Only when the count drops to zero is sub_003AD7F8 called. Its arguments are the word
            // at 5439488 - 26344, the count's address, and the halfword at count + 4 plus 9.
            if (!(pc_17))
            {
                ctx->SetZ32(6, (uint)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(7) + 4)));
                ctx->SetS32(2, 5439488);
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26344)));
                ctx->SetU64(5, ctx->GetU64(7) + ctx->GetU64(0));
                ctx->SetU64(31, 0x003A4C6Cu);
                ctx->SetS32(6, ctx->GetS32(6) + 9);
                sub_003AD7F8(ctx, ram);
            }
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003A4C78u);
            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
            // sub_003ACCC8 then runs on the object with a second argument of 0, on every path.
            sub_003ACCC8(ctx, ram);
            // If bit 0 of the second argument is set, sub_003AD7F8 is called with the same first
            // word, the object itself and 20.
            ctx->SetU64(2, ctx->GetU64(17) & 1u);
            var pc_16 = ((ctx->GetU64(2)) == (ctx->GetU64(0))); // beq
            ctx->SetS32(2, 5439488);
            if (!(pc_16))
            {
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                ctx->SetS32(4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 26344)));
                ctx->SetU64(31, 0x003A4C94u);
                ctx->SetS32(6, 20);
                sub_003AD7F8(ctx, ram);
            }
            // Register 2 is left as set by the last call made.
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    
        // Function at 0x003A4CA8
        public static unsafe void sub_003A4CA8(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003A4CA8u, ctx, ram)) return;
            // The frame is laid out like sub_003A4C18's; registers 16 and 17 keep the object and
            // the second argument across both calls.
            ctx->SetS32(29, ctx->GetS32(29) + -48);
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
            ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
            ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetU64(31, 0x003A4CC8u);
            ctx->SetS32(5, 1);
            // As in sub_003A4BC0, sub_003ACB48 receives the object and 1 first.
            sub_003ACB48(ctx, ram);
            ctx->SetS32(3, 5177344);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetS32(3, ctx->GetS32(3) + -3536);
            ctx->SetS32(4, ctx->GetS32(16) + 12);
            ctx->SetU64(31, 0x003A4CE0u);
            // Field 8 is written before sub_003B5168, which is called with the address of field 12
            // and the second argument, instead of using the shared count.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 8, ctx->GetU32(3));
            sub_003B5168(ctx, ram);
            // The object is returned, and field 16 is cleared after the call returns.
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 16, ctx->GetU32(0));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
            ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 48);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    
        // Function at 0x003A4D00
        public static unsafe void sub_003A4D00(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003A4D00u, ctx, ram)) return;
            ctx->SetS32(2, 4849664);
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            // The word at 4849664 - 2496 is a list head. The object is pushed on the front by
            // saving the old head in field 16 and then storing the object as the new head.
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 2496)));
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            ctx->SetS32(5, 33);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(16, ctx->GetS32(3) + 12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(6));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003A4D30u);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) - 2496, ctx->GetU32(3));
            // sub_003B3BD8 is called with field 12's address and 33. A nonzero result leads to
            // sub_003A77B0 on the same address, and register 2 keeps the result of whichever call
            // ran last.
            sub_003B3BD8(ctx, ram);
            if ((ctx->GetU64(2)) == (ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            }
            else
            {
                ctx->SetU64(31, 0x003A4D40u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003A77B0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    
        // Function at 0x003A4D50
        public static unsafe void sub_003A4D50(CpuContext* ctx, byte* ram)
        {
            if (RuntimeDispatcher.CheckEntry(0x003A4D50u, ctx, ram)) return;
            // The body matches sub_003A4D00 step for step, differing only in the return addresses
            // stored in register 31 before each call.
            ctx->SetS32(2, 4849664);
            ctx->SetS32(29, ctx->GetS32(29) + -32);
            ctx->SetS32(6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) - 2496)));
            ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
            Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(16));
            ctx->SetS32(5, 33);
            Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
            ctx->SetS32(16, ctx->GetS32(3) + 12);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 16, ctx->GetU32(6));
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            ctx->SetU64(31, 0x003A4D80u);
            // The object becomes the new list head after its field 16 has taken the old head.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(2) - 2496, ctx->GetU32(3));
            sub_003B3BD8(ctx, ram);
            // A zero result from sub_003B3BD8 skips sub_003A77B0; either way only register 16 and
            // the return address are restored.
            if ((ctx->GetU64(2)) == (ctx->GetU64(0)))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            }
            else
            {
                ctx->SetU64(31, 0x003A4D90u);
                ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                sub_003A77B0(ctx, ram);
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
            }
            ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(29, ctx->GetS32(29) + 32);
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
        }
    
}
