/*
 * Does nothing unless the second argument (register 5) is nonzero. Otherwise it builds an object
 * in its own stack frame and hands it to sub_003C5DA8 with that argument. On a nonzero result it
 * reads a byte count from frame offset 16 and stores it in the low 24 bits of a word at first
 * argument plus 16. It then resizes a word range whose start and end pointers sit at first
 * argument plus 20 and 24 to count/4 words, and calls a handler found through second argument plus
 * 40. Both outcomes finish with sub_003D9AB0 on the frame object with 2.
 */
using Castaway.Core;
namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00449A40(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the function returns at once, before register 29 moves, so
        // there is no frame to unwind.
        if (RuntimeDispatcher.CheckEntry(0x449A40, ctx, ram)) return;
        // Reserves a 96-byte frame: offsets 80 and 64 keep registers 16 and 17, offset 48 keeps
        // the return address, and offset 0 holds the object passed to the helper calls. The
        // epilogue adds back exactly 96.
        ctx->SetS32(29, ctx->GetS32(29) + -96);
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 80), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(29) + 64), ctx->GetVec(17));
        // Adding register 0, which always reads zero, copies both arguments into registers 16 and
        // 17 so they outlive the calls below.
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        bool targetIsNull = ctx->GetU64(17) == ctx->GetU64(0);
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(29) + 48), ctx->GetU64(31));
        if (!targetIsNull)
        {
            ctx->SetU64(31, 0x449A64);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003D9A80(ctx, ram);
            ctx->SetS32(6, 1398013952);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            ctx->SetU64(6, ctx->GetU64(6) | 21060);
            ctx->SetS32(7, 1);
            ctx->SetU64(31, 0x449A80);
            ctx->SetS32(8, 1);
            sub_003C5DA8(ctx, ram);
            // Register 2 holds the call's result. When it is zero, only the closing sub_003D9AB0
            // call with 2 runs.
            bool acquired = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            if (!acquired)
            {
                ctx->SetU64(31, 0x449A90);
                ctx->SetS32(5, 2);
                sub_003D9AB0(ctx, ram);
            }
            else
            {
                ctx->SetU64(31, 0x449AA0);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                sub_003D9B48(ctx, ram);
                // Keeps the top byte of the word at first argument plus 16 and replaces its low 24
                // bits with the count from frame offset 16. For example, old 0x12ABCDEF and count
                // 0x40 give 0x12000040. Register 6 gets count/4, the needed number of words.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16)));
                ctx->SetS32(4, unchecked((int)0xff0000));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 16)));
                ctx->SetU64(4, ctx->GetU64(4) | 65535);
                ctx->SetS32(6, (int)(ctx->GetU32(5) >> 2));
                ctx->SetS32(2, unchecked((int)0xff000000));
                ctx->SetU64(3, ctx->GetU64(3) & ctx->GetU64(2));
                ctx->SetU64(5, ctx->GetU64(5) & ctx->GetU64(4));
                ctx->SetU64(3, ctx->GetU64(3) | ctx->GetU64(5));
                ctx->SetS32(7, ctx->GetS32(16) + 20);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(16) + 16), ctx->GetU32(3));
                // The byte distance from start to end, shifted right by 2, is the current word
                // count. It is compared unsigned with the needed count.
                ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(7) + 4)));
                ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(8));
                ctx->SetS32(2, ctx->GetS32(2) >> 2);
                ctx->SetU64(3, (ctx->GetU64(2) < ctx->GetU64(6)) ? 1UL : 0UL);
                if (ctx->GetU64(3) == ctx->GetU64(0))
                {
                    // With enough words, the end pointer is set to start plus needed*4. For start
                    // 0x1000, end 0x1020 and need 4, register 6 becomes 0x10 and 0x1010 is stored.
                    ctx->SetS32(2, (int)ctx->GetU32(6) << 2);
                    ctx->SetS32(5, ctx->GetS32(2) + ctx->GetS32(8));
                    ctx->SetU64(3, ctx->GetU64(4) + ctx->GetU64(0));
                    ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(3)) ? 1UL : 0UL);
                    bool reachedEnd = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetS32(6, ctx->GetS32(4) - ctx->GetS32(5));
                    if (!reachedEnd)
                    {
                        ctx->SetS32(5, ctx->GetS32(5) + 4);
                        while (true)
                        {
                            ctx->SetU64(2, (ctx->GetU64(5) < ctx->GetU64(3)) ? 1UL : 0UL);
                            if (ctx->GetU64(2) == ctx->GetU64(0)) break;
                            ctx->SetS32(5, ctx->GetS32(5) + 4);
                        }
                    }
                    ctx->SetS32(2, ctx->GetS32(4) - ctx->GetS32(6));
                    Ps2Memory.Write32(ctx, ram, (ctx->GetU32(7) + 4), ctx->GetU32(2));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                }
                else
                {
                    // With too few words, sub_0044E690 receives the address of the start pointer,
                    // the old end, the shortfall (need 5, have 2 gives 3) and frame offset 32.
                    ctx->SetU64(4, ctx->GetU64(7) + ctx->GetU64(0));
                    ctx->SetS32(6, ctx->GetS32(6) - ctx->GetS32(2));
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(4) + 4)));
                    ctx->SetU64(31, 0x449AFC);
                    ctx->SetS32(7, ctx->GetS32(29) + 32);
                    sub_0044E690(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17) + 40)));
                }
                // The start pointer is read again after the resize. The record at second argument
                // plus 40 supplies a signed 16-bit offset, added to the second argument, and a
                // handler address. The handler is called with that pointer, the start and the byte
                // count.
                ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16) + 20)));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (ctx->GetU32(3) + 24)));
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(3) + 28)));
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (ctx->GetU32(29) + 16)));
                uint handler = ctx->GetU32(2);
                ctx->SetU64(31, 0x449B5C);
                ctx->SetS32(4, ctx->GetS32(17) + ctx->GetS32(4));
                RuntimeDispatcher.CallIndirect(handler, ctx, ram);
                ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x449B68);
                ctx->SetS32(5, 2);
                sub_003D9AB0(ctx, ram);
            }
        }
        // Restores registers 16, 17 and 31 and frees the frame in reverse of the prologue, then
        // returns through the saved address.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 80)));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(29) + 64)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(29) + 48)));
        ctx->SetS32(29, ctx->GetS32(29) + 96);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
