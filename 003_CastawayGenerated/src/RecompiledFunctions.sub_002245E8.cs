/*
 * Tests whether an entry found for the register-4 object matches a key, leaving 1 for a match, 0
 * for none and -1 on failure in register 2. A descriptor in register 6 supplies the key word at
 * offset 0, a halfword at 4, a byte at 6 and a flag byte at 7. sub_00235968 must not return -1 and
 * sub_00255750 must return nonzero before any comparison runs. Flag masks are tested in the order
 * 4, 1, 2, and with none set the key is compared through sub_001D9E90, directly or after
 * sub_001D9E48.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;
namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// func_002245E8 @ 0x002245E8
    /// </summary>
    public static unsafe void sub_002245E8(CpuContext* ctx, byte* ram)
    {
        // Returns at once when the dispatcher has taken over this entry address.
        if (RuntimeDispatcher.CheckEntry(0x002245E8, ctx, ram)) return;
        // The 128-byte frame holds saved registers at sp+32..127, the return address at sp+16 and
        // the key copy at sp+4; sp itself is passed in register 9, and the halfword at sp is read
        // after the call.
        ctx->SetS32(29, (ctx->GetS32(29) + -128));
        ctx->SetU64(7, (ctx->GetU64(0) + ctx->GetU64(0))); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(16));
        ctx->SetU64(8, (ctx->GetU64(0) + ctx->GetU64(0))); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(17));
        // Register 16 keeps the descriptor pointer and register 17 the register-4 object; register
        // 4 itself stays the first argument of sub_00235968.
        ctx->SetU64(16, (ctx->GetU64(6) + ctx->GetU64(0))); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(18));
        ctx->SetU64(17, (ctx->GetU64(4) + ctx->GetU64(0))); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(20));
        ctx->SetU64(9, (ctx->GetU64(29) + ctx->GetU64(0))); // move
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(21));
        ctx->SetU64(10, (ctx->GetU64(0) + ctx->GetU64(0))); // move
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // sub_00235968 gets the descriptor byte at offset 6 and signed halfword at offset 4, zeros
        // in registers 7, 8 and 10 and sp in register 9; register 18 keeps the key word.
        ctx->SetZ32(5, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 6));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 4));
        ctx->SetU64(31, 0x224630UL); // jal
        ctx->SetS32(18, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        sub_00235968(ctx, ram); // jal
        ctx->SetS32(3, -1);
        // Only a result other than -1 continues; -1 is returned unchanged.
        if (ctx->GetU64(2) != ctx->GetU64(3))
        {
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 180));
            ctx->SetU64(31, 0x22464CUL); // jal
            // sub_00255750 gets the word at offset 180 of the register-17 object and the signed
            // halfword at sp; zero selects the failure path.
            ctx->SetS32(5, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            sub_00255750(ctx, ram); // jal
            bool found = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(4, 5308416);
            if (!found)
            {
                ctx->SetS32(2, 1);
                // Stores 1 at the address that wraps to 22272 bytes below 5308416, writes 23 at
                // offset 72 and makes the table call at 56/60 of the object named by word 80 with
                // 23, then returns -1.
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(4) + 4294945024, ctx->GetU32(2));
                ctx->SetS32(3, 23);
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 80));
                ctx->SetS32(5, 23);
                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 72, (ushort)ctx->GetU32(3));
                ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 56));
                ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 60));
                uint target = ctx->GetU32(3);
                ctx->SetU64(31, 0x22467CUL); // jal
                ctx->SetS32(4, (ctx->GetS32(17) + ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(target, ctx, ram); // jalr
                ctx->SetS32(2, -1);
            }
            else
            {
                // The word at offset 236 of the found entry is the object compared below; when it
                // is zero the result is 0 and no flag is checked.
                ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 236));
                bool noObject = ctx->GetU64(20) == ctx->GetU64(0);
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0))); // move
                if (!noObject)
                {
                    ctx->SetZ32(6, (uint)Ps2Memory.Read8(ctx, ram, ctx->GetU32(16) + 7));
                    // Mask 4 wins first: halfwords at offsets 116 (high) and 118 (low) combine,
                    // e.g. 0x0001 and 0x0002 give 0x00010002, and the result is 1 only if
                    // sub_001D9E90 of the object equals it.
                    ctx->SetU64(2, (ctx->GetU64(6) & 4UL));
                    bool flag4Clear = ctx->GetU64(2) == ctx->GetU64(0);
                    ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0))); // move
                    if (!flag4Clear)
                    {
                        ctx->SetS32(16, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 116));
                        ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(17) + 118));
                        ctx->SetS32(16, (int)ctx->GetU32(16) << 16);
                        ctx->SetU64(31, 0x2246B8UL); // jal
                        ctx->SetU64(16, (ctx->GetU64(16) | ctx->GetU64(2)));
                        sub_001D9E90(ctx, ram); // jal
                        bool differs = ctx->GetU64(2) != ctx->GetU64(16);
                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0))); // move
                        if (!differs)
                            ctx->SetS32(2, 1);
                    }
                    else
                    {
                        ctx->SetU64(2, (ctx->GetU64(6) & 1UL));
                        bool flag1Clear = ctx->GetU64(2) == ctx->GetU64(0);
                        ctx->SetS32(4, 5308416);
                        if (!flag1Clear)
                        {
                            // Mask 1: the key's low byte picks a chain head at base + 84 + 4 ×
                            // byte, base being the word read 22884 bytes below 5308416; a key
                            // ending in 0x03 uses base + 96.
                            ctx->SetU64(3, (ctx->GetU64(18) & 255UL));
                            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 4294944412));
                            ctx->SetS32(3, (int)ctx->GetU32(3) << 2);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(18));
                            // The key is stored at sp+4 and reloaded on each pass; register 19
                            // tracks the previous node, 0 while at the head, and register 18 keeps
                            // the head's address.
                            ctx->SetS32(21, (ctx->GetS32(29) + 4));
                            ctx->SetS32(2, (ctx->GetS32(2) + 84));
                            ctx->SetU64(19, (ctx->GetU64(0) + ctx->GetU64(0))); // move
                            ctx->SetS32(2, (ctx->GetS32(2) + ctx->GetS32(3)));
                            ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
                            ctx->SetU64(18, (ctx->GetU64(2) + ctx->GetU64(0))); // move
                            bool matched = false;
                            while (true)
                            {
                                // The chain links through the word at offset 212 and ends at 0,
                                // which leaves the loop with result 0.
                                bool atEnd = ctx->GetU64(17) == ctx->GetU64(0);
                                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0))); // move
                                if (atEnd)
                                    break;
                                ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(21)));
                                ctx->SetU64(31, 0x224718UL); // jal
                                ctx->SetU64(4, (ctx->GetU64(17) + ctx->GetU64(0))); // move
                                sub_001D9E90(ctx, ram); // jal
                                // A node matches when sub_001D9E90 of that node returns the key.
                                if (ctx->GetU64(16) == ctx->GetU64(2))
                                {
                                    matched = true;
                                    break;
                                }
                                ctx->SetU64(19, (ctx->GetU64(17) + ctx->GetU64(0))); // move
                                ctx->SetS32(17, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212));
                            }
                            if (matched)
                            {
                                // A match that was not first is unlinked from its predecessor and
                                // made the new head, so a repeat lookup of the same key finds it
                                // at once.
                                if (ctx->GetU64(19) != ctx->GetU64(0))
                                {
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 212));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 212, ctx->GetU32(2));
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 212, ctx->GetU32(3));
                                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18), ctx->GetU32(17));
                                }
                                bool entryNull = ctx->GetU64(17) == ctx->GetU64(0);
                                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0))); // move
                                if (!entryNull)
                                {
                                    // The result is 1 only when word 8 of the matched node equals
                                    // word 8 of the compared object.
                                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
                                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 8));
                                    bool mismatch = ctx->GetU64(3) != ctx->GetU64(2);
                                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0))); // move
                                    if (!mismatch)
                                        ctx->SetS32(2, 1);
                                }
                            }
                        }
                        else
                        {
                            ctx->SetU64(2, (ctx->GetU64(6) & 2UL));
                            bool flag2Clear = ctx->GetU64(2) == ctx->GetU64(0);
                            // Mask 2 writes the key in the layout mask 4 reads back, high 16 bits
                            // at offset 116 and low 16 bits at 118, and returns 1.
                            ctx->SetS32(2, (ctx->GetS32(18) >> 16));
                            if (!flag2Clear)
                            {
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 118, (ushort)ctx->GetU32(18));
                                Ps2Memory.Write16(ctx, ram, ctx->GetU32(17) + 116, (ushort)ctx->GetU32(2));
                                ctx->SetS32(2, 1);
                            }
                            else
                            {
                                ctx->SetU64(31, 0x22477CUL); // jal
                                ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0))); // move
                                sub_001D9E90(ctx, ram); // jal
                                // With no mask set, a direct match gives 1; otherwise the result
                                // of sub_001D9E48 goes through sub_001D9E90 and must equal the key
                                // for 1, else 0.
                                if (ctx->GetU64(2) == ctx->GetU64(18))
                                {
                                    ctx->SetS32(2, 1);
                                }
                                else
                                {
                                    ctx->SetU64(31, 0x22478CUL); // jal
                                    ctx->SetU64(4, (ctx->GetU64(20) + ctx->GetU64(0))); // move
                                    sub_001D9E48(ctx, ram); // jal
                                    ctx->SetU64(31, 0x224794UL); // jal
                                    ctx->SetU64(4, (ctx->GetU64(2) + ctx->GetU64(0))); // move
                                    sub_001D9E90(ctx, ram); // jal
                                    ctx->SetU64(3, (ctx->GetU64(2) + ctx->GetU64(0))); // move
                                    bool same = ctx->GetU64(3) == ctx->GetU64(18);
                                    ctx->SetS32(2, 1);
                                    if (!same)
                                        ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0))); // move
                                }
                            }
                        }
                    }
                }
            }
        }
        else
        {
            ctx->SetS32(2, -1);
        }
        // Restores the saved registers and return address, frees the frame and returns through the
        // dispatcher with the result in register 2.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, (ctx->GetS32(29) + 128));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31)); // jr
    }
}
