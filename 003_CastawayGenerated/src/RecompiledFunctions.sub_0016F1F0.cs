/*
 * Tests whether a line starting at the point passed in register 6 and running along the vector
 * passed in register 5 crosses an axis-aligned box built from the object whose pointer arrives in
 * register 7, returning 1 or 0 in register 2. When sub_00254090 returns zero, the box corners come
 * from a table call reached through the object's field at 0x18, and sub_0018C4E8 may then shift
 * their third components. Otherwise they come from a centre vector widened by 0.5 on each axis, or
 * the function returns 0 early. sub_003C5AA0 and sub_003D9498 then run on the box before a
 * three-pass slab loop. A hit writes the exit parameter to the address from register 9 and the
 * point reached to the address from register 8.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_0016F1F0(CpuContext* ctx, byte* ram)
    {
        // When the dispatcher reports this entry as handled, the body is skipped before any frame
        // is allocated, so nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(unchecked((uint)0x0016F1F0U), ctx, ram))
            return;
        // Allocates a 0x160-byte frame. The minimum corner is at 0x10 and the maximum at 0x1C,
        // with 12 bytes each. 0x30 holds scratch space and later the start point. The return
        // address is saved at 0xB0, registers 16–23 at 0xC0–0x130, and float registers 20–23 at
        // 0x140–0x158.
        ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + (int)(int)-0x160));
        // Registers 16–23 are saved before reuse. The interleaved moves copy the values from
        // registers 7, 6, 5, 9 and 8 into registers 16, 18, 21, 22 and 23 so they survive the
        // calls below.
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x130U), ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x110U), ctx->GetVec(18));
        ctx->SetU64(16, (ctx->GetU64(7) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0xE0U), ctx->GetVec(21));
        ctx->SetU64(18, (ctx->GetU64(6) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0xD0U), ctx->GetVec(22));
        ctx->SetU64(21, (ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0xC0U), ctx->GetVec(23));
        ctx->SetU64(22, (ctx->GetU64(9) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x120U), ctx->GetVec(17));
        ctx->SetU64(23, (ctx->GetU64(8) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x100U), ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0xF0U), ctx->GetVec(20));
        // The return address and float registers 20–23 are saved here because the calls and the
        // loop below overwrite them.
        Ps2Memory.Write64(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0xB0U), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x158U), ctx->GetFpuBits(23));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x150U), ctx->GetFpuBits(22));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x148U), ctx->GetFpuBits(21));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x140U), ctx->GetFpuBits(20));
        // Zeroes the three words at 0x30 with the zero register.
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x38U), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x34U), ctx->GetU32(0));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x30U), ctx->GetU32(0));
        // Loads the word at object+0x390 as the only argument set up for sub_00254090.
        ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (unchecked(ctx->GetU32(16) + (uint)0x390U)))));
        // Each Left/Right load pair at +7/+0, plus a word at +8, moves 12 possibly unaligned
        // bytes. This group copies the zero vector to 0x1C, and the next copies that to 0x10, so
        // both corner slots start at zero.
        Ps2Memory.LoadDoubleLeft(ctx, ram, 2, (unchecked(ctx->GetU32(29) + (uint)0x37U)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 2, (unchecked(ctx->GetU32(29) + 0x30U)));
        ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (unchecked(ctx->GetU32(29) + 0x38U)))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 2, (unchecked(ctx->GetU32(29) + (uint)0x23U)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 2, (unchecked(ctx->GetU32(29) + (uint)0x1CU)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x24U), ctx->GetU32(3));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (unchecked(ctx->GetU32(29) + (uint)0x23U)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (unchecked(ctx->GetU32(29) + (uint)0x1CU)));
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (unchecked(ctx->GetU32(29) + (uint)0x24U)))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (unchecked(ctx->GetU32(29) + (uint)0x17U)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, unchecked(ctx->GetU32(29) + (uint)0x10U));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x18U), ctx->GetU32(8));
        // Register 31 receives the continuation address before every call and serves as the
        // callee's return address.
        ctx->SetU64(31, (uint)0x0016F284U);
        sub_00254090(ctx, ram);
        // A zero result selects the table-built box. Any other result selects the centre-built
        // box, or an early return of 0.
        if ((ctx->GetU64(2) == ctx->GetU64(0)))
        {
            // This path sets only register 3, the table pointer, and then drops straight to the
            // table call after the else block.
            ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (unchecked(ctx->GetU32(16) + (uint)0x18U)))));
        }
        else
        {
            // Register 4 ends as 1 if the word at object+0x770 is nonzero. It also ends as 1 when
            // that word is zero but the one at object+0x7A0 is not, and it ends as 0 otherwise.
            ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (unchecked(ctx->GetU32(16) + (uint)0x770U)))));
            ctx->SetU64(4, (ctx->GetU64(0) + ctx->GetU64(0)));
            bool v0NonZero = !((ctx->GetU64(2) == ctx->GetU64(0)));
            {
                // This load runs whichever way the 0x770 test went. Its value decides the early
                // exit below.
                ctx->SetS32(3, unchecked((int)Ps2Memory.Read32(ctx, ram, (unchecked(ctx->GetU32(16) + (uint)0x79CU)))));
            }
            if (!v0NonZero)
            {
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (unchecked(ctx->GetU32(16) + (uint)0x7A0U)))));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                    goto AfterFlagSet;
            }
            ctx->SetS32(4, 1);
        AfterFlagSet:
            bool v1IsZero = ctx->GetU64(3) == ctx->GetU64(0);
            // Register 2 is cleared first so that both early exits below return 0.
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            // A zero word at object+0x79C ends the call with result 0 after the full restore.
            if (v1IsZero)
            {
                goto RestoreFrame;
            }
            // When the flag is set, the call returns 0. Register 16 is reloaded here and control
            // jumps past its reload at RestoreFrame, with the same result.
            if (!((ctx->GetU64(4) == ctx->GetU64(0))))
            {
                ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x130U)));
                goto RestoreRest;
            }
            else
            {
                // A null pointer at object+0x3C8 counts as 0, and 0 < 4 selects the table call.
                // Otherwise the signed word at pointer+0x18 is compared with 4. For example, a
                // value of 5 gives 0 and routes to sub_003F4668.
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (unchecked(ctx->GetU32(16) + (uint)0x3C8U)))));
                if ((ctx->GetU64(2) == ctx->GetU64(0)))
                {
                    ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                    ctx->SetU64(2, (ulong)((((long)ctx->GetS64(2)) < ((long)4)) ? 1 : 0));
                }
                else
                {
                    ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (unchecked(ctx->GetU32(2) + (uint)0x18U)))));
                    ctx->SetU64(2, (ulong)((((long)ctx->GetS64(2)) < ((long)4)) ? 1 : 0));
                }
                if (!((ctx->GetU64(2) == ctx->GetU64(0))))
                {
                    // Register 6 takes the object's first word, which serves as the table base for
                    // the call at 0xF8/0xFC.
                    ctx->SetS32(6, unchecked((int)Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(16)))));
                }
                else
                {
                    // Calls sub_003F4668 with the object+0x39C pointer, the value 3 and an output
                    // buffer at 0x40. The 12 bytes at buffer offset 0x30 (frame 0x70) are then
                    // copied into 0x30 as the box centre.
                    ctx->SetS32(4, unchecked((int)ctx->GetS32(16) + (int)(int)0x39C));
                    ctx->SetS32(5, 3);
                    ctx->SetU64(31, (uint)0x0016F2E8U);
                    ctx->SetS32(6, unchecked((int)ctx->GetS32(29) + (int)(int)0x40));
                    sub_003F4668(ctx, ram);
                    Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (unchecked(ctx->GetU32(29) + (uint)0x77U)));
                    Ps2Memory.LoadDoubleRight(ctx, ram, 3, (unchecked(ctx->GetU32(29) + 0x70U)));
                    ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (unchecked(ctx->GetU32(29) + (uint)0x78U)))));
                    Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (unchecked(ctx->GetU32(29) + (uint)0x37U)));
                    Ps2Memory.StoreDoubleRight(ctx, ram, 3, (unchecked(ctx->GetU32(29) + 0x30U)));
                    Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x38U), ctx->GetU32(4));
                    // Register 17 is set to frame+0x30, as on every other path. The slab loop
                    // later walks the start point through it.
                    ctx->SetS32(17, unchecked((int)ctx->GetS32(29) + (int)(int)0x30));
                    // The flag is always 1, so this path always skips the table call below.
                    int skipIndirect = 1;
                    if (skipIndirect != 0)
                        goto AfterOffsetCall;
                }
                // Table call. Register 5 points to 0x30, which is read back as the centre
                // afterwards. The function pointer is the word at table+0xFC. The signed 16-bit
                // value at table+0xF8 is added to the object pointer to form register 4.
                ctx->SetS32(3, unchecked((int)ctx->GetS32(29) + (int)(int)0x30));
                ctx->SetU64(5, (ctx->GetU64(3) + ctx->GetU64(0)));
                ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (unchecked(ctx->GetU32(6) + (uint)0xF8U)))));
                ctx->SetU64(17, (ctx->GetU64(3) + ctx->GetU64(0)));
                ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (unchecked(ctx->GetU32(6) + (uint)0xFCU)))));
                uint offsetTarget = (ctx->GetU32(2));
                ctx->SetU64(31, (uint)0x0016F324U);
                ctx->SetS32(4, unchecked((int)ctx->GetS32(16) + (int)ctx->GetS32(4)));
                RuntimeDispatcher.CallIndirect(offsetTarget, ctx, ram);
            }
        AfterOffsetCall:
            ctx->SetS32(1, unchecked((int)0x3f000000));
            ctx->SetFpuBits(0, ctx->GetU32(1));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 0x30U)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x34U)));
            ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x38U)));
            ctx->F[4] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
            ctx->F[5] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
            ctx->F[6] = Ps2Float.Add(ctx->F[3], ctx->F[0]);
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x90U), ctx->GetFpuBits(4));
            ctx->F[2] = Ps2Float.Sub(ctx->F[2], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x94U), ctx->GetFpuBits(5));
            ctx->F[3] = Ps2Float.Sub(ctx->F[3], ctx->F[0]);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x98U), ctx->GetFpuBits(6));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x80U), ctx->GetFpuBits(1));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x84U), ctx->GetFpuBits(2));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x88U), ctx->GetFpuBits(3));
            // Copies the min corner to 0x10 and the max corner to 0x1C, the slots that the table
            // path fills too.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 7, (unchecked(ctx->GetU32(29) + (uint)0x87U)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 7, (unchecked(ctx->GetU32(29) + (uint)0x80U)));
            ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (unchecked(ctx->GetU32(29) + (uint)0x88U)))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (unchecked(ctx->GetU32(29) + (uint)0x17U)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 7, unchecked(ctx->GetU32(29) + (uint)0x10U));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x18U), ctx->GetU32(8));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 3, (unchecked(ctx->GetU32(29) + (uint)0x97U)));
            Ps2Memory.LoadDoubleRight(ctx, ram, 3, (unchecked(ctx->GetU32(29) + 0x90U)));
            ctx->SetS32(4, unchecked((int)Ps2Memory.Read32(ctx, ram, (unchecked(ctx->GetU32(29) + (uint)0x98U)))));
            Ps2Memory.StoreDoubleLeft(ctx, ram, 3, (unchecked(ctx->GetU32(29) + (uint)0x23U)));
            Ps2Memory.StoreDoubleRight(ctx, ram, 3, (unchecked(ctx->GetU32(29) + (uint)0x1CU)));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x24U), ctx->GetU32(4));
            // Sets register 16 to the box at 0x10. The flag is always 1, so control joins
            // ComputeBounds with registers 16 and 17 laid out as on the table path.
            ctx->SetS32(16, unchecked((int)ctx->GetS32(29) + (int)(int)0x10));
            int skipOriginCall = 1;
            if (skipOriginCall != 0)
                goto ComputeBounds;
        }
        // Table path. Register 4 becomes object+4 plus the signed 16-bit value at table+0x20, and
        // the word at table+0x24 is called. The pointer it returns is read as six floats: the
        // first three are copied to the min corner, the next three to the max.
        ctx->SetS32(5, unchecked((int)ctx->GetS32(16) + (int)(int)4));
        ctx->SetS32(4, unchecked((int)(short)Ps2Memory.Read16(ctx, ram, (unchecked(ctx->GetU32(3) + (uint)0x20U)))));
        ctx->SetS32(2, unchecked((int)Ps2Memory.Read32(ctx, ram, (unchecked(ctx->GetU32(3) + (uint)0x24U)))));
        uint originTarget = (ctx->GetU32(2));
        ctx->SetU64(31, (uint)0x0016F3B4U);
        ctx->SetS32(4, unchecked((int)ctx->GetS32(5) + (int)ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(originTarget, ctx, ram);
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, unchecked(ctx->GetU32(2) + (uint)0x7U));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(2)));
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (unchecked(ctx->GetU32(2) + (uint)0x8U)))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (unchecked(ctx->GetU32(29) + (uint)0x17U)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, unchecked(ctx->GetU32(29) + (uint)0x10U));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x18U), ctx->GetU32(8));
        // sub_0018C4E8 receives object+0x140, an output slot at 0xA0 and object+0x45C. Float
        // register 12 holds 0x447a0000, the IEEE-754 bit pattern of 1000.0.
        ctx->SetS32(6, unchecked((int)ctx->GetS32(16) + (int)(int)0x45C));
        ctx->SetS32(1, unchecked((int)0x447a0000));
        ctx->SetFpuBits(12, ctx->GetU32(1));
        ctx->SetS32(4, unchecked((int)ctx->GetS32(16) + (int)(int)0x140));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 7, unchecked(ctx->GetU32(2) + (uint)0x13U));
        Ps2Memory.LoadDoubleRight(ctx, ram, 7, (ctx->GetU32(2) + 0xCU));
        ctx->SetS32(8, unchecked((int)Ps2Memory.Read32(ctx, ram, (unchecked(ctx->GetU32(2) + (uint)0x14U)))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 7, (unchecked(ctx->GetU32(29) + (uint)0x23U)));
        Ps2Memory.StoreDoubleRight(ctx, ram, 7, unchecked(ctx->GetU32(29) + (uint)0x1CU));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x24U), ctx->GetU32(8));
        ctx->SetU64(31, (uint)0x0016F3FCU);
        ctx->SetS32(5, unchecked((int)ctx->GetS32(29) + (int)(int)0xA0));
        sub_0018C4E8(ctx, ram);
        // On a nonzero result, the float at 0xA0 is added to the third component of both corners.
        // For example, values of 2 and 5 with an offset of 1.5 become 3.5 and 6.5.
        bool v0IsZero = ctx->GetU64(2) == ctx->GetU64(0);
        // Register 17 must point to 0x30 on entry to ComputeBounds, as it does on the centre path.
        ctx->SetS32(17, unchecked((int)ctx->GetS32(29) + (int)(int)0x30));
        if (!v0IsZero)
        {
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x18U)));
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + 0xA0U)));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x24U)));
            ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[2]);
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x18U), ctx->GetFpuBits(0));
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x24U), ctx->GetFpuBits(1));
        }
        // Register 16 must point to the box at 0x10 on entry to ComputeBounds, as it does on the
        // centre path.
        ctx->SetS32(16, unchecked((int)ctx->GetS32(29) + (int)(int)0x10));
    ComputeBounds:
        ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        ctx->SetU64(31, (uint)0x0016F430U);
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        sub_003C5AA0(ctx, ram);
        // If the float at frame+0xC is below 1.0 (0x3f800000), it is raised to 1.0 before
        // sub_003D9498 runs. For example, 0.25 becomes 1.0 while 3.0 stays.
        ctx->SetS32(1, unchecked((int)0x3f800000));
        ctx->SetFpuBits(1, ctx->GetU32(1));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (unchecked(ctx->GetU32(29) + (uint)0xCU))));
        ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
        if (ctx->Cop1Condition)
        {
            Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0xCU), ctx->GetFpuBits(1));
        }
        ctx->SetU64(4, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetU64(31, (uint)0x0016F458U);
        ctx->SetU64(5, unchecked(ctx->GetU64(29) + ctx->GetU64(0)));
        sub_003D9498(ctx, ram);
        // Loop pointers are set up next. Register 19 walks the min corner, 17 the max corner and
        // 18 the start point. Register 16 walks the register-5 vector and register 20 counts from
        // 0. The start point is read through register 18's old value before register 18 is
        // repointed to its copy at 0x30.
        ctx->SetU64(19, unchecked(ctx->GetU64(16) + ctx->GetU64(0)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + (uint)0x8U)));
        ctx->SetS32(2, unchecked((int)0x004b0000));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
        ctx->SetS32(3, unchecked((int)0x004b0000));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(18) + (uint)0x4U)));
        ctx->SetU64(20, (ctx->GetU64(0) + ctx->GetU64(0)));
        ctx->SetU64(18, unchecked(ctx->GetU64(17) + ctx->GetU64(0)));
        // 0x38d1b717 is the IEEE-754 bit pattern of about 0.0001. A result from sub_0035D6E8 below
        // this threshold selects the no-division case.
        ctx->SetS32(1, unchecked((int)0x38d10000));
        ctx->SetU64(1, (ctx->GetU64(1) | 0xB717UL));
        ctx->SetFpuBits(23, ctx->GetU32(1));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x30U), ctx->GetFpuBits(0));
        ctx->SetS32(17, unchecked((int)ctx->GetS32(29) + (int)(int)0x1C));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x34U), ctx->GetFpuBits(1));
        ctx->SetU64(16, unchecked(ctx->GetU64(21) + ctx->GetU64(0)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x38U), ctx->GetFpuBits(2));
        // Float register 21, the largest entry parameter so far, and float register 20, the
        // smallest exit, are seeded from two words at fixed addresses. Float register 22 holds 0.0
        // as the lower bound for the exit.
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(2) + (uint)0xA2CU)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(3) + (uint)0xA30U)));
        ctx->SetFpuBits(22, (ctx->GetU32(0)));
        bool keepGoing;
        do
        {
            ctx->SetU64(31, (uint)0x0016F4B0U);
            // Passes the current component of the register-5 vector in float register 12 and
            // compares the result in float register 0 with the threshold.
            ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
            sub_0035D6E8(ctx, ram);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[23]);
            if (!ctx->Cop1Condition)
            {
                ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
            }
            else
            {
                // Without dividing, the line misses if the start point is below the min corner on
                // this axis or above the max corner.
                ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(18))));
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19))));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[0]);
                bool belowMin = ctx->Cop1Condition;
                ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
                if (belowMin)
                    goto RestoreFrame;
                ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
                ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[0], ctx->F[1]);
                goto CheckHit;
            }
            // Computes t1=(min−start)/d and t2=(max−start)/d, then orders them so that float
            // register 3 is the near value and float register 1 the far one. For start 2, min 4,
            // max 6 and d=2 this gives near 1 and far 2. With d=−2 the values swap, giving near −2
            // and far −1.
            ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(19))));
            ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(17))));
            ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[3]);
            ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(16))));
            ctx->F[1] = Ps2Float.Sub(ctx->F[1], ctx->F[3]);
            ctx->F[3] = Ps2Float.Div(ctx->F[0], ctx->F[2]);
            ctx->F[1] = Ps2Float.Div(ctx->F[1], ctx->F[2]);
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[3]);
            bool inOrder = !ctx->Cop1Condition;
            ctx->SetFpuBits(0, (ctx->GetFpuBits(3)));
            if (!inOrder)
            {
                ctx->SetFpuBits(3, (ctx->GetFpuBits(1)));
                ctx->SetFpuBits(1, (ctx->GetFpuBits(0)));
            }
            // Keeps the largest near value in float register 21 and the smallest far value in
            // float register 20.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[21], ctx->F[3]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(21, (ctx->GetFpuBits(3)));
            }
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[1], ctx->F[20]);
            if (ctx->Cop1Condition)
            {
                ctx->SetFpuBits(20, (ctx->GetFpuBits(1)));
            }
            // An exit parameter below 0 means the box lies wholly behind the start, so the call
            // returns 0.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[22]);
            bool behindStart = ctx->Cop1Condition;
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (behindStart)
                goto RestoreFrame;
            // An exit before the entry means the slabs do not overlap, so the call returns 0. The
            // near-zero case arrives here with its own comparison.
            ctx->Cop1Condition = Ps2Float.CompareLt(ctx->F[20], ctx->F[21]);
        CheckHit:
            bool missed = ctx->Cop1Condition;
            ctx->SetU64(2, (ctx->GetU64(0) + ctx->GetU64(0)));
            if (missed)
                goto RestoreFrame;
            // Moves to the next component. The counter takes the values 0, 1 and 2, so three
            // passes cover x, y and z, and every pointer steps by 4 bytes.
            ctx->SetS32(20, unchecked((int)ctx->GetS32(20) + (int)(int)1));
            ctx->SetS32(17, unchecked((int)ctx->GetS32(17) + (int)(int)0x4));
            ctx->SetS32(18, unchecked((int)ctx->GetS32(18) + (int)(int)0x4));
            ctx->SetS32(19, unchecked((int)ctx->GetS32(19) + (int)(int)0x4));
            ctx->SetU64(2, (ulong)((((long)ctx->GetS64(20)) < ((long)3)) ? 1 : 0));
            keepGoing = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(16, unchecked((int)ctx->GetS32(16) + (int)(int)0x4));
        } while (keepGoing);
        // On a hit, the exit parameter is stored at the address from register 9, and the result is
        // set to 1.
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(22)), ctx->GetFpuBits(20));
        ctx->SetS32(2, unchecked((int)(int)1));
        // The point reached is start + vector×exit. Start (1,0,0), vector (2,0,0) and exit 0.5
        // give (2,0,0). The scaled vector is staged at 0x50 and the point at 0x40, and the point's
        // 12 bytes are copied to the address from register 8.
        ctx->SetFpuBits(4, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + (uint)0x8U)));
        ctx->SetFpuBits(0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(21))));
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(21) + (uint)0x4U)));
        ctx->F[4] = Ps2Float.Mul(ctx->F[4], ctx->F[20]);
        ctx->F[0] = Ps2Float.Mul(ctx->F[0], ctx->F[20]);
        ctx->SetFpuBits(5, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x30U)));
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[20]);
        ctx->SetFpuBits(3, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x34U)));
        ctx->SetFpuBits(2, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x38U)));
        ctx->F[5] = Ps2Float.Add(ctx->F[5], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x58U), ctx->GetFpuBits(4));
        ctx->F[3] = Ps2Float.Add(ctx->F[3], ctx->F[1]);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x50U), ctx->GetFpuBits(0));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[4]);
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x54U), ctx->GetFpuBits(1));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x40U), ctx->GetFpuBits(5));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x44U), ctx->GetFpuBits(3));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x48U), ctx->GetFpuBits(2));
        Ps2Memory.LoadDoubleLeft(ctx, ram, 4, (unchecked(ctx->GetU32(29) + (uint)0x47U)));
        Ps2Memory.LoadDoubleRight(ctx, ram, 4, (unchecked(ctx->GetU32(29) + 0x40U)));
        ctx->SetS32(5, unchecked((int)Ps2Memory.Read32(ctx, ram, (unchecked(ctx->GetU32(29) + (uint)0x48U)))));
        Ps2Memory.StoreDoubleLeft(ctx, ram, 4, unchecked(ctx->GetU32(23) + (uint)0x7U));
        Ps2Memory.StoreDoubleRight(ctx, ram, 4, (ctx->GetU32(23)));
        Ps2Memory.Write32(ctx, ram, unchecked(ctx->GetU32(23) + (uint)0x8U), ctx->GetU32(5));
    // Every exit path arrives here with register 2 already set, 0 for a miss and 1 for a hit. The
    // restores mirror the saves made on entry.
    RestoreFrame:
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x130U)));
    RestoreRest:
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x120U)));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x110U)));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x100U)));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0xF0U)));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0xE0U)));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0xD0U)));
        ctx->SetVec(23, Ps2Memory.Read128(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0xC0U)));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, (unchecked(ctx->GetU32(29) + (uint)0xB0U))));
        ctx->SetFpuBits(23, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x158U)));
        ctx->SetFpuBits(22, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x150U)));
        ctx->SetFpuBits(21, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x148U)));
        ctx->SetFpuBits(20, Ps2Memory.Read32(ctx, ram, unchecked(ctx->GetU32(29) + (uint)0x140U)));
        // Pops the frame and resumes at the restored return address.
        ctx->SetS32(29, unchecked((int)ctx->GetS32(29) + (int)(int)0x160));
        RuntimeDispatcher.OnReturn(ctx, (ctx->GetU32(31)));
    }
}
