/*
 * Two routines that work on a shared register file (ctx) and memory image (ram), passing arguments
 * and results through numbered registers and keeping state in objects those registers point to.
 * Each routine first asks RuntimeDispatcher.CheckEntry whether to skip its body, then reserves a
 * stack frame through register 29 and saves the registers it reuses plus the return address in
 * register 31. At the end it restores them and calls RuntimeDispatcher.OnReturn. sub_00317DE0
 * computes a float from three signed halfwords and passes a structure built in its frame to
 * helpers. sub_00317F78 scans a range for the largest halfword and stores one more than it.
 */
using System.Numerics;
using System.Runtime.CompilerServices;
using Castaway.Core;

namespace Castaway.Generated;

public static unsafe partial class RecompiledFunctions
{
    /// <summary>
    /// Takes an object pointer in register 4. The word at object+12 is 1 during the middle calls
    /// and is cleared before returning. A computed float is written to object+48, and the word at
    /// object+28 is an optional argument for two helpers.
    /// </summary>
    public static void sub_00317DE0(CpuContext* ctx, byte* ram)
    {
        // When the check returns true the function returns before any frame is reserved, so
        // nothing needs restoring.
        if (RuntimeDispatcher.CheckEntry(0x317DE0, ctx, ram)) return;
        // Reserves 208 bytes. Registers 16 and 17 go to the top 32 bytes and the return address to
        // +160, which leaves the low frame words for the structure built further down.
        ctx->SetS32(29, ctx->GetS32(29) + -208);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 192, ctx->GetVec(16));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 176, ctx->GetVec(17));
        ctx->SetS32(16, 4849664);
        // Adding register 0 is the copy idiom used throughout. Register 17 was saved above, so it
        // can hold the incoming object pointer across every call below.
        ctx->SetU64(17, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 160, ctx->GetU64(31));
        // Each call site sets register 31 to the address just after the call, so the callee's
        // OnReturn receives this continuation.
        ctx->SetU64(31, 0x317E00);
        // 4849664 is the upper half of a base address. The word at base+1664 is the first
        // argument, and it is read again after the call because the call may change register 4.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664));
        sub_004111B8(ctx, ram);
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 1664));
        ctx->SetU64(31, 0x317E0C);
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        sub_00411190(ctx, ram);
        // The result of sub_00411190 stays in register 16. sub_00463330 gets it with register 5
        // cleared. sub_00462B08 gets it together with sub_00463330's result, zero and 512 in
        // registers 4 through 7.
        ctx->SetU64(16, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x317E1C);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        sub_00463330(ctx, ram);
        ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
        ctx->SetU64(5, ctx->GetU64(2) + ctx->GetU64(0));
        ctx->SetU64(6, ctx->GetU64(0) + ctx->GetU64(0));
        ctx->SetU64(31, 0x317E30);
        ctx->SetS32(7, 512);
        sub_00462B08(ctx, ram);
        {
            // The result is tested before register 16 is reset, and the reset runs on both paths.
            // Only a nonzero result passes the object to sub_00347AE8.
            bool cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(16, 4849664);
            if (!cond)
            {
                ctx->SetU64(31, 0x317E40);
                ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                sub_00347AE8(ctx, ram);
                ctx->SetS32(16, 4849664);
            }
        }
        // Adding 4294946212 to a 32-bit address wraps around, so this reads base−21084: with base
        // 4849664, the address is 4828580.
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(16) + 4294946212));
        {
            // When that flag word is nonzero, sub_0032E858 runs, then sub_0034BCC8 gets the word
            // at 5308416+20136. The flag is then cleared, so this block does not repeat until the
            // word is set again.
            bool cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetS32(2, 5308416);
            if (!cond)
            {
                ctx->SetU64(31, 0x317E58);
                sub_0032E858(ctx, ram);
                ctx->SetS32(2, 5308416);
                ctx->SetU64(31, 0x317E64);
                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 20136));
                sub_0034BCC8(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(16) + 4294946212, ctx->GetU32(0));
                ctx->SetS32(2, 5308416);
            }
        }
        ctx->SetS32(4, 1);
        // The wrapped offset makes this 5308416−22912 = 5285504. Register 3 is a pointer to the
        // record that holds the halfwords, and register 5 = record+204 stays as the second
        // argument of sub_00353C48.
        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944384));
        ctx->SetS32(7, 5308416);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(4));
        // Builds a float bit pattern from an upper half ORed with 16 low bits (the upper
        // constant's low 16 bits are zero). The raw bits move into F4 without conversion. F3 is
        // built the same way below.
        ctx->SetS32(1, 1015545856);
        ctx->SetU64(1, ctx->GetU64(1) | 34953);
        ctx->SetFpuBits(4, ctx->GetU32(1));
        ctx->SetS32(5, ctx->GetS32(3) + 204);
        // The halfwords at record+66, +56 and +68 are sign-extended, moved into F2, F0 and F1, and
        // converted from integers to floats.
        ctx->SetS32(2, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 66));
        ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 56));
        ctx->SetFpuBits(2, ctx->GetU32(2));
        ctx->F[2] = Ps2Float.CvtSW((int)ctx->GetFpuBits(2));
        ctx->SetS32(6, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 68));
        ctx->SetFpuBits(0, ctx->GetU32(4));
        ctx->F[0] = Ps2Float.CvtSW((int)ctx->GetFpuBits(0));
        ctx->SetS32(1, 965804032);
        ctx->SetU64(1, ctx->GetU64(1) | 41652);
        ctx->SetFpuBits(3, ctx->GetU32(1));
        ctx->SetFpuBits(1, ctx->GetU32(6));
        ctx->F[1] = Ps2Float.CvtSW((int)ctx->GetFpuBits(1));
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(7) + 4294944420));
        // The result is h56 + h66·F4 + h68·F3, computed in this order. With h56 = 10, h66 = 2 and
        // h68 = 0 it is 10 + 2·F4.
        ctx->F[2] = Ps2Float.Mul(ctx->F[2], ctx->F[4]);
        ctx->F[1] = Ps2Float.Mul(ctx->F[1], ctx->F[3]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[2]);
        ctx->F[0] = Ps2Float.Add(ctx->F[0], ctx->F[1]);
        ctx->SetU64(31, 0x317EE4);
        // The sum's raw bits are stored at object+48. The branch below reads them back into F12.
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 48, ctx->GetFpuBits(0));
        sub_00353C48(ctx, ram);
        ctx->SetS32(8, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
        // The addresses of six 12-byte frame areas, sp+80 through sp+140, are stored in the frame
        // words at sp+4, +16, +36, +52, +60 and +68. The frame base passed as register 5 below
        // therefore points to a structure whose pointers lead into its own buffers.
        ctx->SetS32(2, ctx->GetS32(29) + 80);
        ctx->SetS32(3, ctx->GetS32(29) + 92);
        ctx->SetS32(4, ctx->GetS32(29) + 140);
        ctx->SetS32(5, ctx->GetS32(29) + 104);
        ctx->SetS32(6, ctx->GetS32(29) + 116);
        ctx->SetS32(7, ctx->GetS32(29) + 128);
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 4, ctx->GetU32(2));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 36, ctx->GetU32(3));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 52, ctx->GetU32(4));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(5));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 60, ctx->GetU32(6));
        Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 68, ctx->GetU32(7));
        {
            bool cond = ctx->GetU64(8) == ctx->GetU64(0);
            // sp+76 is zeroed on both paths, before either helper reads the frame.
            Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 76, ctx->GetU32(0));
            if (!cond)
            {
                // Runs only when the object+28 word is nonzero. That word goes in register 4, the
                // frame in register 5 and the constant 1 in register 6.
                ctx->SetFpuBits(12, Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 48));
                ctx->SetU64(4, ctx->GetU64(8) + ctx->GetU64(0));
                ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                ctx->SetU64(31, 0x317F34);
                ctx->SetS32(6, 1);
                sub_0018B488(ctx, ram);
            }
        }
        // sub_003477D8 gets the frame structure whether or not sub_0018B488 ran, and sub_00318178
        // then gets only the object.
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        ctx->SetU64(31, 0x317F40);
        ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
        sub_003477D8(ctx, ram);
        ctx->SetU64(31, 0x317F48);
        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
        sub_00318178(ctx, ram);
        // The object+28 word is read again after those calls and, when nonzero, passed to
        // sub_001870E0. Both paths clear the +12 mark.
        ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(17) + 28));
        {
            bool cond = ctx->GetU64(4) == ctx->GetU64(0);
            if (cond)
            {
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));
            }
            else
            {
                ctx->SetU64(31, 0x317F5C);
                sub_001870E0(ctx, ram);
                Ps2Memory.Write32(ctx, ram, ctx->GetU32(17) + 12, ctx->GetU32(0));
            }
        }
        // Reloads the saved registers from the offsets where they were stored, releases the 208
        // bytes and returns to the address in register 31.
        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 192));
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 176));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 160));
        ctx->SetS32(29, ctx->GetS32(29) + 208);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }

    /// <summary>
    /// Takes an object pointer in register 4 and keeps it in register 18. Does nothing unless the
    /// words at object+28 and object+24 are both nonzero.
    /// </summary>
    public static void sub_00317F78(CpuContext* ctx, byte* ram)
    {
        if (RuntimeDispatcher.CheckEntry(0x317F78, ctx, ram)) return;
        // 144-byte frame. Registers 16 to 21 are saved as 128-bit values and the return address at
        // sp+32. sp+0 through sp+20 serve as scratch slots for the scan.
        ctx->SetS32(29, ctx->GetS32(29) + -144);
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 96, ctx->GetVec(18));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 128, ctx->GetVec(16));
        ctx->SetU64(18, ctx->GetU64(4) + ctx->GetU64(0));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 112, ctx->GetVec(17));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 80, ctx->GetVec(19));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 64, ctx->GetVec(20));
        Ps2Memory.Write128(ctx, ram, ctx->GetU32(29) + 48, ctx->GetVec(21));
        Ps2Memory.Write64(ctx, ram, ctx->GetU32(29) + 32, ctx->GetU64(31));
        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
        {
            bool cond = ctx->GetU64(2) == ctx->GetU64(0);
            ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
            if (!cond)
            {
                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 24));
                bool cond2 = ctx->GetU64(2) == ctx->GetU64(0);
                ctx->SetS32(2, 4849664);
                if (!cond2)
                {
                    // The word at 4849664+1832 is an object whose first word points to a table.
                    // The table's signed halfword at +64 is added to the object pointer to form
                    // register 4, and its word at +68 is the indirect call's target.
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 1832));
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(5)));
                    ctx->SetS32(4, (int)(short)Ps2Memory.Read16(ctx, ram, ctx->GetU32(3) + 64));
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(3) + 68));
                    uint r2 = ctx->GetU32(2); ctx->SetU64(31, 0x317FCC);
                    ctx->SetS32(4, ctx->GetS32(5) + ctx->GetS32(4));
                    RuntimeDispatcher.CallIndirect(r2, ctx, ram);
                    ctx->SetU64(31, 0x317FD4);
                    ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                    // After sub_003479F0, a nonzero word at object+8 is passed to sub_0031D178
                    // with 3 and then cleared. Either path ends with the object+28 word in
                    // register 4 for sub_00196F58.
                    sub_003479F0(ctx, ram);
                    ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 8));
                    {
                        bool cond3 = ctx->GetU64(4) == ctx->GetU64(0);
                        if (cond3)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x317FE8);
                            ctx->SetS32(5, 3);
                            sub_0031D178(ctx, ram);
                            Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(0));
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
                        }
                    }
                    ctx->SetU64(31, 0x317FF8);
                    // Register 19 holds the largest halfword seen so far and starts at zero.
                    ctx->SetU64(19, ctx->GetU64(0) + ctx->GetU64(0));
                    sub_00196F58(ctx, ram);
                    ctx->SetU64(31, 0x318000);
                    // Register 21 keeps the base 4784128 across all calls for the final write at
                    // +7828.
                    ctx->SetS32(21, 4784128);
                    sub_0032E858(ctx, ram);
                    ctx->SetS32(17, ctx->GetS32(29) + 16);
                    ctx->SetS32(2, 5308416);
                    // Register 20 is the word at 5308416−22888. Its words at +8 and +4 feed
                    // sub_001E5630 when the scan starts and at each end check.
                    ctx->SetS32(20, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944408));
                    ctx->SetU64(31, 0x318014);
                    ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                    // sp+16 is the cursor slot. The word that sub_001E5640 leaves at sp+20 becomes
                    // the cursor's starting value.
                    sub_001E5620(ctx, ram);
                    ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(20) + 8));
                    ctx->SetS32(16, ctx->GetS32(29) + 20);
                    ctx->SetU64(31, 0x318024);
                    ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_001E5630(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(16) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x318030);
                    ctx->SetU64(5, ctx->GetU64(29) + ctx->GetU64(0));
                    sub_001E5640(ctx, ram);
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 20));
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(29) + 16, ctx->GetU32(3));
                    // The body is skipped on the first pass, so the cursor is compared against the
                    // end before any element is touched; an empty range makes no element calls.
                    bool firstPass = true;
                    while (true)
                    {
                        if (!firstPass)
                        {
                            ctx->SetU64(31, 0x318048);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            // sub_0017BEC0 on the cursor gives an entry pointer. The entry's word
                            // at +4, and that word's word at +60, must both be nonzero before
                            // sub_001BA7E8 is called.
                            sub_0017BEC0(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4));
                            if (!(ctx->GetU64(4) == ctx->GetU64(0)))
                            {
                                ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(4) + 60));
                                if (!(ctx->GetU64(2) == ctx->GetU64(0)))
                                {
                                    ctx->SetU64(31, 0x318068);
                                    sub_001BA7E8(ctx, ram);
                                    // Only when sub_001BA7E8 returns zero is the unsigned halfword
                                    // at the entry compared. Register 19 takes it when it is
                                    // larger.
                                    if (ctx->GetU64(2) == ctx->GetU64(0))
                                    {
                                        ctx->SetU64(31, 0x318078);
                                        ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                                        sub_0017BEC0(ctx, ram);
                                        ctx->SetZ32(3, (uint)Ps2Memory.Read16(ctx, ram, ctx->GetU32(2)));
                                        ctx->SetU64(2, ctx->GetU64(19) < ctx->GetU64(3) ? 1ul : 0ul);
                                        if (ctx->GetU64(2) != 0)
                                        {
                                            ctx->SetU64(19, ctx->GetU64(3));
                                        }
                                    }
                                }
                            }
                            ctx->SetU64(31, 0x31808C);
                            ctx->SetU64(4, ctx->GetU64(17) + ctx->GetU64(0));
                            sub_001E5650(ctx, ram);
                        }
                        firstPass = false;
                        ctx->SetU64(4, ctx->GetU64(29) + ctx->GetU64(0));
                        ctx->SetU64(31, 0x318098);
                        // The end value is recomputed on every pass and compared with the cursor
                        // word at sp+16.
                        ctx->SetS32(5, ctx->GetS32(20) + 4);
                        sub_001E5630(ctx, ram);
                        ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29) + 16));
                        ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(29)));
                        bool again = !(ctx->GetU64(3) == ctx->GetU64(2));
                        // Runs on every pass, so register 2 holds the low 16 bits of the final
                        // maximum when the loop ends.
                        ctx->SetU64(2, ctx->GetU64(19) & 65535);
                        if (!again)
                            break;
                    }
                    ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
                    // Object+44 = maximum + 1. Halfwords 3, 7 and 5 give 8, and an empty range or
                    // no qualifying entry gives 1.
                    ctx->SetS32(2, ctx->GetS32(2) + 1);
                    ctx->SetS32(16, 131072);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 44, ctx->GetU32(2));
                    // Register 16 becomes 131072|32768 = 163840 and is kept as an offset. The
                    // words at the object+28 value plus 185984 and plus 185988 are set to −1.
                    ctx->SetU64(16, ctx->GetU64(16) | 32768);
                    ctx->SetS32(3, ctx->GetS32(3) + ctx->GetS32(16));
                    ctx->SetS32(2, -1);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 22148, ctx->GetU32(2));
                    // sub_003C03B0 gets 180. Its result goes to sub_0031D028, whose result is
                    // stored at object+8 and passed to sub_0031E138.
                    ctx->SetS32(4, 180);
                    ctx->SetU64(31, 0x3180D4);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(3) + 22144, ctx->GetU32(2));
                    sub_003C03B0(ctx, ram);
                    ctx->SetU64(31, 0x3180DC);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    sub_0031D028(ctx, ram);
                    ctx->SetU64(4, ctx->GetU64(2) + ctx->GetU64(0));
                    ctx->SetU64(31, 0x3180E8);
                    Ps2Memory.Write32(ctx, ram, ctx->GetU32(18) + 8, ctx->GetU32(2));
                    sub_0031E138(ctx, ram);
                    ctx->SetS32(2, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18)));
                    {
                        bool cond4 = ctx->GetU64(2) == ctx->GetU64(0);
                        if (!cond4)
                        {
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                        }
                        else
                        {
                            ctx->SetU64(31, 0x3180FC);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
                            // Runs only when object+0 is zero. The word at the object+28 value +
                            // 177784 is compared with object+44, and sub_0018A4E8 runs only when
                            // they differ.
                            sub_00196F58(ctx, ram);
                            ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 28));
                            ctx->SetS32(5, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 44));
                            ctx->SetS32(2, ctx->GetS32(4) + ctx->GetS32(16));
                            ctx->SetS32(3, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 13944));
                            {
                                bool cond5 = ctx->GetU64(5) == ctx->GetU64(3);
                                if (!cond5)
                                {
                                    ctx->SetU64(31, 0x31811C);
                                    sub_0018A4E8(ctx, ram);
                                }
                                // sub_00318310 and sub_0034BCC8 get the object, and sub_00255050
                                // gets the word at 5308416−22908.
                                ctx->SetU64(31, 0x318124);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                sub_00318310(ctx, ram);
                                ctx->SetU64(31, 0x31812C);
                                ctx->SetU64(4, ctx->GetU64(18) + ctx->GetU64(0));
                                sub_0034BCC8(ctx, ram);
                                ctx->SetS32(2, 5308416);
                                ctx->SetU64(31, 0x318138);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(2) + 4294944388));
                                sub_00255050(ctx, ram);
                                ctx->SetS32(4, (int)Ps2Memory.Read32(ctx, ram, ctx->GetU32(18) + 4));
                            }
                        }
                        // A nonzero object+4 word is passed to sub_0034D250 with register 5
                        // cleared. Both paths store 1 at 4784128+7828 = 4791956.
                        bool cond6 = ctx->GetU64(4) == ctx->GetU64(0);
                        ctx->SetS32(2, 1);
                        if (!cond6)
                        {
                            ctx->SetU64(31, 0x31814C);
                            ctx->SetU64(5, ctx->GetU64(0) + ctx->GetU64(0));
                            sub_0034D250(ctx, ram);
                            ctx->SetS32(2, 1);
                        }
                        Ps2Memory.Write32(ctx, ram, ctx->GetU32(21) + 7828, ctx->GetU32(2));
                        ctx->SetVec(16, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 128));
                    }
                }
            }
        }
        // Register 16 was already reloaded inside the branch on every path. Here the rest are
        // restored and the frame is released.
        ctx->SetVec(17, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 112));
        ctx->SetVec(18, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 96));
        ctx->SetVec(19, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 80));
        ctx->SetVec(20, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 64));
        ctx->SetVec(21, Ps2Memory.Read128(ctx, ram, ctx->GetU32(29) + 48));
        ctx->SetU64(31, Ps2Memory.Read64(ctx, ram, ctx->GetU32(29) + 32));
        ctx->SetS32(29, ctx->GetS32(29) + 144);
        RuntimeDispatcher.OnReturn(ctx, ctx->GetU32(31));
    }
}
