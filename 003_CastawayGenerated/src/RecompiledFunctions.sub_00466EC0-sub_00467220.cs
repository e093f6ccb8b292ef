/*
 * Three routines that run against a CPU state held in ctx and a flat memory image in ram; the
 * numbered registers follow MIPS usage: 29 is the stack pointer, 31 the return address, 0 reads as
 * zero, 2 holds results, 4 and up carry arguments, and 16–22 are kept across calls. Each routine
 * first lets RuntimeDispatcher.CheckEntry take the call. It then builds a frame in ram, saves the
 * registers it reuses, sets register 31 to a resume address before every call, and ends by
 * restoring them and handing register 31 to RuntimeDispatcher.OnReturn. All three put their work
 * between sub_0046B210 and sub_0046B248. sub_004670A8 and sub_00467220 append 16-bit entries to a
 * buffer at 0x005B0000-26048, indexed by the halfword count at 0x004A0000+0x4958. sub_00466EC8
 * copies a block to 0x005B0000-28096, passes it to sub_00485C18 and returns a count.
 */
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Function at 0x00466EC0
    /// </summary>
    public static void sub_00466EC0(CpuContext* ctx, byte* ram)
    {
        // When CheckEntry returns true the body is skipped, so nothing below runs for that call.
        if (RuntimeDispatcher.CheckEntry(0x00466EC0, ctx, ram)) return;
        // Raises the stack pointer by 80 before sub_00466EC8 lowers it by 144, so entering here
        // puts that frame 64 bytes below where a direct call would; e.g. sp 0x1000 becomes 0x1050,
        // then 0x0FC0.
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        // Runs straight on into the next routine; its OnReturn finishes this call too.
        sub_00466EC8(ctx, ram);
    }

    /// <summary>
    /// Function at 0x00466EC8
    /// </summary>
    public static void sub_00466EC8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00466EC8, ctx, ram)) return;
        // 144-byte frame: registers 16–22 are saved as 128-bit values at offsets 32 to 128 and the
        // return address at 16, while offset 0 is written later as a zero word before
        // sub_00485C18.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(22));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU64(31));
        // Register 31 is loaded with the resume address for each callee, which is why its entry
        // value was saved first.
        ctx->SetU64(31, (ulong)((uint)(0x00466EF4)));
        // Register 18 keeps the first argument (adding register 0 is a plain copy) so it survives
        // the calls and is handed to sub_00485C18 in register 6.
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        sub_0046B210(ctx, ram);
        // cond_11 is true when the first argument is nonzero; register 16 is set to 1 as the value
        // the sub_0046B160 result is compared with in both branches.
        bool cond_11 = !(ctx->GetU64(18) == ctx->GetU64(0));
        ctx->SetS32(16, (int)1);
        bool runBody;
        // With a zero argument, sub_0046B160 is polled until it returns something other than 1;
        // nothing in the loop writes register 16.
        if (!cond_11)
        {
            bool cond_19;
            do
            {
                ctx->SetU64(31, (ulong)((uint)(0x00466F08)));
                sub_0046B160(ctx, ram);
                cond_19 = ctx->GetU64(2) == ctx->GetU64(16);
                ctx->SetS32(2, (int)(0x004A0000));
            } while (cond_19);
            ctx->SetS32(16, (int)(0x005B0000));
            runBody = true;
        }
        else
        {
            // With a nonzero argument sub_0046B160 is tried once, and a result of 1 skips the
            // body, so the routine only calls sub_0046B248 and returns -1.
            ctx->SetU64(31, (ulong)((uint)(0x00466F28)));
            sub_0046B160(ctx, ram);
            ctx->SetS32(3, (int)(0x00000001));
            bool cond_35 = ctx->GetU64(2) == ctx->GetU64(3);
            ctx->SetS32(2, (int)(0x004A0000));
            runBody = !cond_35;
            if (runBody)
            {
                ctx->SetS32(16, (int)(0x005B0000));
            }
        }

        // cond_99 stays false when the body is skipped, which sends control to the -1 exit.
        bool cond_99 = false;
        if (runBody)
        {
            // sub_004825A0 gets the word at 0x004A0000+0x498C; that same word is reloaded for
            // sub_00482580 on both paths out of the body, so every sub_004825A0 call here is
            // followed by sub_00482580.
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x498C));
            // Registers 20 and 22 keep the bases 0x004A0000 and 0x005B0000 across the calls that
            // follow.
            ctx->SetU64(20, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetU64(31, (ulong)((uint)(0x00466F48)));
            ctx->SetU64(22, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_004825A0(ctx, ram);
            ctx->SetU64(31, (ulong)((uint)(0x00466F50)));
            // The same argument, 0x005B0000-19008, is given again to sub_00485C18 through register
            // 22.
            ctx->SetS32(4, (int)(ctx->GetS32(16) + -19008));
            sub_00485E18(ctx, ram);
            // A nonzero result from sub_00485E18 leads to sub_00482580 and the -1 exit; only zero
            // reaches the copy.
            ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            cond_99 = ctx->GetU64(16) == ctx->GetU64(0);
            ctx->SetS32(17, (int)(0x004A0000));
            if (!cond_99)
            {
                ctx->SetU64(31, (ulong)((uint)(0x00466F64)));
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x498C));
                sub_00482580(ctx, ram);
            }
        }

        // Each path from here on calls sub_0046B248, matching the sub_0046B210 call at the top.
        if (!cond_99)
        {
            ctx->SetU64(31, (ulong)((uint)(0x00466F6C)));
            sub_0046B248(ctx, ram);
            ctx->SetS32(2, (int)(-1));
        }
        else
        {
            // A zero signed byte at 0x004A0000+0x4670 triggers sub_00465C58 with -1 and 0; the
            // byte is set to zero further down on both paths.
            ctx->SetS32(2, (int)((sbyte)(Ps2Memory.Read8(ctx, ram, ctx->GetU32(17) + 0x4670))));
            bool cond_126 = !(ctx->GetU64(2) == ctx->GetU64(0));
            ctx->SetS32(2, (int)(0x004A0000));
            if (!cond_126)
            {
                ctx->SetS32(4, (int)(-1));
                ctx->SetU64(31, (ulong)((uint)(0x00466F8C)));
                ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
                sub_00465C58(ctx, ram);
                ctx->SetS32(2, (int)(0x004A0000));
            }

            // Builds a block at 0x005B0000-30144 from halfword 0x46 and then the halfword at
            // 0x004A0000+0x4960; the count word at 0x004A0000+0x41C8 plus 2 becomes the number of
            // halfwords copied.
            ctx->SetS32(4, (int)(0x004A0000));
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 0x41C8));
            ctx->SetU64(19, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
            ctx->SetZ32(6, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0x4960));
            ctx->SetS32(3, (int)(0x005B0000));
            ctx->SetS32(2, (int)(0x46));
            ctx->SetS32(8, (int)(ctx->GetS32(3) + -30144));
            // Adding 0xFFFF8A40 wraps the 32-bit sum to 0x005B0000-30144, the same address held in
            // register 8.
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0xFFFF8A40, (ushort)((ushort)ctx->GetU32(2)));
            ctx->SetU64(21, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(17) + 0x4670, (byte)((byte)ctx->GetU32(0)));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + 0x00000002));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(8) + 0x00000002, (ushort)((ushort)ctx->GetU32(6)));
            // Register 16 is zero here because cond_99 was true, so this tests count+2 > 0 as a
            // signed 64-bit compare; a count of -2 or less copies nothing.
            ctx->SetU64(4, (ulong)((ctx->GetS64(16) < ctx->GetS64(5)) ? 1 : 0));
            ctx->SetS32(7, (int)(0x005B0000));
            bool cond_195 = ctx->GetU64(4) == ctx->GetU64(0);
            ctx->SetS32(6, (int)(0x004A0000));
            if (!cond_195)
            {
                // Copies count+2 halfwords from 0x005B0000-30144 to 0x005B0000-28096, stepping
                // both by 2 while register 16 counts down to zero; e.g. a count of 3 copies 5
                // halfwords, or 10 bytes.
                ctx->SetU64(3, (ulong)(ctx->GetU64(8) + ctx->GetU64(0)));
                ctx->SetU64(16, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
                ctx->SetS32(4, (int)(ctx->GetS32(7) + -28096));
                bool cond_245;
                do
                {
                    ctx->SetZ32(2, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 0x00000000));
                    ctx->SetS32(16, (int)(ctx->GetS32(16) + 0xFFFFFFFF));
                    ctx->SetS32(3, (int)(ctx->GetS32(3) + 0x00000002));
                    Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 0x00000000, (ushort)((ushort)ctx->GetU32(2)));
                    cond_245 = !(ctx->GetU64(16) == ctx->GetU64(0));
                    ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00000002));
                } while (cond_245);
            }

            // Stores 1 at 0x004A0000+0x41E0 and changes a 1 in the word at 0x4994 into 2; any
            // other value there is left as is.
            ctx->SetS32(2, (int)(1));
            ctx->SetS32(3, (int)(0x004A0000));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(6) + 0x4994));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x000041E0, (uint)ctx->GetU32(2));
            bool cond_264 = !(ctx->GetU64(4) == ctx->GetU64(2));
            ctx->SetS32(9, (int)(0x005B0000));
            if (!cond_264)
            {
                ctx->SetS32(2, (int)(2));
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(6) + 0x4994, (uint)ctx->GetU32(2));
            }
            // Loads registers 4 to 11 for sub_00485C18 in this order: 0x005B0000-19008, 0, the
            // saved first argument, the copy destination, 0x800, 0x005B0000-24000, 0x800 and
            // 0x00470000-23480.
            ctx->SetS32(11, (int)(0x00470000));
            ctx->SetU64(6, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(7, (int)(ctx->GetS32(7) + -28096));
            ctx->SetS32(9, (int)(ctx->GetS32(9) + -24000));
            ctx->SetS32(11, (int)(ctx->GetS32(11) + -23480));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 0, (uint)ctx->GetU32(0));
            ctx->SetU64(5, (ulong)(ctx->GetU64(0) + ctx->GetU64(0)));
            ctx->SetS32(8, (int)(0x00000800));
            ctx->SetS32(10, (int)(0x00000800));
            ctx->SetU64(31, (ulong)((uint)(0x00467044)));
            ctx->SetS32(4, (int)(ctx->GetS32(22) + -19008));
            sub_00485C18(ctx, ram);
            // The count is read after sub_00485C18 and before its word is cleared, and that value
            // becomes the result; the word at 0x4960 is cleared as 32 bits although it was read as
            // 16.
            ctx->SetS32(16, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(19) + 0x41C8));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 0x498C));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(19) + 0x41C8, (uint)ctx->GetU32(0));
            ctx->SetU64(31, (ulong)((uint)(0x00467058)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 0x4960, (uint)ctx->GetU32(0));
            sub_00482580(ctx, ram);
            ctx->SetU64(31, (ulong)((uint)(0x00467060)));
            sub_0046B248(ctx, ram);
            ctx->SetU64(2, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
        }

        // Restores the saved registers from their slots, pops the 144 bytes and passes the saved
        // return address to OnReturn.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(22, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x004670A8
    /// </summary>
    public static void sub_004670A8(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x004670A8, ctx, ram)) return;
        // 64-byte frame saving registers 16–18 and the return address; registers 17 and 18 keep
        // the two arguments across the calls.
        ctx->SetS32(29, ctx->GetS32(29) + -64);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(18));
        ctx->SetU64(17, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(16));
        ctx->SetU64(18, (ulong)(ctx->GetU64(5) + ctx->GetU64(0)));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, (ulong)((uint)(0x004670CC)));
        ctx->SetS32(16, (int)(0x004A0000));
        sub_0046B210(ctx, ram);
        // A word of -1 at 0x004A0000+0x495C means the buffer is reset; any other value leads to
        // three sub_00484B68 calls with addresses off 0x00500000, and the second of these also
        // gets that word in register 5.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x495C));
        ctx->SetS32(2, (int)(-1));
        bool cond_27 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(4, (int)(0x00500000));
        if (!cond_27)
        {
            ctx->SetU64(31, (ulong)((uint)(0x004670E4)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00006828));
            sub_00484B68(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x495C));
            ctx->SetS32(4, (int)(0x00500000));
            ctx->SetU64(31, (ulong)((uint)(0x004670F4)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00006850));
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, (int)(0x00500000));
            ctx->SetU64(31, (ulong)((uint)(0x00467100)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00006878));
            sub_00484B68(ctx, ram);
            ctx->SetS32(2, (int)(0x004A0000));
        }
        else
        {
            // The reset stores 28 in the 0x495C word and sets the halfword index at 0x4958 to 0.
            ctx->SetS32(3, (int)(0x004A0000));
            ctx->SetS32(2, (int)(28));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x495C, (uint)ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4958, (uint)ctx->GetU32(0));
            ctx->SetS32(2, (int)(0x004A0000));
        }

        ctx->SetS32(4, (int)(1));
        // If the signed halfword at 0x004A0000+0x4698 is 1, nothing is appended and sub_00484B68
        // is called with 0x00500000+0x6A10 and then +0x69E0; the halfword is read again afterwards
        // for the next check.
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(2) + 0x4698))));
        bool cond_150 = !(ctx->GetU64(3) == ctx->GetU64(4));
        ctx->SetU64(16, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        if (!cond_150)
        {
            ctx->SetS32(4, (int)(0x00500000));
            ctx->SetU64(31, (ulong)((uint)(0x00467138)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00006A10));
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, (int)(0x00500000));
            ctx->SetU64(31, (ulong)((uint)(0x00467144)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x000069E0));
            sub_00484B68(ctx, ram);
            ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x4698))));
        }
        else
        {
            // Appends the first argument as two halfwords, high then low, at base+index*2 with
            // base 0x005B0000-26048, then adds 2 to the index; e.g. index 4 and argument
            // 0x00123456 write 0x0012 at base+8 and 0x3456 at base+10, leaving 6.
            ctx->SetS32(7, (int)(0x004A0000));
            ctx->SetS32(5, (int)(0x005B0000));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x4958));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -26048));
            ctx->SetS32(6, (int)((ctx->GetU32(17)) >> (int)((ulong)16))); // SRL
            ctx->SetS32(3, (int)((ctx->GetU32(2)) << (int)((ulong)1))); // SLL
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x00000001));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(5)));
            ctx->SetS32(4, (int)((ctx->GetU32(2)) << (int)((ulong)1))); // SLL
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0, (ushort)((ushort)ctx->GetU32(6)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x00000001));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(5)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x4958, (uint)ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 0, (ushort)((ushort)ctx->GetU32(17)));
            ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x4698))));
        }

        ctx->SetS32(2, (int)(1));
        // Same check and two-halfword append for the second argument; the index is reloaded from
        // memory, so it follows on from the first append.
        bool cond_347 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(7, (int)(0x004A0000));
        if (!cond_347)
        {
            ctx->SetS32(4, (int)(0x00500000));
            ctx->SetU64(31, (ulong)((uint)(0x004671A0)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00006A10));
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, (int)(0x00500000));
            ctx->SetU64(31, (ulong)((uint)(0x004671AC)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x000069E0));
            sub_00484B68(ctx, ram);
        }
        else
        {
            ctx->SetS32(5, (int)(0x005B0000));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 0x4958));
            ctx->SetS32(5, (int)(ctx->GetS32(5) + -26048));
            ctx->SetS32(6, (int)((ctx->GetU32(18)) >> (int)((ulong)16))); // SRL
            ctx->SetS32(3, (int)((ctx->GetU32(2)) << (int)((ulong)1))); // SLL
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x00000001));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + ctx->GetS32(5)));
            ctx->SetS32(4, (int)((ctx->GetU32(2)) << (int)((ulong)1))); // SLL
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(3) + 0, (ushort)((ushort)ctx->GetU32(6)));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x00000001));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(5)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(7) + 0x4958, (uint)ctx->GetU32(2));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(4) + 0, (ushort)((ushort)ctx->GetU32(18)));
        }

        // After sub_004648D8 and sub_0046B248, sub_0046B170 gets the two original arguments back
        // in registers 4 and 5, and this routine sets no result register after that call.
        ctx->SetU64(31, (ulong)((uint)(0x004671F0)));
        sub_004648D8(ctx, ram);
        ctx->SetU64(31, (ulong)((uint)(0x004671F8)));
        sub_0046B248(ctx, ram);
        ctx->SetU64(4, (ulong)(ctx->GetU64(17) + ctx->GetU64(0)));
        ctx->SetU64(31, (ulong)((uint)(0x00467204)));
        ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
        sub_0046B170(ctx, ram);
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 64);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Function at 0x00467220
    /// </summary>
    public static void sub_00467220(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x00467220, ctx, ram)) return;
        // 80-byte frame saving registers 16–19 and the return address; register 18 keeps the first
        // argument.
        ctx->SetS32(29, ctx->GetS32(29) + -80);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 32, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(16));
        ctx->SetU64(18, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 16, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(17));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 0, ctx->GetU64(31));
        ctx->SetU64(31, (ulong)((uint)(0x00467244)));
        ctx->SetS32(16, (int)(0x004A0000));
        sub_0046B210(ctx, ram);
        ctx->SetU64(31, (ulong)((uint)(0x0046724C)));
        sub_0046AB58(ctx, ram);
        // Register 19 holds the sub_0046AB58 result, which is appended below and returned at the
        // end.
        ctx->SetU64(19, (ulong)(ctx->GetU64(2) + ctx->GetU64(0)));
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x495C));
        ctx->SetS32(2, (int)(-1));
        bool cond_49 = ctx->GetU64(3) == ctx->GetU64(2);
        ctx->SetS32(4, (int)(0x00500000));
        if (!cond_49)
        {
            ctx->SetU64(31, (ulong)((uint)(0x00467268)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00006828));
            sub_00484B68(ctx, ram);
            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 0x495C));
            ctx->SetS32(4, (int)(0x00500000));
            ctx->SetU64(31, (ulong)((uint)(0x00467278)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00006850));
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, (int)(0x00500000));
            ctx->SetU64(31, (ulong)((uint)(0x00467284)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00006878));
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, (int)(0x004A0000));
        }
        else
        {
            ctx->SetS32(3, (int)(0x004A0000));
            // Same reset as in sub_004670A8, except that 29 is stored instead of 28.
            ctx->SetS32(2, (int)(29));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 0x495C, (uint)ctx->GetU32(2));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 0x4958, (uint)ctx->GetU32(0));
            ctx->SetS32(4, (int)(0x004A0000));
        }

        // A shift left by 16 and then an arithmetic shift right by 16 sign-extends the low
        // halfword of that result; e.g. 0x0001FFFF gives -1.
        ctx->SetS32(2, (int)((ctx->GetU32(19)) << (int)((ulong)16))); // SLL
        ctx->SetS32(6, (int)((ctx->GetS32(2)) >> (int)((ulong)16))); // SRA
        ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(4) + 0x4698))));
        ctx->SetS32(2, (int)(1));
        bool cond_153 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetU64(16, (ulong)(ctx->GetU64(4) + ctx->GetU64(0)));
        if (!cond_153)
        {
            ctx->SetS32(4, (int)(0x00500000));
            ctx->SetU64(31, (ulong)((uint)(0x004672C4)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x000069C8));
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, (int)(0x00500000));
            ctx->SetU64(31, (ulong)((uint)(0x004672D0)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x000069E0));
            sub_00484B68(ctx, ram);
            ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x4698))));
        }
        else
        {
            // Appends that one halfword at base+index*2 and adds 1 to the index.
            ctx->SetS32(5, (int)(0x004A0000));
            ctx->SetS32(3, (int)(0x005B0000));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5) + 0x4958));
            ctx->SetS32(3, (int)(ctx->GetS32(3) + -26048));
            ctx->SetS32(2, (int)((ctx->GetU32(4)) << (int)((ulong)1))); // SLL
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00000001));
            Ps2Memory.Write16(ctx, ram, ctx->GetU32(2) + 0, (ushort)((ushort)ctx->GetU32(6)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(5) + 0x4958, (uint)ctx->GetU32(4));
            ctx->SetS32(3, (int)((short)(Ps2Memory.Read16(ctx, ram, ctx->GetU32(16) + 0x4698))));
        }

        ctx->SetS32(2, (int)(1));
        // When 0x4698 is not 1, sub_0047C954 gets the current buffer address and the first
        // argument, then sub_0047CA6C gets the first argument, and its result n is used as a byte
        // count.
        bool cond_196 = !(ctx->GetU64(3) == ctx->GetU64(2));
        ctx->SetS32(17, (int)(0x004A0000));
        if (!cond_196)
        {
            ctx->SetS32(4, (int)(0x00500000));
            ctx->SetU64(31, (ulong)((uint)(0x00467318)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x00006A30));
            sub_00484B68(ctx, ram);
            ctx->SetS32(4, (int)(0x00500000));
            ctx->SetU64(31, (ulong)((uint)(0x00467324)));
            ctx->SetS32(4, (int)(ctx->GetS32(4) + 0x000069E0));
            sub_00484B68(ctx, ram);
        }
        else
        {
            ctx->SetS32(16, (int)(0x005B0000));
            ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4958));
            ctx->SetS32(16, (int)(ctx->GetS32(16) + -26048));
            ctx->SetU64(5, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            ctx->SetS32(2, (int)((ctx->GetU32(2)) << (int)((ulong)1))); // SLL
            ctx->SetS32(16, (int)(ctx->GetS32(2) + ctx->GetS32(16)));
            ctx->SetU64(31, (ulong)((uint)(0x0046734C)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(16) + ctx->GetU64(0)));
            sub_0047C954(ctx, ram);
            ctx->SetU64(31, (ulong)((uint)(0x00467354)));
            ctx->SetU64(4, (ulong)(ctx->GetU64(18) + ctx->GetU64(0)));
            sub_0047CA6C(ctx, ram);
            // With n bytes, a zero byte goes at offset n, and the index grows by (n+2)/2 rounded
            // toward zero through the sign-bit add; e.g. n=5 and n=4 both add 3 halfwords (6
            // bytes).
            ctx->SetS32(16, (int)(ctx->GetS32(16) + ctx->GetS32(2)));
            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 0x4958));
            ctx->SetS32(2, (int)(ctx->GetS32(2) + 0x00000002));
            Ps2Memory.Write8(ctx, ram, ctx->GetU32(16) + 0, (byte)((byte)ctx->GetU32(0)));
            ctx->SetS32(3, (int)((ctx->GetU32(2)) >> (int)((ulong)31))); // SRL
            ctx->SetS32(2, (int)(ctx->GetS32(2) + ctx->GetS32(3)));
            ctx->SetS32(2, (int)((ctx->GetS32(2)) >> (int)((ulong)1))); // SRA
            ctx->SetS32(4, (int)(ctx->GetS32(4) + ctx->GetS32(2)));
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 0x4958, (uint)ctx->GetU32(4));
        }

        // After sub_004648D8 and sub_0046B248, the sub_0046AB58 result is moved from register 19
        // into register 2 as the return value.
        ctx->SetU64(31, (ulong)((uint)(0x00467380)));
        sub_004648D8(ctx, ram);
        ctx->SetU64(31, (ulong)((uint)(0x00467388)));
        sub_0046B248(ctx, ram);
        ctx->SetU64(2, (ulong)(ctx->GetU64(19) + ctx->GetU64(0)));
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 16));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 0));
        ctx->SetS32(29, ctx->GetS32(29) + 80);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

}
