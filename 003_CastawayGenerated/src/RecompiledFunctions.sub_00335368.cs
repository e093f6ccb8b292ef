/*
 * Emulated routine that takes an object pointer in register 4, keeps it in register 22 and works
 * in a 352-byte stack frame. It first makes table-based indirect calls on the object found at
 * offset 912, and counts nodes in a list linked through offset 316. One of three paths then builds
 * a pair of floats at the frame base, which is offset by two words from the object at offset 1264
 * and passed with a scaled count to sub_003361C0. If a later query returns 8 and a follow-up check
 * passes, it range-checks two bytes, may search for a matching item to store at offset 1404, and
 * dispatches through two slots at offset 1108. It ends by restoring the saved registers and
 * calling OnReturn.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Intrinsics;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    public static void sub_00335368(CpuContext* ctx, byte* ram)
    {
        const uint lr = 0x00335368u;
        // CheckEntry gets this routine's address and may handle the call itself; when it returns
        // true the body is skipped before any stack or register change.
        if (RuntimeDispatcher.CheckEntry(lr, ctx, ram)) return;
        // Register 0x1D serves as the stack pointer and every frame access below is an offset from
        // it; the epilogue adds the same 352 back, so both numbers must change together.
        ctx->SetS32(0x1D, ctx->GetS32(0x1D)+-352);
        // Saves registers 16 to 23 and 30 as 128-bit values, register 31 as 64 bits and FPU
        // registers 20 and 21 in the top of the frame (offsets 176 to 351); the epilogue reads
        // back the same offsets.
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(0x1D)+320), ctx->GetVec(0x10));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(0x1D)+304), ctx->GetVec(0x11));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(0x1D)+272), ctx->GetVec(0x13));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(0x1D)+256), ctx->GetVec(0x14));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(0x1D)+240), ctx->GetVec(0x15));
        // Adding register 0 serves throughout as a plain copy, as register 0 reads zero; here it
        // clears register 20, which later holds the last counted list node or a found item.
        ctx->SetU64(0x14, ctx->GetU64(0x0)+ctx->GetU64(0x0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(0x1D)+224), ctx->GetVec(0x16));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(0x1D)+344), ctx->GetFpuBits(0x15));
        // Register 22 keeps the incoming first argument for the whole routine; offsets 912, 1108,
        // 1264 and 1404 are all taken relative to it.
        ctx->SetU64(0x16, ctx->GetU64(0x4)+ctx->GetU64(0x0));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(0x1D)+208), ctx->GetVec(0x17));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(0x1D)+192), ctx->GetVec(0x1E));
        Ps2Memory.Write64(ctx, ram, (ctx->GetU32(0x1D)+176), ctx->GetU64(0x1F));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(0x1D)+336), ctx->GetFpuBits(0x14));
        Ps2Memory.Write128(ctx, ram, (ctx->GetU32(0x1D)+288), ctx->GetVec(0x12));
        // Indirect call through a table: the word at offset 80 of the object points to an entry
        // with a signed 16-bit pointer adjustment (offset 24) and a target address (offset 28);
        // the adjusted object pointer is passed in register 4.
        ctx->SetS32(0x12, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x16)+912)));
        ctx->SetS32(0x3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x12)+80)));
        ctx->SetS32(0x4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(0x3)+24)));
        ctx->SetS32(0x2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x3)+28)));
        uint ptr = ctx->GetU32(0x2);
        // Register 31 is loaded with a constant before each call as its return address; the
        // caller's own value, saved at sp+176, is restored before OnReturn.
        ctx->SetU64(0x1F, 3363772uL);
        ctx->SetS32(0x4, ctx->GetS32(0x12)+ctx->GetS32(0x4));
        RuntimeDispatcher.CallIndirect(ptr, ctx, ram);
        // The dispatch result is kept in register 16; its word at offset 320 becomes register 17,
        // the head of the list walked below, falling back to register 16 itself when that word is
        // zero.
        ctx->SetU64(0x10, ctx->GetU64(0x2)+ctx->GetU64(0x0));
        ctx->SetS32(0x4, ctx->GetS32(0x12)+132);
        ctx->SetS32(0x11, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10)+320)));
        ctx->SetU64(0x1F, 3363792uL);
        ctx->SetS32(0x5, 1);
        sub_00215868(ctx, ram);
        // The signed halfword at the pointer returned by sub_00215868 is the count converted to
        // float below; register 3 is then reused as the list counter.
        ctx->SetS32(0x3, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(0x2))));
        if(ctx->GetU64(0x11) == 0UL)
        {
            ctx->SetU64(0x11, ctx->GetU64(0x10));
        }
        // The integer is moved bit for bit into FPU register 0 and stored at sp+0 and sp+4 as
        // default values of the float pair; two of the three paths below overwrite them.
        ctx->SetS32(0x1, (-1082130432));
        ctx->SetFpuBits(0x0, ctx->GetU32(0x1));
        ctx->SetS32(0x13, ctx->GetS32(0x1D)+16);
        ctx->SetFpuBits(0x2, ctx->GetU32(0x3));
        // CvtSW turns the halfword count from integer into single precision; it is then multiplied
        // by FPU register 1 into FPU register 21, which survives the calls and is passed on as FPU
        // register 12.
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0x2));
        ctx->SetS32(0x1, (1061748736));
        // The upper and lower parts of the constant are joined by OR before being moved bitwise
        // into FPU register 1.
        ctx->SetU64(0x1, ctx->GetU64(0x1)|4059);
        ctx->SetFpuBits(0x1, ctx->GetU32(0x1));
        // Registers 19 and 21 point at two 3-word vectors in the frame, sp+16 and sp+80, used as
        // call arguments from here on.
        ctx->SetS32(0x15, ctx->GetS32(0x1D)+80);
        ctx->SetU64(0x4, ctx->GetU64(0x11)+ctx->GetU64(0x0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x1D), ctx->GetFpuBits(0x0));
        ctx->SetU64(0x3, ctx->GetU64(0x0)+ctx->GetU64(0x0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(0x1D)+4), ctx->GetFpuBits(0x0));
        // A zero list head skips the walk, leaving the count in register 3 at zero.
        bool cr6lt = ctx->GetU64(0x11) == ctx->GetU64(0x0);
        ctx->F[21] = Ps2Float.Mul(ctx->F[2], ctx->F[1]);
        if(!cr6lt)
        {
            // Walks the list through offset 316. A node counts only when its word at 232 is
            // non-null and that pointer's signed halfword at 58 is positive; each counted node
            // raises register 3 and becomes register 20. Example: halfwords 2, 0 and 5 give a
            // count of 2 with the third node in register 20.
            ctx->SetS32(0x2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x4)+232)));
            while(true)
            {
                if(ctx->GetU64(0x2) == ctx->GetU64(0x0))
                {
                    ctx->SetS32(0x4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x4)+316)));
                }
                else
                {
                    ctx->SetS32(0x2, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(0x2)+58)));
                    if(ctx->GetS64(0x2) > 0L)
                    {
                        ctx->SetU64(0x14, ctx->GetU64(0x4)+ctx->GetU64(0x0));
                        ctx->SetS32(0x3, ctx->GetS32(0x3)+1);
                        ctx->SetS32(0x4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x4)+316)));
                    }
                    else
                    {
                        ctx->SetS32(0x4, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x4)+316)));
                    }
                }
                if(ctx->GetU64(0x4) == ctx->GetU64(0x0))
                {
                    break;
                }
                    ctx->SetS32(0x2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x4)+232)));
            }
        }
        // Three paths follow, each ending at the shared tail with register 2 read from offset
        // 1264: counted nodes exist; none exist and sub_00250660 returns zero; none exist and it
        // returns non-zero.
        bool cr6eq = ctx->GetU64(0x3) == ctx->GetU64(0x0);
        ctx->SetU64(0x5, ctx->GetU64(0x14)+ctx->GetU64(0x0));
        // With at least one counted node, the last one seeds the frame objects at sp+16 and sp+32
        // via sub_00253ED0; FPU results of sub_00248A90 and sub_00248AA8 replace the pair at
        // sp+0/sp+4, then sub_00248BE0 with 2 runs on both objects.
        if(!cr6eq)
        {
            ctx->SetU64(0x1F, 3363928uL);
            ctx->SetU64(0x4, ctx->GetU64(0x13)+ctx->GetU64(0x0));
            sub_00253ED0(ctx, ram);
            ctx->SetU64(0x1F, 3363936uL);
            ctx->SetU64(0x4, ctx->GetU64(0x13)+ctx->GetU64(0x0));
            sub_00248A90(ctx, ram);
            ctx->SetS32(0x10, ctx->GetS32(0x1D)+32);
            // FPU register 20 holds the first result across the next calls, because FPU register 0
            // is reused by sub_00248AA8.
            ctx->SetFpuBits(0x14, ctx->GetFpuBits(0x0));
            ctx->SetU64(0x5, ctx->GetU64(0x14)+ctx->GetU64(0x0));
            ctx->SetU64(0x1F, 3363956uL);
            ctx->SetU64(0x4, ctx->GetU64(0x10)+ctx->GetU64(0x0));
            sub_00253ED0(ctx, ram);
            ctx->SetU64(0x1F, 3363964uL);
            ctx->SetU64(0x4, ctx->GetU64(0x10)+ctx->GetU64(0x0));
            sub_00248AA8(ctx, ram);
            ctx->SetU64(0x4, ctx->GetU64(0x10)+ctx->GetU64(0x0));
            ctx->SetS32(0x5, 2);
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x1D), ctx->GetFpuBits(0x14));
            ctx->SetU64(0x1F, 3363984uL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(0x1D)+4), ctx->GetFpuBits(0x0));
            sub_00248BE0(ctx, ram);
            ctx->SetU64(0x4, ctx->GetU64(0x13)+ctx->GetU64(0x0));
            ctx->SetU64(0x1F, 3363996uL);
            ctx->SetS32(0x5, 2);
            sub_00248BE0(ctx, ram);
            ctx->SetS32(0x2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x16)+1264)));
            goto loc_00335368_0054;
        }
        // No node counted: sub_00250660 is asked about register 16, and its result picks the
        // accumulation path or the fallback below.
        ctx->SetU64(0x1F, 3364012uL);
        ctx->SetU64(0x4, ctx->GetU64(0x10)+ctx->GetU64(0x0));
        sub_00250660(ctx, ram);
        bool cr6 = !(ctx->GetU64(0x2) == ctx->GetU64(0x0));
        // Register 5 takes the old register 18 before register 18 is repointed at sp+48, so
        // sub_00253ED0 still receives the object from offset 912.
        ctx->SetU64(0x5, ctx->GetU64(0x12)+ctx->GetU64(0x0));
        if(!cr6)
        {
            // Clears the four words of the accumulator at sp+48, which sub_0034D2C8 then seeds
            // from the vector at sp+16.
            ctx->SetS32(0x10, ctx->GetS32(0x1D)+48);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(0x1D)+60), ctx->GetU32(0x0));
            ctx->SetU64(0x4, ctx->GetU64(0x13)+ctx->GetU64(0x0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(0x1D)+56), ctx->GetU32(0x0));
            ctx->SetU64(0x12, ctx->GetU64(0x10)+ctx->GetU64(0x0));
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(0x1D)+52), ctx->GetU32(0x0));
            ctx->SetU64(0x1F, 3364052uL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(0x1D)+48), ctx->GetU32(0x0));
            sub_00253ED0(ctx, ram);
            ctx->SetU64(0x4, ctx->GetU64(0x10)+ctx->GetU64(0x0));
            ctx->SetU64(0x1F, 3364064uL);
            ctx->SetU64(0x5, ctx->GetU64(0x13)+ctx->GetU64(0x0));
            sub_0034D2C8(ctx, ram);
            ctx->SetU64(0x4, ctx->GetU64(0x13)+ctx->GetU64(0x0));
            ctx->SetU64(0x1F, 3364076uL);
            ctx->SetS32(0x5, 2);
            sub_00248BE0(ctx, ram);
            bool cr61 = ctx->GetU64(0x11) == ctx->GetU64(0x0);
            ctx->SetU64(0x10, ctx->GetU64(0x13)+ctx->GetU64(0x0));
            // For every node from the list head, sub_00253ED0 refills sp+16 from the node and
            // sub_00338180 folds it into the accumulator at sp+48; unlike the count above, no node
            // is filtered out.
            if(!cr61)
            {
                ctx->SetU64(0x5, ctx->GetU64(0x11)+ctx->GetU64(0x0));
                while(true)
                {
                    ctx->SetU64(0x1F, 3364096uL);
                    ctx->SetU64(0x4, ctx->GetU64(0x10)+ctx->GetU64(0x0));
                    sub_00253ED0(ctx, ram);
                    ctx->SetU64(0x4, ctx->GetU64(0x12)+ctx->GetU64(0x0));
                    ctx->SetU64(0x1F, 3364108uL);
                    ctx->SetU64(0x5, ctx->GetU64(0x10)+ctx->GetU64(0x0));
                    sub_00338180(ctx, ram);
                    ctx->SetU64(0x4, ctx->GetU64(0x10)+ctx->GetU64(0x0));
                    ctx->SetU64(0x1F, 3364120uL);
                    ctx->SetS32(0x5, 2);
                    sub_00248BE0(ctx, ram);
                    ctx->SetS32(0x11, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x11)+316)));
                    bool cr62 = !(ctx->GetU64(0x11) == ctx->GetU64(0x0));
                    ctx->SetU64(0x5, ctx->GetU64(0x11)+ctx->GetU64(0x0));
                    if(!cr62)
                    {
                        break;
                    }
                }
            }
            ctx->SetU64(0x4, ctx->GetU64(0x12)+ctx->GetU64(0x0));
            ctx->SetU64(0x1F, 3364144uL);
            ctx->SetU64(0x5, ctx->GetU64(0x1D)+ctx->GetU64(0x0));
            // sub_0034D400 receives the accumulator and the frame base, where the tail reads the
            // float pair.
            sub_0034D400(ctx, ram);
            ctx->SetS32(0x2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x16)+1264)));
            goto loc_00335368_0054;
        }
        // Fallback when sub_00250660 returns non-zero: the same sequence as the counted-node path,
        // but seeded from the object at offset 912 (register 18) and using sp+64.
        ctx->SetU64(0x1F, 3364160uL);
        ctx->SetU64(0x4, ctx->GetU64(0x13)+ctx->GetU64(0x0));
        sub_00253ED0(ctx, ram);
        ctx->SetU64(0x1F, 3364168uL);
        ctx->SetU64(0x4, ctx->GetU64(0x13)+ctx->GetU64(0x0));
        sub_00248A90(ctx, ram);
        ctx->SetS32(0x10, ctx->GetS32(0x1D)+64);
        ctx->SetFpuBits(0x14, ctx->GetFpuBits(0x0));
        ctx->SetU64(0x5, ctx->GetU64(0x12)+ctx->GetU64(0x0));
        ctx->SetU64(0x1F, 3364188uL);
        ctx->SetU64(0x4, ctx->GetU64(0x10)+ctx->GetU64(0x0));
        sub_00253ED0(ctx, ram);
        ctx->SetU64(0x1F, 3364196uL);
        ctx->SetU64(0x4, ctx->GetU64(0x10)+ctx->GetU64(0x0));
        sub_00248AA8(ctx, ram);
        ctx->SetU64(0x4, ctx->GetU64(0x10)+ctx->GetU64(0x0));
        ctx->SetS32(0x5, 2);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x1D), ctx->GetFpuBits(0x14));
        ctx->SetU64(0x1F, 3364216uL);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(0x1D)+4), ctx->GetFpuBits(0x0));
        sub_00248BE0(ctx, ram);
        ctx->SetU64(0x4, ctx->GetU64(0x13)+ctx->GetU64(0x0));
        ctx->SetU64(0x1F, 3364228uL);
        ctx->SetS32(0x5, 2);
        sub_00248BE0(ctx, ram);
        ctx->SetS32(0x2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x16)+1264)));
    // Shared tail: the pair at sp+0/sp+4 is offset by the words at 52 and 56 of the object from
    // offset 1264; the sums return to sp+0/sp+4 and fill the vector at sp+16 with a zero third
    // word, while all three words at sp+80 get one constant.
    loc_00335368_0054:
        ctx->SetU64(0x5, ctx->GetU64(0x13)+ctx->GetU64(0x0));
        ctx->SetFpuBits(0x1, Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x1D)));
        ctx->SetFpuBits(0xC, ctx->GetFpuBits(0x15));
        ctx->SetFpuBits(0x0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(0x2)+52)));
        ctx->SetU64(0x6, ctx->GetU64(0x15)+ctx->GetU64(0x0));
        ctx->SetFpuBits(0x2, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(0x1D)+4)));
        ctx->SetU64(0x4, ctx->GetU64(0x16)+ctx->GetU64(0x0));
        ctx->F[1] = Ps2Float.Add(ctx->F[1], ctx->F[0]);
        ctx->SetS32(0x1, (1065353216));
        ctx->SetFpuBits(0x3, ctx->GetU32(0x1));
        // Register 17 is cleared here and set only by the check below; while it stays zero the
        // block that follows is skipped up to the register restore, including the slot loop.
        ctx->SetU64(0x11, ctx->GetU64(0x0)+ctx->GetU64(0x0));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(0x1D), ctx->GetFpuBits(0x1));
        ctx->SetFpuBits(0x0, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(0x2)+56)));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(0x1D)+16), ctx->GetFpuBits(0x1));
        ctx->F[2] = Ps2Float.Add(ctx->F[2], ctx->F[0]);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(0x1D)+24), ctx->GetU32(0x0));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(0x1D)+20), ctx->GetFpuBits(0x2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(0x1D)+4), ctx->GetFpuBits(0x2));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(0x15)+8), ctx->GetFpuBits(0x3));
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(0x15)+4), ctx->GetFpuBits(0x3));
        ctx->SetU64(0x1F, 3364320uL);
        Ps2Memory.Write32(ctx, ram, (ctx->GetU32(0x1D)+80), ctx->GetFpuBits(0x3));
        // sub_003361C0 receives the object, both vectors in registers 5 and 6 and the scaled count
        // in FPU register 12.
        sub_003361C0(ctx, ram);
        // Second table dispatch on the object from offset 912, through the entry at offsets 8 and
        // 12; its result is kept in register 23 for the item search.
        ctx->SetS32(0x5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x16)+912)));
        ctx->SetS32(0x3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x5)+80)));
        ctx->SetS32(0x4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(0x3)+8)));
        ctx->SetS32(0x2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x3)+12)));
        uint ptr1 = ctx->GetU32(0x2);
        ctx->SetU64(0x1F, 3364344uL);
        ctx->SetS32(0x4, ctx->GetS32(0x5)+ctx->GetS32(0x4));
        RuntimeDispatcher.CallIndirect(ptr1, ctx, ram);
        ctx->SetS32(0x10, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x16)+912)));
        ctx->SetU64(0x17, ctx->GetU64(0x2)+ctx->GetU64(0x0));
        ctx->SetU64(0x1F, 3364360uL);
        ctx->SetU64(0x4, ctx->GetU64(0x10)+ctx->GetU64(0x0));
        sub_00245708(ctx, ram);
        ctx->SetS32(0x3, 8);
        if(ctx->GetU64(0x2) == ctx->GetU64(0x3))
        {
            ctx->SetU64(0x1F, 3364380uL);
            ctx->SetS32(0x4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(0x10)+236))));
            // sub_0019ECD0 gets the word at offset 236, and its result is dispatched through its
            // own table at 112/116 with argument 15. Shifting left by 16 keeps only the low
            // halfword, so register 17 becomes 1 only when it is zero: 0x00010000 gives 1,
            // 0x00000001 gives 0.
            sub_0019ECD0(ctx, ram);
            ctx->SetS32(0x3, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x2))));
            ctx->SetS32(0x5, 15);
            ctx->SetS32(0x4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(0x3)+112)));
            ctx->SetS32(0x6, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x3)+116)));
            uint ptr2 = ctx->GetU32(0x6);
            ctx->SetU64(0x1F, 3364404uL);
            ctx->SetS32(0x4, ctx->GetS32(0x2)+ctx->GetS32(0x4));
            RuntimeDispatcher.CallIndirect(ptr2, ctx, ram);
            ctx->SetS32(0x2, ((int)ctx->GetU32(0x2) << 16));
            ctx->SetU64(0x11, ctx->GetU64(0x2) < 1 ? 1UL : 0UL);
        }
        bool cr63 = ctx->GetU64(0x11) == ctx->GetU64(0x0);
        ctx->SetU64(0x4, ctx->GetU64(0x17)+ctx->GetU64(0x0));
        if(!cr63)
        {
            // The word at offset 8 of the object from offset 1264 is kept at sp+160 because
            // register 2 is reused by the calls in between; it is reloaded as the first argument
            // of sub_0031F580.
            ctx->SetS32(0x2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x16)+1264)));
            ctx->SetS32(0x2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(0x2)+8))));
            ctx->SetU64(0x1F, 3364436uL);
            Ps2Memory.Write32(ctx, ram, (ctx->GetU32(0x1D)+160), ctx->GetU32(0x2));
            // sub_00253D00 on register 23 gives register 20, the item; zero means a search is
            // needed.
            sub_00253D00(ctx, ram);
            ctx->SetS32(0x5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x16)+912)));
            ctx->SetU64(0x14, ctx->GetU64(0x2)+ctx->GetU64(0x0));
            ctx->SetU64(0x1F, 3364452uL);
            ctx->SetU64(0x4, ctx->GetU64(0x13)+ctx->GetU64(0x0));
            sub_00253ED0(ctx, ram);
            // The 32-bit sum with 4294944416 wraps, so the address lies 22880 bytes below the
            // constant; the pointer read there supplies limits at its offsets 16 and 20.
            ctx->SetS32(0x2, (5308416));
            ctx->SetS32(0x3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(0x1D)+16))));
            ctx->SetU64(0x5, ctx->GetU64(0x2)+ctx->GetU64(0x0));
            // Register 21 ends 0 only when the signed byte at sp+16 is above 0 and below the word
            // at 16 minus 1, and the byte at sp+17 likewise against the word at 20; all other
            // cases leave 1. Example: with a word of 10, a byte of 8 passes and 9 fails. The XOR
            // then makes 1 mean both bytes are inside.
            bool cr63gt = ctx->GetS64(0x3) <= 0L;
            ctx->SetS32(0x4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(0x2)+4294944416u))));
            if(!cr63gt)
            {
                ctx->SetS32(0x2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(0x4)+16))));
                ctx->SetS32(0x2, (ctx->GetS32(0x2)-1));
                cr63gt = ctx->GetS64(0x3) < ctx->GetS64(0x2);
                ctx->SetU64(0x2, cr63gt ? 1UL : 0UL);
                bool cr64eq = ctx->GetU64(0x2) == ctx->GetU64(0x0);
                ctx->SetS32(0x3, (int)((sbyte)Ps2Memory.Read8(ctx, ram, (ctx->GetU32(0x1D)+17))));
                if(!cr64eq)
                {
                    bool cr65gt = ctx->GetS64(0x3) <= 0L;
                    ctx->SetS32(0x15, 1);
                    if(cr65gt)
                    {
                        goto loc_00335368_037C;
                    }
                    ctx->SetS32(0x2, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(0x4)+20))));
                    ctx->SetS32(0x2, (ctx->GetS32(0x2)-1));
                    cr65gt = ctx->GetS64(0x3) < ctx->GetS64(0x2);
                    ctx->SetU64(0x2, cr65gt ? 1UL : 0UL);
                    bool cr65eq = !(ctx->GetU64(0x2) == ctx->GetU64(0x0));
                    ctx->SetU64(0x15, ctx->GetU64(0x0)+ctx->GetU64(0x0));
                    if(cr65eq)
                    {
                        goto loc_00335368_037C;
                    }
                }
            }
            ctx->SetS32(0x15, 1);
            loc_00335368_037C:
            ctx->SetU64(0x15, ctx->GetU64(0x15)^1);
            bool cr66eq = ctx->GetU64(0x15) == ctx->GetU64(0x0);
            // Register 30 points at the two word slots at offset 1108 of the object, dispatched at
            // the end of this block.
            ctx->SetS32(0x1E, ctx->GetS32(0x16)+1108);
            if(!cr66eq)
            {
                bool cr66gt = !(ctx->GetU64(0x14) == ctx->GetU64(0x0));
                ctx->SetS32(0x10, ctx->GetS32(0x1D)+96);
                // With no item, a search runs: sub_001C5470 fills the iterator at sp+96 from the
                // same limits pointer and the vector at sp+16, sub_001E2FC8 gives the first
                // candidate and sub_001E3030 each next one, zero ending the search.
                if(!cr66gt)
                {
                    ctx->SetS32(0x5, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(0x5)+4294944416u))));
                    ctx->SetU64(0x4, ctx->GetU64(0x10)+ctx->GetU64(0x0));
                    ctx->SetU64(0x1F, 3364560uL);
                    ctx->SetU64(0x6, ctx->GetU64(0x13)+ctx->GetU64(0x0));
                    sub_001C5470(ctx, ram);
                    ctx->SetU64(0x1F, 3364568uL);
                    ctx->SetU64(0x4, ctx->GetU64(0x10)+ctx->GetU64(0x0));
                    sub_001E2FC8(ctx, ram);
                    ctx->SetU64(0x11, ctx->GetU64(0x2)+ctx->GetU64(0x0));
                    ctx->SetU64(0x12, ctx->GetU64(0x10)+ctx->GetU64(0x0));
                        goto loc_00335368_0455;
                    loc_00335368_03F8:
                    ctx->SetU64(0x1F, 3364592uL);
                    ctx->SetU64(0x4, ctx->GetU64(0x12)+ctx->GetU64(0x0));
                    sub_001E3030(ctx, ram);
                    ctx->SetU64(0x11, ctx->GetU64(0x2)+ctx->GetU64(0x0));
                    loc_00335368_0455:
                    bool cr6eq1 = ctx->GetU64(0x11) == ctx->GetU64(0x0);
                    ctx->SetU64(0x4, ctx->GetU64(0x12)+ctx->GetU64(0x0));
                    if(!cr6eq1)
                    {
                        // A candidate matches when sub_001E2E40 returns the signed halfword at
                        // offset 92 of the pointer at offset 232 of register 23, kept in register
                        // 16 across the call; a match becomes register 20, any other result
                        // fetches the next candidate. sub_001E2B20 with 2 then runs on the
                        // iterator.
                        ctx->SetS32(0x2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x17)+232)));
                        ctx->SetU64(0x5, ctx->GetU64(0x11)+ctx->GetU64(0x0));
                        ctx->SetU64(0x1F, 3364620uL);
                        ctx->SetS32(0x10, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(0x2)+92)));
                        sub_001E2E40(ctx, ram);
                        bool cr6eq2 = !(ctx->GetU64(0x10) == ctx->GetU64(0x2));
                        ctx->SetU64(0x5, ctx->GetU64(0x11)+ctx->GetU64(0x0));
                        if(cr6eq2)
                        {
                            goto loc_00335368_03F8;
                        }
                        ctx->SetU64(0x14, ctx->GetU64(0x11)+ctx->GetU64(0x0));
                    }
                    ctx->SetU64(0x4, ctx->GetU64(0x12)+ctx->GetU64(0x0));
                    ctx->SetU64(0x1F, 3364644uL);
                    ctx->SetS32(0x5, 2);
                    sub_001E2B20(ctx, ram);
                }
                bool cr67eq = ctx->GetU64(0x15) == ctx->GetU64(0x0);
                ctx->SetU64(0x10, ctx->GetU64(0x1E)+ctx->GetU64(0x0));
                if(cr67eq)
                {
                    goto loc_00335368_04F4;
                }
                   // Without an item the store is skipped; otherwise sub_0031F580 gets the word
                   // saved at sp+160, the item and the vector at sp+16, and its result goes to
                   // offset 1404 of the object.
                   bool cr66eq1 = ctx->GetU64(0x14) == ctx->GetU64(0x0);
                   ctx->SetS32(0x4, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(0x1D)+160))));
                   if(cr66eq1)
                   {
                       goto loc_00335368_04F4;
                   }
                ctx->SetU64(0x5, ctx->GetU64(0x14)+ctx->GetU64(0x0));
                ctx->SetU64(0x1F, 3364672uL);
                ctx->SetU64(0x6, ctx->GetU64(0x13)+ctx->GetU64(0x0));
                sub_0031F580(ctx, ram);
                Ps2Memory.Write32(ctx, ram, (ctx->GetU32(0x16)+1404), ctx->GetU32(0x2));
            }
            ctx->SetU64(0x10, ctx->GetU64(0x1E)+ctx->GetU64(0x0));
        loc_00335368_04F4:
        ctx->SetS32(0x11, 1);
        while(true)
        {
            ctx->SetS32(0x5, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x10))));
            if(ctx->GetU64(0x5) == ctx->GetU64(0x0))
            {
                ctx->SetS32(0x11, ctx->GetS32(0x11)-1);
                goto loc_00335368_0590;
            }
            ctx->SetS32(0x2, (int)(Ps2Memory.Read32(ctx, ram, ctx->GetU32(0x5))));
            ctx->SetS32(0x4, (int)(short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(0x2)+88)));
            ctx->SetS32(0x3, (int)(Ps2Memory.Read32(ctx, ram, (ctx->GetU32(0x2)+92))));
            uint ptr3 = ctx->GetU32(0x3);
            ctx->SetU64(0x1F, 3364720uL);
            ctx->SetS32(0x4, ctx->GetS32(0x5)+ctx->GetS32(0x4));
            RuntimeDispatcher.CallIndirect(ptr3, ctx, ram);
            ctx->SetS32(0x11, ctx->GetS32(0x11)-1);
            loc_00335368_0590:
            bool cr6ge = ctx->GetS64(0x11) >= 0L;
            ctx->SetS32(0x10, ctx->GetS32(0x10)+4);
            if(!cr6ge)
            {
                break;
            }
        }
        // The vector object at sp+16 gets a final sub_00248BE0 with 2 before the block closes.
        ctx->SetU64(0x4, ctx->GetU64(0x13)+ctx->GetU64(0x0));
        ctx->SetU64(0x1F, 3364744uL);
        ctx->SetS32(0x5, 2);
        sub_00248BE0(ctx, ram);
        }
        // Restores the saved registers from the same frame offsets, releases the 352 bytes and
        // returns through OnReturn to the address restored into register 31.
        ctx->SetVec(0x10, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(0x1D)+320)));
        ctx->SetVec(0x11, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(0x1D)+304)));
        ctx->SetVec(0x12, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(0x1D)+288)));
        ctx->SetVec(0x13, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(0x1D)+272)));
        ctx->SetVec(0x14, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(0x1D)+256)));
        ctx->SetVec(0x15, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(0x1D)+240)));
        ctx->SetVec(0x16, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(0x1D)+224)));
        ctx->SetVec(0x17, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(0x1D)+208)));
        ctx->SetVec(0x1E, Ps2Memory.Read128(ctx, ram, (ctx->GetU32(0x1D)+192)));
        ctx->SetU64(0x1F, Ps2Memory.Read64(ctx, ram, (ctx->GetU32(0x1D)+176)));
        ctx->SetFpuBits(0x15, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(0x1D)+344)));
        ctx->SetFpuBits(0x14, Ps2Memory.Read32(ctx, ram, (ctx->GetU32(0x1D)+336)));
        ctx->SetS32(0x1D, ctx->GetS32(0x1D)+352);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(0x1F));
    }
}
