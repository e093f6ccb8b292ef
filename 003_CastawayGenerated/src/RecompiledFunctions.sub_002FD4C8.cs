/*
 * Runs one routine of the emulated PS2 program against the CpuContext register file and the ram
 * buffer, taking one object address as its first argument and keeping it in register 21
 * throughout. After saving the preserved registers in a 208-byte stack frame, it makes a long
 * fixed sequence of direct calls, plus indirect calls through tables read from memory, passing
 * arguments in registers 4 to 8 and reading results from register 2 or float register 0. Shared
 * state lives in ram at fixed addresses and in fields of the argument object, and a few branches
 * fill such words only while they are zero or choose a value from the results of check calls. It
 * ends by restoring every saved register, releasing the frame and handing register 31 to the
 * dispatcher.
 */
using Castaway.Core;

namespace Castaway.Generated;

public static partial class RecompiledFunctions
{
    public static unsafe void sub_002FD4C8(CpuContext* ctx, byte* ram)
    {
        // CheckEntry receives this routine's own address (3134664 is the hex suffix of the name).
        // When it returns true the body is skipped before the stack pointer or any register
        // changes, so nothing has to be undone.
        if (RuntimeDispatcher.CheckEntry(3134664, ctx, ram)) return;
        // Register 29 is the stack pointer. Lowering it by 208 opens the frame: slots 48 to 207
        // hold saved registers and slots 0 to 47 are scratch. The epilogue adds the same 208 back,
        // so the two amounts must change together.
        ctx->SetS32(29, ctx->GetS32(29)+-208);
        // Each preserved register is written to its slot before it is first overwritten. Register
        // 21 is saved here just before the next line copies the first argument into it, and
        // swapping the two lines would lose the caller's value. The full 128 bits are saved and
        // restored.
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29)+112, ctx->GetVec(21));
        // Adding register 0 acts as a move, as in every "+GetU64(0)" below. Register 21 keeps the
        // first argument across calls that reuse registers 4 to 7.
        ctx->SetU64(21, (ctx->GetU64(4)+ctx->GetU64(0)));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29)+192, ctx->GetVec(16));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29)+176, ctx->GetVec(17));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29)+160, ctx->GetVec(18));
        // The constants loaded into registers 17 to 20 are base addresses reused later with signed
        // offsets. For example, register 17 becomes 5832704 - 6384 = 5826320 after the first call.
        ctx->SetS32(17, (5832704));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29)+144, ctx->GetVec(19));
        ctx->SetS32(18, (4849664));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29)+128, ctx->GetVec(20));
        ctx->SetS32(19, (5046272));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29)+96, ctx->GetVec(22));
        ctx->SetS32(20, (5832704));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29)+80, ctx->GetVec(23));
        // Registers 22 and 23 keep copies of the bases in 18 and 20. Register 18 is later reset to
        // 5308416, so the reads at offset 1656 after that point go through register 22 to reach
        // the same 4849664 base.
        ctx->SetU64(22, (ctx->GetU64(18)+ctx->GetU64(0)));
        Ps2Memory.Write128(ctx,ram,ctx->GetU32(29)+64, ctx->GetVec(30));
        ctx->SetU64(23, (ctx->GetU64(20)+ctx->GetU64(0)));
        // Register 31 holds the return address, and only its low 64 bits are saved. The epilogue
        // reads it back from slot 48.
        Ps2Memory.Write64(ctx,ram,ctx->GetU32(29)+48, ctx->GetU64(31));
        // Before each call, register 31 receives the address just past that call site. Here that
        // is 3134744, 80 bytes past the entry.
        ctx->SetU64(31, 3134744);
        // Register 30 keeps the 5832704 base after register 17 is reused. It is read again later
        // to rebuild 5826320 for the call that fills the word at offset 432.
        ctx->SetU64(30, (ctx->GetU64(17)+ctx->GetU64(0)));
        sub_00343E18(ctx,ram);
        ctx->SetS32(17, (ctx->GetS32(17)+-6384));
        ctx->SetS32(16, (5832704));
        ctx->SetS32(16, (ctx->GetS32(16)+-9800));
        ctx->SetU64(31, 3134764);
        // sub_00412C08 gets 5832704 - 9800 = 5822904. After it returns, the word 3384 bytes past
        // that address is cleared through register 16, which callees preserve.
        ctx->SetU64(4, (ctx->GetU64(16)+ctx->GetU64(0)));
        sub_00412C08(ctx,ram);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16)+3384, ctx->GetU32(0));
        // This is an indirect call on the argument object. The word at offset 32 points to a table
        // whose signed halfword at 160 is added to the object address to form the first argument,
        // and whose word at 164 is the target. The target is captured in a local before register 4
        // is rewritten.
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(21)+32)));
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(2)+160)));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2)+164)));
        uint __hle_target_140 = ctx->GetU32(3);
        ctx->SetU64(31, 3134788);
        ctx->SetS32(4, (ctx->GetS32(21)+ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__hle_target_140, ctx, ram);
        // The second argument is built in two halves: the upper constant first, then the low 16
        // bits ORed in (2136604672 | 48173 = 2136652845). Registers 6 and 7 are cleared. Every
        // sub_004127D8 call below follows this shape.
        ctx->SetS32(5, (2136604672));
        ctx->SetU64(6, (ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(17)+ctx->GetU64(0)));
        ctx->SetU64(31, 3134812);
        ctx->SetU64(5, (ctx->GetU64(5)|48173));
        sub_004127D8(ctx,ram);
        ctx->SetS32(4, (5308416));
        ctx->SetS32(5, (5046272));
        ctx->SetS32(5, (ctx->GetS32(5)+27456));
        ctx->SetU64(31, 3134832);
        ctx->SetS32(4, (ctx->GetS32(4)+-21344));
        sub_0040CDE0(ctx,ram);
        ctx->SetU64(31, 3134840);
        ctx->SetU64(4, (ctx->GetU64(21)+ctx->GetU64(0)));
        sub_002FDA58(ctx,ram);
        // sub_004113E0 gets 5832704 - 30144 and 5046272 + 27464 with two zero arguments. The same
        // two addresses go to sub_00412938, with a third argument of 1, near the end.
        ctx->SetS32(4, (ctx->GetS32(20)+-30144));
        ctx->SetS32(5, (ctx->GetS32(19)+27464));
        ctx->SetU64(6, (ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetU64(31, 3134860);
        ctx->SetU64(7, (ctx->GetU64(0)+ctx->GetU64(0)));
        sub_004113E0(ctx,ram);
        ctx->SetS32(4, (5832704));
        ctx->SetS32(5, (1830748160));
        ctx->SetS32(4, (ctx->GetS32(4)+-16576));
        ctx->SetU64(5, (ctx->GetU64(5)|2390));
        ctx->SetU64(6, (ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetU64(31, 3134888);
        ctx->SetU64(7, (ctx->GetU64(0)+ctx->GetU64(0)));
        sub_004127D8(ctx,ram);
        ctx->SetS32(5, (345702400));
        ctx->SetU64(4, (ctx->GetU64(17)+ctx->GetU64(0)));
        ctx->SetU64(5, (ctx->GetU64(5)|9918));
        ctx->SetU64(6, (ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetU64(31, 3134912);
        ctx->SetU64(7, (ctx->GetU64(0)+ctx->GetU64(0)));
        sub_004127D8(ctx,ram);
        ctx->SetS32(5, (-528875520));
        ctx->SetU64(6, (ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetU64(4, (ctx->GetU64(17)+ctx->GetU64(0)));
        ctx->SetU64(31, 3134936);
        ctx->SetU64(5, (ctx->GetU64(5)|57084));
        sub_004127D8(ctx,ram);
        // The words at stack offsets 0 and 4 are cleared. Offset 4 then serves as the float
        // scratch slot for the four measurements below.
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29), ctx->GetU32(0));
        ctx->SetS32(16, (5767168));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+4, ctx->GetU32(0));
        // Register 16 becomes 5767168 - 19736 = 5747432. It is the second argument of every
        // following indirect call on the object stored at 4849664 + 1656.
        ctx->SetS32(16, (ctx->GetS32(16)+-19736));
        // Each of these indirect calls loads that object pointer, reads the signed halfword at
        // table offset 40 and the target at 44, and calls with the adjusted object as first
        // argument. The pointer is reloaded before each call because callees may change register
        // 6.
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(18)+1656)));
        ctx->SetU64(5, (ctx->GetU64(16)+ctx->GetU64(0)));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(6))));
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(2)+40)));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2)+44)));
        uint __hle_target_376 = ctx->GetU32(3);
        ctx->SetU64(31, 3134980);
        ctx->SetS32(4, (ctx->GetS32(6)+ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__hle_target_376, ctx, ram);
        ctx->SetS32(4, (5767168));
        // The float result of the first reading is parked at stack offset 4 so that it survives
        // sub_0040D5F8, which receives 5767168 + 8320.
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+4, ctx->GetFpuBits(0));
        ctx->SetU64(31, 3134996);
        ctx->SetS32(4, (ctx->GetS32(4)+8320));
        sub_0040D5F8(ctx,ram);
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(18)+1656)));
        ctx->SetU64(5, (ctx->GetU64(16)+ctx->GetU64(0)));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(6))));
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(2)+40)));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2)+44)));
        uint __hle_target_582 = ctx->GetU32(3);
        ctx->SetU64(31, 3135024);
        ctx->SetS32(4, (ctx->GetS32(6)+ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__hle_target_582, ctx, ram);
        // The earlier reading returns in float register 1 and is subtracted from the new one in
        // float register 0. Offset 16 therefore holds after minus before; for example, readings of
        // 2.0 then 5.5 store 3.5.
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+4));
        ctx->SetU64(5, (ctx->GetU64(16)+ctx->GetU64(0)));
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(18)+1656)));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+16, ctx->GetFpuBits(0));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(6))));
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(2)+40)));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2)+44)));
        uint __hle_target_788 = ctx->GetU32(3);
        ctx->SetU64(31, 3135064);
        ctx->SetS32(4, (ctx->GetS32(6)+ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__hle_target_788, ctx, ram);
        ctx->SetS32(4, (5832704));
        // The same before-and-after round repeats around sub_0040D5F8 with 5832704 - 3000, storing
        // at offset 20. The next two rounds use 5832704 + 3768 and 5832704 + 384 and store at
        // offsets 24 and 28.
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+4, ctx->GetFpuBits(0));
        ctx->SetU64(31, 3135080);
        ctx->SetS32(4, (ctx->GetS32(4)+-3000));
        sub_0040D5F8(ctx,ram);
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(18)+1656)));
        ctx->SetU64(5, (ctx->GetU64(16)+ctx->GetU64(0)));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(6))));
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(2)+40)));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2)+44)));
        uint __hle_target_992 = ctx->GetU32(3);
        ctx->SetU64(31, 3135108);
        ctx->SetS32(4, (ctx->GetS32(6)+ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__hle_target_992, ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+4));
        ctx->SetU64(5, (ctx->GetU64(16)+ctx->GetU64(0)));
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(18)+1656)));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+20, ctx->GetFpuBits(0));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(6))));
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(2)+40)));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2)+44)));
        uint __hle_target_1196 = ctx->GetU32(3);
        ctx->SetU64(31, 3135148);
        ctx->SetS32(4, (ctx->GetS32(6)+ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__hle_target_1196, ctx, ram);
        ctx->SetS32(4, (5832704));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+4, ctx->GetFpuBits(0));
        ctx->SetU64(31, 3135164);
        ctx->SetS32(4, (ctx->GetS32(4)+3768));
        sub_0040D5F8(ctx,ram);
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(18)+1656)));
        ctx->SetU64(5, (ctx->GetU64(16)+ctx->GetU64(0)));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(6))));
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(2)+40)));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2)+44)));
        uint __hle_target_1396 = ctx->GetU32(3);
        ctx->SetU64(31, 3135192);
        ctx->SetS32(4, (ctx->GetS32(6)+ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__hle_target_1396, ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+4));
        ctx->SetU64(5, (ctx->GetU64(16)+ctx->GetU64(0)));
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(18)+1656)));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+24, ctx->GetFpuBits(0));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(6))));
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(2)+40)));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2)+44)));
        uint __hle_target_1600 = ctx->GetU32(3);
        ctx->SetU64(31, 3135232);
        ctx->SetS32(4, (ctx->GetS32(6)+ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__hle_target_1600, ctx, ram);
        ctx->SetS32(4, (5832704));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+4, ctx->GetFpuBits(0));
        ctx->SetU64(31, 3135248);
        ctx->SetS32(4, (ctx->GetS32(4)+384));
        sub_0040D5F8(ctx,ram);
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(18)+1656)));
        ctx->SetU64(5, (ctx->GetU64(16)+ctx->GetU64(0)));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(6))));
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(2)+40)));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2)+44)));
        uint __hle_target_1800 = ctx->GetU32(3);
        ctx->SetU64(31, 3135276);
        ctx->SetS32(4, (ctx->GetS32(6)+ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__hle_target_1800, ctx, ram);
        ctx->SetFpuBits(1, Ps2Memory.Read32(ctx,ram,ctx->GetU32(29)+4));
        ctx->SetU64(5, (ctx->GetU64(16)+ctx->GetU64(0)));
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(18)+1656)));
        ctx->F[0] = Ps2Float.Sub(ctx->F[0], ctx->F[1]);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+28, ctx->GetFpuBits(0));
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(6))));
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(2)+40)));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2)+44)));
        uint __hle_target_2004 = ctx->GetU32(3);
        ctx->SetU64(31, 3135316);
        ctx->SetS32(4, (ctx->GetS32(6)+ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__hle_target_2004, ctx, ram);
        ctx->SetS32(2, (5046272));
        ctx->SetS32(5, (5046272));
        ctx->SetS32(16, (ctx->GetS32(2)+27480));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+4, ctx->GetFpuBits(0));
        ctx->SetS32(5, (ctx->GetS32(5)+27176));
        ctx->SetU64(31, 3135344);
        ctx->SetU64(4, (ctx->GetU64(16)+ctx->GetU64(0)));
        // sub_0047E0A8 is called with register 16 (5046272 + 27480) and 5046272 + 27176. Register
        // 16 still holds the first address for the second call.
        sub_0047E0A8(ctx,ram);
        { bool t = (ctx->GetU64(2) != ctx->GetU64(0)); ctx->SetU64(4, (ctx->GetU64(16)+ctx->GetU64(0))); if (t) goto _label_0; }
        ctx->SetS32(5, (5046272));
        ctx->SetS32(5, (ctx->GetS32(5)+27184));
        ctx->SetU64(31, 3135368);
        ctx->SetS32(18, (5308416));
        sub_0047E0A8(ctx,ram);
        { bool t = (ctx->GetU64(2) == ctx->GetU64(0)); ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(22)+1656))); if (t) goto _label_1; }
        ctx->SetU64(4, (ctx->GetU64(16)+ctx->GetU64(0)));
        _label_0:;
        ctx->SetU64(31, 3135388);
        ctx->SetS32(18, (5308416));
        sub_0047CA6C(ctx,ram);
        // The result of sub_0047CA6C becomes 1 when it is below 5 as an unsigned 64-bit value.
        // Results 0 to 4 jump to label_1, and 5 or more continue.
        ctx->SetU64(2, ((ctx->GetU64(2)<5)?1ul:0ul));
        { bool t = (ctx->GetU64(2) != ctx->GetU64(0)); ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(22)+1656))); if (t) goto _label_1; }
        // The second argument is the old register 16 (5046272 + 27480), taken before register 16
        // becomes the destination 5963776 + 32448. The third argument is 16.
        ctx->SetU64(5, (ctx->GetU64(16)+ctx->GetU64(0)));
        ctx->SetS32(2, (5963776));
        ctx->SetS32(16, (ctx->GetS32(2)+32448));
        ctx->SetS32(6, (16));
        ctx->SetU64(4, (ctx->GetU64(16)+ctx->GetU64(0)));
        ctx->SetU64(31, 3135428);
        ctx->SetS32(17, (ctx->GetS32(18)+19760));
        sub_0047CD78(ctx,ram);
        ctx->SetS32(4, (5046272));
        // A zero byte goes to offset 15 of the destination, the last of the 16 bytes given as the
        // size argument.
        Ps2Memory.Write8(ctx,ram,ctx->GetU32(16)+15, ((byte)ctx->GetU32(0)));
        ctx->SetS32(4, (ctx->GetS32(4)+27192));
        // The word at 5308416 + 19760 + 356 starts at zero. It becomes 10 when the first
        // sub_0047DE90 call returns zero, and 20 when the first returns nonzero and the second
        // returns zero. It stays zero when both return nonzero.
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(17)+356, ctx->GetU32(0));
        ctx->SetU64(31, 3135452);
        ctx->SetU64(5, (ctx->GetU64(16)+ctx->GetU64(0)));
        sub_0047DE90(ctx,ram);
        { bool t = (ctx->GetU64(2) != ctx->GetU64(0)); if (t) { ctx->SetS32(4, (5046272)); goto _label_2; } }
        ctx->SetS32(2, (10));
        goto _label_4;
        _label_2:;
        ctx->SetU64(5, (ctx->GetU64(16)+ctx->GetU64(0)));
        ctx->SetU64(31, 3135480);
        ctx->SetS32(4, (ctx->GetS32(4)+27208));
        sub_0047DE90(ctx,ram);
        { bool t = (ctx->GetU64(2) != ctx->GetU64(0)); ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(22)+1656))); if (t) goto _label_1; }
        ctx->SetS32(2, (20));
        _label_4:;
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(17)+356, ctx->GetU32(2));
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(22)+1656)));
        // Every path into label_1 has already set register 18 to 5308416. Register 16 is therefore
        // 5328176 here, the same record whose offset 356 is written above.
        _label_1:;
        ctx->SetS32(5, (5308416));
        ctx->SetS32(5, (ctx->GetS32(5)+6328));
        ctx->SetS32(16, (ctx->GetS32(18)+19760));
        // This indirect call uses table offsets 32 and 36 on the object from 4849664 + 1656, with
        // 5308416 + 6328 as the second argument.
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(6))));
        ctx->SetS32(4, ((int)(short)Ps2Memory.Read16(ctx,ram,ctx->GetU32(2)+32)));
        ctx->SetS32(3, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2)+36)));
        uint __hle_target_3020 = ctx->GetU32(3);
        ctx->SetU64(31, 3135532);
        ctx->SetS32(4, (ctx->GetS32(6)+ctx->GetS32(4)));
        RuntimeDispatcher.CallIndirect(__hle_target_3020, ctx, ram);
        // The word at offset 432 of that record is filled only while it is zero. sub_004127D8 is
        // called with 5826320, rebuilt from register 30, and the constant 437780480 | 51813, and
        // its result is stored there. Later runs find the word set and skip the call.
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+432)));
        { bool t = (ctx->GetU64(2) == ctx->GetU64(0)); ctx->SetU64(4, (ctx->GetU64(21)+ctx->GetU64(0))); if (!t) goto _label_5; }
        ctx->SetS32(5, (437780480));
        ctx->SetS32(4, (ctx->GetS32(30)+-6384));
        ctx->SetU64(5, (ctx->GetU64(5)|51813));
        ctx->SetU64(6, (ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetU64(31, 3135568);
        ctx->SetU64(7, (ctx->GetU64(0)+ctx->GetU64(0)));
        sub_004127D8(ctx,ram);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16)+432, ctx->GetU32(2));
        ctx->SetU64(4, (ctx->GetU64(21)+ctx->GetU64(0)));
        _label_5:;
        ctx->SetU64(31, 3135584);
        // Register 17 is set to 4784128 and serves as the base for offset 9400 after these calls.
        ctx->SetS32(17, (4784128));
        sub_002FD210(ctx,ram);
        ctx->SetS32(4, (5308416));
        ctx->SetS32(5, (5046272));
        ctx->SetS32(5, (ctx->GetS32(5)+27096));
        ctx->SetU64(31, 3135604);
        ctx->SetS32(4, (ctx->GetS32(4)+4816));
        sub_00261738(ctx,ram);
        ctx->SetU64(31, 3135612);
        ctx->SetU64(4, (ctx->GetU64(16)+ctx->GetU64(0)));
        sub_0034A280(ctx,ram);
        // The result of sub_0034A280 becomes the second argument of sub_004127D8. The first
        // argument is 5832704 - 30144, rebuilt from register 23.
        ctx->SetU64(5, (ctx->GetU64(2)+ctx->GetU64(0)));
        ctx->SetU64(6, (ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetU64(7, (ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetU64(31, 3135632);
        ctx->SetS32(4, (ctx->GetS32(23)+-30144));
        sub_004127D8(ctx,ram);
        ctx->SetU64(31, 3135640);
        ctx->SetU64(4, (ctx->GetU64(16)+ctx->GetU64(0)));
        sub_00329198(ctx,ram);
        ctx->SetS32(2, (4849664));
        ctx->SetS32(3, (4849664));
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(2)+1664)));
        ctx->SetS32(5, (4849664));
        // The large offset is added in unsigned 32-bit arithmetic and wraps, so 4849664 +
        // 4294945208 addresses 4849664 - 22088 = 4827576. Register 5 becomes 4849664 - 22616 =
        // 4827048.
        ctx->SetS32(6, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(3)+4294945208)));
        ctx->SetU64(31, 3135668);
        ctx->SetS32(5, (ctx->GetS32(5)+-22616));
        sub_004112B8(ctx,ram);
        // The word at 4784128 + 9400 is filled only while it is zero. sub_003C03B0 is called with
        // 344, and its result is passed to sub_00252660. That result is stored even when it is
        // zero, and a zero result skips the rest of the block.
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(17)+9400)));
        { bool t = (ctx->GetU64(2) != ctx->GetU64(0)); if (t) goto _label_6; }
        ctx->SetU64(31, 3135688);
        ctx->SetS32(4, (344));
        sub_003C03B0(ctx,ram);
        ctx->SetU64(31, 3135696);
        ctx->SetU64(4, (ctx->GetU64(2)+ctx->GetU64(0)));
        sub_00252660(ctx,ram);
        ctx->SetU64(4, (ctx->GetU64(2)+ctx->GetU64(0)));
        { bool t = (ctx->GetU64(4) == ctx->GetU64(0)); Ps2Memory.Write32(ctx,ram,ctx->GetU32(17)+9400, ctx->GetU32(4)); if (t) goto _label_6; }
        ctx->SetS32(16, (4849664));
        // The word at 4849664 - 25260 (a wrapped offset) is filled the same way by sub_00252E78.
        // Its arguments are the value in register 4, the constant 1432944640 | 30840, and the
        // addresses 3407872 + 14864, 3080192 - 31776 and 3080192 - 31496. sub_002E8478 runs
        // whether the word was already set or was set just now.
        ctx->SetS32(2, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(16)+4294942036)));
        { bool t = (ctx->GetU64(2) != ctx->GetU64(0)); ctx->SetS32(6, (3407872)); if (t) goto _label_7; }
        ctx->SetS32(7, (3080192));
        ctx->SetS32(8, (3080192));
        ctx->SetS32(5, (1432944640));
        ctx->SetS32(6, (ctx->GetS32(6)+14864));
        ctx->SetS32(7, (ctx->GetS32(7)+-31776));
        ctx->SetS32(8, (ctx->GetS32(8)+-31496));
        ctx->SetU64(31, 3135756);
        ctx->SetU64(5, (ctx->GetU64(5)|30840));
        sub_00252E78(ctx,ram);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(16)+4294942036, ctx->GetU32(2));
        _label_7:;
        ctx->SetU64(31, 3135768);
        sub_002E8478(ctx,ram);
        _label_6:;
        ctx->SetU64(31, 3135776);
        // sub_003C03B0 is called with 20 and its result passed to sub_0026F8C8. The result is
        // stored at offset 348 of the argument object, which both later sub_0026F938 calls read
        // back as their first argument.
        ctx->SetS32(4, (20));
        sub_003C03B0(ctx,ram);
        ctx->SetU64(31, 3135784);
        ctx->SetU64(4, (ctx->GetU64(2)+ctx->GetU64(0)));
        sub_0026F8C8(ctx,ram);
        ctx->SetU64(31, 3135792);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(21)+348, ctx->GetU32(2));
        // Two parallel chains follow. Each calls sub_003BD250, then sub_003BFE00 with 1, 12 and 0
        // (later 1, 56 and 0), then sub_002720D0 (later sub_0026FBC0), and passes that result to
        // sub_0026F938.
        sub_003BD250(ctx,ram);
        ctx->SetS32(6, (12));
        ctx->SetU64(7, (ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetS32(5, (1));
        ctx->SetU64(31, 3135812);
        ctx->SetU64(4, (ctx->GetU64(2)+ctx->GetU64(0)));
        sub_003BFE00(ctx,ram);
        ctx->SetU64(31, 3135820);
        ctx->SetU64(4, (ctx->GetU64(2)+ctx->GetU64(0)));
        sub_002720D0(ctx,ram);
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(21)+348)));
        ctx->SetU64(31, 3135832);
        ctx->SetU64(5, (ctx->GetU64(2)+ctx->GetU64(0)));
        sub_0026F938(ctx,ram);
        ctx->SetU64(31, 3135840);
        sub_003BD250(ctx,ram);
        ctx->SetS32(6, (56));
        ctx->SetU64(7, (ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetS32(5, (1));
        ctx->SetU64(31, 3135860);
        ctx->SetU64(4, (ctx->GetU64(2)+ctx->GetU64(0)));
        sub_003BFE00(ctx,ram);
        ctx->SetU64(31, 3135868);
        ctx->SetU64(4, (ctx->GetU64(2)+ctx->GetU64(0)));
        sub_0026FBC0(ctx,ram);
        ctx->SetS32(4, ((int)Ps2Memory.Read32(ctx,ram,ctx->GetU32(21)+348)));
        ctx->SetU64(31, 3135880);
        ctx->SetU64(5, (ctx->GetU64(2)+ctx->GetU64(0)));
        sub_0026F938(ctx,ram);
        ctx->SetS32(4, (5308416));
        ctx->SetU64(31, 3135892);
        ctx->SetS32(4, (ctx->GetS32(4)+19376));
        sub_00349E38(ctx,ram);
        ctx->SetU64(31, 3135900);
        // A third chain gives sub_003BFC60 the arguments 160, 16, 0 and 0 after the sub_003BD250
        // result. sub_003FE098's result is stored at offset 356 of the argument object even when
        // it is zero, and zero skips the setup call.
        sub_003BD250(ctx,ram);
        ctx->SetU64(4, (ctx->GetU64(2)+ctx->GetU64(0)));
        ctx->SetS32(5, (160));
        ctx->SetS32(6, (16));
        ctx->SetU64(7, (ctx->GetU64(0)+ctx->GetU64(0)));
        ctx->SetU64(31, 3135924);
        ctx->SetU64(8, (ctx->GetU64(0)+ctx->GetU64(0)));
        sub_003BFC60(ctx,ram);
        ctx->SetU64(31, 3135932);
        ctx->SetU64(4, (ctx->GetU64(2)+ctx->GetU64(0)));
        sub_003FE098(ctx,ram);
        ctx->SetU64(4, (ctx->GetU64(2)+ctx->GetU64(0)));
        { bool t = (ctx->GetU64(4) == ctx->GetU64(0)); Ps2Memory.Write32(ctx,ram,ctx->GetU32(21)+356, ctx->GetU32(4)); if (t) goto _label_8; }
        // A 16-byte block is built at stack offset 32. The words at 32 and 36 are zero, and the
        // words at 40 and 44 (register 2 plus 8 and 12) receive the float bits from register 1.
        // The block's address is the second argument of sub_0040B8D0.
        ctx->SetS32(1, (1065353216));
        ctx->SetFpuBits(0, ctx->GetU32(1));
        ctx->SetS32(2, (ctx->GetS32(29)+32));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+32, ctx->GetU32(0));
        ctx->SetU64(5, (ctx->GetU64(2)+ctx->GetU64(0)));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(29)+36, ctx->GetU32(0));
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(2)+12, ctx->GetFpuBits(0));
        ctx->SetU64(31, 3135980);
        Ps2Memory.Write32(ctx,ram,ctx->GetU32(2)+8, ctx->GetFpuBits(0));
        sub_0040B8D0(ctx,ram);
        _label_8:;
        ctx->SetU64(31, 3135988);
        ctx->SetU64(4, (ctx->GetU64(21)+ctx->GetU64(0)));
        sub_002FE0B0(ctx,ram);
        ctx->SetU64(31, 3135996);
        sub_00433538(ctx,ram);
        ctx->SetS32(2, (5046272));
        ctx->SetS32(4, (ctx->GetS32(23)+-30144));
        ctx->SetS32(5, (ctx->GetS32(2)+27464));
        ctx->SetU64(31, 3136016);
        ctx->SetS32(6, (1));
        sub_00412938(ctx,ram);
        ctx->SetU64(31, 3136024);
        sub_0010FC18(ctx,ram);
        ctx->SetU64(31, 3136032);
        sub_00122B28(ctx,ram);
        ctx->SetU64(31, 3136040);
        sub_00123A50(ctx,ram);
        // The epilogue reads each saved register from the slot the prologue used. Only after that
        // is the stack pointer raised by 208, so the slots are still in the frame when read.
        ctx->SetVec(16, (Ps2Memory.Read128(ctx,ram,ctx->GetU32(29)+192)));
        ctx->SetVec(17, (Ps2Memory.Read128(ctx,ram,ctx->GetU32(29)+176)));
        ctx->SetVec(18, (Ps2Memory.Read128(ctx,ram,ctx->GetU32(29)+160)));
        ctx->SetVec(19, (Ps2Memory.Read128(ctx,ram,ctx->GetU32(29)+144)));
        ctx->SetVec(20, (Ps2Memory.Read128(ctx,ram,ctx->GetU32(29)+128)));
        ctx->SetVec(21, (Ps2Memory.Read128(ctx,ram,ctx->GetU32(29)+112)));
        ctx->SetVec(22, (Ps2Memory.Read128(ctx,ram,ctx->GetU32(29)+96)));
        ctx->SetVec(23, (Ps2Memory.Read128(ctx,ram,ctx->GetU32(29)+80)));
        ctx->SetVec(30, (Ps2Memory.Read128(ctx,ram,ctx->GetU32(29)+64)));
        ctx->SetU64(31, (Ps2Memory.Read64(ctx,ram,ctx->GetU32(29)+48)));
        ctx->SetS32(29, (ctx->GetS32(29)+208));
        // The restored register 31 is given to the dispatcher as the point at which to resume.
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
