/*
 * Calls entry 0x1c8 of the object at offset 8 of the first argument, with two one-byte outputs on
 * the stack. It then acts only when the second argument's word at offset 12 is 0 or 1. In that
 * case it builds a record at sp+16 holding those bytes and passes it through its own table entry
 * and to each element of the pointer array named by the first argument's first word. Finally it
 * rewrites the record's table word.
 */
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Recompiled: sub_00131350
    /// </summary>
    public static unsafe void sub_00131350(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x131350, ctx, ram)) return;
        // 00131350: daddiu $sp, $sp, -0x60
        ctx->SetS32(29, (*ctx).GetS32(29) + -96);

        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(0x50)), (*ctx).GetVec(16));
        ctx->SetU64(6, (*ctx).GetU64(29) + (*ctx).GetU64(0));
        Ps2Memory.Write128(ctx, ram, (uint)((*ctx).GetU32(29) + (uint)(0x40)), (*ctx).GetVec(17));
        ctx->SetU64(16, (*ctx).GetU64(5) + (*ctx).GetU64(0));
        Ps2Memory.Write64(ctx, ram, (*ctx).GetU32(29) + (uint)(0x30), (*ctx).GetU64(31));
        ctx->SetU64(17, (*ctx).GetU64(4) + (*ctx).GetU64(0));
        // Both output bytes start at zero. Register 6 is sp, and register 7 is sp|1, which is sp+1
        // while the stack pointer is even.
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29), (byte)((*ctx).GetU32(0)));
        Ps2Memory.Write8(ctx, ram, (*ctx).GetU32(29) + (uint)(0x1), (byte)((*ctx).GetU32(0)));
        ctx->SetU64(7, (*ctx).GetU64(29) | (ulong)((1L) & 0xFFFFFFFFFFFFL));
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)(0x8)));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(8) + (uint)(0x330)));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + (uint)(0x1c8)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(0x1cc)));
        ctx->SetU64(31, 1250192ul);
        ctx->SetS32(4, (*ctx).GetS32(8) + (*ctx).GetS32(4));
        RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);

        // Any value other than 0 or 1 restores register 16 and returns; register 2 holds the 1 for
        // this comparison.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0xc)));
        bool modeZero = (*ctx).GetU64(3) == (*ctx).GetU64(0);
        ctx->SetS32(2, 1);
        if (!modeZero && !((*ctx).GetU64(3) == (*ctx).GetU64(2)))
        {
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x50)));
        }
        else
        {
            // The record has these words: 0 is 4, 4 is base-12776, 8 is the second argument's word
            // at offset 8, 12 is 2, then the byte at sp+1, the byte at sp, and a zero word.
            ctx->SetS32(2, 4915200);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16) + (uint)(0x8)));
            ctx->SetS32(2, (*ctx).GetS32(2) + -12776);
            ctx->SetS32(3, 4);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(0x14), (*ctx).GetU32(2));
            ctx->SetS32(6, (*ctx).GetS32(29) + 16);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(0x10), (*ctx).GetU32(3));
            ctx->SetS32(4, 2);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(0x18), (*ctx).GetU32(5));
            ctx->SetZ32(2, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(29) + (uint)(0x1)));
            ctx->SetZ32(3, (uint)Ps2Memory.Read8(ctx, ram, (*ctx).GetU32(29)));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(6) + (uint)(0xc), (*ctx).GetU32(4));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(0x20), (*ctx).GetU32(2));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(0x24), (*ctx).GetU32(3));
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(0x28), (*ctx).GetU32(0));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(29) + (uint)(0x14)));
            // The record's own entry 0x10 is called with sp+16 plus its adjustment, and register 5
            // still holds the word taken from offset 8.
            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
            ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + (uint)(0x10)));
            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(0x14)));
            ctx->SetU64(31, 1250296ul);
            ctx->SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
            RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);

            // This walk uses the same start/end pointers as the other routine: each element gets
            // entry 0x10 with the record, and the end pointer is reread after every call.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17)));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)(0x4)));
            bool listEmpty = (*ctx).GetU64(16) == (*ctx).GetU64(2);
            ctx->SetS32(2, 4915200);
            if (!listEmpty)
            {
                ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                while (true)
                {
                    ctx->SetS32(5, (*ctx).GetS32(29) + 16);
                    ctx->SetS32(16, (*ctx).GetS32(16) + 4);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(6) + (uint)(0x4)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, (*ctx).GetU32(2) + (uint)(0x10)));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(2) + (uint)(0x14)));
                    ctx->SetU64(31, 1250348ul);
                    ctx->SetS32(4, (*ctx).GetS32(6) + (*ctx).GetS32(4));
                    RuntimeDispatcher.CallIndirect((*ctx).GetU32(3), ctx, ram);

                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(17) + (uint)(0x4)));
                    if ((*ctx).GetU64(16) == (*ctx).GetU64(2))
                    {
                        break;
                    }

                    ctx->SetS32(6, (int)Ps2Memory.Read32(ctx, ram, (*ctx).GetU32(16)));
                }

                ctx->SetS32(2, 4915200);
            }

            // Both paths arrive here with register 2 at the base, so word 4 of the record becomes
            // base-3168.
            ctx->SetS32(2, (*ctx).GetS32(2) + -3168);
            Ps2Memory.Write32(ctx, ram, (*ctx).GetU32(29) + (uint)(0x14), (*ctx).GetU32(2));
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x50)));
        }

        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, (*ctx).GetU32(29) + (uint)(0x40)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (*ctx).GetU32(29) + (uint)(0x30)));
        ctx->SetS32(29, (*ctx).GetS32(29) + 96);

        RuntimeDispatcher.OnReturn(ctx, (*ctx).GetU32(31));
        return;
    }

}
