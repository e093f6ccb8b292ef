using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    /// <summary>
    /// Calls through a slot described by the record in a0. When the signed halfword at +2 is zero
    /// or above, it picks an 8-byte table entry: the entry's word at +4 is the target, and its
    /// halfword at +0 is added to the record's halfword at +0. When it is negative, the target is
    /// the word at +4 and only the halfword at +0 is used. The callee gets a0 = word at +8 plus
    /// that sum.
    /// </summary>
    public static unsafe void sub_002E37A0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E37A0u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        bool bcond = (long)(ctx->GetS64(7)) < 0;
        ctx->SetS32(8, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!bcond)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(3, (int)(ctx->GetU32(7)) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            // ldl at entry-1 and ldr at entry-8 together load the eight bytes just below table +
            // index*8. Index 2, for example, reads table+8 through table+15, and the pair works at
            // any alignment.
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
            // sdl/sdr copy those eight bytes to sp+0..sp+7, so the halfword at sp+0 and the word
            // at sp+4 can then be read with plain loads.
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }

        // Register 7 has not been written since the first test, so this test always takes the same
        // side as the first one.
        bcond = (long)(ctx->GetS64(7)) < 0;
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!bcond)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }

        // The target is read from register 3 before register 4 gets the delay-slot sum. The call
        // goes to the pointer chosen above and receives base + adjustment in a0.
        uint temp_jr_3029952 = ctx->GetU32(3);
        // 3029000 is 0x002E3808, the return address the callee sees in ra.
        ctx->SetU64(31, 3029000);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(temp_jr_3029952, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same dispatch as sub_002E37A0, with the record in a1 and the base in a3. The return address
    /// 3029120 is 0x002E3880.
    /// </summary>
    public static unsafe void sub_002E3818(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3818u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(5, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(6, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 2));
        bool bcond = (long)(ctx->GetS64(6)) < 0;
        ctx->SetS32(7, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 8));
        if (!bcond)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5) + 4));
            ctx->SetS32(3, (int)(ctx->GetU32(6)) << 3);
            ctx->SetS32(2, ctx->GetS32(7) + ctx->GetS32(2));
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 4));
        }

        bcond = (long)(ctx->GetS64(6)) < 0;
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(5)));
        if (!bcond)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }

        uint temp_jr_3030000 = ctx->GetU32(3);
        ctx->SetU64(31, 3029120);
        ctx->SetS32(4, ctx->GetS32(7) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(temp_jr_3030000, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Same dispatch as sub_002E37A0. The return address 3029240 is 0x002E38F8.
    /// </summary>
    public static unsafe void sub_002E3890(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3890u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -32);
        ctx->SetU64(6, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        ctx->SetS32(7, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 2));
        bool bcond = (long)(ctx->GetS64(7)) < 0;
        ctx->SetS32(8, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 8));
        if (!bcond)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6) + 4));
            ctx->SetS32(3, (int)(ctx->GetU32(7)) << 3);
            ctx->SetS32(2, ctx->GetS32(8) + ctx->GetS32(2));
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
            ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(4));
            Ps2Memory.LoadDoubleLeft(ctx, ram, 2, ctx->GetU32(3) - 1);
            Ps2Memory.LoadDoubleRight(ctx, ram, 2, ctx->GetU32(3) + 4294967288);
            Ps2Memory.StoreDoubleLeft(ctx, ram, 2, ctx->GetU32(29) + 7);
            Ps2Memory.StoreDoubleRight(ctx, ram, 2, ctx->GetU32(29));
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 4));
        }
        else
        {
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 4));
        }

        bcond = (long)(ctx->GetS64(7)) < 0;
        ctx->SetS32(4, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(6)));
        if (!bcond)
        {
            ctx->SetS32(2, (short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(29)));
            ctx->SetS32(2, ctx->GetS32(2) + ctx->GetS32(4));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(4) + ctx->GetU64(0));
        }

        uint temp_jr_3030048 = ctx->GetU32(3);
        ctx->SetU64(31, 3029240);
        ctx->SetS32(4, ctx->GetS32(8) + ctx->GetS32(2));
        RuntimeDispatcher.CallIndirect(temp_jr_3030048, ctx, ram);
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 32);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// The word at +132 of the object in a0 is set to 0x004D3620 before the member calls and to
    /// 0x004BF770 after them. When the word at +0 is zero, every member call is skipped. Both
    /// writes, the sub_002BB530 call and the bit-0 test still run in that case.
    /// </summary>
    public static unsafe void sub_002E3908(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3908u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -48);
        ctx->SetS32(2, 5046272);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(16));
        ctx->SetS32(2, ctx->GetS32(2) + 13856);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(17));
        ctx->SetU64(16, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16)));
        bool branchTaken_3030064 = ctx->GetU64(3) == ctx->GetU64(0);
        // a1 is kept in s1 because the calls below may overwrite a1. Only its bit 0 is used, at
        // the end.
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        if (!branchTaken_3030064)
        {
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4));
            ctx->SetU64(31, 3029312);
            ctx->SetS32(5, ctx->GetS32(16) + 40);
            sub_0027B450(ctx, ram);
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 8));
            ctx->SetU64(31, 3029324);
            ctx->SetS32(5, ctx->GetS32(16) + 56);
            sub_0027B820(ctx, ram);
            ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 12));
            ctx->SetU64(31, 3029336);
            ctx->SetS32(5, ctx->GetS32(16) + 72);
            sub_0027BB08(ctx, ram);
            ctx->SetS32(3, ctx->GetS32(16) + 88);
            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            // The member at +88 counts as present when either its word at +96 or its word at +88
            // is nonzero. Only then does sub_002807D8 get obj[+16] and obj+88.
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            bool branchTaken_3030180 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!branchTaken_3030180)
            {
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 88));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }

            bool branchTaken_3030216 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(3, ctx->GetS32(16) + 104);
            if (!branchTaken_3030216)
            {
                ctx->SetU64(31, 3029388);
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 16));
                sub_002807D8(ctx, ram);
                // Register 3 is rebuilt because the call may overwrite it, and the next test needs
                // obj+104.
                ctx->SetS32(3, ctx->GetS32(16) + 104);
            }

            ctx->SetU64(4, ctx->GetU64(0) + ctx->GetU64(0));
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 8));
            bool branchTaken_3030244 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetU64(5, ctx->GetU64(3) + ctx->GetU64(0));
            if (!branchTaken_3030244)
            {
                ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 104));
            }
            if (ctx->GetU64(2) != ctx->GetU64(0))
            {
                ctx->SetS32(4, 1);
            }

            // a0 holds the presence flag for +104 here. Both sides then load the word at +24, so
            // the next test sees that word.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            }
            else
            {
                ctx->SetU64(31, 3029440);
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 20));
                sub_0027C518(ctx, ram);
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 24));
            }

            // Each of the words at +24, +28, +32 and +36 goes to its own call, together with
            // obj[+124], only when it is nonzero. The next word is loaded on both sides.
            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            }
            else
            {
                ctx->SetU64(31, 3029460);
                ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_00280B68(ctx, ram);
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 28));
            }

            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
            }
            else
            {
                ctx->SetU64(31, 3029480);
                ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_0027A488(ctx, ram);
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 32));
            }

            if (ctx->GetU64(4) == ctx->GetU64(0))
            {
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            }
            else
            {
                ctx->SetU64(31, 3029500);
                ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_0027A7C8(ctx, ram);
                ctx->SetS32(4, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 36));
            }

            if (ctx->GetU64(4) != ctx->GetU64(0))
            {
                ctx->SetU64(31, 3029520);
                ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 124));
                sub_0027B058(ctx, ram);
            }
        }

        // sub_002BB530 receives obj+136 and 2 on every path.
        ctx->SetS32(4, ctx->GetS32(16) + 136);
        ctx->SetU64(31, 3029532);
        ctx->SetS32(5, 2);
        sub_002BB530(ctx, ram);
        ctx->SetS32(2, 4980736);
        ctx->SetU64(3, (ctx->GetU64(17)) & 1);
        ctx->SetS32(2, ctx->GetS32(2) + -2192);
        bool branchTaken_3030344 = ctx->GetU64(3) == ctx->GetU64(0);
        // This write happens whether or not bit 0 of the saved a1 is set.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 132, ctx->GetU32(2));
        if (!branchTaken_3030344)
        {
            ctx->SetU64(31, 3029560);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            sub_003C0480(ctx, ram);
        }
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 48);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Gets a 1024-byte block from sub_00344028 and returns it in v0, or returns 0 when that call
    /// gives 0. The first byte is zeroed before either filling path runs.
    /// </summary>
    public static unsafe void sub_002E3A50(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3A50u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(17, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29), ctx->GetU64(31));
        ctx->SetU64(31, 3029620);
        ctx->SetS32(4, 1024);
        sub_00344028(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        bool branchTaken_3030364 = ctx->GetU64(16) != ctx->GetU64(0);
        if (branchTaken_3030364)
        {
            ctx->SetS32(4, 5046272);
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16), (byte) ctx->GetU32(0));
            ctx->SetS32(4, ctx->GetS32(4) + 4096);
            ctx->SetU64(31, 3029656);
            ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
            sub_0047C808(ctx, ram);
            bool bcond = ctx->GetU64(2) != ctx->GetU64(0);
            // This is set before the branch. Only the second check uses it, and the other side
            // overwrites a0.
            ctx->SetS32(4, 5046272);
            // If the first sub_0047C808 result is zero, sub_002E3CB8 gets the original a0 and the
            // block. Otherwise a second sub_0047C808 call with 0x004D0FF0 decides whether
            // sub_0047C954 gets the block and 0x004CFCB8.
            if (!bcond)
            {
                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                ctx->SetU64(31, 3029676);
                ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
                sub_002E3CB8(ctx, ram);
            }
            else
            {
                ctx->SetU64(5, ctx->GetU64(17) + ctx->GetU64(0));
                ctx->SetU64(31, 3029696);
                ctx->SetS32(4, ctx->GetS32(4) + 4080);
                sub_0047C808(ctx, ram);
                bool branchTaken_3030496 = ctx->GetU64(2) != ctx->GetU64(0);
                ctx->SetS32(5, 5046272);
                if (!branchTaken_3030496)
                {
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 3029716);
                    ctx->SetS32(5, ctx->GetS32(5) + -840);
                    sub_0047C954(ctx, ram);
                }
            }

            ctx->SetU64(31, 3029724);
            ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
            // sub_0047CA6C runs on the block on every path where the allocation succeeded.
            sub_0047CA6C(ctx, ram);
            ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        }
        else
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        }

        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29)));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// The 8224-byte frame holds an 8192-byte scratch area at sp+0, ra at +8192 and s0 at +8208.
    /// sub_0047C480 gets (sp, 0, 8192) before anything else touches the area.
    /// </summary>
    public static unsafe void sub_002E3AF8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3AF8u, ctx, ram)) return;
        ctx->SetS32(29, ctx->GetS32(29) + -8224);
        ctx->SetS32(6, 8192);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 8208, ctx->GetVec(16));
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(16, ctx->GetU64(5) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 8192, ctx->GetU64(31));
        ctx->SetU64(31, 3029784);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        sub_0047C480(ctx, ram);
        ctx->SetS32(4, 5308416);
        ctx->SetU64(5, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, 3029800);
        ctx->SetS32(4, ctx->GetS32(4) + 19760);
        sub_0034A8F8(ctx, ram);
        // a1 stays zero when sub_0034A8F8 returns 0; otherwise it is the word that the result
        // points to. sub_003DFCA0 is called only for a nonzero a1.
        bool branchTaken_3030556 = ctx->GetU64(2) != ctx->GetU64(0);
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        if (branchTaken_3030556)
        {
            ctx->SetS32(5, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2)));
        }

        if (ctx->GetU64(5) != ctx->GetU64(0))
        {
            ctx->SetU64(31, 3029828);
            ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
            sub_003DFCA0(ctx, ram);
        }

        ctx->SetU64(31, 3029836);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 3029844);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_00279D18(ctx, ram);
        ctx->SetU64(31, 3029852);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        ctx->SetU64(31, 3029860);
        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003DFC40(ctx, ram);
        // Only the result n of the last sub_003DFC40 call is used. (n + 1) * 2 bytes are
        // requested, so n = 10 asks for 22.
        ctx->SetS32(2, ctx->GetS32(2) + 1);
        ctx->SetU64(31, 3029872);
        ctx->SetS32(4, (int)(ctx->GetU32(2)) << 1);
        sub_00344028(ctx, ram);
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        ctx->SetU64(31, 3029888);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        // The new block goes in a0 and the scratch area in a1. The block is what v0 returns.
        sub_003DFCA0(ctx, ram);
        ctx->SetU64(2, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 8192));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 8208));
        ctx->SetS32(29, ctx->GetS32(29) + 8224);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002E3B98(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3B98u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    public static unsafe void sub_002E3BA0(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3BA0u, ctx, ram)) return;
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Compares six words starting at *(0x00514F28) + 96 with six words starting at a0 + 296. It
    /// returns 1 at the first difference, and 0 when all six match or the pointer is zero.
    /// </summary>
    public static unsafe void sub_002E3BA8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x002E3BA8u, ctx, ram)) return;
        ctx->SetS32(2, 5308416);
        ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20264));
        bool branchTaken_3030612 = ctx->GetU64(3) != ctx->GetU64(0);
        // a0 is advanced in the delay slot, so it changes even on the early zero return.
        ctx->SetS32(4, ctx->GetS32(4) + 296);
        if (!branchTaken_3030612)
        {
            ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
            RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
            return;
        }

        ctx->SetS32(5, ctx->GetS32(3) + 96);
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        bool branchTaken_3030656;
        do
        {
            ctx->SetS32(3, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
            ctx->SetS32(2, (int) Ps2Memory.Read32(ctx, ram, ctx->GetU32(4)));
            bool branchTaken_3030640 = ctx->GetU64(3) != ctx->GetU64(2);
            ctx->SetS32(6, ctx->GetS32(6) + 1);
            if (branchTaken_3030640)
            {
                ctx->SetS32(2, 1);
                RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
                return;
            }
            ctx->SetS32(4, ctx->GetS32(4) + 4);
            // The counter is bumped before the mismatch test returns, so indices 0 through 5 are
            // compared. The limit test is unsigned.
            ctx->SetU64(2, ((ctx->GetU64(6)) < 6 ? 1UL : 0UL));
            branchTaken_3030656 = ctx->GetU64(2) != ctx->GetU64(0);
            ctx->SetS32(5, ctx->GetS32(5) + 4);
        } while (branchTaken_3030656);

        ctx->SetU64(2, ctx->GetU64(0) + ctx->GetU64(0));
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
